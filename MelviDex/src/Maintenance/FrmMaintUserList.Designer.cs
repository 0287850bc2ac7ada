using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintUserList : QuataVo
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMaintUserList));
            this.windows7Theme1 = new Windows7Theme();
            this.radCommandBar1 = new RadCommandBar();
            this.commandBarRowElement1 = new CommandBarRowElement();
            this.commandBarStripElement1 = new CommandBarStripElement();
            this.cmdNewUser = new CommandBarButton();
            this.cmdEditUser = new CommandBarButton();
            this.cmdDeleteUser = new CommandBarButton();
            this.cmdClose = new CommandBarButton();
            this.sStripPageNumbers = new RadStatusStrip();
            this.lblClientName = new RadLabel();
            this.radGroupBox1 = new RadGroupBox();
            this.chkInactive = new MbguiCheckBox();
            this.txtSearchCriteria = new MbguiTextBox();
            this.btnSearch = new RadButton();
            this.gvSearchResults = new RadGridView();
            this.radLabel1 = new RadLabel();
            this.chkProcessServer = new MbguiCheckBox();
            this.chkClient = new MbguiCheckBox();
            this.chkAdministrator = new MbguiCheckBox();
            this.chkOfficeManager = new MbguiCheckBox();
            this.chkOfficeUser = new MbguiCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdministrator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = DockStyle.Top;
            this.radCommandBar1.Location = new Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new Size(744, 30);
            this.radCommandBar1.TabIndex = 0;
            this.radCommandBar1.Text = "ClientMaintenance";
            // 
            // commandBarRowElement1
            // 
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(this.commandBarRowElement1)).DisplayName = null;
            ((RadElement)(this.commandBarRowElement1)).MinSize = new Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(this.commandBarStripElement1)).DisplayName = "User Menu";
            this.commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] {
            this.cmdNewUser,
            this.cmdEditUser,
            this.cmdDeleteUser,
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
            // 
            // cmdNewUser
            // 
            this.cmdNewUser.AccessibleDescription = "New User";
            this.cmdNewUser.AccessibleName = "New User";
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(this.cmdNewUser)).DisplayName = "New User";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdNewUser)).DrawText = true;
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdNewUser)).Image = Properties.Resources.user;
            ((RadElement)(this.cmdNewUser)).Name = "cmdNewUser";
            this.cmdNewUser.Text = "New User";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdNewUser)).TextImageRelation = TextImageRelation.ImageBeforeText;
            ((RadElement)(this.cmdNewUser)).ToolTipText = "Create a new Client";
            ((RadElement)(this.cmdNewUser)).Visibility = ElementVisibility.Visible;
            ((RadElement)(this.cmdNewUser)).Click += new EventHandler(this.CmdNewUserClick);
            // 
            // cmdEditUser
            // 
            this.cmdEditUser.AccessibleDescription = "Edit User";
            this.cmdEditUser.AccessibleName = "Edit User";
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(this.cmdEditUser)).DisplayName = "Edit User";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdEditUser)).DrawText = true;
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdEditUser)).Image = Properties.Resources.EditInformationHS;
            ((RadElement)(this.cmdEditUser)).Name = "cmdEditUser";
            this.cmdEditUser.Text = "Edit User";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdEditUser)).TextImageRelation = TextImageRelation.ImageBeforeText;
            ((RadElement)(this.cmdEditUser)).ToolTipText = "Edit the selected client";
            ((RadElement)(this.cmdEditUser)).Visibility = ElementVisibility.Visible;
            ((RadElement)(this.cmdEditUser)).Click += new EventHandler(this.CmdEditUserClick);
            // 
            // cmdDeleteUser
            // 
            this.cmdDeleteUser.AccessibleDescription = "Deactivate an existing user";
            this.cmdDeleteUser.AccessibleName = "Deactivate User";
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(this.cmdDeleteUser)).DisplayName = "Deactivate User";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdDeleteUser)).DrawText = true;
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdDeleteUser)).Image = Properties.Resources.DeleteHS;
            ((RadElement)(this.cmdDeleteUser)).Name = "cmdDeleteUser";
            this.cmdDeleteUser.Text = "Deactivate User";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdDeleteUser)).TextImageRelation = TextImageRelation.ImageBeforeText;
            ((RadElement)(this.cmdDeleteUser)).ToolTipText = "Deactivate the selected client";
            ((RadElement)(this.cmdDeleteUser)).Visibility = ElementVisibility.Visible;
            ((RadElement)(this.cmdDeleteUser)).Click += new EventHandler(this.CmdDeleteUserClick);
            // 
            // cmdClose
            // 
            this.cmdClose.AccessibleDescription = "Close Form";
            this.cmdClose.AccessibleName = "Close Form";
            ((Telerik.WinControls.UI.RadCommandBarVisualElement)(this.cmdClose)).DisplayName = "Close Form";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdClose)).DrawText = true;
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdClose)).Image = Properties.Resources.GoToPrevious;
            ((RadElement)(this.cmdClose)).Name = "cmdClose";
            this.cmdClose.Text = "Close Form";
            ((Telerik.WinControls.UI.LightVisualElement)(this.cmdClose)).TextImageRelation = TextImageRelation.ImageBeforeText;
            ((RadElement)(this.cmdClose)).ToolTipText = "Close the form";
            ((RadElement)(this.cmdClose)).Visibility = ElementVisibility.Visible;
            ((RadElement)(this.cmdClose)).Click += new EventHandler(this.CmdCloseClick);
            // 
            // sStripPageNumbers
            // 
            this.sStripPageNumbers.Location = new Point(0, 487);
            this.sStripPageNumbers.Name = "sStripPageNumbers";
            this.sStripPageNumbers.Size = new Size(744, 24);
            this.sStripPageNumbers.TabIndex = 3;
            this.sStripPageNumbers.Text = "radStatusStrip1";
            // 
            // lblClientName
            // 
            this.lblClientName.Location = new Point(14, 19);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new Size(110, 16);
            this.lblClientName.TabIndex = 0;
            this.lblClientName.Text = "Name or User Name";
            ((RadControl)(this.lblClientName)).ThemeName = "Windows7";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.chkOfficeUser);
            this.radGroupBox1.Controls.Add(this.chkOfficeManager);
            this.radGroupBox1.Controls.Add(this.chkAdministrator);
            this.radGroupBox1.Controls.Add(this.chkClient);
            this.radGroupBox1.Controls.Add(this.chkProcessServer);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.chkInactive);
            this.radGroupBox1.Controls.Add(this.txtSearchCriteria);
            this.radGroupBox1.Controls.Add(this.btnSearch);
            this.radGroupBox1.Controls.Add(this.lblClientName);
            this.radGroupBox1.Dock = DockStyle.Top;
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new Point(0, 30);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new Padding(10, 20, 10, 10);
            this.radGroupBox1.Size = new Size(744, 76);
            this.radGroupBox1.TabIndex = 1;
            this.radGroupBox1.Text = "Filters";
            ((RadControl)(this.radGroupBox1)).ThemeName = "Windows7";
            // 
            // chkInactive
            // 
            this.chkInactive.Location = new Point(14, 54);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new Size(103, 18);
            this.chkInactive.TabIndex = 7;
            this.chkInactive.Text = "Include Inactives";
            // 
            // txtSearchCriteria
            // 
            this.txtSearchCriteria.Format = MbguiTextBox.FormatTypes.MbImage;
            this.txtSearchCriteria.Location = new Point(14, 33);
            this.txtSearchCriteria.MaxLength = 150;
            this.txtSearchCriteria.Name = "txtSearchCriteria";
            // 
            // 
            // 
            ((RadItem)(this.txtSearchCriteria.RootElement)).UseDefaultDisabledPaint = false;
            this.txtSearchCriteria.Size = new Size(268, 20);
            this.txtSearchCriteria.TabIndex = 1;
            ((Telerik.WinControls.UI.RadTextBoxControl)(this.txtSearchCriteria)).ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = Properties.Resources.FindHS;
            this.btnSearch.Location = new Point(621, 29);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(95, 24);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            ((RadControl)(this.btnSearch)).ThemeName = "Windows7";
            this.btnSearch.Click += new EventHandler(this.BtnSearchClick);
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.Dock = DockStyle.Fill;
            this.gvSearchResults.EnableHotTracking = false;
            this.gvSearchResults.Location = new Point(0, 106);
            // 
            // gvSearchResults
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
            ((RadControl)(gvSearchResults)).Padding = new Padding(0, 0, 0, 1);
            gvSearchResults.ReadOnly = true;
            gvSearchResults.ShowGroupPanel = false;
            this.gvSearchResults.Size = new Size(744, 381);
            this.gvSearchResults.TabIndex = 4;
            ((RadControl)(this.gvSearchResults)).ThemeName = "Windows7";
            this.gvSearchResults.CellDoubleClick += new GridViewCellEventHandler(this.GvSearchResultsCellDoubleClick);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new Point(303, 19);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new Size(60, 16);
            this.radLabel1.TabIndex = 8;
            this.radLabel1.Text = "User Role:";
            ((RadControl)(this.radLabel1)).ThemeName = "Windows7";
            // 
            // chkProcessServer
            // 
            this.chkProcessServer.Location = new Point(382, 37);
            this.chkProcessServer.Name = "chkProcessServer";
            this.chkProcessServer.Size = new Size(97, 16);
            this.chkProcessServer.TabIndex = 9;
            this.chkProcessServer.Text = "Process Server";
            ((RadControl)(this.chkProcessServer)).ThemeName = "Windows7";
            ((Telerik.WinControls.UI.RadToggleButton)(this.chkProcessServer)).ToggleState = ToggleState.On;
            // 
            // chkClient
            // 
            this.chkClient.Location = new Point(382, 55);
            this.chkClient.Name = "chkClient";
            this.chkClient.Size = new Size(49, 16);
            this.chkClient.TabIndex = 10;
            this.chkClient.Text = "Client";
            ((RadControl)(this.chkClient)).ThemeName = "Windows7";
            // 
            // chkAdministrator
            // 
            this.chkAdministrator.Location = new Point(382, 19);
            this.chkAdministrator.Name = "chkAdministrator";
            this.chkAdministrator.Size = new Size(87, 16);
            this.chkAdministrator.TabIndex = 11;
            this.chkAdministrator.Text = "Administrator";
            ((RadControl)(this.chkAdministrator)).ThemeName = "Windows7";
            // 
            // chkOfficeManager
            // 
            this.chkOfficeManager.Location = new Point(493, 19);
            this.chkOfficeManager.Name = "chkOfficeManager";
            this.chkOfficeManager.Size = new Size(98, 16);
            this.chkOfficeManager.TabIndex = 12;
            this.chkOfficeManager.Text = "Office Manager";
            ((RadControl)(this.chkOfficeManager)).ThemeName = "Windows7";
            ((Telerik.WinControls.UI.RadToggleButton)(this.chkOfficeManager)).ToggleState = ToggleState.On;
            // 
            // chkOfficeUser
            // 
            this.chkOfficeUser.Location = new Point(493, 37);
            this.chkOfficeUser.Name = "chkOfficeUser";
            this.chkOfficeUser.Size = new Size(77, 16);
            this.chkOfficeUser.TabIndex = 13;
            this.chkOfficeUser.Text = "Office User";
            ((RadControl)(this.chkOfficeUser)).ThemeName = "Windows7";
            ((Telerik.WinControls.UI.RadToggleButton)(this.chkOfficeUser)).ToggleState = ToggleState.On;
            // 
            // FrmMaintUserList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(744, 511);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.sStripPageNumbers);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmMaintUserList";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Maintenance - User List";
            this.ThemeName = "Windows7";
            this.Load += new EventHandler(this.FrmMaintClientListLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdministrator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private Windows7Theme windows7Theme1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdClose;
        private RadStatusStrip sStripPageNumbers;
        private RadLabel lblClientName;
        private RadButton btnSearch;
        private RadGroupBox radGroupBox1;
        private MbguiTextBox txtSearchCriteria;
        private RadGridView gvSearchResults;
        private CommandBarButton cmdNewUser;
        private CommandBarButton cmdEditUser;
        private CommandBarButton cmdDeleteUser;
        private MbguiCheckBox chkInactive;
        private MbguiCheckBox chkOfficeUser;
        private MbguiCheckBox chkOfficeManager;
        private MbguiCheckBox chkAdministrator;
        private MbguiCheckBox chkClient;
        private MbguiCheckBox chkProcessServer;
        private RadLabel radLabel1;
    }
}
