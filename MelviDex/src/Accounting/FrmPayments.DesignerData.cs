/*
 * Lays out the Apply Payments form and wires its events: a command bar with a close button, a
 * Filters group box, a payment entry panel, a totals panel with the Apply Payment button, the
 * results grid and a status strip. The fields hold each control for the handlers in the other part
 * of this class, which also builds the grid's columns at run time. Controls are added to the form
 * in reverse docking order, so the Fill-docked grid is laid out last and takes only the space the
 * top and bottom panels leave.
 */
namespace MelviDex.Accounting
{
    partial class FrmPayments
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.RadStatusStrip ssStatusBar;
        /// <summary>
        /// Bound at run time with AutoGenerateColumns off, so every column comes from PopulateGrid;
        /// the column names it assigns are the keys that the formatting, value and sort handlers
        /// test.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView gvSearchResults;
        /// <summary>
        /// Status strip label that is visible only while the form holds unsaved grid changes.
        /// </summary>
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlClient;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtWorkOrderNumber;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtEndDate;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtStartDate;
        private Telerik.WinControls.UI.RadPanel pnlPayment;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtReference;
        /// <summary>
        /// Numeric entry with mask F2, starting at 0.00; its Validating and Validated handlers
        /// switch the form between following the selected rows and distributing a fixed payment
        /// total.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtPaymentAmount;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtPaymentDate;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlPaymentTypes;
        private Telerik.WinControls.UI.RadLabel lblReference;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtMemo;
        private Telerik.WinControls.UI.RadButton btnAutoSelect;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadButton btnApplyPayment;
        private Telerik.WinControls.UI.RadLabel lblAmountApplied;
        private Telerik.WinControls.UI.RadLabel lblAmountRemaining;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIncludePenalties;
        /// <summary>
        /// Created with the components container, so Dispose releases it; it shows errors for the
        /// payment amount and for grid edits.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtDefendant;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtPlaintiff;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkIncludeNonInvoices;
        private Telerik.WinControls.UI.RadButton btnSelectAll;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtCaseNumber;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtFirmNumber;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel13;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent creates components before the error provider registers with it;
            // the null check covers disposal before that has happened.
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.ssStatusBar = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtCaseNumber = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtFirmNumber = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.chkIncludeNonInvoices = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.txtDefendant = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtPlaintiff = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.ddlClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.dtEndDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.txtWorkOrderNumber = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.dtStartDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.pnlPayment = new Telerik.WinControls.UI.RadPanel();
            this.btnSelectAll = new Telerik.WinControls.UI.RadButton();
            this.chkIncludePenalties = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.dtPaymentDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.btnAutoSelect = new Telerik.WinControls.UI.RadButton();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.txtMemo = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtReference = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtPaymentAmount = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.ddlPaymentTypes = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.lblReference = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.btnApplyPayment = new Telerik.WinControls.UI.RadButton();
            this.lblAmountApplied = new Telerik.WinControls.UI.RadLabel();
            this.lblAmountRemaining = new Telerik.WinControls.UI.RadLabel();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaseNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirmNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeNonInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefendant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaintiff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkOrderNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPayment)).BeginInit();
            this.pnlPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludePenalties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAutoSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPaymentTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountApplied)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountRemaining)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(900, 30);
            this.radCommandBar1.TabIndex = 5;
            this.radCommandBar1.Text = "Court Maintenance";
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
            this.commandBarStripElement1.DisplayName = "Client Menu";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdClose
            // 
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close Form";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.ToolTipText = "Close the form";
            this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
            // 
            // ssStatusBar
            // 
            this.ssStatusBar.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.ssStatusBar.Location = new System.Drawing.Point(0, 579);
            this.ssStatusBar.Name = "ssStatusBar";
            this.ssStatusBar.Size = new System.Drawing.Size(900, 26);
            this.ssStatusBar.TabIndex = 4;
            this.ssStatusBar.Text = "radStatusStrip1";
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.lblEditStatus.Name = "lblEditStatus";
            this.ssStatusBar.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.AutoSizeRows = true;
            this.gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSearchResults.EnableHotTracking = false;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 238);
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            this.gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            this.gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowDeleteRow = false;
            this.gvSearchResults.MasterTemplate.AllowDragToGroup = false;
            this.gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            this.gvSearchResults.MasterTemplate.EnableAlternatingRowColor = true;
            this.gvSearchResults.MasterTemplate.EnableGrouping = false;
            this.gvSearchResults.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            this.gvSearchResults.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvSearchResults.Name = "gvSearchResults";
            this.gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvSearchResults.ShowGroupPanel = false;
            this.gvSearchResults.Size = new System.Drawing.Size(900, 266);
            this.gvSearchResults.TabIndex = 2;
            this.gvSearchResults.ThemeName = "Windows7";
            this.gvSearchResults.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gvSearchResults_CellFormatting);
            this.gvSearchResults.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gvSearchResults_ViewCellFormatting);
            this.gvSearchResults.ValueChanged += new System.EventHandler(this.gvSearchResults_ValueChanged);
            this.gvSearchResults.CellValidating += new Telerik.WinControls.UI.CellValidatingEventHandler(this.gvSearchResults_CellValidating);
            this.gvSearchResults.SortChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gvSearchResults_SortChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.txtCaseNumber);
            this.radGroupBox1.Controls.Add(this.txtFirmNumber);
            this.radGroupBox1.Controls.Add(this.radLabel14);
            this.radGroupBox1.Controls.Add(this.radLabel13);
            this.radGroupBox1.Controls.Add(this.chkIncludeNonInvoices);
            this.radGroupBox1.Controls.Add(this.radLabel12);
            this.radGroupBox1.Controls.Add(this.radLabel7);
            this.radGroupBox1.Controls.Add(this.txtDefendant);
            this.radGroupBox1.Controls.Add(this.txtPlaintiff);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.radLabel4);
            this.radGroupBox1.Controls.Add(this.ddlClient);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.dtEndDate);
            this.radGroupBox1.Controls.Add(this.txtWorkOrderNumber);
            this.radGroupBox1.Controls.Add(this.dtStartDate);
            this.radGroupBox1.Controls.Add(this.btnSearch);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 30);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(900, 124);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // txtCaseNumber
            // 
            this.txtCaseNumber.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtCaseNumber.Location = new System.Drawing.Point(139, 83);
            this.txtCaseNumber.MaxLength = 40;
            this.txtCaseNumber.Name = "txtCaseNumber";
            this.txtCaseNumber.RootElement.UseDefaultDisabledPaint = false;
            this.txtCaseNumber.Size = new System.Drawing.Size(108, 20);
            this.txtCaseNumber.TabIndex = 5;
            this.txtCaseNumber.ThemeName = "Windows7";
            // 
            // txtFirmNumber
            // 
            this.txtFirmNumber.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtFirmNumber.Location = new System.Drawing.Point(12, 83);
            this.txtFirmNumber.MaxLength = 40;
            this.txtFirmNumber.Name = "txtFirmNumber";
            this.txtFirmNumber.RootElement.UseDefaultDisabledPaint = false;
            this.txtFirmNumber.Size = new System.Drawing.Size(108, 20);
            this.txtFirmNumber.TabIndex = 4;
            this.txtFirmNumber.ThemeName = "Windows7";
            // 
            // radLabel14
            // 
            this.radLabel14.BackColor = System.Drawing.Color.Transparent;
            this.radLabel14.Location = new System.Drawing.Point(139, 66);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(79, 16);
            this.radLabel14.TabIndex = 19;
            this.radLabel14.Text = "Case Number:";
            this.radLabel14.ThemeName = "Windows7";
            // 
            // radLabel13
            // 
            this.radLabel13.BackColor = System.Drawing.Color.Transparent;
            this.radLabel13.Location = new System.Drawing.Point(12, 65);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(75, 16);
            this.radLabel13.TabIndex = 18;
            this.radLabel13.Text = "Firm Number:";
            this.radLabel13.ThemeName = "Windows7";
            // 
            // chkIncludeNonInvoices
            // 
            this.chkIncludeNonInvoices.Location = new System.Drawing.Point(654, 83);
            this.chkIncludeNonInvoices.Name = "chkIncludeNonInvoices";
            this.chkIncludeNonInvoices.Size = new System.Drawing.Size(125, 16);
            this.chkIncludeNonInvoices.TabIndex = 8;
            this.chkIncludeNonInvoices.Text = "Include Non Invoices";
            this.chkIncludeNonInvoices.ThemeName = "Windows7";
            // 
            // radLabel12
            // 
            this.radLabel12.BackColor = System.Drawing.Color.Transparent;
            this.radLabel12.Location = new System.Drawing.Point(450, 65);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(62, 16);
            this.radLabel12.TabIndex = 17;
            this.radLabel12.Text = "Defendant:";
            this.radLabel12.ThemeName = "Windows7";
            // 
            // radLabel7
            // 
            this.radLabel7.BackColor = System.Drawing.Color.Transparent;
            this.radLabel7.Location = new System.Drawing.Point(262, 65);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(47, 16);
            this.radLabel7.TabIndex = 16;
            this.radLabel7.Text = "Plaintiff:";
            this.radLabel7.ThemeName = "Windows7";
            // 
            // txtDefendant
            // 
            this.txtDefendant.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtDefendant.Location = new System.Drawing.Point(450, 83);
            this.txtDefendant.MaxLength = 150;
            this.txtDefendant.Name = "txtDefendant";
            this.txtDefendant.RootElement.UseDefaultDisabledPaint = false;
            this.txtDefendant.Size = new System.Drawing.Size(176, 20);
            this.txtDefendant.TabIndex = 7;
            this.txtDefendant.ThemeName = "Windows7";
            // 
            // txtPlaintiff
            // 
            this.txtPlaintiff.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtPlaintiff.Location = new System.Drawing.Point(262, 83);
            this.txtPlaintiff.MaxLength = 150;
            this.txtPlaintiff.Name = "txtPlaintiff";
            this.txtPlaintiff.RootElement.UseDefaultDisabledPaint = false;
            this.txtPlaintiff.Size = new System.Drawing.Size(176, 20);
            this.txtPlaintiff.TabIndex = 6;
            this.txtPlaintiff.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.BackColor = System.Drawing.Color.Transparent;
            this.radLabel1.Location = new System.Drawing.Point(139, 23);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(56, 16);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Law Firm:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // radLabel4
            // 
            this.radLabel4.BackColor = System.Drawing.Color.Transparent;
            this.radLabel4.Location = new System.Drawing.Point(654, 23);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(56, 16);
            this.radLabel4.TabIndex = 11;
            this.radLabel4.Text = "End Date:";
            this.radLabel4.ThemeName = "Windows7";
            // 
            // ddlClient
            // 
            this.ddlClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlClient.LimitToText = false;
            this.ddlClient.Location = new System.Drawing.Point(139, 40);
            this.ddlClient.Name = "ddlClient";
            this.ddlClient.Size = new System.Drawing.Size(366, 20);
            this.ddlClient.TabIndex = 1;
            this.ddlClient.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.BackColor = System.Drawing.Color.Transparent;
            this.radLabel3.Location = new System.Drawing.Point(521, 23);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(60, 16);
            this.radLabel3.TabIndex = 8;
            this.radLabel3.Text = "Start Date:";
            this.radLabel3.ThemeName = "Windows7";
            // 
            // dtEndDate
            // 
            this.dtEndDate.CalendarDate = null;
            this.dtEndDate.Location = new System.Drawing.Point(654, 40);
            this.dtEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(114, 20);
            this.dtEndDate.TabIndex = 3;
            this.dtEndDate.ThemeName = "Windows7";
            // 
            // txtWorkOrderNumber
            // 
            this.txtWorkOrderNumber.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtWorkOrderNumber.Location = new System.Drawing.Point(12, 42);
            this.txtWorkOrderNumber.Name = "txtWorkOrderNumber";
            this.txtWorkOrderNumber.RootElement.UseDefaultDisabledPaint = false;
            this.txtWorkOrderNumber.Size = new System.Drawing.Size(108, 20);
            this.txtWorkOrderNumber.TabIndex = 0;
            this.txtWorkOrderNumber.ThemeName = "Windows7";
            this.txtWorkOrderNumber.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtWorkOrderNumber_TextChanging);
            // 
            // dtStartDate
            // 
            this.dtStartDate.CalendarDate = null;
            this.dtStartDate.Location = new System.Drawing.Point(521, 40);
            this.dtStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(114, 20);
            this.dtStartDate.TabIndex = 2;
            this.dtStartDate.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
            this.btnSearch.Location = new System.Drawing.Point(793, 36);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(95, 24);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "&Search";
            this.btnSearch.ThemeName = "Windows7";
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(12, 23);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(108, 16);
            this.radLabel2.TabIndex = 7;
            this.radLabel2.Text = "Work Order Number";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // pnlPayment
            // 
            this.pnlPayment.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlPayment.Controls.Add(this.btnSelectAll);
            this.pnlPayment.Controls.Add(this.chkIncludePenalties);
            this.pnlPayment.Controls.Add(this.dtPaymentDate);
            this.pnlPayment.Controls.Add(this.btnAutoSelect);
            this.pnlPayment.Controls.Add(this.radLabel9);
            this.pnlPayment.Controls.Add(this.txtMemo);
            this.pnlPayment.Controls.Add(this.txtReference);
            this.pnlPayment.Controls.Add(this.txtPaymentAmount);
            this.pnlPayment.Controls.Add(this.radLabel8);
            this.pnlPayment.Controls.Add(this.ddlPaymentTypes);
            this.pnlPayment.Controls.Add(this.lblReference);
            this.pnlPayment.Controls.Add(this.radLabel6);
            this.pnlPayment.Controls.Add(this.radLabel5);
            this.pnlPayment.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPayment.Location = new System.Drawing.Point(0, 154);
            this.pnlPayment.Name = "pnlPayment";
            this.pnlPayment.Size = new System.Drawing.Size(900, 84);
            this.pnlPayment.TabIndex = 1;
            this.pnlPayment.ThemeName = "Windows7";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(3, 54);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(83, 24);
            this.btnSelectAll.TabIndex = 18;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.ThemeName = "Windows7";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // chkIncludePenalties
            // 
            this.chkIncludePenalties.Location = new System.Drawing.Point(617, 34);
            this.chkIncludePenalties.Name = "chkIncludePenalties";
            this.chkIncludePenalties.Size = new System.Drawing.Size(174, 16);
            this.chkIncludePenalties.TabIndex = 5;
            this.chkIncludePenalties.Text = "Include Penalty on Auto Select";
            this.chkIncludePenalties.ThemeName = "Windows7";
            // 
            // dtPaymentDate
            // 
            this.dtPaymentDate.CalendarDate = null;
            this.dtPaymentDate.Location = new System.Drawing.Point(385, 30);
            this.dtPaymentDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtPaymentDate.Name = "dtPaymentDate";
            this.dtPaymentDate.Size = new System.Drawing.Size(114, 20);
            this.dtPaymentDate.TabIndex = 3;
            this.dtPaymentDate.ThemeName = "Windows7";
            // 
            // btnAutoSelect
            // 
            this.btnAutoSelect.Location = new System.Drawing.Point(783, 54);
            this.btnAutoSelect.Name = "btnAutoSelect";
            this.btnAutoSelect.Size = new System.Drawing.Size(97, 24);
            this.btnAutoSelect.TabIndex = 6;
            this.btnAutoSelect.Text = "Auto Select";
            this.btnAutoSelect.ThemeName = "Windows7";
            this.btnAutoSelect.Click += new System.EventHandler(this.btnAutoSelect_Click);
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(570, 6);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(41, 16);
            this.radLabel9.TabIndex = 17;
            this.radLabel9.Text = "Memo:";
            this.radLabel9.ThemeName = "Windows7";
            // 
            // txtMemo
            // 
            this.txtMemo.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtMemo.Location = new System.Drawing.Point(617, 6);
            this.txtMemo.MaxLength = 255;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.RootElement.UseDefaultDisabledPaint = false;
            this.txtMemo.Size = new System.Drawing.Size(263, 20);
            this.txtMemo.TabIndex = 4;
            this.txtMemo.ThemeName = "Windows7";
            // 
            // txtReference
            // 
            this.txtReference.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Normal;
            this.txtReference.Location = new System.Drawing.Point(385, 6);
            this.txtReference.MaxLength = 20;
            this.txtReference.Name = "txtReference";
            this.txtReference.RootElement.UseDefaultDisabledPaint = false;
            this.txtReference.Size = new System.Drawing.Size(170, 20);
            this.txtReference.TabIndex = 2;
            this.txtReference.ThemeName = "Windows7";
            // 
            // txtPaymentAmount
            // 
            this.txtPaymentAmount.Location = new System.Drawing.Point(110, 30);
            this.txtPaymentAmount.Mask = "F2";
            this.txtPaymentAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtPaymentAmount.Name = "txtPaymentAmount";
            this.txtPaymentAmount.RootElement.UseDefaultDisabledPaint = false;
            this.txtPaymentAmount.Size = new System.Drawing.Size(96, 20);
            this.txtPaymentAmount.TabIndex = 1;
            this.txtPaymentAmount.TabStop = false;
            this.txtPaymentAmount.Text = "0.00";
            this.txtPaymentAmount.ThemeName = "Windows7";
            this.txtPaymentAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtPaymentAmount_Validating);
            this.txtPaymentAmount.Validated += new System.EventHandler(this.txtPaymentAmount_Validated);
            // 
            // radLabel8
            // 
            this.radLabel8.AutoSize = false;
            this.radLabel8.Location = new System.Drawing.Point(298, 34);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(81, 16);
            this.radLabel8.TabIndex = 13;
            this.radLabel8.Text = "Payment Date:";
            this.radLabel8.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radLabel8.ThemeName = "Windows7";
            // 
            // ddlPaymentTypes
            // 
            this.ddlPaymentTypes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlPaymentTypes.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlPaymentTypes.LimitToText = false;
            this.ddlPaymentTypes.Location = new System.Drawing.Point(110, 6);
            this.ddlPaymentTypes.Name = "ddlPaymentTypes";
            this.ddlPaymentTypes.Size = new System.Drawing.Size(154, 20);
            this.ddlPaymentTypes.TabIndex = 0;
            this.ddlPaymentTypes.ThemeName = "Windows7";
            this.ddlPaymentTypes.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPaymentTypes_SelectedIndexChanged);
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = false;
            this.lblReference.Location = new System.Drawing.Point(270, 6);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(109, 16);
            this.lblReference.TabIndex = 10;
            this.lblReference.Text = "Reference #";
            this.lblReference.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReference.ThemeName = "Windows7";
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(12, 34);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(96, 16);
            this.radLabel6.TabIndex = 9;
            this.radLabel6.Text = "Payment Amount:";
            this.radLabel6.ThemeName = "Windows7";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(12, 12);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(82, 16);
            this.radLabel5.TabIndex = 8;
            this.radLabel5.Text = "Payment Type:";
            this.radLabel5.ThemeName = "Windows7";
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = System.Drawing.Color.AliceBlue;
            this.radPanel2.Controls.Add(this.btnApplyPayment);
            this.radPanel2.Controls.Add(this.lblAmountApplied);
            this.radPanel2.Controls.Add(this.lblAmountRemaining);
            this.radPanel2.Controls.Add(this.radLabel11);
            this.radPanel2.Controls.Add(this.radLabel10);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel2.Location = new System.Drawing.Point(0, 504);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(900, 75);
            this.radPanel2.TabIndex = 3;
            this.radPanel2.ThemeName = "Windows7";
            // 
            // btnApplyPayment
            // 
            this.btnApplyPayment.Location = new System.Drawing.Point(770, 45);
            this.btnApplyPayment.Name = "btnApplyPayment";
            this.btnApplyPayment.Size = new System.Drawing.Size(110, 24);
            this.btnApplyPayment.TabIndex = 0;
            this.btnApplyPayment.Text = "Apply Payment";
            this.btnApplyPayment.ThemeName = "Windows7";
            this.btnApplyPayment.Click += new System.EventHandler(this.btnApplyPayment_Click);
            // 
            // lblAmountApplied
            // 
            this.lblAmountApplied.AutoSize = false;
            this.lblAmountApplied.BorderVisible = true;
            this.lblAmountApplied.Location = new System.Drawing.Point(647, 3);
            this.lblAmountApplied.Name = "lblAmountApplied";
            this.lblAmountApplied.Size = new System.Drawing.Size(106, 20);
            this.lblAmountApplied.TabIndex = 17;
            this.lblAmountApplied.Text = "$ 0.00";
            this.lblAmountApplied.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAmountApplied.ThemeName = "Windows7";
            // 
            // lblAmountRemaining
            // 
            this.lblAmountRemaining.AutoSize = false;
            this.lblAmountRemaining.BorderVisible = true;
            this.lblAmountRemaining.Location = new System.Drawing.Point(647, 28);
            this.lblAmountRemaining.Name = "lblAmountRemaining";
            this.lblAmountRemaining.Size = new System.Drawing.Size(106, 20);
            this.lblAmountRemaining.TabIndex = 16;
            this.lblAmountRemaining.Text = "$ 0.00";
            this.lblAmountRemaining.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAmountRemaining.ThemeName = "Windows7";
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(535, 28);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(106, 16);
            this.radLabel11.TabIndex = 15;
            this.radLabel11.Text = "Amount Remaining:";
            this.radLabel11.ThemeName = "Windows7";
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(548, 6);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(89, 16);
            this.radLabel10.TabIndex = 14;
            this.radLabel10.Text = "Amount Applied:";
            this.radLabel10.ThemeName = "Windows7";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 605);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.pnlPayment);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.ssStatusBar);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmPayments";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Apply Payments";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProcessInvoicesFormClosing);
            this.Load += new System.EventHandler(this.FrmProcessInvoicesLoad);
            this.Shown += new System.EventHandler(this.FrmProcessInvoices_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaseNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirmNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeNonInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefendant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaintiff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkOrderNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPayment)).EndInit();
            this.pnlPayment.ResumeLayout(false);
            this.pnlPayment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludePenalties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAutoSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPaymentTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountApplied)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountRemaining)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
