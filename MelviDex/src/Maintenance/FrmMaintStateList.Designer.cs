using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
namespace MelviDex.Maintenance
{
    partial class FrmMaintStateList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Windows7Theme windows7Theme1;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMaintStateList));
            windows7Theme1 = new Windows7Theme();
            radCommandBar1 = new RadCommandBar();
            commandBarRowElement1 = new CommandBarRowElement();
            commandBarStripElement1 = new CommandBarStripElement();
            cmdNewState = new CommandBarButton();
            cmdEditState = new CommandBarButton();
            cmdDeleteRecord = new CommandBarButton();
            cmdClose = new CommandBarButton();
            sStripPageNumbers = new RadStatusStrip();
            lblProcessServerName = new RadLabel();
            radGroupBox1 = new RadGroupBox();
            chkInactive = new MbguiCheckBox();
            txtSearchCriteria = new MbguiTextBox();
            btnSearch = new RadButton();
            gvSearchResults = new RadGridView();
            ((ISupportInitialize)(radCommandBar1)).BeginInit();
            ((ISupportInitialize)(sStripPageNumbers)).BeginInit();
            ((ISupportInitialize)(lblProcessServerName)).BeginInit();
            ((ISupportInitialize)(radGroupBox1)).BeginInit();
            radGroupBox1.SuspendLayout();
            ((ISupportInitialize)(chkInactive)).BeginInit();
            ((ISupportInitialize)(txtSearchCriteria)).BeginInit();
            ((ISupportInitialize)(btnSearch)).BeginInit();
            ((ISupportInitialize)(gvSearchResults)).BeginInit();
            ((ISupportInitialize)(gvSearchResults.MasterTemplate)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            //
            // radCommandBar1
            //
            radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            radCommandBar1.Location = new System.Drawing.Point(0, 0);
            radCommandBar1.Name = "radCommandBar1";
            radCommandBar1.Rows.AddRange(new CommandBarRowElement[] { commandBarRowElement1 });
            radCommandBar1.Size = new System.Drawing.Size(836, 30);
            radCommandBar1.TabIndex = 0;
            radCommandBar1.Text = "Court Maintenance";
            //
            // commandBarRowElement1
            //
            commandBarRowElement1.DisplayName = null;
            commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            commandBarRowElement1.Strips.AddRange(new CommandBarStripElement[] { commandBarStripElement1 });
            //
            // commandBarStripElement1
            //
            commandBarStripElement1.DisplayName = "Client Menu";
            commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] {
            cmdNewState,
            cmdEditState,
            cmdDeleteRecord,
            cmdClose});
            commandBarStripElement1.Name = "commandBarStripElement1";
            commandBarStripElement1.Text = "";
            //
            // cmdNewState
            //
            cmdNewState.AccessibleDescription = "New Record";
            cmdNewState.AccessibleName = "New Record";
            cmdNewState.DisplayName = "New Record";
            cmdNewState.DrawText = true;
            cmdNewState.Image = global::MelviDex.Properties.Resources.NewCardHS1;
            cmdNewState.Name = "cmdNewState";
            cmdNewState.Text = "New State";
            cmdNewState.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cmdNewState.ToolTipText = "Create a new entry";
            cmdNewState.Visibility = ElementVisibility.Visible;
            cmdNewState.Click += new System.EventHandler(CmdNewDataClick);
            //
            // cmdEditState
            //
            cmdEditState.AccessibleDescription = "Edit Record";
            cmdEditState.AccessibleName = "Edit Record";
            cmdEditState.DisplayName = "Edit Record";
            cmdEditState.DrawText = true;
            cmdEditState.Image = global::MelviDex.Properties.Resources.EditInformationHS;
            cmdEditState.Name = "cmdEditState";
            cmdEditState.Text = "Edit State";
            cmdEditState.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cmdEditState.ToolTipText = "Edit the selected item";
            cmdEditState.Visibility = ElementVisibility.Visible;
            cmdEditState.Click += new System.EventHandler(CmdEditDataClick);
            //
            // cmdDeleteRecord
            //
            cmdDeleteRecord.AccessibleDescription = "Deactivate an existing record";
            cmdDeleteRecord.AccessibleName = "Deactivate Record";
            cmdDeleteRecord.DisplayName = "Deactivate Record";
            cmdDeleteRecord.DrawText = true;
            cmdDeleteRecord.Image = global::MelviDex.Properties.Resources.DeleteHS;
            cmdDeleteRecord.Name = "cmdDeleteRecord";
            cmdDeleteRecord.Text = "Deactivate State";
            cmdDeleteRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cmdDeleteRecord.ToolTipText = "Deactivate the selected item";
            cmdDeleteRecord.Visibility = ElementVisibility.Visible;
            cmdDeleteRecord.Click += new System.EventHandler(CmdDeleteDataClick);
            //
            // cmdClose
            //
            cmdClose.AccessibleDescription = "Close Form";
            cmdClose.AccessibleName = "Close Form";
            cmdClose.DisplayName = "Close Form";
            cmdClose.DrawText = true;
            cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            cmdClose.Name = "cmdClose";
            cmdClose.Text = "Close Form";
            cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cmdClose.ToolTipText = "Close the form";
            cmdClose.Visibility = ElementVisibility.Visible;
            cmdClose.Click += new System.EventHandler(CmdCloseClick);
            //
            // sStripPageNumbers
            //
            sStripPageNumbers.Location = new System.Drawing.Point(0, 487);
            sStripPageNumbers.Name = "sStripPageNumbers";
            sStripPageNumbers.Size = new System.Drawing.Size(836, 24);
            sStripPageNumbers.TabIndex = 3;
            sStripPageNumbers.Text = "radStatusStrip1";
            //
            // lblProcessServerName
            //
            lblProcessServerName.Location = new System.Drawing.Point(14, 19);
            lblProcessServerName.Name = "lblProcessServerName";
            lblProcessServerName.Size = new System.Drawing.Size(82, 16);
            lblProcessServerName.TabIndex = 0;
            lblProcessServerName.Text = "Search Criteria";
            lblProcessServerName.ThemeName = "Windows7";
            //
            // radGroupBox1
            //
            radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            radGroupBox1.Controls.Add(chkInactive);
            radGroupBox1.Controls.Add(txtSearchCriteria);
            radGroupBox1.Controls.Add(btnSearch);
            radGroupBox1.Controls.Add(lblProcessServerName);
            radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            radGroupBox1.HeaderText = "Filters";
            radGroupBox1.Location = new System.Drawing.Point(0, 30);
            radGroupBox1.Name = "radGroupBox1";
            radGroupBox1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            radGroupBox1.RootElement.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            radGroupBox1.Size = new System.Drawing.Size(836, 76);
            radGroupBox1.TabIndex = 1;
            radGroupBox1.Text = "Filters";
            radGroupBox1.ThemeName = "Windows7";
            //
            // chkInactive
            //
            chkInactive.Location = new System.Drawing.Point(14, 54);
            chkInactive.Name = "chkInactive";
            chkInactive.Size = new System.Drawing.Size(103, 18);
            chkInactive.TabIndex = 7;
            chkInactive.Text = "Include Inactives";
            //
            // txtSearchCriteria
            //
            this.txtSearchCriteria.Format = MbguiTextBox.FormatTypes.Text;
            txtSearchCriteria.Location = new System.Drawing.Point(14, 33);
            txtSearchCriteria.MaxLength = 150;
            txtSearchCriteria.Name = "txtSearchCriteria";
            txtSearchCriteria.RootElement.UseDefaultDisabledPaint = false;
            txtSearchCriteria.Size = new System.Drawing.Size(510, 20);
            txtSearchCriteria.TabIndex = 0;
            txtSearchCriteria.ThemeName = "Windows7";
            //
            // btnSearch
            //
            btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
            btnSearch.Location = new System.Drawing.Point(728, 29);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(95, 24);
            btnSearch.TabIndex = 1;
            btnSearch.Text = "&Search";
            btnSearch.ThemeName = "Windows7";
            btnSearch.Click += new System.EventHandler(BtnSearchClick);
            //
            // gvSearchResults
            //
            gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            gvSearchResults.EnableHotTracking = false;
            gvSearchResults.Location = new System.Drawing.Point(0, 106);
            //
            // gvSearchResults.MasterTemplate
            //
            gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            gvSearchResults.MasterTemplate.AllowDeleteRow = false;
            gvSearchResults.MasterTemplate.AllowDragToGroup = false;
            gvSearchResults.MasterTemplate.AllowEditRow = false;
            gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            gvSearchResults.MasterTemplate.EnableGrouping = false;
            gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            gvSearchResults.Name = "gvSearchResults";
            gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            gvSearchResults.ReadOnly = true;
            gvSearchResults.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            gvSearchResults.ShowGroupPanel = false;
            gvSearchResults.Size = new System.Drawing.Size(836, 381);
            gvSearchResults.TabIndex = 0;
            gvSearchResults.ThemeName = "Windows7";
            gvSearchResults.CellDoubleClick += new GridViewCellEventHandler(GvSearchResultsCellDoubleClick);
            //
            // FrmMaintStateList
            //
            AcceptButton = btnSearch;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(836, 511);
            Controls.Add(this.gvSearchResults);
            Controls.Add(this.sStripPageNumbers);
            Controls.Add(this.radGroupBox1);
            Controls.Add(this.radCommandBar1);
            Name = "FrmMaintStateList";
            RootElement.ApplyShapeToControl = true;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Maintenance - State List";
            ThemeName = "Windows7";
            Load += new System.EventHandler(FrmMaintStateLoad);
            Shown += new System.EventHandler(FrmMaintStateListShown);
            ((ISupportInitialize)(radCommandBar1)).EndInit();
            ((ISupportInitialize)(sStripPageNumbers)).EndInit();
            ((ISupportInitialize)(lblProcessServerName)).EndInit();
            ((ISupportInitialize)(radGroupBox1)).EndInit();
            radGroupBox1.ResumeLayout(false);
            radGroupBox1.PerformLayout();
            ((ISupportInitialize)(chkInactive)).EndInit();
            ((ISupportInitialize)(txtSearchCriteria)).EndInit();
            ((ISupportInitialize)(btnSearch)).EndInit();
            ((ISupportInitialize)(gvSearchResults.MasterTemplate)).EndInit();
            ((ISupportInitialize)(gvSearchResults)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdClose;
        private RadStatusStrip sStripPageNumbers;
        private RadLabel lblProcessServerName;
        private MbguiTextBox txtSearchCriteria;
        private RadButton btnSearch;
        private RadGroupBox radGroupBox1;
        private RadGridView gvSearchResults;
        private CommandBarButton cmdNewState;
        private CommandBarButton cmdEditState;
        private CommandBarButton cmdDeleteRecord;
        private MbguiCheckBox chkInactive;
    }
}
