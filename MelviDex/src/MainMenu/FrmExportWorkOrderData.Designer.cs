namespace MelviDex.MainMenu
{
    partial class FrmExportWorkOrderData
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radStatusStrip = new Telerik.WinControls.UI.RadStatusStrip();
            this.gvWorkOrders = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ddlDateRange = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.txtValueToFind4 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.ddlOperator4 = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.ddlFieldToSearch4 = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.txtValueToFind3 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.ddlOperator3 = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.ddlFieldToSearch3 = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.txtValueToFind2 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.ddlOperator2 = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ddlFieldToSearch1 = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.ddlOperator1 = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.txtValueToFind1 = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.ddlFieldToSearch2 = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.dateStartRange = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.dateEndRange = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdExportData = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdExportPrimaryData = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkOrders.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueToFind4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldToSearch4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueToFind3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldToSearch3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueToFind2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldToSearch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueToFind1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldToSearch2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.radStatusStrip);
            this.panel1.Controls.Add(this.gvWorkOrders);
            this.panel1.Controls.Add(this.radGroupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(662, 523);
            this.panel1.TabIndex = 0;
            // 
            // radStatusStrip
            // 
            this.radStatusStrip.Location = new System.Drawing.Point(0, 497);
            this.radStatusStrip.Name = "radStatusStrip";
            this.radStatusStrip.Size = new System.Drawing.Size(662, 26);
            this.radStatusStrip.TabIndex = 2;
            // 
            // gvWorkOrders
            // 
            this.gvWorkOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvWorkOrders.Location = new System.Drawing.Point(0, 222);
            this.gvWorkOrders.MasterTemplate.AllowAddNewRow = false;
            this.gvWorkOrders.MasterTemplate.AllowDragToGroup = false;
            this.gvWorkOrders.MasterTemplate.EnableGrouping = false;
            this.gvWorkOrders.MasterTemplate.ShowFilteringRow = false;
            this.gvWorkOrders.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvWorkOrders.Name = "gvWorkOrders";
            this.gvWorkOrders.ReadOnly = true;
            this.gvWorkOrders.ShowGroupPanel = false;
            this.gvWorkOrders.Size = new System.Drawing.Size(662, 274);
            this.gvWorkOrders.TabIndex = 1;
            this.gvWorkOrders.Text = "radGridView1";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.radGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox1.HeaderText = "Criteria";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox1.Size = new System.Drawing.Size(662, 216);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "Criteria";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.5625F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.4375F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 255F));
            this.tableLayoutPanel1.Controls.Add(this.ddlDateRange, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtValueToFind4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.ddlOperator4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ddlFieldToSearch4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtValueToFind3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.ddlOperator3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ddlFieldToSearch3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtValueToFind2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ddlOperator2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.radLabel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.radLabel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ddlFieldToSearch1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ddlOperator1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtValueToFind1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ddlFieldToSearch2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.dateStartRange, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.dateEndRange, 2, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(642, 186);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // ddlDateRange
            // 
            this.ddlDateRange.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlDateRange.LimitToText = false;
            this.ddlDateRange.Location = new System.Drawing.Point(3, 133);
            this.ddlDateRange.Name = "ddlDateRange";
            this.ddlDateRange.Size = new System.Drawing.Size(251, 20);
            this.ddlDateRange.TabIndex = 12;
            this.ddlDateRange.ThemeName = "Windows7";
            // 
            // txtValueToFind4
            // 
            this.txtValueToFind4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueToFind4.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtValueToFind4.Location = new System.Drawing.Point(389, 107);
            this.txtValueToFind4.Name = "txtValueToFind4";
            this.txtValueToFind4.RootElement.UseDefaultDisabledPaint = false;
            this.txtValueToFind4.Size = new System.Drawing.Size(250, 20);
            this.txtValueToFind4.TabIndex = 11;
            // 
            // ddlOperator4
            // 
            this.ddlOperator4.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlOperator4.LimitToText = false;
            this.ddlOperator4.Location = new System.Drawing.Point(260, 107);
            this.ddlOperator4.Name = "ddlOperator4";
            this.ddlOperator4.Size = new System.Drawing.Size(123, 20);
            this.ddlOperator4.TabIndex = 10;
            this.ddlOperator4.ThemeName = "Windows7";
            // 
            // ddlFieldToSearch4
            // 
            this.ddlFieldToSearch4.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlFieldToSearch4.LimitToText = false;
            this.ddlFieldToSearch4.Location = new System.Drawing.Point(3, 107);
            this.ddlFieldToSearch4.Name = "ddlFieldToSearch4";
            this.ddlFieldToSearch4.Size = new System.Drawing.Size(251, 20);
            this.ddlFieldToSearch4.TabIndex = 9;
            this.ddlFieldToSearch4.ThemeName = "Windows7";
            // 
            // txtValueToFind3
            // 
            this.txtValueToFind3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueToFind3.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtValueToFind3.Location = new System.Drawing.Point(389, 81);
            this.txtValueToFind3.Name = "txtValueToFind3";
            this.txtValueToFind3.RootElement.UseDefaultDisabledPaint = false;
            this.txtValueToFind3.Size = new System.Drawing.Size(250, 20);
            this.txtValueToFind3.TabIndex = 8;
            // 
            // ddlOperator3
            // 
            this.ddlOperator3.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlOperator3.LimitToText = false;
            this.ddlOperator3.Location = new System.Drawing.Point(260, 81);
            this.ddlOperator3.Name = "ddlOperator3";
            this.ddlOperator3.Size = new System.Drawing.Size(123, 20);
            this.ddlOperator3.TabIndex = 7;
            this.ddlOperator3.ThemeName = "Windows7";
            // 
            // ddlFieldToSearch3
            // 
            this.ddlFieldToSearch3.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlFieldToSearch3.LimitToText = false;
            this.ddlFieldToSearch3.Location = new System.Drawing.Point(3, 81);
            this.ddlFieldToSearch3.Name = "ddlFieldToSearch3";
            this.ddlFieldToSearch3.Size = new System.Drawing.Size(251, 20);
            this.ddlFieldToSearch3.TabIndex = 6;
            this.ddlFieldToSearch3.ThemeName = "Windows7";
            // 
            // txtValueToFind2
            // 
            this.txtValueToFind2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueToFind2.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtValueToFind2.Location = new System.Drawing.Point(389, 55);
            this.txtValueToFind2.Name = "txtValueToFind2";
            this.txtValueToFind2.RootElement.UseDefaultDisabledPaint = false;
            this.txtValueToFind2.Size = new System.Drawing.Size(250, 20);
            this.txtValueToFind2.TabIndex = 5;
            // 
            // ddlOperator2
            // 
            this.ddlOperator2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlOperator2.LimitToText = false;
            this.ddlOperator2.Location = new System.Drawing.Point(260, 55);
            this.ddlOperator2.Name = "ddlOperator2";
            this.ddlOperator2.Size = new System.Drawing.Size(123, 20);
            this.ddlOperator2.TabIndex = 4;
            this.ddlOperator2.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel3.Location = new System.Drawing.Point(389, 3);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(75, 16);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Value to Find";
            // 
            // radLabel2
            // 
            this.radLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel2.Location = new System.Drawing.Point(260, 3);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(53, 16);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Operator";
            // 
            // radLabel1
            // 
            this.radLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(3, 3);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(85, 16);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Field to Search";
            // 
            // ddlFieldToSearch1
            // 
            this.ddlFieldToSearch1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlFieldToSearch1.LimitToText = false;
            this.ddlFieldToSearch1.Location = new System.Drawing.Point(3, 29);
            this.ddlFieldToSearch1.Name = "ddlFieldToSearch1";
            this.ddlFieldToSearch1.Size = new System.Drawing.Size(251, 20);
            this.ddlFieldToSearch1.TabIndex = 0;
            this.ddlFieldToSearch1.ThemeName = "Windows7";
            // 
            // ddlOperator1
            // 
            this.ddlOperator1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlOperator1.LimitToText = false;
            this.ddlOperator1.Location = new System.Drawing.Point(260, 29);
            this.ddlOperator1.Name = "ddlOperator1";
            this.ddlOperator1.Size = new System.Drawing.Size(123, 20);
            this.ddlOperator1.TabIndex = 1;
            this.ddlOperator1.ThemeName = "Windows7";
            // 
            // txtValueToFind1
            // 
            this.txtValueToFind1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueToFind1.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.None;
            this.txtValueToFind1.Location = new System.Drawing.Point(389, 29);
            this.txtValueToFind1.Name = "txtValueToFind1";
            this.txtValueToFind1.RootElement.UseDefaultDisabledPaint = false;
            this.txtValueToFind1.Size = new System.Drawing.Size(250, 20);
            this.txtValueToFind1.TabIndex = 2;
            // 
            // ddlFieldToSearch2
            // 
            this.ddlFieldToSearch2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlFieldToSearch2.LimitToText = false;
            this.ddlFieldToSearch2.Location = new System.Drawing.Point(3, 55);
            this.ddlFieldToSearch2.Name = "ddlFieldToSearch2";
            this.ddlFieldToSearch2.Size = new System.Drawing.Size(251, 20);
            this.ddlFieldToSearch2.TabIndex = 3;
            this.ddlFieldToSearch2.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(389, 159);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(151, 24);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = "Search";
            this.btnSearch.ThemeName = "Windows7";
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // dateStartRange
            // 
            this.dateStartRange.CalendarDate = null;
            this.dateStartRange.Location = new System.Drawing.Point(257, 133);
            this.dateStartRange.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dateStartRange.Name = "dateStartRange";
            this.dateStartRange.Size = new System.Drawing.Size(129, 20);
            this.dateStartRange.TabIndex = 13;
            this.dateStartRange.ThemeName = "Windows7";
            // 
            // dateEndRange
            // 
            this.dateEndRange.CalendarDate = null;
            this.dateEndRange.Location = new System.Drawing.Point(386, 133);
            this.dateEndRange.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dateEndRange.Name = "dateEndRange";
            this.dateEndRange.Size = new System.Drawing.Size(154, 20);
            this.dateEndRange.TabIndex = 14;
            this.dateEndRange.ThemeName = "Windows7";
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(662, 40);
            this.radCommandBar1.TabIndex = 4;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            this.commandBarRowElement1.Text = "";
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.AccessibleDescription = "Scanner Toolbar";
            this.commandBarStripElement1.AccessibleName = "Scanner Toolbar";
            this.commandBarStripElement1.DisplayName = "Scanner Toolbar";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdExportData,
            this.cmdExportPrimaryData,
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdExportData
            // 
            this.cmdExportData.DisplayName = "Export Data";
            this.cmdExportData.DrawText = true;
            this.cmdExportData.Image = global::MelviDex.Properties.Resources.base_cog_32;
            this.cmdExportData.Name = "cmdExportData";
            this.cmdExportData.Text = "Export Data";
            this.cmdExportData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdExportData.Click += new System.EventHandler(this.BtnExportClick);
            // 
            // cmdExportPrimaryData
            // 
            this.cmdExportPrimaryData.DisplayName = "Export Primary Data";
            this.cmdExportPrimaryData.DrawText = true;
            this.cmdExportPrimaryData.Image = global::MelviDex.Properties.Resources.base_cog_32;
            this.cmdExportPrimaryData.Name = "cmdExportPrimaryData";
            this.cmdExportPrimaryData.Text = "Export Primary Data";
            this.cmdExportPrimaryData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdExportPrimaryData.Click += new System.EventHandler(this.cmdExportPrimaryData_Click);
            // 
            // cmdCloseForm
            // 
            this.cmdCloseForm.DisplayName = "Close Form";
            this.cmdCloseForm.DrawText = true;
            this.cmdCloseForm.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdCloseForm.Name = "cmdCloseForm";
            this.cmdCloseForm.Text = "Close Form";
            this.cmdCloseForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCloseForm.Click += new System.EventHandler(this.cmdCloseForm_Click);
            // 
            // FrmExportWorkOrderData
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 563);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmExportWorkOrderData";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Work Order Data";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmExportWorkOrderDataLoad);
            this.Shown += new System.EventHandler(this.FrmSearchWorkOrderShown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkOrders.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueToFind4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldToSearch4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueToFind3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldToSearch3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueToFind2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldToSearch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOperator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueToFind1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldToSearch2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlFieldToSearch1;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlOperator1;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtValueToFind1;
        private Telerik.WinControls.UI.RadGridView gvWorkOrders;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtValueToFind3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlOperator3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlFieldToSearch3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtValueToFind2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlOperator2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlFieldToSearch2;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtValueToFind4;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlOperator4;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlFieldToSearch4;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlDateRange;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dateStartRange;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dateEndRange;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdExportData;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.CommandBarButton cmdExportPrimaryData;
    }
}
