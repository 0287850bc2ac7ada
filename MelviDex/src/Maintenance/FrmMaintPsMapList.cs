/*
 * A maintenance form lists, edits and exports the mappings from location (state, city, zip code,
 * county) to process server for the profile chosen in the profile drop-down. The Load handler
 * fetches states, profiles and process servers once, and DoSearch then reloads the mappings for
 * the selected profile into a BindingList bound to the grid. The grid stays read-only until New or
 * Edit unlocks it. While it is unlocked, list-change events mark the form dirty and collect the
 * IDs of edited mappings, and the delete paths collect the IDs to remove. SaveRecords validates
 * the rows, sends the edits, new rows and deletions in one call, and DoSearch then reloads the
 * grid and clears the pending state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CsvHelper;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintPsMapList : QuataVo
    {
        /// <summary>
        /// Mappings exactly as returned by the last search. It is the source for the CSV export, so
        /// rows added to or removed from the grid since that search are not part of it.
        /// </summary>
        private List<ProcessServerMapItem> _mResults;
        private List<StateItem> _mStates;
        private List<UserProfileItem> _mProcessServers;
        /// <summary>
        /// Server client created in the Load handler and used for states, process servers and
        /// profiles; searches and saves create their own client instances.
        /// </summary>
        private RalsaRex _mData;

        /// <summary>
        /// Drop-down rows for the profile selector, rebuilt by each PopulateProfileNames call.
        /// </summary>
        private List<ProfileMapList> _profileNames;
        /// <summary>
        /// MappingIds of existing mappings edited since the last search; each ID appears at most
        /// once and is cleared by DoSearch.
        /// </summary>
        private readonly List<int> _mChanges = new List<int>();
        /// <summary>
        /// MappingIds to delete on the next save, filled by the Deactivate button and by row
        /// deletes in the grid, and cleared by DoSearch.
        /// </summary>
        private readonly List<int> _mDelete = new List<int>();
        /// <summary>
        /// Grid data source holding the same item objects as _mResults, so edits to existing items
        /// show in both lists, but adds and removes change only this one.
        /// </summary>
        private BindingList<ProcessServerMapItem> _mSearchResults;
        private bool _mFormIsDirty;
        /// <summary>
        /// Re-entrancy guard for gvSearchResults_SortChanged, which replaces the sort descriptors
        /// and so raises SortChanged again.
        /// </summary>
        private bool _bCustomSort;

        public FrmMaintPsMapList()
        {
            InitializeComponent();

            // Each command gets a Ctrl shortcut, and its tooltip shows the key combination.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdNewRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdNewRecord.ToolTipText = "Ctrl-n";
            cmdEditMapping.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditMapping.ToolTipText = "Ctrl-e";
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            cmdDeleteRecord.ToolTipText = "Ctrl-d";
        }

        /// <summary>
        /// Colours grid rows. Filter and new rows get fixed colours, data rows are grey while the
        /// grid is read-only, and in edit mode each row is coloured by the same validity rule that
        /// ValidateData enforces.
        /// </summary>
        private void GvSearchResultsViewRowFormatting(object sender, RowFormattingEventArgs e)
        {
            var dataValid = false;

            if ((e.RowElement is GridFilterRowElement))
            {
                e.RowElement.DrawFill = true;
                e.RowElement.BackColor = Color.LightGreen;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                return;
            }

            if ((e.RowElement is GridNewRowElement))
            {
                e.RowElement.DrawFill = true;
                e.RowElement.BackColor = Color.LightBlue;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                return;
            }

            if ((e.RowElement is GridDataRowElement))
            {
                e.RowElement.DrawFill = true;
                if (gvSearchResults.ReadOnly)
                {
                    e.RowElement.BackColor = Color.Gainsboro;
                }
                else
                {
                    // A row is valid when it has a process server other than -1 and either a zip
                    // code, or a city together with a state other than -1. For example, server 7
                    // with an empty zip, city set and StateId -1 is painted red.
                    var map = (ProcessServerMapItem)e.RowElement.Data.DataBoundItem;
                    if (map.ProcessServerId.HasValue)
                    {
                        if (map.ProcessServerId.Value != -1)
                        {
                            if (!string.IsNullOrEmpty(map.ZipCode))
                            {
                                dataValid = true;
                            }
                            else if (!string.IsNullOrEmpty(map.City))
                            {
                                if (map.StateId.HasValue)
                                {
                                    if (map.StateId.Value != -1)
                                    {
                                        dataValid = true;
                                    }
                                }
                            }
                        }
                    }

                    if (dataValid)
                    {
                        if (map.MappingId.HasValue)
                        {
                            // Valid rows whose MappingId is in _mChanges are shown light blue as
                            // edited; new rows have no MappingId yet and stay white.
                            e.RowElement.BackColor = _mChanges.Contains(map.MappingId.Value) ? Color.LightBlue : Color.White;
                        }
                        else
                        {
                            e.RowElement.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        e.RowElement.BackColor = Color.Red;
                    }
                }

                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            }
        }

        /// <summary>
        /// Rebinds the grid to the given list and rebuilds its columns by hand, because automatic
        /// column generation is off.
        /// </summary>
        private void PopulateGrid(BindingList<ProcessServerMapItem> lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();

            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = lstSr;

             // The state column displays StateName and stores StateId; _mStates includes the blank
             // entry with ID -1 that the Load handler adds.
             var cmb = new GridViewComboBoxColumn
             {
                 Name = "State",
                 HeaderText = "State",
                 DataSource = _mStates.OrderBy(s=> s.StateName),
                 ValueMember = "StateId",
                 DisplayMember = "StateName",
                 FieldName = "StateId",
                 Width = 180
             };
            gvSearchResults.Columns.Add(cmb);

            gvSearchResults.Columns.Add(new GridViewTextBoxColumn
                                        {
                                            Name = "City",
                                            HeaderText = "City",
                                            FieldName = "City",
                                            MaxLength = 50,
                                            TextAlignment = ContentAlignment.BottomLeft,
                                            Width = 150
                                        });

            gvSearchResults.Columns.Add(new GridViewTextBoxColumn
                                        {
                                            Name = "ZipCode",
                                            HeaderText = "ZipCode",
                                            FieldName = "ZipCode",
                                            MaxLength = 10,
                                            TextAlignment = ContentAlignment.BottomLeft,
                                            Width = 80
                                        });

            gvSearchResults.Columns.Add(new GridViewTextBoxColumn
                                        {
                                            Name = "County",
                                            HeaderText = "County",
                                            FieldName = "County",
                                            MaxLength = 50,
                                            TextAlignment = ContentAlignment.BottomLeft,
                                            Width = 120
                                        });


           // The process server column stores UserProfileId in ProcessServerId and sorts by the
           // displayed name, which carries the " - [Inactive]" suffix added during load.
           var cmb1 = new GridViewComboBoxColumn
            {
                Name = "ProcessServer",
                HeaderText = "Process Server",
                DataSource = _mProcessServers.OrderBy(s => s.Name),
                ValueMember = "UserProfileId",
                DisplayMember = "Name",
                FieldName = "ProcessServerId",
                Width = 250,
                DisplayMemberSort = true
            };

            gvSearchResults.Columns.Add(cmb1);
            // Sorts the rows by the first column, State, in ascending order.
            gvSearchResults.Columns[0].Sort(RadSortOrder.Ascending, false);
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
           DoSearch();
        }

        /// <summary>
        /// Reloads the mappings for the selected profile and discards all pending edits and
        /// deletions. Any failure, a missing selection or a null result leaves the grid unbound,
        /// and the form is marked clean in every case.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                _mDelete.Clear();
                _mChanges.Clear();

                if (cmbProfile.SelectedIndex >= 0)
                {
                    // The profile ID is read from the ProfileMapList bound to the selected
                    // drop-down item.
                    var profileId = ((ProfileMapList)cmbProfile.Items[cmbProfile.SelectedIndex].DataBoundItem).Profile.ProcessServerProfileId.Value;
                    _mResults = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri).ListProcessServerMapping(profileId, null, null);
                    if (_mResults != null)
                    {
                        _mSearchResults = new BindingList<ProcessServerMapItem>();
                        // Items are copied before ListChanged is subscribed, so loading them does
                        // not mark the form dirty.
                        foreach (var item in _mResults)
                        {
                            _mSearchResults.Add(item);
                        }
                        _mSearchResults.RaiseListChangedEvents = true;
                        _mSearchResults.ListChanged += MSearchResultsListChanged;
                        PopulateGrid(_mSearchResults);
                    }
                    else
                    {
                        gvSearchResults.DataSource = null;
                    }
                }
                else
                {
                    gvSearchResults.DataSource = null;
                }
            }
            catch (Exception)
            {
                gvSearchResults.DataSource = null;
            }
            MarkFormClean();
        }

        /// <summary>
        /// Every list change marks the form dirty, which takes effect only while the grid is
        /// editable. Only ItemChanged on an existing mapping records an ID, because new rows are
        /// found at save time by their missing MappingId.
        /// </summary>
        private void MSearchResultsListChanged(object sender, ListChangedEventArgs e)
        {
            MarkFormAsDirty();
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    {
                        var map = _mSearchResults[e.NewIndex];
                        if (map != null)
                        {
                            if (map.MappingId.HasValue)
                            {
                                if (!_mChanges.Contains(map.MappingId.Value))
                                {
                                    _mChanges.Add(map.MappingId.Value);
                                }
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Load handler: needs a logged-in user. It fetches the states, profiles and process
        /// servers, then runs the first search.
        /// </summary>
        private void FrmMainPsMapList(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            // Installs the application's message localization provider for Telerik dialogs.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdNewRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.N));
            cmdEditMapping.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdDeleteRecord.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.D));
            // Deleting stays off until New or Edit puts the grid into edit mode.
            cmdDeleteRecord.Enabled = false;
            gvSearchResults.AllowDeleteRow = false;

            // Records how far loading got, so the error caption tells whether states (0) or
            // process servers (1) failed to load.
            var dataCase = 0;
            try
            {
                _mData =
                    new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                           MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                _mStates = _mData.ListStates();

                //add a blank entry to the lists so we can have a blank box to select
                var item = new StateItem
                {
                    StateName = "",
                    StateId = -1
                };

                // StateId -1 serves as the "no state" value that row formatting and ValidateData
                // treat as unset.
                _mStates.Add(item);

                PopulateProfileNames();
                dataCase = 1;
                _mProcessServers = _mData.ListProcessServers(MbApplication.MLocalCache);
                // Inactive process servers stay selectable but are labelled so they stand out in
                // the combo column.
                foreach (var u in _mProcessServers)
                {
                    if (!u.IsActive)
                    {
                        u.Name += " - [Inactive]";
                    }
                }

            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var caption = (dataCase == 0 ? "PSMAP STATES" : "PSMAP PROCESSSERVER");

                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.", caption, MessageBoxButtons.OK, RadMessageIcon.Error);
                // On a load failure the form gets a Cancel result and the search is skipped.
                DialogResult = DialogResult.Cancel;
                return;
            }

            DoSearch();
        }

        /// <summary>
        /// Rebuilds the profile drop-down and selects the default profile, if the list has one with
        /// an ID. An inactive profile is labelled " (Inactive)" even when it is also the default,
        /// for example "North (Inactive)" instead of "North (Default)".
        /// </summary>
        private void PopulateProfileNames()
        {
            var profileId = -1;
            var profiles = _mData.ListProcessServerProfiles();
            _profileNames = new List<ProfileMapList>();
            foreach (var cty in profiles)
            {
                var p = new ProfileMapList();
                _profileNames.Add(p);
                p.Profile = cty;
                p.DisplayName = cty.ProfileName;
                if (cty.IsDefault)
                {
                    p.DisplayName = cty.ProfileName + " (Default)";
                    if (p.Profile.ProcessServerProfileId.HasValue)
                    {
                        profileId = p.Profile.ProcessServerProfileId.Value;
                    }
                }
                if (!cty.IsActive)
                {
                    p.DisplayName = cty.ProfileName + " (Inactive)";
                }
            }
            cmbProfile.DisplayMember = "DisplayName";
            // The value member is a nested property path, so each item's Value is the profile ID;
            // the cast below assumes that ID is set.
            cmbProfile.ValueMember = "Profile.ProcessServerProfileId";
            cmbProfile.DataSource = _profileNames;
            // With no default profile, profileId stays -1 and no item is selected explicitly.
            if (profileId >= 0)
            {
                foreach (var item in cmbProfile.Items)
                {
                    if ((int)item.Value == profileId)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Setting DialogResult closes the form, which goes through FrmMaintPsMapListFormClosing
        /// and its save prompt.
        /// </summary>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Puts the grid into edit mode and shows the new-row line; GvSearchResultsUserAddedRow
        /// hides that line again after one row is added.
        /// </summary>
        private void CmdNewRecordClick(object sender, EventArgs e)
        {
            gvSearchResults.ReadOnly = false;
            // Resets the table element so rows are formatted again, because the row colours depend
            // on ReadOnly.
            gvSearchResults.TableElement.Update(GridUINotifyAction.Reset);

            gvSearchResults.AllowAddNewRow = true;
            cmdDeleteRecord.Enabled = true;
            gvSearchResults.AllowDeleteRow = true;
        }

        /// <summary>
        /// Puts the grid into edit mode without offering a new row.
        /// </summary>
        private void CmdEditMappingClick(object sender, EventArgs e)
        {
            gvSearchResults.ReadOnly = false;
            gvSearchResults.AllowDeleteRow = true;
            gvSearchResults.TableElement.Update(GridUINotifyAction.Reset);
            cmdDeleteRecord.Enabled = true;
        }

        /// <summary>
        /// Queues the deleted row's MappingId for deletion. Rows without a MappingId have never
        /// been saved and are simply dropped from the list.
        /// </summary>
        private void GvSearchResultsUserDeletingRow(object sender, GridViewRowCancelEventArgs e)
        {
            if (e.Rows[0].DataBoundItem is ProcessServerMapItem map)
            {
                if (map.MappingId.HasValue)
                {
                    _mDelete.Add(map.MappingId.Value);
                }
            }
        }

        /// <summary>
        /// Clears the dirty flag and hides the "Modified" status label.
        /// </summary>
        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        /// <summary>
        /// Edits are not tracked while the grid is read-only, so events raised then do not mark the
        /// form dirty.
        /// </summary>
        private void MarkFormAsDirty()
        {
            if (gvSearchResults.ReadOnly) return;
            _mFormIsDirty = true;
            lblEditStatus.Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// When there are unsaved changes the user is asked to save. Cancel keeps the form open,
        /// Yes saves and keeps the form open if the save fails, and No closes the form without
        /// saving.
        /// </summary>
        private void FrmMaintPsMapListFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var result = RadMessageBox.Show("Process Server Location Mapping data has been changed.  Do you want to save your changes before closing the form?",
                    "Save Required", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                if (result == DialogResult.Yes)
                {
                    if (!SaveRecords())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// After a successful save, DoSearch reloads from the server and resets the change lists
        /// and the dirty flag.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (!SaveRecords()) return;
            DoSearch();
        }

        /// <summary>
        /// Sends the edited existing mappings, all new mappings and the queued deletions in one
        /// call. It returns false, after telling the user, when validation or the save fails.
        /// </summary>
        private bool SaveRecords()
        {
            if (!ValidateData())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Some of the data is invalid and has been marked red.  Please fix all marked records before saving.",
                    "SAVE PSMAP ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }

            var list = new List<ProcessServerMapItem>();
            foreach (var item in _mChanges)
            {
                // SingleOrDefault throws if two items share a MappingId. IDs whose items were
                // removed from the list match nothing and are skipped.
                var ip = _mSearchResults.SingleOrDefault(s => s.MappingId == item);
                if (ip != null)
                {
                    list.Add(ip);
                }
            }

            var profileId = -1;
            if (cmbProfile.SelectedIndex >= 0)
            {
                if (cmbProfile.Items[cmbProfile.SelectedIndex].DataBoundItem is ProfileMapList map)
                {
                    if (map.Profile.ProcessServerProfileId != null)
                    {
                        profileId = map.Profile.ProcessServerProfileId.Value;
                    }
                }
            }

            // Rows without a MappingId are new and are assigned the selected profile, or -1 when
            // no profile is selected.
            foreach (var item in _mSearchResults)
            {
                if (item.MappingId.HasValue) continue;
                item.ProcessServerProfileId = profileId;
                list.Add(item);
            }

            var wpoResult = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                              MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri)
                .SaveProcessServerMap(list.ToArray(), _mDelete.ToArray());
            if (wpoResult != ProcessOrganizerErrorCode.Success)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The process server to location data could not save.  Please try again or contact your administrator.",
                    "SAVE PSMAP ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the same rule as row formatting to every row, stops at the first invalid row and
        /// scrolls it into view. A row with no process server, or with -1, also fails, but it is
        /// not scrolled to.
        /// </summary>
        private bool ValidateData()
        {
            var result = true;
            var table = gvSearchResults.CurrentView as GridTableElement;
            if (table != null)
            {
                foreach (var r in gvSearchResults.Rows)
                {
                    var map = (ProcessServerMapItem) r.DataBoundItem;
                    if (map.ProcessServerId.HasValue)
                    {
                        if (map.ProcessServerId.Value != -1)
                        {
                            if (!string.IsNullOrEmpty(map.ZipCode)) continue;
                            if (!string.IsNullOrEmpty(map.City))
                            {
                                if (map.StateId.HasValue)
                                {
                                    if (map.StateId.Value != -1)
                                    {
                                        continue;
                                    }
                                }
                            }
                            result = false;
                            table.ScrollToRow(r);
                            break;
                        }
                    }
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Limits each New click to a single added row.
        /// </summary>
        private void GvSearchResultsUserAddedRow(object sender, GridViewRowEventArgs e)
        {
            gvSearchResults.AllowAddNewRow = false;
        }

        /// <summary>
        /// Deactivates the current row only when it is an existing mapping in edit mode. Removing
        /// it from the bound list also takes it out of the grid and raises ListChanged.
        /// </summary>
        private void CmdDeleteRecordClick(object sender, EventArgs e)
        {
            if (gvSearchResults.ReadOnly) return;
            if (!(gvSearchResults.CurrentRow?.DataBoundItem is ProcessServerMapItem mapping)) return;
            if (!mapping.MappingId.HasValue) return;
            _mDelete.Add(mapping.MappingId.Value);
            _mSearchResults.Remove(mapping);
            MarkFormAsDirty();

        }

        /// <summary>
        /// When the ProcessServer column's sort changes, the sort is replaced by Process Server,
        /// County, City and Zip Code, all ascending.
        /// </summary>
        private void gvSearchResults_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ProcessServer") && !_bCustomSort)
            {
                var sort = new SortDescriptor[4];
                // Set before changing the descriptors, because Clear and AddRange raise
                // SortChanged again; the flag makes those nested calls do nothing.
                _bCustomSort = true;
                sort[0] = new SortDescriptor {PropertyName = "ProcessServer", Direction = ListSortDirection.Ascending};
                sort[1] = new SortDescriptor {PropertyName = "County", Direction = ListSortDirection.Ascending};
                sort[2] = new SortDescriptor {PropertyName = "City", Direction = ListSortDirection.Ascending};
                sort[3] = new SortDescriptor {PropertyName = "ZipCode", Direction = ListSortDirection.Ascending};
                gvSearchResults.SortDescriptors.Clear();
                gvSearchResults.SortDescriptors.AddRange(sort);

                _bCustomSort = false;
            }
        }

        /// <summary>
        /// After the profile dialog closes, the profiles are reloaded and the grid is searched
        /// again, so any new profile appears and the default is reselected.
        /// </summary>
        private void mnuNewProfile_Click(object sender, EventArgs e)
        {
            var dialog = new FrmMaintPsMapHeaderDetail();
            using (dialog)
            {
                dialog.ShowDialog();
            }
            PopulateProfileNames();
            DoSearch();
        }

        private void mnuEditProfileMap_Click(object sender, EventArgs e)
        {
            if (cmbProfile.SelectedIndex >= 0)
            {
                // The dialog is loaded with the selected profile's header, and the lists are
                // refreshed after it closes.
                var selectedItem = cmbProfile.Items[cmbProfile.SelectedIndex].DataBoundItem as ProfileMapList;
                if (selectedItem != null)
                {
                    var dialog = new FrmMaintPsMapHeaderDetail();
                    using (dialog)
                    {
                        dialog.LoadRecord(selectedItem.Profile);
                        dialog.ShowDialog();
                    }
                    PopulateProfileNames();
                    DoSearch();
                }
            }
        }

        /// <summary>
        /// Changing the profile runs a new search, which discards any unsaved edits without a
        /// prompt.
        /// </summary>
        private void cmbProfile_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            DoSearch();
        }

        /// <summary>
        /// Makes the selected profile the server's default unless it already is, then reloads the
        /// profiles and the grid. The "System error" message appears only when the selected item is
        /// not a ProfileMapList.
        /// </summary>
        private void mnuSetDefaultProfile_Click(object sender, EventArgs e)
        {
            if (cmbProfile.SelectedIndex >= 0)
            {
                if (cmbProfile.Items[cmbProfile.SelectedIndex].DataBoundItem is ProfileMapList selectedItem)
                {
                    if (selectedItem.Profile.IsDefault)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("This is already the default profile for mapping process servers.", "Default Profile", 
                                    MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }
                    new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                      MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri)
                        .UpdateProcessServerHeaderDefault(selectedItem.Profile, true, true);

                    PopulateProfileNames();
                    DoSearch();
                    return;
                }
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("System error.  Please try again.", "Default Profile", 
                                    MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Writes _mResults as a quoted CSV file with a header row, adding ".csv" when the chosen
        /// name lacks it.
        /// </summary>
        private void cmdExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dialog = new SaveFileDialog())
                {
                    dialog.ShowDialog();
                    // The export runs only when a file name was chosen in the dialog.
                    if (dialog.FileName != "")
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        var fileName = dialog.FileName;
                        // EndsWith is case-sensitive here, so a name ending in ".CSV" gets ".csv"
                        // appended as well.
                        if (!fileName.EndsWith(".csv")) fileName += ".csv";

                        var stream = File.CreateText(fileName);

                        var csv = new CsvWriter(stream);

                        csv.Configuration.HasHeaderRecord = true;
                        // Every field is quoted, so commas in names or counties do not split
                        // columns.
                        csv.Configuration.QuoteAllFields = true;
                        csv.WriteField("State");
                        csv.WriteField("City");
                        csv.WriteField("ZipCode");
                        csv.WriteField("County");
                        csv.WriteField("Process Server");


                        csv.NextRecord();

                        foreach (var item in _mResults)
                        {
                            // The columns use each item's StateName and Name rather than the
                            // stored IDs, so the file matches what the grid displays.
                            csv.WriteField(item.StateName);
                            csv.WriteField(item.City);
                            csv.WriteField(item.ZipCode);
                            csv.WriteField(item.County);
                            csv.WriteField(item.Name);

                            csv.NextRecord();
                        }
                        
                        stream.Flush();
                        stream.Close();
                        Cursor.Current = Cursors.Default;
                    }
                }


            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Having problems saving to excel.  Please try again.", "Export Profile", 
                                    MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            finally
            {
                // The cursor is reset on every path, including the error path.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
