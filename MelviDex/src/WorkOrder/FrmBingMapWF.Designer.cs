namespace MelviDex.WorkOrder
{
    partial class FrmBingMapWF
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
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdSaveAndClose = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.lblAddressList = new Telerik.WinControls.UI.RadLabel();
            this.lvAddresses = new Telerik.WinControls.UI.RadListView();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.bingMapControl = new GMap.NET.WindowsForms.GMapControl();
            this.pnlSearch = new Telerik.WinControls.UI.RadPanel();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.txtAddressSearch = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddressList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressSearch)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(911, 30);
            this.radCommandBar1.TabIndex = 0;
            this.radCommandBar1.Text = "radCommandBar1";
            this.radCommandBar1.ThemeName = "Windows7";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdSaveAndClose,
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            // 
            // cmdSaveAndClose
            // 
            this.cmdSaveAndClose.DisplayName = "Save and Close";
            this.cmdSaveAndClose.DrawText = true;
            this.cmdSaveAndClose.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSaveAndClose.Name = "cmdSaveAndClose";
            this.cmdSaveAndClose.Text = "Save and Close";
            this.cmdSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSaveAndClose.Click += new System.EventHandler(this.cmdSaveAndClose_Click);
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
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 66);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer1.Size = new System.Drawing.Size(911, 567);
            this.radSplitContainer1.TabIndex = 1;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.Text = "radSplitContainer1";
            this.radSplitContainer1.ThemeName = "Windows7";
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.lblAddressList);
            this.splitPanel1.Controls.Add(this.lvAddresses);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(224, 567);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.2533039F, 0F);
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(-230, 0);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            this.splitPanel1.ThemeName = "Windows7";
            // 
            // lblAddressList
            // 
            this.lblAddressList.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressList.Location = new System.Drawing.Point(4, 19);
            this.lblAddressList.Name = "lblAddressList";
            this.lblAddressList.Size = new System.Drawing.Size(204, 18);
            this.lblAddressList.TabIndex = 1;
            this.lblAddressList.Text = "Multiple Locations Found, Select One";
            this.lblAddressList.ThemeName = "Windows7";
            // 
            // lvAddresses
            // 
            this.lvAddresses.AllowEdit = false;
            this.lvAddresses.AllowRemove = false;
            this.lvAddresses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAddresses.Location = new System.Drawing.Point(3, 43);
            this.lvAddresses.Name = "lvAddresses";
            this.lvAddresses.Size = new System.Drawing.Size(220, 529);
            this.lvAddresses.TabIndex = 0;
            this.lvAddresses.Text = "radListView1";
            this.lvAddresses.ThemeName = "Windows7";
            this.lvAddresses.SelectedIndexChanged += new System.EventHandler(this.lvAddresses_SelectedIndexChanged);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.bingMapControl);
            this.splitPanel2.Location = new System.Drawing.Point(228, 0);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(683, 567);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.2533039F, 0F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(230, 0);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.ThemeName = "Windows7";
            // 
            // bingMapControl
            // 
            this.bingMapControl.Bearing = 0F;
            this.bingMapControl.CanDragMap = true;
            this.bingMapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bingMapControl.EmptyTileColor = System.Drawing.Color.Navy;
            this.bingMapControl.GrayScaleMode = false;
            this.bingMapControl.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShowHelperLines;
            this.bingMapControl.LevelsKeepInMemmory = 5;
            this.bingMapControl.Location = new System.Drawing.Point(0, 0);
            this.bingMapControl.MarkersEnabled = true;
            this.bingMapControl.MaxZoom = 18;
            this.bingMapControl.MinZoom = 2;
            this.bingMapControl.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.bingMapControl.Name = "bingMapControl";
            this.bingMapControl.NegativeMode = false;
            this.bingMapControl.PolygonsEnabled = true;
            this.bingMapControl.RetryLoadTile = 0;
            this.bingMapControl.RoutesEnabled = true;
            this.bingMapControl.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.bingMapControl.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.bingMapControl.ShowTileGridLines = false;
            this.bingMapControl.Size = new System.Drawing.Size(683, 567);
            this.bingMapControl.TabIndex = 0;
            this.bingMapControl.Zoom = 15D;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Controls.Add(this.txtAddressSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 30);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(911, 36);
            this.pnlSearch.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = "Search";
            this.btnSearch.AccessibleName = "Search";
            this.btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
            this.btnSearch.Location = new System.Drawing.Point(607, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 25);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.ThemeName = "Windows7";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtAddressSearch
            // 
            this.txtAddressSearch.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.AlphaNumericText;
            this.txtAddressSearch.Location = new System.Drawing.Point(13, 9);
            this.txtAddressSearch.Name = "txtAddressSearch";
            this.txtAddressSearch.RootElement.UseDefaultDisabledPaint = false;
            this.txtAddressSearch.Size = new System.Drawing.Size(588, 20);
            this.txtAddressSearch.TabIndex = 0;
            this.txtAddressSearch.ThemeName = "Windows7";
            // 
            // FrmBingMapWF
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 633);
            this.Controls.Add(this.radSplitContainer1);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmBingMapWF";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Work Order Map";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmBingMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddressList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.CommandBarButton cmdSaveAndClose;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.RadLabel lblAddressList;
        private Telerik.WinControls.UI.RadListView lvAddresses;
        private Telerik.WinControls.UI.RadPanel pnlSearch;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtAddressSearch;
        private GMap.NET.WindowsForms.GMapControl bingMapControl;
    }
}
