/*
 * Company picker opened by the login form for users with more than one profile. On load it asks
 * the server for the security client behind each active profile and fills the drop-down with the
 * ones that answer. The button then returns the chosen id through SecurityClientId with
 * DialogResult OK. If no company can be loaded, the dialog ends with Cancel. The constructor's
 * credentials are kept only for those per-company calls.
 */
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.Login
{
    public partial class FrmSecuritySelect : QuataVo
    {
        private readonly ProcessOrganizerUserComplete _iUser;
        private readonly string _pUserName;
        private readonly string _pPassword;
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This stays null unless the user confirms a selection. Callers read it only after
        /// DialogResult OK.
        /// </summary>
        public int? SecurityClientId { get; private set; }

        private string PublishVersion
        {
            get
            {
                // Without a network deployment there is no version to read, so a fixed label is
                // returned.
                if (!ApplicationDeployment.IsNetworkDeployed) return "Not Published";

                var version = ApplicationDeployment.CurrentDeployment.CurrentVersion;
                return $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
            }
        }

        #region **** Constructors/Destructors ****
        public FrmSecuritySelect(ProcessOrganizerUserComplete iUser, string pUserName, string pPassword)
        {
            InitializeComponent();

            _iUser = iUser;
            _pPassword = pPassword;
            _pUserName = pUserName;
        }
        #endregion 

        #region **** Events ****
        private void btnSelectCompany_Click(object sender, EventArgs e)
        {
            // This guards against an empty list, since the drop-down style allows no typed entry.
            if (ddlCompanies.SelectedIndex < 0)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a company from the list.", "SECURITY PROFILE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            // The item's Value holds the numeric security client id stored at load time, not the
            // displayed text.
            SecurityClientId = Convert.ToInt32(ddlCompanies.Items[ddlCompanies.SelectedIndex].Value);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void frmSecuritySelect_Load(object sender, EventArgs e)
        {
            // Version
            Text = @"Process Organizer - " + PublishVersion;

            var dataList = new List<RadListDataItem>();

            // Get a list of Companies, get Security Profiles for Each Company For User
            // Use EntityLabel as Text
            foreach (var i in _iUser.Profiles.Where(s => s.IsActive))
            {
                // Each company is queried with its own client object built from the same
                // credentials.
                var securityClient = new MbSecurityClient(_pUserName, _pPassword, i.SecurityClientId, MbGlobals.Mbserveruri);

                //// Get Security Profile for Each Company...
                try
                {
                    var profileItem = securityClient.GetSecurityClient();
                    if (profileItem != null)
                    {
                        // The item text looks like "(42) Name" and its value is the id 42.
                        var dataItem = new RadListDataItem(@"(" + profileItem.SecurityClientId.ToString() + @") " + profileItem.Name, profileItem.SecurityClientId);
                        dataList.Add(dataItem);
                    }
                }
                catch
                {
                    //Ignore
                }

            }

            // Any company that throws or returns null is skipped silently, so the list may be
            // shorter than the active profile count.
            if (dataList.Count > 0)
            {
                // Add to List
                ddlCompanies.Items.AddRange(dataList);

                // Default is 0
                ddlCompanies.SelectedIndex = 0;

                // Wait for the user to select a company...
                return;
            }

            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            RadMessageBox.Show("The security profile information is not available.  Please try again later.", "SECURITY PROFILE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
            // Setting DialogResult on the modal form closes it, so the login form returns without
            // signing in.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion
    }
}
