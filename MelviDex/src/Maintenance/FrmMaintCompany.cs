/*
 * Edits the security client record on a tabbed form. The constructor builds lookup and maintenance
 * service clients from the logged-in user's credentials, binds a fixed list of SMTP presets and
 * registers keyboard shortcuts. On load the form fills a time-zone list and, while the state is
 * edit, fetches the security client from the server through LoadSecurityClient, closing with an
 * error message when that fails. LoadSecurityClient hands off to ConfigureForm, which settles the
 * final state from the user's activity codes, stepping down from edit to read-only to no access.
 * Only after that are the fields filled from the fetched record and marked clean.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintCompany : QuataVo
    {
        #region Properties

        /// <summary>
        /// One static logger is shared by every instance of the form.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(FrmMaintCompany));
        /// <summary>
        /// Holds the record returned by the server. It stays null until LoadSecurityClient
        /// succeeds.
        /// </summary>
        private SecurityClientProfileItem _mSecurityClientInstance;
        private readonly RalsaRex _mbLookup;
        private readonly MbMaintenance _mbMaintenance;
        private List<StateItem> _mLkupLstStates;
        private bool _mFormIsDirty;
        private bool _mFormIsLoading = false;
        private MbSecurityClient _mScProcess;
        /// <summary>
        /// Starts as EditRecord, so the load handler always attempts to fetch the record.
        /// ConfigureForm may later lower it to ReadonlyRecord or NoaccessRecord.
        /// </summary>
        private MbFormState _mFormState = MbFormState.EditRecord;
        private bool _mInvoiceDefaultsPenaltyChanged;
        private bool _mInvoiceDefaultsTermsChanged;
        /// <summary>
        /// Preset SMTP settings bound to ddlSMTPOptions. The list is filled once in the constructor
        /// and never rebuilt.
        /// </summary>
        private readonly List<SmtpHelper> _mListOfSmtp = new List<SmtpHelper>();

        #endregion

        #region Controls

        private Windows7Theme windows7Theme1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdSave;
        private CommandBarButton cmdSaveAndClose;
        private CommandBarButton cmdClose;
        private RadStatusStrip radStatusStrip1;
        private RadLabelElement lblEditStatus;
        private ErrorProvider errorProvider1;
        private CommandBarSeparator commandBarSeparator1;
        private CommandBarSeparator commandBarSeparator2;
        private OpenFileDialog openFileDialog1;
        private RadPageView viewPageAll;
        private RadPageViewPage pageCompanyInformation;
        private RadLabel lblCountryName;
        private MbguiTextBox txtMemoNotes;
        private RadLabel radLabel7;
        private MbguiDropDownList ddlMemoType;
        private RadButton btnClearLogo;
        private RadButton btnLogo;
        private PictureBox picLogo;
        private RadLabel radLabel12;
        private MbguiTextBox txtPICEmail;
        private MbguiTextBox txtPICTitle;
        private RadLabel radLabel11;
        private MbguiTextBox txtPIC;
        private RadLabel radLabel10;
        private MbguiTextBox txtCompanyType;
        private RadLabel radLabel8;
        private MbguiTextBox txtTaxId;
        private RadLabel lblTaxId;
        private MbguiMaskedEditBox txtFax;
        private MbguiMaskedEditBox txtPhone;
        private MbguiTextBox txtZipCode;
        private MbguiDropDownList ddlState;
        private MbguiTextBox txtCity;
        private MbguiTextBox txtAddressLine2;
        private MbguiTextBox txtAddressLine1;
        private MbguiTextBox txtCompanyName;
        private RadLabel lblFax;
        private RadLabel lblPhone;
        private RadLabel lblZipCode;
        private RadLabel lblState;
        private RadLabel lblCity;
        private RadLabel lblAddress;
        private RadLabel lblCompanyName;
        private RadPageViewPage pagePreference;
        private RadPanel radPanel8;
        private RadLabel radLabel22;
        private MbguiDropDownList ddlTimezone;
        private RadButton btnSetDefaultCharges;
        private RadPanel radPanel5;
        private MbguiRadioButton rbCourtByName;
        private MbguiRadioButton rbCourtByCode;
        private RadLabel radLabel13;
        private RadPanel radPanel4;
        private RadLabel lblOperatingState;
        private RadLabel radLabel24;
        private MbguiRadioButton rbCertification;
        private MbguiRadioButton rbCertificationAndNotary;
        private MbguiRadioButton rbNotary;
        private MbguiCheckBox chkAffidavitIncludeTotals;
        private MbguiCheckBox chkDefaultAffidavitUpperCase;
        private RadPanel radPanel3;
        private MbguiTextBox txtMileageRate;
        private RadLabel radLabel17;
        private MbguiTextBox txtPenaltyPercent;
        private MbguiTextBox txtDefaultTerms;
        private RadLabel radLabel6;
        private MbguiTimeBox txtAutoInvoiceTime;
        private RadLabel lblTerms;
        private RadLabel lblPenaltyPercent;
        private RadPanel pnlClientSearch;
        private MbguiRadioButton rbClientNameSearch;
        private MbguiRadioButton rbClientCodeSearch;
        private RadLabel radLabel2;
        private RadPanel radPanel2;
        private RadLabel lblDateOffset;
        private MbguiTextBox txtOffset;
        private RadLabel radLabel4;
        private MbguiRadioButton rbCurrentDate;
        private MbguiRadioButton rbReturnDate;
        private RadPanel radPanel1;
        private RadLabel radLabel3;
        private MbguiRadioButton rbNoOverride;
        private MbguiRadioButton rbOverride;
        private RadPageViewPage pageGPS;
        private RadPanel radPanel6;
        private MbguiTextBox txtGPSTimeDifference;
        private MbguiTextBox txtGPSAccuracyLimit;
        private RadLabel radLabel16;
        private RadLabel radLabel15;
        private MbguiTextBox txtGPSLimit;
        private RadLabel radLabel14;
        private RadPageViewPage pageEmail;
        private RadPanel radPanel7;
        private MbguiMaskedEditBox txtPreJobEmail;
        private RadLabel radLabel23;
        private MbguiTextBox txtSMTPPassword;
        private MbguiTextBox txtSMTPUserName;
        private MbguiMaskedEditBox txtSMTPPort;
        private MbguiTextBox txtSMTPHost;
        private MbguiCheckBox chkSMTPEnableSSL;
        private RadLabel radLabel21;
        private RadLabel radLabel20;
        private RadLabel radLabel19;
        private RadLabel radLabel18;
        private MbguiCheckBox chkDefaultSMTP;
        private RadLabel radLabel1;
        private MbguiTextBox txtEmailReply;
        private RadLabel radLabel5;
        private MbguiTextBox txtEmailBCC;
        private RadLabel lblCourtFilter;
        private RadLabel radLabel27;
        private RadButton btnOperatingStates;
        private RadLabel radLabel9;
        private MbguiDropDownList ddlSMTPOptions;
        private RadButton btnTestSMTP;

        #endregion

        public FrmMaintCompany()
        {
            InitializeComponent();
            // Both service clients carry the same user name, password, security client id and
            // server address. A user must therefore be logged in before the form is constructed.
            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId,
                MbGlobals.Mbserveruri);
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId,
                MbGlobals.Mbserveruri);
            ddlState.LimitToText = true;
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            // Save-and-close uses Ctrl+Shift+S. The capital S in its tooltip marks the Shift key,
            // while plain Ctrl+S only saves.
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-S";
            // The blank first entry gives the drop-down an empty choice with no host, no port and
            // SSL off. It also means the list does not open with a provider already shown.
            _mListOfSmtp.Add(new SmtpHelper {DisplayName = "", SmtpHost = "", SmtpPort = "", Smtpssl = false});
            // Every named provider uses port 587 with SSL on. Only the empty entry differs from
            // this.
            _mListOfSmtp.Add(new SmtpHelper {DisplayName = "AOL", SmtpHost = "smtp.aol.com", SmtpPort = "587", Smtpssl = true});
            _mListOfSmtp.Add(new SmtpHelper {DisplayName = "Comcast", SmtpHost = "smtp.comcast.net", SmtpPort = "587", Smtpssl = true});
            _mListOfSmtp.Add(new SmtpHelper {DisplayName = "Google", SmtpHost = "smtp.gmail.com", SmtpPort = "587", Smtpssl = true});
            _mListOfSmtp.Add(new SmtpHelper {DisplayName = "Hotmail", SmtpHost = "smtp.live.com", SmtpPort = "587", Smtpssl = true});
            _mListOfSmtp.Add(new SmtpHelper {DisplayName = "Outlook", SmtpHost = "smtp-mail.outlook.com", SmtpPort = "587", Smtpssl = true});
            _mListOfSmtp.Add(new SmtpHelper {DisplayName = "Yahoo", SmtpHost = "smtp.mail.yahoo.com", SmtpPort = "587", Smtpssl = true});
            _mListOfSmtp.Add(new SmtpHelper {DisplayName = "Other", SmtpHost = "<server name needed>", SmtpPort = "587", Smtpssl = true});
            ddlSMTPOptions.DisplayMember = "DisplayName";
            // DisplayMember and ValueMember are both DisplayName, so the selected value is the
            // provider's name (for example "Google") rather than its host. Code that reads the
            // value has to look the entry up in _mListOfSmtp to get the host and port.
            ddlSMTPOptions.ValueMember = "DisplayName";
            // DataSource is cleared before the list is bound, so any earlier binding is dropped
            // first.
            ddlSMTPOptions.DataSource = null;
            ddlSMTPOptions.DataSource = _mListOfSmtp;
        }
 
        private void FrmMaintCompanyLoad(object sender, EventArgs e)
        {
            // Raised for the whole load so that work done while fields are being filled can be
            // told apart from user edits.
            _mFormIsLoading = true;
            // With no logged-in user, none of the service clients below could be built, so the
            // form closes at once.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            // The six zones are looked up by their Windows ids. FindSystemTimeZoneById throws if
            // an id is not present on the machine, and nothing here catches that.
            List<TimeZoneInfo> timeZones = new List<TimeZoneInfo> {TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time"),
            TimeZoneInfo.FindSystemTimeZoneById("Mountain Standard Time"),
            TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time"),
            TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time"),
            TimeZoneInfo.FindSystemTimeZoneById("Hawaiian Standard Time"),
            TimeZoneInfo.FindSystemTimeZoneById("Alaskan Standard Time")
            };
            ddlTimezone.DataSource = timeZones;
            ddlTimezone.DisplayMember = "DisplayName";
            // The bound value is the zone's Id string, while the list shows its longer
            // DisplayName.
            ddlTimezone.ValueMember = "Id";
            
            _mScProcess = new MbSecurityClient(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId,
                MbGlobals.Mbserveruri);
            // _mFormState still holds its field default of EditRecord here, so this branch runs on
            // every normal load.
            if (_mFormState == MbFormState.EditRecord)
            {
                if (!LoadSecurityClient())
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "Unable to connect to the server.  Please try again.  If the problem persists, please contact you administrator.",
                        "Connection Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    // Close is requested, but the rest of the method still runs: it selects the
                    // first page and clears the loading flag.
                    Close();
                }
            }
            // The form always opens on the company information page, whatever page the designer
            // left selected.
            viewPageAll.SelectedPage = pageCompanyInformation;
            _mFormIsLoading = false;
        }

        /// <summary>
        /// Returns true only when the server returns a non-null record. Any exception, such as a
        /// failed connection, is swallowed and reported as false, so the caller shows one generic
        /// connection message for every failure.
        /// </summary>
        private bool LoadSecurityClient()
        {
            var loaded = false;

            try
            {
                // This call uses its own local MbSecurityClient instance rather than the
                // _mScProcess built in the load handler.
                MbSecurityClient bProcess = new MbSecurityClient(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId,
                    MbGlobals.Mbserveruri);
                _mSecurityClientInstance = bProcess.GetSecurityClient();
                if (_mSecurityClientInstance != null)
                {
                    loaded = true;
                    // The form state is set before the fields are filled. ConfigureForm already
                    // calls MarkFormClean in each branch, so it is called again after the fill,
                    // and the fill itself does not leave the form dirty.
                    ConfigureForm(MbFormState.EditRecord, false);
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            }
            catch
            {
                loaded = false;
            }
                 
            return loaded;
        }

        /// <summary>
        /// Settles the form state by recursion. A NewRecord request is always refused and drops to
        /// NoaccessRecord. EditRecord without MAINT-EDIT-SC falls to ReadonlyRecord, and
        /// ReadonlyRecord without MAINT-VIEW-SC falls to NoaccessRecord. The chain is at most three
        /// calls deep, for example Edit to Read-only to No access when the user holds neither code.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet, bool pRefreshLookups)
        {
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                // The state is assigned before the recursive call. After that call returns, the
                // later branches test the parameter (still NewRecord) and not the field, so none
                // of them runs again.
                _mFormState = MbFormState.NoaccessRecord;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "You do not have permission to create a new security client.  Please contact your manager or supervisor.",
                    "NEW SECURITY CLIENT SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
                ConfigureForm(_mFormState, false);
            }
            if (pFormStateToSet == MbFormState.EditRecord)
            {
                // Permission is a simple presence check: if any activity in the user's list
                // carries this code, editing is allowed.
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-SC") == null)
                {
                    _mFormState = MbFormState.ReadonlyRecord;
                    ConfigureForm(_mFormState, false);
                }
                else
                {
                    EnableFields();
                    // States are loaded in both the edit and read-only branches so that the state
                    // drop-down can show the record's value either way. pRefreshLookups is passed
                    // through to say whether that load is repeated.
                    LoadStates(pRefreshLookups);
                    MarkFormClean();
                    // The field is set after the controls are enabled and the states are loaded,
                    // so it records the state that was actually reached.
                    _mFormState = MbFormState.EditRecord;
                }
            }
            if (pFormStateToSet == MbFormState.ReadonlyRecord)
            {
                // Reaching read-only, whether asked for directly or by falling from edit, still
                // requires the view code. Without it the user sees this message and the form drops
                // to no access.
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-SC") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "You do not have permission to edit or view the security client.  Please contact your manager or supervisor.",
                        "VIEW SECURITY CLIENT SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(_mFormState, false);
                }
                else
                {
                    DisableFields();
                    LoadStates(pRefreshLookups);
                    MarkFormClean();
                    _mFormState = MbFormState.ReadonlyRecord;
                }
            }
            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                DisableFields();
                // In the no-access state the controls are disabled and cleared. No record data
                // stays visible, and any later fill from the record would have to come after this.
                ClearForm();
                MarkFormClean();
                _mFormState = MbFormState.NoaccessRecord;
            }
        }
    }
}
