namespace MelviDex.Maintenance
{

    partial class FrmMaintClientDetail
    {
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.chkUseServiceDefaults = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.lblDateOffset = new Telerik.WinControls.UI.RadLabel();
            this.txtOffset = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.rbCurrentDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbReturnDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.btnSetDefaultCharges = new Telerik.WinControls.UI.RadButton();
            this.gbForceNotary = new Telerik.WinControls.UI.RadGroupBox();
            this.rbCertificationAndNotary = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbCertification = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbNotary = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbDefaultNotary = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.gbForceUpperCase = new Telerik.WinControls.UI.RadGroupBox();
            this.rbOffUC = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbOnUC = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbDefaultUC = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.gbForceIncludeTotals = new Telerik.WinControls.UI.RadGroupBox();
            this.rbOffIncludeTotals = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbOnIncludeTotals = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbDefaultIncludeTotals = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtBillingInformation = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtClientInstruction = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtPrivateInformation = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.tabInvoiceFooter = new System.Windows.Forms.TabPage();
            this.txtInvoiceFooter = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblZipCode = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.lblFax = new Telerik.WinControls.UI.RadLabel();
            this.lblPhone = new Telerik.WinControls.UI.RadLabel();
            this.lblState = new Telerik.WinControls.UI.RadLabel();
            this.lblCity = new Telerik.WinControls.UI.RadLabel();
            this.lblAddress = new Telerik.WinControls.UI.RadLabel();
            this.lblClientName = new Telerik.WinControls.UI.RadLabel();
            this.lblClientCode = new Telerik.WinControls.UI.RadLabel();
            this.lbContacts = new Telerik.WinControls.UI.RadListControl();
            this.btnAddContact = new Telerik.WinControls.UI.RadButton();
            this.btnRemoveContact = new Telerik.WinControls.UI.RadButton();
            this.btnEditContact = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSaveAndClose = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdStandingOrders = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.btnSetDefault = new Telerik.WinControls.UI.RadButton();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.chkShowInactives = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.radPageMain = new Telerik.WinControls.UI.RadPageView();
            this.pageClient = new Telerik.WinControls.UI.RadPageViewPage();
            this.txtPhone = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.chkEmailStatements = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtClientEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.chkEmailAffidavits = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkEmailInvoices = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkFileAffidavit = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtClientCode = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.cbIsActive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtClientName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtFax = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.txtAddressLine1 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtAddressLine2 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtZipCode = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtCity = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.ddlState = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.pagePreferences = new Telerik.WinControls.UI.RadPageViewPage();
            this.chkUseDefaultInvoiceFooter = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.txtPreJobEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.chkUsePreJobDefault = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkUseDefaultPenalty = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtTerms = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.chkUseDefaultTerms = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtPenaltyPercent = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseServiceDefaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCurrentDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReturnDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetDefaultCharges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbForceNotary)).BeginInit();
            this.gbForceNotary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertificationAndNotary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefaultNotary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbForceUpperCase)).BeginInit();
            this.gbForceUpperCase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbOffUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefaultUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbForceIncludeTotals)).BeginInit();
            this.gbForceIncludeTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbOffIncludeTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnIncludeTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefaultIncludeTotals)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingInformation)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientInstruction)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrivateInformation)).BeginInit();
            this.tabInvoiceFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInactives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageMain)).BeginInit();
            this.radPageMain.SuspendLayout();
            this.pageClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailStatements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailAffidavits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileAffidavit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlState)).BeginInit();
            this.pagePreferences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseDefaultInvoiceFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreJobEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsePreJobDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseDefaultPenalty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseDefaultTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPenaltyPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.chkUseServiceDefaults);
            this.radPanel2.Controls.Add(this.lblDateOffset);
            this.radPanel2.Controls.Add(this.txtOffset);
            this.radPanel2.Controls.Add(this.radLabel5);
            this.radPanel2.Controls.Add(this.rbCurrentDate);
            this.radPanel2.Controls.Add(this.rbReturnDate);
            this.radPanel2.Location = new System.Drawing.Point(10, 73);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(361, 49);
            this.radPanel2.TabIndex = 3;
            this.radPanel2.ThemeName = "Windows7";
            // 
            // chkUseServiceDefaults
            // 
            this.chkUseServiceDefaults.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseServiceDefaults.Location = new System.Drawing.Point(8, 25);
            this.chkUseServiceDefaults.Name = "chkUseServiceDefaults";
            this.chkUseServiceDefaults.Size = new System.Drawing.Size(85, 16);
            this.chkUseServiceDefaults.TabIndex = 1;
            this.chkUseServiceDefaults.Text = "Use Defaults";
            this.chkUseServiceDefaults.ThemeName = "Windows7";
            this.chkUseServiceDefaults.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkUseServiceDefaults.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkUseServiceDefaults_ToggleStateChanged);
            // 
            // lblDateOffset
            // 
            this.lblDateOffset.Location = new System.Drawing.Point(218, 4);
            this.lblDateOffset.Name = "lblDateOffset";
            this.lblDateOffset.Size = new System.Drawing.Size(63, 16);
            this.lblDateOffset.TabIndex = 4;
            this.lblDateOffset.Text = "Date Offset";
            this.lblDateOffset.ThemeName = "Windows7";
            // 
            // txtOffset
            // 
            this.txtOffset.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtOffset.Location = new System.Drawing.Point(287, 4);
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.RootElement.UseDefaultDisabledPaint = false;
            this.txtOffset.Size = new System.Drawing.Size(63, 20);
            this.txtOffset.TabIndex = 5;
            this.txtOffset.ThemeName = "Windows7";
            this.txtOffset.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(4, 6);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(105, 16);
            this.radLabel5.TabIndex = 0;
            this.radLabel5.Text = "Service Date Basis:";
            this.radLabel5.ThemeName = "Windows7";
            // 
            // rbCurrentDate
            // 
            this.rbCurrentDate.Location = new System.Drawing.Point(112, 23);
            this.rbCurrentDate.Name = "rbCurrentDate";
            this.rbCurrentDate.Size = new System.Drawing.Size(91, 18);
            this.rbCurrentDate.TabIndex = 3;
            this.rbCurrentDate.Text = "Date Received";
            this.rbCurrentDate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // rbReturnDate
            // 
            this.rbReturnDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbReturnDate.Location = new System.Drawing.Point(112, 4);
            this.rbReturnDate.Name = "rbReturnDate";
            this.rbReturnDate.Size = new System.Drawing.Size(80, 18);
            this.rbReturnDate.TabIndex = 2;
            this.rbReturnDate.Text = "Return Date";
            this.rbReturnDate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbReturnDate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(3, 189);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(70, 16);
            this.radLabel4.TabIndex = 55;
            this.radLabel4.Text = "Client Email:";
            this.radLabel4.ThemeName = "Windows7";
            // 
            // btnSetDefaultCharges
            // 
            this.btnSetDefaultCharges.Location = new System.Drawing.Point(514, 61);
            this.btnSetDefaultCharges.Name = "btnSetDefaultCharges";
            this.btnSetDefaultCharges.Size = new System.Drawing.Size(118, 24);
            this.btnSetDefaultCharges.TabIndex = 15;
            this.btnSetDefaultCharges.Text = "Set Default Charges";
            this.btnSetDefaultCharges.ThemeName = "Windows7";
            this.btnSetDefaultCharges.Click += new System.EventHandler(this.BtnSetDefaultChargesClick);
            // 
            // gbForceNotary
            // 
            this.gbForceNotary.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbForceNotary.Controls.Add(this.rbCertificationAndNotary);
            this.gbForceNotary.Controls.Add(this.rbCertification);
            this.gbForceNotary.Controls.Add(this.rbNotary);
            this.gbForceNotary.Controls.Add(this.rbDefaultNotary);
            this.gbForceNotary.HeaderText = "Force Notary on Affidavit";
            this.gbForceNotary.Location = new System.Drawing.Point(8, 219);
            this.gbForceNotary.Name = "gbForceNotary";
            this.gbForceNotary.Size = new System.Drawing.Size(323, 109);
            this.gbForceNotary.TabIndex = 7;
            this.gbForceNotary.Text = "Force Notary on Affidavit";
            this.gbForceNotary.ThemeName = "Windows7";
            // 
            // rbCertificationAndNotary
            // 
            this.rbCertificationAndNotary.Location = new System.Drawing.Point(17, 86);
            this.rbCertificationAndNotary.Name = "rbCertificationAndNotary";
            this.rbCertificationAndNotary.Size = new System.Drawing.Size(138, 16);
            this.rbCertificationAndNotary.TabIndex = 3;
            this.rbCertificationAndNotary.Text = "Certification and Notary";
            this.rbCertificationAndNotary.ThemeName = "Windows7";
            this.rbCertificationAndNotary.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // rbCertification
            // 
            this.rbCertification.Location = new System.Drawing.Point(17, 42);
            this.rbCertification.Name = "rbCertification";
            this.rbCertification.Size = new System.Drawing.Size(80, 16);
            this.rbCertification.TabIndex = 1;
            this.rbCertification.Text = "Certification";
            this.rbCertification.ThemeName = "Windows7";
            this.rbCertification.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // rbNotary
            // 
            this.rbNotary.Location = new System.Drawing.Point(17, 64);
            this.rbNotary.Name = "rbNotary";
            this.rbNotary.Size = new System.Drawing.Size(54, 16);
            this.rbNotary.TabIndex = 2;
            this.rbNotary.Text = "Notary";
            this.rbNotary.ThemeName = "Windows7";
            this.rbNotary.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // rbDefaultNotary
            // 
            this.rbDefaultNotary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbDefaultNotary.Location = new System.Drawing.Point(17, 22);
            this.rbDefaultNotary.Name = "rbDefaultNotary";
            this.rbDefaultNotary.Size = new System.Drawing.Size(168, 16);
            this.rbDefaultNotary.TabIndex = 0;
            this.rbDefaultNotary.Text = "Default To Company Settings";
            this.rbDefaultNotary.ThemeName = "Windows7";
            this.rbDefaultNotary.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbDefaultNotary.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // gbForceUpperCase
            // 
            this.gbForceUpperCase.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbForceUpperCase.Controls.Add(this.rbOffUC);
            this.gbForceUpperCase.Controls.Add(this.rbOnUC);
            this.gbForceUpperCase.Controls.Add(this.rbDefaultUC);
            this.gbForceUpperCase.HeaderText = "Force Affidavit Upper Case";
            this.gbForceUpperCase.Location = new System.Drawing.Point(8, 334);
            this.gbForceUpperCase.Name = "gbForceUpperCase";
            this.gbForceUpperCase.Size = new System.Drawing.Size(236, 45);
            this.gbForceUpperCase.TabIndex = 8;
            this.gbForceUpperCase.Text = "Force Affidavit Upper Case";
            this.gbForceUpperCase.ThemeName = "Windows7";
            // 
            // rbOffUC
            // 
            this.rbOffUC.Location = new System.Drawing.Point(168, 22);
            this.rbOffUC.Name = "rbOffUC";
            this.rbOffUC.Size = new System.Drawing.Size(35, 16);
            this.rbOffUC.TabIndex = 2;
            this.rbOffUC.Text = "Off";
            this.rbOffUC.ThemeName = "Windows7";
            this.rbOffUC.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // rbOnUC
            // 
            this.rbOnUC.Location = new System.Drawing.Point(118, 22);
            this.rbOnUC.Name = "rbOnUC";
            this.rbOnUC.Size = new System.Drawing.Size(35, 16);
            this.rbOnUC.TabIndex = 1;
            this.rbOnUC.Text = "On";
            this.rbOnUC.ThemeName = "Windows7";
            this.rbOnUC.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // rbDefaultUC
            // 
            this.rbDefaultUC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbDefaultUC.Location = new System.Drawing.Point(17, 22);
            this.rbDefaultUC.Name = "rbDefaultUC";
            this.rbDefaultUC.Size = new System.Drawing.Size(89, 16);
            this.rbDefaultUC.TabIndex = 0;
            this.rbDefaultUC.Text = "Default (OFF)";
            this.rbDefaultUC.ThemeName = "Windows7";
            this.rbDefaultUC.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbDefaultUC.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // gbForceIncludeTotals
            // 
            this.gbForceIncludeTotals.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbForceIncludeTotals.Controls.Add(this.rbOffIncludeTotals);
            this.gbForceIncludeTotals.Controls.Add(this.rbOnIncludeTotals);
            this.gbForceIncludeTotals.Controls.Add(this.rbDefaultIncludeTotals);
            this.gbForceIncludeTotals.HeaderText = "Force Affidavit Include Totals";
            this.gbForceIncludeTotals.Location = new System.Drawing.Point(8, 385);
            this.gbForceIncludeTotals.Name = "gbForceIncludeTotals";
            this.gbForceIncludeTotals.Size = new System.Drawing.Size(236, 45);
            this.gbForceIncludeTotals.TabIndex = 9;
            this.gbForceIncludeTotals.Text = "Force Affidavit Include Totals";
            this.gbForceIncludeTotals.ThemeName = "Windows7";
            // 
            // rbOffIncludeTotals
            // 
            this.rbOffIncludeTotals.Location = new System.Drawing.Point(168, 22);
            this.rbOffIncludeTotals.Name = "rbOffIncludeTotals";
            this.rbOffIncludeTotals.Size = new System.Drawing.Size(35, 16);
            this.rbOffIncludeTotals.TabIndex = 2;
            this.rbOffIncludeTotals.Text = "Off";
            this.rbOffIncludeTotals.ThemeName = "Windows7";
            this.rbOffIncludeTotals.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // rbOnIncludeTotals
            // 
            this.rbOnIncludeTotals.Location = new System.Drawing.Point(118, 22);
            this.rbOnIncludeTotals.Name = "rbOnIncludeTotals";
            this.rbOnIncludeTotals.Size = new System.Drawing.Size(35, 16);
            this.rbOnIncludeTotals.TabIndex = 1;
            this.rbOnIncludeTotals.Text = "On";
            this.rbOnIncludeTotals.ThemeName = "Windows7";
            this.rbOnIncludeTotals.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // rbDefaultIncludeTotals
            // 
            this.rbDefaultIncludeTotals.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbDefaultIncludeTotals.Location = new System.Drawing.Point(17, 22);
            this.rbDefaultIncludeTotals.Name = "rbDefaultIncludeTotals";
            this.rbDefaultIncludeTotals.Size = new System.Drawing.Size(89, 16);
            this.rbDefaultIncludeTotals.TabIndex = 0;
            this.rbDefaultIncludeTotals.Text = "Default (OFF)";
            this.rbDefaultIncludeTotals.ThemeName = "Windows7";
            this.rbDefaultIncludeTotals.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbDefaultIncludeTotals.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabInvoiceFooter);
            this.tabControl1.Location = new System.Drawing.Point(7, 232);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(618, 196);
            this.tabControl1.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtBillingInformation);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(610, 170);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Work Order Notes";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtBillingInformation
            // 
            this.txtBillingInformation.AcceptsReturn = true;
            this.txtBillingInformation.AcceptsTab = true;
            this.txtBillingInformation.AutoScroll = true;
            this.txtBillingInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBillingInformation.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtBillingInformation.Location = new System.Drawing.Point(3, 3);
            this.txtBillingInformation.Multiline = true;
            this.txtBillingInformation.Name = "txtBillingInformation";
            this.txtBillingInformation.RootElement.UseDefaultDisabledPaint = false;
            this.txtBillingInformation.Size = new System.Drawing.Size(604, 164);
            this.txtBillingInformation.TabIndex = 0;
            this.txtBillingInformation.ThemeName = "Windows7";
            this.txtBillingInformation.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.txtBillingInformation.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtClientInstruction);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(610, 170);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Client Instruction";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtClientInstruction
            // 
            this.txtClientInstruction.AcceptsReturn = true;
            this.txtClientInstruction.AcceptsTab = true;
            this.txtClientInstruction.AutoScroll = true;
            this.txtClientInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtClientInstruction.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtClientInstruction.Location = new System.Drawing.Point(3, 3);
            this.txtClientInstruction.Multiline = true;
            this.txtClientInstruction.Name = "txtClientInstruction";
            this.txtClientInstruction.RootElement.UseDefaultDisabledPaint = false;
            this.txtClientInstruction.Size = new System.Drawing.Size(604, 164);
            this.txtClientInstruction.TabIndex = 12;
            this.txtClientInstruction.ThemeName = "Windows7";
            this.txtClientInstruction.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.txtClientInstruction.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txtPrivateInformation);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(610, 170);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Other Information";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // txtPrivateInformation
            // 
            this.txtPrivateInformation.AcceptsReturn = true;
            this.txtPrivateInformation.AcceptsTab = true;
            this.txtPrivateInformation.AutoScroll = true;
            this.txtPrivateInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrivateInformation.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtPrivateInformation.Location = new System.Drawing.Point(3, 3);
            this.txtPrivateInformation.Multiline = true;
            this.txtPrivateInformation.Name = "txtPrivateInformation";
            this.txtPrivateInformation.RootElement.UseDefaultDisabledPaint = false;
            this.txtPrivateInformation.Size = new System.Drawing.Size(604, 164);
            this.txtPrivateInformation.TabIndex = 13;
            this.txtPrivateInformation.ThemeName = "Windows7";
            this.txtPrivateInformation.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.txtPrivateInformation.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // tabInvoiceFooter
            // 
            this.tabInvoiceFooter.Controls.Add(this.txtInvoiceFooter);
            this.tabInvoiceFooter.Location = new System.Drawing.Point(4, 22);
            this.tabInvoiceFooter.Name = "tabInvoiceFooter";
            this.tabInvoiceFooter.Padding = new System.Windows.Forms.Padding(3);
            this.tabInvoiceFooter.Size = new System.Drawing.Size(610, 170);
            this.tabInvoiceFooter.TabIndex = 3;
            this.tabInvoiceFooter.Text = "Invoice Footer";
            this.tabInvoiceFooter.UseVisualStyleBackColor = true;
            // 
            // txtInvoiceFooter
            // 
            this.txtInvoiceFooter.AcceptsReturn = true;
            this.txtInvoiceFooter.AcceptsTab = true;
            this.txtInvoiceFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInvoiceFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceFooter.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtInvoiceFooter.Location = new System.Drawing.Point(3, 3);
            this.txtInvoiceFooter.Multiline = true;
            this.txtInvoiceFooter.Name = "txtInvoiceFooter";
            this.txtInvoiceFooter.RootElement.UseDefaultDisabledPaint = false;
            this.txtInvoiceFooter.Size = new System.Drawing.Size(604, 164);
            this.txtInvoiceFooter.TabIndex = 0;
            this.txtInvoiceFooter.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.txtInvoiceFooter.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblZipCode
            // 
            this.lblZipCode.Location = new System.Drawing.Point(389, 108);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(55, 16);
            this.lblZipCode.TabIndex = 28;
            this.lblZipCode.Text = "Zip Code:";
            this.lblZipCode.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(10, 49);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(137, 16);
            this.radLabel3.TabIndex = 46;
            this.radLabel3.Text = "Payment Penalty Percent:";
            this.radLabel3.ThemeName = "Windows7";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(10, 27);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(89, 16);
            this.radLabel2.TabIndex = 0;
            this.radLabel2.Text = "Payment Terms:";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(203, 148);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(28, 16);
            this.lblFax.TabIndex = 31;
            this.lblFax.Text = "Fax:";
            this.lblFax.ThemeName = "Windows7";
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(3, 147);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(42, 16);
            this.lblPhone.TabIndex = 30;
            this.lblPhone.Text = "Phone:";
            this.lblPhone.ThemeName = "Windows7";
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(200, 108);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(36, 16);
            this.lblState.TabIndex = 27;
            this.lblState.Text = "State:";
            this.lblState.ThemeName = "Windows7";
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(3, 108);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(29, 16);
            this.lblCity.TabIndex = 26;
            this.lblCity.Text = "City:";
            this.lblCity.ThemeName = "Windows7";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(3, 45);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(51, 16);
            this.lblAddress.TabIndex = 25;
            this.lblAddress.Text = "Address:";
            this.lblAddress.ThemeName = "Windows7";
            // 
            // lblClientName
            // 
            this.lblClientName.Location = new System.Drawing.Point(115, 6);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(72, 16);
            this.lblClientName.TabIndex = 24;
            this.lblClientName.Text = "Client Name:";
            this.lblClientName.ThemeName = "Windows7";
            // 
            // lblClientCode
            // 
            this.lblClientCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblClientCode.Location = new System.Drawing.Point(3, 6);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(68, 16);
            this.lblClientCode.TabIndex = 23;
            this.lblClientCode.Text = "Client Code:";
            this.lblClientCode.ThemeName = "Windows7";
            // 
            // lbContacts
            // 
            this.lbContacts.Location = new System.Drawing.Point(72, 25);
            this.lbContacts.Name = "lbContacts";
            this.lbContacts.Size = new System.Drawing.Size(364, 83);
            this.lbContacts.TabIndex = 1;
            this.lbContacts.Text = "radListControl1";
            this.lbContacts.ThemeName = "Windows7";
            // 
            // btnAddContact
            // 
            this.btnAddContact.Location = new System.Drawing.Point(442, 11);
            this.btnAddContact.Name = "btnAddContact";
            this.btnAddContact.Size = new System.Drawing.Size(130, 24);
            this.btnAddContact.TabIndex = 2;
            this.btnAddContact.Text = "&New Contact";
            this.btnAddContact.ThemeName = "Windows7";
            this.btnAddContact.Click += new System.EventHandler(this.BtnAddContactClick);
            // 
            // btnRemoveContact
            // 
            this.btnRemoveContact.Location = new System.Drawing.Point(442, 90);
            this.btnRemoveContact.Name = "btnRemoveContact";
            this.btnRemoveContact.Size = new System.Drawing.Size(130, 24);
            this.btnRemoveContact.TabIndex = 5;
            this.btnRemoveContact.Text = "&De-Activate Contact";
            this.btnRemoveContact.ThemeName = "Windows7";
            this.btnRemoveContact.Click += new System.EventHandler(this.BtnRemoveContactClick);
            // 
            // btnEditContact
            // 
            this.btnEditContact.Location = new System.Drawing.Point(442, 37);
            this.btnEditContact.Name = "btnEditContact";
            this.btnEditContact.Size = new System.Drawing.Size(130, 24);
            this.btnEditContact.TabIndex = 3;
            this.btnEditContact.Text = "&Edit Contact";
            this.btnEditContact.ThemeName = "Windows7";
            this.btnEditContact.Click += new System.EventHandler(this.BtnEditContactClick);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(72, 6);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(54, 16);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "Contacts:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.AccessibleDescription = "Client Maintenance";
            this.radCommandBar1.AccessibleName = "Client Maintenance";
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(654, 32);
            this.radCommandBar1.TabIndex = 3;
            this.radCommandBar1.Text = "Client Maintenance";
            this.radCommandBar1.ThemeName = "Windows7";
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
            this.commandBarStripElement1.DisplayName = "Client Maintenance";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdSave,
            this.cmdSaveAndClose,
            this.cmdStandingOrders,
            this.commandBarSeparator1,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdSave
            // 
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawFill = true;
            this.cmdSave.DrawText = true;
            this.cmdSave.FlipText = false;
            this.cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.ShowHorizontalLine = true;
            this.cmdSave.StretchHorizontally = true;
            this.cmdSave.StretchVertically = false;
            this.cmdSave.Text = "Save";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.TextOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.cmdSave.ToolTipText = "Ctrl-s";
            this.cmdSave.UseCompatibleTextRendering = true;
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
            // cmdStandingOrders
            // 
            this.cmdStandingOrders.DisplayName = "Standing Orders";
            this.cmdStandingOrders.DrawText = true;
            this.cmdStandingOrders.Image = global::MelviDex.Properties.Resources.gavel;
            this.cmdStandingOrders.Name = "cmdStandingOrders";
            this.cmdStandingOrders.Text = "Standing Orders";
            this.cmdStandingOrders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdStandingOrders.Click += new System.EventHandler(this.cmdStandingOrders_Click);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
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
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 631);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(654, 28);
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.TabIndex = 2;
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
            // btnSetDefault
            // 
            this.btnSetDefault.Location = new System.Drawing.Point(442, 63);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(130, 24);
            this.btnSetDefault.TabIndex = 4;
            this.btnSetDefault.Text = "&Set Default Contact";
            this.btnSetDefault.ThemeName = "Windows7";
            this.btnSetDefault.Click += new System.EventHandler(this.BtnSetDefaultClick);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.chkShowInactives);
            this.radPanel1.Controls.Add(this.btnSetDefault);
            this.radPanel1.Controls.Add(this.lbContacts);
            this.radPanel1.Controls.Add(this.btnRemoveContact);
            this.radPanel1.Controls.Add(this.radLabel1);
            this.radPanel1.Controls.Add(this.btnAddContact);
            this.radPanel1.Controls.Add(this.btnEditContact);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel1.Location = new System.Drawing.Point(0, 511);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(654, 120);
            this.radPanel1.TabIndex = 1;
            this.radPanel1.ThemeName = "Windows7";
            // 
            // chkShowInactives
            // 
            this.chkShowInactives.Location = new System.Drawing.Point(133, 8);
            this.chkShowInactives.Name = "chkShowInactives";
            this.chkShowInactives.Size = new System.Drawing.Size(96, 16);
            this.chkShowInactives.TabIndex = 0;
            this.chkShowInactives.Text = "Show Inactives";
            this.chkShowInactives.ThemeName = "Windows7";
            this.chkShowInactives.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkShowInactivesToggleStateChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // radPageMain
            // 
            this.radPageMain.Controls.Add(this.pageClient);
            this.radPageMain.Controls.Add(this.pagePreferences);
            this.radPageMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageMain.Location = new System.Drawing.Point(0, 32);
            this.radPageMain.Name = "radPageMain";
            this.radPageMain.SelectedPage = this.pageClient;
            this.radPageMain.Size = new System.Drawing.Size(654, 479);
            this.radPageMain.TabIndex = 0;
            this.radPageMain.Text = "radPageView1";
            this.radPageMain.ThemeName = "Windows7";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageMain.GetChildAt(0))).StripButtons = (Telerik.WinControls.UI.StripViewButtons)(-1);
            // 
            // pageClient
            // 
            this.pageClient.Controls.Add(this.txtPhone);
            this.pageClient.Controls.Add(this.lblClientCode);
            this.pageClient.Controls.Add(this.tabControl1);
            this.pageClient.Controls.Add(this.chkEmailStatements);
            this.pageClient.Controls.Add(this.txtClientEmail);
            this.pageClient.Controls.Add(this.chkEmailAffidavits);
            this.pageClient.Controls.Add(this.lblClientName);
            this.pageClient.Controls.Add(this.chkEmailInvoices);
            this.pageClient.Controls.Add(this.btnSetDefaultCharges);
            this.pageClient.Controls.Add(this.chkFileAffidavit);
            this.pageClient.Controls.Add(this.lblAddress);
            this.pageClient.Controls.Add(this.lblCity);
            this.pageClient.Controls.Add(this.lblState);
            this.pageClient.Controls.Add(this.radLabel4);
            this.pageClient.Controls.Add(this.lblPhone);
            this.pageClient.Controls.Add(this.lblFax);
            this.pageClient.Controls.Add(this.lblZipCode);
            this.pageClient.Controls.Add(this.txtClientCode);
            this.pageClient.Controls.Add(this.cbIsActive);
            this.pageClient.Controls.Add(this.txtClientName);
            this.pageClient.Controls.Add(this.txtFax);
            this.pageClient.Controls.Add(this.txtAddressLine1);
            this.pageClient.Controls.Add(this.txtAddressLine2);
            this.pageClient.Controls.Add(this.txtZipCode);
            this.pageClient.Controls.Add(this.txtCity);
            this.pageClient.Controls.Add(this.ddlState);
            this.pageClient.ItemSize = new System.Drawing.SizeF(117F, 28F);
            this.pageClient.Location = new System.Drawing.Point(11, 37);
            this.pageClient.Name = "pageClient";
            this.pageClient.Size = new System.Drawing.Size(632, 431);
            this.pageClient.Text = "Client Information";
            // 
            // txtPhone
            // 
            this.txtPhone.AutoSize = false;
            this.txtPhone.Location = new System.Drawing.Point(7, 162);
            this.txtPhone.Mask = "(###) ###-#### x #####";
            this.txtPhone.MaskType = Telerik.WinControls.UI.MaskType.Standard;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.RootElement.UseDefaultDisabledPaint = false;
            this.txtPhone.Size = new System.Drawing.Size(120, 20);
            this.txtPhone.TabIndex = 7;
            this.txtPhone.TabStop = false;
            this.txtPhone.Text = "(___) ___-____ x _____";
            this.txtPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPhone.ThemeName = "Windows7";
            this.txtPhone.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // chkEmailStatements
            // 
            this.chkEmailStatements.Location = new System.Drawing.Point(504, 210);
            this.chkEmailStatements.Name = "chkEmailStatements";
            this.chkEmailStatements.Size = new System.Drawing.Size(109, 16);
            this.chkEmailStatements.TabIndex = 12;
            this.chkEmailStatements.Text = "Email Statements";
            this.chkEmailStatements.ThemeName = "Windows7";
            this.chkEmailStatements.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // txtClientEmail
            // 
            this.txtClientEmail.Location = new System.Drawing.Point(7, 206);
            this.txtClientEmail.MaskType = Telerik.WinControls.UI.MaskType.EMail;
            this.txtClientEmail.Name = "txtClientEmail";
            this.txtClientEmail.RootElement.UseDefaultDisabledPaint = false;
            this.txtClientEmail.Size = new System.Drawing.Size(280, 20);
            this.txtClientEmail.TabIndex = 9;
            this.txtClientEmail.TabStop = false;
            this.txtClientEmail.ThemeName = "Windows7";
            this.txtClientEmail.ValueChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.txtClientEmail.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.txtClientEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txtClientEmail_Validating);
            // 
            // chkEmailAffidavits
            // 
            this.chkEmailAffidavits.Location = new System.Drawing.Point(403, 210);
            this.chkEmailAffidavits.Name = "chkEmailAffidavits";
            this.chkEmailAffidavits.Size = new System.Drawing.Size(98, 16);
            this.chkEmailAffidavits.TabIndex = 11;
            this.chkEmailAffidavits.Text = "Email Affidavits";
            this.chkEmailAffidavits.ThemeName = "Windows7";
            this.chkEmailAffidavits.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // chkEmailInvoices
            // 
            this.chkEmailInvoices.Location = new System.Drawing.Point(305, 210);
            this.chkEmailInvoices.Name = "chkEmailInvoices";
            this.chkEmailInvoices.Size = new System.Drawing.Size(93, 16);
            this.chkEmailInvoices.TabIndex = 10;
            this.chkEmailInvoices.Text = "Email Invoices";
            this.chkEmailInvoices.ThemeName = "Windows7";
            this.chkEmailInvoices.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // chkFileAffidavit
            // 
            this.chkFileAffidavit.Location = new System.Drawing.Point(546, 30);
            this.chkFileAffidavit.Name = "chkFileAffidavit";
            this.chkFileAffidavit.Size = new System.Drawing.Size(82, 18);
            this.chkFileAffidavit.TabIndex = 14;
            this.chkFileAffidavit.Text = "File Affidavit";
            this.chkFileAffidavit.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // txtClientCode
            // 
            this.txtClientCode.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtClientCode.Location = new System.Drawing.Point(3, 23);
            this.txtClientCode.MaxLength = 10;
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.RootElement.UseDefaultDisabledPaint = false;
            this.txtClientCode.Size = new System.Drawing.Size(100, 20);
            this.txtClientCode.TabIndex = 0;
            this.txtClientCode.ThemeName = "Windows7";
            this.txtClientCode.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // cbIsActive
            // 
            this.cbIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsActive.Location = new System.Drawing.Point(546, 6);
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.Size = new System.Drawing.Size(67, 18);
            this.cbIsActive.TabIndex = 13;
            this.cbIsActive.Text = "Is Active?";
            this.cbIsActive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.cbIsActive.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.CbIsActiveToggleStateChanged);
            // 
            // txtClientName
            // 
            this.txtClientName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtClientName.Location = new System.Drawing.Point(115, 23);
            this.txtClientName.MaxLength = 50;
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.RootElement.UseDefaultDisabledPaint = false;
            this.txtClientName.Size = new System.Drawing.Size(377, 20);
            this.txtClientName.TabIndex = 1;
            this.txtClientName.ThemeName = "Windows7";
            this.txtClientName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtFax
            // 
            this.txtFax.AutoSize = false;
            this.txtFax.Location = new System.Drawing.Point(200, 162);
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
            // txtAddressLine1
            // 
            this.txtAddressLine1.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtAddressLine1.Location = new System.Drawing.Point(3, 61);
            this.txtAddressLine1.MaxLength = 70;
            this.txtAddressLine1.Name = "txtAddressLine1";
            this.txtAddressLine1.RootElement.UseDefaultDisabledPaint = false;
            this.txtAddressLine1.Size = new System.Drawing.Size(489, 20);
            this.txtAddressLine1.TabIndex = 2;
            this.txtAddressLine1.ThemeName = "Windows7";
            this.txtAddressLine1.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtAddressLine2
            // 
            this.txtAddressLine2.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtAddressLine2.Location = new System.Drawing.Point(3, 86);
            this.txtAddressLine2.MaxLength = 70;
            this.txtAddressLine2.Name = "txtAddressLine2";
            this.txtAddressLine2.RootElement.UseDefaultDisabledPaint = false;
            this.txtAddressLine2.Size = new System.Drawing.Size(489, 20);
            this.txtAddressLine2.TabIndex = 3;
            this.txtAddressLine2.ThemeName = "Windows7";
            this.txtAddressLine2.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtZipCode
            // 
            this.txtZipCode.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtZipCode.Location = new System.Drawing.Point(389, 124);
            this.txtZipCode.MaxLength = 10;
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.RootElement.UseDefaultDisabledPaint = false;
            this.txtZipCode.Size = new System.Drawing.Size(100, 20);
            this.txtZipCode.TabIndex = 6;
            this.txtZipCode.ThemeName = "Windows7";
            this.txtZipCode.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtCity
            // 
            this.txtCity.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtCity.Location = new System.Drawing.Point(3, 125);
            this.txtCity.MaxLength = 40;
            this.txtCity.Name = "txtCity";
            this.txtCity.RootElement.UseDefaultDisabledPaint = false;
            this.txtCity.Size = new System.Drawing.Size(184, 20);
            this.txtCity.TabIndex = 4;
            this.txtCity.ThemeName = "Windows7";
            this.txtCity.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // ddlState
            // 
            this.ddlState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlState.DropDownAnimationEnabled = false;
            this.ddlState.LimitToText = false;
            this.ddlState.Location = new System.Drawing.Point(200, 124);
            this.ddlState.Name = "ddlState";
            this.ddlState.Size = new System.Drawing.Size(172, 20);
            this.ddlState.TabIndex = 5;
            this.ddlState.ThemeName = "Windows7";
            this.ddlState.SelectedValueChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.ddlState.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // pagePreferences
            // 
            this.pagePreferences.Controls.Add(this.chkUseDefaultInvoiceFooter);
            this.pagePreferences.Controls.Add(this.radLabel7);
            this.pagePreferences.Controls.Add(this.txtPreJobEmail);
            this.pagePreferences.Controls.Add(this.radLabel6);
            this.pagePreferences.Controls.Add(this.radLabel2);
            this.pagePreferences.Controls.Add(this.chkUsePreJobDefault);
            this.pagePreferences.Controls.Add(this.radPanel2);
            this.pagePreferences.Controls.Add(this.radLabel3);
            this.pagePreferences.Controls.Add(this.chkUseDefaultPenalty);
            this.pagePreferences.Controls.Add(this.txtTerms);
            this.pagePreferences.Controls.Add(this.chkUseDefaultTerms);
            this.pagePreferences.Controls.Add(this.txtPenaltyPercent);
            this.pagePreferences.Controls.Add(this.gbForceNotary);
            this.pagePreferences.Controls.Add(this.gbForceUpperCase);
            this.pagePreferences.Controls.Add(this.gbForceIncludeTotals);
            this.pagePreferences.ItemSize = new System.Drawing.SizeF(89F, 28F);
            this.pagePreferences.Location = new System.Drawing.Point(11, 37);
            this.pagePreferences.Name = "pagePreferences";
            this.pagePreferences.Size = new System.Drawing.Size(632, 431);
            this.pagePreferences.Text = "Preferences";
            // 
            // chkUseDefaultInvoiceFooter
            // 
            this.chkUseDefaultInvoiceFooter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseDefaultInvoiceFooter.Location = new System.Drawing.Point(307, 3);
            this.chkUseDefaultInvoiceFooter.Name = "chkUseDefaultInvoiceFooter";
            this.chkUseDefaultInvoiceFooter.Size = new System.Drawing.Size(78, 18);
            this.chkUseDefaultInvoiceFooter.TabIndex = 0;
            this.chkUseDefaultInvoiceFooter.Text = "Use Default";
            this.chkUseDefaultInvoiceFooter.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkUseDefaultInvoiceFooter.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(10, 5);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(291, 16);
            this.radLabel7.TabIndex = 57;
            this.radLabel7.Text = "Use Default Invoice Footer defined in Company Settings:";
            this.radLabel7.ThemeName = "Windows7";
            // 
            // txtPreJobEmail
            // 
            this.txtPreJobEmail.Location = new System.Drawing.Point(10, 184);
            this.txtPreJobEmail.MaskType = Telerik.WinControls.UI.MaskType.EMail;
            this.txtPreJobEmail.Name = "txtPreJobEmail";
            this.txtPreJobEmail.RootElement.UseDefaultDisabledPaint = false;
            this.txtPreJobEmail.Size = new System.Drawing.Size(280, 20);
            this.txtPreJobEmail.TabIndex = 6;
            this.txtPreJobEmail.TabStop = false;
            this.txtPreJobEmail.ThemeName = "Windows7";
            this.txtPreJobEmail.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(10, 164);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(192, 16);
            this.radLabel6.TabIndex = 56;
            this.radLabel6.Text = "Additional Pre Job Email Notification:";
            this.radLabel6.ThemeName = "Windows7";
            // 
            // chkUsePreJobDefault
            // 
            this.chkUsePreJobDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUsePreJobDefault.Location = new System.Drawing.Point(10, 137);
            this.chkUsePreJobDefault.Name = "chkUsePreJobDefault";
            this.chkUsePreJobDefault.Size = new System.Drawing.Size(260, 16);
            this.chkUsePreJobDefault.TabIndex = 5;
            this.chkUsePreJobDefault.Text = "Use Default Email for Pre Job Email Notification";
            this.chkUsePreJobDefault.ThemeName = "Windows7";
            this.chkUsePreJobDefault.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkUsePreJobDefault.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFieldToggleStateChanged);
            // 
            // chkUseDefaultPenalty
            // 
            this.chkUseDefaultPenalty.Location = new System.Drawing.Point(153, 47);
            this.chkUseDefaultPenalty.Name = "chkUseDefaultPenalty";
            this.chkUseDefaultPenalty.Size = new System.Drawing.Size(78, 18);
            this.chkUseDefaultPenalty.TabIndex = 3;
            this.chkUseDefaultPenalty.Text = "Use Default";
            this.chkUseDefaultPenalty.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkUseDefaultPenalty_ToggleStateChanged);
            // 
            // txtTerms
            // 
            this.txtTerms.Location = new System.Drawing.Point(199, 25);
            this.txtTerms.Mask = "N0";
            this.txtTerms.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.RootElement.UseDefaultDisabledPaint = false;
            this.txtTerms.Size = new System.Drawing.Size(45, 20);
            this.txtTerms.TabIndex = 2;
            this.txtTerms.TabStop = false;
            this.txtTerms.Text = "30";
            this.txtTerms.ThemeName = "Windows7";
            this.txtTerms.ValueChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.txtTerms.Validating += new System.ComponentModel.CancelEventHandler(this.txtTerms_Validating);
            // 
            // chkUseDefaultTerms
            // 
            this.chkUseDefaultTerms.Location = new System.Drawing.Point(105, 25);
            this.chkUseDefaultTerms.Name = "chkUseDefaultTerms";
            this.chkUseDefaultTerms.Size = new System.Drawing.Size(78, 18);
            this.chkUseDefaultTerms.TabIndex = 1;
            this.chkUseDefaultTerms.Text = "Use Default";
            this.chkUseDefaultTerms.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkUseDefaultTerms_ToggleStateChanged);
            // 
            // txtPenaltyPercent
            // 
            this.txtPenaltyPercent.Location = new System.Drawing.Point(246, 47);
            this.txtPenaltyPercent.Mask = "P3";
            this.txtPenaltyPercent.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtPenaltyPercent.Name = "txtPenaltyPercent";
            this.txtPenaltyPercent.RootElement.UseDefaultDisabledPaint = false;
            this.txtPenaltyPercent.Size = new System.Drawing.Size(65, 20);
            this.txtPenaltyPercent.TabIndex = 4;
            this.txtPenaltyPercent.TabStop = false;
            this.txtPenaltyPercent.Text = "0.000 %";
            this.txtPenaltyPercent.ThemeName = "Windows7";
            this.txtPenaltyPercent.ValueChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.txtPenaltyPercent.Validating += new System.ComponentModel.CancelEventHandler(this.txtPenaltyPercent_Validating);
            // 
            // FrmMaintClientDetail
            // 
            this.AllowShowFocusCues = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 659);
            this.Controls.Add(this.radPageMain);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radCommandBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmMaintClientDetail";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Client and Contact Maintenance";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClientMaintenanceFormClosing);
            this.Load += new System.EventHandler(this.FrmClientMaintenanceLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseServiceDefaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCurrentDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReturnDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetDefaultCharges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbForceNotary)).EndInit();
            this.gbForceNotary.ResumeLayout(false);
            this.gbForceNotary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertificationAndNotary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefaultNotary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbForceUpperCase)).EndInit();
            this.gbForceUpperCase.ResumeLayout(false);
            this.gbForceUpperCase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbOffUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefaultUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbForceIncludeTotals)).EndInit();
            this.gbForceIncludeTotals.ResumeLayout(false);
            this.gbForceIncludeTotals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbOffIncludeTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnIncludeTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefaultIncludeTotals)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingInformation)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtClientInstruction)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPrivateInformation)).EndInit();
            this.tabInvoiceFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowInactives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageMain)).EndInit();
            this.radPageMain.ResumeLayout(false);
            this.pageClient.ResumeLayout(false);
            this.pageClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailStatements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailAffidavits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFileAffidavit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlState)).EndInit();
            this.pagePreferences.ResumeLayout(false);
            this.pagePreferences.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseDefaultInvoiceFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreJobEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsePreJobDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseDefaultPenalty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseDefaultTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPenaltyPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtBillingInformation;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkFileAffidavit;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtZipCode;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlState;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtCity;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtAddressLine2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtAddressLine1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtClientName;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtClientCode;
        private Telerik.WinControls.UI.RadLabel lblFax;
        private Telerik.WinControls.UI.RadLabel lblPhone;
        private Telerik.WinControls.UI.RadLabel lblZipCode;
        private Telerik.WinControls.UI.RadLabel lblState;
        private Telerik.WinControls.UI.RadLabel lblCity;
        private Telerik.WinControls.UI.RadLabel lblAddress;
        private Telerik.WinControls.UI.RadLabel lblClientName;
        private Telerik.WinControls.UI.RadLabel lblClientCode;
        private Telerik.WinControls.UI.RadListControl lbContacts;
        private Telerik.WinControls.UI.RadButton btnAddContact;
        private Telerik.WinControls.UI.RadButton btnRemoveContact;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtFax;
        private Telerik.WinControls.UI.RadButton btnEditContact;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private Telerik.WinControls.UI.CommandBarButton cmdSaveAndClose;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox cbIsActive;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkShowInactives;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtClientInstruction;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtPrivateInformation;
        private Telerik.WinControls.UI.RadButton btnSetDefault;
        private Telerik.WinControls.UI.RadButton btnSetDefaultCharges;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private Telerik.WinControls.UI.RadGroupBox gbForceIncludeTotals;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbOffIncludeTotals;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbOnIncludeTotals;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbDefaultIncludeTotals;

        private Telerik.WinControls.UI.RadGroupBox gbForceUpperCase;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbOffUC;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbOnUC;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbDefaultUC;

        private Telerik.WinControls.UI.RadGroupBox gbForceNotary;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbCertification;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbNotary;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbDefaultNotary;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkEmailStatements;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkEmailAffidavits;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkEmailInvoices;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtClientEmail;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtTerms;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtPenaltyPercent;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkUseDefaultPenalty;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkUseDefaultTerms;
        private Telerik.WinControls.UI.CommandBarButton cmdStandingOrders;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadLabel lblDateOffset;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtOffset;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbCurrentDate;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbReturnDate;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkUseServiceDefaults;
        private Telerik.WinControls.UI.RadPageView radPageMain;
        private Telerik.WinControls.UI.RadPageViewPage pageClient;
        private Telerik.WinControls.UI.RadPageViewPage pagePreferences;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtPreJobEmail;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkUsePreJobDefault;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbCertificationAndNotary;
        private System.Windows.Forms.TabPage tabInvoiceFooter;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtInvoiceFooter;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkUseDefaultInvoiceFooter;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtPhone;

        #endregion
    }
}
