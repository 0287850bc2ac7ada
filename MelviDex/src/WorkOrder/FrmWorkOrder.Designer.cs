// The designer body of FrmWorkOrder, written for the first commit's declared controls
// (FrmWorkOrder.cs) and handlers (the other FrmWorkOrder.*.cs pieces),
// which hold no InitializeComponent. Every declared control is created here, laid out on the
// three pages its name belongs to, and each handler is hooked to the event its name and
// signature name.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using Telerik.WinControls.UI;

namespace MelviDex.WorkOrder
{
    partial class FrmWorkOrder
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.object_8d635971_f783_4821_9fd9_3d840163dd33 = new Telerik.WinControls.RootRadElement();
            this.cmdNew = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdEdit = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdFind = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdPreviousWorkOrder = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdNextWorkOrder = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdDuplicate = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdDelete = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator3 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdPrintWO = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdAffidavit = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator4 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdPrintInvoice = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdEmailInvoice = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator5 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdBarCommands = new Telerik.WinControls.UI.CommandBarStripElement();
            this.commandBarStripElement2 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarRowElement2 = new CommandBarRowElement();
            this.radCommandBar = new Telerik.WinControls.UI.RadCommandBar();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.imgLockedEdit = new Telerik.WinControls.UI.RadImageButtonElement();
            this.lblWorkOrderStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.lblStatusText = new Telerik.WinControls.UI.RadLabelElement();
            this.radStatusStrip1 = new RadStatusStrip();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radPageViewMain = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPageWO = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPageSA = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPageAttachments = new Telerik.WinControls.UI.RadPageViewPage();
            this.PanelContainer = new RadScrollablePanelContainer();
            this.gbPrimary = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.lblWorkOrderNumber = new RadLabel();
            this.lblLawfirm = new Telerik.WinControls.UI.RadLabel();
            this.ddlLawFirm = new MbguiDropDownList();
            this.cmdEditLawFirm = new Telerik.WinControls.UI.RadButton();
            this.lblContact = new Telerik.WinControls.UI.RadLabel();
            this.ddlContact = new MbguiDropDownList();
            this.lblFirmNumber = new Telerik.WinControls.UI.RadLabel();
            this.txtFirmNumber = new MbguiTextBox();
            this.lblPlaintiff = new Telerik.WinControls.UI.RadLabel();
            this.txtPlaintiff = new MbguiTextBox();
            this.lblDefendant = new Telerik.WinControls.UI.RadLabel();
            this.txtDefendant = new MbguiTextBox();
            this.lblCaseNumber = new RadLabel();
            this.txtCaseNumber = new MbguiTextBox();
            this.lblCourt = new RadLabel();
            this.ddlCourt = new MbguiDropDownList();
            this.lblWOCourtFilter = new RadLabel();
            this.radLabel18 = new RadLabel();
            this.lblOperatingStateValue = new RadLabel();
            this.btnClientInstructions = new RadButton();
            this.gbFirmInfo = new Telerik.WinControls.UI.RadGroupBox();
            this.txtFirmInfo = new MbguiTextBox();
            this.gbDates = new Telerik.WinControls.UI.RadGroupBox();
            this.lblReceiveDate = new Telerik.WinControls.UI.RadLabel();
            this.dtpReceivedDate = new MbguiDateTimeUc();
            this.lblFilingDate = new Telerik.WinControls.UI.RadLabel();
            this.dtpFilingDate = new MbguiDateTimeUc();
            this.lblLastServiceDate = new Telerik.WinControls.UI.RadLabel();
            this.dtpServiceDate = new MbguiDateTimeUc();
            this.lblReturnDate = new RadLabel();
            this.dtpReturnDate = new MbguiDateTimeUc();
            this.radLabel16 = new RadLabel();
            this.ddlTimezone = new MbguiDropDownList();
            this.gbWorkOrderAttributes = new Telerik.WinControls.UI.RadGroupBox();
            this.listWOAttributes = new RadListView();
            this.gbPTS = new Telerik.WinControls.UI.RadGroupBox();
            this.tlpPersonToServe = new TableLayoutPanel();
            this.ucPersonToServe = new MbguiPersonToServe();
            this.tlpPTSAddress = new MbguiTableLayout();
            this.lblPTSAddress = new Telerik.WinControls.UI.RadLabel();
            this.txtPTSAddress = new MbguiTextBox();
            this.radLabel15 = new RadLabel();
            this.txtAddressAdditional = new MbguiTextBox();
            this.lblPTSCity = new Telerik.WinControls.UI.RadLabel();
            this.txtCity = new MbguiTextBox();
            this.lblPTSState = new Telerik.WinControls.UI.RadLabel();
            this.ddlState = new MbguiDropDownList();
            this.lblPTSZipcode = new Telerik.WinControls.UI.RadLabel();
            this.txtZipCode = new MbguiTextBox();
            this.lblPTSPhone = new Telerik.WinControls.UI.RadLabel();
            this.txtPhoneNumber = new MbguiMaskedEditBox();
            this.btnMapAddress = new RadButton();
            this.chkDoNotGeocode = new MbguiCheckBox();
            this.lblGeocodeStatus = new RadLabel();
            this.gbProcessServer = new Telerik.WinControls.UI.RadGroupBox();
            this.tlpProcessServer = new System.Windows.Forms.TableLayoutPanel();
            this.lblProcessServer = new Telerik.WinControls.UI.RadLabel();
            this.ddlProcessServer = new MbguiDropDownList();
            this.lblProcessType = new Telerik.WinControls.UI.RadLabel();
            this.ddlProcessType = new MbguiDropDownList();
            this.gbMiscellaneous = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblAdditionalServiceInfo = new RadLabel();
            this.txtAdditionalInfo = new MbguiTextBox();
            this.lblSpecialInvoiceMemo = new RadLabel();
            this.txtSpecialInvoiceMemo = new MbguiTextBox();
            this.radSplitContainer3 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel5 = new Telerik.WinControls.UI.SplitPanel();
            this.splitPanel6 = new Telerik.WinControls.UI.SplitPanel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.txtSAWorkOrderNumber = new MbguiTextBox();
            this.lblPersonToServe = new Telerik.WinControls.UI.RadLabel();
            this.lcSAPersonToServe = new Telerik.WinControls.UI.RadListControl();
            this.btnSACopyService = new Telerik.WinControls.UI.RadButton();
            this.btnSAPasteService = new Telerik.WinControls.UI.RadButton();
            this.gbSAServiceInformation = new Telerik.WinControls.UI.RadGroupBox();
            this.lblSAServiceType = new Telerik.WinControls.UI.RadLabel();
            this.ddlSAServiceType = new MbguiDropDownList();
            this.lblTypeOfPremise = new Telerik.WinControls.UI.RadLabel();
            this.ddlSATypeOfPremise = new MbguiDropDownList();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.txtSAPersonServed = new MbguiTextBox();
            this.lblSACopyLink = new Telerik.WinControls.UI.RadLabel();
            this.radLabel22 = new RadLabel();
            this.ddlSARelationship = new MbguiDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.dtpSADateServed = new MbguiDateTimeUc();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtSADateServedTime = new MbguiTimeBox();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.dtpSAAbodeMailed = new MbguiDateTimeUc();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.ddlSASex = new MbguiDropDownList();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.ddlSARace = new MbguiDropDownList();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.txtSAAge = new MbguiTextBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.ddlSAHeight = new MbguiDropDownList();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.ddlSABuild = new MbguiDropDownList();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.ddlSAHairColor = new MbguiDropDownList();
            this.radLabel30 = new Telerik.WinControls.UI.RadLabel();
            this.lblSAGPS = new RadLabel();
            this.picSAGPSTimeWarning = new System.Windows.Forms.PictureBox();
            this.btnSAMap = new RadButton();
            this.ddlSAReasons = new MbguiDropDownList();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.txtSAServiceNotes = new MbguiTextBox();
            this.chkServiceFlags = new RadCheckedListBox();
            this.radSplitContainer4 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel7 = new Telerik.WinControls.UI.SplitPanel();
            this.splitPanel8 = new Telerik.WinControls.UI.SplitPanel();
            this.radPanel4 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.gridSABilling = new Telerik.WinControls.UI.RadGridView();
            this.lblSAServerCharge = new Telerik.WinControls.UI.RadLabel();
            this.txtSAServerAmount = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.lblSAServerMileage = new Telerik.WinControls.UI.RadLabel();
            this.txtSAServerMileage = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.txtSAFinalAmount = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.dtpSAInvoiceDate = new MbguiDateTimeUc();
            this.radLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.dtpSAAffidavitDate = new MbguiDateTimeUc();
            this.chkSAWOInvoiced = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSAWOInvoicePaid = new Telerik.WinControls.UI.RadCheckBox();
            this.lblSALastPaymentDate = new Telerik.WinControls.UI.RadLabel();
            this.lblSALastPaymentAmount = new Telerik.WinControls.UI.RadLabel();
            this.lblSALastReferenceNumber = new RadLabel();
            this.lblSARemainingBalance = new Telerik.WinControls.UI.RadLabel();
            this.ddlSAServerPay = new MbguiDropDownList();
            this.lblSAServerPaymentDate = new RadLabel();
            this.lblSAServerPaymentAmount = new RadLabel();
            this.lblSAServerReferenceNumber = new RadLabel();
            this.pnlSATopAttemptBar = new RadPanel();
            this.tlpAttempts = new MbguiTableLayout();
            this.ucServiceAttempt1 = new MbguiServiceAttempt();
            this.btnSAAddAttempt = new RadButton();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new SplitPanel();
            this.splitPanel2 = new SplitPanel();
            this.radSplitContainer2 = new RadSplitContainer();
            this.splitPanel3 = new SplitPanel();
            this.splitPanel4 = new SplitPanel();
            this.btnATNewAttachment = new RadButton();
            this.btnATImport = new RadButton();
            this.btnATView = new RadButton();
            this.btnATDelete = new RadButton();
            this.btnSaveFile = new RadButton();
            this.lbATAttachments = new RadListControl();
            this.radLabel12 = new RadLabel();
            this.txtATWorkOrderNumber = new MbguiTextBox();
            this.radLabel17 = new RadLabel();
            this.ddlATPersonToServe = new MbguiDropDownList();
            this.radLabel19 = new RadLabel();
            this.ddlATDocumentType = new MbguiDropDownList();
            this.radLabel20 = new RadLabel();
            this.txtATTitle = new MbguiTextBox();
            this.radLabel21 = new RadLabel();
            this.txtATNotes = new MbguiTextBox();
            this.radPanel3 = new RadPanel();
            this.pdfViewer1 = new Patagames.Pdf.Net.Controls.WinForms.PdfViewer();
            this.picImageViewer = new System.Windows.Forms.PictureBox();
            this.poPdfToolbar1 = new PDFReportViewer.POPdfToolbar();
            this.poImageToolbar1 = new ImageViewer.POImageToolbar();
            this.radPanel1.SuspendLayout();
            this.radPageViewMain.SuspendLayout();
            this.radPageViewPageWO.SuspendLayout();
            this.radPageViewPageSA.SuspendLayout();
            this.radPageViewPageAttachments.SuspendLayout();
            this.PanelContainer.SuspendLayout();
            this.gbPrimary.SuspendLayout();
            this.gbFirmInfo.SuspendLayout();
            this.gbDates.SuspendLayout();
            this.gbWorkOrderAttributes.SuspendLayout();
            this.gbPTS.SuspendLayout();
            this.tlpPersonToServe.SuspendLayout();
            this.tlpPTSAddress.SuspendLayout();
            this.gbProcessServer.SuspendLayout();
            this.tlpProcessServer.SuspendLayout();
            this.gbMiscellaneous.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.radSplitContainer3.SuspendLayout();
            this.splitPanel5.SuspendLayout();
            this.splitPanel6.SuspendLayout();
            this.gbSAServiceInformation.SuspendLayout();
            this.radSplitContainer4.SuspendLayout();
            this.splitPanel7.SuspendLayout();
            this.splitPanel8.SuspendLayout();
            this.radPanel4.SuspendLayout();
            this.tlpAttempts.SuspendLayout();
            this.radSplitContainer1.SuspendLayout();
            this.splitPanel1.SuspendLayout();
            this.splitPanel2.SuspendLayout();
            this.radSplitContainer2.SuspendLayout();
            this.splitPanel3.SuspendLayout();
            this.splitPanel4.SuspendLayout();
            this.radPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // windows7Theme1
            // 
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // saveFileDialog1
            // 
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += this.BackgroundWorker1DoWork;
            this.backgroundWorker1.RunWorkerCompleted += this.BackgroundWorker1RunWorkerCompleted;
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += this.BackgroundWorker2DoWork;
            this.backgroundWorker2.RunWorkerCompleted += this.BackgroundWorker2RunWorkerCompleted;
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.DoWork += this.BackgroundWorker3DoWork;
            this.backgroundWorker3.RunWorkerCompleted += this.BackgroundWorker3RunWorkerCompleted;
            // 
            // object_8d635971_f783_4821_9fd9_3d840163dd33
            // 
            // 
            // cmdNew
            // 
            this.cmdNew.DisplayName = "New";
            this.cmdNew.DrawText = true;
            this.cmdNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdNew.Image = global::MelviDex.Properties.Resources.NewCardHS1;
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Text = "New";
            this.cmdNew.Click += this.RadMenuNewWoClick;
            // 
            // cmdSave
            // 
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawText = true;
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            this.cmdSave.Click += this.CmdSaveClick;
            // 
            // cmdEdit
            // 
            this.cmdEdit.DisplayName = "Edit";
            this.cmdEdit.DrawText = true;
            this.cmdEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEdit.Image = global::MelviDex.Properties.Resources.EditInformationHS;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.Click += this.CmdEditClick;
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            // 
            // cmdFind
            // 
            this.cmdFind.DisplayName = "Find";
            this.cmdFind.DrawText = true;
            this.cmdFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdFind.Image = global::MelviDex.Properties.Resources.FindHS;
            this.cmdFind.Name = "cmdFind";
            this.cmdFind.Text = "Find";
            this.cmdFind.Click += this.CmdFindClick;
            // 
            // cmdPreviousWorkOrder
            // 
            this.cmdPreviousWorkOrder.DisplayName = "Previous";
            this.cmdPreviousWorkOrder.DrawText = true;
            this.cmdPreviousWorkOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdPreviousWorkOrder.Image = global::MelviDex.Properties.Resources.GoToPreviousRecord;
            this.cmdPreviousWorkOrder.Name = "cmdPreviousWorkOrder";
            this.cmdPreviousWorkOrder.Text = "Previous";
            this.cmdPreviousWorkOrder.Click += this.CmdPreviousWorkOrderClick;
            // 
            // cmdNextWorkOrder
            // 
            this.cmdNextWorkOrder.DisplayName = "Next";
            this.cmdNextWorkOrder.DrawText = true;
            this.cmdNextWorkOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdNextWorkOrder.Image = global::MelviDex.Properties.Resources.GoToNextRecord;
            this.cmdNextWorkOrder.Name = "cmdNextWorkOrder";
            this.cmdNextWorkOrder.Text = "Next";
            this.cmdNextWorkOrder.Click += this.CmdNextWorkOrderClick;
            // 
            // commandBarSeparator2
            // 
            this.commandBarSeparator2.VisibleInOverflowMenu = false;
            this.commandBarSeparator2.Name = "commandBarSeparator2";
            // 
            // cmdDuplicate
            // 
            this.cmdDuplicate.DisplayName = "Duplicate";
            this.cmdDuplicate.DrawText = true;
            this.cmdDuplicate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDuplicate.Name = "cmdDuplicate";
            this.cmdDuplicate.Text = "Duplicate";
            this.cmdDuplicate.Click += this.CmdDuplicateClick;
            // 
            // cmdDelete
            // 
            this.cmdDelete.DisplayName = "Delete";
            this.cmdDelete.DrawText = true;
            this.cmdDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDelete.Image = global::MelviDex.Properties.Resources.DeleteHS;
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.Click += this.CmdDeleteClick;
            // 
            // commandBarSeparator3
            // 
            this.commandBarSeparator3.VisibleInOverflowMenu = false;
            this.commandBarSeparator3.Name = "commandBarSeparator3";
            // 
            // cmdPrintWO
            // 
            this.cmdPrintWO.DisplayName = "Print Work Order";
            this.cmdPrintWO.DrawText = true;
            this.cmdPrintWO.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdPrintWO.Image = global::MelviDex.Properties.Resources.PrintHS;
            this.cmdPrintWO.Name = "cmdPrintWO";
            this.cmdPrintWO.Text = "Print Work Order";
            this.cmdPrintWO.Click += this.CmdPrintWoClick;
            // 
            // cmdAffidavit
            // 
            this.cmdAffidavit.DisplayName = "Affidavit";
            this.cmdAffidavit.DrawText = true;
            this.cmdAffidavit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdAffidavit.Image = global::MelviDex.Properties.Resources.ballpointpen24;
            this.cmdAffidavit.Name = "cmdAffidavit";
            this.cmdAffidavit.Text = "Affidavit";
            this.cmdAffidavit.Click += this.cmdAffidavit_Click;
            // 
            // commandBarSeparator4
            // 
            this.commandBarSeparator4.VisibleInOverflowMenu = false;
            this.commandBarSeparator4.Name = "commandBarSeparator4";
            // 
            // cmdPrintInvoice
            // 
            this.cmdPrintInvoice.DisplayName = "Print Invoice";
            this.cmdPrintInvoice.DrawText = true;
            this.cmdPrintInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdPrintInvoice.Image = global::MelviDex.Properties.Resources.Invoice;
            this.cmdPrintInvoice.Name = "cmdPrintInvoice";
            this.cmdPrintInvoice.Text = "Print Invoice";
            this.cmdPrintInvoice.Click += this.cmdInvoice_Click;
            // 
            // cmdEmailInvoice
            // 
            this.cmdEmailInvoice.DisplayName = "Email Invoice";
            this.cmdEmailInvoice.DrawText = true;
            this.cmdEmailInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEmailInvoice.Image = global::MelviDex.Properties.Resources.RedEmail;
            this.cmdEmailInvoice.Name = "cmdEmailInvoice";
            this.cmdEmailInvoice.Text = "Email Invoice";
            this.cmdEmailInvoice.Click += this.cmdEmailInvoice_Click;
            // 
            // commandBarSeparator5
            // 
            this.commandBarSeparator5.VisibleInOverflowMenu = false;
            this.commandBarSeparator5.Name = "commandBarSeparator5";
            // 
            // cmdCloseForm
            // 
            this.cmdCloseForm.DisplayName = "Close Form";
            this.cmdCloseForm.DrawText = true;
            this.cmdCloseForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCloseForm.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdCloseForm.Name = "cmdCloseForm";
            this.cmdCloseForm.Text = "Close Form";
            this.cmdCloseForm.Click += this.CmdCloseFormClick;
            // 
            // cmdBarCommands
            // 
            this.cmdBarCommands.DisplayName = "Work Order";
            this.cmdBarCommands.Name = "cmdBarCommands";
            this.cmdBarCommands.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] { this.cmdNew, this.cmdSave, this.cmdEdit, this.commandBarSeparator1, this.cmdFind, this.cmdPreviousWorkOrder, this.cmdNextWorkOrder, this.commandBarSeparator2, this.cmdDuplicate, this.cmdDelete, this.commandBarSeparator3, this.cmdPrintWO, this.cmdAffidavit, this.commandBarSeparator4, this.cmdPrintInvoice, this.cmdEmailInvoice, this.commandBarSeparator5 });
            this.cmdBarCommands.Name = "cmdBarCommands";
            // 
            // commandBarStripElement2
            // 
            this.commandBarStripElement2.DisplayName = "Close";
            this.commandBarStripElement2.Name = "commandBarStripElement2";
            this.commandBarStripElement2.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] { this.cmdCloseForm });
            this.commandBarStripElement2.Name = "commandBarStripElement2";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] { this.cmdBarCommands });
            this.commandBarRowElement1.Name = "commandBarRowElement1";
            // 
            // commandBarRowElement2
            // 
            this.commandBarRowElement2.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement2.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] { this.commandBarStripElement2 });
            this.commandBarRowElement2.Name = "commandBarRowElement2";
            // 
            // radCommandBar
            // 
            this.radCommandBar.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] { this.commandBarRowElement1 });
            this.radCommandBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar.Name = "radCommandBar";
            this.radCommandBar.Size = new System.Drawing.Size(1050, 30);
            this.radCommandBar.TabIndex = 0;
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] { this.commandBarRowElement2 });
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Size = new System.Drawing.Size(1050, 30);
            this.radCommandBar1.TabIndex = 1;
            // 
            // imgLockedEdit
            // 
            this.imgLockedEdit.Image = global::MelviDex.Properties.Resources.GoldLock_16x16;
            this.imgLockedEdit.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.imgLockedEdit.Name = "imgLockedEdit";
            // 
            // lblWorkOrderStatus
            // 
            this.lblWorkOrderStatus.Name = "lblWorkOrderStatus";
            this.lblWorkOrderStatus.Text = "";
            // 
            // lblStatusText
            // 
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Text = "";
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.imgLockedEdit, this.lblWorkOrderStatus, this.lblStatusText });
            this.radStatusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(1050, 24);
            this.radStatusStrip1.TabIndex = 3;
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radPageViewMain);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.TabIndex = 2;
            // 
            // radPageViewMain
            // 
            this.radPageViewMain.SelectedPage = this.radPageViewPageWO;
            this.radPageViewMain.Controls.Add(this.radPageViewPageWO);
            this.radPageViewMain.Controls.Add(this.radPageViewPageSA);
            this.radPageViewMain.Controls.Add(this.radPageViewPageAttachments);
            this.radPageViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageViewMain.Name = "radPageViewMain";
            this.radPageViewMain.TabIndex = 0;
            this.radPageViewMain.SelectedPageChanging += this.RadPageView1SelectedPageChanging;
            this.radPageViewMain.SelectedPageChanged += this.radPageViewMain_SelectedPageChanged;
            // 
            // radPageViewPageWO
            // 
            this.radPageViewPageWO.Controls.Add(this.PanelContainer);
            this.radPageViewPageWO.Name = "radPageViewPageWO";
            this.radPageViewPageWO.TabIndex = 0;
            this.radPageViewPageWO.Text = "Work Order";
            // 
            // radPageViewPageSA
            // 
            this.radPageViewPageSA.Controls.Add(this.radSplitContainer3);
            this.radPageViewPageSA.Name = "radPageViewPageSA";
            this.radPageViewPageSA.TabIndex = 1;
            this.radPageViewPageSA.Text = "Service";
            // 
            // radPageViewPageAttachments
            // 
            this.radPageViewPageAttachments.Controls.Add(this.radSplitContainer1);
            this.radPageViewPageAttachments.Name = "radPageViewPageAttachments";
            this.radPageViewPageAttachments.TabIndex = 2;
            this.radPageViewPageAttachments.Text = "Attachments";
            // 
            // PanelContainer
            // 
            this.PanelContainer.AutoScroll = true;
            this.PanelContainer.Controls.Add(this.gbPrimary);
            this.PanelContainer.Controls.Add(this.gbFirmInfo);
            this.PanelContainer.Controls.Add(this.gbDates);
            this.PanelContainer.Controls.Add(this.gbWorkOrderAttributes);
            this.PanelContainer.Controls.Add(this.gbPTS);
            this.PanelContainer.Controls.Add(this.gbProcessServer);
            this.PanelContainer.Controls.Add(this.gbMiscellaneous);
            this.PanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelContainer.Name = "PanelContainer";
            this.PanelContainer.TabIndex = 0;
            // 
            // gbPrimary
            // 
            this.gbPrimary.Controls.Add(this.radLabel1);
            this.gbPrimary.Controls.Add(this.lblWorkOrderNumber);
            this.gbPrimary.Controls.Add(this.lblLawfirm);
            this.gbPrimary.Controls.Add(this.ddlLawFirm);
            this.gbPrimary.Controls.Add(this.cmdEditLawFirm);
            this.gbPrimary.Controls.Add(this.lblContact);
            this.gbPrimary.Controls.Add(this.ddlContact);
            this.gbPrimary.Controls.Add(this.lblFirmNumber);
            this.gbPrimary.Controls.Add(this.txtFirmNumber);
            this.gbPrimary.Controls.Add(this.lblPlaintiff);
            this.gbPrimary.Controls.Add(this.txtPlaintiff);
            this.gbPrimary.Controls.Add(this.lblDefendant);
            this.gbPrimary.Controls.Add(this.txtDefendant);
            this.gbPrimary.Controls.Add(this.lblCaseNumber);
            this.gbPrimary.Controls.Add(this.txtCaseNumber);
            this.gbPrimary.Controls.Add(this.lblCourt);
            this.gbPrimary.Controls.Add(this.ddlCourt);
            this.gbPrimary.Controls.Add(this.lblWOCourtFilter);
            this.gbPrimary.Controls.Add(this.radLabel18);
            this.gbPrimary.Controls.Add(this.lblOperatingStateValue);
            this.gbPrimary.Controls.Add(this.btnClientInstructions);
            this.gbPrimary.Location = new System.Drawing.Point(5, 5);
            this.gbPrimary.Name = "gbPrimary";
            this.gbPrimary.Size = new System.Drawing.Size(500, 290);
            this.gbPrimary.TabIndex = 0;
            this.gbPrimary.Text = "Work Order";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(10, 24);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(100, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Work Order #";
            // 
            // lblWorkOrderNumber
            // 
            this.lblWorkOrderNumber.Location = new System.Drawing.Point(115, 22);
            this.lblWorkOrderNumber.Name = "lblWorkOrderNumber";
            this.lblWorkOrderNumber.Size = new System.Drawing.Size(280, 18);
            this.lblWorkOrderNumber.TabIndex = 1;
            this.lblWorkOrderNumber.Text = "";
            // 
            // lblLawfirm
            // 
            this.lblLawfirm.Location = new System.Drawing.Point(10, 50);
            this.lblLawfirm.Name = "lblLawfirm";
            this.lblLawfirm.Size = new System.Drawing.Size(100, 18);
            this.lblLawfirm.TabIndex = 2;
            this.lblLawfirm.Text = "Client";
            // 
            // ddlLawFirm
            // 
            this.ddlLawFirm.Location = new System.Drawing.Point(115, 48);
            this.ddlLawFirm.Name = "ddlLawFirm";
            this.ddlLawFirm.Size = new System.Drawing.Size(280, 20);
            this.ddlLawFirm.TabIndex = 3;
            this.ddlLawFirm.Validated += this.ddlLawFirm_Validated;
            this.ddlLawFirm.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // cmdEditLawFirm
            // 
            this.cmdEditLawFirm.Location = new System.Drawing.Point(400, 48);
            this.cmdEditLawFirm.Name = "cmdEditLawFirm";
            this.cmdEditLawFirm.Size = new System.Drawing.Size(85, 22);
            this.cmdEditLawFirm.TabIndex = 4;
            this.cmdEditLawFirm.Text = "Edit Client";
            this.cmdEditLawFirm.Click += this.CmdEditLawFirmClick;
            // 
            // lblContact
            // 
            this.lblContact.Location = new System.Drawing.Point(10, 76);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(100, 18);
            this.lblContact.TabIndex = 5;
            this.lblContact.Text = "Contact";
            // 
            // ddlContact
            // 
            this.ddlContact.Location = new System.Drawing.Point(115, 74);
            this.ddlContact.Name = "ddlContact";
            this.ddlContact.Size = new System.Drawing.Size(280, 20);
            this.ddlContact.TabIndex = 6;
            this.ddlContact.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // lblFirmNumber
            // 
            this.lblFirmNumber.Location = new System.Drawing.Point(10, 102);
            this.lblFirmNumber.Name = "lblFirmNumber";
            this.lblFirmNumber.Size = new System.Drawing.Size(100, 18);
            this.lblFirmNumber.TabIndex = 7;
            this.lblFirmNumber.Text = "Firm Number";
            // 
            // txtFirmNumber
            // 
            this.txtFirmNumber.Location = new System.Drawing.Point(115, 100);
            this.txtFirmNumber.Name = "txtFirmNumber";
            this.txtFirmNumber.Size = new System.Drawing.Size(280, 20);
            this.txtFirmNumber.TabIndex = 8;
            this.txtFirmNumber.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // lblPlaintiff
            // 
            this.lblPlaintiff.Location = new System.Drawing.Point(10, 128);
            this.lblPlaintiff.Name = "lblPlaintiff";
            this.lblPlaintiff.Size = new System.Drawing.Size(100, 18);
            this.lblPlaintiff.TabIndex = 9;
            this.lblPlaintiff.Text = "Plaintiff";
            // 
            // txtPlaintiff
            // 
            this.txtPlaintiff.Location = new System.Drawing.Point(115, 126);
            this.txtPlaintiff.Name = "txtPlaintiff";
            this.txtPlaintiff.Size = new System.Drawing.Size(280, 20);
            this.txtPlaintiff.TabIndex = 10;
            this.txtPlaintiff.TextChanged += this.TxtFormFieldTextChanged;
            this.txtPlaintiff.Enter += this.TxtPlaintiffEnter;
            this.txtPlaintiff.Leave += this.TxtPlaintiffLeave;
            // 
            // lblDefendant
            // 
            this.lblDefendant.Location = new System.Drawing.Point(10, 154);
            this.lblDefendant.Name = "lblDefendant";
            this.lblDefendant.Size = new System.Drawing.Size(100, 18);
            this.lblDefendant.TabIndex = 11;
            this.lblDefendant.Text = "Defendant";
            // 
            // txtDefendant
            // 
            this.txtDefendant.Location = new System.Drawing.Point(115, 152);
            this.txtDefendant.Name = "txtDefendant";
            this.txtDefendant.Size = new System.Drawing.Size(280, 20);
            this.txtDefendant.TabIndex = 12;
            this.txtDefendant.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // lblCaseNumber
            // 
            this.lblCaseNumber.Location = new System.Drawing.Point(10, 180);
            this.lblCaseNumber.Name = "lblCaseNumber";
            this.lblCaseNumber.Size = new System.Drawing.Size(100, 18);
            this.lblCaseNumber.TabIndex = 13;
            this.lblCaseNumber.Text = "Case Number";
            // 
            // txtCaseNumber
            // 
            this.txtCaseNumber.Location = new System.Drawing.Point(115, 178);
            this.txtCaseNumber.Name = "txtCaseNumber";
            this.txtCaseNumber.Size = new System.Drawing.Size(280, 20);
            this.txtCaseNumber.TabIndex = 14;
            this.txtCaseNumber.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // lblCourt
            // 
            this.lblCourt.Location = new System.Drawing.Point(10, 206);
            this.lblCourt.Name = "lblCourt";
            this.lblCourt.Size = new System.Drawing.Size(100, 18);
            this.lblCourt.TabIndex = 15;
            this.lblCourt.Text = "Court";
            // 
            // ddlCourt
            // 
            this.ddlCourt.Location = new System.Drawing.Point(115, 204);
            this.ddlCourt.Name = "ddlCourt";
            this.ddlCourt.Size = new System.Drawing.Size(280, 20);
            this.ddlCourt.TabIndex = 16;
            this.ddlCourt.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // lblWOCourtFilter
            // 
            this.lblWOCourtFilter.Location = new System.Drawing.Point(400, 204);
            this.lblWOCourtFilter.Name = "lblWOCourtFilter";
            this.lblWOCourtFilter.Size = new System.Drawing.Size(85, 18);
            this.lblWOCourtFilter.TabIndex = 17;
            this.lblWOCourtFilter.Text = "Court Filter";
            this.lblWOCourtFilter.Click += this.lblWOCourtFilter_Click;
            // 
            // radLabel18
            // 
            this.radLabel18.Location = new System.Drawing.Point(10, 232);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(100, 18);
            this.radLabel18.TabIndex = 18;
            this.radLabel18.Text = "Operating State";
            // 
            // lblOperatingStateValue
            // 
            this.lblOperatingStateValue.Location = new System.Drawing.Point(115, 230);
            this.lblOperatingStateValue.Name = "lblOperatingStateValue";
            this.lblOperatingStateValue.Size = new System.Drawing.Size(280, 18);
            this.lblOperatingStateValue.TabIndex = 19;
            this.lblOperatingStateValue.Text = "All States";
            this.lblOperatingStateValue.Click += this.lblOperatingStateValue_Click;
            // 
            // btnClientInstructions
            // 
            this.btnClientInstructions.Location = new System.Drawing.Point(115, 256);
            this.btnClientInstructions.Name = "btnClientInstructions";
            this.btnClientInstructions.Size = new System.Drawing.Size(150, 24);
            this.btnClientInstructions.TabIndex = 20;
            this.btnClientInstructions.Text = "Client Instructions";
            this.btnClientInstructions.Click += this.btnClientInstructions_Click;
            // 
            // gbFirmInfo
            // 
            this.gbFirmInfo.Controls.Add(this.txtFirmInfo);
            this.gbFirmInfo.Location = new System.Drawing.Point(5, 300);
            this.gbFirmInfo.Name = "gbFirmInfo";
            this.gbFirmInfo.Size = new System.Drawing.Size(500, 110);
            this.gbFirmInfo.TabIndex = 1;
            this.gbFirmInfo.Text = "Client Information";
            // 
            // txtFirmInfo
            // 
            this.txtFirmInfo.Multiline = true;
            this.txtFirmInfo.IsReadOnly = true;
            this.txtFirmInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFirmInfo.Name = "txtFirmInfo";
            this.txtFirmInfo.TabIndex = 0;
            // 
            // gbDates
            // 
            this.gbDates.Controls.Add(this.lblReceiveDate);
            this.gbDates.Controls.Add(this.dtpReceivedDate);
            this.gbDates.Controls.Add(this.lblFilingDate);
            this.gbDates.Controls.Add(this.dtpFilingDate);
            this.gbDates.Controls.Add(this.lblLastServiceDate);
            this.gbDates.Controls.Add(this.dtpServiceDate);
            this.gbDates.Controls.Add(this.lblReturnDate);
            this.gbDates.Controls.Add(this.dtpReturnDate);
            this.gbDates.Controls.Add(this.radLabel16);
            this.gbDates.Controls.Add(this.ddlTimezone);
            this.gbDates.Location = new System.Drawing.Point(5, 415);
            this.gbDates.Name = "gbDates";
            this.gbDates.Size = new System.Drawing.Size(500, 160);
            this.gbDates.TabIndex = 2;
            this.gbDates.Text = "Dates";
            // 
            // lblReceiveDate
            // 
            this.lblReceiveDate.Location = new System.Drawing.Point(10, 24);
            this.lblReceiveDate.Name = "lblReceiveDate";
            this.lblReceiveDate.Size = new System.Drawing.Size(100, 18);
            this.lblReceiveDate.TabIndex = 0;
            this.lblReceiveDate.Text = "Received";
            // 
            // dtpReceivedDate
            // 
            this.dtpReceivedDate.Location = new System.Drawing.Point(115, 22);
            this.dtpReceivedDate.Name = "dtpReceivedDate";
            this.dtpReceivedDate.Size = new System.Drawing.Size(150, 22);
            this.dtpReceivedDate.TabIndex = 1;
            this.dtpReceivedDate.DateChanged += this.dtpWOTabDate_DateChanged;
            this.dtpReceivedDate.InvalidDateEntered += this.dtpWOTabDate_InvalidDateEntered;
            this.dtpReceivedDate.DateTextBoxValidated += this.dtpWOTabDate_DateTextBoxValidated;
            this.dtpReceivedDate.Validating += this.dtpWOTabDate_DateChanging;
            // 
            // lblFilingDate
            // 
            this.lblFilingDate.Location = new System.Drawing.Point(10, 50);
            this.lblFilingDate.Name = "lblFilingDate";
            this.lblFilingDate.Size = new System.Drawing.Size(100, 18);
            this.lblFilingDate.TabIndex = 2;
            this.lblFilingDate.Text = "Filing";
            // 
            // dtpFilingDate
            // 
            this.dtpFilingDate.Location = new System.Drawing.Point(115, 48);
            this.dtpFilingDate.Name = "dtpFilingDate";
            this.dtpFilingDate.Size = new System.Drawing.Size(150, 22);
            this.dtpFilingDate.TabIndex = 3;
            this.dtpFilingDate.DateChanged += this.dtpWOTabDate_DateChanged;
            this.dtpFilingDate.InvalidDateEntered += this.dtpWOTabDate_InvalidDateEntered;
            this.dtpFilingDate.DateTextBoxValidated += this.dtpWOTabDate_DateTextBoxValidated;
            this.dtpFilingDate.Validating += this.dtpWOTabDate_DateChanging;
            // 
            // lblLastServiceDate
            // 
            this.lblLastServiceDate.Location = new System.Drawing.Point(10, 76);
            this.lblLastServiceDate.Name = "lblLastServiceDate";
            this.lblLastServiceDate.Size = new System.Drawing.Size(100, 18);
            this.lblLastServiceDate.TabIndex = 4;
            this.lblLastServiceDate.Text = "Last Service";
            // 
            // dtpServiceDate
            // 
            this.dtpServiceDate.Location = new System.Drawing.Point(115, 74);
            this.dtpServiceDate.Name = "dtpServiceDate";
            this.dtpServiceDate.Size = new System.Drawing.Size(150, 22);
            this.dtpServiceDate.TabIndex = 5;
            this.dtpServiceDate.DateChanged += this.dtpWOTabDate_DateChanged;
            this.dtpServiceDate.InvalidDateEntered += this.dtpWOTabDate_InvalidDateEntered;
            this.dtpServiceDate.DateTextBoxValidated += this.dtpWOTabDate_DateTextBoxValidated;
            this.dtpServiceDate.Validating += this.dtpWOTabDate_DateChanging;
            // 
            // lblReturnDate
            // 
            this.lblReturnDate.Location = new System.Drawing.Point(10, 102);
            this.lblReturnDate.Name = "lblReturnDate";
            this.lblReturnDate.Size = new System.Drawing.Size(100, 18);
            this.lblReturnDate.TabIndex = 6;
            this.lblReturnDate.Text = "Return";
            // 
            // dtpReturnDate
            // 
            this.dtpReturnDate.Location = new System.Drawing.Point(115, 100);
            this.dtpReturnDate.Name = "dtpReturnDate";
            this.dtpReturnDate.Size = new System.Drawing.Size(150, 22);
            this.dtpReturnDate.TabIndex = 7;
            this.dtpReturnDate.DateChanged += this.dtpWOTabDate_DateChanged;
            this.dtpReturnDate.InvalidDateEntered += this.dtpWOTabDate_InvalidDateEntered;
            this.dtpReturnDate.DateTextBoxValidated += this.dtpWOTabDate_DateTextBoxValidated;
            this.dtpReturnDate.Validating += this.dtpWOTabDate_DateChanging;
            // 
            // radLabel16
            // 
            this.radLabel16.Location = new System.Drawing.Point(10, 128);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(100, 18);
            this.radLabel16.TabIndex = 8;
            this.radLabel16.Text = "Time Zone";
            // 
            // ddlTimezone
            // 
            this.ddlTimezone.Location = new System.Drawing.Point(115, 126);
            this.ddlTimezone.Name = "ddlTimezone";
            this.ddlTimezone.Size = new System.Drawing.Size(280, 20);
            this.ddlTimezone.TabIndex = 9;
            this.ddlTimezone.SelectedIndexChanged += this.ddlTimezone_SelectedIndexChanged;
            // 
            // gbWorkOrderAttributes
            // 
            this.gbWorkOrderAttributes.Controls.Add(this.listWOAttributes);
            this.gbWorkOrderAttributes.Location = new System.Drawing.Point(5, 580);
            this.gbWorkOrderAttributes.Name = "gbWorkOrderAttributes";
            this.gbWorkOrderAttributes.Size = new System.Drawing.Size(500, 170);
            this.gbWorkOrderAttributes.TabIndex = 3;
            this.gbWorkOrderAttributes.Text = "Work Order Attributes";
            // 
            // listWOAttributes
            // 
            this.listWOAttributes.ShowCheckBoxes = true;
            this.listWOAttributes.AllowEdit = false;
            this.listWOAttributes.AllowRemove = false;
            this.listWOAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listWOAttributes.Name = "listWOAttributes";
            this.listWOAttributes.TabIndex = 0;
            this.listWOAttributes.ItemCheckedChanged += this.listWOAttributes_ItemCheckedChanged;
            this.listWOAttributes.VisualItemFormatting += this.listWOAttributes_VisualItemFormatting;
            // 
            // gbPTS
            // 
            this.gbPTS.Controls.Add(this.tlpPTSAddress);
            this.gbPTS.Controls.Add(this.tlpPersonToServe);
            this.gbPTS.Location = new System.Drawing.Point(510, 5);
            this.gbPTS.Name = "gbPTS";
            this.gbPTS.Size = new System.Drawing.Size(530, 230);
            this.gbPTS.TabIndex = 4;
            this.gbPTS.Text = "Person To Serve";
            // 
            // tlpPersonToServe
            // 
            this.tlpPersonToServe.AutoSize = true;
            this.tlpPersonToServe.ColumnCount = 1;
            this.tlpPersonToServe.RowCount = 1;
            this.tlpPersonToServe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonToServe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPersonToServe.Controls.Add(this.ucPersonToServe, 0, 0);
            this.tlpPersonToServe.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpPersonToServe.Name = "tlpPersonToServe";
            this.tlpPersonToServe.Size = new System.Drawing.Size(510, 26);
            this.tlpPersonToServe.TabIndex = 0;
            // 
            // ucPersonToServe
            // 
            this.ucPersonToServe.Action = "INSERT";
            this.ucPersonToServe.RoleOfPersonToServe = "DEFENDANT";
            this.ucPersonToServe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPersonToServe.Name = "ucPersonToServe";
            this.ucPersonToServe.TabIndex = 0;
            this.ucPersonToServe.ActionAttemptClick += this.ImgAddPtsClick;
            this.ucPersonToServe.PtsNameChanged += this.TxtFormFieldTextChanged;
            this.ucPersonToServe.PtsClientIdChanged += this.TxtFormFieldTextChanged;
            this.ucPersonToServe.PtsIsDefendant += this.RbWitnessDefendantToggleStateChanged;
            this.ucPersonToServe.PtsIsWitness += this.RbWitnessDefendantToggleStateChanged;
            // 
            // tlpPTSAddress
            // 
            this.tlpPTSAddress.ColumnCount = 4;
            this.tlpPTSAddress.RowCount = 5;
            this.tlpPTSAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpPTSAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPTSAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpPTSAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPTSAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpPTSAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpPTSAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpPTSAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpPTSAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpPTSAddress.Controls.Add(this.txtPTSAddress, 1, 0);
            this.tlpPTSAddress.SetColumnSpan(this.txtPTSAddress, 3);
            this.tlpPTSAddress.Controls.Add(this.txtAddressAdditional, 1, 1);
            this.tlpPTSAddress.SetColumnSpan(this.txtAddressAdditional, 3);
            this.tlpPTSAddress.Controls.Add(this.txtCity, 1, 2);
            this.tlpPTSAddress.Controls.Add(this.ddlState, 3, 2);
            this.tlpPTSAddress.Controls.Add(this.txtZipCode, 1, 3);
            this.tlpPTSAddress.Controls.Add(this.txtPhoneNumber, 3, 3);
            this.tlpPTSAddress.Controls.Add(this.lblPTSAddress, 0, 0);
            this.tlpPTSAddress.Controls.Add(this.radLabel15, 0, 1);
            this.tlpPTSAddress.Controls.Add(this.lblPTSCity, 0, 2);
            this.tlpPTSAddress.Controls.Add(this.lblPTSState, 2, 2);
            this.tlpPTSAddress.Controls.Add(this.lblPTSZipcode, 0, 3);
            this.tlpPTSAddress.Controls.Add(this.lblPTSPhone, 2, 3);
            this.tlpPTSAddress.Controls.Add(this.btnMapAddress, 0, 4);
            this.tlpPTSAddress.Controls.Add(this.chkDoNotGeocode, 1, 4);
            this.tlpPTSAddress.Controls.Add(this.lblGeocodeStatus, 3, 4);
            this.tlpPTSAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPTSAddress.Name = "tlpPTSAddress";
            this.tlpPTSAddress.TabIndex = 1;
            // 
            // lblPTSAddress
            // 
            this.lblPTSAddress.Name = "lblPTSAddress";
            this.lblPTSAddress.Size = new System.Drawing.Size(85, 18);
            this.lblPTSAddress.TabIndex = 0;
            this.lblPTSAddress.Text = "Address";
            // 
            // txtPTSAddress
            // 
            this.txtPTSAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPTSAddress.Name = "txtPTSAddress";
            this.txtPTSAddress.TabIndex = 1;
            this.txtPTSAddress.TextChanged += this.TxtAddressChanged;
            this.txtPTSAddress.Leave += this.txtPTSAddress_Leave;
            // 
            // radLabel15
            // 
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(85, 18);
            this.radLabel15.TabIndex = 2;
            this.radLabel15.Text = "Address 2";
            // 
            // txtAddressAdditional
            // 
            this.txtAddressAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAddressAdditional.Name = "txtAddressAdditional";
            this.txtAddressAdditional.TabIndex = 3;
            this.txtAddressAdditional.TextChanged += this.TxtAddressChanged;
            // 
            // lblPTSCity
            // 
            this.lblPTSCity.Name = "lblPTSCity";
            this.lblPTSCity.Size = new System.Drawing.Size(85, 18);
            this.lblPTSCity.TabIndex = 4;
            this.lblPTSCity.Text = "City";
            // 
            // txtCity
            // 
            this.txtCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCity.Name = "txtCity";
            this.txtCity.TabIndex = 5;
            this.txtCity.TextChanged += this.TxtAddressChanged;
            this.txtCity.Validating += this.TxtCityStateZipValidating;
            // 
            // lblPTSState
            // 
            this.lblPTSState.Name = "lblPTSState";
            this.lblPTSState.Size = new System.Drawing.Size(55, 18);
            this.lblPTSState.TabIndex = 6;
            this.lblPTSState.Text = "State";
            // 
            // ddlState
            // 
            this.ddlState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlState.Name = "ddlState";
            this.ddlState.TabIndex = 7;
            this.ddlState.TextChanged += this.TxtAddressChanged;
            this.ddlState.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // lblPTSZipcode
            // 
            this.lblPTSZipcode.Name = "lblPTSZipcode";
            this.lblPTSZipcode.Size = new System.Drawing.Size(85, 18);
            this.lblPTSZipcode.TabIndex = 8;
            this.lblPTSZipcode.Text = "Zip Code";
            // 
            // txtZipCode
            // 
            this.txtZipCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.TabIndex = 9;
            this.txtZipCode.TextChanged += this.TxtAddressChanged;
            this.txtZipCode.Validating += this.TxtCityStateZipValidating;
            // 
            // lblPTSPhone
            // 
            this.lblPTSPhone.Name = "lblPTSPhone";
            this.lblPTSPhone.Size = new System.Drawing.Size(55, 18);
            this.lblPTSPhone.TabIndex = 10;
            this.lblPTSPhone.Text = "Phone";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.TabIndex = 11;
            this.txtPhoneNumber.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // btnMapAddress
            // 
            this.btnMapAddress.Name = "btnMapAddress";
            this.btnMapAddress.Size = new System.Drawing.Size(80, 24);
            this.btnMapAddress.TabIndex = 12;
            this.btnMapAddress.Text = "Map";
            this.btnMapAddress.Click += this.btnMapAddress_Click;
            // 
            // chkDoNotGeocode
            // 
            this.chkDoNotGeocode.Name = "chkDoNotGeocode";
            this.chkDoNotGeocode.Size = new System.Drawing.Size(120, 18);
            this.chkDoNotGeocode.TabIndex = 13;
            this.chkDoNotGeocode.Text = "Do not geocode";
            this.chkDoNotGeocode.ToggleStateChanged += this.chkDoNotGeocode_ToggleStateChanged;
            // 
            // lblGeocodeStatus
            // 
            this.lblGeocodeStatus.Name = "lblGeocodeStatus";
            this.lblGeocodeStatus.Size = new System.Drawing.Size(150, 18);
            this.lblGeocodeStatus.TabIndex = 14;
            this.lblGeocodeStatus.Text = "";
            // 
            // gbProcessServer
            // 
            this.gbProcessServer.Controls.Add(this.tlpProcessServer);
            this.gbProcessServer.Location = new System.Drawing.Point(510, 240);
            this.gbProcessServer.Name = "gbProcessServer";
            this.gbProcessServer.Size = new System.Drawing.Size(530, 85);
            this.gbProcessServer.TabIndex = 5;
            this.gbProcessServer.Text = "Process Server";
            // 
            // tlpProcessServer
            // 
            this.tlpProcessServer.ColumnCount = 2;
            this.tlpProcessServer.RowCount = 2;
            this.tlpProcessServer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpProcessServer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProcessServer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpProcessServer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpProcessServer.Controls.Add(this.ddlProcessServer, 1, 0);
            this.tlpProcessServer.Controls.Add(this.ddlProcessType, 1, 1);
            this.tlpProcessServer.Controls.Add(this.lblProcessServer, 0, 0);
            this.tlpProcessServer.Controls.Add(this.lblProcessType, 0, 1);
            this.tlpProcessServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProcessServer.Name = "tlpProcessServer";
            this.tlpProcessServer.TabIndex = 0;
            // 
            // lblProcessServer
            // 
            this.lblProcessServer.Name = "lblProcessServer";
            this.lblProcessServer.Size = new System.Drawing.Size(100, 18);
            this.lblProcessServer.TabIndex = 0;
            this.lblProcessServer.Text = "Process Server";
            // 
            // ddlProcessServer
            // 
            this.ddlProcessServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlProcessServer.Name = "ddlProcessServer";
            this.ddlProcessServer.TabIndex = 1;
            this.ddlProcessServer.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // lblProcessType
            // 
            this.lblProcessType.Name = "lblProcessType";
            this.lblProcessType.Size = new System.Drawing.Size(100, 18);
            this.lblProcessType.TabIndex = 2;
            this.lblProcessType.Text = "Process Type";
            // 
            // ddlProcessType
            // 
            this.ddlProcessType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlProcessType.Name = "ddlProcessType";
            this.ddlProcessType.TabIndex = 3;
            this.ddlProcessType.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // gbMiscellaneous
            // 
            this.gbMiscellaneous.Controls.Add(this.tableLayoutPanel1);
            this.gbMiscellaneous.Location = new System.Drawing.Point(510, 330);
            this.gbMiscellaneous.Name = "gbMiscellaneous";
            this.gbMiscellaneous.Size = new System.Drawing.Size(530, 170);
            this.gbMiscellaneous.TabIndex = 6;
            this.gbMiscellaneous.Text = "Miscellaneous";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.txtAdditionalInfo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSpecialInvoiceMemo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAdditionalServiceInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSpecialInvoiceMemo, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblAdditionalServiceInfo
            // 
            this.lblAdditionalServiceInfo.Name = "lblAdditionalServiceInfo";
            this.lblAdditionalServiceInfo.Size = new System.Drawing.Size(100, 18);
            this.lblAdditionalServiceInfo.TabIndex = 0;
            this.lblAdditionalServiceInfo.Text = "Service Info";
            // 
            // txtAdditionalInfo
            // 
            this.txtAdditionalInfo.Multiline = true;
            this.txtAdditionalInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdditionalInfo.Name = "txtAdditionalInfo";
            this.txtAdditionalInfo.TabIndex = 1;
            this.txtAdditionalInfo.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // lblSpecialInvoiceMemo
            // 
            this.lblSpecialInvoiceMemo.Name = "lblSpecialInvoiceMemo";
            this.lblSpecialInvoiceMemo.Size = new System.Drawing.Size(100, 18);
            this.lblSpecialInvoiceMemo.TabIndex = 2;
            this.lblSpecialInvoiceMemo.Text = "Invoice Memo";
            // 
            // txtSpecialInvoiceMemo
            // 
            this.txtSpecialInvoiceMemo.Multiline = true;
            this.txtSpecialInvoiceMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSpecialInvoiceMemo.Name = "txtSpecialInvoiceMemo";
            this.txtSpecialInvoiceMemo.TabIndex = 3;
            this.txtSpecialInvoiceMemo.TextChanged += this.TxtFormFieldTextChanged;
            // 
            // radSplitContainer3
            // 
            this.radSplitContainer3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSplitContainer3.Controls.Add(this.splitPanel5);
            this.radSplitContainer3.Controls.Add(this.splitPanel6);
            this.radSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer3.Name = "radSplitContainer3";
            this.radSplitContainer3.TabIndex = 0;
            // 
            // splitPanel5
            // 
            this.splitPanel5.AutoScroll = true;
            this.splitPanel5.Controls.Add(this.radLabel13);
            this.splitPanel5.Controls.Add(this.txtSAWorkOrderNumber);
            this.splitPanel5.Controls.Add(this.lblPersonToServe);
            this.splitPanel5.Controls.Add(this.lcSAPersonToServe);
            this.splitPanel5.Controls.Add(this.btnSACopyService);
            this.splitPanel5.Controls.Add(this.btnSAPasteService);
            this.splitPanel5.Controls.Add(this.gbSAServiceInformation);
            this.splitPanel5.Name = "splitPanel5";
            this.splitPanel5.Size = new System.Drawing.Size(470, 600);
            this.splitPanel5.TabIndex = 0;
            // 
            // splitPanel6
            // 
            this.splitPanel6.Controls.Add(this.radSplitContainer4);
            this.splitPanel6.Name = "splitPanel6";
            this.splitPanel6.Size = new System.Drawing.Size(570, 600);
            this.splitPanel6.TabIndex = 1;
            // 
            // radLabel13
            // 
            this.radLabel13.Location = new System.Drawing.Point(10, 10);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(90, 18);
            this.radLabel13.TabIndex = 0;
            this.radLabel13.Text = "Work Order #";
            // 
            // txtSAWorkOrderNumber
            // 
            this.txtSAWorkOrderNumber.IsReadOnly = true;
            this.txtSAWorkOrderNumber.Location = new System.Drawing.Point(115, 8);
            this.txtSAWorkOrderNumber.Name = "txtSAWorkOrderNumber";
            this.txtSAWorkOrderNumber.Size = new System.Drawing.Size(150, 20);
            this.txtSAWorkOrderNumber.TabIndex = 1;
            // 
            // lblPersonToServe
            // 
            this.lblPersonToServe.Location = new System.Drawing.Point(10, 36);
            this.lblPersonToServe.Name = "lblPersonToServe";
            this.lblPersonToServe.Size = new System.Drawing.Size(110, 18);
            this.lblPersonToServe.TabIndex = 2;
            this.lblPersonToServe.Text = "Person To Serve";
            // 
            // lcSAPersonToServe
            // 
            this.lcSAPersonToServe.Location = new System.Drawing.Point(10, 56);
            this.lcSAPersonToServe.Name = "lcSAPersonToServe";
            this.lcSAPersonToServe.Size = new System.Drawing.Size(340, 80);
            this.lcSAPersonToServe.TabIndex = 3;
            this.lcSAPersonToServe.SelectedIndexChanging += this.LcSaPersonToServeSelectedIndexChanging;
            // 
            // btnSACopyService
            // 
            this.btnSACopyService.Location = new System.Drawing.Point(360, 56);
            this.btnSACopyService.Name = "btnSACopyService";
            this.btnSACopyService.Size = new System.Drawing.Size(90, 24);
            this.btnSACopyService.TabIndex = 4;
            this.btnSACopyService.Text = "Copy Service";
            this.btnSACopyService.Click += this.BtnSaCopyServiceClick;
            // 
            // btnSAPasteService
            // 
            this.btnSAPasteService.Location = new System.Drawing.Point(360, 86);
            this.btnSAPasteService.Name = "btnSAPasteService";
            this.btnSAPasteService.Size = new System.Drawing.Size(90, 24);
            this.btnSAPasteService.TabIndex = 5;
            this.btnSAPasteService.Text = "Paste Service";
            this.btnSAPasteService.Click += this.BtnSaPasteServiceClick;
            // 
            // gbSAServiceInformation
            // 
            this.gbSAServiceInformation.Controls.Add(this.lblSAServiceType);
            this.gbSAServiceInformation.Controls.Add(this.ddlSAServiceType);
            this.gbSAServiceInformation.Controls.Add(this.lblTypeOfPremise);
            this.gbSAServiceInformation.Controls.Add(this.ddlSATypeOfPremise);
            this.gbSAServiceInformation.Controls.Add(this.radLabel4);
            this.gbSAServiceInformation.Controls.Add(this.txtSAPersonServed);
            this.gbSAServiceInformation.Controls.Add(this.lblSACopyLink);
            this.gbSAServiceInformation.Controls.Add(this.radLabel22);
            this.gbSAServiceInformation.Controls.Add(this.ddlSARelationship);
            this.gbSAServiceInformation.Controls.Add(this.radLabel2);
            this.gbSAServiceInformation.Controls.Add(this.dtpSADateServed);
            this.gbSAServiceInformation.Controls.Add(this.radLabel3);
            this.gbSAServiceInformation.Controls.Add(this.txtSADateServedTime);
            this.gbSAServiceInformation.Controls.Add(this.radLabel25);
            this.gbSAServiceInformation.Controls.Add(this.dtpSAAbodeMailed);
            this.gbSAServiceInformation.Controls.Add(this.radLabel5);
            this.gbSAServiceInformation.Controls.Add(this.ddlSASex);
            this.gbSAServiceInformation.Controls.Add(this.radLabel6);
            this.gbSAServiceInformation.Controls.Add(this.ddlSARace);
            this.gbSAServiceInformation.Controls.Add(this.radLabel7);
            this.gbSAServiceInformation.Controls.Add(this.txtSAAge);
            this.gbSAServiceInformation.Controls.Add(this.radLabel8);
            this.gbSAServiceInformation.Controls.Add(this.ddlSAHeight);
            this.gbSAServiceInformation.Controls.Add(this.radLabel9);
            this.gbSAServiceInformation.Controls.Add(this.ddlSABuild);
            this.gbSAServiceInformation.Controls.Add(this.radLabel10);
            this.gbSAServiceInformation.Controls.Add(this.ddlSAHairColor);
            this.gbSAServiceInformation.Controls.Add(this.radLabel30);
            this.gbSAServiceInformation.Controls.Add(this.lblSAGPS);
            this.gbSAServiceInformation.Controls.Add(this.picSAGPSTimeWarning);
            this.gbSAServiceInformation.Controls.Add(this.btnSAMap);
            this.gbSAServiceInformation.Controls.Add(this.ddlSAReasons);
            this.gbSAServiceInformation.Controls.Add(this.radLabel11);
            this.gbSAServiceInformation.Controls.Add(this.txtSAServiceNotes);
            this.gbSAServiceInformation.Controls.Add(this.chkServiceFlags);
            this.gbSAServiceInformation.Location = new System.Drawing.Point(10, 142);
            this.gbSAServiceInformation.Name = "gbSAServiceInformation";
            this.gbSAServiceInformation.Size = new System.Drawing.Size(440, 470);
            this.gbSAServiceInformation.TabIndex = 6;
            this.gbSAServiceInformation.Text = "Service Information";
            // 
            // lblSAServiceType
            // 
            this.lblSAServiceType.Location = new System.Drawing.Point(10, 24);
            this.lblSAServiceType.Name = "lblSAServiceType";
            this.lblSAServiceType.Size = new System.Drawing.Size(100, 18);
            this.lblSAServiceType.TabIndex = 0;
            this.lblSAServiceType.Text = "Service Type";
            // 
            // ddlSAServiceType
            // 
            this.ddlSAServiceType.Location = new System.Drawing.Point(115, 22);
            this.ddlSAServiceType.Name = "ddlSAServiceType";
            this.ddlSAServiceType.Size = new System.Drawing.Size(230, 20);
            this.ddlSAServiceType.TabIndex = 1;
            this.ddlSAServiceType.TextChanged += this.TxtSaAllTextChanged;
            this.ddlSAServiceType.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // lblTypeOfPremise
            // 
            this.lblTypeOfPremise.Location = new System.Drawing.Point(10, 50);
            this.lblTypeOfPremise.Name = "lblTypeOfPremise";
            this.lblTypeOfPremise.Size = new System.Drawing.Size(100, 18);
            this.lblTypeOfPremise.TabIndex = 2;
            this.lblTypeOfPremise.Text = "Type Of Premise";
            // 
            // ddlSATypeOfPremise
            // 
            this.ddlSATypeOfPremise.Location = new System.Drawing.Point(115, 48);
            this.ddlSATypeOfPremise.Name = "ddlSATypeOfPremise";
            this.ddlSATypeOfPremise.Size = new System.Drawing.Size(230, 20);
            this.ddlSATypeOfPremise.TabIndex = 3;
            this.ddlSATypeOfPremise.TextChanged += this.TxtSaAllTextChanged;
            this.ddlSATypeOfPremise.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(10, 76);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(100, 18);
            this.radLabel4.TabIndex = 4;
            this.radLabel4.Text = "Person Served";
            // 
            // txtSAPersonServed
            // 
            this.txtSAPersonServed.Location = new System.Drawing.Point(115, 74);
            this.txtSAPersonServed.Name = "txtSAPersonServed";
            this.txtSAPersonServed.Size = new System.Drawing.Size(230, 20);
            this.txtSAPersonServed.TabIndex = 5;
            this.txtSAPersonServed.TextChanged += this.TxtSaAllTextChanged;
            this.txtSAPersonServed.TextChanging += this.TxtSaPersonServedTextChanging;
            // 
            // lblSACopyLink
            // 
            this.lblSACopyLink.Location = new System.Drawing.Point(350, 74);
            this.lblSACopyLink.Name = "lblSACopyLink";
            this.lblSACopyLink.Size = new System.Drawing.Size(80, 18);
            this.lblSACopyLink.TabIndex = 6;
            this.lblSACopyLink.Text = "Copy Name";
            this.lblSACopyLink.Click += this.LblSaCopyLinkClick;
            // 
            // radLabel22
            // 
            this.radLabel22.Location = new System.Drawing.Point(10, 102);
            this.radLabel22.Name = "radLabel22";
            this.radLabel22.Size = new System.Drawing.Size(100, 18);
            this.radLabel22.TabIndex = 7;
            this.radLabel22.Text = "Relationship";
            // 
            // ddlSARelationship
            // 
            this.ddlSARelationship.Location = new System.Drawing.Point(115, 100);
            this.ddlSARelationship.Name = "ddlSARelationship";
            this.ddlSARelationship.Size = new System.Drawing.Size(230, 20);
            this.ddlSARelationship.TabIndex = 8;
            this.ddlSARelationship.TextChanged += this.TxtSaAllTextChanged;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(10, 128);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(100, 18);
            this.radLabel2.TabIndex = 9;
            this.radLabel2.Text = "Date Served";
            // 
            // dtpSADateServed
            // 
            this.dtpSADateServed.Location = new System.Drawing.Point(115, 126);
            this.dtpSADateServed.Name = "dtpSADateServed";
            this.dtpSADateServed.Size = new System.Drawing.Size(130, 22);
            this.dtpSADateServed.TabIndex = 10;
            this.dtpSADateServed.DateChanged += this.dtpSADate_DateChanged;
            this.dtpSADateServed.InvalidDateEntered += this.DtpSaInvalidDateEntered;
            this.dtpSADateServed.DateTextBoxValidated += this.DtpSaValidatedDate;
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(255, 128);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(35, 18);
            this.radLabel3.TabIndex = 11;
            this.radLabel3.Text = "Time";
            // 
            // txtSADateServedTime
            // 
            this.txtSADateServedTime.Location = new System.Drawing.Point(295, 126);
            this.txtSADateServedTime.Name = "txtSADateServedTime";
            this.txtSADateServedTime.Size = new System.Drawing.Size(80, 20);
            this.txtSADateServedTime.TabIndex = 12;
            this.txtSADateServedTime.TextChanged += this.TxtSaAllTextChanged;
            this.txtSADateServedTime.InvalidTimeEntered += this.txtSATimeBox_InvalidTimeEntered;
            this.txtSADateServedTime.Validated += this.txtSATimeBox_Validated;
            // 
            // radLabel25
            // 
            this.radLabel25.Location = new System.Drawing.Point(10, 154);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.Size = new System.Drawing.Size(100, 18);
            this.radLabel25.TabIndex = 13;
            this.radLabel25.Text = "Abode Mailed";
            // 
            // dtpSAAbodeMailed
            // 
            this.dtpSAAbodeMailed.Location = new System.Drawing.Point(115, 152);
            this.dtpSAAbodeMailed.Name = "dtpSAAbodeMailed";
            this.dtpSAAbodeMailed.Size = new System.Drawing.Size(130, 22);
            this.dtpSAAbodeMailed.TabIndex = 14;
            this.dtpSAAbodeMailed.DateChanged += this.dtpSADate_DateChanged;
            this.dtpSAAbodeMailed.InvalidDateEntered += this.DtpSaInvalidDateEntered;
            this.dtpSAAbodeMailed.DateTextBoxValidated += this.DtpSaValidatedDate;
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(10, 180);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(100, 18);
            this.radLabel5.TabIndex = 15;
            this.radLabel5.Text = "Sex";
            // 
            // ddlSASex
            // 
            this.ddlSASex.Location = new System.Drawing.Point(115, 178);
            this.ddlSASex.Name = "ddlSASex";
            this.ddlSASex.Size = new System.Drawing.Size(110, 20);
            this.ddlSASex.TabIndex = 16;
            this.ddlSASex.TextChanged += this.TxtSaAllTextChanged;
            this.ddlSASex.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(235, 180);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(45, 18);
            this.radLabel6.TabIndex = 17;
            this.radLabel6.Text = "Race";
            // 
            // ddlSARace
            // 
            this.ddlSARace.Location = new System.Drawing.Point(285, 178);
            this.ddlSARace.Name = "ddlSARace";
            this.ddlSARace.Size = new System.Drawing.Size(140, 20);
            this.ddlSARace.TabIndex = 18;
            this.ddlSARace.TextChanged += this.TxtSaAllTextChanged;
            this.ddlSARace.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(10, 206);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(100, 18);
            this.radLabel7.TabIndex = 19;
            this.radLabel7.Text = "Age";
            // 
            // txtSAAge
            // 
            this.txtSAAge.Location = new System.Drawing.Point(115, 204);
            this.txtSAAge.Name = "txtSAAge";
            this.txtSAAge.Size = new System.Drawing.Size(110, 20);
            this.txtSAAge.TabIndex = 20;
            this.txtSAAge.TextChanged += this.TxtSaAllTextChanged;
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(235, 206);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(45, 18);
            this.radLabel8.TabIndex = 21;
            this.radLabel8.Text = "Height";
            // 
            // ddlSAHeight
            // 
            this.ddlSAHeight.Location = new System.Drawing.Point(285, 204);
            this.ddlSAHeight.Name = "ddlSAHeight";
            this.ddlSAHeight.Size = new System.Drawing.Size(140, 20);
            this.ddlSAHeight.TabIndex = 22;
            this.ddlSAHeight.TextChanged += this.TxtSaAllTextChanged;
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(10, 232);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(100, 18);
            this.radLabel9.TabIndex = 23;
            this.radLabel9.Text = "Build";
            // 
            // ddlSABuild
            // 
            this.ddlSABuild.Location = new System.Drawing.Point(115, 230);
            this.ddlSABuild.Name = "ddlSABuild";
            this.ddlSABuild.Size = new System.Drawing.Size(110, 20);
            this.ddlSABuild.TabIndex = 24;
            this.ddlSABuild.TextChanged += this.TxtSaAllTextChanged;
            this.ddlSABuild.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(235, 232);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(45, 18);
            this.radLabel10.TabIndex = 25;
            this.radLabel10.Text = "Hair";
            // 
            // ddlSAHairColor
            // 
            this.ddlSAHairColor.Location = new System.Drawing.Point(285, 230);
            this.ddlSAHairColor.Name = "ddlSAHairColor";
            this.ddlSAHairColor.Size = new System.Drawing.Size(140, 20);
            this.ddlSAHairColor.TabIndex = 26;
            this.ddlSAHairColor.TextChanged += this.TxtSaAllTextChanged;
            this.ddlSAHairColor.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // radLabel30
            // 
            this.radLabel30.Location = new System.Drawing.Point(10, 258);
            this.radLabel30.Name = "radLabel30";
            this.radLabel30.Size = new System.Drawing.Size(100, 18);
            this.radLabel30.TabIndex = 27;
            this.radLabel30.Text = "GPS";
            // 
            // lblSAGPS
            // 
            this.lblSAGPS.Location = new System.Drawing.Point(115, 256);
            this.lblSAGPS.Name = "lblSAGPS";
            this.lblSAGPS.Size = new System.Drawing.Size(200, 18);
            this.lblSAGPS.TabIndex = 28;
            this.lblSAGPS.Text = "";
            // 
            // picSAGPSTimeWarning
            // 
            this.picSAGPSTimeWarning.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.picSAGPSTimeWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSAGPSTimeWarning.Visible = false;
            this.picSAGPSTimeWarning.TabStop = false;
            this.picSAGPSTimeWarning.Location = new System.Drawing.Point(320, 256);
            this.picSAGPSTimeWarning.Name = "picSAGPSTimeWarning";
            this.picSAGPSTimeWarning.Size = new System.Drawing.Size(16, 16);
            this.picSAGPSTimeWarning.TabIndex = 29;
            // 
            // btnSAMap
            // 
            this.btnSAMap.Location = new System.Drawing.Point(345, 256);
            this.btnSAMap.Name = "btnSAMap";
            this.btnSAMap.Size = new System.Drawing.Size(80, 22);
            this.btnSAMap.TabIndex = 30;
            this.btnSAMap.Text = "Map";
            this.btnSAMap.Click += this.btnSAMap_Click;
            // 
            // ddlSAReasons
            // 
            this.ddlSAReasons.Location = new System.Drawing.Point(115, 282);
            this.ddlSAReasons.Name = "ddlSAReasons";
            this.ddlSAReasons.Size = new System.Drawing.Size(230, 20);
            this.ddlSAReasons.TabIndex = 31;
            this.ddlSAReasons.TextChanged += this.TxtSaAllTextChanged;
            this.ddlSAReasons.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(10, 310);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(100, 18);
            this.radLabel11.TabIndex = 32;
            this.radLabel11.Text = "Service Notes";
            // 
            // txtSAServiceNotes
            // 
            this.txtSAServiceNotes.Multiline = true;
            this.txtSAServiceNotes.Location = new System.Drawing.Point(115, 308);
            this.txtSAServiceNotes.Name = "txtSAServiceNotes";
            this.txtSAServiceNotes.Size = new System.Drawing.Size(310, 70);
            this.txtSAServiceNotes.TabIndex = 33;
            this.txtSAServiceNotes.TextChanged += this.TxtSaAllTextChanged;
            // 
            // chkServiceFlags
            // 
            this.chkServiceFlags.Location = new System.Drawing.Point(115, 384);
            this.chkServiceFlags.Name = "chkServiceFlags";
            this.chkServiceFlags.Size = new System.Drawing.Size(310, 80);
            this.chkServiceFlags.TabIndex = 34;
            this.chkServiceFlags.ItemCheckedChanged += this.chkServiceFlags_ItemCheckedChanged;
            // 
            // radSplitContainer4
            // 
            this.radSplitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer4.Controls.Add(this.splitPanel7);
            this.radSplitContainer4.Controls.Add(this.splitPanel8);
            this.radSplitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer4.Name = "radSplitContainer4";
            this.radSplitContainer4.TabIndex = 0;
            // 
            // splitPanel7
            // 
            this.splitPanel7.Controls.Add(this.radPanel4);
            this.splitPanel7.Name = "splitPanel7";
            this.splitPanel7.Size = new System.Drawing.Size(570, 260);
            this.splitPanel7.TabIndex = 0;
            // 
            // splitPanel8
            // 
            this.splitPanel8.Controls.Add(this.tlpAttempts);
            this.splitPanel8.Controls.Add(this.pnlSATopAttemptBar);
            this.splitPanel8.Name = "splitPanel8";
            this.splitPanel8.Size = new System.Drawing.Size(570, 340);
            this.splitPanel8.TabIndex = 1;
            this.splitPanel8.SizeChanged += this.splitPanel8_SizeChanged;
            // 
            // radPanel4
            // 
            this.radPanel4.AutoScroll = true;
            this.radPanel4.Controls.Add(this.radLabel14);
            this.radPanel4.Controls.Add(this.gridSABilling);
            this.radPanel4.Controls.Add(this.lblSAServerCharge);
            this.radPanel4.Controls.Add(this.txtSAServerAmount);
            this.radPanel4.Controls.Add(this.lblSAServerMileage);
            this.radPanel4.Controls.Add(this.txtSAServerMileage);
            this.radPanel4.Controls.Add(this.radLabel24);
            this.radPanel4.Controls.Add(this.txtSAFinalAmount);
            this.radPanel4.Controls.Add(this.radLabel27);
            this.radPanel4.Controls.Add(this.dtpSAInvoiceDate);
            this.radPanel4.Controls.Add(this.radLabel29);
            this.radPanel4.Controls.Add(this.dtpSAAffidavitDate);
            this.radPanel4.Controls.Add(this.chkSAWOInvoiced);
            this.radPanel4.Controls.Add(this.chkSAWOInvoicePaid);
            this.radPanel4.Controls.Add(this.lblSALastPaymentDate);
            this.radPanel4.Controls.Add(this.lblSALastPaymentAmount);
            this.radPanel4.Controls.Add(this.lblSALastReferenceNumber);
            this.radPanel4.Controls.Add(this.lblSARemainingBalance);
            this.radPanel4.Controls.Add(this.ddlSAServerPay);
            this.radPanel4.Controls.Add(this.lblSAServerPaymentDate);
            this.radPanel4.Controls.Add(this.lblSAServerPaymentAmount);
            this.radPanel4.Controls.Add(this.lblSAServerReferenceNumber);
            this.radPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel4.Name = "radPanel4";
            this.radPanel4.TabIndex = 0;
            // 
            // radLabel14
            // 
            this.radLabel14.Location = new System.Drawing.Point(5, 5);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(100, 18);
            this.radLabel14.TabIndex = 0;
            this.radLabel14.Text = "Charges";
            // 
            // gridSABilling
            // 
            this.gridSABilling.Location = new System.Drawing.Point(5, 25);
            this.gridSABilling.Name = "gridSABilling";
            this.gridSABilling.Size = new System.Drawing.Size(300, 150);
            this.gridSABilling.TabIndex = 1;
            this.gridSABilling.Enter += this.gridSABilling_Enter;
            // 
            // lblSAServerCharge
            // 
            this.lblSAServerCharge.Location = new System.Drawing.Point(315, 27);
            this.lblSAServerCharge.Name = "lblSAServerCharge";
            this.lblSAServerCharge.Size = new System.Drawing.Size(90, 18);
            this.lblSAServerCharge.TabIndex = 2;
            this.lblSAServerCharge.Text = "Server Charge";
            // 
            // txtSAServerAmount
            // 
            this.txtSAServerAmount.Location = new System.Drawing.Point(410, 25);
            this.txtSAServerAmount.Name = "txtSAServerAmount";
            this.txtSAServerAmount.Size = new System.Drawing.Size(120, 20);
            this.txtSAServerAmount.TabIndex = 3;
            this.txtSAServerAmount.TextChanged += this.TxtSaBillingTextChanged;
            // 
            // lblSAServerMileage
            // 
            this.lblSAServerMileage.Location = new System.Drawing.Point(315, 51);
            this.lblSAServerMileage.Name = "lblSAServerMileage";
            this.lblSAServerMileage.Size = new System.Drawing.Size(90, 18);
            this.lblSAServerMileage.TabIndex = 4;
            this.lblSAServerMileage.Text = "Server Mileage";
            // 
            // txtSAServerMileage
            // 
            this.txtSAServerMileage.Location = new System.Drawing.Point(410, 49);
            this.txtSAServerMileage.Name = "txtSAServerMileage";
            this.txtSAServerMileage.Size = new System.Drawing.Size(120, 20);
            this.txtSAServerMileage.TabIndex = 5;
            this.txtSAServerMileage.TextChanged += this.TxtSaBillingTextChanged;
            // 
            // radLabel24
            // 
            this.radLabel24.Location = new System.Drawing.Point(315, 75);
            this.radLabel24.Name = "radLabel24";
            this.radLabel24.Size = new System.Drawing.Size(90, 18);
            this.radLabel24.TabIndex = 6;
            this.radLabel24.Text = "Final Amount";
            // 
            // txtSAFinalAmount
            // 
            this.txtSAFinalAmount.Location = new System.Drawing.Point(410, 73);
            this.txtSAFinalAmount.Name = "txtSAFinalAmount";
            this.txtSAFinalAmount.Size = new System.Drawing.Size(120, 20);
            this.txtSAFinalAmount.TabIndex = 7;
            this.txtSAFinalAmount.TextChanged += this.TxtSaBillingTextChanged;
            // 
            // radLabel27
            // 
            this.radLabel27.Location = new System.Drawing.Point(315, 99);
            this.radLabel27.Name = "radLabel27";
            this.radLabel27.Size = new System.Drawing.Size(90, 18);
            this.radLabel27.TabIndex = 8;
            this.radLabel27.Text = "Invoice Date";
            // 
            // dtpSAInvoiceDate
            // 
            this.dtpSAInvoiceDate.Location = new System.Drawing.Point(410, 97);
            this.dtpSAInvoiceDate.Name = "dtpSAInvoiceDate";
            this.dtpSAInvoiceDate.Size = new System.Drawing.Size(120, 22);
            this.dtpSAInvoiceDate.TabIndex = 9;
            this.dtpSAInvoiceDate.DateChanged += this.dtpSABillingDate_DateChanged;
            this.dtpSAInvoiceDate.InvalidDateEntered += this.DtpSaInvalidDateEntered;
            this.dtpSAInvoiceDate.DateTextBoxValidated += this.DtpSaValidatedDate;
            // 
            // radLabel29
            // 
            this.radLabel29.Location = new System.Drawing.Point(315, 123);
            this.radLabel29.Name = "radLabel29";
            this.radLabel29.Size = new System.Drawing.Size(90, 18);
            this.radLabel29.TabIndex = 10;
            this.radLabel29.Text = "Affidavit Date";
            // 
            // dtpSAAffidavitDate
            // 
            this.dtpSAAffidavitDate.Location = new System.Drawing.Point(410, 121);
            this.dtpSAAffidavitDate.Name = "dtpSAAffidavitDate";
            this.dtpSAAffidavitDate.Size = new System.Drawing.Size(120, 22);
            this.dtpSAAffidavitDate.TabIndex = 11;
            this.dtpSAAffidavitDate.DateChanged += this.dtpSABillingDate_DateChanged;
            this.dtpSAAffidavitDate.InvalidDateEntered += this.DtpSaInvalidDateEntered;
            this.dtpSAAffidavitDate.DateTextBoxValidated += this.DtpSaValidatedDate;
            // 
            // chkSAWOInvoiced
            // 
            this.chkSAWOInvoiced.Enabled = false;
            this.chkSAWOInvoiced.Location = new System.Drawing.Point(315, 150);
            this.chkSAWOInvoiced.Name = "chkSAWOInvoiced";
            this.chkSAWOInvoiced.Size = new System.Drawing.Size(90, 18);
            this.chkSAWOInvoiced.TabIndex = 12;
            this.chkSAWOInvoiced.Text = "Invoiced";
            // 
            // chkSAWOInvoicePaid
            // 
            this.chkSAWOInvoicePaid.Enabled = false;
            this.chkSAWOInvoicePaid.Location = new System.Drawing.Point(410, 150);
            this.chkSAWOInvoicePaid.Name = "chkSAWOInvoicePaid";
            this.chkSAWOInvoicePaid.Size = new System.Drawing.Size(90, 18);
            this.chkSAWOInvoicePaid.TabIndex = 13;
            this.chkSAWOInvoicePaid.Text = "Paid";
            // 
            // lblSALastPaymentDate
            // 
            this.lblSALastPaymentDate.Location = new System.Drawing.Point(5, 182);
            this.lblSALastPaymentDate.Name = "lblSALastPaymentDate";
            this.lblSALastPaymentDate.Size = new System.Drawing.Size(160, 18);
            this.lblSALastPaymentDate.TabIndex = 14;
            this.lblSALastPaymentDate.Text = "";
            // 
            // lblSALastPaymentAmount
            // 
            this.lblSALastPaymentAmount.Location = new System.Drawing.Point(170, 182);
            this.lblSALastPaymentAmount.Name = "lblSALastPaymentAmount";
            this.lblSALastPaymentAmount.Size = new System.Drawing.Size(160, 18);
            this.lblSALastPaymentAmount.TabIndex = 15;
            this.lblSALastPaymentAmount.Text = "";
            // 
            // lblSALastReferenceNumber
            // 
            this.lblSALastReferenceNumber.Location = new System.Drawing.Point(335, 182);
            this.lblSALastReferenceNumber.Name = "lblSALastReferenceNumber";
            this.lblSALastReferenceNumber.Size = new System.Drawing.Size(120, 18);
            this.lblSALastReferenceNumber.TabIndex = 16;
            this.lblSALastReferenceNumber.Text = "";
            // 
            // lblSARemainingBalance
            // 
            this.lblSARemainingBalance.Location = new System.Drawing.Point(460, 182);
            this.lblSARemainingBalance.Name = "lblSARemainingBalance";
            this.lblSARemainingBalance.Size = new System.Drawing.Size(100, 18);
            this.lblSARemainingBalance.TabIndex = 17;
            this.lblSARemainingBalance.Text = "";
            // 
            // ddlSAServerPay
            // 
            this.ddlSAServerPay.Location = new System.Drawing.Point(5, 206);
            this.ddlSAServerPay.Name = "ddlSAServerPay";
            this.ddlSAServerPay.Size = new System.Drawing.Size(160, 20);
            this.ddlSAServerPay.TabIndex = 18;
            this.ddlSAServerPay.SelectedIndexChanged += this.DdlSaServerPaySelectedIndexChanged;
            // 
            // lblSAServerPaymentDate
            // 
            this.lblSAServerPaymentDate.Location = new System.Drawing.Point(170, 208);
            this.lblSAServerPaymentDate.Name = "lblSAServerPaymentDate";
            this.lblSAServerPaymentDate.Size = new System.Drawing.Size(120, 18);
            this.lblSAServerPaymentDate.TabIndex = 19;
            this.lblSAServerPaymentDate.Text = "";
            // 
            // lblSAServerPaymentAmount
            // 
            this.lblSAServerPaymentAmount.Location = new System.Drawing.Point(295, 208);
            this.lblSAServerPaymentAmount.Name = "lblSAServerPaymentAmount";
            this.lblSAServerPaymentAmount.Size = new System.Drawing.Size(120, 18);
            this.lblSAServerPaymentAmount.TabIndex = 20;
            this.lblSAServerPaymentAmount.Text = "";
            // 
            // lblSAServerReferenceNumber
            // 
            this.lblSAServerReferenceNumber.Location = new System.Drawing.Point(420, 208);
            this.lblSAServerReferenceNumber.Name = "lblSAServerReferenceNumber";
            this.lblSAServerReferenceNumber.Size = new System.Drawing.Size(140, 18);
            this.lblSAServerReferenceNumber.TabIndex = 21;
            this.lblSAServerReferenceNumber.Text = "";
            // 
            // pnlSATopAttemptBar
            // 
            this.pnlSATopAttemptBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSATopAttemptBar.Name = "pnlSATopAttemptBar";
            this.pnlSATopAttemptBar.Size = new System.Drawing.Size(570, 24);
            this.pnlSATopAttemptBar.TabIndex = 0;
            this.pnlSATopAttemptBar.Text = "Service Attempts";
            // 
            // tlpAttempts
            // 
            this.tlpAttempts.AutoScroll = true;
            this.tlpAttempts.ColumnCount = 2;
            this.tlpAttempts.RowCount = 2;
            this.tlpAttempts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAttempts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpAttempts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpAttempts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpAttempts.Controls.Add(this.ucServiceAttempt1, 0, 0);
            this.tlpAttempts.Controls.Add(this.btnSAAddAttempt, 1, 1);
            this.tlpAttempts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAttempts.Name = "tlpAttempts";
            this.tlpAttempts.TabIndex = 1;
            // 
            // ucServiceAttempt1
            // 
            this.ucServiceAttempt1.AttemptNumber = "1";
            this.ucServiceAttempt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucServiceAttempt1.Name = "ucServiceAttempt1";
            this.ucServiceAttempt1.Size = new System.Drawing.Size(460, 83);
            this.ucServiceAttempt1.TabIndex = 0;
            this.ucServiceAttempt1.StandardNoteClick += this.BtnSaStdText1Click;
            this.ucServiceAttempt1.TimeChanged += this.ServiceAttempt_TimeChanged;
            this.ucServiceAttempt1.DateChanged += this.ServiceAttempt_DateChanged;
            this.ucServiceAttempt1.StandardNoteChanged += this.TxtSaAllTextChanged;
            this.ucServiceAttempt1.GpsReasonChanged += this.TxtSaAllTextChanged;
            this.ucServiceAttempt1.DeleteAttemptClick += this.ucServiceAttempt1_DeleteAttemptClick;
            // 
            // btnSAAddAttempt
            // 
            this.btnSAAddAttempt.Name = "btnSAAddAttempt";
            this.btnSAAddAttempt.Size = new System.Drawing.Size(90, 24);
            this.btnSAAddAttempt.TabIndex = 1;
            this.btnSAAddAttempt.Text = "Add Attempt";
            this.btnSAAddAttempt.Click += this.BtnSaAddAttemptClick;
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.TabIndex = 0;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.radSplitContainer2);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.Size = new System.Drawing.Size(440, 600);
            this.splitPanel1.TabIndex = 0;
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radPanel3);
            this.splitPanel2.Controls.Add(this.poPdfToolbar1);
            this.splitPanel2.Controls.Add(this.poImageToolbar1);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.Size = new System.Drawing.Size(600, 600);
            this.splitPanel2.TabIndex = 1;
            // 
            // radSplitContainer2
            // 
            this.radSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer2.Controls.Add(this.splitPanel3);
            this.radSplitContainer2.Controls.Add(this.splitPanel4);
            this.radSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer2.Name = "radSplitContainer2";
            this.radSplitContainer2.TabIndex = 0;
            // 
            // splitPanel3
            // 
            this.splitPanel3.Controls.Add(this.btnATNewAttachment);
            this.splitPanel3.Controls.Add(this.btnATImport);
            this.splitPanel3.Controls.Add(this.btnATView);
            this.splitPanel3.Controls.Add(this.btnATDelete);
            this.splitPanel3.Controls.Add(this.btnSaveFile);
            this.splitPanel3.Controls.Add(this.lbATAttachments);
            this.splitPanel3.Name = "splitPanel3";
            this.splitPanel3.Size = new System.Drawing.Size(440, 330);
            this.splitPanel3.TabIndex = 0;
            // 
            // splitPanel4
            // 
            this.splitPanel4.Controls.Add(this.radLabel12);
            this.splitPanel4.Controls.Add(this.txtATWorkOrderNumber);
            this.splitPanel4.Controls.Add(this.radLabel17);
            this.splitPanel4.Controls.Add(this.ddlATPersonToServe);
            this.splitPanel4.Controls.Add(this.radLabel19);
            this.splitPanel4.Controls.Add(this.ddlATDocumentType);
            this.splitPanel4.Controls.Add(this.radLabel20);
            this.splitPanel4.Controls.Add(this.txtATTitle);
            this.splitPanel4.Controls.Add(this.radLabel21);
            this.splitPanel4.Controls.Add(this.txtATNotes);
            this.splitPanel4.Name = "splitPanel4";
            this.splitPanel4.Size = new System.Drawing.Size(440, 270);
            this.splitPanel4.TabIndex = 1;
            // 
            // btnATNewAttachment
            // 
            this.btnATNewAttachment.Location = new System.Drawing.Point(5, 5);
            this.btnATNewAttachment.Name = "btnATNewAttachment";
            this.btnATNewAttachment.Size = new System.Drawing.Size(80, 24);
            this.btnATNewAttachment.TabIndex = 0;
            this.btnATNewAttachment.Text = "Scan";
            this.btnATNewAttachment.Click += this.BtnAtScanNowClick;
            // 
            // btnATImport
            // 
            this.btnATImport.Location = new System.Drawing.Point(90, 5);
            this.btnATImport.Name = "btnATImport";
            this.btnATImport.Size = new System.Drawing.Size(80, 24);
            this.btnATImport.TabIndex = 1;
            this.btnATImport.Text = "Import";
            this.btnATImport.Click += this.BtnAtImportNowClick;
            // 
            // btnATView
            // 
            this.btnATView.Location = new System.Drawing.Point(175, 5);
            this.btnATView.Name = "btnATView";
            this.btnATView.Size = new System.Drawing.Size(80, 24);
            this.btnATView.TabIndex = 2;
            this.btnATView.Text = "View";
            this.btnATView.Click += this.BtnAtViewClick;
            // 
            // btnATDelete
            // 
            this.btnATDelete.Location = new System.Drawing.Point(260, 5);
            this.btnATDelete.Name = "btnATDelete";
            this.btnATDelete.Size = new System.Drawing.Size(80, 24);
            this.btnATDelete.TabIndex = 3;
            this.btnATDelete.Text = "Delete";
            this.btnATDelete.Click += this.BtnAtDeleteClick;
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Location = new System.Drawing.Point(345, 5);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(80, 24);
            this.btnSaveFile.TabIndex = 4;
            this.btnSaveFile.Text = "Save File";
            this.btnSaveFile.Click += this.BtnSaveFileClick;
            // 
            // lbATAttachments
            // 
            this.lbATAttachments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbATAttachments.Location = new System.Drawing.Point(5, 35);
            this.lbATAttachments.Name = "lbATAttachments";
            this.lbATAttachments.Size = new System.Drawing.Size(425, 285);
            this.lbATAttachments.TabIndex = 5;
            this.lbATAttachments.SelectedIndexChanging += this.LbAtAttachmentsSelectedIndexChanging;
            this.lbATAttachments.SelectedIndexChanged += this.LbAtAttachmentsSelectedIndexChanged;
            // 
            // radLabel12
            // 
            this.radLabel12.Location = new System.Drawing.Point(10, 24);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(100, 18);
            this.radLabel12.TabIndex = 0;
            this.radLabel12.Text = "Work Order #";
            // 
            // txtATWorkOrderNumber
            // 
            this.txtATWorkOrderNumber.IsReadOnly = true;
            this.txtATWorkOrderNumber.Location = new System.Drawing.Point(115, 22);
            this.txtATWorkOrderNumber.Name = "txtATWorkOrderNumber";
            this.txtATWorkOrderNumber.Size = new System.Drawing.Size(150, 20);
            this.txtATWorkOrderNumber.TabIndex = 1;
            // 
            // radLabel17
            // 
            this.radLabel17.Location = new System.Drawing.Point(10, 50);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(100, 18);
            this.radLabel17.TabIndex = 2;
            this.radLabel17.Text = "Person To Serve";
            // 
            // ddlATPersonToServe
            // 
            this.ddlATPersonToServe.Location = new System.Drawing.Point(115, 48);
            this.ddlATPersonToServe.Name = "ddlATPersonToServe";
            this.ddlATPersonToServe.Size = new System.Drawing.Size(280, 20);
            this.ddlATPersonToServe.TabIndex = 3;
            this.ddlATPersonToServe.TextChanged += this.TxtAtFormTextChanged;
            this.ddlATPersonToServe.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // radLabel19
            // 
            this.radLabel19.Location = new System.Drawing.Point(10, 76);
            this.radLabel19.Name = "radLabel19";
            this.radLabel19.Size = new System.Drawing.Size(100, 18);
            this.radLabel19.TabIndex = 4;
            this.radLabel19.Text = "Document Type";
            // 
            // ddlATDocumentType
            // 
            this.ddlATDocumentType.Location = new System.Drawing.Point(115, 74);
            this.ddlATDocumentType.Name = "ddlATDocumentType";
            this.ddlATDocumentType.Size = new System.Drawing.Size(280, 20);
            this.ddlATDocumentType.TabIndex = 5;
            this.ddlATDocumentType.TextChanged += this.TxtAtFormTextChanged;
            this.ddlATDocumentType.DropDownListElement.TextBox.KeyPress += this.TxtGenericKeyPress;
            // 
            // radLabel20
            // 
            this.radLabel20.Location = new System.Drawing.Point(10, 102);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(100, 18);
            this.radLabel20.TabIndex = 6;
            this.radLabel20.Text = "Title";
            // 
            // txtATTitle
            // 
            this.txtATTitle.Location = new System.Drawing.Point(115, 100);
            this.txtATTitle.Name = "txtATTitle";
            this.txtATTitle.Size = new System.Drawing.Size(280, 20);
            this.txtATTitle.TabIndex = 7;
            this.txtATTitle.TextChanged += this.TxtAtFormTextChanged;
            // 
            // radLabel21
            // 
            this.radLabel21.Location = new System.Drawing.Point(10, 128);
            this.radLabel21.Name = "radLabel21";
            this.radLabel21.Size = new System.Drawing.Size(100, 18);
            this.radLabel21.TabIndex = 8;
            this.radLabel21.Text = "Notes";
            // 
            // txtATNotes
            // 
            this.txtATNotes.Multiline = true;
            this.txtATNotes.Location = new System.Drawing.Point(115, 126);
            this.txtATNotes.Name = "txtATNotes";
            this.txtATNotes.Size = new System.Drawing.Size(280, 80);
            this.txtATNotes.TabIndex = 9;
            this.txtATNotes.TextChanged += this.TxtAtFormTextChanged;
            // 
            // radPanel3
            // 
            this.radPanel3.AutoScroll = true;
            this.radPanel3.Controls.Add(this.pdfViewer1);
            this.radPanel3.Controls.Add(this.picImageViewer);
            this.radPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel3.Name = "radPanel3";
            this.radPanel3.TabIndex = 0;
            // 
            // pdfViewer1
            // 
            this.pdfViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer1.Name = "pdfViewer1";
            this.pdfViewer1.TabIndex = 0;
            this.pdfViewer1.DocumentLoaded += this.pdfViewer1_DocumentLoaded;
            this.pdfViewer1.CurrentPageChanged += this.pdfViewer1_CurrentPageChanged;
            // 
            // picImageViewer
            // 
            this.picImageViewer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picImageViewer.TabStop = false;
            this.picImageViewer.Location = new System.Drawing.Point(0, 0);
            this.picImageViewer.Name = "picImageViewer";
            this.picImageViewer.Size = new System.Drawing.Size(100, 100);
            this.picImageViewer.TabIndex = 1;
            this.picImageViewer.Click += this.picImageViewer_Click;
            this.picImageViewer.Paint += this.picImageViewer_Paint;
            // 
            // poPdfToolbar1
            // 
            this.poPdfToolbar1.pdfViewer = this.pdfViewer1;
            this.poPdfToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.poPdfToolbar1.Name = "poPdfToolbar1";
            this.poPdfToolbar1.Size = new System.Drawing.Size(600, 27);
            this.poPdfToolbar1.TabIndex = 1;
            // 
            // poImageToolbar1
            // 
            this.poImageToolbar1.picImageViewer = this.picImageViewer;
            this.poImageToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.poImageToolbar1.Name = "poImageToolbar1";
            this.poImageToolbar1.Size = new System.Drawing.Size(600, 27);
            this.poImageToolbar1.TabIndex = 2;
            // 
            // FrmWorkOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1070, 760);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.radCommandBar);
            this.KeyPreview = true;
            this.Name = "FrmWorkOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Work Order";
            this.ThemeName = "Windows7";
            this.Load += this.FrmWorkOrderTabLoad;
            this.Shown += this.FrmWorkOrderTabShown;
            this.FormClosing += this.FrmWorkOrderTabFormClosing;
            this.KeyDown += this.FrmWorkOrderTabKeyDown;
            this.KeyPress += this.FrmWorkOrderTabKeyPress;
            this.KeyUp += this.FrmWorkOrderTabKeyUp;
            this.radPanel3.ResumeLayout(false);
            this.splitPanel4.ResumeLayout(false);
            this.splitPanel3.ResumeLayout(false);
            this.radSplitContainer2.ResumeLayout(false);
            this.splitPanel2.ResumeLayout(false);
            this.splitPanel1.ResumeLayout(false);
            this.radSplitContainer1.ResumeLayout(false);
            this.tlpAttempts.ResumeLayout(false);
            this.radPanel4.ResumeLayout(false);
            this.splitPanel8.ResumeLayout(false);
            this.splitPanel7.ResumeLayout(false);
            this.radSplitContainer4.ResumeLayout(false);
            this.gbSAServiceInformation.ResumeLayout(false);
            this.splitPanel6.ResumeLayout(false);
            this.splitPanel5.ResumeLayout(false);
            this.radSplitContainer3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbMiscellaneous.ResumeLayout(false);
            this.tlpProcessServer.ResumeLayout(false);
            this.gbProcessServer.ResumeLayout(false);
            this.tlpPTSAddress.ResumeLayout(false);
            this.tlpPersonToServe.ResumeLayout(false);
            this.gbPTS.ResumeLayout(false);
            this.gbWorkOrderAttributes.ResumeLayout(false);
            this.gbDates.ResumeLayout(false);
            this.gbFirmInfo.ResumeLayout(false);
            this.gbPrimary.ResumeLayout(false);
            this.PanelContainer.ResumeLayout(false);
            this.radPageViewPageAttachments.ResumeLayout(false);
            this.radPageViewPageSA.ResumeLayout(false);
            this.radPageViewPageWO.ResumeLayout(false);
            this.radPageViewMain.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
