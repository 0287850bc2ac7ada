namespace MelviDex.MainMenu {
    partial class FrmEmailRejects {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.gridEmailRejects = new Telerik.WinControls.UI.RadGridView();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdSave = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSaveAndClose = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmailRejects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmailRejects.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gridEmailRejects
            // 
            this.gridEmailRejects.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridEmailRejects.Location = new System.Drawing.Point(0, 56);
            this.gridEmailRejects.MasterTemplate.AllowAddNewRow = false;
            gridViewCheckBoxColumn1.EditMode = Telerik.WinControls.UI.EditMode.BeginEdit;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.HeaderText = "Resend";
            gridViewCheckBoxColumn1.IsPinned = true;
            gridViewCheckBoxColumn1.MinWidth = 30;
            gridViewCheckBoxColumn1.Name = "chkResend";
            gridViewCheckBoxColumn1.PinPosition = Telerik.WinControls.UI.PinnedColumnPosition.Left;
            gridViewCheckBoxColumn1.Width = 75;
            gridViewCheckBoxColumn2.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn2.HeaderText = "Remove";
            gridViewCheckBoxColumn2.MinWidth = 30;
            gridViewCheckBoxColumn2.Name = "chkClearEmail";
            gridViewCheckBoxColumn2.Width = 80;
            this.gridEmailRejects.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewCheckBoxColumn2});
            this.gridEmailRejects.MasterTemplate.MultiSelect = true;
            this.gridEmailRejects.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridEmailRejects.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridEmailRejects.Name = "gridEmailRejects";
            this.gridEmailRejects.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gridEmailRejects.ShowRowErrors = false;
            this.gridEmailRejects.Size = new System.Drawing.Size(732, 434);
            this.gridEmailRejects.TabIndex = 0;
            this.gridEmailRejects.Text = "radGridView1";
            this.gridEmailRejects.ThemeName = "Windows7";
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(732, 30);
            this.radCommandBar1.TabIndex = 1;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdSave,
            this.cmdSaveAndClose,
            this.commandBarSeparator1,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            // 
            // cmdSave
            // 
            this.cmdSave.DisplayName = "Save";
            this.cmdSave.DrawText = true;
            this.cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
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
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdClose
            // 
            this.cmdClose.DisplayName = "Close";
            this.cmdClose.DrawText = true;
            this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "Close Form";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(-3, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(735, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Emails that did not successfully get sent in the past 7 days";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmEmailRejects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 490);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.gridEmailRejects);
            this.Name = "FrmEmailRejects";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rejected Emails";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEmailRejects_FormClosing);
            this.Load += new System.EventHandler(this.frmEmailRejects_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEmailRejects.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmailRejects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadGridView gridEmailRejects;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdSave;
        private Telerik.WinControls.UI.CommandBarButton cmdSaveAndClose;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private System.Windows.Forms.Label label1;
    }
}
