/*
 * Lists user profiles from a paged server search and lets the user open, create or deactivate them
 * from a grid. DoSearch reads the filter controls into the _m fields, fetches page 0 and builds
 * one toggle button per page in the status strip. BtnPageClick and DoEditClient re-run the same
 * search with those stored filters and a page index taken from a button's Tag. Every result set
 * goes through PopulateGrid, which rebuilds the columns and rebinds the grid to the ProcessServers
 * array held in _mSearchResults.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using System.Collections.Generic;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Localization;

namespace MelviDex.Maintenance
{
    public partial class FrmMainUserProfileList : QuataVo
    {
        /// <summary>
        /// Filters captured by DoSearch and reused unchanged by paging and by the post-edit
        /// refresh, so changing a checkbox has no effect until Search is pressed again.
        /// </summary>
        private string _mUserProfileName;
        private bool _mIncludeInactives;
        private bool _mAdmin;
        private bool _mOfficeManager;
        private bool _mOfficeUser;
        private bool _mProcessServer;
        private bool _mClient;
        /// <summary>
        /// Results of the most recent page request; the grid is bound to its ProcessServers array,
        /// and deactivation edits that array in place.
        /// </summary>
        private UserProfileSearchResults _mSearchResults;        

        public FrmMainUserProfileList()
        {
            // The shortcuts below can only be attached after the designer has created the command
            // buttons.
            InitializeComponent();

            // Shortcuts
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, new[] { Keys.Q }));
            cmdClose.ToolTipText = @"Ctrl-q";

            cmdNewProcessServer.Shortcuts.Add(new RadShortcut(Keys.Control, new[] { Keys.N }));
            cmdNewProcessServer.ToolTipText = @"Ctrl-n";

            cmdEditProcessServer.Shortcuts.Add(new RadShortcut(Keys.Control, new[] { Keys.E }));
            cmdEditProcessServer.ToolTipText = @"Ctrl-e";

            cmdDeleteProcessServer.Shortcuts.Add(new RadShortcut(Keys.Control, new[] { Keys.D }));
            cmdDeleteProcessServer.ToolTipText = @"Ctrl-d";
        }

        /// <summary>
        /// Displays the matching records in a RadGridView
        /// </summary>
        private void PopulateGrid(UserProfileSearchResults lstSr)
        {
            // Columns are cleared and rebuilt on every call, so this method can be called again
            // and again without stacking duplicate columns.
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();
            // Setting the source to null first makes the grid drop its old binding before the new
            // array is attached.
            gvSearchResults.DataSource = null;
            // With AutoGenerateColumns off, nothing is shown until the columns below are added;
            // each FieldName must match a property of UserProfileSearchItem.
            gvSearchResults.DataSource = lstSr.ProcessServers;

            var columnFirstName = new GridViewTextBoxColumn
            {
                Name = "Name",
                HeaderText = "User Name",
                FieldName = "Name",
                MaxLength = 100,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 180,
            };
            gvSearchResults.MasterTemplate.Columns.Add(columnFirstName);

            var columnCompanyName = new GridViewTextBoxColumn
            {
                Name = "CompanyName",
                HeaderText = "Company Name",
                FieldName = "CompanyName",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 220,
            };
            gvSearchResults.MasterTemplate.Columns.Add(columnCompanyName);

            var columnCity = new GridViewTextBoxColumn
            {
                Name = "City",
                HeaderText = "City",
                FieldName = "City",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 80,
            };
            gvSearchResults.MasterTemplate.Columns.Add(columnCity);

            var columnPhone = new GridViewTextBoxColumn
            {
                Name = "Phone",
                HeaderText = "Phone",
                FieldName = "Phone",
                MaxLength = 20,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 90,
            };
            gvSearchResults.MasterTemplate.Columns.Add(columnPhone);

            var columnMobile = new GridViewTextBoxColumn
            {
                Name = "Mobile",
                HeaderText = "Mobile Number",
                FieldName = "Mobile",
                MaxLength = 20,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 90,
            };
            gvSearchResults.MasterTemplate.Columns.Add(columnMobile);

            var columnIsCompany = new GridViewCheckBoxColumn
            {
                Name = "IsCompany",
                HeaderText = "Company",
                FieldName = "IsCompany",
                Width = 70,
            };
            gvSearchResults.MasterTemplate.Columns.Add(columnIsCompany);

            var columnIsContractor = new GridViewCheckBoxColumn
            {
                Name = "IsContractor",
                HeaderText = "Contractor",
                FieldName = "IsContractor",
                Width = 70,
            };
            gvSearchResults.MasterTemplate.Columns.Add(columnIsContractor);

            // Shown under the name "Roles", but bound to the RoleNames property.
            var columnRoles = new GridViewTextBoxColumn
            {
                Name = "Roles",
                HeaderText = "Roles",
                FieldName = "RoleNames",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 220,
            };
            gvSearchResults.MasterTemplate.Columns.Add(columnRoles);
        }


        private void BtnSearchClick(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void DoSearch()
        {
            // Blank or whitespace-only input is sent as null rather than as an empty string.
            _mUserProfileName = txtSearchCriteria.Text.Trim().Length == 0 ? null : txtSearchCriteria.Text.Trim();
            _mIncludeInactives = chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;

            _mAdmin = chkAdministrator.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            _mProcessServer = chkProcessServer.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            _mOfficeManager = chkOfficeManager.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            _mOfficeUser = chkOfficeUser.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            _mClient = chkClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;

            //  Search the first page, which also tells how many pages exist
            var sch = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // The last argument is the zero-based page index, so 0 asks for the first page.
            _mSearchResults = sch.SearchUserProfiles(_mUserProfileName, _mIncludeInactives, _mAdmin, _mOfficeManager, _mOfficeUser, _mProcessServer, _mClient, 0);

            // Buttons from an earlier search are removed before the new page count is known,
            // including when the search returns nothing.
            sStripPageNumbers.Items.Clear();
            if (_mSearchResults?.ProcessServers != null)
            {
                // The " [Inactive]" tag is only added when inactives were requested, because
                // otherwise none should be in the results.
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.ProcessServers);
                }

                // Worked example: TotalRecords 45 and MaxRecords 20 give 45/20 = 2.25, which
                // rounds up to 3 pages.
                var pageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(_mSearchResults.TotalRecords) / Convert.ToDouble(_mSearchResults.MaxRecords)));
                // A single page gets no buttons at all; DoEditClient then falls back to page 0.
                if (pageCount > 1)
                {
                    for (var i = 1; i <= pageCount; i++)
                    {
                        // The text is one-based for display, while Tag holds the zero-based index
                        // that is sent to the server; for 3 pages the Tags are 0, 1 and 2.
                        var pgButton = new RadToggleButtonElement
                        {
                            Text = i.ToString(),
                            Tag = i - 1
                        };

                        pgButton.Click += BtnPageClick;
                        sStripPageNumbers.Items.Add(pgButton);
                        if (i == 1)
                        {
                            // Page 1 starts switched on because page 0 is the one just loaded;
                            // DoEditClient reads this state to find the current page.
                            pgButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                        }
                    }
                }
                PopulateGrid(_mSearchResults);
            }
            else
            {
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Appends " [Inactive]" to the Name of every item with IsActive false, changing the
        /// objects in place so the grid shows the tag once it is bound; it is run on freshly
        /// fetched arrays, so no name is tagged twice.
        /// </summary>
        private void DoDatasetUpdate(UserProfileSearchItem[] pSearchData)
        {
            var inactives = pSearchData.Where(s => s.IsActive == false);
            foreach (var i in inactives)
            {
                i.Name += " [Inactive]";
            }
        }

        /// <summary>
        /// Handles the browsing between pages
        /// </summary>
        private void BtnPageClick(object sender, EventArgs e)
        {
            // Only page buttons are wired to this handler, but the null check still guards against
            // any other sender.
            var btn = sender as RadToggleButtonElement;
            if (btn != null)
            {
                var page = (int)btn.Tag;

                // The cast assumes the strip holds only RadToggleButtonElement items, which is all
                // DoSearch adds to it.
                foreach (RadToggleButtonElement itm in sStripPageNumbers.Items)
                {
                    var p = (int)itm.Tag;
                    // Every button except the clicked one is switched off, so the clicked page is
                    // the only one that can stay on.
                    if (page != p)
                    {
                        itm.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                }

                var sch = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId,  MbGlobals.Mbserveruri);
                // Uses the filters stored by the last DoSearch, not the current state of the
                // controls.
                _mSearchResults = sch.SearchUserProfiles(_mUserProfileName, _mIncludeInactives, _mAdmin, _mOfficeManager, _mOfficeUser, _mProcessServer, _mClient, page);
                if (_mSearchResults?.ProcessServers != null)
                {
                    DoDatasetUpdate(_mSearchResults.ProcessServers);
                    PopulateGrid(_mSearchResults);
                }
                else
                {
                    gvSearchResults.DataSource = null;
                }
            }
        }


        private void FrmMaintClientListLoad(object sender, EventArgs e)
        {
            // Ensure that someone is logged in
            if (MbApplication.MUser == null)
            {
                Close();
            }


            // This provider is static, so it sets the RadMessageBox text for the whole application
            // and not just this form.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            // Shortcuts
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, new[] { Keys.Q }));
            cmdNewProcessServer.Shortcuts.Add(new RadShortcut(Keys.Control, new[] { Keys.N }));
            cmdEditProcessServer.Shortcuts.Add(new RadShortcut(Keys.Control, new[] { Keys.E }));
            cmdDeleteProcessServer.Shortcuts.Add(new RadShortcut(Keys.Control, new[] { Keys.D }));
        }

        private void CmdNewDataClick(object sender, EventArgs e)
        {
            // The list is not searched again after this dialog closes, so a new user only appears
            // after the next search.
            using (var userform = new FrmMainUserProfileDetail())
            {
                userform.ShowDialog();
            }

        }

        private void CmdEditDataClick(object sender, EventArgs e)
        {

            // Only the first selected row is used when several are selected.
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var itm = gvSearchResults.SelectedRows[0].DataBoundItem as UserProfileSearchItem;
                if (itm != null)
                {
                    DoEditClient(itm);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a process server to edit.", @"Select A Process Server", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        private void CmdDeleteDataClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                var itm = gvSearchResults.SelectedRows[0].DataBoundItem as UserProfileSearchItem;

                if (itm != null)
                {
                    var m = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                    // Deactivation only clears the active flag on the server; the record itself is
                    // kept.
                    var er = m.UpdateUserProfileActiveFlag(itm.UserProfileId, false);

                    if (er == ProcessOrganizerErrorCode.NoError)
                    {
                        // The grid is updated locally from here on, without a new server search.
                        itm.IsActive = false;
                        // A name that already has the tag was already shown as inactive, so the
                        // grid is left as it is.
                        if (!itm.Name.Contains("[Inactive]"))
                        {
                            itm.Name = itm.Name + @" [Inactive]";

                            // The checkbox is read as it is now, not from _mIncludeInactives; when
                            // it is on, the row stays in the grid and shows the new tag.
                            if (chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                            {
                                PopulateGrid(_mSearchResults);
                            }
                            else
                            {
                                // When inactives are hidden, the array is rebuilt without the
                                // deactivated profile and the grid is bound to it again, so the
                                // row disappears.
                                var lstul = new List<UserProfileSearchItem>();
                                foreach (var x in _mSearchResults.ProcessServers)
                                {
                                    if (x.UserProfileId != itm.UserProfileId)
                                    {
                                        lstul.Add(x);
                                    }
                                }
                                _mSearchResults.ProcessServers = lstul.ToArray();
                                PopulateGrid(_mSearchResults);
                            }
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(@"Unable to deactivate the process server.  Please try again or contact your administrator.", @"Deactivate Process Server Failed", MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"Unable to identify the process server.  Please reselect the process server and try again.  If this problem persists, please contact the administrator.", @"Process Server Not Found", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a process server to deactivate.", @"Select A Process Server", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Exit
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles editing the double-clicked user.
        /// </summary>
        private void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Rows with no UserProfileSearchItem behind them, such as header rows, give null and
            // are ignored.
            var b = e.Row.DataBoundItem as UserProfileSearchItem;
            if (b != null)
            {
                // Only ids greater than zero are opened.
                if (b.UserProfileId > 0)
                {
                    DoEditClient(b);
                }
            }
        }

        private void DoEditClient(UserProfileSearchItem lItem)
        {
            using (var clntdetail = new FrmMainUserProfileDetail())
            {
                // The detail form is only shown if the profile loads; on failure the method
                // returns before the refresh, so the grid stays as it was.
                if (!clntdetail.LoadUserProfile(lItem.UserProfileId))
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"Unable to load the process server at this time.  Please make sure you have a network connection and try again.", @"Network Timeout", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                else
                {
                    clntdetail.ShowDialog();
                }
            }

            //  Refresh the grid
            var page = 0;
            // Finds the zero-based index of the page button that is switched on; with no buttons,
            // as for a single page, page stays 0.
            foreach (RadToggleButtonElement btn in sStripPageNumbers.Items)
            {
                var p = (int)btn.Tag;
                if (btn.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    page = p;
                    break;
                }
            }

            var sch = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId,  MbGlobals.Mbserveruri);
            // The current page is fetched again so the grid shows what was saved in the dialog.
            _mSearchResults = sch.SearchUserProfiles(_mUserProfileName, _mIncludeInactives, _mAdmin, _mOfficeManager, _mOfficeUser, _mProcessServer, _mClient, page);
            if (_mSearchResults?.ProcessServers != null)
            {
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.ProcessServers);
                }
                PopulateGrid(_mSearchResults);

                // Highlight the user that was just edited.
                gvSearchResults.ClearSelection();
                // Rows are matched by UserProfileId, since the refresh creates new item objects;
                // if the edited profile no longer appears on this page, nothing is selected.
                foreach (var ro in gvSearchResults.Rows)
                {
                    var rsch = ro.DataBoundItem as UserProfileSearchItem;
                    if (rsch != null)
                    {
                        if (rsch.UserProfileId == lItem.UserProfileId)
                        {
                            gvSearchResults.CurrentRow = ro;
                            ro.IsSelected = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Format the telephone number display
        /// </summary>
        private void GvSearchResultsCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // These names match the Phone and Mobile columns that PopulateGrid creates.
            if (e.CellElement.ColumnInfo.Name.Equals("Phone", StringComparison.CurrentCultureIgnoreCase) || e.CellElement.ColumnInfo.Name.Equals("Mobile", StringComparison.CurrentCultureIgnoreCase))
            {
                // Text that contains "(" is taken as already formatted and left alone.
                if (e.CellElement.Text.Contains("("))
                {
                    return;
                }
                long l;
                // Text that does not parse as a whole number, such as text with spaces or dashes,
                // is shown unchanged.
                if (long.TryParse(e.CellElement.Text, out l))
                {
                    // Example: "5551234567" is 10 digits and uses FormatTelephone, while a longer
                    // digit string is taken to include an extension and uses
                    // FormatTelephoneInclExt.
                    if (e.CellElement.Text.Length > 10)
                    {
                        e.CellElement.Text = String.Format(Properties.Resources.FormatTelephoneInclExt, l);
                    }
                    if (e.CellElement.Text.Length == 10)
                    {
                        e.CellElement.Text = String.Format(Properties.Resources.FormatTelephone, l);
                    }
                }
            }
        }

        private void FrmMaintProcessServerListShown(object sender, EventArgs e)
        {
            // With btnSearch set as the form's AcceptButton, the user can type a name and press
            // Enter to search straight away.
            txtSearchCriteria.Focus();
        }
    }
}
