/*
 * Edits one client record (a LawFirm) in a modal dialog. LoadClient fetches it through _mbLookup,
 * and UpdateFormFieldsFromInstance copies it into the controls. On save,
 * UpdateInstanceFromFormFields copies the controls back into the same object, and
 * _mbMaintenance.SaveLawFirm sends it. ConfigureForm chooses new, edit, read-only or no-access
 * mode from the user's activity codes, and falls back to a narrower mode by calling itself. Almost
 * every input's change event marks the form dirty, and each path that fills controls from code
 * ends with MarkFormClean, so only user edits leave the form dirty. Contacts are changed through
 * their own dialog or direct server flag updates, not through the client save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using MelviDex.Scanning;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintClientDetail: QuataVo
    {
        /// <summary>
        /// One log4net logger for the class, named after the declaring type; only the standing
        /// orders handler writes to it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Current mode of the form. ConfigureForm assigns it in every branch, and Load reads it to
        /// decide whether to build a blank new record.
        /// </summary>
        private MbFormState _mFormState;
        /// <summary>
        /// The client being edited, shared by the load, save and contact methods. ClearForm and
        /// both field-copy methods create an empty one when it is null. SaveLawFirm receives it by
        /// ref, so the save may replace it.
        /// </summary>
        private LawFirm _mLawFirmInstance;
        /// <summary>
        /// Contacts from the last LoadContacts call, with their display names already suffixed;
        /// they are refetched on every reload.
        /// </summary>
        private List<LawFirmContactItem> _mContacts;
        /// <summary>
        /// Read-side service object built from the signed-in user's credentials; it supplies the
        /// client, the state list and the contact list.
        /// </summary>
        private readonly RalsaRex _mbLookup;
        /// <summary>
        /// Write-side service object with the same credentials; it saves the client and changes
        /// contact active and default flags.
        /// </summary>
        private readonly MbMaintenance _mbMaintenance;
        /// <summary>
        /// Name to prefill when a new record is configured; only the ClientName setter writes it.
        /// </summary>
        private string _mClientName;
        /// <summary>
        /// Cached state list from the server, plus a blank entry with StateId -1 at index 0. It
        /// includes inactive states, which the dropdown hides unless the record already uses one.
        /// </summary>
        private List<StateItem> _mLkupLstStates;
        /// <summary>
        /// True once a change has happened since the last load or save. It gates saving, the close
        /// prompt and the standing orders dialog.
        /// </summary>
        private bool _mFormIsDirty;

        /// <summary>
        /// The getter and setter work on different things. The setter stores a prefill name for a
        /// new record. The getter returns the name of the record currently held, and null while no
        /// record object exists.
        /// </summary>
        public string ClientName
        {
            get { return _mLawFirmInstance?.Name; }
            set { _mClientName = value; }
        }

        /// <summary>
        /// Id of the record currently held, or null while no record object exists.
        /// </summary>
        public int? ClientId
        {
            get { return _mLawFirmInstance?.ClientId; }
        }

        public bool IsActive { get; set; }

        /// <summary>
        /// Both service objects read the user's name, password and security client id from
        /// MbApplication.MUser, so MUser must be set before this constructor runs or the property
        /// access throws.
        /// </summary>
        public FrmMaintClientDetail()
        {
            InitializeComponent();

            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

            // This assignment runs after InitializeComponent, so it wins over the false value set
            // there.
            ddlState.LimitToText = true;
            // Keyboard shortcuts: Ctrl+Q closes, Ctrl+S saves and Ctrl+Shift+S saves and closes.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";

            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-S";

        }

        /// <summary>
        /// When _mFormState equals MbFormState.NewRecord, Load builds a blank new record with a
        /// fresh state lookup. Otherwise the form was configured earlier, for example by
        /// LoadClient, and only the dirty flag raised while filling controls is cleared.
        /// </summary>
        private void FrmClientMaintenanceLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
            }
            // The provider is static on RadMessageBox, so it is set before any message box on this
            // form can appear.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            if (_mFormState == MbFormState.NewRecord)
            {
                // Passing true forces the state list to be fetched from the server.
                ConfigureForm(_mFormState, true);
            }
            else
            {
                MarkFormClean();
            }
        }

        /// <summary>
        /// Fetches the client by id and, if found, configures edit mode. Edit mode loads the state
        /// list before the fields are filled, so the saved state can be selected, and the dirty
        /// flag raised by filling is cleared afterwards. Returns false when the service returns
        /// null or throws; the catch swallows the exception. If permissions push ConfigureForm to
        /// no-access mode, ClearForm has already replaced the fetched record with a blank one, so
        /// the fields stay empty.
        /// </summary>
        public bool LoadClient(int pClientId)
        {
            bool bReturnCode = false;
            try
            {
                _mLawFirmInstance = _mbLookup.GetLawFirm(pClientId,true);
                if (_mLawFirmInstance != null)
                {
                    bReturnCode = true;
                    ConfigureForm(MbFormState.EditRecord,false);
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
                
            }
            catch
            {
                bReturnCode = false;
            }
            return bReturnCode;
        }

        /// <summary>
        /// Each branch checks one activity code in MbApplication.MUserActivity; when the code is
        /// missing, it sets a narrower state and calls itself with it. New without MAINT-NEW-CLIENT
        /// becomes no access, edit without MAINT-EDIT-CLIENT becomes read-only, and read-only
        /// without MAINT-VIEW-CLIENT becomes no access. The ifs test the parameter, not the field,
        /// so at most one runs per call. The recursion ends at NoaccessRecord, which needs no
        /// permission, and recursive calls pass false for the refresh.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet, bool pRefreshLookups)
        {
            // if the form state is NEWRECORD 
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-CLIENT") == null)
                {
                    // The field is set before the recursive call, and the inner call sets it again
                    // when it finishes.
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"You do not have permission to create a new client.  Please contact your manager or supervisor.",
                        @"NEW CLIENT SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(_mFormState, false);
                }
                else
                {
                    // ClearForm refills every control from a blank record, which fires change
                    // events; the MarkFormClean call below resets the dirty flag they raise.
                    ClearForm();
                    // The prefill from the ClientName setter is applied after ClearForm, so the
                    // blank record does not overwrite it.
                    if (_mClientName != null)
                    {
                        txtClientName.Text = _mClientName;
                    }
                    EnableFields();
                    // A new record has no ClientId yet, so contacts stay disabled until the first
                    // save reconfigures the form in edit mode.
                    DisableContacts();
                    LoadStates(pRefreshLookups);
                    // ClearForm copied the blank record's IsActive into this box; a new client
                    // starts active instead.
                    cbIsActive.Checked = true;
                    MarkFormClean();

                    _mFormState = MbFormState.NewRecord;
                }
            }

            // if the form state is edit
            if (pFormStateToSet == MbFormState.EditRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-CLIENT") == null)
                {
                    // With no edit permission, the record is shown read-only with no message here.
                    // The read-only branch shows a message only if viewing is also denied.
                    _mFormState = MbFormState.ReadonlyRecord;
                    ConfigureForm(_mFormState, false);
                }
                else
                {
                    EnableFields();
                    LoadStates(pRefreshLookups);
                    MarkFormClean();

                    _mFormState = MbFormState.EditRecord;
                }
            }

            // if the form state is readonly
            if (pFormStateToSet == MbFormState.ReadonlyRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-CLIENT") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"You do not have permission to edit or view a client.  Please contact your manager or supervisor.",
                        @"VIEW CLIENT SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(_mFormState, false);
                }
                else
                {
                    // In read-only mode, inputs and save commands are disabled while Close stays
                    // enabled.
                    DisableFields();
                    LoadStates(pRefreshLookups);
                    MarkFormClean();

                    _mFormState = MbFormState.ReadonlyRecord;
                }
            }

            // if the form state is noaccess record
            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                // In no-access mode, inputs are disabled and the record is replaced with a blank
                // one, so nothing of a loaded client stays visible.
                DisableFields();
                ClearForm();
                MarkFormClean();

                _mFormState = MbFormState.NoaccessRecord;
            }
        }

        /// <summary>
        /// Copies the held record into the controls. Returns false only when the record's StateId
        /// cannot be found even after refreshing the state list; _mLkupLstStates is searched, so
        /// the list must already be loaded when a StateId is present. It also adds missing e-mail
        /// entries and renumbers them to OrderId 1 and 2. UpdateInstanceFromFormFields later looks
        /// the entries up by those numbers.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {
            bool bReturnCode = true;
            if (_mLawFirmInstance == null)
            {
                _mLawFirmInstance = new LawFirm();
            }

            txtClientCode.Text = _mLawFirmInstance.ClientCode;
            txtAddressLine1.Text = _mLawFirmInstance.Address1;
            txtAddressLine2.Text = _mLawFirmInstance.Address2;
            txtBillingInformation.Text = _mLawFirmInstance.BillingInfo;
            txtCity.Text = _mLawFirmInstance.City;
            txtClientName.Text = _mLawFirmInstance.Name;
            txtFax.Value = _mLawFirmInstance.Fax;
            txtPhone.Value = _mLawFirmInstance.Phone;
            txtZipCode.Text = _mLawFirmInstance.ZipCode;       
            txtClientInstruction.Text = _mLawFirmInstance.ClientInstruction;
            txtPrivateInformation.Text = _mLawFirmInstance.PrivateInformation;
            txtInvoiceFooter.Text = _mLawFirmInstance.InvoiceFooter;
            chkUseDefaultInvoiceFooter.Checked = _mLawFirmInstance.UseDefaultInvoiceFooter;
            cbIsActive.Checked = _mLawFirmInstance.IsActive;
            chkFileAffidavit.Checked = _mLawFirmInstance.FileAffidavit;
            if (_mLawFirmInstance.StateId.HasValue)
            {
                bool bFound = false;
                // The first search looks only at the states bound to the dropdown, which are the
                // active ones unless an earlier rebind added an inactive one.
                foreach (RadListDataItem item in ddlState.Items)
                {
                    if (item.Value.Equals(_mLawFirmInstance.StateId))
                    {
                        item.Selected = true;
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    // The state is not in the dropdown, so it may be inactive. Search the full
                    // cached list and rebind so that one state is included.
                    StateItem xFind =_mLkupLstStates.Find(s=>s.StateId==_mLawFirmInstance.StateId);
                    if (xFind != null)
                    {
                        ReloadStateAndSelect(xFind);
                    }
                    else
                    {
                        // The state is not in the cache either, so refetch the states from the
                        // server and retry once. A state still missing makes the method return
                        // false.
                        LoadStates(true);
                        xFind = _mLkupLstStates.Find(s => s.StateId == _mLawFirmInstance.StateId);
                        if (xFind != null)
                        {
                            ReloadStateAndSelect(xFind);
                        }
                        else
                        {
                            bReturnCode = false;
                        }
                    }
                }
            }

            // Contacts exist only for a client with an id; a blank or new record skips the server
            // call.
            if (_mLawFirmInstance.ClientId.HasValue)
            {
                LoadContacts(chkShowInactives.Checked);
            }

            chkUseDefaultTerms.Checked = _mLawFirmInstance.UseDefaultTerms;
            chkUseDefaultPenalty.Checked = _mLawFirmInstance.UseDefaultPenalty;
            txtTerms.Text = _mLawFirmInstance.Terms.ToString();
            // The penalty box holds a fraction that its P3 mask displays as a percent. For
            // example, a stored 0.05 shows as 5.000 %.
            txtPenaltyPercent.Value = _mLawFirmInstance.PaymentPenalty.ToString(CultureInfo.CurrentCulture);

            // The default notary button's caption shows the company preference: N, C or B map to
            // Notary, Certification, or Certification and Notary. Any other value keeps the
            // caption set in InitializeComponent.
            if ("N".Equals(MbApplication.MSecurityClient.PreferNotaryOption,StringComparison.CurrentCultureIgnoreCase))
            {
                rbDefaultNotary.Text = "Company Default (Notary)";
            }
            if ("C".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase))
            {
                rbDefaultNotary.Text = "Company Default (Certification)";
            }
            if ("B".Equals(MbApplication.MSecurityClient.PreferNotaryOption, StringComparison.CurrentCultureIgnoreCase))
            {
                rbDefaultNotary.Text = "Company Default (Certification and Notary)";
            }
            // The upper-case and totals default captions switch to ON only when the company
            // prefers them; otherwise Default (OFF) stays.
            if (MbApplication.MSecurityClient.PreferAffidavitUpperCase)
            {
                rbDefaultUC.Text = @"Default (ON)";
            }
            if (MbApplication.MSecurityClient.PreferAffidavitIncludeTotals)
            {
                rbDefaultIncludeTotals.Text = @"Default (ON)";
            }
            // For the per-client notary choice, 'I' selects the company-default button and 'N',
            // 'C' and 'B' select the explicit ones. Any other char leaves the current selection.
            // UpdateInstanceFromFormFields writes the same codes back.
            if (_mLawFirmInstance.DefaultNotary == 'I')
            {
                rbDefaultNotary.IsChecked= true;
            }
            if (_mLawFirmInstance.DefaultNotary == 'N')
            {
                rbNotary.IsChecked = true;
            }
            if (_mLawFirmInstance.DefaultNotary == 'C')
            {
                rbCertification.IsChecked = true;
            }
            if (_mLawFirmInstance.DefaultNotary == 'B')
            {
                rbCertificationAndNotary.IsChecked = true;
            }
            // The totals and upper-case settings use 'I' for company default, 'Y' for on and 'N'
            // for off.
            if (_mLawFirmInstance.DefaultAffidavitIncludeTotals == 'I')
            {
                rbDefaultIncludeTotals.IsChecked = true;
            }
            if (_mLawFirmInstance.DefaultAffidavitIncludeTotals == 'Y')
            {
                rbOnIncludeTotals.IsChecked = true;
            }
            if (_mLawFirmInstance.DefaultAffidavitIncludeTotals == 'N')
            {
                rbOffIncludeTotals.IsChecked = true;
            }
            if (_mLawFirmInstance.DefaultAffidavitUppercase == 'I')
            {
                rbDefaultUC.IsChecked = true;
            }
            if (_mLawFirmInstance.DefaultAffidavitUppercase == 'Y')
            {
                rbOnUC.IsChecked = true;
            }
            if (_mLawFirmInstance.DefaultAffidavitUppercase == 'N')
            {
                rbOffUC.IsChecked = true;
            }

            // With no e-mail entries yet, create the pair, both active and default. OrderId 1 is
            // the client address (EmailOther1 false), and OrderId 2 is the pre-job notification
            // address (EmailOther1 true).
            if (_mLawFirmInstance.EmailAddresses == null || _mLawFirmInstance.EmailAddresses.Length == 0)
            {
                var emails = new List<EmailLinkItem>()
                {
                    new EmailLinkItem()
                    {
                        OrderId = 1,
                        IsDefault = true,
                        IsActive = true,
                        EmailOther1 = false,
                        EmailInvoice = false,
                        EmailAffidavit = false
                    }, 
                    new EmailLinkItem()
                    {
                        OrderId = 2,
                        IsDefault = true,
                        IsActive = true,
                        EmailOther1 = true,
                        EmailInvoice = false,
                        EmailAffidavit = false
                    }
                };
                _mLawFirmInstance.EmailAddresses = emails.ToArray();           
            }
            // With exactly one entry, add its partner. If the existing entry is the pre-job one
            // (EmailOther1 true), the new one gets OrderId 1 and becomes the client entry.
            // Otherwise the new one gets OrderId 2, EmailOther1 true and IsDefault false. Example:
            // a lone client entry gains a pre-job entry with OrderId 2 and an empty address.
            if (_mLawFirmInstance.EmailAddresses.Length == 1)
            {
                var pjOrderId= 2;
                if (_mLawFirmInstance.EmailAddresses[0].EmailOther1)
                {
                    pjOrderId = 1;
                }
                var emails = new List<EmailLinkItem>(_mLawFirmInstance.EmailAddresses)
                {
                    new EmailLinkItem()
                    {
                        OrderId = pjOrderId,
                        Email = "",
                        EmailInvoice = false,
                        EmailAffidavit = false,
                        EmailOther1 = (pjOrderId != 1),
                        EmailOther2 = false,
                        EmailOther3 = false,
                        EmailStatement = false,
                        IsActive = true,
                        IsDefault = (pjOrderId == 1)
                    }
                };
                _mLawFirmInstance.EmailAddresses = emails.ToArray();
            }

            // The first non-pre-job entry feeds the client e-mail controls and is renumbered to
            // OrderId 1, whatever number it arrived with. The next block does the same for the
            // first pre-job entry with OrderId 2.
            var clientEmail =
                _mLawFirmInstance.EmailAddresses.FirstOrDefault(s => s.EmailOther1 == false);
            if (clientEmail != null)
            {
                txtClientEmail.Value = clientEmail.Email;
                chkEmailInvoices.Checked = clientEmail.EmailInvoice;
                chkEmailAffidavits.Checked = clientEmail.EmailAffidavit;
                chkEmailStatements.Checked = clientEmail.EmailStatement;
                clientEmail.OrderId = 1;
            }
            var manualEmail =
                _mLawFirmInstance.EmailAddresses.FirstOrDefault(s => s.EmailOther1 == true);
            if (manualEmail != null)
            {
                txtPreJobEmail.Value = manualEmail.Email;
                manualEmail.OrderId = 2;
            }

            chkUseServiceDefaults.Checked = _mLawFirmInstance.UseServiceDefaultBasis;
            txtOffset.Text = _mLawFirmInstance.ServiceOffset.ToString();
            // Only 'R' selects Return Date; every other basis value selects Date Received.
            if (_mLawFirmInstance.ServiceBasis.Equals('R'))
            {
                rbReturnDate.IsChecked = true;
            }
            else
            {
                rbCurrentDate.IsChecked = true;
            }
            chkUsePreJobDefault.Checked = _mLawFirmInstance.UseDefaultPreJobEmail;

            return bReturnCode;
        }

        /// <summary>
        /// Fetches states only when asked to refresh or when nothing is cached, so repeated mode
        /// changes reuse the cache. The placeholder with StateId -1 is inserted first in the cache
        /// and, having an empty name, sorts first in the dropdown. ValidateForSave and
        /// SetRequiredFields treat it as no state chosen. The dropdown shows only active states,
        /// ordered by name.
        /// </summary>
        private void LoadStates(bool bRefresh)
        {
            if (bRefresh || _mLkupLstStates == null)
            {
                _mLkupLstStates = _mbLookup.ListStates();
                var state = new StateItem() { StateName = "", StateId = -1, IsActive = true };
                _mLkupLstStates.Insert(0,state);
                // Clearing DataSource first drops the old binding before the new sequence is
                // bound.
                ddlState.DataSource = null;
                ddlState.DataSource = _mLkupLstStates.Where(s=>s.IsActive==true).OrderBy(s=>s.StateName);
                ddlState.DisplayMember = "StateName";
                ddlState.ValueMember = "StateId";
            }
        }

        /// <summary>
        /// Rebinds the dropdown to the active states plus the one state the record uses, even if
        /// that state is inactive, then selects it. Returns whether it was found; both callers
        /// ignore the result. This list is not sorted, so its order follows the cache, with the
        /// placeholder first.
        /// </summary>
        private bool ReloadStateAndSelect(StateItem xFind)
        {
            bool bReturnCode = false;
            ddlState.DataSource = null;
            ddlState.DataSource = _mLkupLstStates.Where(s => s.IsActive || s.StateId==xFind.StateId);
            ddlState.DisplayMember = "StateName";
            ddlState.ValueMember = "StateId";

            foreach (RadListDataItem item in ddlState.Items)
            {
                if (item.Value.Equals((xFind.StateId)))
                {
                    item.Selected = true;
                    bReturnCode = true;
                    break;
                }
            }
            return bReturnCode;
        }

        /// <summary>
        /// Refetches the client's contacts on every call, so the suffixes added below never pile up
        /// on a name. Inactive contacts get " [Inactive]" and the default one gets " (default
        /// contact)"; a contact that is both reads, for example, "Contact A [Inactive] (default
        /// contact)". The list is sorted by the suffixed name and filtered to active contacts
        /// unless bShowInactives is set.
        /// </summary>
        private void LoadContacts(bool bShowInactives)
        {
            if (_mLawFirmInstance.ClientId != null)
            {
                _mContacts =  _mbLookup.ListLawFirmContacts(_mLawFirmInstance.ClientId.Value);
                lbContacts.DataSource = null;
                // loop thru each item 
                foreach (LawFirmContactItem item in _mContacts)
                {
                    // check if the contact is active
                    if (item.IsActive == false)
                    {
                        item.Name += " [Inactive]";
                    }

                    // check if this contact is the default
                    if (item.IsDefault == true)
                    {
                        item.Name += " (default contact)";                        
                    }
                }

                if (bShowInactives)
                {
                    lbContacts.DataSource = _mContacts.OrderBy(s => s.Name);
                }
                else
                {
                    lbContacts.DataSource = _mContacts.Where(s => s.IsActive).OrderBy(s=>s.Name);
                }
                lbContacts.DisplayMember = "Name";
                // The contact buttons read ContactId from the selected item's DataBoundItem.
                lbContacts.ValueMember = "ContactId";
            }
            else
            {
                // With no client id, the list is emptied and the remove button disabled.
                lbContacts.DataSource = null;
                btnRemoveContact.Enabled = false;
            }
        }

        /// <summary>
        /// Copies every control back into the held record before a save. Company settings in
        /// MbApplication.MSecurityClient fill in where a Use Default box is checked or the entry is
        /// unusable. The values used are written back into txtTerms and txtPenaltyPercent, so after
        /// a save those boxes show what was sent. It expects the e-mail entries with OrderId 1 and
        /// 2; Enumerable.First throws InvalidOperationException if either is missing.
        /// </summary>
        private void UpdateInstanceFromFormFields()
        {
            if (_mLawFirmInstance == null)
            {
                _mLawFirmInstance = new LawFirm();
            }

            _mLawFirmInstance.ClientCode = txtClientCode.Text;
            _mLawFirmInstance.Address1 = txtAddressLine1.Text;
            _mLawFirmInstance.Address2 = txtAddressLine2.Text;
            _mLawFirmInstance.BillingInfo = txtBillingInformation.Text;
            _mLawFirmInstance.City = txtCity.Text;
            _mLawFirmInstance.Name = txtClientName.Text;
            _mLawFirmInstance.Fax = txtFax.Value?.ToString();
            _mLawFirmInstance.Phone = txtPhone.Value?.ToString();
            _mLawFirmInstance.ZipCode = txtZipCode.Text;
            _mLawFirmInstance.PrivateInformation = txtPrivateInformation.Text;
            _mLawFirmInstance.ClientInstruction = txtClientInstruction.Text;
            _mLawFirmInstance.InvoiceFooter = txtInvoiceFooter.Text;
            _mLawFirmInstance.UseDefaultInvoiceFooter = chkUseDefaultInvoiceFooter.Checked;
            _mLawFirmInstance.FileAffidavit = chkFileAffidavit.Checked;
            _mLawFirmInstance.IsActive = cbIsActive.Checked;

            // With nothing selected, the previous StateId is kept. If the placeholder is selected,
            // -1 would be written, but ValidateForSave stops the save before this method runs.
            if (ddlState.SelectedItem !=null)
            {
                _mLawFirmInstance.StateId =((StateItem)ddlState.SelectedItem.DataBoundItem).StateId;
            }
            _mLawFirmInstance.UseDefaultTerms = chkUseDefaultTerms.Checked;
            _mLawFirmInstance.UseDefaultPenalty = chkUseDefaultPenalty.Checked;
            // With default terms, take the company's InvoiceTerms when set, otherwise keep the
            // record's current Terms, and show the result in the box.
            if (chkUseDefaultTerms.Checked)
            {
                if (MbApplication.MSecurityClient.InvoiceTerms != null)
                    _mLawFirmInstance.Terms = MbApplication.MSecurityClient.InvoiceTerms.Value;
                txtTerms.Text = _mLawFirmInstance.Terms.ToString();
            }
            else
            {
                int iTerms;
                // Own terms must be non-blank, pass IsNumber and parse as an int. For example,
                // "45" is stored as 45, while "4.5" passes IsNumber but fails int.TryParse and
                // falls back to the company terms.
                if (txtTerms.Text.Trim().Length > 0 && IsNumber(txtTerms.Text) && int.TryParse(txtTerms.Text, out iTerms))
                {
                    _mLawFirmInstance.Terms = iTerms;
                }
                else
                {
                    if (MbApplication.MSecurityClient.InvoiceTerms != null)
                        _mLawFirmInstance.Terms = MbApplication.MSecurityClient.InvoiceTerms.Value;
                    txtTerms.Text = _mLawFirmInstance.Terms.ToString();
                }
            }
            // With the default penalty, the company PaymentPercentage is divided by 100. For
            // example, 5 becomes 0.05, the fraction the P3 mask shows as 5.000 %.
            if (chkUseDefaultPenalty.Checked)
            {
                if (MbApplication.MSecurityClient.PaymentPercentage != null)
                {
                    _mLawFirmInstance.PaymentPenalty = (decimal) MbApplication.MSecurityClient.PaymentPercentage / 100;
                    txtPenaltyPercent.Value = (MbApplication.MSecurityClient.PaymentPercentage.Value / 100)
                        .ToString(CultureInfo.CurrentCulture);
                }
            }
            else
            {
                // For an own penalty, the box's Value is unboxed as a double and converted to
                // decimal. A null Value falls back to the company percentage, as above.
                if (txtPenaltyPercent.Value != null)
                {
                    _mLawFirmInstance.PaymentPenalty = (decimal) (double) txtPenaltyPercent.Value;
                }
                else
                {
                    if (MbApplication.MSecurityClient.PaymentPercentage != null)
                    {
                        _mLawFirmInstance.PaymentPenalty = (decimal) MbApplication.MSecurityClient.PaymentPercentage/100;
                        txtPenaltyPercent.Value = (MbApplication.MSecurityClient.PaymentPercentage.Value/100)
                            .ToString(CultureInfo.CurrentCulture);
                    }
                }
            }
            // These codes mirror those read in UpdateFormFieldsFromInstance. If no button in a
            // group is checked, the record keeps its previous code.
            if (rbDefaultNotary.IsChecked)
            {
                _mLawFirmInstance.DefaultNotary = 'I';
            }
            if (rbNotary.IsChecked)
            {
                _mLawFirmInstance.DefaultNotary = 'N';
            }
            if (rbCertification.IsChecked)
            {
                _mLawFirmInstance.DefaultNotary = 'C';
            }
            if (rbCertificationAndNotary.IsChecked)
            {
                _mLawFirmInstance.DefaultNotary = 'B';
            }
            if (rbDefaultIncludeTotals.IsChecked)
            {
                _mLawFirmInstance.DefaultAffidavitIncludeTotals = 'I';
            }
            if (rbOnIncludeTotals.IsChecked)
            {
                _mLawFirmInstance.DefaultAffidavitIncludeTotals = 'Y';
            }
            if (rbOffIncludeTotals.IsChecked)
            {
                _mLawFirmInstance.DefaultAffidavitIncludeTotals = 'N';
            }
            if (rbDefaultUC.IsChecked)
            {
                _mLawFirmInstance.DefaultAffidavitUppercase = 'I';
            }
            if (rbOnUC.IsChecked)
            {
                _mLawFirmInstance.DefaultAffidavitUppercase = 'Y';
            }
            if (rbOffUC.IsChecked)
            {
                _mLawFirmInstance.DefaultAffidavitUppercase = 'N';
            }

            // The client address is always the OrderId 1 entry and is forced active, default and
            // not pre-job. The OrderId 2 pre-job entry takes only its address, with all other
            // flags fixed.
            var clientEmail =
                _mLawFirmInstance.EmailAddresses.First(s => s.OrderId == 1);
            clientEmail.Email = txtClientEmail.Text;
            clientEmail.EmailInvoice = chkEmailInvoices.Checked;
            clientEmail.EmailAffidavit = chkEmailAffidavits.Checked;
            clientEmail.EmailStatement = chkEmailStatements.Checked;
            clientEmail.EmailOther1 = false;
            clientEmail.IsActive = true;
            clientEmail.IsDefault = true;
            
            var manualEmail =
                _mLawFirmInstance.EmailAddresses.First(s => s.OrderId == 2);
            manualEmail.Email = txtPreJobEmail.Text;
            manualEmail.EmailInvoice = false;
            manualEmail.EmailAffidavit = false;
            manualEmail.EmailStatement = false;
            manualEmail.EmailOther1 = true;
            manualEmail.IsActive = true;
            manualEmail.IsDefault = true;

            _mLawFirmInstance.UseDefaultPreJobEmail = chkUsePreJobDefault.Checked;
            _mLawFirmInstance.UseServiceDefaultBasis = chkUseServiceDefaults.Checked;
            // With default service settings, a company ServiceDateBasis equal to RETURN gives 'R'
            // and anything else gives 'C'. A null company offset gives 0.
            if (chkUseServiceDefaults.Checked)
            {
                _mLawFirmInstance.ServiceBasis = MbApplication.MSecurityClient.ServiceDateBasis.Equals("RETURN")?'R':'C';
                _mLawFirmInstance.ServiceOffset = MbApplication.MSecurityClient.ServiceDateOffset ?? 0;
            }
            else
            {
                // For an own basis, unparsable offset text leaves iTemp at 0 after TryParse, so
                // "abc" saves an offset of 0.
                int iTemp;
                int.TryParse(txtOffset.Text, out iTemp);
                _mLawFirmInstance.ServiceOffset = iTemp;
                _mLawFirmInstance.ServiceBasis = rbReturnDate.IsChecked == true ? 'R' : 'C';
            }
        }

        /// <summary>
        /// Turns on the inputs and the contact and save commands for new and edit modes. The terms
        /// and penalty boxes stay disabled while their Use Default boxes are checked, matching the
        /// toggle handlers.
        /// </summary>
        private void EnableFields()
        {
            txtAddressLine1.Enabled = true;
            txtAddressLine2.Enabled = true;
            txtBillingInformation.Enabled = true;
            txtCity.Enabled = true;
            txtClientCode.Enabled =true;
            txtClientName.Enabled = true;
            txtFax.Enabled = true;
            txtPhone.Enabled = true;
            txtZipCode.Enabled = true;
            chkUseDefaultPenalty.Enabled = true;
            chkUseDefaultTerms.Enabled = true;
            txtTerms.Enabled = !chkUseDefaultTerms.Checked;
            txtPenaltyPercent.Enabled = !chkUseDefaultPenalty.Checked;
            chkFileAffidavit.Enabled = true;
            ddlState.Enabled = true;
            btnAddContact.Enabled = true;
            btnRemoveContact.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            btnEditContact.Enabled = true;
            cmdClose.Enabled= true;
            lbContacts.Enabled = true;
            cbIsActive.Enabled = true;
            gbForceNotary.Enabled = true;
            gbForceUpperCase.Enabled = true;
            gbForceIncludeTotals.Enabled = true;
            rbReturnDate.Enabled = true;
            rbCurrentDate.Enabled = true;
            txtOffset.Enabled = true;
            chkUseServiceDefaults.Enabled = true;
            chkUsePreJobDefault.Enabled = true;
            txtPreJobEmail.Enabled = true;
        }

        /// <summary>
        /// Counterpart of EnableFields for read-only and no-access modes. Among the controls it
        /// sets, cmdClose is the only one left enabled, so the dialog can still be left.
        /// </summary>
        private void DisableFields()
        {
            txtAddressLine1.Enabled = false;
            txtAddressLine2.Enabled = false;
            txtBillingInformation.Enabled = false;
            txtCity.Enabled = false;
            txtClientCode.Enabled = false;
            txtClientName.Enabled = false;
            txtFax.Enabled = false;
            txtPhone.Enabled = false;
            txtZipCode.Enabled = false;
            chkUseDefaultPenalty.Enabled = false;
            chkUseDefaultTerms.Enabled = false;
            txtTerms.Enabled = false;
            txtPenaltyPercent.Enabled = false;
            chkFileAffidavit.Enabled = false;
            ddlState.Enabled = false;

            btnAddContact.Enabled = false;
            btnRemoveContact.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            btnEditContact.Enabled = false;
            cmdClose.Enabled = true;
            lbContacts.Enabled = false;
            cbIsActive.Enabled = false;
            gbForceNotary.Enabled = false;
            gbForceUpperCase.Enabled = false;
            gbForceIncludeTotals.Enabled = false;
            rbReturnDate.Enabled = false;
            rbCurrentDate.Enabled = false;
            txtOffset.Enabled = false;
            chkUseServiceDefaults.Enabled = false;
            chkUsePreJobDefault.Enabled = false;
            txtPreJobEmail.Enabled = false;
        }

        /// <summary>
        /// Used for a new record, which cannot have contacts before the client has an id.
        /// </summary>
        private void DisableContacts()
        {
            lbContacts.Enabled = false;
            btnAddContact.Enabled = false;
            btnRemoveContact.Enabled = false;
            btnEditContact.Enabled = false;
        }

        /// <summary>
        /// Removes the red asterisk markup from every label SetRequiredFields can mark; called
        /// after a successful save.
        /// </summary>
        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblClientCode);
            RequiredMarkUpOff(lblClientName);
            RequiredMarkUpOff(lblAddress);
            RequiredMarkUpOff(lblCity);
            RequiredMarkUpOff(lblZipCode);
            RequiredMarkUpOff(lblState);
            RequiredMarkUpOff(lblPhone);
        }

        /// <summary>
        /// Marks the label of each empty required field in red with a trailing asterisk, using the
        /// same checks as ValidateForSave. Phone and state are checked inline because
        /// RequiredMarkUpOn takes only an MbguiTextBox. These inline checks only add the mark;
        /// ClearRequiredFields removes it after a save.
        /// </summary>
        private void SetRequiredFields()
        {
            RequiredMarkUpOn(txtClientCode, lblClientCode);
            RequiredMarkUpOn(txtClientName, lblClientName);
            RequiredMarkUpOn(txtAddressLine1, lblAddress);
            RequiredMarkUpOn(txtCity, lblCity);
            RequiredMarkUpOn(txtZipCode, lblZipCode);
            if (txtPhone.Text.Trim().Length == 0)
            {
                if (!lblPhone.Text.EndsWith("*"))
                {
                    lblPhone.Text = lblPhone.Text + "*";
                }
                lblPhone.ForeColor = Color.Red;
            }
            // The order of the || terms matters: the DataBoundItem cast runs only once a selection
            // exists. The placeholder's StateId -1 counts as empty.
            if ((ddlState.SelectedItem == null)||(ddlState.SelectedIndex==-1)||
                (((StateItem)ddlState.SelectedItem.DataBoundItem).StateId==-1))
            {
                if (!lblState.Text.EndsWith("*"))
                {
                    lblState.Text = lblState.Text + "*";
                }
                lblState.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// The asterisk is appended only if it is not already there, so repeated failed saves do
        /// not stack them.
        /// </summary>
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }
                pLabelToMark.ForeColor = Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            // Strips every asterisk in the caption, not only a trailing one, and resets the color
            // to black.
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = Color.Black;
        }

        /// <summary>
        /// Replaces the held record with a blank one whose four Use Default flags start true, then
        /// copies it into the controls, which also creates its two e-mail entries. The copy fires
        /// change events, so callers follow it with MarkFormClean.
        /// </summary>
        private void ClearForm()
        {
            _mLawFirmInstance = new LawFirm()
            {
                UseDefaultPreJobEmail = true,
                UseDefaultInvoiceFooter = true,
                UseDefaultPenalty = true,
                UseDefaultTerms = true
            };
            UpdateFormFieldsFromInstance();
        }

        /// <summary>
        /// Checks the required fields without touching the UI: client code, name, first address
        /// line, city, zip, phone and a real state. Every check runs with no early exit, and the
        /// result is true only if all pass. SaveClientRecord then calls SetRequiredFields to show
        /// which ones failed.
        /// </summary>
        private bool ValidateForSave()
        {
            bool bReturnCode = true;

            if (txtClientCode.Text.Trim().Length == 0)
            {
                bReturnCode = false;
            }
            if (txtClientName.Text.Trim().Length == 0)
            {
                bReturnCode = false;
            }
            if (txtAddressLine1.Text.Trim().Length == 0)
            {
                bReturnCode = false;
            }
            if (txtCity.Text.Trim().Length == 0)
            {
                bReturnCode = false;
            }
            if (txtZipCode.Text.Trim().Length == 0)
            {
                bReturnCode = false;
            }
            if (txtPhone.Text.Trim().Length == 0)
            {
                bReturnCode = false;
            }
            if ((ddlState.SelectedItem == null)||(ddlState.SelectedIndex==-1)||
                (((StateItem)ddlState.SelectedItem.DataBoundItem).StateId==-1))
            {
                bReturnCode = false;
            }

            return bReturnCode;
        }
        
        /// <summary>
        /// Does nothing on a clean form. After a successful save, the form is reconfigured in edit
        /// mode without refreshing lookups. For a newly created client, this enables the contact
        /// buttons that DisableContacts turned off.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty && SaveClientRecord())
            {
                ConfigureForm(MbFormState.EditRecord, false);
            }
        }

        /// <summary>
        /// Returns true only when the server reports Success. The steps run in order: validate and
        /// mark missing fields, copy the controls into the record, confirm a deactivation, then
        /// call SaveLawFirm. Answering No to the deactivation prompt returns false; the record has
        /// already been updated from the controls, but nothing is sent. Exceptions from the service
        /// are caught and shown as a connection error.
        /// </summary>
        private bool SaveClientRecord()
        {
            bool bReturnCode = false;
            if (!ValidateForSave())
            {
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    @"The fields marked in red need to be filled prior to a save." +
                    "  Please complete the form before saving.", @"Client Validation", MessageBoxButtons.OK,
                    RadMessageIcon.Error);
            }
            else
            {
                UpdateInstanceFromFormFields();
                if (!_mLawFirmInstance.IsActive)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    DialogResult eaction = RadMessageBox.Show(
                        @"The Client is not active.  All of the contacts for this client will be marked not active." +
                        "  Are you sure you want to save your changes?", @"Client Deactivate", MessageBoxButtons.YesNo,
                        RadMessageIcon.Question);
                    if (eaction == DialogResult.No)
                    {
                        return false;
                    }
                }

                try
                {
                    string sCustomError = null;
                    // The record is passed by ref, so after the call _mLawFirmInstance may be the
                    // service's copy.
                    SaveStatusMaintenance statusMaintenance = _mbMaintenance.SaveLawFirm(ref _mLawFirmInstance);

                    if (statusMaintenance.ErrorCode == ProcessOrganizerErrorCode.Success)
                    {
                        MarkFormClean();
                        ClearRequiredFields();
                        bReturnCode = true;
                        // As the prompt above warns, deactivating the client also affects its
                        // contacts, so the list is reloaded to show their state.
                        if (_mLawFirmInstance.IsActive==false)
                        {
                            LoadContacts(chkShowInactives.Checked);
                        }
                    }
                    else
                    {
                        // On an update conflict, the record is reloaded from the server,
                        // discarding the user's edits. The method still returns false, so Save and
                        // Close keeps the form open.
                        if (statusMaintenance.ErrorCode == ProcessOrganizerErrorCode.UpdateConflict)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(
                            @"The client record has been updated by another user.  The client record will be reloaded.  Please re-make your changes.", @"Client Save", MessageBoxButtons.OK,
                            RadMessageIcon.Error);
                            // A record without an id, or a failed reload, closes the dialog with
                            // Abort. MarkFormClean runs first so FormClosing does not ask to save
                            // again.
                            if (_mLawFirmInstance.ClientId == null || !LoadClient(_mLawFirmInstance.ClientId.Value))
                            {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(
                                    @"The client record could not be loaded.  The form will now close.",
                                    @"Client Save", MessageBoxButtons.OK,
                                    RadMessageIcon.Error);
                                MarkFormClean();
                                DialogResult = DialogResult.Abort;
                                Close();
                            }
                        }
                        else
                        {
                            // Other failures show the server's ERRORMSG text when the property bag
                            // has one, and a generic message otherwise.
                            if (statusMaintenance.PropertyBag != null && (statusMaintenance.PropertyBag).ContainsKey("ERRORMSG"))
                            {
                                sCustomError = (statusMaintenance.PropertyBag)["ERRORMSG"] as string;
                            }
                            if (sCustomError != null)
                            {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(
                                    sCustomError,
                                    @"Client Save", MessageBoxButtons.OK,
                                    RadMessageIcon.Error);
                            }
                            else
                            {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(
                                    @"The saving of the data encountered an error.  Please try again or contact your administrator.",
                                    @"Client Save", MessageBoxButtons.OK,
                                    RadMessageIcon.Error);
                            }
                        }
                    }
                }
                catch
                {
                    bReturnCode = false;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        @"The saving of the data encountered an error.  Please check your internet connection and try again.  If this problem continues, please contact your administrator.",
                        @"Client Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            return bReturnCode;
        }

        /// <summary>
        /// Shared handler for the text, value and selection events of the inputs. Any change,
        /// including one made from code, marks the form dirty.
        /// </summary>
        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();
        }

        /// <summary>
        /// Shared toggle handler for most check boxes and radio buttons.
        /// </summary>
        private void ChkFieldToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        /// <summary>
        /// Works only once the client has an id; the contact list is refetched only when the
        /// contact dialog returns OK.
        /// </summary>
        private void BtnAddContactClick(object sender, EventArgs e)
        {
            if (_mLawFirmInstance.ClientId != null)
            {
                using (FrmMaintContactDetail frmContactDetail = new FrmMaintContactDetail(_mLawFirmInstance.ClientId.Value))
                {
                    if (frmContactDetail.ShowDialog() == DialogResult.OK)
                    {
                        LoadContacts(chkShowInactives.Checked);
                    }
                }                
            }
        }

        /// <summary>
        /// A selection without a ContactId, or a client without an id, does nothing. The contact
        /// dialog is loaded with the selected contact before it is shown. If that load fails, an
        /// error is shown and the dialog is disposed without being shown.
        /// </summary>
        private void BtnEditContactClick(object sender, EventArgs e)
        {
            if (lbContacts.SelectedItem != null)
            {
                var xContact = lbContacts.SelectedItem.DataBoundItem as LawFirmContactItem;
                if (_mLawFirmInstance.ClientId != null && xContact!=null)
                {
                    if (xContact.ContactId != null)
                    {
                        int iClient = _mLawFirmInstance.ClientId.Value;
                        using (FrmMaintContactDetail frmContactDetail = new FrmMaintContactDetail(iClient))
                        {
                            if (!frmContactDetail.LoadContact(xContact.ContactId.Value))
                            {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(
                                    @"An error has occur attempting to edit the contact. Please contact your administrator.",
                                    @"Contact Edit Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                return;
                            }                            
                            if (frmContactDetail.ShowDialog() == DialogResult.OK)
                            {
                                LoadContacts(chkShowInactives.Checked);
                            }
                        }
                    }
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a contact to edit.", @"Contact Edit", MessageBoxButtons.OK,
                    RadMessageIcon.Exclamation);
            }
        }

        /// <summary>
        /// Clears the flag and hides the Modified label in the status strip. This method and
        /// MarkFormAsDirty are the only writers of _mFormIsDirty.
        /// </summary>
        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        private void MarkFormAsDirty()
        {
            _mFormIsDirty = true;
            lblEditStatus.Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, which runs FormClosing. After a
        /// successful save the form is clean, so no prompt appears. A failed save leaves
        /// DialogResult unchanged and the form open.
        /// </summary>
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                if (SaveClientRecord())
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Closes with OK even when the form is dirty; FormClosing then offers to save.
        /// </summary>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel keeps the form open. Yes saves, and keeps the form open if the save fails. No
        /// closes and discards the edits.
        /// </summary>
        private void FrmClientMaintenanceFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                DialogResult bResult = RadMessageBox.Show(
                    @"You have made some changes to the client record.  Do you want to save before closing?",
                    @"Save Client Record", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (bResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (bResult == DialogResult.Yes)
                    {
                        if (!SaveClientRecord())
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deactivates the contact directly on the server, outside the client save, so the dirty
        /// flag is not touched. The reloaded list hides the contact unless Show Inactives is
        /// checked.
        /// </summary>
        private void BtnRemoveContactClick(object sender, EventArgs e)
        {
            if (lbContacts.SelectedItem!=null)
            {
                LawFirmContactItem xContact = lbContacts.SelectedItem.DataBoundItem as LawFirmContactItem;
                if (xContact!=null)
                {
                    if (xContact.ContactId != null)
                    {
                        _mbMaintenance.UpdateLawFirmContactActiveFlag(xContact.ContactId.Value, false);
                        LoadContacts(chkShowInactives.Checked);
                    }
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a contact to set inactive / remove.", @"Contact Remove", MessageBoxButtons.OK,
                    RadMessageIcon.Exclamation);
            }

        }

        /// <summary>
        /// Rebinds the contact list from a fresh server fetch, with or without inactive contacts.
        /// </summary>
        private void ChkShowInactivesToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            LoadContacts(chkShowInactives.Checked);
        }

        /// <summary>
        /// Turning the client inactive switches off and disables the three e-mail options. Turning
        /// it active again only re-enables them and does not restore their earlier checks.
        /// </summary>
        private void CbIsActiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
            if (args.ToggleState==ToggleState.Off)
            {
                chkEmailAffidavits.Enabled = false;
                chkEmailAffidavits.ToggleState=ToggleState.Off;
                chkEmailInvoices.Enabled = false;
                chkEmailInvoices.ToggleState=ToggleState.Off;
                chkEmailStatements.Enabled = false;
                chkEmailStatements.ToggleState=ToggleState.Off;
            }
            else
            {
                chkEmailAffidavits.Enabled = true;
                chkEmailInvoices.Enabled = true;
                chkEmailStatements.Enabled = true;
            }
            
        }

        /// <summary>
        /// A permissive test for text being typed. Null, empty and a lone "-" count as numbers, so
        /// a user can start typing a negative value. A trailing "-" is rejected explicitly because
        /// decimal.TryParse, with its default number style, accepts a trailing sign. Examples:
        /// "12.5" is true, "-" is true, "5-" is false and "abc" is false.
        /// </summary>
        private bool IsNumber(string text)
        {
            bool bReturnCode = true;
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    if (!(text.Length == 1 && text == "-"))
                    {
                        if (text.EndsWith("-"))
                        {
                            bReturnCode = false;
                        }

                        decimal fValue;
                        if (!(decimal.TryParse(text, out fValue)))
                        {
                            bReturnCode = false;
                        }
                    }
                } 
            }
            catch
            {
                bReturnCode = false;
            }
            return bReturnCode;
        }

        private void TxtTermsTextChanging(object sender, TextChangingEventArgs e)
        {

            // Cancels the pending edit whenever the new text would fail IsNumber.
            e.Cancel = !IsNumber(e.NewValue);
        }

        /// <summary>
        /// Sets the default flag on the server and reloads, so the "(default contact)" suffix shows
        /// on the chosen contact.
        /// </summary>
        private void BtnSetDefaultClick(object sender, EventArgs e)
        {
            if (lbContacts.SelectedItem != null)
            {
                LawFirmContactItem xContact = lbContacts.SelectedItem.DataBoundItem as LawFirmContactItem;
                if (xContact != null)
                {
                    if (xContact.ContactId != null)
                    {
                        _mbMaintenance.UpdateLawFirmContactDefaultFlag(xContact.ContactId.Value, true);
                        LoadContacts(chkShowInactives.Checked);
                    }
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select a contact to set as the default.", @"Contact Default", MessageBoxButtons.OK,
                    RadMessageIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the charge list dialog in client mode for the client's id. An unsaved client has
        /// no id, so a message is shown instead.
        /// </summary>
        private void BtnSetDefaultChargesClick(object sender, EventArgs e)
        {
            if (_mLawFirmInstance.ClientId.HasValue)
            {
                using (var frmChargesDefault = new FrmMaintChargeList(FrmMaintChargeList.ChargeFormMode.Client,_mLawFirmInstance.ClientId.Value))
                {
                        frmChargesDefault.ShowDialog();                                        
                }
             }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"The client must be saved prior to setting default charges.", @"SAVE REQUIRED", MessageBoxButtons.OK,
                    RadMessageIcon.Info);
            }
        }

        #region Validating
        /// <summary>
        /// Reads the box's Value as a string; a Value of any other type becomes null and fails like
        /// a blank. Blank, non-integer and negative values are rejected. Setting e.Cancel keeps
        /// focus in the box until the value is corrected, and an empty message clears the error
        /// icon on success.
        /// </summary>
        private void txtTerms_Validating(object sender, CancelEventArgs e)
        {
            int termsOut = 0;
            string termsText = txtTerms.Value as string;

            // Validates required field
            if (string.IsNullOrWhiteSpace(termsText))
            {
                errorProvider1.SetError(txtTerms, "Value must be a number greater than 0");
                e.Cancel = true;
                return;
            }
            if (!(int.TryParse(termsText, out termsOut)))
            {
                errorProvider1.SetError(txtTerms, "Value must be a number greater than 0");
                e.Cancel = true;
                return;
            }

            if (termsOut < 0)
            {
                errorProvider1.SetError(txtTerms, "Value must be a number greater than 0");
                e.Cancel = true;
                return;
            }

            errorProvider1.SetError(txtTerms, "");
        }

        /// <summary>
        /// The Value must already be a double; anything else, including null, is rejected, as is a
        /// negative value.
        /// </summary>
        private void txtPenaltyPercent_Validating(object sender, CancelEventArgs e)
        {
            double? iValue;
            iValue = txtPenaltyPercent.Value as double?;

            // Validates required field
            if (iValue == null)
            {
                errorProvider1.SetError(txtPenaltyPercent, "Value must be a number greater than 0");
                e.Cancel = true;
                return;
            }

            if (iValue < 0)
            {
                errorProvider1.SetError(txtPenaltyPercent, "Value must be a number greater than 0");
                e.Cancel = true;
                return;
            }

            errorProvider1.SetError(txtPenaltyPercent, "");
        }

        /// <summary>
        /// The client's e-mail may be left blank; an address that is entered must be well formed.
        /// </summary>
        private void txtClientEmail_Validating(object sender, CancelEventArgs e)
        {
            string emailText = txtClientEmail.Text?.Trim();
            if (!string.IsNullOrEmpty(emailText))
            {
                try
                {
                    // The MailAddress constructor serves only as a parser. It throws
                    // FormatException for a malformed address, and the object is discarded.
                    new System.Net.Mail.MailAddress(emailText);
                }
                catch (FormatException)
                {
                    errorProvider1.SetError(txtClientEmail, "Value must be a valid e-mail address");
                    e.Cancel = true;
                    return;
                }
            }

            errorProvider1.SetError(txtClientEmail, "");
        }

        #endregion

        /// <summary>
        /// Checked means the company terms apply, so the own-terms box is disabled;
        /// UpdateInstanceFromFormFields reads the same check.
        /// </summary>
        private void chkUseDefaultTerms_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
            txtTerms.Enabled = args.ToggleState != ToggleState.On;
        }

        /// <summary>
        /// Checked means the company penalty applies, so the own-penalty box is disabled;
        /// UpdateInstanceFromFormFields reads the same check.
        /// </summary>
        private void chkUseDefaultPenalty_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
            txtPenaltyPercent.Enabled = args.ToggleState != ToggleState.On;
        }

        /// <summary>
        /// Standing orders open only for a saved, unchanged client, because the dialog is built
        /// from the client id. Exceptions from the dialog are logged with the user and security
        /// client, then reported.
        /// </summary>
        private void cmdStandingOrders_Click(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"The client has been modified.  Please save the client first.",
                    @"SAVE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            else
            {
                if (_mLawFirmInstance.ClientId.HasValue)
                {
                    try
                    {
                        using (var frmStandingOrders = new FrmStandingOrders(_mLawFirmInstance.ClientId.Value))
                        {
                            frmStandingOrders.ShowDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            MbUtility.Logit("ClientStandingOrder", "Error: " + ex.Message, MbApplication.MUser.UserName,
                                MbApplication.MSecurityClient.SecurityClientId));

                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            @"The standing order page had an error.  Please try again or contact your administrator.",
                            @"SAVE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"The client has not been created.  Please save the client first.",
                        @"SAVE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }

        }

        private void RbBooleanToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        /// <summary>
        /// Checked means the company's service basis and offset apply, so the own basis buttons and
        /// offset box are disabled.
        /// </summary>
        private void chkUseServiceDefaults_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
            if (args.ToggleState == ToggleState.On)
            {
                rbReturnDate.Enabled = false;
                rbCurrentDate.Enabled=false;
                txtOffset.Enabled = false;
            }
            else
            {
                rbReturnDate.Enabled = true;
                rbCurrentDate.Enabled = true;
                txtOffset.Enabled = true;
            }
        }
    }
}
