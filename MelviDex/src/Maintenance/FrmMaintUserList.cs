/*
 * Lets a logged-in user search for application users, page through the results, open them for
 * creation or editing, and deactivate them. DoSearch reads the filter controls into fields, asks
 * the server's SearchUsers for page 0, builds one toggle button per page in the status strip and
 * binds the rows through PopulateGrid. BtnPageClick and DoEditUser query again using the search
 * text and inactive flag stored by the last DoSearch. DoEditUser re-reads the role checkboxes, but
 * BtnPageClick sends the stored role values. Inactive rows get a " [Inactive]" suffix from
 * DoDatasetUpdate before binding, and deactivation edits the cached result array locally instead
 * of searching again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintUserList : QuataVo
    {
        /// <summary>
        /// Search text from the last DoSearch, or null when the box was empty or whitespace only;
        /// paging and post-edit refreshes reuse it rather than the current box contents.
        /// </summary>
        private string _mSearchCriteria;
        private bool _mIncludeInactives;
        /// <summary>
        /// Latest server page bound to the grid; CmdDeleteUserClick edits its items and its Users
        /// array in place.
        /// </summary>
        private UserSearchResults _mSearchResults;
        /// <summary>
        /// All role filters start true until DoSearch copies the checkbox states into them.
        /// </summary>
        private bool _mbAdmin = true;
        private bool _mbOfficeManager = true;
        private bool _mbOfficeUser = true;
        private bool _mbProcessServer = true;
        private bool _mbClient = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmMaintUserList"/> class.
        /// </summary>
        public FrmMaintUserList()
        {
            this.InitializeComponent();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            // Replaces the designer's descriptive tooltip with the key combination, and the same
            // pattern follows for the other three commands.
            cmdClose.ToolTipText = "Ctrl-q";
            cmdNewUser.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNewUser.ToolTipText = "Ctrl-n";
            cmdEditUser.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditUser.ToolTipText = "Ctrl-e";
            cmdDeleteUser.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            cmdDeleteUser.ToolTipText = "Ctrl-d";
        }

        /// <summary>
        /// Rebinds from scratch: columns are cleared and DataSource is reset to null before Users
        /// is assigned, then six fixed columns are added because auto-generation is off.
        /// </summary>
        private void PopulateGrid(UserSearchResults lstSr)
        {
            this.gvSearchResults.AutoGenerateColumns = false;
            this.gvSearchResults.Columns.Clear();
            this.gvSearchResults.DataSource = null;
            this.gvSearchResults.DataSource = lstSr.Users;
            GridViewTextBoxColumn column1 = new GridViewTextBoxColumn
            {
                Name = "UserName",
                HeaderText = @"User Name",
                FieldName = "UserName",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 150
            };
            this.gvSearchResults.MasterTemplate.Columns.Add(column1);
            GridViewTextBoxColumn column2 = new GridViewTextBoxColumn
            {
                Name = "FullName",
                HeaderText = @"Name",
                FieldName = "Name",
                MaxLength = 100,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 150
            };
            this.gvSearchResults.MasterTemplate.Columns.Add(column2);
            GridViewTextBoxColumn column3 = new GridViewTextBoxColumn
            {
                Name = "Email",
                HeaderText = @"Email",
                FieldName = "Email",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 150
            };
            this.gvSearchResults.MasterTemplate.Columns.Add(column3);
            GridViewCheckBoxColumn column4 = new GridViewCheckBoxColumn
            {
                Name = "IsOnline",
                HeaderText = @"Online",
                FieldName = "IsOnline",
                Width = 70
            };
            this.gvSearchResults.MasterTemplate.Columns.Add(column4);
            GridViewCheckBoxColumn column5 = new GridViewCheckBoxColumn
            {
                Name = "IsLockedOut",
                HeaderText = @"Locked",
                FieldName = "IsLockedOut",
                Width = 70
            };
            this.gvSearchResults.MasterTemplate.Columns.Add(column5);
            GridViewCheckBoxColumn column6 = new GridViewCheckBoxColumn
            {
                Name = "IsActive",
                HeaderText = @"Active",
                FieldName = "IsActive",
                Width = 70
            };
            this.gvSearchResults.MasterTemplate.Columns.Add(column6);
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            this.DoSearch();
        }

        private void DoSearch()
        {
            // Trimming first means a box holding only spaces sends null instead of an empty or
            // padded string.
            _mSearchCriteria = this.txtSearchCriteria.Text.Trim().Length == 0 ? null : this.txtSearchCriteria.Text.Trim();
            // The inactive box is read through ToggleState while the role boxes below use Checked.
            _mIncludeInactives = this.chkInactive.ToggleState == ToggleState.On;

            _mbAdmin = this.chkAdministrator.Checked;
            _mbOfficeManager = this.chkOfficeManager.Checked;
            _mbOfficeUser = this.chkOfficeUser.Checked;
            _mbProcessServer = this.chkProcessServer.Checked;
            _mbClient = this.chkClient.Checked;

            RalsaRex mbserver = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // The last argument is the zero-based page index; 0 requests the first page.
            _mSearchResults = mbserver.SearchUsers(_mSearchCriteria, _mIncludeInactives, _mbAdmin, _mbOfficeManager, _mbOfficeUser, _mbProcessServer, _mbClient, 0);
            // The page buttons are cleared even when the search returns nothing, so a stale page
            // strip never survives a failed search.
            this.sStripPageNumbers.Items.Clear();
            if (_mSearchResults?.Users != null)
            {
                // Suffixes are added here only when inactives were requested.
                if (_mIncludeInactives)
                {
                    this.DoDatasetUpdate(_mSearchResults.Users);
                }
                // Page count is computed as total records divided by page size, plus 0.5, then
                // rounded. For example, 45 records with 20 per page gives 2.25 + 0.5 = 2.75, which
                // rounds to 3 pages.
                int totalPages = Convert.ToInt32(Math.Round((Convert.ToDouble(_mSearchResults.TotalRecords) / Convert.ToDouble(_mSearchResults.MaxRecords)) + 0.5));
                // With one page no buttons are created, so DoEditUser finds no toggled button and
                // refreshes page 0.
                if (totalPages > 1)
                {
                    for (int i = 1; i <= totalPages; i++)
                    {
                        // Text shows the one-based number while Tag holds the zero-based index
                        // that SearchUsers expects; button "3" carries Tag 2.
                        RadToggleButtonElement element = new RadToggleButtonElement { Text = i.ToString(), Tag = i - 1 };
                        element.Click += this.BtnPageClick;
                        this.sStripPageNumbers.Items.Add(element);
                        if (i == 1)
                        {
                            // Marking the first button on records that page 0 is displayed, which
                            // DoEditUser reads back later.
                            element.ToggleState = ToggleState.On;
                        }
                    }
                }
                this.PopulateGrid(_mSearchResults);
            }
            else
            {
                this.gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Appends the marker to both UserName and Name of every inactive item, changing the server
        /// result objects themselves. CmdDeleteUserClick checks Name for the marker before adding
        /// it again.
        /// </summary>
        private void DoDatasetUpdate(UserSearchItem[] pUserSearchItem)
        {
            foreach (UserSearchItem item in pUserSearchItem.Where(s => !s.IsActive))
            {
                item.UserName += " [Inactive]";
                item.Name += " [Inactive]";
            }
        }

        private void BtnPageClick(object sender, EventArgs e)
        {
            // Other senders are ignored; Tag is cast to int because DoSearch stores the page index
            // there.
            if (sender is RadToggleButtonElement element)
            {
                int page = (int)element.Tag;
                // Turns off every other page button so the clicked one is the only one left on;
                // DoEditUser depends on that to find the current page.
                foreach (RadToggleButtonElement e2 in this.sStripPageNumbers.Items)
                {
                    int iTag = (int)e2.Tag;
                    if (page != iTag)
                    {
                        e2.ToggleState = ToggleState.Off;
                    }
                }
                RalsaRex mbserver = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                // The stored role flags come from the last DoSearch or DoEditUser, so checkbox
                // changes made since then are not sent.
                _mSearchResults = mbserver.SearchUsers(_mSearchCriteria, _mIncludeInactives, _mbAdmin, _mbOfficeManager, _mbOfficeUser, _mbProcessServer, _mbClient, page);
                if (_mSearchResults?.Users != null)
                {
                    // Unlike DoSearch, this path adds the inactive marker whether or not inactives
                    // were requested.
                    this.DoDatasetUpdate(_mSearchResults.Users);
                    this.PopulateGrid(_mSearchResults);
                }
                else
                {
                    this.gvSearchResults.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Fires when the form loads.
        /// </summary>
        /// <param name="sender">
        /// The object.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void FrmMaintClientListLoad(object sender, EventArgs e)
        {
            // Closing does not stop this handler, so the lines below still run without a user.
            if (MbApplication.MUser == null)
            {
                this.Close();
            }
            // CurrentProvider is static, so the custom provider applies to every RadMessageBox
            // shown afterwards, not just on this form.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            this.cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            this.cmdNewUser.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            this.cmdEditUser.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            this.cmdDeleteUser.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
        }

        private void CmdNewUserClick(object sender, EventArgs e)
        {
            // The grid is not refreshed after the new-user dialog closes.
            using (FrmMaintUserDetail nf = new FrmMaintUserDetail())
            {
                nf.ShowDialog();
            }
        }

        private void CmdEditUserClick(object sender, EventArgs e)
        {
            // Only the first selected row is used when several are selected.
            if (this.gvSearchResults.SelectedRows != null && this.gvSearchResults.SelectedRows.Count > 0)
            {
                UserSearchItem item = this.gvSearchResults.SelectedRows[0].DataBoundItem as UserSearchItem;
                if (item != null)
                {
                    this.DoEditUser(item);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a user to edit.", "Select A User", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        private void CmdDeleteUserClick(object sender, EventArgs e)
        {
            if (this.gvSearchResults.SelectedRows != null && this.gvSearchResults.SelectedRows.Count > 0)
            {
                UserSearchItem item = this.gvSearchResults.SelectedRows[0].DataBoundItem as UserSearchItem;
                if (item != null)
                {
                    // Any result other than NoError leaves the item and grid unchanged and stops
                    // here.
                    if (MbApplication.MUser.SetActiveFlag(item.UserId, false) != ProcessOrganizerErrorCode.NoError)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Unable to deactivate the user.  Please reselect the user and try again.  If this problem persists, please contact the administrator.", "User Deactivate", MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                    // The cached item is updated locally instead of querying the server again.
                    item.IsActive = false;
                    // An item already carrying the marker in its Name is not rebound, so the grid
                    // is left as it was.
                    if (!item.Name.Contains("[Inactive]"))
                    {
                        item.Name += " [Inactive]";
                        // When inactives are shown, a rebind keeps the row with its new suffix.
                        // Otherwise the Users array is rebuilt without any item that has this
                        // UserId, removing the row from view.
                        if (this.chkInactive.ToggleState == ToggleState.On)
                        {
                            this.PopulateGrid(_mSearchResults);
                        }
                        else
                        {
                            List<UserSearchItem> lstItems = new List<UserSearchItem>();
                            foreach (UserSearchItem si in _mSearchResults.Users)
                            {
                                if (si.UserId != item.UserId)
                                {
                                    lstItems.Add(si);
                                }
                            }
                            _mSearchResults.Users = lstItems.ToArray();
                            this.PopulateGrid(_mSearchResults);
                        }
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Unable to identify the user.  Please reselect the user and try again.  If this problem persists, please contact the administrator.", "User Not Found", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a user to deactivate.", "Select A User", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // On a form opened with ShowDialog, setting DialogResult closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Rows with no bound UserSearchItem are ignored.
            if (e.Row.DataBoundItem is UserSearchItem item)
            {
                this.DoEditUser(item);
            }
        }

        /// <summary>
        /// Opens the detail dialog for the user. If LoadRecord fails, it shows an error and returns
        /// with no refresh. Otherwise, after the dialog closes, it searches the current page again
        /// and reselects the same user by UserId.
        /// </summary>
        private void DoEditUser(UserSearchItem lItem)
        {
            using (FrmMaintUserDetail nf = new FrmMaintUserDetail())
            {
                if (nf.LoadRecord(lItem.UserId))
                {
                    nf.ShowDialog();
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Unable to load selected user.  Please try again or contact the administrator.", "Edit User Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }
            }
            // Page defaults to 0 and takes the Tag of the first button that is toggled on; with no
            // buttons it stays 0.
            int page = 0;
            foreach (RadToggleButtonElement e2 in this.sStripPageNumbers.Items)
            {
                int iTag = (int)e2.Tag;
                if (e2.ToggleState == ToggleState.On)
                {
                    page = iTag;
                    break;
                }
            }
            // Role flags are re-read from the checkboxes here, while the search text and inactive
            // flag stay as the last DoSearch stored them.
            _mbAdmin = this.chkAdministrator.Checked;
            _mbOfficeManager = this.chkOfficeManager.Checked;
            _mbOfficeUser = this.chkOfficeUser.Checked;
            _mbProcessServer = this.chkProcessServer.Checked;
            _mbClient = this.chkClient.Checked;
            RalsaRex mbserver = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mSearchResults = mbserver.SearchUsers(_mSearchCriteria, _mIncludeInactives, _mbAdmin, _mbOfficeManager, _mbOfficeUser, _mbProcessServer, _mbClient, page);
            if (_mSearchResults?.Users != null)
            {
                if (_mIncludeInactives)
                {
                    this.DoDatasetUpdate(_mSearchResults.Users);
                }
                this.PopulateGrid(_mSearchResults);
                // If the edited user is no longer on this page, for example after a role filter
                // change, the loop finds no match and no row is left selected.
                this.gvSearchResults.ClearSelection();
                foreach (GridViewRowInfo row in this.gvSearchResults.Rows)
                {
                    if (row.DataBoundItem is UserSearchItem item && item.UserId == lItem.UserId)
                    {
                        this.gvSearchResults.CurrentRow = row;
                        row.IsSelected = true;
                        break;
                    }
                }
            }
            else
            {
                this.gvSearchResults.DataSource = null;
            }
        }
    }
}
