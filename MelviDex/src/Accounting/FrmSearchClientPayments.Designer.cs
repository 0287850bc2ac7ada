namespace MelviDex.Accounting
{
    partial class FrmSearchClientPayments
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.ssStatusBar = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblTopMessage = new Telerik.WinControls.UI.RadLabel();
            this.ddlPaymentType = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtReference = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtWorkOrderNumber = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.dtPaymentDateStart = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.lblPaymentDate = new Telerik.WinControls.UI.RadLabel();
            this.ddlClient = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.btnVoidPayments = new Telerik.WinControls.UI.RadButton();
            this.dtPaymentDateEnd = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTopMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkOrderNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnVoidPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(836, 30);
            this.radCommandBar1.TabIndex = 4;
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
            this.cmdClose.AccessibleDescription = "Close Form";
            this.cmdClose.AccessibleName = "Close Form";
            this.cmdClose.DisplayName = "Close Form";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close Form";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.ToolTipText = "Close the form";
            this.cmdClose.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // ssStatusBar
            // 
            this.ssStatusBar.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.ssStatusBar.Location = new System.Drawing.Point(0, 485);
            this.ssStatusBar.Name = "ssStatusBar";
            this.ssStatusBar.Size = new System.Drawing.Size(836, 26);
            this.ssStatusBar.TabIndex = 3;
            this.ssStatusBar.Text = "radStatusStrip1";
            this.ssStatusBar.ThemeName = "Windows7";
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.AccessibleDescription = "Modified";
            this.lblEditStatus.AccessibleName = "Modified";
            this.lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.lblEditStatus.Name = "lblEditStatus";
            this.ssStatusBar.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            this.lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.AutoSizeRows = true;
            this.gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSearchResults.EnableFastScrolling = true;
            this.gvSearchResults.EnableHotTracking = false;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 150);
            // 
            // 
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
            this.gvSearchResults.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.CellSelect;
            this.gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            this.gvSearchResults.MasterTemplate.ShowHeaderCellButtons = true;
            this.gvSearchResults.MasterTemplate.ShowRowHeaderColumn = false;
            this.gvSearchResults.Name = "gvSearchResults";
            this.gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvSearchResults.ShowGroupPanel = false;
            this.gvSearchResults.ShowHeaderCellButtons = true;
            this.gvSearchResults.Size = new System.Drawing.Size(836, 285);
            this.gvSearchResults.TabIndex = 1;
            this.gvSearchResults.ThemeName = "Windows7";
            this.gvSearchResults.ViewRowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.GvSearchResultsViewRowFormatting);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radLabel5);
            this.radGroupBox1.Controls.Add(this.dtPaymentDateEnd);
            this.radGroupBox1.Controls.Add(this.lblTopMessage);
            this.radGroupBox1.Controls.Add(this.ddlPaymentType);
            this.radGroupBox1.Controls.Add(this.radLabel4);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.txtReference);
            this.radGroupBox1.Controls.Add(this.txtWorkOrderNumber);
            this.radGroupBox1.Controls.Add(this.btnSearch);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.dtPaymentDateStart);
            this.radGroupBox1.Controls.Add(this.lblPaymentDate);
            this.radGroupBox1.Controls.Add(this.ddlClient);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 30);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(836, 120);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // lblTopMessage
            // 
            this.lblTopMessage.Location = new System.Drawing.Point(703, 88);
            this.lblTopMessage.Name = "lblTopMessage";
            this.lblTopMessage.Size = new System.Drawing.Size(121, 18);
            this.lblTopMessage.TabIndex = 11;
            this.lblTopMessage.Text = "Show last 50 payments";
            // 
            // ddlPaymentType
            // 
            this.ddlPaymentType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlPaymentType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlPaymentType.LimitToText = false;
            this.ddlPaymentType.Location = new System.Drawing.Point(9, 86);
            this.ddlPaymentType.Name = "ddlPaymentType";
            this.ddlPaymentType.Size = new System.Drawing.Size(140, 20);
            this.ddlPaymentType.TabIndex = 3;
            this.ddlPaymentType.ThemeName = "Windows7";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(9, 64);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(82, 16);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "Payment Type:";
            this.radLabel4.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(189, 65);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(105, 16);
            this.radLabel3.TabIndex = 9;
            this.radLabel3.Text = "Reference Number:";
            this.radLabel3.ThemeName = "Windows7";
            // 
            // txtReference
            // 
            this.txtReference.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtReference.Location = new System.Drawing.Point(189, 86);
            this.txtReference.MaxLength = 50;
            this.txtReference.Name = "txtReference";
            // 
            // 
            // 
            this.txtReference.RootElement.UseDefaultDisabledPaint = false;
            this.txtReference.Size = new System.Drawing.Size(256, 20);
            this.txtReference.TabIndex = 4;
            this.txtReference.ThemeName = "Windows7";
            // 
            // txtWorkOrderNumber
            // 
            this.txtWorkOrderNumber.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtWorkOrderNumber.Location = new System.Drawing.Point(476, 86);
            this.txtWorkOrderNumber.MaxLength = 20;
            this.txtWorkOrderNumber.Name = "txtWorkOrderNumber";
            // 
            // 
            // 
            this.txtWorkOrderNumber.RootElement.UseDefaultDisabledPaint = false;
            this.txtWorkOrderNumber.Size = new System.Drawing.Size(108, 20);
            this.txtWorkOrderNumber.TabIndex = 5;
            this.txtWorkOrderNumber.ThemeName = "Windows7";
            this.txtWorkOrderNumber.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtWorkOrderNumber_TextChanging);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
            this.btnSearch.Location = new System.Drawing.Point(729, 57);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(98, 24);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "&Search";
            this.btnSearch.ThemeName = "Windows7";
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(476, 65);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(108, 16);
            this.radLabel2.TabIndex = 7;
            this.radLabel2.Text = "Work Order Number";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(334, 18);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(56, 16);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Law Firm:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // dtPaymentDateStart
            // 
            this.dtPaymentDateStart.CalendarDate = null;
            this.dtPaymentDateStart.Location = new System.Drawing.Point(9, 37);
            this.dtPaymentDateStart.Margin = new System.Windows.Forms.Padding(0);
            this.dtPaymentDateStart.Name = "dtPaymentDateStart";
            this.dtPaymentDateStart.Size = new System.Drawing.Size(140, 20);
            this.dtPaymentDateStart.TabIndex = 0;
            this.dtPaymentDateStart.ThemeName = "Windows7";
            // 
            // lblPaymentDate
            // 
            this.lblPaymentDate.Location = new System.Drawing.Point(9, 18);
            this.lblPaymentDate.Name = "lblPaymentDate";
            this.lblPaymentDate.Size = new System.Drawing.Size(117, 16);
            this.lblPaymentDate.TabIndex = 3;
            this.lblPaymentDate.Text = "Payment Date Range:";
            this.lblPaymentDate.ThemeName = "Windows7";
            // 
            // ddlClient
            // 
            this.ddlClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlClient.LimitToText = false;
            this.ddlClient.Location = new System.Drawing.Point(334, 37);
            this.ddlClient.MaxLength = 255;
            this.ddlClient.Name = "ddlClient";
            this.ddlClient.Size = new System.Drawing.Size(366, 20);
            this.ddlClient.TabIndex = 2;
            this.ddlClient.ThemeName = "Windows7";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.btnVoidPayments);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel1.Location = new System.Drawing.Point(0, 435);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(836, 50);
            this.radPanel1.TabIndex = 2;
            this.radPanel1.ThemeName = "Windows7";
            // 
            // btnVoidPayments
            // 
            this.btnVoidPayments.Location = new System.Drawing.Point(675, 15);
            this.btnVoidPayments.Name = "btnVoidPayments";
            this.btnVoidPayments.Size = new System.Drawing.Size(149, 24);
            this.btnVoidPayments.TabIndex = 0;
            this.btnVoidPayments.Text = "Void Selected Payments";
            this.btnVoidPayments.ThemeName = "Windows7";
            this.btnVoidPayments.Click += new System.EventHandler(this.btnVoidPayments_Click);
            // 
            // dtPaymentDateEnd
            // 
            this.dtPaymentDateEnd.CalendarDate = null;
            this.dtPaymentDateEnd.Location = new System.Drawing.Point(179, 37);
            this.dtPaymentDateEnd.Margin = new System.Windows.Forms.Padding(0);
            this.dtPaymentDateEnd.Name = "dtPaymentDateEnd";
            this.dtPaymentDateEnd.Size = new System.Drawing.Size(140, 20);
            this.dtPaymentDateEnd.TabIndex = 1;
            this.dtPaymentDateEnd.ThemeName = "Windows7";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(160, 37);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(16, 16);
            this.radLabel5.TabIndex = 13;
            this.radLabel5.Text = "to";
            this.radLabel5.ThemeName = "Windows7";
            // 
            // FrmSearchClientPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 511);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.ssStatusBar);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmSearchClientPayments";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Payments";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmSearchPaymentsLoad);
            this.Shown += new System.EventHandler(this.FrmProcessInvoices_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTopMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkOrderNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnVoidPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.RadStatusStrip ssStatusBar;
        private Telerik.WinControls.UI.RadGridView gvSearchResults;
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlClient;
        private Telerik.WinControls.UI.RadLabel lblPaymentDate;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtPaymentDateStart;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtWorkOrderNumber;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtReference;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlPaymentType;
        private Telerik.WinControls.UI.RadLabel lblTopMessage;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadButton btnVoidPayments;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtPaymentDateEnd;
    }
}
