using RenneTro.ProcessOrganizer.LorriTia;

namespace MelviDex.Maintenance {
    partial class FrmMainUserProfileDetail {
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private Telerik.WinControls.UI.CommandBarButton cmdSaveAndClose;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.CommandBarButton cmdEdit;
        private Telerik.WinControls.UI.CommandBarButton cmdDefaultPayment;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewUserMain;
        private Telerik.WinControls.UI.RadLabel lblOperatingState;
        private MbguiDropDownList ddlOperatingStateDefault;
        private MbguiMaskedEditBox txtEmail;
        private MbguiTextBox txtIDCardTitle;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel lblRoles;
        private Telerik.WinControls.UI.RadListControl lbRole;
        private MbguiCheckBox chkOnlineAccess;
        private MbguiTextBox txtSupervisorEmail;
        private MbguiTextBox txtSupervisorName;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel lblEmail;
        private MbguiMaskedEditBox txtPager;
        private Telerik.WinControls.UI.RadLabel lblPager;
        private MbguiTextBox txtAgencyInfo;
        private Telerik.WinControls.UI.RadLabel lblAgencyInfo;
        private Telerik.WinControls.UI.RadLabel lblServerType;
        private MbguiTextBox txtServerType;
        private MbguiTextBox txtSignatureLine;
        private Telerik.WinControls.UI.RadLabel lblSignatureLine;
        private MbguiRadioButton rbCompany;
        private MbguiTextBox txtLastName;
        private MbguiTextBox txtFirstName;
        private Telerik.WinControls.UI.RadLabel lblLastName;
        private Telerik.WinControls.UI.RadLabel lblFirstName;
        private MbguiRadioButton rbPerson;
        private MbguiCheckBox chkIsActive;
        private MbguiMaskedEditBox txtMobile;
        private MbguiMaskedEditBox txtPhone;
        private MbguiTextBox txtAffidavit;
        private Telerik.WinControls.UI.RadLabel lblCountryName;
        private MbguiTextBox txtZipCode;
        private MbguiDropDownList ddlState;
        private MbguiTextBox txtCity;
        private MbguiTextBox txtAddressLine1;
        private MbguiTextBox txtCompanyName;
        private Telerik.WinControls.UI.RadLabel lblAffidavit;
        private Telerik.WinControls.UI.RadLabel lblMobile;
        private Telerik.WinControls.UI.RadLabel lblPhone;
        private Telerik.WinControls.UI.RadLabel lblCountry;
        private Telerik.WinControls.UI.RadLabel lblZipCode;
        private Telerik.WinControls.UI.RadLabel lblState;
        private Telerik.WinControls.UI.RadLabel lblCity;
        private Telerik.WinControls.UI.RadLabel lblAddress;
        private Telerik.WinControls.UI.RadLabel lblCompanyName;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewUserDemographics;
        private Telerik.WinControls.UI.RadButton btnClearImage;
        private Telerik.WinControls.UI.RadButton btnImageCapture;
        private System.Windows.Forms.PictureBox picBoxPhoto;
        private MbguiDropDownList ddlRace;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private MbguiDropDownList ddlSex;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel lblTermDate;
        private Telerik.WinControls.UI.RadLabel lblHireDate;
        private Telerik.WinControls.UI.RadLabel lblHairColor;
        private Telerik.WinControls.UI.RadLabel lblEyeColor;
        private Telerik.WinControls.UI.RadLabel lblDateOfBirth;
        private Telerik.WinControls.UI.RadLabel lblHeight;
        private Telerik.WinControls.UI.RadLabel lblWeight;
        private MbguiDateTimePicker dtpHireDate;
        private MbguiDateTimePicker dtpTermDate;
        private MbguiDateTimePicker dtpDateOfBirth;
        private MbguiDropDownList ddlHairColor;
        private MbguiTextBox txtEyeColor;
        private MbguiTextBox txtHeight;
        private MbguiMaskedEditBox txtWeight;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainUserProfileDetail));
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdEdit = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdDefaultPayment = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSaveAndClose = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewUserMain = new Telerik.WinControls.UI.RadPageViewPage();
            this.lblOperatingState = new Telerik.WinControls.UI.RadLabel();
            this.ddlOperatingStateDefault = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.txtEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.txtIDCardTitle = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.lblRoles = new Telerik.WinControls.UI.RadLabel();
            this.lbRole = new Telerik.WinControls.UI.RadListControl();
            this.chkOnlineAccess = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtSupervisorEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtSupervisorName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.lblEmail = new Telerik.WinControls.UI.RadLabel();
            this.txtPager = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.lblPager = new Telerik.WinControls.UI.RadLabel();
            this.txtAgencyInfo = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblAgencyInfo = new Telerik.WinControls.UI.RadLabel();
            this.lblServerType = new Telerik.WinControls.UI.RadLabel();
            this.txtServerType = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtSignatureLine = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblSignatureLine = new Telerik.WinControls.UI.RadLabel();
            this.rbCompany = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.txtLastName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtFirstName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblLastName = new Telerik.WinControls.UI.RadLabel();
            this.lblFirstName = new Telerik.WinControls.UI.RadLabel();
            this.rbPerson = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.chkIsActive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.txtMobile = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.txtPhone = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.txtAffidavit = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblCountryName = new Telerik.WinControls.UI.RadLabel();
            this.txtZipCode = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.ddlState = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.txtCity = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtAddressLine1 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtCompanyName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblAffidavit = new Telerik.WinControls.UI.RadLabel();
            this.lblMobile = new Telerik.WinControls.UI.RadLabel();
            this.lblPhone = new Telerik.WinControls.UI.RadLabel();
            this.lblCountry = new Telerik.WinControls.UI.RadLabel();
            this.lblZipCode = new Telerik.WinControls.UI.RadLabel();
            this.lblState = new Telerik.WinControls.UI.RadLabel();
            this.lblCity = new Telerik.WinControls.UI.RadLabel();
            this.lblAddress = new Telerik.WinControls.UI.RadLabel();
            this.lblCompanyName = new Telerik.WinControls.UI.RadLabel();
            this.radPageViewUserDemographics = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnClearImage = new Telerik.WinControls.UI.RadButton();
            this.btnImageCapture = new Telerik.WinControls.UI.RadButton();
            this.picBoxPhoto = new System.Windows.Forms.PictureBox();
            this.ddlRace = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.ddlSex = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.dtpTermDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimePicker();
            this.lblTermDate = new Telerik.WinControls.UI.RadLabel();
            this.dtpHireDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimePicker();
            this.lblHireDate = new Telerik.WinControls.UI.RadLabel();
            this.dtpDateOfBirth = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimePicker();
            this.ddlHairColor = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.txtEyeColor = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtHeight = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtWeight = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.lblHairColor = new Telerik.WinControls.UI.RadLabel();
            this.lblEyeColor = new Telerik.WinControls.UI.RadLabel();
            this.lblDateOfBirth = new Telerik.WinControls.UI.RadLabel();
            this.lblHeight = new Telerik.WinControls.UI.RadLabel();
            this.lblWeight = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewUserMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperatingState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperatingStateDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCardTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlineAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupervisorEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupervisorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgencyInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAgencyInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSignatureLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSignatureLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAffidavit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAffidavit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).BeginInit();
            this.radPageViewUserDemographics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImageCapture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlRace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTermDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTermDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHireDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHireDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfBirth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlHairColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEyeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHairColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEyeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateOfBirth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] { this.commandBarRowElement1 });
            this.radCommandBar1.Size = new System.Drawing.Size(832, 30);
            this.radCommandBar1.TabIndex = 40;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] { this.commandBarStripElement1 });
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "Process Server Maintenance";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdEdit,
            this.cmdDefaultPayment,
            this.commandBarSeparator1,
            this.cmdSave,
            this.cmdSaveAndClose,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdEdit
            // 
            this.cmdEdit.DisplayName = "Edit";
            this.cmdEdit.DrawText = true;
            this.cmdEdit.Image = MelviDex.Properties.Resources.Edit16x16;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEdit.Click += new System.EventHandler(this.CmdEditClick);
            // 
            // cmdDefaultPayment
            // 
            this.cmdDefaultPayment.DisplayName = "Default Payment";
            this.cmdDefaultPayment.DrawText = true;
            this.cmdDefaultPayment.Image = ((System.Drawing.Image)(resources.GetObject("cmdDefaultPayment.Image")));
            this.cmdDefaultPayment.Name = "cmdDefaultPayment";
            this.cmdDefaultPayment.Text = "Default Payment";
            this.cmdDefaultPayment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDefaultPayment.Click += new System.EventHandler(this.BtnSetDefaultChargesClick);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdSave
            // 
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawFill = true;
            this.cmdSave.DrawText = true;
            this.cmdSave.FlipText = false;
            this.cmdSave.Image = MelviDex.Properties.Resources.saveHS;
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
            this.cmdSaveAndClose.Image = MelviDex.Properties.Resources.saveHS;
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
            this.cmdClose.Image = MelviDex.Properties.Resources.GoToPrevious;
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
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 608);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(832, 28);
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.TabIndex = 37;
            this.radStatusStrip1.Text = "radStatusStrip1";
            this.radStatusStrip1.ThemeName = "Windows7";
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.Image = MelviDex.Properties.Resources.WarningHS;
            this.lblEditStatus.Margin = new System.Windows.Forms.Padding(1);
            this.lblEditStatus.Name = "lblEditStatus";
            this.radStatusStrip1.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageViewUserMain);
            this.radPageView1.Controls.Add(this.radPageViewUserDemographics);
            this.radPageView1.DefaultPage = this.radPageViewUserMain;
            this.radPageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageView1.Location = new System.Drawing.Point(0, 30);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPageViewUserMain;
            this.radPageView1.Size = new System.Drawing.Size(832, 578);
            this.radPageView1.TabIndex = 157;
            this.radPageView1.Text = "radPageView1";
            this.radPageView1.ThemeName = "Windows7";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // radPageViewUserMain
            // 
            this.radPageViewUserMain.Controls.Add(this.lblOperatingState);
            this.radPageViewUserMain.Controls.Add(this.ddlOperatingStateDefault);
            this.radPageViewUserMain.Controls.Add(this.txtEmail);
            this.radPageViewUserMain.Controls.Add(this.txtIDCardTitle);
            this.radPageViewUserMain.Controls.Add(this.radLabel5);
            this.radPageViewUserMain.Controls.Add(this.lblRoles);
            this.radPageViewUserMain.Controls.Add(this.lbRole);
            this.radPageViewUserMain.Controls.Add(this.chkOnlineAccess);
            this.radPageViewUserMain.Controls.Add(this.txtSupervisorEmail);
            this.radPageViewUserMain.Controls.Add(this.txtSupervisorName);
            this.radPageViewUserMain.Controls.Add(this.radLabel2);
            this.radPageViewUserMain.Controls.Add(this.radLabel1);
            this.radPageViewUserMain.Controls.Add(this.lblEmail);
            this.radPageViewUserMain.Controls.Add(this.txtPager);
            this.radPageViewUserMain.Controls.Add(this.lblPager);
            this.radPageViewUserMain.Controls.Add(this.txtAgencyInfo);
            this.radPageViewUserMain.Controls.Add(this.lblAgencyInfo);
            this.radPageViewUserMain.Controls.Add(this.lblServerType);
            this.radPageViewUserMain.Controls.Add(this.txtServerType);
            this.radPageViewUserMain.Controls.Add(this.txtSignatureLine);
            this.radPageViewUserMain.Controls.Add(this.lblSignatureLine);
            this.radPageViewUserMain.Controls.Add(this.rbCompany);
            this.radPageViewUserMain.Controls.Add(this.txtLastName);
            this.radPageViewUserMain.Controls.Add(this.txtFirstName);
            this.radPageViewUserMain.Controls.Add(this.lblLastName);
            this.radPageViewUserMain.Controls.Add(this.lblFirstName);
            this.radPageViewUserMain.Controls.Add(this.rbPerson);
            this.radPageViewUserMain.Controls.Add(this.chkIsActive);
            this.radPageViewUserMain.Controls.Add(this.txtMobile);
            this.radPageViewUserMain.Controls.Add(this.txtPhone);
            this.radPageViewUserMain.Controls.Add(this.txtAffidavit);
            this.radPageViewUserMain.Controls.Add(this.lblCountryName);
            this.radPageViewUserMain.Controls.Add(this.txtZipCode);
            this.radPageViewUserMain.Controls.Add(this.ddlState);
            this.radPageViewUserMain.Controls.Add(this.txtCity);
            this.radPageViewUserMain.Controls.Add(this.txtAddressLine1);
            this.radPageViewUserMain.Controls.Add(this.txtCompanyName);
            this.radPageViewUserMain.Controls.Add(this.lblAffidavit);
            this.radPageViewUserMain.Controls.Add(this.lblMobile);
            this.radPageViewUserMain.Controls.Add(this.lblPhone);
            this.radPageViewUserMain.Controls.Add(this.lblCountry);
            this.radPageViewUserMain.Controls.Add(this.lblZipCode);
            this.radPageViewUserMain.Controls.Add(this.lblState);
            this.radPageViewUserMain.Controls.Add(this.lblCity);
            this.radPageViewUserMain.Controls.Add(this.lblAddress);
            this.radPageViewUserMain.Controls.Add(this.lblCompanyName);
            this.radPageViewUserMain.ItemSize = new System.Drawing.SizeF(85F, 28F);
            this.radPageViewUserMain.Location = new System.Drawing.Point(11, 37);
            this.radPageViewUserMain.Name = "radPageViewUserMain";
            this.radPageViewUserMain.Size = new System.Drawing.Size(810, 530);
            this.radPageViewUserMain.Text = "User Setup";
            // 
            // lblOperatingState
            // 
            this.lblOperatingState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOperatingState.Location = new System.Drawing.Point(449, 210);
            this.lblOperatingState.Name = "lblOperatingState";
            this.lblOperatingState.Size = new System.Drawing.Size(133, 16);
            this.lblOperatingState.TabIndex = 203;
            this.lblOperatingState.Text = "Default Operating State:";
            this.lblOperatingState.ThemeName = "Windows7";
            // 
            // ddlOperatingStateDefault
            // 
            this.ddlOperatingStateDefault.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlOperatingStateDefault.DropDownAnimationEnabled = false;
            this.ddlOperatingStateDefault.LimitToText = true;
            this.ddlOperatingStateDefault.Location = new System.Drawing.Point(449, 231);
            this.ddlOperatingStateDefault.Name = "ddlOperatingStateDefault";
            this.ddlOperatingStateDefault.Size = new System.Drawing.Size(169, 20);
            this.ddlOperatingStateDefault.TabIndex = 202;
            this.ddlOperatingStateDefault.ThemeName = "Windows7";
            this.ddlOperatingStateDefault.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlSelectedIndexChanged);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(503, 183);
            this.txtEmail.MaskType = Telerik.WinControls.UI.MaskType.EMail;
            this.txtEmail.Name = "txtEmail";
            // 
            // 
            // 
            this.txtEmail.RootElement.UseDefaultDisabledPaint = false;
            this.txtEmail.Size = new System.Drawing.Size(303, 20);
            this.txtEmail.TabIndex = 171;
            this.txtEmail.TabStop = false;
            this.txtEmail.ThemeName = "Windows7";
            this.txtEmail.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtIDCardTitle
            // 
            this.txtIDCardTitle.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtIDCardTitle.Location = new System.Drawing.Point(276, 505);
            this.txtIDCardTitle.MaxLength = 100;
            this.txtIDCardTitle.Name = "txtIDCardTitle";
            // 
            // 
            // 
            this.txtIDCardTitle.RootElement.UseDefaultDisabledPaint = false;
            this.txtIDCardTitle.Size = new System.Drawing.Size(365, 20);
            this.txtIDCardTitle.TabIndex = 176;
            this.txtIDCardTitle.ThemeName = "Windows7";
            this.txtIDCardTitle.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel5.Location = new System.Drawing.Point(276, 486);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(92, 16);
            this.radLabel5.TabIndex = 201;
            this.radLabel5.Text = "Title for ID Card:";
            this.radLabel5.ThemeName = "Windows7";
            // 
            // lblRoles
            // 
            this.lblRoles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRoles.Location = new System.Drawing.Point(3, 210);
            this.lblRoles.Name = "lblRoles";
            this.lblRoles.Size = new System.Drawing.Size(141, 16);
            this.lblRoles.TabIndex = 200;
            this.lblRoles.Text = "Select One or More Roles";
            this.lblRoles.ThemeName = "Windows7";
            // 
            // lbRole
            // 
            this.lbRole.Location = new System.Drawing.Point(3, 232);
            this.lbRole.Name = "lbRole";
            this.lbRole.Size = new System.Drawing.Size(433, 91);
            this.lbRole.TabIndex = 180;
            this.lbRole.ThemeName = "Windows7";
            this.lbRole.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlSelectedIndexChanged);
            this.lbRole.CreatingVisualListItem += new Telerik.WinControls.UI.CreatingVisualListItemEventHandler(CreatingVisualListItem);
            // 
            // chkOnlineAccess
            // 
            this.chkOnlineAccess.Location = new System.Drawing.Point(674, 28);
            this.chkOnlineAccess.Name = "chkOnlineAccess";
            this.chkOnlineAccess.Size = new System.Drawing.Size(127, 18);
            this.chkOnlineAccess.TabIndex = 178;
            this.chkOnlineAccess.Text = "Allow On-Line Access";
            this.chkOnlineAccess.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFormToggleStateChanged);
            // 
            // txtSupervisorEmail
            // 
            this.txtSupervisorEmail.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtSupervisorEmail.Location = new System.Drawing.Point(276, 460);
            this.txtSupervisorEmail.MaxLength = 256;
            this.txtSupervisorEmail.Name = "txtSupervisorEmail";
            // 
            // 
            // 
            this.txtSupervisorEmail.RootElement.UseDefaultDisabledPaint = false;
            this.txtSupervisorEmail.Size = new System.Drawing.Size(365, 20);
            this.txtSupervisorEmail.TabIndex = 174;
            this.txtSupervisorEmail.ThemeName = "Windows7";
            this.txtSupervisorEmail.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtSupervisorName
            // 
            this.txtSupervisorName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtSupervisorName.Location = new System.Drawing.Point(4, 460);
            this.txtSupervisorName.MaxLength = 100;
            this.txtSupervisorName.Name = "txtSupervisorName";
            // 
            // 
            // 
            this.txtSupervisorName.RootElement.UseDefaultDisabledPaint = false;
            this.txtSupervisorName.Size = new System.Drawing.Size(265, 20);
            this.txtSupervisorName.TabIndex = 173;
            this.txtSupervisorName.ThemeName = "Windows7";
            this.txtSupervisorName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel2.Location = new System.Drawing.Point(276, 442);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(99, 16);
            this.radLabel2.TabIndex = 199;
            this.radLabel2.Text = "Supervisor Email:";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel1.Location = new System.Drawing.Point(5, 442);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(100, 16);
            this.radLabel1.TabIndex = 198;
            this.radLabel1.Text = "Supervisor Name:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEmail.Location = new System.Drawing.Point(503, 168);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(39, 16);
            this.lblEmail.TabIndex = 197;
            this.lblEmail.Text = "Email:";
            this.lblEmail.ThemeName = "Windows7";
            // 
            // txtPager
            // 
            this.txtPager.AutoSize = false;
            this.txtPager.Location = new System.Drawing.Point(385, 182);
            this.txtPager.Mask = "(999) 000-0000";
            this.txtPager.MaskType = Telerik.WinControls.UI.MaskType.Standard;
            this.txtPager.Name = "txtPager";
            // 
            // 
            // 
            this.txtPager.RootElement.UseDefaultDisabledPaint = false;
            this.txtPager.Size = new System.Drawing.Size(109, 20);
            this.txtPager.TabIndex = 170;
            this.txtPager.TabStop = false;
            this.txtPager.Text = "(___) ___-____";
            this.txtPager.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPager.ThemeName = "Windows7";
            this.txtPager.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblPager
            // 
            this.lblPager.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPager.Location = new System.Drawing.Point(377, 168);
            this.lblPager.Name = "lblPager";
            this.lblPager.Size = new System.Drawing.Size(41, 16);
            this.lblPager.TabIndex = 196;
            this.lblPager.Text = "Pager:";
            this.lblPager.ThemeName = "Windows7";
            // 
            // txtAgencyInfo
            // 
            this.txtAgencyInfo.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtAgencyInfo.Location = new System.Drawing.Point(2, 505);
            this.txtAgencyInfo.Name = "txtAgencyInfo";
            // 
            // 
            // 
            this.txtAgencyInfo.RootElement.UseDefaultDisabledPaint = false;
            this.txtAgencyInfo.Size = new System.Drawing.Size(267, 20);
            this.txtAgencyInfo.TabIndex = 175;
            this.txtAgencyInfo.ThemeName = "Windows7";
            this.txtAgencyInfo.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblAgencyInfo
            // 
            this.lblAgencyInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAgencyInfo.Location = new System.Drawing.Point(2, 483);
            this.lblAgencyInfo.Name = "lblAgencyInfo";
            this.lblAgencyInfo.Size = new System.Drawing.Size(121, 16);
            this.lblAgencyInfo.TabIndex = 195;
            this.lblAgencyInfo.Text = "License Number or Id:";
            this.lblAgencyInfo.ThemeName = "Windows7";
            // 
            // lblServerType
            // 
            this.lblServerType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblServerType.Location = new System.Drawing.Point(396, 67);
            this.lblServerType.Name = "lblServerType";
            this.lblServerType.Size = new System.Drawing.Size(169, 16);
            this.lblServerType.TabIndex = 194;
            this.lblServerType.Text = "Server Type used on Affidavits:";
            this.lblServerType.ThemeName = "Windows7";
            // 
            // txtServerType
            // 
            this.txtServerType.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtServerType.Location = new System.Drawing.Point(396, 86);
            this.txtServerType.MaxLength = 50;
            this.txtServerType.Name = "txtServerType";
            // 
            // 
            // 
            this.txtServerType.RootElement.UseDefaultDisabledPaint = false;
            this.txtServerType.Size = new System.Drawing.Size(261, 20);
            this.txtServerType.TabIndex = 163;
            this.txtServerType.ThemeName = "Windows7";
            this.txtServerType.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtSignatureLine
            // 
            this.txtSignatureLine.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtSignatureLine.Location = new System.Drawing.Point(2, 86);
            this.txtSignatureLine.MaxLength = 100;
            this.txtSignatureLine.Name = "txtSignatureLine";
            // 
            // 
            // 
            this.txtSignatureLine.RootElement.UseDefaultDisabledPaint = false;
            this.txtSignatureLine.Size = new System.Drawing.Size(384, 20);
            this.txtSignatureLine.TabIndex = 162;
            this.txtSignatureLine.ThemeName = "Windows7";
            this.txtSignatureLine.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblSignatureLine
            // 
            this.lblSignatureLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSignatureLine.Location = new System.Drawing.Point(2, 67);
            this.lblSignatureLine.Name = "lblSignatureLine";
            this.lblSignatureLine.Size = new System.Drawing.Size(86, 16);
            this.lblSignatureLine.TabIndex = 193;
            this.lblSignatureLine.Text = "Signature Line:";
            this.lblSignatureLine.ThemeName = "Windows7";
            // 
            // rbCompany
            // 
            this.rbCompany.Location = new System.Drawing.Point(86, 3);
            this.rbCompany.Name = "rbCompany";
            this.rbCompany.Size = new System.Drawing.Size(69, 16);
            this.rbCompany.TabIndex = 158;
            this.rbCompany.Text = "Company";
            this.rbCompany.ThemeName = "Windows7";
            this.rbCompany.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFormToggleStateChanged);
            // 
            // txtLastName
            // 
            this.txtLastName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtLastName.Location = new System.Drawing.Point(188, 41);
            this.txtLastName.MaxLength = 50;
            this.txtLastName.Name = "txtLastName";
            // 
            // 
            // 
            this.txtLastName.RootElement.UseDefaultDisabledPaint = false;
            this.txtLastName.Size = new System.Drawing.Size(198, 20);
            this.txtLastName.TabIndex = 160;
            this.txtLastName.ThemeName = "Windows7";
            this.txtLastName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtFirstName
            // 
            this.txtFirstName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtFirstName.Location = new System.Drawing.Point(2, 41);
            this.txtFirstName.MaxLength = 50;
            this.txtFirstName.Name = "txtFirstName";
            // 
            // 
            // 
            this.txtFirstName.RootElement.UseDefaultDisabledPaint = false;
            this.txtFirstName.Size = new System.Drawing.Size(180, 20);
            this.txtFirstName.TabIndex = 159;
            this.txtFirstName.ThemeName = "Windows7";
            this.txtFirstName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblLastName
            // 
            this.lblLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblLastName.Location = new System.Drawing.Point(188, 24);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(66, 16);
            this.lblLastName.TabIndex = 192;
            this.lblLastName.Text = "Last Name:";
            this.lblLastName.ThemeName = "Windows7";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFirstName.Location = new System.Drawing.Point(2, 24);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(67, 16);
            this.lblFirstName.TabIndex = 191;
            this.lblFirstName.Text = "First Name:";
            this.lblFirstName.ThemeName = "Windows7";
            // 
            // rbPerson
            // 
            this.rbPerson.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbPerson.Location = new System.Drawing.Point(3, 3);
            this.rbPerson.Name = "rbPerson";
            this.rbPerson.Size = new System.Drawing.Size(56, 16);
            this.rbPerson.TabIndex = 157;
            this.rbPerson.Text = "Person";
            this.rbPerson.ThemeName = "Windows7";
            this.rbPerson.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbPerson.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFormToggleStateChanged);
            // 
            // chkIsActive
            // 
            this.chkIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsActive.Location = new System.Drawing.Point(674, 4);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(67, 18);
            this.chkIsActive.TabIndex = 177;
            this.chkIsActive.Text = "Is Active?";
            this.chkIsActive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkIsActive.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFormToggleStateChanged);
            // 
            // txtMobile
            // 
            this.txtMobile.AutoSize = false;
            this.txtMobile.Location = new System.Drawing.Point(270, 183);
            this.txtMobile.Mask = "(999) 000-0000";
            this.txtMobile.MaskType = Telerik.WinControls.UI.MaskType.Standard;
            this.txtMobile.Name = "txtMobile";
            // 
            // 
            // 
            this.txtMobile.RootElement.UseDefaultDisabledPaint = false;
            this.txtMobile.Size = new System.Drawing.Size(109, 20);
            this.txtMobile.TabIndex = 169;
            this.txtMobile.TabStop = false;
            this.txtMobile.Text = "(___) ___-____";
            this.txtMobile.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtMobile.ThemeName = "Windows7";
            this.txtMobile.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtPhone
            // 
            this.txtPhone.AutoSize = false;
            this.txtPhone.Location = new System.Drawing.Point(111, 184);
            this.txtPhone.Mask = "(999) 000-0000 x 99999";
            this.txtPhone.MaskType = Telerik.WinControls.UI.MaskType.Standard;
            this.txtPhone.Name = "txtPhone";
            // 
            // 
            // 
            this.txtPhone.RootElement.UseDefaultDisabledPaint = false;
            this.txtPhone.Size = new System.Drawing.Size(152, 20);
            this.txtPhone.TabIndex = 168;
            this.txtPhone.TabStop = false;
            this.txtPhone.Text = "(___) ___-____ x _____";
            this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPhone.ThemeName = "Windows7";
            this.txtPhone.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            ((Telerik.WinControls.UI.RadMaskedEditBoxElement)(this.txtPhone.GetChildAt(0))).Text = "(___) ___-____ x _____";
            // 
            // txtAffidavit
            // 
            this.txtAffidavit.AcceptsReturn = true;
            this.txtAffidavit.AcceptsTab = true;
            this.txtAffidavit.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtAffidavit.Location = new System.Drawing.Point(2, 356);
            this.txtAffidavit.Multiline = true;
            this.txtAffidavit.Name = "txtAffidavit";
            // 
            // 
            // 
            this.txtAffidavit.RootElement.UseDefaultDisabledPaint = false;
            this.txtAffidavit.Size = new System.Drawing.Size(804, 80);
            this.txtAffidavit.TabIndex = 172;
            this.txtAffidavit.ThemeName = "Windows7";
            this.txtAffidavit.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.txtAffidavit.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblCountryName
            // 
            this.lblCountryName.AutoSize = false;
            this.lblCountryName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblCountryName.Location = new System.Drawing.Point(731, 132);
            this.lblCountryName.Name = "lblCountryName";
            this.lblCountryName.Size = new System.Drawing.Size(70, 21);
            this.lblCountryName.TabIndex = 190;
            this.lblCountryName.Text = "USA";
            this.lblCountryName.ThemeName = "Windows7";
            // 
            // txtZipCode
            // 
            this.txtZipCode.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtZipCode.Location = new System.Drawing.Point(2, 184);
            this.txtZipCode.MaxLength = 10;
            this.txtZipCode.Name = "txtZipCode";
            // 
            // 
            // 
            this.txtZipCode.RootElement.UseDefaultDisabledPaint = false;
            this.txtZipCode.Size = new System.Drawing.Size(100, 20);
            this.txtZipCode.TabIndex = 167;
            this.txtZipCode.ThemeName = "Windows7";
            this.txtZipCode.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // ddlState
            // 
            this.ddlState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlState.DropDownAnimationEnabled = false;
            this.ddlState.LimitToText = false;
            this.ddlState.Location = new System.Drawing.Point(571, 132);
            this.ddlState.Name = "ddlState";
            // 
            // 
            // 
            this.ddlState.RootElement.UseDefaultDisabledPaint = false;
            this.ddlState.Size = new System.Drawing.Size(150, 20);
            this.ddlState.TabIndex = 166;
            this.ddlState.ThemeName = "Windows7";
            this.ddlState.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlStateSelectedIndexChanged);
            // 
            // txtCity
            // 
            this.txtCity.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtCity.Location = new System.Drawing.Point(396, 132);
            this.txtCity.MaxLength = 40;
            this.txtCity.Name = "txtCity";
            // 
            // 
            // 
            this.txtCity.RootElement.UseDefaultDisabledPaint = false;
            this.txtCity.Size = new System.Drawing.Size(169, 20);
            this.txtCity.TabIndex = 165;
            this.txtCity.ThemeName = "Windows7";
            this.txtCity.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtAddressLine1
            // 
            this.txtAddressLine1.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtAddressLine1.Location = new System.Drawing.Point(3, 132);
            this.txtAddressLine1.MaxLength = 70;
            this.txtAddressLine1.Name = "txtAddressLine1";
            // 
            // 
            // 
            this.txtAddressLine1.RootElement.UseDefaultDisabledPaint = false;
            this.txtAddressLine1.Size = new System.Drawing.Size(384, 20);
            this.txtAddressLine1.TabIndex = 164;
            this.txtAddressLine1.ThemeName = "Windows7";
            this.txtAddressLine1.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtCompanyName.Location = new System.Drawing.Point(396, 41);
            this.txtCompanyName.MaxLength = 50;
            this.txtCompanyName.Name = "txtCompanyName";
            // 
            // 
            // 
            this.txtCompanyName.RootElement.UseDefaultDisabledPaint = false;
            this.txtCompanyName.Size = new System.Drawing.Size(261, 20);
            this.txtCompanyName.TabIndex = 161;
            this.txtCompanyName.ThemeName = "Windows7";
            this.txtCompanyName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblAffidavit
            // 
            this.lblAffidavit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAffidavit.Location = new System.Drawing.Point(2, 334);
            this.lblAffidavit.Name = "lblAffidavit";
            this.lblAffidavit.Size = new System.Drawing.Size(52, 16);
            this.lblAffidavit.TabIndex = 189;
            this.lblAffidavit.Text = "Affidavit:";
            this.lblAffidavit.ThemeName = "Windows7";
            // 
            // lblMobile
            // 
            this.lblMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblMobile.Location = new System.Drawing.Point(267, 169);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(44, 16);
            this.lblMobile.TabIndex = 188;
            this.lblMobile.Text = "Mobile:";
            this.lblMobile.ThemeName = "Windows7";
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPhone.Location = new System.Drawing.Point(111, 168);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(43, 16);
            this.lblPhone.TabIndex = 187;
            this.lblPhone.Text = "Phone:";
            this.lblPhone.ThemeName = "Windows7";
            // 
            // lblCountry
            // 
            this.lblCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCountry.Location = new System.Drawing.Point(727, 116);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(51, 16);
            this.lblCountry.TabIndex = 186;
            this.lblCountry.Text = "Country:";
            this.lblCountry.ThemeName = "Windows7";
            // 
            // lblZipCode
            // 
            this.lblZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblZipCode.Location = new System.Drawing.Point(2, 168);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(57, 16);
            this.lblZipCode.TabIndex = 185;
            this.lblZipCode.Text = "Zip Code:";
            this.lblZipCode.ThemeName = "Windows7";
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblState.Location = new System.Drawing.Point(571, 116);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(37, 16);
            this.lblState.TabIndex = 184;
            this.lblState.Text = "State:";
            this.lblState.ThemeName = "Windows7";
            // 
            // lblCity
            // 
            this.lblCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCity.Location = new System.Drawing.Point(396, 116);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(30, 16);
            this.lblCity.TabIndex = 183;
            this.lblCity.Text = "City:";
            this.lblCity.ThemeName = "Windows7";
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAddress.Location = new System.Drawing.Point(3, 116);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(53, 16);
            this.lblAddress.TabIndex = 182;
            this.lblAddress.Text = "Address:";
            this.lblAddress.ThemeName = "Windows7";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCompanyName.Location = new System.Drawing.Point(396, 24);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(94, 16);
            this.lblCompanyName.TabIndex = 181;
            this.lblCompanyName.Text = "Company Name:";
            this.lblCompanyName.ThemeName = "Windows7";
            // 
            // radPageViewUserDemographics
            // 
            this.radPageViewUserDemographics.Controls.Add(this.btnClearImage);
            this.radPageViewUserDemographics.Controls.Add(this.btnImageCapture);
            this.radPageViewUserDemographics.Controls.Add(this.picBoxPhoto);
            this.radPageViewUserDemographics.Controls.Add(this.ddlRace);
            this.radPageViewUserDemographics.Controls.Add(this.radLabel4);
            this.radPageViewUserDemographics.Controls.Add(this.ddlSex);
            this.radPageViewUserDemographics.Controls.Add(this.radLabel3);
            this.radPageViewUserDemographics.Controls.Add(this.dtpTermDate);
            this.radPageViewUserDemographics.Controls.Add(this.lblTermDate);
            this.radPageViewUserDemographics.Controls.Add(this.dtpHireDate);
            this.radPageViewUserDemographics.Controls.Add(this.lblHireDate);
            this.radPageViewUserDemographics.Controls.Add(this.dtpDateOfBirth);
            this.radPageViewUserDemographics.Controls.Add(this.ddlHairColor);
            this.radPageViewUserDemographics.Controls.Add(this.txtEyeColor);
            this.radPageViewUserDemographics.Controls.Add(this.txtHeight);
            this.radPageViewUserDemographics.Controls.Add(this.txtWeight);
            this.radPageViewUserDemographics.Controls.Add(this.lblHairColor);
            this.radPageViewUserDemographics.Controls.Add(this.lblEyeColor);
            this.radPageViewUserDemographics.Controls.Add(this.lblDateOfBirth);
            this.radPageViewUserDemographics.Controls.Add(this.lblHeight);
            this.radPageViewUserDemographics.Controls.Add(this.lblWeight);
            this.radPageViewUserDemographics.ItemSize = new System.Drawing.SizeF(101F, 28F);
            this.radPageViewUserDemographics.Location = new System.Drawing.Point(11, 37);
            this.radPageViewUserDemographics.Name = "radPageViewUserDemographics";
            this.radPageViewUserDemographics.Size = new System.Drawing.Size(810, 530);
            this.radPageViewUserDemographics.Text = "Demographics";
            // 
            // btnClearImage
            // 
            this.btnClearImage.Location = new System.Drawing.Point(753, 160);
            this.btnClearImage.Name = "btnClearImage";
            this.btnClearImage.Size = new System.Drawing.Size(54, 20);
            this.btnClearImage.TabIndex = 173;
            this.btnClearImage.Text = "Clear";
            this.btnClearImage.ThemeName = "Windows7";
            this.btnClearImage.Click += new System.EventHandler(this.BtnClearImageClick);
            // 
            // btnImageCapture
            // 
            this.btnImageCapture.Location = new System.Drawing.Point(657, 160);
            this.btnImageCapture.Name = "btnImageCapture";
            this.btnImageCapture.Size = new System.Drawing.Size(100, 20);
            this.btnImageCapture.TabIndex = 172;
            this.btnImageCapture.Text = "Get Image";
            this.btnImageCapture.ThemeName = "Windows7";
            this.btnImageCapture.Click += new System.EventHandler(this.BtnImageCaptureClick);
            // 
            // picBoxPhoto
            // 
            this.picBoxPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxPhoto.Image = global::MelviDex.Properties.Resources.PhotoHere;
            this.picBoxPhoto.Location = new System.Drawing.Point(657, 8);
            this.picBoxPhoto.Name = "picBoxPhoto";
            this.picBoxPhoto.Size = new System.Drawing.Size(150, 150);
            this.picBoxPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxPhoto.TabIndex = 174;
            this.picBoxPhoto.TabStop = false;
            // 
            // ddlRace
            // 
            this.ddlRace.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlRace.LimitToText = false;
            this.ddlRace.Location = new System.Drawing.Point(127, 46);
            this.ddlRace.Name = "ddlRace";
            this.ddlRace.NullText = "Select Hair Color";
            // 
            // 
            // 
            this.ddlRace.RootElement.UseDefaultDisabledPaint = false;
            this.ddlRace.Size = new System.Drawing.Size(109, 20);
            this.ddlRace.TabIndex = 155;
            this.ddlRace.ThemeName = "Windows7";
            this.ddlRace.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(127, 27);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(37, 16);
            this.radLabel4.TabIndex = 171;
            this.radLabel4.Text = "Race:";
            this.radLabel4.ThemeName = "Windows7";
            // 
            // ddlSex
            // 
            this.ddlSex.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlSex.LimitToText = false;
            this.ddlSex.Location = new System.Drawing.Point(12, 46);
            this.ddlSex.Name = "ddlSex";
            this.ddlSex.NullText = "Select Hair Color";
            // 
            // 
            // 
            this.ddlSex.RootElement.UseDefaultDisabledPaint = false;
            this.ddlSex.Size = new System.Drawing.Size(100, 20);
            this.ddlSex.TabIndex = 154;
            this.ddlSex.ThemeName = "Windows7";
            this.ddlSex.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel3.Location = new System.Drawing.Point(12, 27);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(30, 16);
            this.radLabel3.TabIndex = 170;
            this.radLabel3.Text = "Sex:";
            this.radLabel3.ThemeName = "Windows7";
            // 
            // dtpTermDate
            // 
            this.dtpTermDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dtpTermDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTermDate.Location = new System.Drawing.Point(226, 91);
            this.dtpTermDate.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtpTermDate.Name = "dtpTermDate";
            this.dtpTermDate.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dtpTermDate.RootElement.UseDefaultDisabledPaint = false;
            this.dtpTermDate.Size = new System.Drawing.Size(94, 20);
            this.dtpTermDate.TabIndex = 162;
            this.dtpTermDate.TabStop = false;
            this.dtpTermDate.Text = "3/10/2011";
            this.dtpTermDate.ThemeName = "Windows7";
            this.dtpTermDate.Value = new System.DateTime(2011, 3, 10, 18, 33, 10, 163);
            this.dtpTermDate.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblTermDate
            // 
            this.lblTermDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTermDate.Location = new System.Drawing.Point(226, 72);
            this.lblTermDate.Name = "lblTermDate";
            this.lblTermDate.Size = new System.Drawing.Size(100, 16);
            this.lblTermDate.TabIndex = 169;
            this.lblTermDate.Text = "Termination Date:";
            this.lblTermDate.ThemeName = "Windows7";
            // 
            // dtpHireDate
            // 
            this.dtpHireDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dtpHireDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHireDate.Location = new System.Drawing.Point(122, 91);
            this.dtpHireDate.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtpHireDate.Name = "dtpHireDate";
            this.dtpHireDate.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dtpHireDate.RootElement.UseDefaultDisabledPaint = false;
            this.dtpHireDate.Size = new System.Drawing.Size(94, 20);
            this.dtpHireDate.TabIndex = 161;
            this.dtpHireDate.TabStop = false;
            this.dtpHireDate.Text = "3/10/2011";
            this.dtpHireDate.ThemeName = "Windows7";
            this.dtpHireDate.Value = new System.DateTime(2011, 3, 10, 18, 33, 10, 163);
            this.dtpHireDate.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblHireDate
            // 
            this.lblHireDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHireDate.Location = new System.Drawing.Point(122, 72);
            this.lblHireDate.Name = "lblHireDate";
            this.lblHireDate.Size = new System.Drawing.Size(59, 16);
            this.lblHireDate.TabIndex = 168;
            this.lblHireDate.Text = "Hire Date:";
            this.lblHireDate.ThemeName = "Windows7";
            // 
            // dtpDateOfBirth
            // 
            this.dtpDateOfBirth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dtpDateOfBirth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateOfBirth.Location = new System.Drawing.Point(12, 91);
            this.dtpDateOfBirth.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtpDateOfBirth.Name = "dtpDateOfBirth";
            this.dtpDateOfBirth.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dtpDateOfBirth.RootElement.UseDefaultDisabledPaint = false;
            this.dtpDateOfBirth.Size = new System.Drawing.Size(94, 20);
            this.dtpDateOfBirth.TabIndex = 160;
            this.dtpDateOfBirth.TabStop = false;
            this.dtpDateOfBirth.Text = "3/10/2011";
            this.dtpDateOfBirth.ThemeName = "Windows7";
            this.dtpDateOfBirth.Value = new System.DateTime(2011, 3, 10, 18, 33, 10, 163);
            this.dtpDateOfBirth.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // ddlHairColor
            // 
            this.ddlHairColor.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlHairColor.LimitToText = false;
            this.ddlHairColor.Location = new System.Drawing.Point(519, 46);
            this.ddlHairColor.Name = "ddlHairColor";
            this.ddlHairColor.NullText = "Select Hair Color";
            // 
            // 
            // 
            this.ddlHairColor.RootElement.UseDefaultDisabledPaint = false;
            this.ddlHairColor.Size = new System.Drawing.Size(124, 20);
            this.ddlHairColor.TabIndex = 159;
            this.ddlHairColor.ThemeName = "Windows7";
            this.ddlHairColor.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtEyeColor
            // 
            this.txtEyeColor.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtEyeColor.Location = new System.Drawing.Point(415, 46);
            this.txtEyeColor.MaxLength = 20;
            this.txtEyeColor.Name = "txtEyeColor";
            // 
            // 
            // 
            this.txtEyeColor.RootElement.UseDefaultDisabledPaint = false;
            this.txtEyeColor.Size = new System.Drawing.Size(93, 20);
            this.txtEyeColor.TabIndex = 158;
            this.txtEyeColor.ThemeName = "Windows7";
            this.txtEyeColor.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtHeight
            // 
            this.txtHeight.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtHeight.Location = new System.Drawing.Point(335, 46);
            this.txtHeight.MaxLength = 10;
            this.txtHeight.Name = "txtHeight";
            // 
            // 
            // 
            this.txtHeight.RootElement.UseDefaultDisabledPaint = false;
            this.txtHeight.Size = new System.Drawing.Size(70, 20);
            this.txtHeight.TabIndex = 157;
            this.txtHeight.ThemeName = "Windows7";
            this.txtHeight.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(252, 46);
            this.txtWeight.Mask = "000";
            this.txtWeight.MaskType = Telerik.WinControls.UI.MaskType.Standard;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.NullText = "Weight";
            // 
            // 
            // 
            this.txtWeight.RootElement.UseDefaultDisabledPaint = false;
            this.txtWeight.Size = new System.Drawing.Size(68, 20);
            this.txtWeight.TabIndex = 156;
            this.txtWeight.TabStop = false;
            this.txtWeight.Text = "___";
            this.txtWeight.ThemeName = "Windows7";
            this.txtWeight.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblHairColor
            // 
            this.lblHairColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHairColor.Location = new System.Drawing.Point(519, 27);
            this.lblHairColor.Name = "lblHairColor";
            this.lblHairColor.Size = new System.Drawing.Size(63, 16);
            this.lblHairColor.TabIndex = 167;
            this.lblHairColor.Text = "Hair Color:";
            this.lblHairColor.ThemeName = "Windows7";
            // 
            // lblEyeColor
            // 
            this.lblEyeColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEyeColor.Location = new System.Drawing.Point(415, 27);
            this.lblEyeColor.Name = "lblEyeColor";
            this.lblEyeColor.Size = new System.Drawing.Size(61, 16);
            this.lblEyeColor.TabIndex = 166;
            this.lblEyeColor.Text = "Eye Color:";
            this.lblEyeColor.ThemeName = "Windows7";
            // 
            // lblDateOfBirth
            // 
            this.lblDateOfBirth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDateOfBirth.Location = new System.Drawing.Point(12, 72);
            this.lblDateOfBirth.Name = "lblDateOfBirth";
            this.lblDateOfBirth.Size = new System.Drawing.Size(75, 16);
            this.lblDateOfBirth.TabIndex = 165;
            this.lblDateOfBirth.Text = "Date of Birth:";
            this.lblDateOfBirth.ThemeName = "Windows7";
            // 
            // lblHeight
            // 
            this.lblHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHeight.Location = new System.Drawing.Point(335, 27);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(44, 16);
            this.lblHeight.TabIndex = 164;
            this.lblHeight.Text = "Height:";
            this.lblHeight.ThemeName = "Windows7";
            // 
            // lblWeight
            // 
            this.lblWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblWeight.Location = new System.Drawing.Point(252, 27);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(46, 16);
            this.lblWeight.TabIndex = 163;
            this.lblWeight.Text = "Weight:";
            this.lblWeight.ThemeName = "Windows7";
            // 
            // FrmMainUserProfileDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 636);
            this.Controls.Add(this.radPageView1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmMainUserProfileDetail";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Maintenance";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUserProfileMaintenanceFormClosing);
            this.Load += new System.EventHandler(this.FrmUserProfileMaintenanceLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewUserMain.ResumeLayout(false);
            this.radPageViewUserMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperatingState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperatingStateDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCardTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlineAccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupervisorEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupervisorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgencyInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAgencyInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSignatureLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSignatureLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAffidavit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAffidavit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).EndInit();
            this.radPageViewUserDemographics.ResumeLayout(false);
            this.radPageViewUserDemographics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImageCapture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlRace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTermDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTermDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHireDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHireDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfBirth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlHairColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEyeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHairColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEyeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateOfBirth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
