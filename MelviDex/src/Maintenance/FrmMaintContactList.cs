/*
 * Searches law-firm contacts by client name, contact last name, contact first name and an
 * include-inactives flag, shows one page of results in a grid, and opens, adds or deactivates
 * contacts from the selected row. DoSearch saves the filter values into fields, asks the service
 * for page 0, builds one toggle button per page in the status strip and binds the grid through
 * PopulateGrid. Page buttons and the refresh after an edit query again with those saved values
 * rather than rereading the text boxes. So the same query comes back even if the boxes have
 * changed since the last Search. _mSearchResults holds the array the grid is bound to, and
 * deactivation edits that array in place before rebinding.
 */
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintContactList : QuataVo
    {
        /// <summary>
        /// These filter fields are written only by DoSearch. A blank or whitespace-only box is
        /// stored as null.
        /// </summary>
        private string _mClientName;
        private string _mContactFirstName;
        private string _mContactLastName;
        private bool _mIncludeInactives;
        /// <summary>
        /// Latest service response and the source of the grid's rows; it stays null until the first
        /// search returns.
        /// </summary>
        private LawFirmContactSearchResults _mSearchResults;
        public FrmMaintContactList()
        {
            InitializeComponent();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdNewContact.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNewContact.ToolTipText = "Ctrl-n";
            // New Contact starts disabled; the tooltips set here replace the designer tooltips
            // with the shortcut text.
            cmdNewContact.Enabled = false;
            cmdEditContact.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditContact.ToolTipText = "Ctrl-e";
            cmdDeleteContact.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            cmdDeleteContact.ToolTipText = "Ctrl-d";
        }

        /// <summary>
        /// Callers pass a non-null result whose Contacts array they have already checked. Because
        /// AutoGenerateColumns is off, the grid shows only the four columns added below. Columns
        /// are cleared first so repeated calls don't stack duplicate columns.
        /// </summary>
        private void PopulateGrid(LawFirmContactSearchResults lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();
            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = lstSr.Contacts;

            GridViewTextBoxColumn lColumn = new GridViewTextBoxColumn
            {
                Name = "FullName",
                HeaderText = "Contact",
                FieldName = "FullName",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 180
            };
            gvSearchResults.MasterTemplate.Columns.Add(lColumn);

            lColumn = new GridViewTextBoxColumn
            {
                Name = "FirmName",
                HeaderText = "Client / Firm",
                FieldName = "FirmName",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 220
            };
            gvSearchResults.MasterTemplate.Columns.Add(lColumn);

            lColumn = new GridViewTextBoxColumn
            {
                Name = "FullAddress",
                HeaderText = "Address",
                FieldName = "FullAddress",
                MaxLength = 50,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 220
            };
            gvSearchResults.MasterTemplate.Columns.Add(lColumn);

            lColumn = new GridViewTextBoxColumn
            {
                Name = "Phone",
                HeaderText = "Phone Number",
                FieldName = "Phone",
                MaxLength = 20,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 100
            };
            gvSearchResults.MasterTemplate.Columns.Add(lColumn);
        }

        #region Button Events
        private void BtnSearchClick(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void DoSearch()
        {
            // Trimmed text or null, so the service never receives blank strings; "  Smith "
            // becomes "Smith" and "   " becomes null.
            _mClientName = txtClientName.Text.Trim().Length == 0 ? null : txtClientName.Text.Trim();
            _mContactFirstName = txtFirstName.Text.Trim().Length == 0 ? null : txtFirstName.Text.Trim();
            _mContactLastName = txtLastName.Text.Trim().Length == 0 ? null : txtLastName.Text.Trim();
            _mIncludeInactives = chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            RalsaRex lObjAdmin = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // The final argument is the zero-based page index, so a new search always starts on
            // the first page.
            _mSearchResults = lObjAdmin.SearchLawFirmContact(_mClientName, _mContactLastName, _mContactFirstName,
                _mIncludeInactives, 0);

            // Old page buttons are removed before rebuilding, including when the new search finds
            // nothing.
            sStripPageNumbers.Items.Clear();
            if (_mSearchResults?.Contacts != null)
            {
                // The " [Inactive]" suffix is added here only when the include-inactives flag was
                // on for this search.
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.Contacts);
                }

                // Pages are the total divided by page size, rounded up; for example, 45 records
                // with MaxRecords 20 gives 2.25, which rounds up to 3 pages. With a single page no
                // buttons are made.
                var lPageCount =
                    Convert.ToInt32(Math.Ceiling(Convert.ToDouble(_mSearchResults.TotalRecords)/Convert.ToDouble(_mSearchResults.MaxRecords)));

                if (lPageCount > 1)
                {
                    for (var i = 1; i <= lPageCount; i++)
                    {
                        // Text shows the one-based number while Tag keeps the zero-based index
                        // that is sent to the service. The first button starts toggled on so
                        // DoEditContact can tell which page is showing.
                        var lButton = new RadToggleButtonElement {Text = i.ToString(), Tag = i - 1};
                        lButton.Click += BtnPageClick;
                        sStripPageNumbers.Items.Add(lButton);

                        if (i == 1)
                        {
                            lButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                        }
                    }
                }

                PopulateGrid(_mSearchResults);
            }
            else
            {
                // A null response empties the grid but leaves its existing columns in place.
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Appends " [Inactive]" to FullName on each inactive item, changing the objects in the
        /// array itself. Each caller passes an array it has just fetched, so the suffix is not
        /// added twice.
        /// </summary>
        private void DoDatasetUpdate(LawFirmContactSearchItem[] pLawFirmSearchItem)
        {
            foreach (var s in pLawFirmSearchItem.Where(s => !s.IsActive))
            {
                s.FullName += " [Inactive]";
            }
        }

        /// <summary>
        /// Every other page button is turned off; the clicked toggle element changes its own state.
        /// The requested page is then fetched with the saved filters. Here inactive names get the
        /// suffix whatever the include-inactives flag is.
        /// </summary>
        private void BtnPageClick(object sender, EventArgs e)
        {
            if (sender is RadToggleButtonElement lButton)
            {
                var lPageNumber = (int) lButton.Tag;

                foreach (RadToggleButtonElement lButton2 in sStripPageNumbers.Items)
                {
                    var lPageNumber2 = (int) lButton2.Tag;
                    if (lPageNumber != lPageNumber2)
                    {
                        lButton2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                }

                RalsaRex lObjAdmin = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                _mSearchResults = lObjAdmin.SearchLawFirmContact(_mClientName, _mContactLastName, _mContactFirstName,
                _mIncludeInactives, lPageNumber);

                if (_mSearchResults?.Contacts != null)
                {
                    DoDatasetUpdate(_mSearchResults.Contacts);
                    PopulateGrid(_mSearchResults);
                }
                else
                {
                    gvSearchResults.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Closes at once when no user is signed in. The custom localization provider supplies the
        /// text for RadMessageBox dialogs.
        /// </summary>
        private void FrmMaintContactListLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null) { Close(); }
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdNewContact.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdEditContact.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdDeleteContact.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
        }
        #endregion

        #region Command Button Events
        /// <summary>
        /// Opens the detail form for the selected row's client, using its ClientId, so a new
        /// contact can be added under that client. The grid is not refreshed afterwards.
        /// </summary>
        private void CmdNewContactClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                if (gvSearchResults.SelectedRows[0].DataBoundItem is LawFirmContactSearchItem lItem)
                {
                    DoNewContact(lItem);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a client to add a new contact.", "Select An Existing Client", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        private void CmdEditContactClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                if (gvSearchResults.SelectedRows[0].DataBoundItem is LawFirmContactSearchItem lItem)
                {
                    DoEditContact(lItem);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a contact to edit.", "Select A Contact", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Only an active contact asks for confirmation. An already inactive contact skips the
        /// prompt but still sends the deactivate call.
        /// </summary>
        private void CmdDeleteContactClick(object sender, EventArgs e)
        {
            if (gvSearchResults.SelectedRows != null && gvSearchResults.SelectedRows.Count > 0)
            {
                if (gvSearchResults.SelectedRows[0].DataBoundItem is LawFirmContactSearchItem lItem)
                {
                    if (lItem.IsActive)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        if (RadMessageBox.Show(
                                "If you deactivate this contact, all of the contact's email settings and web access will be deactivated.  Are you sure?",
                                "Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    MbMaintenance lObjMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                    var lRetCode = lObjMaintenance.UpdateLawFirmContactActiveFlag(lItem.ContactId, false);

                    // On success the local item is updated so the grid changes without a new
                    // query. The grid is rebuilt only when the name did not already carry the
                    // suffix.
                    if (lRetCode == ProcessOrganizerErrorCode.NoError)
                    {
                        lItem.IsActive = false;
                        if (!lItem.FullName.Contains("[Inactive]"))
                        {
                            lItem.FullName = lItem.FullName + " [Inactive]";

                            // This reads the checkbox's current state, not the saved
                            // _mIncludeInactives. When inactives are shown, the row stays with its
                            // new suffix; otherwise the contact is dropped from the bound array by
                            // ContactId.
                            if (chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                            {
                                PopulateGrid(_mSearchResults);
                            }
                            else
                            {
                                var lLstItem = new List<LawFirmContactSearchItem>();
                                foreach (var s in _mSearchResults.Contacts)
                                {
                                    if (s.ContactId != lItem.ContactId)
                                    {
                                        lLstItem.Add(s);
                                    }
                                }
                                _mSearchResults.Contacts = lLstItem.ToArray();
                                PopulateGrid(_mSearchResults);
                            }
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Unable to deactivate the contact.  Please try again or contact your administrator.", "Deactivate Contact Failed", MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Unable to identify the contact.  Please reselect the contact and try again.  If this problem persists, please contact the administrator.", "Contact Not Found", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select a contact to deactivate.", "Select A Contact", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // When the form was opened with ShowDialog, setting DialogResult ends the dialog.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Grid Row Double Click
        /// <summary>
        /// Only bound contact rows with a positive ClientId open the editor. Rows without a
        /// LawFirmContactSearchItem fail the type pattern and are ignored.
        /// </summary>
        private void GvSearchResultsCellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.Row.DataBoundItem is LawFirmContactSearchItem lItem && lItem.ClientId > 0)
            {
                DoEditContact(lItem);
            }
        }

        /// <summary>
        /// Opens the detail dialog for the contact's client and returns without refreshing if
        /// LoadContact fails. After the dialog closes, it re-queries the page whose button is
        /// toggled on, rebinds the grid and reselects the edited contact by ContactId. If the
        /// contact is no longer in the results, nothing stays selected.
        /// </summary>
        private void DoEditContact(LawFirmContactSearchItem lItem)
        {
            using (FrmMaintContactDetail lFrm = new FrmMaintContactDetail(lItem.ClientId))
            {
                if (!lFrm.LoadContact(lItem.ContactId))
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("An error has occur attempting to edit the contact. Please contact your administrator.", "Contact Edit Error", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                lFrm.ShowDialog();
            }

            // Stays 0 when the strip has no buttons, which is the single-page case.
            var lPageNumber = 0;

            foreach (RadToggleButtonElement lButton2 in sStripPageNumbers.Items)
            {
                // The casts rely on the strip holding only the toggle buttons DoSearch adds, each
                // with an int Tag.
                var pageNumber = (int)lButton2.Tag;
                if (lButton2.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    lPageNumber = pageNumber;
                    break;
                }
            }

            RalsaRex lObjAdmin = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mSearchResults = lObjAdmin.SearchLawFirmContact(_mClientName, _mContactLastName, _mContactFirstName,
                _mIncludeInactives, lPageNumber);

            if (_mSearchResults?.Contacts != null)
            {
                if (_mIncludeInactives)
                {
                    DoDatasetUpdate(_mSearchResults.Contacts);
                }
                PopulateGrid(_mSearchResults);
                gvSearchResults.ClearSelection();

                foreach(var row in gvSearchResults.Rows)
                {
                    if(row.DataBoundItem is LawFirmContactSearchItem lFirmItem && lFirmItem.ContactId == lItem.ContactId)
                    {
                        gvSearchResults.CurrentRow = row;
                        row.IsSelected = true;
                        break;
                    }
                }
            }
            else
            {
                gvSearchResults.DataSource = null;
            }
        }

        /// <summary>
        /// Opens the detail form for the given client only; the list is not searched again
        /// afterwards.
        /// </summary>
        private void DoNewContact(LawFirmContactSearchItem lItem)
        {
            using (FrmMaintContactDetail lFrm = new FrmMaintContactDetail(lItem.ClientId))
            {
                lFrm.ShowDialog();
            }
        }
        #endregion
    }
}
