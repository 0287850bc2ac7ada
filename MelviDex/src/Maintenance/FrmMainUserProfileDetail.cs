/*
 * Edits one user profile record in a themed dialog. LoadUserProfile fetches the record and its
 * linked login user, then ConfigureForm picks a mode from the signed-in user's activity codes:
 * new, read-only, edit or no access. If the form loads while the state is still NotDefined, it is
 * set up as a new record instead. UpdateFormFieldsFromInstance copies _mUserProfileInstance into
 * the controls, and UpdateInstanceFromFromFields copies the controls back just before
 * SaveUserProfileRecord sends it to the maintenance service. A dirty flag, set by change handlers
 * and cleared after each programmatic fill, decides whether save, save-and-close and closing
 * prompt or write anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;

using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace MelviDex.Maintenance {
    public partial class FrmMainUserProfileDetail :  QuataVo {
        /// <summary>
        /// Adds StateName so operating-state rows can be shown by name; ddlOperatingStateDefault
        /// binds its DisplayMember to this property and its ValueMember to OperatingStateId.
        /// </summary>
        private class ExtSecurityClientProfileDetailItem : SecurityClientProfileDetailItem {
            public string StateName { get; set; }
        }


        #region Locals
        /// <summary>
        /// Byte limit for the JPEG bytes of a captured photo. BtnImageCaptureClick compares
        /// PhotoImage.Length against it, shrinks the image once if it is over, and rejects the
        /// photo if it is still over.
        /// </summary>
        private const int MaxImageSize = 100000;

        /// <summary>
        /// Current mode of the form. Only ConfigureForm assigns it. It gates whether text changes
        /// mark the form dirty, whether a save is allowed and whether Edit does anything.
        /// </summary>
        private MbFormState _mFormState;

        /// <summary>
        /// The single record shared by all methods. UpdateFormFieldsFromInstance reads it and
        /// UpdateInstanceFromFromFields writes it. The image buttons change its PhotoImage
        /// directly. SaveUserProfile takes it by ref, so after a save it holds whatever instance
        /// the service hands back.
        /// </summary>
        private UserProfile _mUserProfileInstance;
        /// <summary>
        /// Cached copy of the login user linked through AssignedUserId.
        /// UpdateInstanceFromFromFields compares its Email with the form's email to decide whether
        /// that link survives a save.
        /// </summary>
        private ProcessOrganizerUserItem _mAssignedUser;

        /// <summary>
        /// Service clients built once per form from the signed-in user's credentials and security
        /// client id. Every lookup, save and user fetch below goes through one of these three.
        /// </summary>
        private readonly RalsaRex _mbLookup;
        private readonly MbMaintenance _mbMaintenance;
        private readonly MbUser _mbUser;

        /// <summary>
        /// Whether the Administrator role may be listed and assigned. ConfigureForm sets it from
        /// the MAINT-*-UR activity that matches the mode being entered, and the role-list code
        /// reads it.
        /// </summary>
        private bool _mbCanAddAdminUsers;

        /// <summary>
        /// State list, fetched on the first call to UpdateFormFieldsFromInstance and then reused
        /// for the life of the form. A blank entry with StateId -1 is inserted at the front to mean
        /// "no state".
        /// </summary>
        private List<StateItem> _mLkupLstStates;
        /// <summary>
        /// General lookup list (sex, race, hair), cached on first use. A blank entry with LookupId
        /// -1 is appended, and every lookup drop-down keeps it as its "no value" choice.
        /// </summary>
        private List<LookupItem> _mLkupLst;

        /// <summary>
        /// True once the user has changed something since the last load or save. Only
        /// MarkFormAsDirty and MarkFormClean change it.
        /// </summary>
        private bool _mFormIsDirty;
        /// <summary>
        /// Seed name stored through the UserProfileName setter. A new record uses it to prefill the
        /// first and last name boxes.
        /// </summary>
        private string _mInitUserProfileName;
        /// <summary>
        /// The security client's operating states, joined to _mLkupLstStates by state id to gain a
        /// StateName. States without a match are left out, and one blank entry is added at the end.
        /// </summary>
        private List<ExtSecurityClientProfileDetailItem> _mLkupOperatingStates;

        /// <summary>
        /// Set while PopulateRoleListbox builds role objects, so LObjPropertyChanged does not mark
        /// the form dirty during that setup.
        /// </summary>
        private bool _bPopulatingRoles;
        #endregion

        #region Construction 'n Destruction

        /// <summary>
        /// Builds the controls, the three service clients and the keyboard shortcuts. It reads
        /// MbApplication.MUser, so a signed-in user must exist before the form is constructed.
        /// </summary>
        public FrmMainUserProfileDetail() {
            InitializeComponent();

            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbUser = new MbUser(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

            // Shortcuts: Ctrl+E edits, Ctrl+Q closes, Ctrl+S saves, and Ctrl+Shift+S saves and
            // closes.
            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";

            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";

            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";

            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";

            // These two handlers, together with the CreatingVisualListItem handler wired in the
            // designer, make the role list use the Mbgui role item types instead of plain list
            // items.
            lbRole.ItemDataBinding += ItemDataBinding;
            lbRole.ItemDataBound += ItemDataBound;
        }

        #endregion


        #region Properties
        /// <summary>
        /// One logger for the class, named after the declaring type.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Reading returns the loaded record's Name, or null when there is no record. Writing only
        /// stores the seed in _mInitUserProfileName, so a value just set is not what the getter
        /// returns.
        /// </summary>
        public string UserProfileName {
            get {
                return _mUserProfileInstance?.Name;
            }
            set {
                _mInitUserProfileName = value;
            }
        }
        /// <summary>
        /// Null until the record has come from or been saved to the server. CmdEditClick and
        /// BtnSetDefaultChargesClick use this to tell a saved record from a new one.
        /// </summary>
        public int? UserProfileId {
            get {
                return _mUserProfileInstance?.UserProfileId;
            }
        }

        /// <summary>
        /// False when no record is held; otherwise the record's own flag.
        /// </summary>
        public bool IsActive {
            get {
                if (_mUserProfileInstance == null) {
                    return false;
                }
                return _mUserProfileInstance.IsActive;
            }
        }

        /// <summary>
        /// Role names to tick on a new record. PopulateRoleListbox applies them only while the
        /// state is NotDefined, matching each name exactly, with case counting.
        /// </summary>
        public string[] PreSelectRole {
            private get; set;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs after LoadUserProfile, if that was called. Setting LimitToText here replaces the
        /// false value the designer gives several drop-downs.
        /// </summary>
        private void FrmUserProfileMaintenanceLoad(object sender, EventArgs e) {
            ddlState.LimitToText = true;
            ddlOperatingStateDefault.LimitToText = true;
            ddlHairColor.LimitToText = true;
            ddlRace.LimitToText = true;
            ddlSex.LimitToText = true;

            if (MbApplication.MUser == null) {
                Close();
            }

            // Sets the process-wide localization provider for RadMessageBox, so the change reaches
            // message boxes beyond this form.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            // Reaching here with NotDefined means no record was loaded, so the form is prepared as
            // a new record, subject to the MAINT-NEW-PS permission.
            if (_mFormState == MbFormState.NotDefined) {
                ConfigureForm(_mFormState);
            }
        }

        #region Role Combo/List Binding

        /// <summary>
        /// Supplies an MbguiRoleDataItem so that ItemDataBound can cast args.NewItem to that type.
        /// </summary>
        private void ItemDataBinding(object sender, ListItemDataBindingEventArgs args) {
            args.NewItem = new MbguiRoleDataItem();
        }

        /// <summary>
        /// Copies the role, checked flag and selectability from the bound MbguiRoleObject onto the
        /// list item. Both casts assume the list is bound only to MbguiRoleObject, which is what
        /// PopulateRoleListbox supplies.
        /// </summary>
        private void ItemDataBound(object sender, ListItemDataBoundEventArgs args) {
            MbguiRoleDataItem rt = (MbguiRoleDataItem)args.NewItem;
            MbguiRoleObject ro = (MbguiRoleObject)args.NewItem.DataBoundItem;

            rt.Role = ro.Role;
            rt.IsAvailable = ro.IsAvailable;
            rt.CanBeSelected = ro.CanBeSelected;
        }

        /// <summary>
        /// Gives each visible role row the custom visual item that draws the role data.
        /// </summary>
        private void CreatingVisualListItem(object sender, CreatingVisualListItemEventArgs args) {
            args.VisualItem = new MbguiRoleVisualItem();
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns true when the service returns a record and false when it returns null or throws;
        /// a thrown error is logged. On success the linked user is resolved, the mode becomes
        /// read-only through ConfigureForm, and the fields are filled. The result stays true even
        /// if the permission check then switches the form to no access and blanks it.
        /// </summary>
        public bool LoadUserProfile(int pUserProfileId) {
            bool bReturn = false;
            try {
                _mUserProfileInstance = _mbLookup.GetUserProfile(pUserProfileId);
                if (_mUserProfileInstance != null) {
                    if (_mUserProfileInstance.AssignedUserId != null) {
                        // Only the fields the form needs (id, email, names, user name) are kept
                        // from the fetched user.
                        ProcessOrganizerUser user = _mbUser.GetUserById(_mUserProfileInstance.AssignedUserId.Value);
                        if (user != null) {
                            if (user.UserId != null) {
                                _mAssignedUser = new ProcessOrganizerUserItem {
                                    UserId = user.UserId.Value,
                                    Email = user.Email,
                                    FirstName = user.FirstName,
                                    LastName = user.LastName,
                                    UserName = user.UserName
                                };
                            }
                        }
                    } else {
                        // A record with no assigned user drops any cached user left over from an
                        // earlier load.
                        _mAssignedUser = null;
                    }
                    bReturn = true;
                    // The mode is set before filling, so that TextChanged does not mark the form
                    // dirty while values are loaded in read-only mode. MarkFormClean afterwards
                    // clears the flag that toggle and selection handlers set no matter what the
                    // mode is.
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            } catch (Exception exc) {

                // Only the message text is logged; the caller learns of the failure through the
                // false result.
                Logger.Error(MbUtility.Logit("LoadUserProfile",$"Error: {exc.Message}", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Each block handles one requested mode and looks up activity codes in
        /// MbApplication.MUserActivity. When a permission is missing, it calls itself with a
        /// narrower mode: new falls to no access, and edit falls to read-only, which may fall
        /// further to no access. The parameter is never changed, so at most one block runs per
        /// call.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet) {
            if (pFormStateToSet == MbFormState.NotDefined) {

                ActivityItem newPs = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-PS");
                // MAINT-NEW-UR on its own decides whether Administrator can be offered on a new
                // record.
                ActivityItem newUse = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-UR");
                _mbCanAddAdminUsers = newUse != null;

                if (newPs == null) {
                    _mFormState = MbFormState.NoaccessRecord;

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to create a new process server.  Please contact your manager or supervisor.",
                                       "NEW PROCESS SERVER SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(_mFormState);
                } else {
                    // ClearForm runs first, giving a blank record and blank fields; the seed name
                    // is then written over the name boxes.
                    ClearForm();
                    if (_mInitUserProfileName != null) {
                        rbPerson.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                        // The seed is split at its first space: "Jane Q Smith" gives first name
                        // "Jane" and last name "Q Smith". A name with no space, or whose first
                        // space is at index 0, goes whole into the first name.
                        int spaceIdx = _mInitUserProfileName.IndexOf(' ');
                        if (spaceIdx > 0) {
                            txtFirstName.Text = _mInitUserProfileName.Substring(0, spaceIdx);

                            if (_mInitUserProfileName.Length > spaceIdx) {
                                txtLastName.Text = _mInitUserProfileName.Substring(spaceIdx + 1);
                            }
                        } else {
                            txtFirstName.Text = _mInitUserProfileName;
                        }
                    }
                    // IsActive is ticked and the form marked clean after the prefill, so the
                    // programmatic changes do not count as user edits.
                    EnableFields();
                    chkIsActive.Checked = true;
                    MarkFormClean();

                    _mFormState = MbFormState.NewRecord;
                }
            }

            // Edit needs MAINT-EDIT-PS; without it the form falls back to read-only. The fields
            // are refilled from the instance, so after a save they show the copy the service
            // returned.
            if (pFormStateToSet == MbFormState.EditRecord) {
                ActivityItem chpsActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-PS");
                ActivityItem editUse = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-UR");
                _mbCanAddAdminUsers = editUse != null;

                if (chpsActivity == null) {
                    _mFormState = MbFormState.ReadonlyRecord;
                    ConfigureForm(_mFormState);
                } else {
                    EnableFields();

                    _mFormState = MbFormState.EditRecord;
                    UpdateFormFieldsFromInstance();
                    // Cleared after the refill, because in EditRecord mode the text handlers mark
                    // the form dirty while the fields are filled.
                    MarkFormClean();
                }
            }

            if (pFormStateToSet == MbFormState.ReadonlyRecord) {
                // Viewing needs MAINT-VIEW-PS; MAINT-VIEW-UR decides whether Administrator stays
                // in the role list.
                ActivityItem chpsViewActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-PS");

                ActivityItem useViewActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-UR");
                _mbCanAddAdminUsers = useViewActivity != null;

                if (chpsViewActivity == null) {
                    _mFormState = MbFormState.NoaccessRecord;

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to edit or view a client.  Please contact your manager or supervisor.",
                                       "VIEW CLIENT SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(_mFormState);
                } else {
                    DisableFields();
                    MarkFormClean();

                    _mFormState = MbFormState.ReadonlyRecord;
                }
            }

            // No access disables every input and calls ClearForm, which replaces the record with a
            // blank one, so nothing from a loaded record stays visible.
            if (pFormStateToSet == MbFormState.NoaccessRecord) {
                _mbCanAddAdminUsers = false;

                DisableFields();
                ClearForm();
                MarkFormClean();
                _mFormState = MbFormState.NoaccessRecord;
            }
        }

        /// <summary>
        /// Fills every control from _mUserProfileInstance, loading and caching the lookup lists on
        /// first use. The return value reflects only the hair colour, state and photo steps: it is
        /// false when a stored id is not among the choices or the photo cannot be decoded. A null
        /// record is replaced by a blank one first.
        /// </summary>
        private bool UpdateFormFieldsFromInstance() {
            bool bSuccess = true;

            if (_mUserProfileInstance == null) {
                _mUserProfileInstance = new UserProfile();
                _mAssignedUser = null;
            }


            if (_mLkupLst == null) {
                _mLkupLst = _mbLookup.ListLookups(MbApplication.MLocalCache);
                var emptyText = new LookupItem {
                    Description = "",
                    IsActive = true,
                    LookupCode = "",
                    LookupId = -1,
                    LookupType = ""
                };
                // Appended at the end, but each drop-down is sorted by Description, so the empty
                // text sorts first.
                _mLkupLst.Add(emptyText);
            }

            if (_mLkupLstStates == null) {
                _mLkupLstStates = _mbLookup.ListStates();
                var emptyText = new StateItem {
                    StateName = "",
                    StateId = -1,
                    IsActive = true
                };
                _mLkupLstStates.Insert(0, emptyText);
            }

            if (_mLkupOperatingStates == null) {
                _mLkupOperatingStates = new List<ExtSecurityClientProfileDetailItem>();
                var arrAdOp = MbApplication.MSecurityClient.OperatingStates;
                // An operating state is listed only if its id is found in the state list;
                // otherwise it has no name to show and is skipped.
                foreach (var itm in arrAdOp) {
                    var tmp = new ExtSecurityClientProfileDetailItem {
                        DataVersion = itm.DataVersion,
                        IsDefaultOperatingState = itm.IsDefaultOperatingState,
                        LicenseNumber = itm.LicenseNumber,
                        OperatingStateId = itm.OperatingStateId,
                        SecurityClientId = itm.SecurityClientId,
                        SecurityClientProfileId = itm.SecurityClientProfileId
                    };

                    StateItem si = _mLkupLstStates.FirstOrDefault(s => s.StateId == itm.OperatingStateId);
                    if (si != null) {
                        tmp.StateName = si.StateName;
                        _mLkupOperatingStates.Add(tmp);
                    }
                }
                var emptyText = new ExtSecurityClientProfileDetailItem {
                    SecurityClientId = -1,
                    StateName = ""
                };
                _mLkupOperatingStates.Add(emptyText);
            }

            // The data source is detached before the member names change, so the list is not
            // rebuilt against the old source. Sorting by StateName puts the blank entry first.
            ddlOperatingStateDefault.DataSource = null;
            ddlOperatingStateDefault.DisplayMember = "StateName";
            ddlOperatingStateDefault.ValueMember = "OperatingStateId";
            ddlOperatingStateDefault.DataSource = _mLkupOperatingStates.OrderBy(s => s.StateName);

            if (_mUserProfileInstance.OperatingStateId != null) {
                // Matches on the item's Value, which is the OperatingStateId. A stored id that is
                // not among the client's operating states leaves nothing selected.
                RadListDataItem rlrti = ddlOperatingStateDefault.Items.FirstOrDefault(s => _mUserProfileInstance.OperatingStateId.Value.Equals(s.Value));
                if (rlrti != null) {
                    rlrti.Selected = true;
                } else {
                    ddlOperatingStateDefault.SelectedIndex = -1;
                }
            } else {
                ddlOperatingStateDefault.SelectedIndex = -1;
            }


            txtAffidavit.Text = _mUserProfileInstance.AffidavitInfo;
            txtAddressLine1.Text = _mUserProfileInstance.Address;
            txtAgencyInfo.Text = _mUserProfileInstance.AgencyInfo;
            txtCity.Text = _mUserProfileInstance.City;
            txtCompanyName.Text = _mUserProfileInstance.CompanyName;
            txtEmail.Text = _mUserProfileInstance.Email;
            txtEyeColor.Text = _mUserProfileInstance.EyeColor;
            txtFirstName.Text = _mUserProfileInstance.FirstName;
            txtHeight.Text = _mUserProfileInstance.Height;
            txtLastName.Text = _mUserProfileInstance.LastName;

            // The masked boxes get Value, not Text, when there is data.
            // UpdateInstanceFromFromFields reads Value back, so the stored string goes through the
            // same mask both ways; empty data just clears the text.
            if (String.IsNullOrEmpty(_mUserProfileInstance.Pager)) {
                txtPager.Text = "";
            } else {
                txtPager.Value = _mUserProfileInstance.Pager;
            }
            if (String.IsNullOrEmpty(_mUserProfileInstance.Mobile)) {
                txtMobile.Text = "";
            } else {
                txtMobile.Value = _mUserProfileInstance.Mobile;
            }
            if (String.IsNullOrEmpty(_mUserProfileInstance.Phone)) {
                txtPhone.Text = "";
            } else {
                txtPhone.Value = _mUserProfileInstance.Phone;
            }


            txtServerType.Text = _mUserProfileInstance.ServerType;
            txtSignatureLine.Text = _mUserProfileInstance.SignatureLine;
            txtWeight.Value = _mUserProfileInstance.Weight;
            txtZipCode.Text = _mUserProfileInstance.ZipCode;
            txtSupervisorEmail.Text = _mUserProfileInstance.SupervisorEmail;
            txtSupervisorName.Text = _mUserProfileInstance.SupervisorName;

            // Only the company button is set from the record. The person button is not set here.
            rbCompany.ToggleState = _mUserProfileInstance.IsCompany ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;
            chkIsActive.Checked = _mUserProfileInstance.IsActive;

            // The country label comes from the stored record here; DdlStateSelectedIndexChanged
            // may replace it when the state changes during editing.
            lblCountryName.Text = _mUserProfileInstance.Country;


            dtpDateOfBirth.NullableValue = MbUtility.Nvldt(_mUserProfileInstance.DateOfBirth);
            dtpHireDate.NullableValue = MbUtility.Nvldt(_mUserProfileInstance.HireDate);
            dtpTermDate.NullableValue = MbUtility.Nvldt(_mUserProfileInstance.EndDate);
            txtIDCardTitle.Text = _mUserProfileInstance.IdCardTitle;
            chkOnlineAccess.ToggleState = _mUserProfileInstance.AllowedOnline ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;

            // Inactive lookup values are kept only when they are the record's current value, so an
            // older record still shows a retired choice. For example, an inactive SEX entry with
            // id 7 stays in the list when SexId is 7. The blank -1 entry is always kept.
            LoadDropdown(ddlSex, _mLkupLst.Where(s => (s.LookupType == "SEX" && (s.IsActive || s.LookupId == _mUserProfileInstance.SexId)) || s.LookupId == -1).OrderBy(s => s.Description).ToArray(), "Description", "LookupId");
            // The results of the sex and race selection steps are not kept; the next assignment to
            // bSuccess replaces them.
            UpdateFormDropdownFromLookupInstance(_mUserProfileInstance.SexId, ddlSex);

            LoadDropdown(ddlRace, _mLkupLst.Where(s => (s.LookupType == "RACE" && (s.IsActive || s.LookupId == _mUserProfileInstance.RaceId)) || s.LookupId == -1).OrderBy(s => s.Description).ToArray(), "Description", "LookupId");
            UpdateFormDropdownFromLookupInstance(_mUserProfileInstance.RaceId, ddlRace);

            LoadDropdown(ddlHairColor, _mLkupLst.Where(s => (s.LookupType == "HAIR" && (s.IsActive || s.LookupId == _mUserProfileInstance.HairId)) || s.LookupId == -1).OrderBy(s => s.Description).ToArray(), "Description", "LookupId");
            bSuccess = UpdateFormDropdownFromLookupInstance(_mUserProfileInstance.HairId, ddlHairColor);

            // States follow the same rule as the lookups: active states, the record's own state,
            // and the blank -1 entry.
            LoadDropdown(ddlState, _mLkupLstStates.Where(s => s.IsActive || (s.StateId == _mUserProfileInstance.StateId) || (s.StateId == -1)).OrderBy(s => s.StateName).ToArray(), "StateName", "StateId");
            bSuccess &= UpdateFormDropdownFromStateLookupInstance(_mUserProfileInstance.StateId, ddlState);

            if (_mUserProfileInstance.PhotoImage != null) {
                try {
                    // The decoded image is copied into a new Bitmap so that the stream can be
                    // disposed; GDI+ needs the source stream to stay open for an Image made by
                    // FromStream. If decoding fails, the picture box keeps its current image and
                    // the result becomes false.
                    using (MemoryStream ms = new MemoryStream(_mUserProfileInstance.PhotoImage))
                    using (Image img = Image.FromStream(ms)) {
                        picBoxPhoto.Image = new Bitmap(img);
                    }
                } catch {
                    bSuccess = false;
                }
            }


            // The first call builds the role list. Later calls drop the Administrator row when the
            // current mode does not allow it. If no other row is left, they rebuild the list.
            if (lbRole.DataSource == null) {
                PopulateRoleListbox();
            } else {
                int removeitm = -1, keepitm = -1;
                foreach (RadListDataItem rlrti in lbRole.Items) {
                    if (rlrti.Text.Equals("Administrator") && (!_mbCanAddAdminUsers)) {
                        // Records the index of the last Administrator row found and of the last
                        // other row. For example, rows [Administrator, Process Server] without
                        // admin permission give removeitm 0 and keepitm 1.
                        removeitm = rlrti.RowIndex;
                    } else {
                        keepitm = rlrti.RowIndex;
                    }
                }

                if (removeitm != -1) {
                    lbRole.Items.RemoveAt(removeitm);
                }

                if (keepitm == -1) {
                    PopulateRoleListbox();
                }
                lbRole.Rebind();
            }

            // Each role row is ticked from the record: a role found in the record takes its
            // IsRoleSet, and a role not found is unticked.
            if (_mUserProfileInstance.Roles != null && _mUserProfileInstance.Roles.Length > 0) {
                foreach (RadListDataItem rlrti in lbRole.Items) {
                    int? rtItemId = rlrti.Value as int?;
                    if (rtItemId != null) {
                        var rl = _mUserProfileInstance.Roles.FirstOrDefault(s => s.RoleId == rtItemId.Value);
                        if (rl != null) {
                            var isrItm = rlrti.DataBoundItem as MbguiRoleObject;
                            if (isrItm != null) {
                                isrItm.IsAvailable = rl.IsRoleSet;
                            }
                        } else {
                            (rlrti.DataBoundItem as MbguiRoleObject).IsAvailable = false;
                        }
                    }
                }
                lbRole.Rebind();
            }


            return bSuccess;
        }

        /// <summary>
        /// Rebuilds the role list from the signed-in user's GetPoRoles. "Client User" is always
        /// skipped, and "Administrator" is skipped unless allowed, both compared without regard to
        /// case. Every row starts unticked. Setting SelectedIndex raises DdlSelectedIndexChanged,
        /// which marks the form dirty, so callers clean the form afterwards.
        /// </summary>
        private void PopulateRoleListbox() {
            lbRole.DataSource = null;
            List<PORoleItem> roles = MbApplication.MUser.GetPoRoles();

            List<MbguiRoleObject> roL = new List<MbguiRoleObject>();
            _bPopulatingRoles = true;
            foreach (var ritm in roles) {
                if (ritm.RoleName.Equals("Client User", StringComparison.CurrentCultureIgnoreCase)) {
                    continue;
                }
                if (ritm.RoleName.Equals("Administrator", StringComparison.CurrentCultureIgnoreCase)
                    && (!_mbCanAddAdminUsers)) {
                    continue;
                }

                var isrItm = new MbguiRoleObject {
                    CanBeSelected = true,
                    IsAvailable = false,
                    Role = ritm
                };
                // Ticking or unticking a role raises PropertyChanged, which is how role edits mark
                // the form dirty.
                isrItm.PropertyChanged += LObjPropertyChanged;
                if (_mFormState == MbFormState.NotDefined && (PreSelectRole != null && PreSelectRole.FirstOrDefault(s => s.Equals(ritm.RoleName)) != null)) {
                    isrItm.IsAvailable = true;
                }
                roL.Add(isrItm);
            }

            // Member paths reach into the nested Role, so the text is RoleName and the value is
            // RoleId.
            lbRole.DisplayMember = "Role.RoleName";
            lbRole.ValueMember = "Role.RoleId";
            lbRole.DataSource = roL;
            lbRole.SelectedIndex = -1;
            _bPopulatingRoles = false;
        }

        /// <summary>
        /// Marks the form dirty for role changes, except while the list is being built.
        /// </summary>
        private void LObjPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (_bPopulatingRoles == false) {
                MarkFormAsDirty();
            }
        }

        /// <summary>
        /// Selects the row whose bound StateItem has the given id. It returns true when a row is
        /// found, or when the id is null, in which case the selection is cleared. It returns false
        /// when the id is not in the list, leaving the selection as it was.
        /// </summary>
        private bool UpdateFormDropdownFromStateLookupInstance(int? pLookupInstanceLookupId, MbguiDropDownList pDdl) {
            bool bSuccess = false;
            if (pLookupInstanceLookupId != null) {
                foreach (RadListDataItem i in pDdl.Items) {
                    StateItem li = i.DataBoundItem as StateItem;
                    if (li != null && li.StateId == pLookupInstanceLookupId) {
                        pDdl.SelectedItem = i;
                        bSuccess = true;
                        break;
                    }
                    if (pLookupInstanceLookupId == null) {
                        pDdl.SelectedItem = i;
                        bSuccess = true;
                        break;
                    }
                }
            } else {
                bSuccess = true;
                pDdl.SelectedIndex = -1;
            }
            return bSuccess;
        }

        /// <summary>
        /// Same as the state version, but it matches LookupItem.LookupId for the sex, race and hair
        /// lists.
        /// </summary>
        private bool UpdateFormDropdownFromLookupInstance(int? pLookupInstanceLookupId, MbguiDropDownList pDdl) {
            bool bSuccess = false;
            if (pLookupInstanceLookupId != null) {
                foreach (RadListDataItem i in pDdl.Items) {
                    LookupItem li = i.DataBoundItem as LookupItem;
                    if (li != null && li.LookupId == pLookupInstanceLookupId) {
                        pDdl.SelectedItem = i;
                        bSuccess = true;
                        break;
                    }
                    if (pLookupInstanceLookupId == null) {
                        pDdl.SelectedItem = i;
                        bSuccess = true;
                        break;
                    }
                }
            } else {
                bSuccess = true;
                pDdl.SelectedIndex = -1;
            }
            return bSuccess;
        }


        /// <summary>
        /// Detaches, rebinds and then sets the member names. The two overloads differ only in the
        /// item type they accept.
        /// </summary>
        private void LoadDropdown(MbguiDropDownList pDdlObject, IEnumerable<LookupItem> pData, string pDisplayMember, string pValueMember) {
            pDdlObject.DataSource = null;
            pDdlObject.DataSource = pData;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;
        }

        private void LoadDropdown(MbguiDropDownList pDdlObject, IEnumerable<StateItem> pData, string pDisplayMember, string pValueMember) {
            pDdlObject.DataSource = null;
            pDdlObject.DataSource = pData;
            pDdlObject.DisplayMember = pDisplayMember;
            pDdlObject.ValueMember = pValueMember;
        }

        #region Instance Sets

        /// <summary>
        /// Copies every control back into _mUserProfileInstance just before a save, including the
        /// derived Name, the role list and the assigned-user link. SaveUserProfileRecord calls it
        /// only after ValidateForSave passes.
        /// </summary>
        private void UpdateInstanceFromFromFields() {
            if (_mUserProfileInstance == null) {
                _mUserProfileInstance = new UserProfile();
                _mAssignedUser = null;
            }
            _mUserProfileInstance.AffidavitInfo = txtAffidavit.Text;
            _mUserProfileInstance.Address = txtAddressLine1.Text;
            _mUserProfileInstance.AgencyInfo = txtAgencyInfo.Text;
            _mUserProfileInstance.AllowedOnline = chkOnlineAccess.Checked;
            _mUserProfileInstance.City = txtCity.Text;
            _mUserProfileInstance.CompanyName = txtCompanyName.Text;
            _mUserProfileInstance.Email = txtEmail.Text;
            _mUserProfileInstance.EyeColor = txtEyeColor.Text;
            _mUserProfileInstance.FirstName = txtFirstName.Text;
            _mUserProfileInstance.Height = txtHeight.Text;
            _mUserProfileInstance.IsActive = chkIsActive.Checked;
            _mUserProfileInstance.LastName = txtLastName.Text;
            // Value?.ToString() turns an empty masked box into null instead of text.
            _mUserProfileInstance.Pager = txtPager.Value?.ToString();
            _mUserProfileInstance.Mobile = txtMobile.Value?.ToString();
            _mUserProfileInstance.Phone = txtPhone.Value?.ToString();
            _mUserProfileInstance.ServerType = txtServerType.Text;
            _mUserProfileInstance.SignatureLine = txtSignatureLine.Text;
            _mUserProfileInstance.SupervisorName = txtSupervisorName.Text;
            _mUserProfileInstance.SupervisorEmail = txtSupervisorEmail.Text;
            _mUserProfileInstance.IdCardTitle = txtIDCardTitle.Text;
            int wInt;
            // For example, "180" becomes 180, while blank or non-numeric text stores null instead
            // of failing.
            if (!String.IsNullOrEmpty(txtWeight.Text)) {
                if (int.TryParse(txtWeight.Text, out wInt)) {
                    _mUserProfileInstance.Weight = wInt;
                } else {
                    _mUserProfileInstance.Weight = null;
                }
            } else {
                _mUserProfileInstance.Weight = null;
            }
            _mUserProfileInstance.ZipCode = txtZipCode.Text;

            _mUserProfileInstance.IsCompany = rbCompany.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            // A company takes its company name as the display name. A person gets first + " " +
            // last, for example "Jane" and "Smith" give "Jane Smith".
            if (rbCompany.IsChecked) {
                _mUserProfileInstance.Name = txtCompanyName.Text;
            } else {
                _mUserProfileInstance.Name = txtFirstName.Text + " " + txtLastName.Text;
            }
            _mUserProfileInstance.Country = lblCountryName.Text;

            // A picker still at its NullDate (set in the designer) stores null; any other value is
            // passed through MbUtility.Nvls.
            _mUserProfileInstance.DateOfBirth = dtpDateOfBirth.Value == dtpDateOfBirth.NullDate ? (DateTime?)null : MbUtility.Nvls(dtpDateOfBirth.Value);
            _mUserProfileInstance.HireDate = dtpHireDate.Value == dtpHireDate.NullDate ? (DateTime?)null : MbUtility.Nvls(dtpHireDate.Value);
            _mUserProfileInstance.EndDate = dtpTermDate.Value == dtpTermDate.NullDate ? (DateTime?)null : MbUtility.Nvls(dtpTermDate.Value);



            if (_mAssignedUser != null) {
                if (string.IsNullOrWhiteSpace(txtEmail.Text)) {
                    _mAssignedUser = null;
                    _mUserProfileInstance.AssignedUserId = null;
                } else if (!_mAssignedUser.Email.Equals(txtEmail.Text, StringComparison.CurrentCultureIgnoreCase)) {
                    _mUserProfileInstance.AssignedUserId = null;
                } else {
                    _mUserProfileInstance.AssignedUserId = _mAssignedUser.UserId;
                }
            }
            // The blank -1 entry and no selection both store null. The casts assume the lists were
            // bound by LoadDropdown.
            if (ddlSex.SelectedItem != null && (((LookupItem)ddlSex.SelectedItem.DataBoundItem).LookupId != -1)) {
                _mUserProfileInstance.SexId = ((LookupItem)ddlSex.SelectedItem.DataBoundItem).LookupId;
            } else {
                _mUserProfileInstance.SexId = null;
            }
            if (ddlRace.SelectedItem != null && (((LookupItem)ddlRace.SelectedItem.DataBoundItem).LookupId != -1)) {
                _mUserProfileInstance.RaceId = ((LookupItem)ddlRace.SelectedItem.DataBoundItem).LookupId;
            } else {
                _mUserProfileInstance.RaceId = null;
            }
            if (ddlHairColor.SelectedItem != null && (((LookupItem)ddlHairColor.SelectedItem.DataBoundItem).LookupId != -1)) {
                _mUserProfileInstance.HairId = ((LookupItem)ddlHairColor.SelectedItem.DataBoundItem).LookupId;
            } else {
                _mUserProfileInstance.HairId = null;
            }

            if (ddlState.SelectedItem != null && (((StateItem)ddlState.SelectedItem.DataBoundItem).StateId != -1)) {
                _mUserProfileInstance.StateId = ((StateItem)ddlState.SelectedItem.DataBoundItem).StateId;
            } else {
                _mUserProfileInstance.StateId = null;
            }

            // Re-encodes the displayed picture as JPEG only when the record already holds photo
            // bytes. After the photo is cleared, PhotoImage is null, so the placeholder is not
            // saved as a photo. If encoding fails, the photo is dropped.
            if (picBoxPhoto.Image != null && _mUserProfileInstance.PhotoImage != null) {
                try {
                    using (MemoryStream ms = new MemoryStream()) {
                        Bitmap bmp = new Bitmap(picBoxPhoto.Image);
                        bmp.Save(ms, ImageFormat.Jpeg);
                        _mUserProfileInstance.PhotoImage = ms.ToArray();
                    }
                } catch {
                    _mUserProfileInstance.PhotoImage = null;
                }
            }

            // Every role row is sent, ticked or not, with IsRoleSet carrying the tick. The exact
            // name "Process Server" also sets IsProcessServer, which the Default Payment command
            // checks.
            List<ProcessOrganizerUserRole> dtoLst = new List<ProcessOrganizerUserRole>();

            foreach (RadListDataItem rlrti in lbRole.Items) {
                var i = rlrti.DataBoundItem as MbguiRoleObject;
                if (i != null) {
                    var poruI = new ProcessOrganizerUserRole {
                        RoleId = i.Role.RoleId,
                        RoleName = i.Role.RoleName,
                        IsRoleSet = i.IsAvailable
                    };
                    if (poruI.RoleName.Equals("Process Server")) {
                        _mUserProfileInstance.IsProcessServer = poruI.IsRoleSet;
                    }
                    dtoLst.Add(poruI);
                }
            }

            // The selected item's Value is the OperatingStateId chosen as ValueMember in
            // UpdateFormFieldsFromInstance.
            if (ddlOperatingStateDefault.SelectedIndex >= 0) {
                _mUserProfileInstance.OperatingStateId = (int)ddlOperatingStateDefault.Items[ddlOperatingStateDefault.SelectedIndex].Value;
            } else {
                _mUserProfileInstance.OperatingStateId = null;
            }

            // Replaces the record's role array as a whole.
            _mUserProfileInstance.Roles = dtoLst.ToArray();
        }
        #endregion

        /// <summary>
        /// Turns on every input and the save commands. The Edit command is left as it is.
        /// </summary>
        private void EnableFields() {
            txtAffidavit.Enabled = true;
            txtAgencyInfo.Enabled = true;
            txtAddressLine1.Enabled = true;
            txtCity.Enabled = true;
            txtCompanyName.Enabled = true;
            txtEmail.Enabled = true;
            txtEyeColor.Enabled = true;
            txtFirstName.Enabled = true;
            txtHeight.Enabled = true;
            txtLastName.Enabled = true;
            txtPager.Enabled = true;
            txtMobile.Enabled = true;
            txtPhone.Enabled = true;
            txtServerType.Enabled = true;
            txtSignatureLine.Enabled = true;
            txtWeight.Enabled = true;
            txtZipCode.Enabled = true;
            txtSupervisorEmail.Enabled = true;
            txtSupervisorName.Enabled = true;

            ddlState.Enabled = true;
            ddlHairColor.Enabled = true;
            ddlSex.Enabled = true;
            ddlRace.Enabled = true;

            dtpDateOfBirth.Enabled = true;
            dtpHireDate.Enabled = true;
            dtpTermDate.Enabled = true;
            rbCompany.Enabled = true;
            rbPerson.Enabled = true;
            chkIsActive.Enabled = true;
            btnClearImage.Enabled = true;
            btnImageCapture.Enabled = true;
            cmdDefaultPayment.Enabled = true;
            chkOnlineAccess.Enabled = true;
            txtIDCardTitle.Enabled = true;
            lbRole.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;

            ddlOperatingStateDefault.Enabled = true;
        }

        /// <summary>
        /// Turns off every input and both save commands. Close stays on, so a read-only or
        /// no-access form can still be left.
        /// </summary>
        private void DisableFields() {
            txtAffidavit.Enabled = false;
            txtAgencyInfo.Enabled = false;
            txtAddressLine1.Enabled = false;
            chkOnlineAccess.Enabled = false;
            txtCity.Enabled = false;
            txtCompanyName.Enabled = false;
            txtEmail.Enabled = false;
            txtEyeColor.Enabled = false;
            txtFirstName.Enabled = false;
            txtHeight.Enabled = false;
            txtLastName.Enabled = false;
            txtPager.Enabled = false;
            txtMobile.Enabled = false;
            txtPhone.Enabled = false;
            txtServerType.Enabled = false;
            txtSignatureLine.Enabled = false;
            txtWeight.Enabled = false;
            txtZipCode.Enabled = false;
            txtSupervisorEmail.Enabled = false;
            txtSupervisorName.Enabled = false;

            ddlState.Enabled = false;
            ddlHairColor.Enabled = false;
            ddlSex.Enabled = false;
            ddlRace.Enabled = false;

            dtpDateOfBirth.Enabled = false;
            dtpHireDate.Enabled = false;
            dtpTermDate.Enabled = false;
            rbCompany.Enabled = false;
            rbPerson.Enabled = false;
            chkIsActive.Enabled = false;
            btnClearImage.Enabled = false;
            btnImageCapture.Enabled = false;
            cmdDefaultPayment.Enabled = false;
            txtIDCardTitle.Enabled = false;
            lbRole.Enabled = false;



            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            cmdClose.Enabled = true;

            ddlOperatingStateDefault.Enabled = false;
        }

        /// <summary>
        /// Clears the marker from every label that SetRequiredFields can mark, so a new record or a
        /// saved one shows no leftover red labels.
        /// </summary>
        private void ClearRequiredFields() {
            RequiredMarkUpOff(lblCompanyName);
            RequiredMarkUpOff(lblLastName);
            RequiredMarkUpOff(lblFirstName);
            RequiredMarkUpOff(lblSignatureLine);
            RequiredMarkUpOff(lblServerType);
            RequiredMarkUpOff(lblAffidavit);
            RequiredMarkUpOff(lblEmail);
            RequiredMarkUpOff(lblRoles);
            RequiredMarkUpOff(lblOperatingState);
        }
        /// <summary>
        /// The fields SetRequiredFields marks: the names for a person or a company, the signature
        /// line, server type, affidavit and e-mail not blank, a default operating state chosen and
        /// at least one role.
        /// </summary>
        private bool ValidateForSave() {
            // For a person, both names must be non-blank after trimming; "Jane" with a blank last
            // name fails. For a company, only the company name counts.
            bool bNames = rbPerson.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On
                ? txtFirstName.Text.Trim().Length > 0 && txtLastName.Text.Trim().Length > 0
                : txtCompanyName.Text.Trim().Length > 0;
            return bNames && txtSignatureLine.Text.Trim().Length > 0 && txtServerType.Text.Trim().Length > 0 &&
                   txtAffidavit.Text.Trim().Length > 0 && !string.IsNullOrWhiteSpace(txtEmail.Text) &&
                   ddlOperatingStateDefault.SelectedItem?.Value != null &&
                   lbRole.Items.Any(s => (s.DataBoundItem as MbguiRoleObject)?.IsAvailable == true);
        }

        /// <summary>
        /// The text overloads mark a label only when its box is empty and unmark it otherwise. The
        /// drop-down and list overloads always mark their label, whatever is selected.
        /// </summary>
        private void SetRequiredFields() {
            if (rbPerson.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                RequiredMarkUpOn(txtFirstName, lblFirstName);
                RequiredMarkUpOn(txtLastName, lblLastName);
            } else {
                RequiredMarkUpOn(txtCompanyName, lblCompanyName);
            }
            RequiredMarkUpOn(txtSignatureLine, lblSignatureLine);
            RequiredMarkUpOn(txtServerType, lblServerType);
            RequiredMarkUpOn(txtAffidavit, lblAffidavit);
            RequiredMarkUpOn(ddlOperatingStateDefault, lblOperatingState);
            RequiredMarkUpOn(txtEmail, lblEmail);
            RequiredMarkUpOn(lbRole, lblRoles);
        }

        /// <summary>
        /// Marks without checking the selection. Appending is skipped if the label already ends in
        /// "*", so repeated failed saves add only one star.
        /// </summary>
        private void RequiredMarkUpOn(MbguiDropDownList pListControl, RadLabel pLabelToMark) {
            if (!pLabelToMark.Text.EndsWith("*")) {
                pLabelToMark.Text = pLabelToMark.Text + "*";
            }
            pLabelToMark.ForeColor = Color.Red;
        }

        /// <summary>
        /// Text made only of spaces counts as empty, so "   " marks the label.
        /// </summary>
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark) {
            if (pTextToCheck.Text.Trim().Length == 0) {
                if (!pLabelToMark.Text.EndsWith("*")) {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }
                pLabelToMark.ForeColor = Color.Red;
            } else {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        /// <summary>
        /// Judged on Text after a null-or-whitespace test.
        /// </summary>
        private void RequiredMarkUpOn(MbguiMaskedEditBox pTextToCheck, RadLabel pLabelToMark) {
            if (string.IsNullOrWhiteSpace(pTextToCheck.Text)) {
                if (!pLabelToMark.Text.EndsWith("*")) {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }
                pLabelToMark.ForeColor = Color.Red;
            } else {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        /// <summary>
        /// Marks the label when the picker still holds its NullDate.
        /// </summary>
        private void RequiredMarkUpOn(MbguiDateTimePicker pDtp, RadLabel pLabelToMark) {
            if (pDtp.Value == pDtp.NullDate) {
                if (!pLabelToMark.Text.EndsWith("*")) {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }
                pLabelToMark.ForeColor = Color.Red;
            } else {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        /// <summary>
        /// Marks the role label without checking which roles are ticked.
        /// </summary>
        private void RequiredMarkUpOn(RadListControl pListControl, RadLabel pLabelToMark) {
            if (!pLabelToMark.Text.EndsWith("*")) {
                pLabelToMark.Text = pLabelToMark.Text + "*";
            }
            pLabelToMark.ForeColor = Color.Red;
        }

        /// <summary>
        /// Removes every "*" in the label text, for example "Email:*" becomes "Email:", and sets
        /// the colour back to black.
        /// </summary>
        private void RequiredMarkUpOff(RadLabel pLabelToMark) {
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = Color.Black;
        }

        /// <summary>
        /// Starts a blank record that has only the default affidavit text, then refills every
        /// control from it. The cached lookup lists are kept.
        /// </summary>
        private void ClearForm() {
            _mUserProfileInstance = new UserProfile();
            _mAssignedUser = null;
            _mUserProfileInstance.AffidavitInfo = "FIRST DULY SWORN ON OATH STATES THAT I AM OVER 18 YEARS OF AGE AND NOT A PARTY TO THIS SUIT.";
            ClearRequiredFields();
            UpdateFormFieldsFromInstance();
        }

        /// <summary>
        /// Saves only when something changed. After success the form goes to edit mode, which
        /// checks permission again and shows the record as the service returned it.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e) {
            if (_mFormIsDirty) {
                if (SaveUserProfileRecord()) {
                    ConfigureForm(MbFormState.EditRecord);
                }
            }
        }

        /// <summary>
        /// Returns true only on SaveSuccess. Read-only and no-access modes refuse at once. A failed
        /// validation marks the missing fields and shows a message without contacting the service.
        /// A stale-data result reloads the record. Other codes show the service's message, and any
        /// exception shows a connection message.
        /// </summary>
        private bool SaveUserProfileRecord() {
            bool bSuccess = false;

            if (_mFormState == MbFormState.ReadonlyRecord || _mFormState == MbFormState.NoaccessRecord) { return false; }

            if (!ValidateForSave()) {
                SetRequiredFields();

                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The fields marked in red need to be filled prior to a save.  Please complete the form before saving.",
                                 "Client Validation",
                                 MessageBoxButtons.OK,
                                 RadMessageIcon.Error);
            } else {
                UpdateInstanceFromFromFields();

                try {
                    // Passed by ref, so _mUserProfileInstance may be replaced by the service's
                    // copy, with its new id and data version.
                    SaveStatusMaintenance ssInstance = _mbMaintenance.SaveUserProfile(ref _mUserProfileInstance);
                    switch (ssInstance.ErrorCode) {
                        case ProcessOrganizerErrorCode.SaveSuccess:
                            if (ssInstance.PropertyBag != null && ssInstance.PropertyBag.ContainsKey("ASSIGNEDID")) {
                                // WasProcessServer is set from whether the WASPROCESSSERVER entry
                                // holds a value. The indexer and Guid parsing can throw; the outer
                                // catch handles that.
                                _mUserProfileInstance.WasProcessServer = ((bool?)ssInstance.PropertyBag["WASPROCESSSERVER"]) != null;

                                string assignedId = (string)ssInstance.PropertyBag["ASSIGNEDID"];

                                Guid newAssignedUserId = new Guid(assignedId);
                                // The linked user is fetched only when the service reports a new
                                // or different user id than the one cached.
                                if (_mAssignedUser == null || !newAssignedUserId.Equals(_mAssignedUser.UserId)) {
                                    ProcessOrganizerUser user = _mbUser.GetUserById(newAssignedUserId);
                                    if (user != null && user.UserId != null) {
                                        _mAssignedUser = new ProcessOrganizerUserItem {
                                            UserId = user.UserId.Value,
                                            Email = user.Email,
                                            FirstName = user.FirstName,
                                            LastName = user.LastName,
                                            UserName = user.UserName
                                        };
                                    } else {
                                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                        RadMessageBox.Show("The saving of the data was successful, however, the user could not be retrieved.  Please try again or contact your administrator.  This form will now close.",
                                        "User Profile Save",
                                        MessageBoxButtons.OK,
                                        RadMessageIcon.Error);
                                        // Marked clean before closing so that FormClosing does not
                                        // ask to save again. The Cancel result tells the caller
                                        // the save did not fully finish.
                                        MarkFormClean();
                                        DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                        Close();
                                    }
                                }
                            }

                            MarkFormClean();
                            ClearRequiredFields();
                            bSuccess = true;
                            break;
                        // Another user changed the record first: the stored copy is reloaded by
                        // id, which exists because only a saved record can be stale. If the reload
                        // fails, the form closes with Abort. The result stays false in both cases.
                        case ProcessOrganizerErrorCode.StalePreSaveDataChanged:
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("The user profile record has been updated by another user.  The user profile record will be reloaded.  Please re-make your changes.",
                                "User Profile Save",
                                MessageBoxButtons.OK,
                                RadMessageIcon.Error);
                            if (!LoadUserProfile(_mUserProfileInstance.UserProfileId.Value)) {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show("The user profile record can not be loaded.  This form will now close.",
                                "User Profile Save",
                                MessageBoxButtons.OK,
                                RadMessageIcon.Error);
                                DialogResult = System.Windows.Forms.DialogResult.Abort;
                                MarkFormClean();
                                Close();
                            }
                            break;
                        default:
                            // Prefers the service's ERRORMSG text and falls back to a generic
                            // message.
                            string msg = null;
                            if (ssInstance.PropertyBag != null && ssInstance.PropertyBag.ContainsKey("ERRORMSG")) {
                                msg = ssInstance.PropertyBag["ERRORMSG"] as string;
                            }
                            if (msg != null) {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(msg,
                                "User Profile Save",
                                MessageBoxButtons.OK,
                                RadMessageIcon.Error);
                            } else {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.",
                                "User Profile Save",
                                MessageBoxButtons.OK,
                                RadMessageIcon.Error);
                            }
                            break;
                    }
                } catch {
                    bSuccess = false;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The saving of the data encountered an error.  Please check your internet connection and try again.  If this problem continues, please contact your administrator.",
                        "User Profile Save",
                        MessageBoxButtons.OK,
                        RadMessageIcon.Error);
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Shared by the text boxes, masked boxes, pickers and lookup drop-downs. Changes count
        /// only in edit and NotDefined modes, so filling fields in read-only mode does not dirty
        /// the form.
        /// </summary>
        private void TxtFormTextBoxTextChanged(object sender, EventArgs e) {
            if (_mFormState == MbFormState.EditRecord || _mFormState == MbFormState.NotDefined) {
                MarkFormAsDirty();
            }
        }

        private void DdlStateSelectedIndexChanged(object sender, PositionChangedEventArgs e) {
            if (_mFormState == MbFormState.EditRecord || _mFormState == MbFormState.NotDefined) {
                // A selected state sets the country label from that state's Country; no selection
                // blanks it. The new label text is saved as the record's Country.
                if (ddlState.SelectedIndex != -1 && ddlState.SelectedItem != null) {
                    StateItem si = ddlState.SelectedItem.DataBoundItem as StateItem;
                    if (si != null) {
                        lblCountryName.Text = si.Country;
                    }
                } else {
                    lblCountryName.Text = "";
                }
            }
        }

        /// <summary>
        /// Hides the "Modified" marker in the status strip.
        /// </summary>
        private void MarkFormClean() {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        private void MarkFormAsDirty() {
            _mFormIsDirty = true;
            lblEditStatus.Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it. A dirty form closes only after a
        /// successful save, and because the save marks the form clean, FormClosing does not prompt.
        /// A failed save leaves the form open.
        /// </summary>
        private void CmdSaveAndCloseClick(object sender, EventArgs e) {
            if (_mFormIsDirty) {
                if (SaveUserProfileRecord()) {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            } else {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Closes through DialogResult; any unsaved changes are handled by FormClosing.
        /// </summary>
        private void CmdCloseClick(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs for every close while the form is dirty. Yes saves, and a failed save keeps the
        /// form open; No closes and discards the changes; Cancel keeps the form open.
        /// </summary>
        private void FrmUserProfileMaintenanceFormClosing(object sender, FormClosingEventArgs e) {
            if (_mFormIsDirty) {
                DialogResult rReturn = RadMessageBox.Show("You have made some changes to the user profile record.  Do you want to save before closing?",
                                  "Save User Profile Record",
                                  MessageBoxButtons.YesNoCancel,
                                  RadMessageIcon.Question);
                if (rReturn == DialogResult.Cancel) {
                    e.Cancel = true;
                } else if (rReturn == DialogResult.Yes) {
                    if (!SaveUserProfileRecord()) {
                        e.Cancel = true;
                    }
                } 
            }
        }

        /// <summary>
        /// Used by the radio buttons and check boxes. It ignores the mode, which is why each
        /// programmatic fill is followed by MarkFormClean.
        /// </summary>
        private void ChkFormToggleStateChanged(object sender, StateChangedEventArgs args) {
            MarkFormAsDirty();
        }

        /// <summary>
        /// Wired to the role list and the operating-state drop-down; it too ignores the mode.
        /// </summary>
        private void DdlSelectedIndexChanged(object sender, PositionChangedEventArgs e) {
            MarkFormAsDirty();
        }

        private void BtnImageCaptureClick(object sender, EventArgs e) {
            DialogResult rr;
            Image img;
            // The chosen image is read before the webcam dialog is disposed; only OK with a
            // non-null image goes on.
            using (FrmWebCamImageSelection f = new FrmWebCamImageSelection()) {
                rr = f.ShowDialog();
                img = f.SelectedImage;
            }
            if (rr == DialogResult.OK) {
                if (img != null) {
                    picBoxPhoto.Image = img;
                    var tmpStrm = new MemoryStream();
                    try {
                        Bitmap bmp = new Bitmap(picBoxPhoto.Image);
                        bmp.Save(tmpStrm, ImageFormat.Jpeg);
                        _mUserProfileInstance.PhotoImage = tmpStrm.ToArray();
                        tmpStrm.Dispose();
                    } catch (Exception ex) {
                        Console.Out.WriteLine(ex.ToString());
                    }
                    // For example, a 240,000-byte capture is over 100,000, so it is redrawn at 150
                    // by 150 (the picture box size) and encoded again. The new bytes are kept if
                    // they are 100,000 or fewer; otherwise the photo is removed and the
                    // placeholder shown.
                    if (_mUserProfileInstance.PhotoImage.Length > MaxImageSize) {
                        //shrink
                        int cx = 150, cy = 150;
                        Bitmap newsize = new Bitmap(cx, cy);
                        Graphics gr = Graphics.FromImage(newsize);
                        gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                        Rectangle r = new Rectangle(0, 0, cx, cy);
                        gr.DrawImage(picBoxPhoto.Image, r);
                        tmpStrm = new MemoryStream();
                        newsize.Save(tmpStrm, ImageFormat.Jpeg);
                        _mUserProfileInstance.PhotoImage = tmpStrm.ToArray();
                        tmpStrm.Dispose();
                        picBoxPhoto.Image = newsize;
                        if (_mUserProfileInstance.PhotoImage.Length > MaxImageSize) {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("The image exceeds the maximum size.  Please use a smaller image.",
                                "Image Too Big",
                                MessageBoxButtons.OK,
                                RadMessageIcon.Error);
                            _mUserProfileInstance.PhotoImage = null;
                            picBoxPhoto.Image = MelviDex.Properties.Resources.PhotoHere;
                        }
                    }
                    // Marked dirty even when the photo was rejected, because the record's photo
                    // bytes changed in both cases.
                    MarkFormAsDirty();
                } else {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("There has been a problem getting the image.  Please try again.  If this continues,  please notify your administrator.",
                                     "Image Error",
                                     MessageBoxButtons.OK,
                                     RadMessageIcon.Error);
                }
            }
        }

        /// <summary>
        /// Does anything only when the record holds photo bytes. It shows the placeholder, and the
        /// cleared bytes mean UpdateInstanceFromFromFields will not re-encode that placeholder.
        /// </summary>
        private void BtnClearImageClick(object sender, EventArgs e) {
            if (_mUserProfileInstance.PhotoImage != null) {
                _mUserProfileInstance.PhotoImage = null;
                picBoxPhoto.Image = MelviDex.Properties.Resources.PhotoHere;
                MarkFormAsDirty();
            }
        }

        /// <summary>
        /// Edit works only from read-only mode on a saved record; ConfigureForm may still refuse if
        /// MAINT-EDIT-PS is missing.
        /// </summary>
        private void CmdEditClick(object sender, EventArgs e) {
            if (_mFormState == MbFormState.ReadonlyRecord) {
                if (_mUserProfileInstance.UserProfileId != null) {
                    ConfigureForm(MbFormState.EditRecord);
                }
            }
        }


        /// <summary>
        /// Opens the charge list for this profile in process-server mode. The record must be saved
        /// (it needs an id) and flagged IsProcessServer, a flag set from the "Process Server" role
        /// at the last save or load.
        /// </summary>
        private void BtnSetDefaultChargesClick(object sender, EventArgs e) {
            if (_mUserProfileInstance.UserProfileId != null) {
                if (_mUserProfileInstance.IsProcessServer) {
                    using (FrmMaintChargeList frmMaintChargeList = new FrmMaintChargeList(FrmMaintChargeList.ChargeFormMode.Processserver, _mUserProfileInstance.UserProfileId.Value)) {
                        frmMaintChargeList.ShowDialog();
                    }
                } else {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The User must be a process server to set the default charges.",
                        "PROCESS SERVER REQUIRED",
                        MessageBoxButtons.OK,
                        RadMessageIcon.Info);
                }
            } else {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The User Profile must be saved prior to setting default charges.",
                    "SAVE REQUIRED",
                    MessageBoxButtons.OK,
                    RadMessageIcon.Info);
            }
        }

        #endregion
    }
}
