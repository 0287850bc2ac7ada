// A dialog no file of the first commit holds: the report menu's "Process Server Field Work"
// button opens it (new FrmProcessServerDownload(), ShowDialog). The field work screen,
// FrmProcessServerWork, is built for one process server (its constructor takes the server's id)
// and nothing else opens it; this dialog asks which process server and opens that screen for
// them. A user who is a process server only gets their own work, as the field report does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.Reports
{
    /// <summary>Picks a process server and opens their field work.</summary>
    public class FrmProcessServerDownload : QuataVo
    {
        /// <summary>
        /// Shows the caption for the drop-down; the drop-down's binding is set in the Load handler,
        /// not here.
        /// </summary>
        private RadLabel lblProcessServer;
        private MbguiDropDownList ddlProcessServer;
        private RadButton btnFieldWork;
        private RadButton btnClose;

        public FrmProcessServerDownload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the drop-down once, when the dialog first loads, and stops before any server call
        /// when there is no signed-in user.
        /// </summary>
        private void FrmProcessServerDownloadLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }
            try
            {
                var lookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                // A process-server-only user's list comes from ListUserProfileByUserName; everyone
                // else gets ListProcessServers with the local cache.
                List<UserProfileItem> servers = MbApplication.MIsProcessServerOnly
                    ? lookup.ListUserProfileByUserName()
                    : lookup.ListProcessServers(MbApplication.MLocalCache);
                // The display and value members are set before DataSource, so the items use them
                // from the first bind.
                ddlProcessServer.DisplayMember = "Name";
                ddlProcessServer.ValueMember = "UserProfileId";
                // A null result counts as an empty list. Inactive profiles and profiles with no id
                // are dropped, and the rest are sorted by Name.
                ddlProcessServer.DataSource = (servers ?? new List<UserProfileItem>())
                    .Where(s => s.IsActive && s.UserProfileId != null)
                    .OrderBy(s => s.Name)
                    .ToList();
                // With nothing to choose, for example when every profile is inactive, the button
                // stays disabled.
                btnFieldWork.Enabled = ddlProcessServer.Items.Count > 0;
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                    "PROCESS SERVER FIELD WORK", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                // Setting DialogResult on a form shown with ShowDialog closes it, so a failed
                // lookup ends the dialog after the message.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void BtnFieldWorkClick(object sender, EventArgs e)
        {
            var server = ddlProcessServer.SelectedIndex < 0 ? null : ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
            // This covers a missing selection and a profile with no id; after the Load filter only
            // the first case can happen.
            if (server?.UserProfileId == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a process server.", "PROCESS SERVER FIELD WORK", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            // The screen opens modally, owned by this dialog, and is disposed once closed, so the
            // user can pick another server afterward.
            using (var frm = new FrmProcessServerWork(server.UserProfileId.Value))
            {
                frm.ShowDialog(this);
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The layout is built by hand here, and this is where the Load and Click handlers are
        /// wired.
        /// </summary>
        private void InitializeComponent()
        {
            lblProcessServer = new RadLabel();
            ddlProcessServer = new MbguiDropDownList();
            btnFieldWork = new RadButton();
            btnClose = new RadButton();
            SuspendLayout();
            // 
            // lblProcessServer
            // 
            lblProcessServer.Location = new System.Drawing.Point(12, 16);
            lblProcessServer.Name = "lblProcessServer";
            lblProcessServer.Size = new System.Drawing.Size(90, 18);
            lblProcessServer.TabIndex = 3;
            lblProcessServer.Text = "Process Server";
            // 
            // ddlProcessServer
            // 
            ddlProcessServer.DropDownStyle = RadDropDownStyle.DropDownList;
            ddlProcessServer.Location = new System.Drawing.Point(110, 14);
            ddlProcessServer.Name = "ddlProcessServer";
            ddlProcessServer.Size = new System.Drawing.Size(250, 20);
            ddlProcessServer.TabIndex = 0;
            // 
            // btnFieldWork
            // 
            btnFieldWork.Location = new System.Drawing.Point(160, 50);
            btnFieldWork.Name = "btnFieldWork";
            btnFieldWork.Size = new System.Drawing.Size(110, 24);
            btnFieldWork.TabIndex = 1;
            btnFieldWork.Text = "Show Field Work";
            btnFieldWork.Click += BtnFieldWorkClick;
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Location = new System.Drawing.Point(280, 50);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(80, 24);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.Click += BtnCloseClick;
            // 
            // FrmProcessServerDownload
            // 
            AcceptButton = btnFieldWork;
            CancelButton = btnClose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(374, 86);
            Controls.Add(lblProcessServer);
            Controls.Add(ddlProcessServer);
            Controls.Add(btnFieldWork);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmProcessServerDownload";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Process Server Field Work";
            ThemeName = "Windows7";
            Load += FrmProcessServerDownloadLoad;
            ResumeLayout(false);
        }
    }
}
