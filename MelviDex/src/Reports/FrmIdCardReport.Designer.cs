using System.ComponentModel;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.Properties;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace MelviDex.Reports
{
    partial class FrmIdCardReport
    {
        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.windows7Theme1 = new Windows7Theme();
            this.radCommandBar1 = new RadCommandBar();
            this.commandBarRowElement1 = new CommandBarRowElement();
            this.commandBarStripElement1 = new CommandBarStripElement();
            this.cmdGenerate = new CommandBarButton();
            this.commandBarSeparator1 = new CommandBarSeparator();
            this.cmdCloseForm = new CommandBarButton();
            this.radLabel1 = new RadLabel();
            this.ddlProcessServer = new MbguiDropDownList();
            this.chkAllProcessServers = new MbguiCheckBox();
            ((ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.ddlProcessServer)).BeginInit();
            ((ISupportInitialize)(this.chkAllProcessServers)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(546, 40);
            this.radCommandBar1.TabIndex = 2;
            this.radCommandBar1.Text = "radCommandBar1";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new CommandBarStripElement[] {
            this.commandBarStripElement1});
            this.commandBarRowElement1.Text = "";
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "File Batch Menu";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdGenerate,
            this.commandBarSeparator1,
            this.cmdCloseForm});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdGenerate
            // 
            this.cmdGenerate.AccessibleDescription = "Generate Report";
            this.cmdGenerate.AccessibleName = "Generate Report";
            this.cmdGenerate.DisplayName = "Generate Report";
            this.cmdGenerate.DrawText = true;
            this.cmdGenerate.Image = Resources.base_cog_32;
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Text = "Generate ID Card";
            this.cmdGenerate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdGenerate.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerateReport_Click);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdCloseForm
            // 
            this.cmdCloseForm.AccessibleDescription = "Close Form";
            this.cmdCloseForm.AccessibleName = "Close Form";
            this.cmdCloseForm.DisplayName = "Close Form";
            this.cmdCloseForm.DrawText = true;
            this.cmdCloseForm.Image = Resources.GoToPrevious;
            this.cmdCloseForm.Name = "cmdCloseForm";
            this.cmdCloseForm.Text = "Close Form";
            this.cmdCloseForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCloseForm.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.cmdCloseForm.Click += new System.EventHandler(this.cmdCloseForm_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(23, 84);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(81, 18);
            this.radLabel1.TabIndex = 3;
            this.radLabel1.Text = "Process Server:";
            // 
            // ddlProcessServer
            // 
            this.ddlProcessServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlProcessServer.LimitToText = false;
            this.ddlProcessServer.Location = new System.Drawing.Point(23, 108);
            this.ddlProcessServer.Name = "ddlProcessServer";
            this.ddlProcessServer.Size = new System.Drawing.Size(497, 20);
            this.ddlProcessServer.TabIndex = 1;
            this.ddlProcessServer.ThemeName = "Windows7";
            // 
            // chkAllProcessServers
            // 
            this.chkAllProcessServers.Location = new System.Drawing.Point(23, 60);
            this.chkAllProcessServers.Name = "chkAllProcessServers";
            this.chkAllProcessServers.Size = new System.Drawing.Size(119, 16);
            this.chkAllProcessServers.TabIndex = 0;
            this.chkAllProcessServers.Text = "All Process Servers";
            this.chkAllProcessServers.ThemeName = "Windows7";
            this.chkAllProcessServers.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkAllProcessServers_ToggleStateChanged);
            // 
            // FrmIdCardReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 147);
            this.Controls.Add(this.chkAllProcessServers);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.ddlProcessServer);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmIdCardReport";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Process Server ID Card";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.frmIDCardReport_Load);
            this.Shown += new System.EventHandler(this.frmProcessServerDownload_Shown);
            ((ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.ddlProcessServer)).EndInit();
            ((ISupportInitialize)(this.chkAllProcessServers)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Windows7Theme windows7Theme1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdGenerate;
        private CommandBarButton cmdCloseForm;
        private CommandBarSeparator commandBarSeparator1;
        private MbguiDropDownList ddlProcessServer;
        private RadLabel radLabel1;
        private MbguiCheckBox chkAllProcessServers;
    }
}
