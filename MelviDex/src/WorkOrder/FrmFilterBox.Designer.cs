namespace MelviDex.WorkOrder {
    partial class FrmFilterBox {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.lvFilterBox = new Telerik.WinControls.UI.RadListView();
            this.cmdSelectAndClose = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lvFilterBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSelectAndClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lvFilterBox
            // 
            this.lvFilterBox.AllowEdit = false;
            this.lvFilterBox.AllowRemove = false;
            this.lvFilterBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFilterBox.Location = new System.Drawing.Point(0, 0);
            this.lvFilterBox.MultiSelect = true;
            this.lvFilterBox.Name = "lvFilterBox";
            this.lvFilterBox.ShowCheckBoxes = true;
            this.lvFilterBox.ShowColumnHeaders = false;
            this.lvFilterBox.Size = new System.Drawing.Size(298, 390);
            this.lvFilterBox.TabIndex = 0;
            this.lvFilterBox.Text = "radListView1";
            this.lvFilterBox.ThemeName = "Windows7";
            // 
            // cmdSelectAndClose
            // 
            this.cmdSelectAndClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cmdSelectAndClose.Location = new System.Drawing.Point(0, 390);
            this.cmdSelectAndClose.Name = "cmdSelectAndClose";
            this.cmdSelectAndClose.Size = new System.Drawing.Size(298, 24);
            this.cmdSelectAndClose.TabIndex = 1;
            this.cmdSelectAndClose.Text = "Select && Close";
            this.cmdSelectAndClose.ThemeName = "Windows7";
            this.cmdSelectAndClose.Click += new System.EventHandler(this.cmdSelectAndClose_Click);
            // 
            // FrmFilterBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 414);
            this.Controls.Add(this.lvFilterBox);
            this.Controls.Add(this.cmdSelectAndClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmFilterBox";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filter Courts";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmFilterBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvFilterBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSelectAndClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadListView lvFilterBox;
        private Telerik.WinControls.UI.RadButton cmdSelectAndClose;
    }
}
