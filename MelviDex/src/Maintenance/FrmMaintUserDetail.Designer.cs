namespace MelviDex.Maintenance
{
    partial class FrmMaintUserDetail
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtFirstName;
        private Telerik.WinControls.UI.RadLabel lblFName;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private Telerik.WinControls.UI.CommandBarButton cmdSaveAndClose;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.CommandBarButton cmdEdit;
        private Telerik.WinControls.UI.RadLabel lblUserName;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIsActive;
        private Telerik.WinControls.UI.RadLabel lblLastName;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtLastName;
        private Telerik.WinControls.UI.RadLabel lblRole;
        private Telerik.WinControls.UI.RadLabel lblLanguage;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlLanguage;
        private Telerik.WinControls.UI.RadLabel lblClientSearch;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbClientByCode;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbClientByName;
        private Telerik.WinControls.UI.RadLabel lblComments;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtComments;
        private Telerik.WinControls.UI.RadListControl lbRole;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtUserName;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Telerik.WinControls.UI.RadPanel pnlCourtPref;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbCourtByName;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbCourtByCode;
        private Telerik.WinControls.UI.RadPanel pnlClientPref;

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
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.pnlCourtPref = new Telerik.WinControls.UI.RadPanel();
            this.rbCourtByName = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.rbCourtByCode = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.pnlClientPref = new Telerik.WinControls.UI.RadPanel();
            this.rbClientByName = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.lblClientSearch = new Telerik.WinControls.UI.RadLabel();
            this.rbClientByCode = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.txtUserName = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.lbRole = new Telerik.WinControls.UI.RadListControl();
            this.txtComments = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblComments = new Telerik.WinControls.UI.RadLabel();
            this.ddlLanguage = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.lblLanguage = new Telerik.WinControls.UI.RadLabel();
            this.lblRole = new Telerik.WinControls.UI.RadLabel();
            this.txtLastName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblLastName = new Telerik.WinControls.UI.RadLabel();
            this.chkIsActive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.lblUserName = new Telerik.WinControls.UI.RadLabel();
            this.txtFirstName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblFName = new Telerik.WinControls.UI.RadLabel();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdEdit = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSaveAndClose = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCourtPref)).BeginInit();
            this.pnlCourtPref.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCourtByName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCourtByCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlClientPref)).BeginInit();
            this.pnlClientPref.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbClientByName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbClientByCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.pnlCourtPref);
            this.radGroupBox2.Controls.Add(this.pnlClientPref);
            this.radGroupBox2.Controls.Add(this.txtUserName);
            this.radGroupBox2.Controls.Add(this.lbRole);
            this.radGroupBox2.Controls.Add(this.txtComments);
            this.radGroupBox2.Controls.Add(this.lblComments);
            this.radGroupBox2.Controls.Add(this.ddlLanguage);
            this.radGroupBox2.Controls.Add(this.lblLanguage);
            this.radGroupBox2.Controls.Add(this.lblRole);
            this.radGroupBox2.Controls.Add(this.txtLastName);
            this.radGroupBox2.Controls.Add(this.lblLastName);
            this.radGroupBox2.Controls.Add(this.chkIsActive);
            this.radGroupBox2.Controls.Add(this.lblUserName);
            this.radGroupBox2.Controls.Add(this.txtFirstName);
            this.radGroupBox2.Controls.Add(this.lblFName);
            this.radGroupBox2.HeaderText = "User Information";
            this.radGroupBox2.Location = new System.Drawing.Point(3, 36);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox2.Size = new System.Drawing.Size(725, 450);
            this.radGroupBox2.TabIndex = 25;
            this.radGroupBox2.Text = "User Information";
            this.radGroupBox2.ThemeName = "Windows7";
            // 
            // pnlCourtPref
            // 
            this.pnlCourtPref.Controls.Add(this.rbCourtByName);
            this.pnlCourtPref.Controls.Add(this.radLabel1);
            this.pnlCourtPref.Controls.Add(this.rbCourtByCode);
            this.pnlCourtPref.Location = new System.Drawing.Point(522, 118);
            this.pnlCourtPref.Name = "pnlCourtPref";
            this.pnlCourtPref.Size = new System.Drawing.Size(190, 51);
            this.pnlCourtPref.TabIndex = 59;
            // 
            // rbCourtByName
            // 
            this.rbCourtByName.Location = new System.Drawing.Point(104, 25);
            this.rbCourtByName.Name = "rbCourtByName";
            this.rbCourtByName.Size = new System.Drawing.Size(67, 16);
            this.rbCourtByName.TabIndex = 1;
            this.rbCourtByName.TabStop = true;
            this.rbCourtByName.Text = "By Name";
            this.rbCourtByName.ThemeName = "Windows7";
            this.rbCourtByName.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkStateChangeToggleStateChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(3, 3);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(73, 18);
            this.radLabel1.TabIndex = 46;
            this.radLabel1.Text = "Court Search:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // rbCourtByCode
            // 
            this.rbCourtByCode.Location = new System.Drawing.Point(17, 25);
            this.rbCourtByCode.Name = "rbCourtByCode";
            this.rbCourtByCode.Size = new System.Drawing.Size(63, 16);
            this.rbCourtByCode.TabIndex = 0;
            this.rbCourtByCode.TabStop = true;
            this.rbCourtByCode.Text = "By Code";
            this.rbCourtByCode.ThemeName = "Windows7";
            this.rbCourtByCode.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbCourtByCode.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkStateChangeToggleStateChanged);
            // 
            // pnlClientPref
            // 
            this.pnlClientPref.Controls.Add(this.rbClientByName);
            this.pnlClientPref.Controls.Add(this.lblClientSearch);
            this.pnlClientPref.Controls.Add(this.rbClientByCode);
            this.pnlClientPref.Location = new System.Drawing.Point(522, 63);
            this.pnlClientPref.Name = "pnlClientPref";
            this.pnlClientPref.Size = new System.Drawing.Size(190, 51);
            this.pnlClientPref.TabIndex = 58;
            // 
            // rbClientByName
            // 
            this.rbClientByName.Location = new System.Drawing.Point(104, 25);
            this.rbClientByName.Name = "rbClientByName";
            this.rbClientByName.Size = new System.Drawing.Size(67, 16);
            this.rbClientByName.TabIndex = 1;
            this.rbClientByName.TabStop = true;
            this.rbClientByName.Text = "By Name";
            this.rbClientByName.ThemeName = "Windows7";
            this.rbClientByName.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkStateChangeToggleStateChanged);
            // 
            // lblClientSearch
            // 
            this.lblClientSearch.Location = new System.Drawing.Point(3, 3);
            this.lblClientSearch.Name = "lblClientSearch";
            this.lblClientSearch.Size = new System.Drawing.Size(74, 18);
            this.lblClientSearch.TabIndex = 46;
            this.lblClientSearch.Text = "Client Search:";
            this.lblClientSearch.ThemeName = "Windows7";
            // 
            // rbClientByCode
            // 
            this.rbClientByCode.Location = new System.Drawing.Point(17, 25);
            this.rbClientByCode.Name = "rbClientByCode";
            this.rbClientByCode.Size = new System.Drawing.Size(63, 16);
            this.rbClientByCode.TabIndex = 0;
            this.rbClientByCode.TabStop = true;
            this.rbClientByCode.Text = "By Code";
            this.rbClientByCode.ThemeName = "Windows7";
            this.rbClientByCode.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbClientByCode.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkStateChangeToggleStateChanged);
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(12, 38);
            this.txtUserName.MaskType = Telerik.WinControls.UI.MaskType.EMail;
            this.txtUserName.Name = "txtUserName";
            // 
            // 
            // 
            this.txtUserName.RootElement.UseDefaultDisabledPaint = false;
            this.txtUserName.Size = new System.Drawing.Size(416, 20);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.TabStop = false;
            this.txtUserName.ThemeName = "Windows7";
            this.txtUserName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.txtUserName.Validating += new System.ComponentModel.CancelEventHandler(this.txtUserName_Validating);
            // 
            // lbRole
            // 
            this.lbRole.Location = new System.Drawing.Point(13, 175);
            this.lbRole.Name = "lbRole";
            this.lbRole.Size = new System.Drawing.Size(699, 143);
            this.lbRole.TabIndex = 4;
            this.lbRole.ThemeName = "Windows7";
            this.lbRole.CreatingVisualListItem += new Telerik.WinControls.UI.CreatingVisualListItemEventHandler(this.CreatingVisualListItem);
            // 
            // txtComments
            // 
            this.txtComments.AutoSize = false;
            this.txtComments.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Any;
            this.txtComments.Location = new System.Drawing.Point(9, 343);
            this.txtComments.MaxLength = 4000;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            // 
            // 
            // 
            this.txtComments.RootElement.UseDefaultDisabledPaint = false;
            this.txtComments.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.txtComments.Size = new System.Drawing.Size(703, 90);
            this.txtComments.TabIndex = 5;
            this.txtComments.ThemeName = "Windows7";
            this.txtComments.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblComments
            // 
            this.lblComments.Location = new System.Drawing.Point(9, 324);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(58, 16);
            this.lblComments.TabIndex = 57;
            this.lblComments.Text = "Comment:";
            this.lblComments.ThemeName = "Windows7";
            // 
            // ddlLanguage
            // 
            this.ddlLanguage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "US / English";
            radListDataItem1.TextWrap = true;
            this.ddlLanguage.Items.Add(radListDataItem1);
            this.ddlLanguage.LimitToText = false;
            this.ddlLanguage.Location = new System.Drawing.Point(12, 125);
            this.ddlLanguage.Name = "ddlLanguage";
            this.ddlLanguage.Size = new System.Drawing.Size(239, 20);
            this.ddlLanguage.TabIndex = 3;
            this.ddlLanguage.ThemeName = "Windows7";
            this.ddlLanguage.SelectedValueChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            this.ddlLanguage.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(12, 109);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(60, 16);
            this.lblLanguage.TabIndex = 54;
            this.lblLanguage.Text = "Language:";
            this.lblLanguage.ThemeName = "Windows7";
            // 
            // lblRole
            // 
            this.lblRole.Location = new System.Drawing.Point(12, 153);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(46, 16);
            this.lblRole.TabIndex = 52;
            this.lblRole.Text = "Role(s):";
            this.lblRole.ThemeName = "Windows7";
            // 
            // txtLastName
            // 
            this.txtLastName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Any;
            this.txtLastName.Location = new System.Drawing.Point(270, 83);
            this.txtLastName.MaxLength = 255;
            this.txtLastName.Name = "txtLastName";
            // 
            // 
            // 
            this.txtLastName.RootElement.UseDefaultDisabledPaint = false;
            this.txtLastName.Size = new System.Drawing.Size(239, 20);
            this.txtLastName.TabIndex = 2;
            this.txtLastName.ThemeName = "Windows7";
            this.txtLastName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(270, 66);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(64, 16);
            this.lblLastName.TabIndex = 48;
            this.lblLastName.Text = "Last Name:";
            this.lblLastName.ThemeName = "Windows7";
            // 
            // chkIsActive
            // 
            this.chkIsActive.Location = new System.Drawing.Point(628, 43);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(69, 16);
            this.chkIsActive.TabIndex = 6;
            this.chkIsActive.Text = "Is Active?";
            this.chkIsActive.ThemeName = "Windows7";
            this.chkIsActive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkIsActive.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkStateChangeToggleStateChanged);
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(12, 23);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(148, 16);
            this.lblUserName.TabIndex = 45;
            this.lblUserName.Text = "User Name (email address):";
            this.lblUserName.ThemeName = "Windows7";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Any;
            this.txtFirstName.Location = new System.Drawing.Point(12, 83);
            this.txtFirstName.MaxLength = 255;
            this.txtFirstName.Name = "txtFirstName";
            // 
            // 
            // 
            this.txtFirstName.RootElement.UseDefaultDisabledPaint = false;
            this.txtFirstName.Size = new System.Drawing.Size(239, 20);
            this.txtFirstName.TabIndex = 1;
            this.txtFirstName.ThemeName = "Windows7";
            this.txtFirstName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblFName
            // 
            this.lblFName.Location = new System.Drawing.Point(12, 66);
            this.lblFName.Name = "lblFName";
            this.lblFName.Size = new System.Drawing.Size(65, 16);
            this.lblFName.TabIndex = 24;
            this.lblFName.Text = "First Name:";
            this.lblFName.ThemeName = "Windows7";
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 497);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(732, 28);
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.TabIndex = 26;
            this.radStatusStrip1.Text = "radStatusStrip1";
            this.radStatusStrip1.ThemeName = "Windows7";
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.AccessibleDescription = "Modified";
            this.lblEditStatus.AccessibleName = "Modified";
            this.lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.lblEditStatus.Margin = new System.Windows.Forms.Padding(1);
            this.lblEditStatus.Name = "lblEditStatus";
            this.radStatusStrip1.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            this.lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(732, 30);
            this.radCommandBar1.TabIndex = 0;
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
            this.commandBarStripElement1.DisplayName = "Process Type Maintenance";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdEdit,
            this.cmdSave,
            this.cmdSaveAndClose,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdEdit
            // 
            this.cmdEdit.AccessibleDescription = "Edit";
            this.cmdEdit.AccessibleName = "Edit";
            this.cmdEdit.DisplayName = "Edit";
            this.cmdEdit.DrawText = true;
            this.cmdEdit.Image = global::MelviDex.Properties.Resources.Edit16x16;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEdit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdEdit.Click += new System.EventHandler(this.CmdEditClick);
            // 
            // cmdSave
            // 
            this.cmdSave.AccessibleDescription = "Save";
            this.cmdSave.AccessibleName = "Save";
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawText = true;
            this.cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.ToolTipText = "Ctrl-s";
            this.cmdSave.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdSave.Click += new System.EventHandler(this.CmdSaveClick);
            // 
            // cmdSaveAndClose
            // 
            this.cmdSaveAndClose.AccessibleDescription = "Save and Close";
            this.cmdSaveAndClose.AccessibleName = "Save and Close";
            this.cmdSaveAndClose.DisplayName = "Save and Close";
            this.cmdSaveAndClose.DrawText = true;
            this.cmdSaveAndClose.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSaveAndClose.Name = "cmdSaveAndClose";
            this.cmdSaveAndClose.Text = "Save and Close";
            this.cmdSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSaveAndClose.ToolTipText = "Ctrl-s";
            this.cmdSaveAndClose.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdSaveAndClose.Click += new System.EventHandler(this.CmdSaveAndCloseClick);
            // 
            // cmdClose
            // 
            this.cmdClose.AccessibleDescription = "Close";
            this.cmdClose.AccessibleName = "Close";
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.ToolTipText = "Ctrl-q";
            this.cmdClose.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmMaintUserDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 525);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmMaintUserDetail";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Maintenance";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMaintDocumentTypeDetailFormClosing);
            this.Load += new System.EventHandler(this.FrmMaintUserDetailLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCourtPref)).EndInit();
            this.pnlCourtPref.ResumeLayout(false);
            this.pnlCourtPref.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbCourtByName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCourtByCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlClientPref)).EndInit();
            this.pnlClientPref.ResumeLayout(false);
            this.pnlClientPref.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbClientByName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbClientByCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
