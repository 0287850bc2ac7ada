/*
 * Lets a user browse, view and edit the standing-order attachments of one client; records are read
 * through a RalsaRex client and saved through MbMaintenance. On Load the two service objects are
 * created, states and courts are fetched and the attachment list is bound, so the court list
 * exists before attachments look up their court names. On Shown, ConfigureForm applies the
 * starting read-only state after checking the user's activity codes. Selecting an attachment
 * copies its title, active flag and court into the fields. Edits mark the form dirty only in edit
 * state, and leaving the record or closing the form prompts to save. SaveData writes the fields
 * into the current instance, sends a copy to the server and merges the returned record back into
 * the bound list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using MelviDex.Properties;
using Telerik.WinControls;
using Path=System.IO.Path;

namespace MelviDex.Scanning {
    public partial class FrmStandingOrders : QuataVo {
        /// <summary>
        /// Logger used by BtnViewClick when a standing order cannot be fetched or opened.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Raw server records for this client; _mAttachments holds the wrapped copies that
        /// lbAttachments is bound to.
        /// </summary>
        private List<LawFirmSOA> _mSoaResults;
        private List<ExtLawFirmSoa> _mAttachments;
        /// <summary>
        /// Court lookup whose Name values are rewritten in LoadAndSelectCourts with an inactive
        /// suffix and an optional code prefix.
        /// </summary>
        private List<CourtItem> _mCourtList;
        private List<StateItem> _mStates;
        /// <summary>
        /// Set only through MarkFormAsDirty while in edit state, and cleared by MarkFormClean; the
        /// selection-change and closing handlers read it to decide whether to prompt.
        /// </summary>
        private bool _mFormIsDirty;
        /// <summary>
        /// Record shown in the fields; after a successful save it points back at the matching
        /// element of _mAttachments.
        /// </summary>
        private ExtLawFirmSoa _mCurrentSoaAttachment;
        private RalsaRex _ralsaRex;
        private MbMaintenance _mbMaintenance;
        private readonly int _mClientId;
        /// <summary>
        /// The form starts read-only; frmStandingOrders_Shown passes this value to ConfigureForm.
        /// </summary>
        private MbFormState _mFormState = MbFormState.ReadonlyRecord;

        public FrmStandingOrders(int pClientId) {
            _mClientId = pClientId;
            Vintasoft.Barcode.BarcodeGlobalSettings.RegisterBarcodeReader("Jane Sample", "jane.sample@licensing.example", MbBarcode.RegData);

            InitializeComponent();
            // Ctrl-Q closes and Ctrl-S saves; the tooltips show the same keys.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            // With the navigator's open button hidden, documents reach the viewer only from this
            // form's own code.
            pdfNavigator.OpenButton.Visibility = ElementVisibility.Collapsed;
            pdfNavigator.OpenButton.VisibleInOverflowMenu = false;
        }

        /// <summary>
        /// Replaces whatever the viewer shows with the Blank PDF held in the project resources.
        /// </summary>
        private void ClearPdfViewer() {
            MemoryStream blankMemoryStream = new MemoryStream(Resources.Blank);
            pdfViewer.LoadDocument(blankMemoryStream);
        }

        /// <summary>
        /// If creating the services or listing states throws, the user sees an error, DialogResult
        /// is set to Cancel and the method returns before courts or attachments are loaded.
        /// </summary>
        private void FrmStandingOrdersLoad(object sender, EventArgs e) {
            try {
                _ralsaRex = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                _mStates = _ralsaRex.ListStates();
            } catch (Exception) {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                const string caption = "STATES";
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.", caption, MessageBoxButtons.OK, RadMessageIcon.Error);
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (MbApplication.MUser == null) {
                Close();
            }
            Telerik.WinControls.Localization.LocalizationProvider<Telerik.WinControls.RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            ddlCourts.LimitToText = true;
            // Courts must be loaded before ListSoaMetaData, because each attachment's CourtName is
            // looked up in _mCourtList.
            LoadAndSelectCourts(true);
            ListSoaMetaData();
        }

        /// <summary>
        /// Fetches the client's standing orders and wraps each one with its court name;
        /// SingleOrDefault gives null when no court has that id. With zero results the list box and
        /// _mAttachments keep their earlier contents.
        /// </summary>
        private void ListSoaMetaData() {
            _mSoaResults = _ralsaRex.ListLawFirmSoa(_mClientId);
            if (_mSoaResults.Count > 0) {
                _mAttachments = new List<ExtLawFirmSoa>();
                foreach (LawFirmSOA itm in _mSoaResults) {
                    ExtLawFirmSoa itemToAdd = new ExtLawFirmSoa(itm) {
                        CourtName = _mCourtList.Where(s => s.CourtId == itm.CourtId).Select(s => s.Name).SingleOrDefault()
                    };
                    _mAttachments.Add(itemToAdd);
                }
                // DataSource is cleared first so the display and value members are in place before
                // the new list is bound.
                lbAttachments.DataSource = null;
                lbAttachments.DisplayMember = "DisplayLabel";
                lbAttachments.ValueMember = "ClientSOAId";
                lbAttachments.DataSource = _mAttachments;
                // Selecting index 0 raises LbAttachmentsSelectedIndexChanged, which fills the
                // fields; the current record is also set directly from the first item.
                lbAttachments.SelectedIndex = 0;
                _mCurrentSoaAttachment = lbAttachments.Items[0].DataBoundItem as ExtLawFirmSoa;
                btnView.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the form between states, with permission checks that can downgrade the request:
        /// NewRecord becomes ReadonlyRecord; EditRecord needs the MAINT-EDIT-CLIENT activity, else
        /// it falls back to ReadonlyRecord; ReadonlyRecord needs MAINT-VIEW-CLIENT, else it shows a
        /// message and goes to NoaccessRecord. The recursion ends because the NoaccessRecord branch
        /// does not call back. Example: a user with view rights only who presses Edit ends in
        /// ReadonlyRecord with the fields disabled.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet, bool pRefreshLookups) {
            if (pFormStateToSet == MbFormState.NewRecord) {
                _mFormState = MbFormState.ReadonlyRecord;
                ConfigureForm(_mFormState, false);
            } else if (pFormStateToSet == MbFormState.EditRecord) {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-CLIENT") == null) {
                    _mFormState = MbFormState.ReadonlyRecord;
                    ConfigureForm(_mFormState, false);
                } else {
                    // In this branch the state is assigned last, after MarkFormClean, so
                    // TextChanged events raised while the courts reload are ignored by
                    // MarkFormAsDirty unless the form was already in edit state.
                    EnableFields();
                    LoadAndSelectCourts(pRefreshLookups);
                    MarkFormClean();
                    _mFormState = MbFormState.EditRecord;
                }
            } else if (pFormStateToSet == MbFormState.ReadonlyRecord) {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-CLIENT") == null) {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to view standing orders.  Please contact your manager or supervisor.", "VIEW STANDING ORDERS SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(_mFormState, false);
                } else {
                    DisableFields();
                    LoadAndSelectCourts(pRefreshLookups);
                    MarkFormClean();
                    _mFormState = MbFormState.ReadonlyRecord;
                }
            } else if (pFormStateToSet == MbFormState.NoaccessRecord) {
                DisableFields();
                ClearForm();
                MarkFormClean();
                _mFormState = MbFormState.NoaccessRecord;
            }
        }

        /// <summary>
        /// Loads courts when the list is empty or a refresh is asked for. Each reloaded name is
        /// decorated; for example, an inactive court named Superior with code SC1, and
        /// SearchCourtByCode on, becomes "SC1 - Superior [Inactive]".
        /// </summary>
        private void LoadAndSelectCourts(bool pRefreshLookups) {
            int newSelState = 0;
            int newSelCourt = 0;
            if (ddlCourts.Items == null || ddlCourts.Items.Count == 0 || _mCourtList == null || pRefreshLookups) {
                _mCourtList = _ralsaRex.ListCourts(MbApplication.MLocalCache);
                foreach (CourtItem itm in _mCourtList) {
                    if (!itm.IsActive) {
                        itm.Name = itm.Name + " [Inactive]";
                    }
                    if (MbApplication.MSecurityClient.SearchCourtByCode) {
                        itm.Name = itm.CourtCode + " - " + itm.Name;
                    }
                }
            }

            // The state list holds only states that have at least one active court and a matching
            // StateItem, sorted by name; the user's operating state is preselected when the
            // profile has one.
            if (ddlStates.Items == null || ddlStates.Items.Count == 0 || pRefreshLookups) {
                List<StateItem> activeStates = new List<StateItem>();
                foreach (int stateid in _mCourtList.Where(s => s.IsActive).Select(p => p.StateId).Distinct()) {
                    StateItem stateRecord = _mStates.FirstOrDefault(s => s.StateId == stateid);
                    if (stateRecord != null) {
                        activeStates.Add(stateRecord);
                    }
                }
                ddlStates.DisplayMember = "StateName";
                ddlStates.ValueMember = "StateId";
                ddlStates.DataSource = activeStates.OrderBy(s => s.StateName);
                if (MbApplication.MUserFullProfile != null) {
                    if (MbApplication.MUserFullProfile.OperatingStateId != null) {
                        if (ddlStates.Items != null) {
                            foreach (Telerik.WinControls.UI.RadListDataItem itm in ddlStates.Items) {
                                if ((int)itm.Value == MbApplication.MUserFullProfile.OperatingStateId) {
                                    itm.Selected = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Cleared first so the member names apply before a new court list is bound.
            ddlCourts.DataSource = null;
            ddlCourts.DisplayMember = "Name";
            ddlCourts.ValueMember = "CourtId";
            if (_mCurrentSoaAttachment != null) {
                CourtItem dtFound = _mCourtList.Find(s => s.CourtId == _mCurrentSoaAttachment.CourtId);
                if (dtFound != null) {
                    // An active court shows only the active courts of its state; an inactive court
                    // shows every court of its state, so the record's own inactive court can still
                    // be found and selected.
                    ddlCourts.DataSource = dtFound.IsActive ? _mCourtList.Where(s => s.IsActive && s.StateId == dtFound.StateId).OrderBy(s => s.Name) : _mCourtList.Where(s => s.StateId == dtFound.StateId).OrderBy(s => s.Name);
                    if (ddlCourts.Items != null) {
                        // Finds the row of the record's court and the row of its state; either
                        // index stays 0 when no match is found.
                        foreach (var itm in ddlCourts.Items) {
                            if ((int)itm.Value == _mCurrentSoaAttachment.CourtId) {
                                newSelCourt = itm.RowIndex;
                                CourtItem cci = (CourtItem)itm.DataBoundItem;
                                if (ddlStates.Items == null)
                                    break;
                                foreach (var itm2 in ddlStates.Items) {
                                    if ((int)itm2.Value == cci.StateId) {
                                        newSelState = itm2.RowIndex;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    ddlStates.SelectedIndex = newSelState;
                    ddlCourts.SelectedIndex = newSelCourt;
                } else {
                    // The record points to a court absent from the lookup, so the court list stays
                    // empty and the form drops to read-only after the message.
                    ddlCourts.DataSource = null;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The court assigned to this standing order no longer exists.  Data is in an incomplete state. Please contact the administrator.", "COURT ORDER MISSING", MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(MbFormState.ReadonlyRecord, false);
                }
            } else {
                // With no current record, the court list follows the selected state, active courts
                // only.
                if (ddlStates.SelectedItem != null) {
                    StateItem selItem = (StateItem)ddlStates.SelectedItem.DataBoundItem;
                    ddlCourts.DataSource = _mCourtList.Where(s => s.IsActive && s.StateId == selItem.StateId).OrderBy(s => s.Name);
                }
            }
        }

        /// <summary>
        /// Returns false when no record is selected. Setting the title raises TextChanged, so
        /// callers follow this with MarkFormClean.
        /// </summary>
        private bool UpdateFormFieldsFromInstance() {
            if (_mCurrentSoaAttachment == null)
                return false;
            txtTitle.Text = _mCurrentSoaAttachment.Title;
            chkIsActive.Checked = _mCurrentSoaAttachment.IsActive;
            LoadAndSelectCourts(false);
            return true;
        }

        /// <summary>
        /// Writes the fields into the current record itself, not into a copy. When no court is
        /// selected, the record keeps its previous CourtId.
        /// </summary>
        private void UpdateInstanceFromFromFields() {
            if (_mCurrentSoaAttachment == null)
                throw new MbException("New Attachments are not possible on this page.");
            _mCurrentSoaAttachment.Title = txtTitle.Text;
            _mCurrentSoaAttachment.IsActive = chkIsActive.Checked;
            if (ddlCourts.SelectedIndex >= 0) {
                CourtItem ci = (CourtItem)ddlCourts.Items[ddlCourts.SelectedIndex].DataBoundItem;
                _mCurrentSoaAttachment.CourtId = ci.CourtId;
            }
        }

        private void EnableFields() {
            splitPanel4.Enabled = true;
            btnView.Enabled = true;
        }

        /// <summary>
        /// View stays enabled in read-only mode as long as there are attachments, so a read-only
        /// user can still open them.
        /// </summary>
        private void DisableFields() {
            splitPanel4.Enabled = false;
            if (_mAttachments == null || _mAttachments.Count == 0) {
                btnView.Enabled = false;
            }
        }

        private void ClearRequiredFields() {
            RequiredMarkUpOff(lblTitle);
        }

        private void SetRequiredFields() {
            RequiredMarkUpOn(txtTitle, lblTitle);
        }

        /// <summary>
        /// A blank text adds a single asterisk and turns the label red; for example, "Title"
        /// becomes "Title*". Non-blank text restores the plain label.
        /// </summary>
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, Telerik.WinControls.UI.RadLabel pLabelToMark) {
            if (pTextToCheck.Text.Trim().Length == 0) {
                if (!pLabelToMark.Text.EndsWith("*")) {
                    pLabelToMark.Text += "*";
                }
                pLabelToMark.ForeColor = Color.Red;
            } else {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        /// <summary>
        /// Removes every asterisk, not just a trailing one, and resets the colour to black.
        /// </summary>
        private void RequiredMarkUpOff(Telerik.WinControls.UI.RadLabel pLabelToMark) {
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = Color.Black;
        }

        private void ClearForm() {
            txtTitle.Text = "";
            ddlCourts.SelectedIndex = -1;
            chkIsActive.Checked = true;
        }

        /// <summary>
        /// Passes only when a court is selected and the title holds something other than
        /// whitespace.
        /// </summary>
        private bool ValidateForSave() { // True = SUCCESS
            bool bValiddata = true;
            if (ddlCourts.SelectedIndex < 0) {
                bValiddata = false;
            }
            if (txtTitle.Text.Trim().Length == 0) {
                bValiddata = false;
            }
            return bValiddata;
        }

        private void MarkFormClean() {
            _mFormIsDirty = false;
            imgDataEdited.Visible = false;
        }

        /// <summary>
        /// Outside edit state this does nothing, so loading fields by code in read-only mode never
        /// marks the form dirty or triggers a save prompt.
        /// </summary>
        private void MarkFormAsDirty() {
            if (_mFormState == MbFormState.EditRecord) {
                _mFormIsDirty = true;
                imgDataEdited.Visible = true;
            }
        }

        /// <summary>
        /// Runs before the selection moves. Cancel keeps the current record. Yes saves, and a
        /// failed save also keeps the current record. No marks the form clean; the record itself is
        /// unchanged because fields are copied into it only when saving. Rebind refreshes the
        /// DisplayLabel text after a save.
        /// </summary>
        private void LbAttachmentsSelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e) {
            if (_mFormIsDirty) {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                DialogResult rdDialog = RadMessageBox.Show("You have made changes to the current standing order.  Do you want to save your changes?", "SAVE REQUIRED", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (rdDialog == DialogResult.Cancel) {
                    e.Cancel = true;
                }
                if (rdDialog == DialogResult.Yes) {
                    bool bSaveSuccess = SaveData();
                    if (bSaveSuccess) {
                        UpdateFormFieldsFromInstance();
                        MarkFormClean();
                        lbAttachments.Rebind();
                    } else {
                        e.Cancel = true;
                    }
                }
                if (rdDialog == DialogResult.No) {
                    MarkFormClean();
                }
            }
        }

        /// <summary>
        /// Takes the newly selected wrapped record as current and reloads the fields from it.
        /// </summary>
        private void LbAttachmentsSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e) {
            if (lbAttachments.SelectedItem != null) {
                ExtLawFirmSoa ESoa = lbAttachments.SelectedItem.DataBoundItem as ExtLawFirmSoa;
                if (ESoa != null) {
                    _mCurrentSoaAttachment = ESoa;
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            }
        }

        private void CmdCloseClick(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Cancel, or a failed save, keeps the form open; every other path sets DialogResult to OK.
        /// </summary>
        private void FrmStandingOrdersFormClosing(object sender, FormClosingEventArgs e) {
            if (_mFormIsDirty) {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                DialogResult rdDialog = RadMessageBox.Show("You have made changes to the current standing order.  Do you want to save your changes?", "SAVE REQUIRED", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (rdDialog == DialogResult.Cancel) {
                    e.Cancel = true;
                    return;
                } else if (rdDialog == DialogResult.Yes) {
                    bool bSaveSuccess = SaveData();
                    if (!bSaveSuccess) {
                        e.Cancel = true;
                    } else {
                        MarkFormClean();
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void TxtFieldTextChanged(object sender, EventArgs e) {
            MarkFormAsDirty();
        }

        /// <summary>
        /// Fetches the full record again by its id. A MIME type containing "pdf" is shown in the
        /// embedded viewer. Any other type, after the user agrees, is written to a temporary file
        /// and opened with the operating system's default program.
        /// </summary>
        private void BtnViewClick(object sender, EventArgs e) {
            if (_mCurrentSoaAttachment?.ClientSOAId != null) {
                try {
                    Cursor.Current = Cursors.WaitCursor ;
                    LawFirmSOA soa = _ralsaRex.GetLawFirmSoa((int)_mCurrentSoaAttachment.ClientSOAId);
                    if (soa != null && soa.MimeType.Contains("pdf") && soa.Data != null) {
                        pdfViewer.LoadDocument(new MemoryStream(soa.Data));
                        Cursor.Current = Cursors.Default;
                    }
                    if (soa != null && !soa.MimeType.Contains("pdf") && soa.Data != null) {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        DialogResult rdDialog = RadMessageBox.Show("The standing order cannot be displayed by Process Organizer.  It will attempt to use your default viewer.  Do you want to continue?", "OS VIEWER", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                        if (rdDialog == DialogResult.No) {
                            return;
                        }
                        // The extension is the text after the last slash of the MIME type; for
                        // example, "image/tiff" gives "tiff", and the temp name's ".tmp" is
                        // replaced by ".tiff".
                        string strExt = soa.MimeType.Substring(soa.MimeType.LastIndexOf("/", StringComparison.Ordinal) + 1);
                        string tempFileName = Path.GetTempFileName().Replace(".tmp", "." + strExt);
                        using (FileStream temp = new FileStream(tempFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
                            temp.Write(soa.Data, 0, soa.Data.Length);
                        }
                        System.Diagnostics.Process.Start(tempFileName);
                    }
                } catch (Exception exm) {
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Unable to retrieve standing order.  Please try again or contact your administrator.", "VIEWER ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                    Logger.Error(MbUtility.Logit("StandingOrder", $"{GetType().FullName}: {exm.Message}", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                }
            }
        }

        /// <summary>
        /// Saving is allowed only in edit state. After a successful save the fields are reloaded
        /// from the merged record and the list text is refreshed.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e) {
            if (_mFormState == MbFormState.EditRecord) {
                bool bSaveSuccess = SaveData();
                if (bSaveSuccess) {
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                    lbAttachments.Rebind();
                }
            } else {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Data is view only.  Save is not supported.", "SAVE FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Copies the fields into the current record, sends a plain LawFirmSOA by ref so the server
        /// can return the stored version, and rewraps that result with its court name. Success or a
        /// concurrency failure returns true; an unknown error returns false, and any other error
        /// code also leaves the result true.
        /// </summary>
        private bool SaveData() {
            bool bSuccess = true;
            UpdateInstanceFromFromFields();
            LawFirmSOA mSaveSOA = _mCurrentSoaAttachment.GetLawFirmSoa();
            SaveStatusMaintenance results = _mbMaintenance.SaveLawFirmSoa(ref mSaveSOA);
            string cName = _mCourtList.Where(s => s.CourtId == mSaveSOA.CourtId).Select(s => s.Name).SingleOrDefault();

            _mCurrentSoaAttachment = new ExtLawFirmSoa(mSaveSOA, cName);
            if (results.ErrorCode == ProcessOrganizerErrorCode.ErrorNone) {
                bool bMatchFound = false;
                // On success, the returned values are copied into the matching list element, and
                // the current record is pointed back at that element so the bound list and the
                // fields share one object. If no element matches, the whole list is reloaded.
                foreach (ExtLawFirmSoa elfs in _mAttachments) {
                    if (_mCurrentSoaAttachment.ClientSOAId != null && elfs.ClientSOAId.Equals(_mCurrentSoaAttachment.ClientSOAId.Value)) {
                        elfs.CourtId = _mCurrentSoaAttachment.CourtId;
                        elfs.CourtName = _mCurrentSoaAttachment.CourtName;
                        elfs.Data = _mCurrentSoaAttachment.Data;
                        elfs.DataVersion = _mCurrentSoaAttachment.DataVersion;
                        elfs.FileExtension = _mCurrentSoaAttachment.FileExtension;
                        elfs.IsActive = _mCurrentSoaAttachment.IsActive;
                        elfs.MimeType = _mCurrentSoaAttachment.MimeType;
                        elfs.Title = _mCurrentSoaAttachment.Title;
                        bMatchFound = true;
                        _mCurrentSoaAttachment = elfs;
                        break;
                    }
                }
                if (!bMatchFound) {
                    ListSoaMetaData();
                }
            }
            // After a concurrency failure, local changes are dropped, the list is reloaded and the
            // form is reconfigured read-only, or no-access when the list is empty.
            if (results.ErrorCode == ProcessOrganizerErrorCode.ErrorConcurrencyCheckFail) {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Another user has updated the standing order.  The system will reload the data.  You will need to make your changes again.", "SAVE FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                MarkFormClean();
                ListSoaMetaData();
                _mFormState = _mAttachments.Count == 0 ? MbFormState.NoaccessRecord : MbFormState.ReadonlyRecord;
                ConfigureForm(_mFormState, true);
            }
            if (results.ErrorCode == ProcessOrganizerErrorCode.ErrorUnknown) {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("An unknown error occurred when saving.  Please try again or contact your administrator.", "SAVE FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Opens the scan dialog with this client's courts and states. On OK the list is reloaded
        /// and the new record is selected by id; -1 matches nothing when the dialog returned no id.
        /// The form then goes back to read-only with the lookups refreshed.
        /// </summary>
        private void btnScanNew_Click(object sender, EventArgs e) {
            DialogResult diag;
            int nTempClientId;
            using (FrmScanStandingOrder fsso = new FrmScanStandingOrder(_mClientId, _mCourtList, _mStates)) {
                diag = fsso.ShowDialog();
                nTempClientId = fsso.ClientSoaId ?? -1;
            }
            if (diag == DialogResult.OK) {
                ListSoaMetaData();
                foreach (var lbitm in lbAttachments.Items) {
                    if ((int)lbitm.Value == nTempClientId) {
                        lbitm.Selected = true;
                        break;
                    }
                }
                ConfigureForm(MbFormState.ReadonlyRecord, true);
            }
        }

        /// <summary>
        /// Ignored when already editing or when there is no record to edit; ConfigureForm still
        /// applies the edit permission check.
        /// </summary>
        private void cmdEdit_Click(object sender, EventArgs e) {
            if (_mFormState == MbFormState.EditRecord)
                return;
            if ((_mAttachments == null || _mAttachments.Count == 0) || _mCurrentSoaAttachment == null) {
                return;
            }
            ConfigureForm(MbFormState.EditRecord, false);
        }

        /// <summary>
        /// Changing the state rebinds the courts to that state's active courts.
        /// </summary>
        private void ddlStates_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e) {
            if (ddlStates.SelectedItem != null) {
                StateItem selItem = (StateItem) ddlStates.SelectedItem.DataBoundItem;
                ddlCourts.DataSource = _mCourtList.Where(s => s.IsActive && s.StateId == selItem.StateId).OrderBy(s => s.Name);
            }
        }

        /// <summary>
        /// The permission check, and any no-access message, run once the form is visible.
        /// </summary>
        private void frmStandingOrders_Shown(object sender, EventArgs e) {
            ConfigureForm(_mFormState, true);
        }

        /// <summary>
        /// Wraps a server record with the court name so the list box can show DisplayLabel, for
        /// example "Order A - District Court". GetLawFirmSoa copies the fields back into a plain
        /// LawFirmSOA without CourtName for sending to the server.
        /// </summary>
        private class ExtLawFirmSoa : LawFirmSOA {
            public string CourtName { get; set; }

            public string DisplayLabel {
                get { return base.Title + " - " + CourtName; }
            }

            public ExtLawFirmSoa(LawFirmSOA pSoa) {
                ClientId = pSoa.ClientId;
                ClientSOAId = pSoa.ClientSOAId;
                CourtId = pSoa.CourtId;
                Data = pSoa.Data;
                DataVersion = pSoa.DataVersion;
                FileExtension = pSoa.FileExtension;
                IsActive = pSoa.IsActive;
                MimeType = pSoa.MimeType;
                Title = pSoa.Title;
            }

            public ExtLawFirmSoa(LawFirmSOA pSoa, string pCourtName) {
                ClientId = pSoa.ClientId;
                ClientSOAId = pSoa.ClientSOAId;
                CourtId = pSoa.CourtId;
                Data = pSoa.Data;
                DataVersion = pSoa.DataVersion;
                FileExtension = pSoa.FileExtension;
                IsActive = pSoa.IsActive;
                MimeType = pSoa.MimeType;
                Title = pSoa.Title;
                CourtName = pCourtName;
            }

            public LawFirmSOA GetLawFirmSoa() {
                return new LawFirmSOA {
                    ClientId = ClientId,
                    ClientSOAId = ClientSOAId,
                    CourtId = CourtId,
                    Data = Data,
                    DataVersion = DataVersion,
                    FileExtension = FileExtension,
                    IsActive = IsActive,
                    MimeType = MimeType,
                    Title = Title
                };
            }
        }
    }
}
