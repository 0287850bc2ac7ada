#region Using

using System.Drawing;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using Telerik.WinControls.UI;

#endregion

namespace MelviDex.Maintenance
{
    partial class FrmMaintCompany
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem9 = new Telerik.WinControls.UI.RadListDataItem();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSaveAndClose = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pageEmail = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanel7 = new Telerik.WinControls.UI.RadPanel();
            this.btnTestSMTP = new Telerik.WinControls.UI.RadButton();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.ddlSMTPOptions = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.txtSMTPPassword = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtSMTPUserName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtSMTPPort = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.txtSMTPHost = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.chkSMTPEnableSSL = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.chkDefaultSMTP = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtEmailBCC = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtPreJobEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.txtEmailReply = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.pageGPS = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanel6 = new Telerik.WinControls.UI.RadPanel();
            this.txtGPSTimeDifference = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtGPSAccuracyLimit = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.txtGPSLimit = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.pagePreference = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanel8 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.ddlTimezone = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.btnSetDefaultCharges = new Telerik.WinControls.UI.RadButton();
            this.radPanel5 = new Telerik.WinControls.UI.RadPanel();
            this.lblCourtFilter = new Telerik.WinControls.UI.RadLabel();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.rbCourtByName = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbCourtByCode = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel4 = new Telerik.WinControls.UI.RadPanel();
            this.btnOperatingStates = new Telerik.WinControls.UI.RadButton();
            this.lblOperatingState = new Telerik.WinControls.UI.RadLabel();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.rbCertification = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbCertificationAndNotary = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbNotary = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.chkAffidavitIncludeTotals = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkDefaultAffidavitUpperCase = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.txtMileageRate = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.txtPenaltyPercent = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtDefaultTerms = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.txtAutoInvoiceTime = new RenneTro.ProcessOrganizer.LorriTia.MbguiTimeBox();
            this.lblTerms = new Telerik.WinControls.UI.RadLabel();
            this.lblPenaltyPercent = new Telerik.WinControls.UI.RadLabel();
            this.pnlClientSearch = new Telerik.WinControls.UI.RadPanel();
            this.rbClientNameSearch = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbClientCodeSearch = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.lblDateOffset = new Telerik.WinControls.UI.RadLabel();
            this.txtOffset = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.rbCurrentDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbReturnDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.rbNoOverride = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbOverride = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.pageCompanyInformation = new Telerik.WinControls.UI.RadPageViewPage();
            this.lblCountryName = new Telerik.WinControls.UI.RadLabel();
            this.txtMemoNotes = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.ddlMemoType = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.btnClearLogo = new Telerik.WinControls.UI.RadButton();
            this.btnLogo = new Telerik.WinControls.UI.RadButton();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.txtPICEmail = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtPICTitle = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.txtPIC = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.txtCompanyType = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.txtTaxId = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblTaxId = new Telerik.WinControls.UI.RadLabel();
            this.txtFax = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.txtPhone = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.txtZipCode = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.ddlState = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.txtCity = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtAddressLine2 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtAddressLine1 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtCompanyName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.lblFax = new Telerik.WinControls.UI.RadLabel();
            this.lblPhone = new Telerik.WinControls.UI.RadLabel();
            this.lblZipCode = new Telerik.WinControls.UI.RadLabel();
            this.lblState = new Telerik.WinControls.UI.RadLabel();
            this.lblCity = new Telerik.WinControls.UI.RadLabel();
            this.lblAddress = new Telerik.WinControls.UI.RadLabel();
            this.lblCompanyName = new Telerik.WinControls.UI.RadLabel();
            this.viewPageAll = new Telerik.WinControls.UI.RadPageView();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pageEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel7)).BeginInit();
            this.radPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestSMTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSMTPOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSMTPEnableSSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultSMTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailBCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreJobEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailReply)).BeginInit();
            this.pageGPS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel6)).BeginInit();
            this.radPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGPSTimeDifference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGPSAccuracyLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGPSLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            this.pagePreference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel8)).BeginInit();
            this.radPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlTimezone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetDefaultCharges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel5)).BeginInit();
            this.radPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCourtFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCourtByName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCourtByCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel4)).BeginInit();
            this.radPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperatingStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperatingState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertificationAndNotary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAffidavitIncludeTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultAffidavitUpperCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).BeginInit();
            this.radPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMileageRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPenaltyPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoInvoiceTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPenaltyPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlClientSearch)).BeginInit();
            this.pnlClientSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbClientNameSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbClientCodeSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCurrentDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReturnDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNoOverride)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOverride)).BeginInit();
            this.pageCompanyInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemoNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMemoType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPICEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPICTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTaxId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPageAll)).BeginInit();
            this.viewPageAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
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
            this.radCommandBar1.Size = new System.Drawing.Size(812, 30);
            this.radCommandBar1.TabIndex = 27;
            this.radCommandBar1.Text = "Client Maintenance";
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
            this.commandBarSeparator1,
            this.commandBarSeparator2,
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
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // commandBarSeparator2
            // 
            this.commandBarSeparator2.AccessibleDescription = "commandBarSeparator2";
            this.commandBarSeparator2.AccessibleName = "commandBarSeparator2";
            this.commandBarSeparator2.DisplayName = "commandBarSeparator2";
            this.commandBarSeparator2.Name = "commandBarSeparator2";
            this.commandBarSeparator2.VisibleInOverflowMenu = false;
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
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 632);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.Size = new System.Drawing.Size(812, 28);
            this.radStatusStrip1.TabIndex = 28;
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
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pageEmail
            // 
            this.pageEmail.Controls.Add(this.radPanel7);
            this.pageEmail.Controls.Add(this.radLabel1);
            this.pageEmail.Controls.Add(this.txtEmailBCC);
            this.pageEmail.Controls.Add(this.txtPreJobEmail);
            this.pageEmail.Controls.Add(this.radLabel5);
            this.pageEmail.Controls.Add(this.radLabel23);
            this.pageEmail.Controls.Add(this.txtEmailReply);
            this.pageEmail.ItemSize = new System.Drawing.SizeF(127F, 28F);
            this.pageEmail.Location = new System.Drawing.Point(11, 37);
            this.pageEmail.Name = "pageEmail";
            this.pageEmail.Size = new System.Drawing.Size(782, 554);
            this.pageEmail.Text = "Email Configuration";
            // 
            // radPanel7
            // 
            this.radPanel7.Controls.Add(this.btnTestSMTP);
            this.radPanel7.Controls.Add(this.radLabel9);
            this.radPanel7.Controls.Add(this.ddlSMTPOptions);
            this.radPanel7.Controls.Add(this.txtSMTPPassword);
            this.radPanel7.Controls.Add(this.txtSMTPUserName);
            this.radPanel7.Controls.Add(this.txtSMTPPort);
            this.radPanel7.Controls.Add(this.txtSMTPHost);
            this.radPanel7.Controls.Add(this.chkSMTPEnableSSL);
            this.radPanel7.Controls.Add(this.radLabel21);
            this.radPanel7.Controls.Add(this.radLabel20);
            this.radPanel7.Controls.Add(this.radLabel19);
            this.radPanel7.Controls.Add(this.radLabel18);
            this.radPanel7.Controls.Add(this.chkDefaultSMTP);
            this.radPanel7.Location = new System.Drawing.Point(15, 164);
            this.radPanel7.Name = "radPanel7";
            this.radPanel7.Size = new System.Drawing.Size(313, 356);
            this.radPanel7.TabIndex = 9;
            this.radPanel7.ThemeName = "Windows7";
            // 
            // btnTestSMTP
            // 
            this.btnTestSMTP.Location = new System.Drawing.Point(159, 320);
            this.btnTestSMTP.Name = "btnTestSMTP";
            this.btnTestSMTP.Size = new System.Drawing.Size(110, 24);
            this.btnTestSMTP.TabIndex = 50;
            this.btnTestSMTP.Text = "Test Email";
            this.btnTestSMTP.ThemeName = "Windows7";
            this.btnTestSMTP.Click += new System.EventHandler(this.btnTestSMTP_Click);
            // 
            // radLabel9
            // 
            this.radLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel9.Location = new System.Drawing.Point(17, 55);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(113, 16);
            this.radLabel9.TabIndex = 49;
            this.radLabel9.Text = "SMTP Setup Helper:";
            this.radLabel9.ThemeName = "Windows7";
            // 
            // ddlSMTPOptions
            // 
            this.ddlSMTPOptions.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlSMTPOptions.LimitToText = false;
            this.ddlSMTPOptions.Location = new System.Drawing.Point(17, 73);
            this.ddlSMTPOptions.Name = "ddlSMTPOptions";
            this.ddlSMTPOptions.Size = new System.Drawing.Size(208, 20);
            this.ddlSMTPOptions.TabIndex = 48;
            this.ddlSMTPOptions.ThemeName = "Windows7";
            this.ddlSMTPOptions.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlSMTPOptions_SelectedIndexChanged);
            // 
            // txtSMTPPassword
            // 
            this.txtSMTPPassword.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtSMTPPassword.Location = new System.Drawing.Point(16, 264);
            this.txtSMTPPassword.MaxLength = 256;
            this.txtSMTPPassword.Name = "txtSMTPPassword";
            this.txtSMTPPassword.PasswordChar = '*';
            // 
            // 
            // 
            this.txtSMTPPassword.RootElement.UseDefaultDisabledPaint = false;
            this.txtSMTPPassword.Size = new System.Drawing.Size(251, 20);
            this.txtSMTPPassword.TabIndex = 45;
            this.txtSMTPPassword.ThemeName = "Windows7";
            this.txtSMTPPassword.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtSMTPUserName
            // 
            this.txtSMTPUserName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtSMTPUserName.Location = new System.Drawing.Point(16, 220);
            this.txtSMTPUserName.MaxLength = 256;
            this.txtSMTPUserName.Name = "txtSMTPUserName";
            // 
            // 
            // 
            this.txtSMTPUserName.RootElement.UseDefaultDisabledPaint = false;
            this.txtSMTPUserName.Size = new System.Drawing.Size(251, 20);
            this.txtSMTPUserName.TabIndex = 44;
            this.txtSMTPUserName.ThemeName = "Windows7";
            this.txtSMTPUserName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtSMTPPort
            // 
            this.txtSMTPPort.Location = new System.Drawing.Point(17, 179);
            this.txtSMTPPort.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtSMTPPort.Name = "txtSMTPPort";
            // 
            // 
            // 
            this.txtSMTPPort.RootElement.UseDefaultDisabledPaint = false;
            this.txtSMTPPort.Size = new System.Drawing.Size(125, 20);
            this.txtSMTPPort.TabIndex = 43;
            this.txtSMTPPort.TabStop = false;
            this.txtSMTPPort.Text = "0";
            this.txtSMTPPort.ThemeName = "Windows7";
            this.txtSMTPPort.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtSMTPHost
            // 
            this.txtSMTPHost.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtSMTPHost.Location = new System.Drawing.Point(17, 137);
            this.txtSMTPHost.Name = "txtSMTPHost";
            // 
            // 
            // 
            this.txtSMTPHost.RootElement.UseDefaultDisabledPaint = false;
            this.txtSMTPHost.Size = new System.Drawing.Size(251, 20);
            this.txtSMTPHost.TabIndex = 42;
            this.txtSMTPHost.ThemeName = "Windows7";
            this.txtSMTPHost.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // chkSMTPEnableSSL
            // 
            this.chkSMTPEnableSSL.Location = new System.Drawing.Point(16, 290);
            this.chkSMTPEnableSSL.Name = "chkSMTPEnableSSL";
            // 
            // 
            // 
            this.chkSMTPEnableSSL.RootElement.StretchHorizontally = true;
            this.chkSMTPEnableSSL.RootElement.StretchVertically = true;
            this.chkSMTPEnableSSL.Size = new System.Drawing.Size(123, 18);
            this.chkSMTPEnableSSL.TabIndex = 41;
            this.chkSMTPEnableSSL.Text = "Enable SSL for SMTP";
            this.chkSMTPEnableSSL.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // radLabel21
            // 
            this.radLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel21.Location = new System.Drawing.Point(16, 245);
            this.radLabel21.Name = "radLabel21";
            this.radLabel21.Size = new System.Drawing.Size(96, 16);
            this.radLabel21.TabIndex = 40;
            this.radLabel21.Text = "SMTP Password:";
            this.radLabel21.ThemeName = "Windows7";
            // 
            // radLabel20
            // 
            this.radLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel20.Location = new System.Drawing.Point(16, 205);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(104, 16);
            this.radLabel20.TabIndex = 39;
            this.radLabel20.Text = "SMTP User Name:";
            this.radLabel20.ThemeName = "Windows7";
            // 
            // radLabel19
            // 
            this.radLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel19.Location = new System.Drawing.Point(16, 162);
            this.radLabel19.Name = "radLabel19";
            this.radLabel19.Size = new System.Drawing.Size(67, 16);
            this.radLabel19.TabIndex = 38;
            this.radLabel19.Text = "SMTP Port:";
            this.radLabel19.ThemeName = "Windows7";
            // 
            // radLabel18
            // 
            this.radLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel18.Location = new System.Drawing.Point(16, 115);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(69, 16);
            this.radLabel18.TabIndex = 37;
            this.radLabel18.Text = "SMTP Host:";
            this.radLabel18.ThemeName = "Windows7";
            // 
            // chkDefaultSMTP
            // 
            this.chkDefaultSMTP.Location = new System.Drawing.Point(16, 18);
            this.chkDefaultSMTP.Name = "chkDefaultSMTP";
            // 
            // 
            // 
            this.chkDefaultSMTP.RootElement.StretchHorizontally = true;
            this.chkDefaultSMTP.RootElement.StretchVertically = true;
            this.chkDefaultSMTP.Size = new System.Drawing.Size(209, 16);
            this.chkDefaultSMTP.TabIndex = 36;
            this.chkDefaultSMTP.Text = "Use Process Organizer Email Service";
            this.chkDefaultSMTP.ThemeName = "Windows7";
            this.chkDefaultSMTP.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDefaultSMTP_ToggleStateChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel1.Location = new System.Drawing.Point(14, 19);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(89, 16);
            this.radLabel1.TabIndex = 34;
            this.radLabel1.Text = "Email Reply To:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // txtEmailBCC
            // 
            this.txtEmailBCC.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtEmailBCC.Location = new System.Drawing.Point(14, 79);
            this.txtEmailBCC.MaxLength = 256;
            this.txtEmailBCC.Name = "txtEmailBCC";
            // 
            // 
            // 
            this.txtEmailBCC.RootElement.UseDefaultDisabledPaint = false;
            this.txtEmailBCC.Size = new System.Drawing.Size(250, 20);
            this.txtEmailBCC.TabIndex = 1;
            this.txtEmailBCC.ThemeName = "Windows7";
            this.txtEmailBCC.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtPreJobEmail
            // 
            this.txtPreJobEmail.Location = new System.Drawing.Point(14, 127);
            this.txtPreJobEmail.MaskType = Telerik.WinControls.UI.MaskType.Regex;
            this.txtPreJobEmail.Name = "txtPreJobEmail";
            // 
            // 
            // 
            this.txtPreJobEmail.RootElement.UseDefaultDisabledPaint = false;
            this.txtPreJobEmail.Size = new System.Drawing.Size(261, 20);
            this.txtPreJobEmail.TabIndex = 47;
            this.txtPreJobEmail.TabStop = false;
            this.txtPreJobEmail.ThemeName = "Windows7";
            this.txtPreJobEmail.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel5.Location = new System.Drawing.Point(14, 62);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(251, 16);
            this.radLabel5.TabIndex = 35;
            this.radLabel5.Text = "Email BCC To: (comma for multiple addresses)";
            this.radLabel5.ThemeName = "Windows7";
            // 
            // radLabel23
            // 
            this.radLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel23.Location = new System.Drawing.Point(14, 105);
            this.radLabel23.Name = "radLabel23";
            this.radLabel23.Size = new System.Drawing.Size(141, 16);
            this.radLabel23.TabIndex = 46;
            this.radLabel23.Text = "PreJob Notification Email:";
            this.radLabel23.ThemeName = "Windows7";
            // 
            // txtEmailReply
            // 
            this.txtEmailReply.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtEmailReply.Location = new System.Drawing.Point(15, 36);
            this.txtEmailReply.MaxLength = 256;
            this.txtEmailReply.Name = "txtEmailReply";
            // 
            // 
            // 
            this.txtEmailReply.RootElement.UseDefaultDisabledPaint = false;
            this.txtEmailReply.Size = new System.Drawing.Size(251, 20);
            this.txtEmailReply.TabIndex = 0;
            this.txtEmailReply.ThemeName = "Windows7";
            this.txtEmailReply.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // pageGPS
            // 
            this.pageGPS.Controls.Add(this.radPanel6);
            this.pageGPS.ItemSize = new System.Drawing.SizeF(123F, 28F);
            this.pageGPS.Location = new System.Drawing.Point(11, 37);
            this.pageGPS.Name = "pageGPS";
            this.pageGPS.Size = new System.Drawing.Size(782, 554);
            this.pageGPS.Text = "GPS Configuration";
            // 
            // radPanel6
            // 
            this.radPanel6.Controls.Add(this.txtGPSTimeDifference);
            this.radPanel6.Controls.Add(this.txtGPSAccuracyLimit);
            this.radPanel6.Controls.Add(this.radLabel16);
            this.radPanel6.Controls.Add(this.radLabel15);
            this.radPanel6.Controls.Add(this.txtGPSLimit);
            this.radPanel6.Controls.Add(this.radLabel14);
            this.radPanel6.Location = new System.Drawing.Point(3, 3);
            this.radPanel6.Name = "radPanel6";
            this.radPanel6.Size = new System.Drawing.Size(284, 77);
            this.radPanel6.TabIndex = 8;
            this.radPanel6.ThemeName = "Windows7";
            // 
            // txtGPSTimeDifference
            // 
            this.txtGPSTimeDifference.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtGPSTimeDifference.Location = new System.Drawing.Point(170, 52);
            this.txtGPSTimeDifference.MaxLength = 10;
            this.txtGPSTimeDifference.Name = "txtGPSTimeDifference";
            // 
            // 
            // 
            this.txtGPSTimeDifference.RootElement.UseDefaultDisabledPaint = false;
            this.txtGPSTimeDifference.Size = new System.Drawing.Size(91, 20);
            this.txtGPSTimeDifference.TabIndex = 2;
            this.txtGPSTimeDifference.ThemeName = "Windows7";
            this.txtGPSTimeDifference.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtGPSAccuracyLimit
            // 
            this.txtGPSAccuracyLimit.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtGPSAccuracyLimit.Location = new System.Drawing.Point(170, 28);
            this.txtGPSAccuracyLimit.MaxLength = 10;
            this.txtGPSAccuracyLimit.Name = "txtGPSAccuracyLimit";
            // 
            // 
            // 
            this.txtGPSAccuracyLimit.RootElement.UseDefaultDisabledPaint = false;
            this.txtGPSAccuracyLimit.Size = new System.Drawing.Size(91, 20);
            this.txtGPSAccuracyLimit.TabIndex = 1;
            this.txtGPSAccuracyLimit.ThemeName = "Windows7";
            this.txtGPSAccuracyLimit.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel16
            // 
            this.radLabel16.Location = new System.Drawing.Point(2, 53);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(139, 16);
            this.radLabel16.TabIndex = 3;
            this.radLabel16.Text = "GPS Time Limit (minutes):";
            this.radLabel16.ThemeName = "Windows7";
            // 
            // radLabel15
            // 
            this.radLabel15.Location = new System.Drawing.Point(2, 30);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(155, 16);
            this.radLabel15.TabIndex = 2;
            this.radLabel15.Text = "GPS Accuracy Limit (meters):";
            this.radLabel15.ThemeName = "Windows7";
            // 
            // txtGPSLimit
            // 
            this.txtGPSLimit.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtGPSLimit.Location = new System.Drawing.Point(170, 4);
            this.txtGPSLimit.MaxLength = 10;
            this.txtGPSLimit.Name = "txtGPSLimit";
            // 
            // 
            // 
            this.txtGPSLimit.RootElement.UseDefaultDisabledPaint = false;
            this.txtGPSLimit.Size = new System.Drawing.Size(91, 20);
            this.txtGPSLimit.TabIndex = 0;
            this.txtGPSLimit.ThemeName = "Windows7";
            this.txtGPSLimit.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel14
            // 
            this.radLabel14.Location = new System.Drawing.Point(2, 6);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(176, 16);
            this.radLabel14.TabIndex = 0;
            this.radLabel14.Text = "GPS Out of Range Limit (meters):";
            this.radLabel14.ThemeName = "Windows7";
            // 
            // pagePreference
            // 
            this.pagePreference.Controls.Add(this.radPanel8);
            this.pagePreference.Controls.Add(this.btnSetDefaultCharges);
            this.pagePreference.Controls.Add(this.radPanel5);
            this.pagePreference.Controls.Add(this.radPanel4);
            this.pagePreference.Controls.Add(this.radPanel3);
            this.pagePreference.Controls.Add(this.pnlClientSearch);
            this.pagePreference.Controls.Add(this.radPanel2);
            this.pagePreference.Controls.Add(this.radPanel1);
            this.pagePreference.ItemSize = new System.Drawing.SizeF(89F, 28F);
            this.pagePreference.Location = new System.Drawing.Point(11, 37);
            this.pagePreference.Name = "pagePreference";
            this.pagePreference.Size = new System.Drawing.Size(782, 554);
            this.pagePreference.Text = "Preferences";
            // 
            // radPanel8
            // 
            this.radPanel8.Controls.Add(this.radLabel22);
            this.radPanel8.Controls.Add(this.ddlTimezone);
            this.radPanel8.Location = new System.Drawing.Point(3, 265);
            this.radPanel8.Name = "radPanel8";
            this.radPanel8.Size = new System.Drawing.Size(288, 57);
            this.radPanel8.TabIndex = 6;
            this.radPanel8.ThemeName = "Windows7";
            // 
            // radLabel22
            // 
            this.radLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel22.Location = new System.Drawing.Point(7, 3);
            this.radLabel22.Name = "radLabel22";
            this.radLabel22.Size = new System.Drawing.Size(188, 16);
            this.radLabel22.TabIndex = 39;
            this.radLabel22.Text = "Default Timezone for Work Orders:";
            this.radLabel22.ThemeName = "Windows7";
            // 
            // ddlTimezone
            // 
            this.ddlTimezone.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlTimezone.LimitToText = false;
            this.ddlTimezone.Location = new System.Drawing.Point(8, 26);
            this.ddlTimezone.Name = "ddlTimezone";
            // 
            // 
            // 
            this.ddlTimezone.RootElement.StretchVertically = true;
            this.ddlTimezone.Size = new System.Drawing.Size(240, 20);
            this.ddlTimezone.TabIndex = 0;
            this.ddlTimezone.ThemeName = "Windows7";
            this.ddlTimezone.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTimezone_SelectedIndexChanged);
            this.ddlTimezone.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // btnSetDefaultCharges
            // 
            this.btnSetDefaultCharges.Location = new System.Drawing.Point(3, 513);
            this.btnSetDefaultCharges.Name = "btnSetDefaultCharges";
            this.btnSetDefaultCharges.Size = new System.Drawing.Size(130, 24);
            this.btnSetDefaultCharges.TabIndex = 0;
            this.btnSetDefaultCharges.Text = "Set Default Charges";
            this.btnSetDefaultCharges.ThemeName = "Windows7";
            this.btnSetDefaultCharges.Click += new System.EventHandler(this.BtnSetDefaultChargesClick);
            // 
            // radPanel5
            // 
            this.radPanel5.Controls.Add(this.lblCourtFilter);
            this.radPanel5.Controls.Add(this.radLabel27);
            this.radPanel5.Controls.Add(this.rbCourtByName);
            this.radPanel5.Controls.Add(this.rbCourtByCode);
            this.radPanel5.Controls.Add(this.radLabel13);
            this.radPanel5.Location = new System.Drawing.Point(3, 61);
            this.radPanel5.Name = "radPanel5";
            this.radPanel5.Size = new System.Drawing.Size(288, 73);
            this.radPanel5.TabIndex = 1;
            this.radPanel5.ThemeName = "Windows7";
            // 
            // lblCourtFilter
            // 
            this.lblCourtFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblCourtFilter.ForeColor = System.Drawing.Color.Blue;
            this.lblCourtFilter.Location = new System.Drawing.Point(112, 44);
            this.lblCourtFilter.Name = "lblCourtFilter";
            this.lblCourtFilter.Size = new System.Drawing.Size(33, 18);
            this.lblCourtFilter.TabIndex = 27;
            this.lblCourtFilter.Text = "IL, MI";
            this.lblCourtFilter.Click += new System.EventHandler(this.lblCourtFilter_Click);
            // 
            // radLabel27
            // 
            this.radLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel27.Location = new System.Drawing.Point(7, 46);
            this.radLabel27.Name = "radLabel27";
            this.radLabel27.Size = new System.Drawing.Size(99, 16);
            this.radLabel27.TabIndex = 26;
            this.radLabel27.Text = "Court State Filter:";
            this.radLabel27.ThemeName = "Windows7";
            // 
            // rbCourtByName
            // 
            this.rbCourtByName.Location = new System.Drawing.Point(123, 22);
            this.rbCourtByName.Name = "rbCourtByName";
            // 
            // 
            // 
            this.rbCourtByName.RootElement.StretchHorizontally = true;
            this.rbCourtByName.RootElement.StretchVertically = true;
            this.rbCourtByName.Size = new System.Drawing.Size(96, 18);
            this.rbCourtByName.TabIndex = 1;
            this.rbCourtByName.Text = "By Court Name";
            this.rbCourtByName.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // rbCourtByCode
            // 
            this.rbCourtByCode.Location = new System.Drawing.Point(6, 22);
            this.rbCourtByCode.Name = "rbCourtByCode";
            // 
            // 
            // 
            this.rbCourtByCode.RootElement.StretchHorizontally = true;
            this.rbCourtByCode.RootElement.StretchVertically = true;
            this.rbCourtByCode.Size = new System.Drawing.Size(92, 18);
            this.rbCourtByCode.TabIndex = 0;
            this.rbCourtByCode.Text = "By Court Code";
            this.rbCourtByCode.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // radLabel13
            // 
            this.radLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel13.Location = new System.Drawing.Point(6, 4);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(79, 16);
            this.radLabel13.TabIndex = 25;
            this.radLabel13.Text = "Court Search:";
            this.radLabel13.ThemeName = "Windows7";
            // 
            // radPanel4
            // 
            this.radPanel4.Controls.Add(this.btnOperatingStates);
            this.radPanel4.Controls.Add(this.lblOperatingState);
            this.radPanel4.Controls.Add(this.radLabel24);
            this.radPanel4.Controls.Add(this.rbCertification);
            this.radPanel4.Controls.Add(this.rbCertificationAndNotary);
            this.radPanel4.Controls.Add(this.rbNotary);
            this.radPanel4.Controls.Add(this.chkAffidavitIncludeTotals);
            this.radPanel4.Controls.Add(this.chkDefaultAffidavitUpperCase);
            this.radPanel4.Location = new System.Drawing.Point(297, 14);
            this.radPanel4.Name = "radPanel4";
            this.radPanel4.Size = new System.Drawing.Size(482, 178);
            this.radPanel4.TabIndex = 4;
            this.radPanel4.ThemeName = "Windows7";
            // 
            // btnOperatingStates
            // 
            this.btnOperatingStates.Location = new System.Drawing.Point(6, 104);
            this.btnOperatingStates.Name = "btnOperatingStates";
            this.btnOperatingStates.Size = new System.Drawing.Size(128, 24);
            this.btnOperatingStates.TabIndex = 91;
            this.btnOperatingStates.Text = "Set Operating States";
            this.btnOperatingStates.ThemeName = "Windows7";
            this.btnOperatingStates.Click += new System.EventHandler(this.btnOperatingStates_Click);
            // 
            // lblOperatingState
            // 
            this.lblOperatingState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOperatingState.Location = new System.Drawing.Point(6, 147);
            this.lblOperatingState.Name = "lblOperatingState";
            this.lblOperatingState.Size = new System.Drawing.Size(340, 16);
            this.lblOperatingState.TabIndex = 32;
            this.lblOperatingState.Text = "Illinois is the Default Govnering State (Affidavits, Service Types)";
            this.lblOperatingState.ThemeName = "Windows7";
            // 
            // radLabel24
            // 
            this.radLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel24.Location = new System.Drawing.Point(6, 8);
            this.radLabel24.Name = "radLabel24";
            this.radLabel24.Size = new System.Drawing.Size(125, 16);
            this.radLabel24.TabIndex = 31;
            this.radLabel24.Text = "Affidavit Configuration:";
            this.radLabel24.ThemeName = "Windows7";
            // 
            // rbCertification
            // 
            this.rbCertification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbCertification.Location = new System.Drawing.Point(6, 30);
            this.rbCertification.Name = "rbCertification";
            // 
            // 
            // 
            this.rbCertification.RootElement.StretchHorizontally = true;
            this.rbCertification.RootElement.StretchVertically = true;
            this.rbCertification.Size = new System.Drawing.Size(135, 16);
            this.rbCertification.TabIndex = 5;
            this.rbCertification.Text = "Default To Certification";
            this.rbCertification.ThemeName = "Windows7";
            this.rbCertification.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbCertification.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // rbCertificationAndNotary
            // 
            this.rbCertificationAndNotary.Location = new System.Drawing.Point(279, 30);
            this.rbCertificationAndNotary.Name = "rbCertificationAndNotary";
            // 
            // 
            // 
            this.rbCertificationAndNotary.RootElement.StretchHorizontally = true;
            this.rbCertificationAndNotary.RootElement.StretchVertically = true;
            this.rbCertificationAndNotary.Size = new System.Drawing.Size(194, 16);
            this.rbCertificationAndNotary.TabIndex = 4;
            this.rbCertificationAndNotary.Text = "Default To Notary and Certification";
            this.rbCertificationAndNotary.ThemeName = "Windows7";
            this.rbCertificationAndNotary.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // rbNotary
            // 
            this.rbNotary.Location = new System.Drawing.Point(159, 30);
            this.rbNotary.Name = "rbNotary";
            // 
            // 
            // 
            this.rbNotary.RootElement.StretchHorizontally = true;
            this.rbNotary.RootElement.StretchVertically = true;
            this.rbNotary.Size = new System.Drawing.Size(103, 16);
            this.rbNotary.TabIndex = 3;
            this.rbNotary.Text = "DefaultToNotary";
            this.rbNotary.ThemeName = "Windows7";
            this.rbNotary.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // chkAffidavitIncludeTotals
            // 
            this.chkAffidavitIncludeTotals.Location = new System.Drawing.Point(6, 72);
            this.chkAffidavitIncludeTotals.Name = "chkAffidavitIncludeTotals";
            // 
            // 
            // 
            this.chkAffidavitIncludeTotals.RootElement.StretchHorizontally = true;
            this.chkAffidavitIncludeTotals.RootElement.StretchVertically = true;
            this.chkAffidavitIncludeTotals.Size = new System.Drawing.Size(152, 16);
            this.chkAffidavitIncludeTotals.TabIndex = 2;
            this.chkAffidavitIncludeTotals.Text = "Include Totals On Affidavit";
            this.chkAffidavitIncludeTotals.ThemeName = "Windows7";
            this.chkAffidavitIncludeTotals.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // chkDefaultAffidavitUpperCase
            // 
            this.chkDefaultAffidavitUpperCase.Location = new System.Drawing.Point(6, 52);
            this.chkDefaultAffidavitUpperCase.Name = "chkDefaultAffidavitUpperCase";
            // 
            // 
            // 
            this.chkDefaultAffidavitUpperCase.RootElement.StretchHorizontally = true;
            this.chkDefaultAffidavitUpperCase.RootElement.StretchVertically = true;
            this.chkDefaultAffidavitUpperCase.Size = new System.Drawing.Size(179, 16);
            this.chkDefaultAffidavitUpperCase.TabIndex = 1;
            this.chkDefaultAffidavitUpperCase.Text = "Default Affidavit To Upper Case";
            this.chkDefaultAffidavitUpperCase.ThemeName = "Windows7";
            this.chkDefaultAffidavitUpperCase.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // radPanel3
            // 
            this.radPanel3.Controls.Add(this.txtMileageRate);
            this.radPanel3.Controls.Add(this.radLabel17);
            this.radPanel3.Controls.Add(this.txtPenaltyPercent);
            this.radPanel3.Controls.Add(this.txtDefaultTerms);
            this.radPanel3.Controls.Add(this.radLabel6);
            this.radPanel3.Controls.Add(this.txtAutoInvoiceTime);
            this.radPanel3.Controls.Add(this.lblTerms);
            this.radPanel3.Controls.Add(this.lblPenaltyPercent);
            this.radPanel3.Location = new System.Drawing.Point(3, 334);
            this.radPanel3.Name = "radPanel3";
            this.radPanel3.Size = new System.Drawing.Size(288, 127);
            this.radPanel3.TabIndex = 5;
            this.radPanel3.ThemeName = "Windows7";
            // 
            // txtMileageRate
            // 
            this.txtMileageRate.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtMileageRate.Location = new System.Drawing.Point(141, 56);
            this.txtMileageRate.MaxLength = 11;
            this.txtMileageRate.Name = "txtMileageRate";
            // 
            // 
            // 
            this.txtMileageRate.RootElement.UseDefaultDisabledPaint = false;
            this.txtMileageRate.Size = new System.Drawing.Size(63, 20);
            this.txtMileageRate.TabIndex = 2;
            this.txtMileageRate.ThemeName = "Windows7";
            this.txtMileageRate.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel17
            // 
            this.radLabel17.Location = new System.Drawing.Point(6, 56);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(76, 16);
            this.radLabel17.TabIndex = 31;
            this.radLabel17.Text = "Mileage Rate:";
            this.radLabel17.ThemeName = "Windows7";
            // 
            // txtPenaltyPercent
            // 
            this.txtPenaltyPercent.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtPenaltyPercent.Location = new System.Drawing.Point(140, 6);
            this.txtPenaltyPercent.MaxLength = 10;
            this.txtPenaltyPercent.Name = "txtPenaltyPercent";
            // 
            // 
            // 
            this.txtPenaltyPercent.RootElement.UseDefaultDisabledPaint = false;
            this.txtPenaltyPercent.Size = new System.Drawing.Size(63, 20);
            this.txtPenaltyPercent.TabIndex = 0;
            this.txtPenaltyPercent.ThemeName = "Windows7";
            this.txtPenaltyPercent.TextChanged += new System.EventHandler(this.TxtInvoiceDefaultsPenaltyChanged);
            // 
            // txtDefaultTerms
            // 
            this.txtDefaultTerms.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtDefaultTerms.Location = new System.Drawing.Point(140, 31);
            this.txtDefaultTerms.MaxLength = 10;
            this.txtDefaultTerms.Name = "txtDefaultTerms";
            // 
            // 
            // 
            this.txtDefaultTerms.RootElement.UseDefaultDisabledPaint = false;
            this.txtDefaultTerms.Size = new System.Drawing.Size(63, 20);
            this.txtDefaultTerms.TabIndex = 1;
            this.txtDefaultTerms.ThemeName = "Windows7";
            this.txtDefaultTerms.TextChanged += new System.EventHandler(this.TxtInvoiceDefaultTermsChanged);
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(6, 82);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(224, 16);
            this.radLabel6.TabIndex = 38;
            this.radLabel6.Text = "Auto Invoice Time (Central Standard Time):";
            this.radLabel6.ThemeName = "Windows7";
            // 
            // txtAutoInvoiceTime
            // 
            this.txtAutoInvoiceTime.Location = new System.Drawing.Point(7, 101);
            this.txtAutoInvoiceTime.MaxLength = 8;
            this.txtAutoInvoiceTime.Name = "txtAutoInvoiceTime";
            this.txtAutoInvoiceTime.NullText = "hh:mm am/pm";
            // 
            // 
            // 
            this.txtAutoInvoiceTime.RootElement.UseDefaultDisabledPaint = false;
            this.txtAutoInvoiceTime.Size = new System.Drawing.Size(100, 20);
            this.txtAutoInvoiceTime.TabIndex = 2;
            this.txtAutoInvoiceTime.ThemeName = "Windows7";
            this.txtAutoInvoiceTime.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblTerms
            // 
            this.lblTerms.Location = new System.Drawing.Point(6, 31);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(80, 16);
            this.lblTerms.TabIndex = 0;
            this.lblTerms.Text = "Default Terms:";
            this.lblTerms.ThemeName = "Windows7";
            // 
            // lblPenaltyPercent
            // 
            this.lblPenaltyPercent.Location = new System.Drawing.Point(6, 6);
            this.lblPenaltyPercent.Name = "lblPenaltyPercent";
            this.lblPenaltyPercent.Size = new System.Drawing.Size(128, 16);
            this.lblPenaltyPercent.TabIndex = 30;
            this.lblPenaltyPercent.Text = "Default Penalty Percent:";
            this.lblPenaltyPercent.ThemeName = "Windows7";
            // 
            // pnlClientSearch
            // 
            this.pnlClientSearch.Controls.Add(this.rbClientNameSearch);
            this.pnlClientSearch.Controls.Add(this.rbClientCodeSearch);
            this.pnlClientSearch.Controls.Add(this.radLabel2);
            this.pnlClientSearch.Location = new System.Drawing.Point(3, 14);
            this.pnlClientSearch.Name = "pnlClientSearch";
            this.pnlClientSearch.Size = new System.Drawing.Size(288, 45);
            this.pnlClientSearch.TabIndex = 0;
            this.pnlClientSearch.ThemeName = "Windows7";
            // 
            // rbClientNameSearch
            // 
            this.rbClientNameSearch.Location = new System.Drawing.Point(123, 22);
            this.rbClientNameSearch.Name = "rbClientNameSearch";
            // 
            // 
            // 
            this.rbClientNameSearch.RootElement.StretchHorizontally = true;
            this.rbClientNameSearch.RootElement.StretchVertically = true;
            this.rbClientNameSearch.Size = new System.Drawing.Size(97, 18);
            this.rbClientNameSearch.TabIndex = 1;
            this.rbClientNameSearch.Text = "By Client Name";
            this.rbClientNameSearch.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // rbClientCodeSearch
            // 
            this.rbClientCodeSearch.Location = new System.Drawing.Point(6, 22);
            this.rbClientCodeSearch.Name = "rbClientCodeSearch";
            // 
            // 
            // 
            this.rbClientCodeSearch.RootElement.StretchHorizontally = true;
            this.rbClientCodeSearch.RootElement.StretchVertically = true;
            this.rbClientCodeSearch.Size = new System.Drawing.Size(93, 18);
            this.rbClientCodeSearch.TabIndex = 0;
            this.rbClientCodeSearch.Text = "By Client Code";
            this.rbClientCodeSearch.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel2.Location = new System.Drawing.Point(6, 4);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(80, 16);
            this.radLabel2.TabIndex = 25;
            this.radLabel2.Text = "Client Search:";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.lblDateOffset);
            this.radPanel2.Controls.Add(this.txtOffset);
            this.radPanel2.Controls.Add(this.radLabel4);
            this.radPanel2.Controls.Add(this.rbCurrentDate);
            this.radPanel2.Controls.Add(this.rbReturnDate);
            this.radPanel2.Location = new System.Drawing.Point(3, 190);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(288, 69);
            this.radPanel2.TabIndex = 3;
            this.radPanel2.ThemeName = "Windows7";
            // 
            // lblDateOffset
            // 
            this.lblDateOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDateOffset.Location = new System.Drawing.Point(148, 4);
            this.lblDateOffset.Name = "lblDateOffset";
            this.lblDateOffset.Size = new System.Drawing.Size(66, 16);
            this.lblDateOffset.TabIndex = 32;
            this.lblDateOffset.Text = "Date Offset";
            this.lblDateOffset.ThemeName = "Windows7";
            // 
            // txtOffset
            // 
            this.txtOffset.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtOffset.Location = new System.Drawing.Point(148, 21);
            this.txtOffset.Name = "txtOffset";
            // 
            // 
            // 
            this.txtOffset.RootElement.UseDefaultDisabledPaint = false;
            this.txtOffset.Size = new System.Drawing.Size(63, 20);
            this.txtOffset.TabIndex = 2;
            this.txtOffset.ThemeName = "Windows7";
            this.txtOffset.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(6, 4);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(109, 16);
            this.radLabel4.TabIndex = 30;
            this.radLabel4.Text = "Service Date Basis:";
            this.radLabel4.ThemeName = "Windows7";
            // 
            // rbCurrentDate
            // 
            this.rbCurrentDate.Location = new System.Drawing.Point(6, 44);
            this.rbCurrentDate.Name = "rbCurrentDate";
            // 
            // 
            // 
            this.rbCurrentDate.RootElement.StretchHorizontally = true;
            this.rbCurrentDate.RootElement.StretchVertically = true;
            this.rbCurrentDate.Size = new System.Drawing.Size(91, 18);
            this.rbCurrentDate.TabIndex = 1;
            this.rbCurrentDate.Text = "Date Received";
            this.rbCurrentDate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // rbReturnDate
            // 
            this.rbReturnDate.Location = new System.Drawing.Point(6, 22);
            this.rbReturnDate.Name = "rbReturnDate";
            // 
            // 
            // 
            this.rbReturnDate.RootElement.StretchHorizontally = true;
            this.rbReturnDate.RootElement.StretchVertically = true;
            this.rbReturnDate.Size = new System.Drawing.Size(80, 18);
            this.rbReturnDate.TabIndex = 0;
            this.rbReturnDate.Text = "Return Date";
            this.rbReturnDate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radLabel3);
            this.radPanel1.Controls.Add(this.rbNoOverride);
            this.radPanel1.Controls.Add(this.rbOverride);
            this.radPanel1.Location = new System.Drawing.Point(3, 139);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(288, 45);
            this.radPanel1.TabIndex = 2;
            this.radPanel1.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel3.Location = new System.Drawing.Point(6, 4);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(211, 16);
            this.radLabel3.TabIndex = 30;
            this.radLabel3.Text = "Allow User to Override Search Options:";
            this.radLabel3.ThemeName = "Windows7";
            // 
            // rbNoOverride
            // 
            this.rbNoOverride.Location = new System.Drawing.Point(123, 22);
            this.rbNoOverride.Name = "rbNoOverride";
            // 
            // 
            // 
            this.rbNoOverride.RootElement.StretchHorizontally = true;
            this.rbNoOverride.RootElement.StretchVertically = true;
            this.rbNoOverride.Size = new System.Drawing.Size(35, 18);
            this.rbNoOverride.TabIndex = 1;
            this.rbNoOverride.Text = "No";
            this.rbNoOverride.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // rbOverride
            // 
            this.rbOverride.Location = new System.Drawing.Point(6, 22);
            this.rbOverride.Name = "rbOverride";
            // 
            // 
            // 
            this.rbOverride.RootElement.StretchHorizontally = true;
            this.rbOverride.RootElement.StretchVertically = true;
            this.rbOverride.Size = new System.Drawing.Size(37, 18);
            this.rbOverride.TabIndex = 0;
            this.rbOverride.Text = "Yes";
            this.rbOverride.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RbBooleanToggleStateChanged);
            // 
            // pageCompanyInformation
            // 
            this.pageCompanyInformation.Controls.Add(this.lblCountryName);
            this.pageCompanyInformation.Controls.Add(this.radLabel7);
            this.pageCompanyInformation.Controls.Add(this.ddlMemoType);
            this.pageCompanyInformation.Controls.Add(this.btnClearLogo);
            this.pageCompanyInformation.Controls.Add(this.btnLogo);
            this.pageCompanyInformation.Controls.Add(this.picLogo);
            this.pageCompanyInformation.Controls.Add(this.radLabel12);
            this.pageCompanyInformation.Controls.Add(this.txtPICEmail);
            this.pageCompanyInformation.Controls.Add(this.txtPICTitle);
            this.pageCompanyInformation.Controls.Add(this.radLabel11);
            this.pageCompanyInformation.Controls.Add(this.txtPIC);
            this.pageCompanyInformation.Controls.Add(this.radLabel10);
            this.pageCompanyInformation.Controls.Add(this.txtCompanyType);
            this.pageCompanyInformation.Controls.Add(this.radLabel8);
            this.pageCompanyInformation.Controls.Add(this.txtTaxId);
            this.pageCompanyInformation.Controls.Add(this.lblTaxId);
            this.pageCompanyInformation.Controls.Add(this.txtFax);
            this.pageCompanyInformation.Controls.Add(this.txtPhone);
            this.pageCompanyInformation.Controls.Add(this.txtZipCode);
            this.pageCompanyInformation.Controls.Add(this.ddlState);
            this.pageCompanyInformation.Controls.Add(this.txtCity);
            this.pageCompanyInformation.Controls.Add(this.txtAddressLine2);
            this.pageCompanyInformation.Controls.Add(this.txtAddressLine1);
            this.pageCompanyInformation.Controls.Add(this.txtCompanyName);
            this.pageCompanyInformation.Controls.Add(this.lblFax);
            this.pageCompanyInformation.Controls.Add(this.lblPhone);
            this.pageCompanyInformation.Controls.Add(this.lblZipCode);
            this.pageCompanyInformation.Controls.Add(this.lblState);
            this.pageCompanyInformation.Controls.Add(this.lblCity);
            this.pageCompanyInformation.Controls.Add(this.lblAddress);
            this.pageCompanyInformation.Controls.Add(this.lblCompanyName);
            this.pageCompanyInformation.Controls.Add(this.txtMemoNotes);
            this.pageCompanyInformation.Description = null;
            this.pageCompanyInformation.ItemSize = new System.Drawing.SizeF(136F, 28F);
            this.pageCompanyInformation.Location = new System.Drawing.Point(11, 37);
            this.pageCompanyInformation.Name = "pageCompanyInformation";
            this.pageCompanyInformation.Size = new System.Drawing.Size(790, 554);
            this.pageCompanyInformation.Text = "Company Information";
            this.pageCompanyInformation.Title = "Company Information";
            // 
            // lblCountryName
            // 
            this.lblCountryName.Location = new System.Drawing.Point(434, 247);
            this.lblCountryName.Name = "lblCountryName";
            this.lblCountryName.Size = new System.Drawing.Size(22, 16);
            this.lblCountryName.TabIndex = 89;
            this.lblCountryName.Text = "US";
            this.lblCountryName.ThemeName = "Windows7";
            // 
            // txtMemoNotes
            // 
            this.txtMemoNotes.AcceptsReturn = true;
            this.txtMemoNotes.AcceptsTab = true;
            this.txtMemoNotes.AutoScroll = true;
            this.txtMemoNotes.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtMemoNotes.Location = new System.Drawing.Point(13, 335);
            this.txtMemoNotes.Multiline = true;
            this.txtMemoNotes.Name = "txtMemoNotes";
            // 
            // 
            // 
            this.txtMemoNotes.RootElement.UseDefaultDisabledPaint = false;
            this.txtMemoNotes.Size = new System.Drawing.Size(769, 218);
            this.txtMemoNotes.TabIndex = 15;
            this.txtMemoNotes.ThemeName = "Windows7";
            this.txtMemoNotes.VerticalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
            this.txtMemoNotes.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel7.Location = new System.Drawing.Point(13, 309);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(71, 16);
            this.radLabel7.TabIndex = 88;
            this.radLabel7.Text = "Memo Type:";
            this.radLabel7.ThemeName = "Windows7";
            // 
            // ddlMemoType
            // 
            this.ddlMemoType.DropDownAnimationEnabled = false;
            this.ddlMemoType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "Invoice Notes";
            radListDataItem2.Text = "Invoice Terms";
            radListDataItem3.Text = "Abode Notes";
            radListDataItem4.Text = "Work Order Notes";
            radListDataItem5.Text = "Affidavit Certification";
            radListDataItem6.Text = "Skip Text";
            radListDataItem7.Text = "Notary 1";
            radListDataItem8.Text = "Notary 2";
            radListDataItem9.Text = "Notary 3";
            this.ddlMemoType.Items.Add(radListDataItem1);
            this.ddlMemoType.Items.Add(radListDataItem2);
            this.ddlMemoType.Items.Add(radListDataItem3);
            this.ddlMemoType.Items.Add(radListDataItem4);
            this.ddlMemoType.Items.Add(radListDataItem5);
            this.ddlMemoType.Items.Add(radListDataItem6);
            this.ddlMemoType.Items.Add(radListDataItem7);
            this.ddlMemoType.Items.Add(radListDataItem8);
            this.ddlMemoType.Items.Add(radListDataItem9);
            this.ddlMemoType.LimitToText = false;
            this.ddlMemoType.Location = new System.Drawing.Point(93, 309);
            this.ddlMemoType.Name = "ddlMemoType";
            // 
            // 
            // 
            this.ddlMemoType.RootElement.StretchVertically = true;
            this.ddlMemoType.Size = new System.Drawing.Size(298, 20);
            this.ddlMemoType.TabIndex = 14;
            this.ddlMemoType.ThemeName = "Windows7";
            this.ddlMemoType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlMemoTypeSelectedIndexChanged);
            this.ddlMemoType.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.DdlMemoTypeSelectedIndexChanging);
            // 
            // btnClearLogo
            // 
            this.btnClearLogo.Location = new System.Drawing.Point(663, 267);
            this.btnClearLogo.Name = "btnClearLogo";
            this.btnClearLogo.Size = new System.Drawing.Size(110, 24);
            this.btnClearLogo.TabIndex = 17;
            this.btnClearLogo.Text = "Clear Logo";
            this.btnClearLogo.ThemeName = "Windows7";
            this.btnClearLogo.Click += new System.EventHandler(this.btnClearLogo_Click);
            // 
            // btnLogo
            // 
            this.btnLogo.Location = new System.Drawing.Point(551, 267);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(110, 24);
            this.btnLogo.TabIndex = 16;
            this.btnLogo.Text = "Set Logo";
            this.btnLogo.ThemeName = "Windows7";
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // picLogo
            //
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLogo.Location = new System.Drawing.Point(532, 7);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(250, 250);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 85;
            this.picLogo.TabStop = false;
            // 
            // radLabel12
            // 
            this.radLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel12.Location = new System.Drawing.Point(6, 122);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(39, 16);
            this.radLabel12.TabIndex = 84;
            this.radLabel12.Text = "Email:";
            this.radLabel12.ThemeName = "Windows7";
            // 
            // txtPICEmail
            // 
            this.txtPICEmail.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtPICEmail.Location = new System.Drawing.Point(9, 141);
            this.txtPICEmail.MaxLength = 255;
            this.txtPICEmail.Name = "txtPICEmail";
            // 
            // 
            // 
            this.txtPICEmail.RootElement.UseDefaultDisabledPaint = false;
            this.txtPICEmail.Size = new System.Drawing.Size(382, 20);
            this.txtPICEmail.TabIndex = 6;
            this.txtPICEmail.ThemeName = "Windows7";
            this.txtPICEmail.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtPICTitle
            // 
            this.txtPICTitle.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtPICTitle.Location = new System.Drawing.Point(269, 99);
            this.txtPICTitle.MaxLength = 100;
            this.txtPICTitle.Name = "txtPICTitle";
            // 
            // 
            // 
            this.txtPICTitle.RootElement.UseDefaultDisabledPaint = false;
            this.txtPICTitle.Size = new System.Drawing.Size(257, 20);
            this.txtPICTitle.TabIndex = 5;
            this.txtPICTitle.ThemeName = "Windows7";
            this.txtPICTitle.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel11
            // 
            this.radLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel11.Location = new System.Drawing.Point(269, 82);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(32, 16);
            this.radLabel11.TabIndex = 83;
            this.radLabel11.Text = "Title:";
            this.radLabel11.ThemeName = "Windows7";
            // 
            // txtPIC
            // 
            this.txtPIC.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtPIC.Location = new System.Drawing.Point(9, 99);
            this.txtPIC.MaxLength = 100;
            this.txtPIC.Name = "txtPIC";
            // 
            // 
            // 
            this.txtPIC.RootElement.UseDefaultDisabledPaint = false;
            this.txtPIC.Size = new System.Drawing.Size(246, 20);
            this.txtPIC.TabIndex = 4;
            this.txtPIC.ThemeName = "Windows7";
            this.txtPIC.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel10
            // 
            this.radLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel10.Location = new System.Drawing.Point(6, 82);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(101, 16);
            this.radLabel10.TabIndex = 82;
            this.radLabel10.Text = "Person In Charge:";
            this.radLabel10.ThemeName = "Windows7";
            // 
            // txtCompanyType
            // 
            this.txtCompanyType.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtCompanyType.Location = new System.Drawing.Point(9, 59);
            this.txtCompanyType.MaxLength = 150;
            this.txtCompanyType.Name = "txtCompanyType";
            // 
            // 
            // 
            this.txtCompanyType.RootElement.UseDefaultDisabledPaint = false;
            this.txtCompanyType.Size = new System.Drawing.Size(382, 20);
            this.txtCompanyType.TabIndex = 2;
            this.txtCompanyType.ThemeName = "Windows7";
            this.txtCompanyType.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel8.Location = new System.Drawing.Point(6, 42);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(102, 16);
            this.radLabel8.TabIndex = 80;
            this.radLabel8.Text = "Type of Company:";
            this.radLabel8.ThemeName = "Windows7";
            // 
            // txtTaxId
            // 
            this.txtTaxId.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtTaxId.Location = new System.Drawing.Point(401, 20);
            this.txtTaxId.MaxLength = 10;
            this.txtTaxId.Name = "txtTaxId";
            // 
            // 
            // 
            this.txtTaxId.RootElement.UseDefaultDisabledPaint = false;
            this.txtTaxId.Size = new System.Drawing.Size(125, 20);
            this.txtTaxId.TabIndex = 1;
            this.txtTaxId.ThemeName = "Windows7";
            this.txtTaxId.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblTaxId
            // 
            this.lblTaxId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTaxId.Location = new System.Drawing.Point(401, 7);
            this.lblTaxId.Name = "lblTaxId";
            this.lblTaxId.Size = new System.Drawing.Size(44, 16);
            this.lblTaxId.TabIndex = 79;
            this.lblTaxId.Text = "Tax ID:";
            this.lblTaxId.ThemeName = "Windows7";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(269, 282);
            this.txtFax.Mask = "(###) ###-####";
            this.txtFax.MaskType = Telerik.WinControls.UI.MaskType.Standard;
            this.txtFax.Name = "txtFax";
            // 
            // 
            // 
            this.txtFax.RootElement.UseDefaultDisabledPaint = false;
            this.txtFax.Size = new System.Drawing.Size(122, 20);
            this.txtFax.TabIndex = 13;
            this.txtFax.TabStop = false;
            this.txtFax.Text = "(___) ___-____";
            this.txtFax.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtFax.ThemeName = "Windows7";
            this.txtFax.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtPhone
            // 
            this.txtPhone.AutoSize = false;
            this.txtPhone.Location = new System.Drawing.Point(121, 283);
            this.txtPhone.Mask = "(###) ###-#### x #####";
            this.txtPhone.MaskType = Telerik.WinControls.UI.MaskType.Standard;
            this.txtPhone.Name = "txtPhone";
            // 
            // 
            // 
            this.txtPhone.RootElement.UseDefaultDisabledPaint = false;
            this.txtPhone.Size = new System.Drawing.Size(142, 20);
            this.txtPhone.TabIndex = 12;
            this.txtPhone.TabStop = false;
            this.txtPhone.Text = "(___) ___-____ x _____";
            this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtPhone.ThemeName = "Windows7";
            this.txtPhone.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtZipCode
            // 
            this.txtZipCode.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtZipCode.Location = new System.Drawing.Point(7, 283);
            this.txtZipCode.MaxLength = 10;
            this.txtZipCode.Name = "txtZipCode";
            // 
            // 
            // 
            this.txtZipCode.RootElement.UseDefaultDisabledPaint = false;
            this.txtZipCode.Size = new System.Drawing.Size(100, 20);
            this.txtZipCode.TabIndex = 11;
            this.txtZipCode.ThemeName = "Windows7";
            this.txtZipCode.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // ddlState
            // 
            this.ddlState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlState.DropDownAnimationEnabled = false;
            this.ddlState.LimitToText = false;
            this.ddlState.Location = new System.Drawing.Point(219, 243);
            this.ddlState.Name = "ddlState";
            // 
            // 
            // 
            this.ddlState.RootElement.StretchVertically = true;
            this.ddlState.Size = new System.Drawing.Size(172, 20);
            this.ddlState.TabIndex = 10;
            this.ddlState.ThemeName = "Windows7";
            this.ddlState.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlStateSelectedIndexChanged);
            this.ddlState.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtCity
            // 
            this.txtCity.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtCity.Location = new System.Drawing.Point(7, 244);
            this.txtCity.MaxLength = 40;
            this.txtCity.Name = "txtCity";
            // 
            // 
            // 
            this.txtCity.RootElement.UseDefaultDisabledPaint = false;
            this.txtCity.Size = new System.Drawing.Size(196, 20);
            this.txtCity.TabIndex = 9;
            this.txtCity.ThemeName = "Windows7";
            this.txtCity.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtAddressLine2
            // 
            this.txtAddressLine2.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtAddressLine2.Location = new System.Drawing.Point(7, 205);
            this.txtAddressLine2.MaxLength = 150;
            this.txtAddressLine2.Name = "txtAddressLine2";
            // 
            // 
            // 
            this.txtAddressLine2.RootElement.UseDefaultDisabledPaint = false;
            this.txtAddressLine2.Size = new System.Drawing.Size(384, 20);
            this.txtAddressLine2.TabIndex = 8;
            this.txtAddressLine2.ThemeName = "Windows7";
            this.txtAddressLine2.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtAddressLine1
            // 
            this.txtAddressLine1.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtAddressLine1.Location = new System.Drawing.Point(7, 181);
            this.txtAddressLine1.MaxLength = 150;
            this.txtAddressLine1.Name = "txtAddressLine1";
            // 
            // 
            // 
            this.txtAddressLine1.RootElement.UseDefaultDisabledPaint = false;
            this.txtAddressLine1.Size = new System.Drawing.Size(384, 20);
            this.txtAddressLine1.TabIndex = 7;
            this.txtAddressLine1.ThemeName = "Windows7";
            this.txtAddressLine1.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtCompanyName.Location = new System.Drawing.Point(9, 20);
            this.txtCompanyName.MaxLength = 100;
            this.txtCompanyName.Name = "txtCompanyName";
            // 
            // 
            // 
            this.txtCompanyName.RootElement.UseDefaultDisabledPaint = false;
            this.txtCompanyName.Size = new System.Drawing.Size(382, 20);
            this.txtCompanyName.TabIndex = 0;
            this.txtCompanyName.ThemeName = "Windows7";
            this.txtCompanyName.TextChanged += new System.EventHandler(this.TxtFormTextBoxTextChanged);
            // 
            // lblFax
            // 
            this.lblFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFax.Location = new System.Drawing.Point(269, 268);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(29, 16);
            this.lblFax.TabIndex = 78;
            this.lblFax.Text = "Fax:";
            this.lblFax.ThemeName = "Windows7";
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPhone.Location = new System.Drawing.Point(119, 267);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(43, 16);
            this.lblPhone.TabIndex = 77;
            this.lblPhone.Text = "Phone:";
            this.lblPhone.ThemeName = "Windows7";
            // 
            // lblZipCode
            // 
            this.lblZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblZipCode.Location = new System.Drawing.Point(7, 267);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(57, 16);
            this.lblZipCode.TabIndex = 76;
            this.lblZipCode.Text = "Zip Code:";
            this.lblZipCode.ThemeName = "Windows7";
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblState.Location = new System.Drawing.Point(219, 227);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(37, 16);
            this.lblState.TabIndex = 75;
            this.lblState.Text = "State:";
            this.lblState.ThemeName = "Windows7";
            // 
            // lblCity
            // 
            this.lblCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCity.Location = new System.Drawing.Point(7, 227);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(30, 16);
            this.lblCity.TabIndex = 74;
            this.lblCity.Text = "City:";
            this.lblCity.ThemeName = "Windows7";
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAddress.Location = new System.Drawing.Point(4, 165);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(53, 16);
            this.lblAddress.TabIndex = 73;
            this.lblAddress.Text = "Address:";
            this.lblAddress.ThemeName = "Windows7";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCompanyName.Location = new System.Drawing.Point(9, 3);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(94, 16);
            this.lblCompanyName.TabIndex = 72;
            this.lblCompanyName.Text = "Company Name:";
            this.lblCompanyName.ThemeName = "Windows7";
            // 
            // viewPageAll
            // 
            this.viewPageAll.Controls.Add(this.pageCompanyInformation);
            this.viewPageAll.Controls.Add(this.pagePreference);
            this.viewPageAll.Controls.Add(this.pageGPS);
            this.viewPageAll.Controls.Add(this.pageEmail);
            this.viewPageAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPageAll.Location = new System.Drawing.Point(0, 30);
            this.viewPageAll.Name = "viewPageAll";
            this.viewPageAll.SelectedPage = this.pageCompanyInformation;
            this.viewPageAll.Size = new System.Drawing.Size(812, 602);
            this.viewPageAll.TabIndex = 0;
            this.viewPageAll.Text = "Email Configuration";
            this.viewPageAll.ThemeName = "Windows7";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.viewPageAll.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            // 
            // FrmMaintCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 660);
            this.Controls.Add(this.viewPageAll);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radCommandBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmMaintCompany";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Company Maintenance";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClientMaintenanceFormClosing);
            this.Load += new System.EventHandler(this.FrmMaintCompanyLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pageEmail.ResumeLayout(false);
            this.pageEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel7)).EndInit();
            this.radPanel7.ResumeLayout(false);
            this.radPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestSMTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSMTPOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSMTPEnableSSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultSMTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailBCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreJobEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailReply)).EndInit();
            this.pageGPS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel6)).EndInit();
            this.radPanel6.ResumeLayout(false);
            this.radPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGPSTimeDifference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGPSAccuracyLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGPSLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            this.pagePreference.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel8)).EndInit();
            this.radPanel8.ResumeLayout(false);
            this.radPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlTimezone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetDefaultCharges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel5)).EndInit();
            this.radPanel5.ResumeLayout(false);
            this.radPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCourtFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCourtByName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCourtByCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel4)).EndInit();
            this.radPanel4.ResumeLayout(false);
            this.radPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperatingStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOperatingState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCertificationAndNotary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAffidavitIncludeTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultAffidavitUpperCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).EndInit();
            this.radPanel3.ResumeLayout(false);
            this.radPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMileageRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPenaltyPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoInvoiceTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPenaltyPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlClientSearch)).EndInit();
            this.pnlClientSearch.ResumeLayout(false);
            this.pnlClientSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbClientNameSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbClientCodeSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCurrentDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReturnDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNoOverride)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOverride)).EndInit();
            this.pageCompanyInformation.ResumeLayout(false);
            this.pageCompanyInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemoNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMemoType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPICEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPICTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTaxId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPageAll)).EndInit();
            this.viewPageAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
