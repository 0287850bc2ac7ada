namespace MelviDex.WorkOrder
{
    partial class FrmSaBingMapWF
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
            this.cmdCloseForm = new Telerik.WinControls.UI.CommandBarButton();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.lblMarkerList = new Telerik.WinControls.UI.RadLabel();
            this.lvMarkers = new Telerik.WinControls.UI.RadListView();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.bingMapControl = new GMap.NET.WindowsForms.GMapControl();
            this.lblStatusText = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblMarkerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvMarkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusText)).BeginInit();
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
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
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
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 30);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer1.Size = new System.Drawing.Size(911, 585);
            this.radSplitContainer1.TabIndex = 1;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.Text = "radSplitContainer1";
            this.radSplitContainer1.ThemeName = "Windows7";
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.lblMarkerList);
            this.splitPanel1.Controls.Add(this.lvMarkers);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(264, 585);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.2092511F, 0F);
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(-190, 0);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            this.splitPanel1.ThemeName = "Windows7";
            // 
            // lblMarkerList
            // 
            this.lblMarkerList.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarkerList.Location = new System.Drawing.Point(4, 8);
            this.lblMarkerList.Name = "lblMarkerList";
            this.lblMarkerList.Size = new System.Drawing.Size(60, 18);
            this.lblMarkerList.TabIndex = 1;
            this.lblMarkerList.Text = "Locations";
            this.lblMarkerList.ThemeName = "Windows7";
            // 
            // lvMarkers
            // 
            this.lvMarkers.AllowEdit = false;
            this.lvMarkers.AllowRemove = false;
            this.lvMarkers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMarkers.ItemSize = new System.Drawing.Size(250, 60);
            this.lvMarkers.Location = new System.Drawing.Point(3, 32);
            this.lvMarkers.Name = "lvMarkers";
            this.lvMarkers.Size = new System.Drawing.Size(258, 550);
            this.lvMarkers.TabIndex = 0;
            this.lvMarkers.Text = "radListView1";
            this.lvMarkers.ThemeName = "Windows7";
            this.lvMarkers.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(this.lvMarkers_VisualItemCreating);
            this.lvMarkers.SelectedIndexChanged += new System.EventHandler(this.lvMarkers_SelectedIndexChanged);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.bingMapControl);
            this.splitPanel2.Location = new System.Drawing.Point(268, 0);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(643, 585);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.2092511F, 0F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(190, 0);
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
            this.bingMapControl.Size = new System.Drawing.Size(643, 585);
            this.bingMapControl.TabIndex = 0;
            this.bingMapControl.Zoom = 13D;
            // 
            // lblStatusText
            // 
            this.lblStatusText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatusText.Location = new System.Drawing.Point(0, 615);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new System.Drawing.Size(911, 18);
            this.lblStatusText.TabIndex = 2;
            this.lblStatusText.ThemeName = "Windows7";
            // 
            // FrmSaBingMapWF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 633);
            this.Controls.Add(this.radSplitContainer1);
            this.Controls.Add(this.lblStatusText);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmSaBingMapWF";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Service Attempt Map";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmSaBingMapWF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblMarkerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvMarkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdCloseForm;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadLabel lblMarkerList;
        private Telerik.WinControls.UI.RadListView lvMarkers;
        private Telerik.WinControls.UI.RadLabel lblStatusText;
        private GMap.NET.WindowsForms.GMapControl bingMapControl;
    }
}
