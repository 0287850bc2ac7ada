namespace MelviDex.Maintenance
	{
	partial class FrmMaintContactDetail
		{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
			this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
			this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
			this.lblClientName = new Telerik.WinControls.UI.RadLabel();
			this.chkAltEmailStatement = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.chkEmailStatement = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.chkIsDefault = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.chkAutoInvoice = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.chkAltEmailAffidavit = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.chkAltEmailInvoice = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.txtAlternateEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.chkEmailAffidavit = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.chkEmailInvoice = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.chkAllowWebSite = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.chkIsActive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.txtEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.lblEmail = new Telerik.WinControls.UI.RadLabel();
			this.txtFax = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
			this.txtPhone = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
			this.lblCountryName = new Telerik.WinControls.UI.RadLabel();
			this.txtZipCode = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.ddlState = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
			this.txtCity = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.txtAddressLine2 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.txtAddressLine1 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.txtLastName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.txtFirstName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.lblFax = new Telerik.WinControls.UI.RadLabel();
			this.lblPhone = new Telerik.WinControls.UI.RadLabel();
			this.lblCountry = new Telerik.WinControls.UI.RadLabel();
			this.lblZipCode = new Telerik.WinControls.UI.RadLabel();
			this.lblState = new Telerik.WinControls.UI.RadLabel();
			this.lblCity = new Telerik.WinControls.UI.RadLabel();
			this.lblAddress = new Telerik.WinControls.UI.RadLabel();
			this.lblLastName = new Telerik.WinControls.UI.RadLabel();
			this.lblFirstName = new Telerik.WinControls.UI.RadLabel();
			this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
			this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
			this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
			this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
			this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
			this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
			this.cmdSaveAndClose = new Telerik.WinControls.UI.CommandBarButton();
			this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
			this.radGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblClientName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAltEmailStatement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmailStatement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoInvoice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAltEmailAffidavit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAltEmailInvoice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAlternateEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmailAffidavit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmailInvoice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAllowWebSite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCountryName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddressLine2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLastName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCountry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFirstName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// radGroupBox2
			// 
			this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.radGroupBox2.Controls.Add(this.lblClientName);
			this.radGroupBox2.Controls.Add(this.chkAltEmailStatement);
			this.radGroupBox2.Controls.Add(this.chkEmailStatement);
			this.radGroupBox2.Controls.Add(this.chkIsDefault);
			this.radGroupBox2.Controls.Add(this.chkAutoInvoice);
			this.radGroupBox2.Controls.Add(this.chkAltEmailAffidavit);
			this.radGroupBox2.Controls.Add(this.chkAltEmailInvoice);
			this.radGroupBox2.Controls.Add(this.txtAlternateEmail);
			this.radGroupBox2.Controls.Add(this.radLabel1);
			this.radGroupBox2.Controls.Add(this.chkEmailAffidavit);
			this.radGroupBox2.Controls.Add(this.chkEmailInvoice);
			this.radGroupBox2.Controls.Add(this.chkAllowWebSite);
			this.radGroupBox2.Controls.Add(this.chkIsActive);
			this.radGroupBox2.Controls.Add(this.txtEmail);
			this.radGroupBox2.Controls.Add(this.lblEmail);
			this.radGroupBox2.Controls.Add(this.txtFax);
			this.radGroupBox2.Controls.Add(this.txtPhone);
			this.radGroupBox2.Controls.Add(this.lblCountryName);
			this.radGroupBox2.Controls.Add(this.txtZipCode);
			this.radGroupBox2.Controls.Add(this.ddlState);
			this.radGroupBox2.Controls.Add(this.txtCity);
			this.radGroupBox2.Controls.Add(this.txtAddressLine2);
			this.radGroupBox2.Controls.Add(this.txtAddressLine1);
			this.radGroupBox2.Controls.Add(this.txtLastName);
			this.radGroupBox2.Controls.Add(this.txtFirstName);
			this.radGroupBox2.Controls.Add(this.lblFax);
			this.radGroupBox2.Controls.Add(this.lblPhone);
			this.radGroupBox2.Controls.Add(this.lblCountry);
			this.radGroupBox2.Controls.Add(this.lblZipCode);
			this.radGroupBox2.Controls.Add(this.lblState);
			this.radGroupBox2.Controls.Add(this.lblCity);
			this.radGroupBox2.Controls.Add(this.lblAddress);
			this.radGroupBox2.Controls.Add(this.lblLastName);
			this.radGroupBox2.Controls.Add(this.lblFirstName);
			this.radGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radGroupBox2.HeaderText = "Contact Information";
			this.radGroupBox2.Location = new System.Drawing.Point(0, 55);
			this.radGroupBox2.Name = "radGroupBox2";
			this.radGroupBox2.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
			this.radGroupBox2.Size = new System.Drawing.Size(742, 350);
			this.radGroupBox2.TabIndex = 25;
			this.radGroupBox2.Text = "Contact Information";
			this.radGroupBox2.ThemeName = "Windows7";
			// 
			// lblClientName
			// 
			this.lblClientName.Location = new System.Drawing.Point(11, 23);
			this.lblClientName.Name = "lblClientName";
			this.lblClientName.Size = new System.Drawing.Size(38, 16);
			this.lblClientName.TabIndex = 89;
			this.lblClientName.Text = "Client:";
			this.lblClientName.ThemeName = "Windows7";
			// 
			// chkAltEmailStatement
			// 
			this.chkAltEmailStatement.AutoSize = false;
			this.chkAltEmailStatement.Location = new System.Drawing.Point(617, 321);
			this.chkAltEmailStatement.Name = "chkAltEmailStatement";
			this.chkAltEmailStatement.Size = new System.Drawing.Size(110, 18);
			this.chkAltEmailStatement.TabIndex = 88;
			this.chkAltEmailStatement.Text = "Email Statement";
			this.chkAltEmailStatement.ThemeName = "Windows7";
			this.chkAltEmailStatement.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDirty_ToggleStateChanged);
			// 
			// chkEmailStatement
			// 
			this.chkEmailStatement.AutoSize = false;
			this.chkEmailStatement.Location = new System.Drawing.Point(616, 279);
			this.chkEmailStatement.Name = "chkEmailStatement";
			this.chkEmailStatement.Size = new System.Drawing.Size(111, 18);
			this.chkEmailStatement.TabIndex = 87;
			this.chkEmailStatement.Text = "Email Statement";
			this.chkEmailStatement.ThemeName = "Windows7";
			this.chkEmailStatement.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDirty_ToggleStateChanged);
			// 
			// chkIsDefault
			// 
			this.chkIsDefault.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIsDefault.Location = new System.Drawing.Point(516, 71);
			this.chkIsDefault.Name = "chkIsDefault";
			this.chkIsDefault.Size = new System.Drawing.Size(68, 16);
			this.chkIsDefault.TabIndex = 17;
			this.chkIsDefault.Text = "Is Default";
			this.chkIsDefault.ThemeName = "Windows7";
			this.chkIsDefault.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.chkIsDefault.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsDefault_ToggleStateChanged);
			// 
			// chkAutoInvoice
			// 
			this.chkAutoInvoice.Location = new System.Drawing.Point(11, 236);
			this.chkAutoInvoice.Name = "chkAutoInvoice";
			this.chkAutoInvoice.Size = new System.Drawing.Size(83, 18);
			this.chkAutoInvoice.TabIndex = 9;
			this.chkAutoInvoice.Text = "Auto Invoice";
			this.chkAutoInvoice.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDirty_ToggleStateChanged);
			// 
			// chkAltEmailAffidavit
			// 
			this.chkAltEmailAffidavit.Location = new System.Drawing.Point(518, 320);
			this.chkAltEmailAffidavit.Name = "chkAltEmailAffidavit";
			this.chkAltEmailAffidavit.Size = new System.Drawing.Size(92, 18);
			this.chkAltEmailAffidavit.TabIndex = 15;
			this.chkAltEmailAffidavit.Text = "Email Affidavit";
			this.chkAltEmailAffidavit.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDirty_ToggleStateChanged);
			// 
			// chkAltEmailInvoice
			// 
			this.chkAltEmailInvoice.Location = new System.Drawing.Point(417, 320);
			this.chkAltEmailInvoice.Name = "chkAltEmailInvoice";
			this.chkAltEmailInvoice.Size = new System.Drawing.Size(85, 18);
			this.chkAltEmailInvoice.TabIndex = 14;
			this.chkAltEmailInvoice.Text = "Email Invoice";
			this.chkAltEmailInvoice.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDirty_ToggleStateChanged);
			// 
			// txtAlternateEmail
			// 
			this.txtAlternateEmail.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
			this.txtAlternateEmail.Location = new System.Drawing.Point(11, 320);
			this.txtAlternateEmail.MaxLength = 255;
			this.txtAlternateEmail.Name = "txtAlternateEmail";
			this.txtAlternateEmail.RootElement.UseDefaultDisabledPaint = false;
			this.txtAlternateEmail.Size = new System.Drawing.Size(384, 20);
			this.txtAlternateEmail.TabIndex = 13;
			this.txtAlternateEmail.ThemeName = "Windows7";
			this.txtAlternateEmail.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(11, 305);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(184, 16);
			this.radLabel1.TabIndex = 86;
			this.radLabel1.Text = "Alternate Address: (i.e. Accounting)";
			this.radLabel1.ThemeName = "Windows7";
			// 
			// chkEmailAffidavit
			// 
			this.chkEmailAffidavit.Location = new System.Drawing.Point(516, 279);
			this.chkEmailAffidavit.Name = "chkEmailAffidavit";
			this.chkEmailAffidavit.Size = new System.Drawing.Size(92, 18);
			this.chkEmailAffidavit.TabIndex = 12;
			this.chkEmailAffidavit.Text = "Email Affidavit";
			this.chkEmailAffidavit.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDirty_ToggleStateChanged);
			// 
			// chkEmailInvoice
			// 
			this.chkEmailInvoice.Location = new System.Drawing.Point(415, 279);
			this.chkEmailInvoice.Name = "chkEmailInvoice";
			this.chkEmailInvoice.Size = new System.Drawing.Size(85, 18);
			this.chkEmailInvoice.TabIndex = 11;
			this.chkEmailInvoice.Text = "Email Invoice";
			this.chkEmailInvoice.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDirty_ToggleStateChanged);
			// 
			// chkAllowWebSite
			// 
			this.chkAllowWebSite.Location = new System.Drawing.Point(597, 71);
			this.chkAllowWebSite.Name = "chkAllowWebSite";
			this.chkAllowWebSite.Size = new System.Drawing.Size(130, 16);
			this.chkAllowWebSite.TabIndex = 18;
			this.chkAllowWebSite.Text = "Allow On-Line Access";
			this.chkAllowWebSite.ThemeName = "Windows7";
			this.chkAllowWebSite.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkAllowWebSiteToggleStateChanged);
			// 
			// chkIsActive
			// 
			this.chkIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIsActive.Location = new System.Drawing.Point(415, 71);
			this.chkIsActive.Name = "chkIsActive";
			this.chkIsActive.Size = new System.Drawing.Size(63, 16);
			this.chkIsActive.TabIndex = 16;
			this.chkIsActive.Text = "Is Active";
			this.chkIsActive.ThemeName = "Windows7";
			this.chkIsActive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.chkIsActive.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkIsActiveToggleStateChanged);
			// 
			// txtEmail
			// 
			this.txtEmail.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
			this.txtEmail.Location = new System.Drawing.Point(11, 279);
			this.txtEmail.MaxLength = 255;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.RootElement.UseDefaultDisabledPaint = false;
			this.txtEmail.Size = new System.Drawing.Size(384, 20);
			this.txtEmail.TabIndex = 10;
			this.txtEmail.ThemeName = "Windows7";
			this.txtEmail.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(11, 264);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(86, 16);
			this.lblEmail.TabIndex = 43;
			this.lblEmail.Text = "E-mail Address:";
			this.lblEmail.ThemeName = "Windows7";
			// 
			// txtFax
			// 
			this.txtFax.Location = new System.Drawing.Point(263, 209);
			this.txtFax.Mask = "(###) ###-####";
			this.txtFax.MaskType = Telerik.WinControls.UI.MaskType.Standard;
			this.txtFax.Name = "txtFax";
			this.txtFax.RootElement.UseDefaultDisabledPaint = false;
			this.txtFax.Size = new System.Drawing.Size(109, 20);
			this.txtFax.TabIndex = 8;
			this.txtFax.TabStop = false;
			this.txtFax.Text = "(___) ___-____";
			this.txtFax.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.txtFax.ThemeName = "Windows7";
			this.txtFax.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(125, 210);
			this.txtPhone.Mask = "(###) ###-#### x #####";
			this.txtPhone.MaskType = Telerik.WinControls.UI.MaskType.Standard;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.RootElement.UseDefaultDisabledPaint = false;
			this.txtPhone.Size = new System.Drawing.Size(134, 20);
			this.txtPhone.TabIndex = 7;
			this.txtPhone.TabStop = false;
			this.txtPhone.Text = "(___) ___-____ x _____";
			this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.txtPhone.ThemeName = "Windows7";
			this.txtPhone.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// lblCountryName
			// 
			this.lblCountryName.AutoSize = false;
			this.lblCountryName.BackColor = System.Drawing.Color.Gainsboro;
			this.lblCountryName.Location = new System.Drawing.Point(419, 212);
			this.lblCountryName.Name = "lblCountryName";
			this.lblCountryName.Size = new System.Drawing.Size(128, 21);
			this.lblCountryName.TabIndex = 42;
			this.lblCountryName.Text = "USA";
			this.lblCountryName.ThemeName = "Windows7";
			// 
			// txtZipCode
			// 
			this.txtZipCode.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
			this.txtZipCode.Location = new System.Drawing.Point(11, 210);
			this.txtZipCode.MaxLength = 10;
			this.txtZipCode.Name = "txtZipCode";
			this.txtZipCode.RootElement.UseDefaultDisabledPaint = false;
			this.txtZipCode.Size = new System.Drawing.Size(100, 20);
			this.txtZipCode.TabIndex = 6;
			this.txtZipCode.ThemeName = "Windows7";
			this.txtZipCode.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// ddlState
			// 
			this.ddlState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddlState.LimitToText = false;
			this.ddlState.Location = new System.Drawing.Point(223, 170);
			this.ddlState.Name = "ddlState";
			this.ddlState.Size = new System.Drawing.Size(172, 20);
			this.ddlState.TabIndex = 5;
			this.ddlState.ThemeName = "Windows7";
			this.ddlState.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlStateSelectedIndexChanged);
			this.ddlState.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// txtCity
			// 
			this.txtCity.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
			this.txtCity.Location = new System.Drawing.Point(11, 171);
			this.txtCity.MaxLength = 40;
			this.txtCity.Name = "txtCity";
			this.txtCity.RootElement.UseDefaultDisabledPaint = false;
			this.txtCity.Size = new System.Drawing.Size(196, 20);
			this.txtCity.TabIndex = 4;
			this.txtCity.ThemeName = "Windows7";
			this.txtCity.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// txtAddressLine2
			// 
			this.txtAddressLine2.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
			this.txtAddressLine2.Location = new System.Drawing.Point(11, 132);
			this.txtAddressLine2.MaxLength = 70;
			this.txtAddressLine2.Name = "txtAddressLine2";
			this.txtAddressLine2.RootElement.UseDefaultDisabledPaint = false;
			this.txtAddressLine2.Size = new System.Drawing.Size(384, 20);
			this.txtAddressLine2.TabIndex = 3;
			this.txtAddressLine2.ThemeName = "Windows7";
			this.txtAddressLine2.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// txtAddressLine1
			// 
			this.txtAddressLine1.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
			this.txtAddressLine1.Location = new System.Drawing.Point(11, 112);
			this.txtAddressLine1.MaxLength = 70;
			this.txtAddressLine1.Name = "txtAddressLine1";
			this.txtAddressLine1.RootElement.UseDefaultDisabledPaint = false;
			this.txtAddressLine1.Size = new System.Drawing.Size(384, 20);
			this.txtAddressLine1.TabIndex = 2;
			this.txtAddressLine1.ThemeName = "Windows7";
			this.txtAddressLine1.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// txtLastName
			// 
			this.txtLastName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
			this.txtLastName.Location = new System.Drawing.Point(197, 71);
			this.txtLastName.MaxLength = 50;
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.RootElement.UseDefaultDisabledPaint = false;
			this.txtLastName.Size = new System.Drawing.Size(198, 20);
			this.txtLastName.TabIndex = 1;
			this.txtLastName.ThemeName = "Windows7";
			this.txtLastName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// txtFirstName
			// 
			this.txtFirstName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
			this.txtFirstName.Location = new System.Drawing.Point(11, 71);
			this.txtFirstName.MaxLength = 50;
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.RootElement.UseDefaultDisabledPaint = false;
			this.txtFirstName.Size = new System.Drawing.Size(180, 20);
			this.txtFirstName.TabIndex = 0;
			this.txtFirstName.ThemeName = "Windows7";
			this.txtFirstName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
			// 
			// lblFax
			// 
			this.lblFax.Location = new System.Drawing.Point(263, 195);
			this.lblFax.Name = "lblFax";
			this.lblFax.Size = new System.Drawing.Size(28, 16);
			this.lblFax.TabIndex = 31;
			this.lblFax.Text = "Fax:";
			this.lblFax.ThemeName = "Windows7";
			// 
			// lblPhone
			// 
			this.lblPhone.Location = new System.Drawing.Point(123, 194);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(42, 16);
			this.lblPhone.TabIndex = 30;
			this.lblPhone.Text = "Phone:";
			this.lblPhone.ThemeName = "Windows7";
			// 
			// lblCountry
			// 
			this.lblCountry.Location = new System.Drawing.Point(415, 196);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(49, 16);
			this.lblCountry.TabIndex = 29;
			this.lblCountry.Text = "Country:";
			this.lblCountry.ThemeName = "Windows7";
			// 
			// lblZipCode
			// 
			this.lblZipCode.Location = new System.Drawing.Point(11, 194);
			this.lblZipCode.Name = "lblZipCode";
			this.lblZipCode.Size = new System.Drawing.Size(55, 16);
			this.lblZipCode.TabIndex = 28;
			this.lblZipCode.Text = "Zip Code:";
			this.lblZipCode.ThemeName = "Windows7";
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(223, 154);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(36, 16);
			this.lblState.TabIndex = 27;
			this.lblState.Text = "State:";
			this.lblState.ThemeName = "Windows7";
			// 
			// lblCity
			// 
			this.lblCity.Location = new System.Drawing.Point(11, 154);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(29, 16);
			this.lblCity.TabIndex = 26;
			this.lblCity.Text = "City:";
			this.lblCity.ThemeName = "Windows7";
			// 
			// lblAddress
			// 
			this.lblAddress.Location = new System.Drawing.Point(8, 96);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(51, 16);
			this.lblAddress.TabIndex = 25;
			this.lblAddress.Text = "Address:";
			this.lblAddress.ThemeName = "Windows7";
			// 
			// lblLastName
			// 
			this.lblLastName.Location = new System.Drawing.Point(197, 54);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(64, 16);
			this.lblLastName.TabIndex = 24;
			this.lblLastName.Text = "Last Name:";
			this.lblLastName.ThemeName = "Windows7";
			// 
			// lblFirstName
			// 
			this.lblFirstName.Location = new System.Drawing.Point(8, 54);
			this.lblFirstName.Name = "lblFirstName";
			this.lblFirstName.Size = new System.Drawing.Size(65, 16);
			this.lblFirstName.TabIndex = 23;
			this.lblFirstName.Text = "First Name:";
			this.lblFirstName.ThemeName = "Windows7";
			// 
			// radStatusStrip1
			// 
			this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.lblEditStatus});
			this.radStatusStrip1.Location = new System.Drawing.Point(0, 405);
			this.radStatusStrip1.Name = "radStatusStrip1";
			this.radStatusStrip1.Size = new System.Drawing.Size(742, 28);
			this.radStatusStrip1.SizingGrip = false;
			this.radStatusStrip1.TabIndex = 26;
			this.radStatusStrip1.Text = "radStatusStrip1";
			this.radStatusStrip1.ThemeName = "Windows7";
			// 
			// lblEditStatus
			// 
			this.lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
			this.lblEditStatus.Margin = new System.Windows.Forms.Padding(1);
			this.lblEditStatus.Name = "lblEditStatus";
			this.radStatusStrip1.SetSpring(this.lblEditStatus, false);
			this.lblEditStatus.Text = "Modified";
			this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.lblEditStatus.TextWrap = true;
			// 
			// radCommandBar1
			// 
			this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
			this.radCommandBar1.Name = "radCommandBar1";
			this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
			this.commandBarRowElement1});
			this.radCommandBar1.Size = new System.Drawing.Size(742, 55);
			this.radCommandBar1.TabIndex = 27;
			this.radCommandBar1.Text = "radCommandBar1";
			// 
			// commandBarRowElement1
			// 
			this.commandBarRowElement1.DisplayName = null;
			this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
			this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
			this.commandBarStripElement1});
			// 
			// commandBarStripElement1
			// 
			this.commandBarStripElement1.DisplayName = "Contact Maintenance";
			this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
			this.cmdSave,
			this.cmdSaveAndClose,
			this.cmdClose});
			this.commandBarStripElement1.Name = "commandBarStripElement1";
			this.commandBarStripElement1.Text = "";
			// 
			// cmdSave
			// 
			this.cmdSave.DisplayName = "Save";
			this.cmdSave.DrawText = true;
			this.cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Text = "Save";
			this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdSave.ToolTipText = "Ctrl-s";
			this.cmdSave.Click += new System.EventHandler(this.CmdSaveClick);
			// 
			// cmdSaveAndClose
			// 
			this.cmdSaveAndClose.DisplayName = "Save and Close";
			this.cmdSaveAndClose.DrawText = true;
			this.cmdSaveAndClose.Image = global::MelviDex.Properties.Resources.saveHS;
			this.cmdSaveAndClose.Name = "cmdSaveAndClose";
			this.cmdSaveAndClose.Text = "Save and Close";
			this.cmdSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdSaveAndClose.ToolTipText = "Ctrl-s";
			this.cmdSaveAndClose.Click += new System.EventHandler(this.CmdSaveAndCloseClick);
			// 
			// cmdClose
			// 
			this.cmdClose.DisplayName = "Close Form";
			this.cmdClose.DrawText = true;
			this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Text = "Close";
			this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdClose.ToolTipText = "Ctrl-q";
			this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
			// 
			// FrmMaintContactDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(742, 433);
			this.Controls.Add(this.radGroupBox2);
			this.Controls.Add(this.radStatusStrip1);
			this.Controls.Add(this.radCommandBar1);
			this.Name = "FrmMaintContactDetail";
			this.RootElement.ApplyShapeToControl = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Contact Maintenance";
			this.ThemeName = "Windows7";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmContactMaintenanceFormClosing);
			this.Load += new System.EventHandler(this.FrmContactMaintenanceLoad);
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
			this.radGroupBox2.ResumeLayout(false);
			this.radGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblClientName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAltEmailStatement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmailStatement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAltEmailAffidavit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAltEmailInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAlternateEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmailAffidavit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmailInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAllowWebSite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCountryName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddressLine2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLastName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCountry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFirstName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			}

		#endregion

		private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
		private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtFax;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtPhone;
		private Telerik.WinControls.UI.RadLabel lblCountryName;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtZipCode;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlState;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtCity;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtAddressLine2;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtAddressLine1;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtLastName;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtFirstName;
		private Telerik.WinControls.UI.RadLabel lblFax;
		private Telerik.WinControls.UI.RadLabel lblPhone;
		private Telerik.WinControls.UI.RadLabel lblCountry;
		private Telerik.WinControls.UI.RadLabel lblZipCode;
		private Telerik.WinControls.UI.RadLabel lblState;
		private Telerik.WinControls.UI.RadLabel lblCity;
		private Telerik.WinControls.UI.RadLabel lblAddress;
		private Telerik.WinControls.UI.RadLabel lblLastName;
		private Telerik.WinControls.UI.RadLabel lblFirstName;
		private Telerik.WinControls.UI.RadLabel lblEmail;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtEmail;
		private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
		private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
		private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
		private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIsActive;
		private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
		private Telerik.WinControls.UI.CommandBarButton cmdSave;
		private Telerik.WinControls.UI.CommandBarButton cmdSaveAndClose;
		private Telerik.WinControls.UI.CommandBarButton cmdClose;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAllowWebSite;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAltEmailAffidavit;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAltEmailInvoice;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtAlternateEmail;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkEmailAffidavit;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkEmailInvoice;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAutoInvoice;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIsDefault;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkAltEmailStatement;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkEmailStatement;
		private Telerik.WinControls.UI.RadLabel lblClientName;
		}
	}
