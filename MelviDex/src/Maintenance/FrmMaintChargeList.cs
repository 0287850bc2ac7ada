/*
 * Shows and edits per-charge-type amounts for one of three modes: application defaults, a chosen
 * client, or a chosen process server. On load, the form fills the filter drop-down for the mode,
 * reads the charge type catalogue, and then runs DoSearch. DoSearch merges the application
 * defaults with the mode's own rows into a BindingList that feeds the grid. Edits to that list are
 * tracked by PrimaryId in _mChanges and raise the dirty flag. SaveChanges sends the tracked rows,
 * plus every row not yet saved, to the server. The dirty flag makes changing the drop-down
 * selection or closing the form ask whether to save first.
 */
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintChargeList : QuataVo
    {
        #region Enums
        /// <summary>
        /// Selects whose charges are shown. Application shows default amounts filtered by charge
        /// group, while Client and Processserver show one party's amounts merged with those
        /// defaults.
        /// </summary>
        public enum ChargeFormMode
        {
            Application,
            Client,
            Processserver
        }
        #endregion
        #region Fields
        /// <summary>
        /// Fixed by the constructor and read by nearly every method to choose columns, queries and
        /// formatting.
        /// </summary>
        private readonly ChargeFormMode _mFormMode;
        private List<LawFirmItem> _mClients;
        private List<UserProfileItem> _mProcessServers;
        private List<ChargeTypeItem> _mChargeItems;
        /// <summary>
        /// Service handle created on load. It serves the drop-down lists and the charge type
        /// catalogue, while DoSearch opens its own handle.
        /// </summary>
        private RalsaRex _mData;
        private List<ChargeTypeCharge> _mResults;
        /// <summary>
        /// Application-level rows from the latest search, used as the source of default amounts
        /// when merging client or process server rows.
        /// </summary>
        private List<ChargeTypeCharge> _mAppDefaults;
        /// <summary>
        /// The list bound to the grid. Its ListChanged handler is attached only after it is filled,
        /// so the initial adds do not mark the form dirty.
        /// </summary>
        private BindingList<ChargeTypeCharge> _mSearchResults;
        private bool _mFormIsDirty;
        /// <summary>
        /// Set while loading so that drop-down selection events fired during setup do not start a
        /// search before _mChargeItems exists.
        /// </summary>
        private bool _mFormIsLoading;
        /// <summary>
        /// The value -1 means no record was requested, so the drop-down is not preselected or
        /// locked.
        /// </summary>
        private readonly int _mDefaultPrimaryKey = -1;
        /// <summary>
        /// PrimaryId values of saved rows edited since the last search, each recorded once.
        /// </summary>
        private readonly List<int> _mChanges = new List<int>();
        #endregion
        #region Constructors

        /// <summary>
        /// Opens the form in the given mode with the drop-down left free. The shortcut tooltips set
        /// here replace the tooltips from the designer.
        /// </summary>
        public FrmMaintChargeList(ChargeFormMode pFormMode)
        {
            InitializeComponent();
            _mFormMode = pFormMode;
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdEditMapping.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditMapping.ToolTipText = "Ctrl-e";
        }

        /// <summary>
        /// Opens the form preselecting the record whose drop-down value equals pPrimaryKey. On load
        /// the drop-down is then disabled, or the form cancels if no item matches.
        /// </summary>
        public FrmMaintChargeList(ChargeFormMode pFormMode, int pPrimaryKey)
        {
            InitializeComponent();
            _mFormMode = pFormMode;
            _mDefaultPrimaryKey = pPrimaryKey;
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdEditMapping.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEditMapping.ToolTipText = "Ctrl-e";
        }
       
        /// <summary>
        /// Colours rows by kind. Data rows are grey while the grid is read-only and white once Edit
        /// is pressed, so the colour doubles as an edit-mode cue.
        /// </summary>
        private void GvSearchResultsViewRowFormatting(object sender, RowFormattingEventArgs e)
        {
            if (e.RowElement is GridFilterRowElement)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.BackColor = System.Drawing.Color.LightGreen;
                e.RowElement.GradientStyle = GradientStyles.Solid;
                // Returns early so that the data row branch below cannot repaint a filter row.
                return;
            }
            if (e.RowElement is GridNewRowElement)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.BackColor = System.Drawing.Color.LightBlue;
                e.RowElement.GradientStyle = GradientStyles.Solid;
                return;
            }
            if (e.RowElement is GridDataRowElement)
            {
                e.RowElement.DrawFill = true;
                // The colour is evaluated on every formatting pass, which is why
                // CmdEditMappingClick forces the grid to redraw after switching ReadOnly off.
                e.RowElement.BackColor = gvSearchResults.ReadOnly ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
                e.RowElement.GradientStyle = GradientStyles.Solid;
            }
        }

        /// <summary>
        /// Rebuilds the grid columns for the current mode and binds lstSr. The list always gets a
        /// description and an amount column, and may get mileage columns, before the rows are
        /// sorted by description.
        /// </summary>
        private void PopulateGrid(BindingList<ChargeTypeCharge> lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();
            // Clears the data source before assigning the new list, so the grid rebinds even if it
            // receives the same list instance.
            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = lstSr;

            GridViewTextBoxColumn colGroupId = new GridViewTextBoxColumn
            {
                Name = "Charge Description",
                HeaderText = "Charge Desciption",
                FieldName = "ChargeName",
                MaxLength = 100,
                TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                Width = 350,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(colGroupId);

            GridViewCheckBoxColumn colGroupName = new GridViewCheckBoxColumn
            {
                Name = "Use App Default",
                HeaderText = "Use Default",
                FieldName = "UseAppDefault",
                Width = 100
            };
            // The "use default" flag only makes sense where a default exists to fall back on, so
            // application mode omits it.
            if(_mFormMode != ChargeFormMode.Application)
            {
                gvSearchResults.Columns.Add(colGroupName);
            }

            GridViewDecimalColumn colGroupD = new GridViewDecimalColumn
            {
                Name = "Amount",
                HeaderText = "Amount",
                FieldName = "Charge",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 100
            };
            gvSearchResults.Columns.Add(colGroupD);

            // Mileage columns appear for process servers, or in application mode when the
            // PROCESSSERVER group is selected in the drop-down. For example, application mode with
            // WORKORDER selected shows only description and amount.
            if (_mFormMode == ChargeFormMode.Processserver || (_mFormMode == ChargeFormMode.Application && ((RadDropDownList)ddlChargeItem).SelectedValue.Equals("PROCESSSERVER")))
            {
                GridViewCheckBoxColumn colGroupName1 = new GridViewCheckBoxColumn
                {
                    Name = "Use App Default Mileage",
                    HeaderText = "Use Default Mileage",
                    FieldName = "UseAppDefaultMileage",
                    Width = 100
                };
                // In application mode only the mileage amount column is added, since those rows
                // are the defaults themselves.
                if (_mFormMode != ChargeFormMode.Application)
                {
                    gvSearchResults.Columns.Add(colGroupName1);
                }
                GridViewDecimalColumn colGroupD1 = new GridViewDecimalColumn
                {
                    Name = "MileageAmount",
                    HeaderText = "Mileage Amount",
                    FieldName = "MileageCharge",
                    DecimalPlaces = 2,
                    ShowUpDownButtons = false,
                    Maximum = 9999,
                    Minimum = 0,
                    Width = 100
                };
                gvSearchResults.Columns.Add(colGroupD1);
            }
            // Sorts by the description column without adding to any existing sort.
            gvSearchResults.Columns[0].Sort(RadSortOrder.Ascending, false);
        }
        private void BtnSearchClick(object sender, EventArgs e)
        {
            DoSearch();
        }

        /// <summary>
        /// Loads the rows for the current selection and mode, merges in application defaults, binds
        /// the result to the grid and marks the form clean. Any exception leaves an empty grid and
        /// shows an error.
        /// </summary>
        private void DoSearch()
        {
            if (_mFormIsLoading)
            {
                return;
            }
            try
            {
                // Starts each search with no tracked edits, because the rows they pointed to are
                // about to be replaced.
                _mChanges.Clear();
                LawFirmItem selectedClient = null;
                // Both variables read the same selected item. The as cast leaves a variable null
                // when the bound item is of the other type, so at most one of them is set.
                if (ddlChargeItem.SelectedItem != null)
                {
                    selectedClient = ddlChargeItem.SelectedItem.DataBoundItem as LawFirmItem;
                }
                UserProfileItem selectedPs = null;
                if (ddlChargeItem.SelectedItem != null)
                {
                    selectedPs = ddlChargeItem.SelectedItem.DataBoundItem as UserProfileItem;
                }
                var mdata = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                // The full application list, including inactive rows, is kept for the merge step,
                // which skips inactive defaults.
                _mAppDefaults = mdata.ListChargeTypesByApplication().ToList();
                if (_mFormMode == ChargeFormMode.Application)
                {
                    _mResults = mdata.ListChargeTypesByApplication().Where(s => s.IsActive).ToList();
                    if (ddlChargeItem.SelectedValue != null)
                    {
                        // In application mode, the drop-down value is a charge group code such as
                        // WORKORDER or PROCESSSERVER, and the rows are filtered to that group.
                        _mResults = _mResults.Where(s => s.ChargeGroup.ChargeGroupCode == ddlChargeItem.SelectedValue.ToString()).ToList();
                    }
                }
                if (_mFormMode == ChargeFormMode.Client)
                {
                    if (selectedClient != null)
                    {
                        _mResults = mdata.ListChargeTypesByClient(selectedClient.ClientId);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Client/Firm has not been selected.  Please select a client.", "CLIENT REQUIRED", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
                if (_mFormMode == ChargeFormMode.Processserver)
                {
                    if (selectedPs != null)
                    {
                        _mResults = mdata.ListChargeTypesByProcessServer(selectedPs.UserProfileId);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Process Server has not been selected.  Please select a Process Server.", "PROCESS SERVER REQUIRED", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
                // When no client or process server is selected on the first search, _mResults is
                // still null and becomes an empty list so the code below can run.
                if (_mResults == null)
                {
                    _mResults = new List<ChargeTypeCharge>();
                }

                var lstfull = new List<ChargeTypeCharge>();
                // Despite its name, this flag is true for every mode except Processserver. In
                // Client mode it lets WORKORDER groups through and blocks PROCESSSERVER groups. In
                // Processserver mode the first test drops WORKORDER groups and the second lets
                // everything else pass.
                var isPs = _mFormMode != ChargeFormMode.Processserver;
                if (_mFormMode != ChargeFormMode.Application)
                {
                    // Walks the full catalogue, so the merged list has one row per charge type
                    // that has an active application default. Charge types without one are left
                    // out even if the party has its own row.
                    foreach (var rLocaItem in _mChargeItems)
                    {
                        var localItem = rLocaItem;
                        if (!localItem.ChargeGroup.ChargeGroupCode.Equals("WORKORDER") || isPs)
                        {
                            if (!localItem.ChargeGroup.ChargeGroupCode.Equals("PROCESSSERVER") || !isPs)
                            {
                                var localItem1 = localItem;
                                var f = _mResults.Find(s => s.ChargeTypeId == localItem1.ChargeTypeId);
                                ChargeTypeCharge fextra = null;
                                if (_mAppDefaults != null)
                                {
                                    fextra = _mAppDefaults.Find(s => s.ChargeTypeId == localItem1.ChargeTypeId);
                                }
                                if (fextra != null)
                                {
                                    if (fextra.IsActive)
                                    {
                                        // A default with no charge is treated as zero for both
                                        // amounts. This change is made on the shared default
                                        // object, so later lookups in this search see zero as
                                        // well.
                                        if (!fextra.Charge.HasValue)
                                        {
                                            fextra.Charge = 0;
                                            fextra.MileageCharge = 0;
                                        }
                                        if (f == null)
                                        {
                                            // No saved row exists for this party yet, so a new row
                                            // with a null PrimaryId is added that follows the
                                            // default. SaveChanges sends every such row on the
                                            // next save.
                                            var aMtx = new ChargeTypeCharge()
                                            {
                                                UseAppDefault = true,
                                                Charge = fextra.Charge,
                                                ChargeCode = rLocaItem.ChargeCode,
                                                ChargeGroup = rLocaItem.ChargeGroup,
                                                ChargeName = rLocaItem.ChargeName,
                                                ChargeTypeId = rLocaItem.ChargeTypeId,
                                                PrimaryId = null
                                            };
                                            if (_mFormMode == ChargeFormMode.Client && selectedClient != null)
                                            {
                                                aMtx.ClientId = selectedClient.ClientId;
                                            }
                                            if (_mFormMode == ChargeFormMode.Processserver && selectedPs != null)
                                            {
                                                aMtx.UseAppDefaultMileage = true;
                                                aMtx.ProcessServerId = selectedPs.UserProfileId;
                                                aMtx.MileageCharge = fextra.MileageCharge;
                                            }
                                            lstfull.Add(aMtx);
                                        }
                                        else
                                        {
                                            // Saved rows that follow the default show the current
                                            // default amount rather than their stored value. For
                                            // example, a stored 25.00 with a default of 30.00 is
                                            // shown as 30.00.
                                            if (f.UseAppDefault)
                                            {
                                                f.Charge = fextra.Charge;
                                            }
                                            if (f.UseAppDefaultMileage)
                                            {
                                                f.MileageCharge = fextra.MileageCharge;
                                            }
                                            lstfull.Add(f);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Application mode has no merge step and binds the filtered application rows
                // directly.
                if (_mFormMode != ChargeFormMode.Application)
                {
                    _mResults = lstfull;
                }
                _mSearchResults = new BindingList<ChargeTypeCharge>();
                foreach (var s in _mResults)
                {
                    _mSearchResults.Add(s);
                }
                // The handler is attached after the rows are added, so filling the list does not
                // mark the form dirty or record changes.
                _mSearchResults.RaiseListChangedEvents = true;
                _mSearchResults.ListChanged += MSearchResultsListChanged;
                PopulateGrid(_mSearchResults);
            }
            catch (Exception)
            {
                // Leaves an empty list so that a later save sends nothing rather than stale rows.
                gvSearchResults.DataSource = null;
                _mSearchResults = new BindingList<ChargeTypeCharge>();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Cannot retrieve the charge type amounts.  Please try again later or contact your administrator.", "CHARGE TYPES", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            // Runs after both success and failure, so a fresh search always hides the modified
            // indicator.
            MarkFormClean();
        }

        

        /// <summary>
        /// Records edits to the bound list. Any change marks the form dirty, but only edits to rows
        /// that already have a PrimaryId go into _mChanges. Unsaved rows need no tracking because
        /// SaveChanges includes all of them.
        /// </summary>
        private void MSearchResultsListChanged(object sender, ListChangedEventArgs e)
        {
            MarkFormAsDirty();
            if(e.ListChangedType == ListChangedType.ItemChanged)
            {
                var changedItem = _mSearchResults[e.NewIndex];
                if (changedItem != null)
                {
                    if (changedItem.PrimaryId.HasValue)
                    {
                        if (!_mChanges.Contains(changedItem.PrimaryId.Value))
                        {
                            _mChanges.Add(changedItem.PrimaryId.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the drop-down for the mode, selects the requested or first item, reads the charge
        /// type catalogue, and then allows and runs the first search. With no signed-in user, the
        /// form closes immediately.
        /// </summary>
        private void FrmMaintChargeListLoad(object sender, EventArgs e)
        {
            _mFormIsLoading = true;
            if(MbApplication.MUser == null)
            {
                Close();
                return;
            }
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            gvSearchResults.AllowDeleteRow = false;
            gvSearchResults.AllowAddNewRow = false;
            if (_mFormMode == ChargeFormMode.Application)
            {
                ddlChargeItem.Items.Clear();
                ddlChargeItem.Items.Add(new RadListDataItem("Invoice Default Charges", "WORKORDER"));
                ddlChargeItem.Items.Add(new RadListDataItem("Process Server Default Charges", "PROCESSSERVER"));
                // Selecting an item fires the change event. DoSearch ignores it because
                // _mFormIsLoading is still true.
                ddlChargeItem.SelectedIndex = 0;
            }
            // Records which stage was reached: 0 for clients, 1 for process servers, 2 for charge
            // types. The catch block uses it to title the error message.
            var errPoint = 0;
            try
            {
                _mData = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                if (_mFormMode == ChargeFormMode.Client)
                {
                    lblChargeDetail.Text = "Clients / Lawfirms:";
                    _mClients = _mData.ListLawFirms(MbApplication.MLocalCache);
                    if (_mClients != null)
                    {
                        ddlChargeItem.DataSource = null;
                        ddlChargeItem.DisplayMember = "Name";
                        ddlChargeItem.ValueMember = "ClientId";
                        // DisplayMember and ValueMember are set before DataSource, so the items
                        // bind with the client name shown and ClientId as the value.
                        ddlChargeItem.DataSource = _mClients.OrderBy(s => s.Name);
                        if (_mClients.Count > 0)
                        {
                            var found = false;
                            if (_mDefaultPrimaryKey != -1)
                            {
                                foreach (var li in ddlChargeItem.Items)
                                {
                                    // Compares as text. For example, a requested key of 42 matches
                                    // an item whose value prints as 42.
                                    if (li.Value.ToString().Equals(_mDefaultPrimaryKey.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        li.Selected = true;
                                        found = true;
                                        break;
                                    }
                                }
                                if (found)
                                {
                                    ddlChargeItem.Enabled = false;
                                }
                                if (!found)
                                {
                                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                    RadMessageBox.Show("Unable to locate the selected record.  Please try again or contact your administrator.", "KEY NOT FOUND", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    MarkFormClean();
                                    // Returns while _mFormIsLoading is still true, so no search
                                    // runs for a form that is being cancelled.
                                    DialogResult = DialogResult.Cancel;
                                    return;
                                }
                            }
                            if (!found)
                            {
                                ddlChargeItem.SelectedIndex = 0;
                            }
                        }
                    }
                }
                errPoint = 1;
                if (_mFormMode == ChargeFormMode.Processserver)
                {
                    lblChargeDetail.Text = "Process Servers:";
                    _mProcessServers = _mData.ListProcessServers(MbApplication.MLocalCache);
                    ddlChargeItem.DataSource = null;
                    ddlChargeItem.DisplayMember = "Name";
                    ddlChargeItem.ValueMember = "UserProfileId";
                    // Same as the client branch above, but the value is UserProfileId.
                    ddlChargeItem.DataSource = _mProcessServers.OrderBy(s => s.Name);
                    if (_mProcessServers.Count > 0)
                    {
                        var found = false;
                        if (_mDefaultPrimaryKey != -1)
                        {
                            foreach (var li in ddlChargeItem.Items)
                            {
                                if (li.Value.ToString().Equals(_mDefaultPrimaryKey.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    li.Selected = true;
                                    found = true;
                                    break;
                                }
                            }
                            if (found)
                            {
                                ddlChargeItem.Enabled = false;
                            }
                            if (!found)
                            {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show("Unable to locate the selected record.  Please try again or contact your administrator.", "KEY NOT FOUND", MessageBoxButtons.OK, RadMessageIcon.Error);
                                MarkFormClean();
                                DialogResult = DialogResult.Cancel;
                                return;
                            }
                        }
                        if (!found)
                        {
                            ddlChargeItem.SelectedIndex = 0;
                        }
                    }
                }
                errPoint = 2;
                // The catalogue must be loaded before DoSearch, whose merge loop iterates it in
                // client and process server modes.
                _mChargeItems = _mData.ListChargeTypes();
            }
            catch (Exception)
            {
                string connectType = null;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                if (errPoint == 0)
                {
                    connectType = "CLIENTS";
                }
                if (errPoint == 1)
                {
                    connectType = "PROCESSSERVER";
                }
                if (errPoint == 2)
                {
                    connectType = "CHARGE TYPES";
                }
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.", connectType, MessageBoxButtons.OK, RadMessageIcon.Error);
                DialogResult = DialogResult.Cancel;
                return;
            }
            // Clearing the flag here means the selection events raised during setup never
            // triggered a search, so exactly one search runs below.
            _mFormIsLoading = false;
            DoSearch();
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // When the form is shown modally, setting DialogResult closes it, which raises
            // FormClosing and its save prompt.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Switches the grid from read-only to editable and refreshes the rows so they change from
        /// grey to white. Edits raise ListChanged only after this.
        /// </summary>
        private void CmdEditMappingClick(object sender, EventArgs e)
        {
            gvSearchResults.ReadOnly = false;
            gvSearchResults.TableElement.Update(GridUINotifyAction.DataChanged);
        }

        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        }

        /// <summary>
        /// Edits are counted as changes only while the grid is editable, so list events raised
        /// while it is read-only leave the form clean.
        /// </summary>
        private void MarkFormAsDirty()
        {
            if (!gvSearchResults.ReadOnly)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            }
        }

        /// <summary>
        /// When there are unsaved changes, asks whether to save. Cancel, or a save that fails,
        /// keeps the form open. Answering No closes the form and discards the edits.
        /// </summary>
        private void FrmMaintChargeListFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var answer = RadMessageBox.Show("Charge/Payment type data has been changed.  Do you want to save your changes before closing the form?", "Save Required", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (answer == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (answer == DialogResult.Yes)
                {
                    if (!SaveChanges())
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// A successful save is followed by a new search, which reloads the rows with their new
        /// PrimaryId values and clears _mChanges.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (SaveChanges())
            {
                DoSearch();
            }
        }

        /// <summary>
        /// Collects the edited saved rows plus every row without a PrimaryId and sends them in one
        /// call. It returns false and shows a message on any non-success result code.
        /// </summary>
        private bool SaveChanges()
        {
            var worked = true;
            var lst = new List<ChargeTypeCharge>();
            foreach (var i in _mChanges)
            {
                var localIps = i;
                var f = _mSearchResults.SingleOrDefault(s => s.PrimaryId == localIps);
                if (f != null)
                {
                    lst.Add(f);
                }
            }

            foreach (var s in _mSearchResults)
            {
                if (!s.PrimaryId.HasValue)
                {
                    lst.Add(s);
                }
            }

            // Numbers the outgoing rows from zero in list order. For example, three rows get
            // RecordId 0, 1 and 2.
            int i1 = 0;
            foreach (var sa in lst)
            {
                sa.RecordId = i1;
                i1++;
            }

            var mMain = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            var lstSave = lst.ToArray();
            // The array is passed by reference, so the service may replace it. The reloading
            // search after a save makes any returned values visible.
            var res = mMain.SaveChargeTypeCharges(ref lstSave);
            if (res != ProcessOrganizerErrorCode.Success)
            {
                // A concurrency result gets its own message. Every other failure gets the generic
                // one.
                if (res == ProcessOrganizerErrorCode.Saveconcurrency)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Another user has changed the amounts.  Your changes could not be saved.  Please try again or contact your administrator.", "SAVE CHARGE TYPE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The charge type amounts could not save.  Please try again or contact your administrator.", "SAVE CHARGE TYPE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                worked = false;
            }
            return worked;
        }
        /// <summary>
        /// Runs before the drop-down selection moves. With unsaved edits it asks whether to save.
        /// Cancel, or a failed save, keeps the current selection; answering No lets the change go
        /// ahead, and the following search drops the edits.
        /// </summary>
        private void DdlChargeItemSelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (_mFormIsDirty && !gvSearchResults.ReadOnly)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var answer = RadMessageBox.Show("Your changes have not been saved.  Do you want to save your changes?", "SAVE CHANGES", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (answer == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (answer == DialogResult.Yes)
                {
                    if (!SaveChanges())
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the grid for the newly chosen item and clears the modified indicator.
        /// </summary>
        private void DdlChargeItemSelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            DoSearch();
            MarkFormClean();
        }

        private void GvSearchResultsCellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            // Only numeric cells use a spin editor. Setting two decimal places keeps the editor
            // consistent with the column format.
            var ed = gvSearchResults.ActiveEditor as GridSpinEditor;
            if (ed != null)
            {
                ed.DecimalPlaces = 2;
            }
        }

        /// <summary>
        /// Greys out and disables the amount or mileage cell of any row that follows the
        /// application default, so only overridden amounts can be edited.
        /// </summary>
        private void GvSearchResultsCellFormatting(object sender, CellFormattingEventArgs e)
        {
            var item = e.Row.DataBoundItem as ChargeTypeCharge;
            if (_mFormMode != ChargeFormMode.Application)
            {
                if (e.CellElement.ColumnInfo.Name.ToUpper().Equals("AMOUNT"))
                {
                    if (item != null && item.UseAppDefault)
                    {
                        e.CellElement.BackColor = System.Drawing.Color.Gainsboro;
                        e.CellElement.NumberOfColors = 1;
                        e.CellElement.DrawFill = true;
                        e.CellElement.Enabled = false;
                        e.CellElement.UpdateInfo();
                    }
                    else
                    {
                        // Cell elements are reused as the grid scrolls, so local style values set
                        // for a default row must be reset here or they would appear on other rows.
                        e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                        e.CellElement.ResetValue(LightVisualElement.NumberOfColorsProperty, ValueResetFlags.Local);
                        e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                        e.CellElement.Enabled = true;
                        e.CellElement.UpdateInfo();
                    }
                }

                if (e.CellElement.ColumnInfo.Name.ToUpper().Equals("MILEAGEAMOUNT"))
                {
                    if (item != null && item.UseAppDefaultMileage)
                    {
                        e.CellElement.BackColor = System.Drawing.Color.Gainsboro;
                        e.CellElement.NumberOfColors = 1;
                        e.CellElement.DrawFill = true;
                        e.CellElement.Enabled = false;
                        e.CellElement.UpdateInfo();
                    }
                    else
                    {
                        e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                        e.CellElement.ResetValue(LightVisualElement.NumberOfColorsProperty, ValueResetFlags.Local);
                        e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                        e.CellElement.Enabled = true;
                        e.CellElement.UpdateInfo();
                    }
                }
            }
        }

        /// <summary>
        /// Ending the edit as soon as a "use default" checkbox changes commits the value to the
        /// bound row. The dependent amount cell then re-formats and ListChanged records the change.
        /// </summary>
        private void gvSearchResults_ValueChanged(object sender, EventArgs e)
        {
            if (gvSearchResults.CurrentColumn.Name == "Use App Default" || gvSearchResults.CurrentColumn.Name == "Use App Default Mileage")
            {
                gvSearchResults.EndEdit();
            }
        }
        #endregion
    }
}
