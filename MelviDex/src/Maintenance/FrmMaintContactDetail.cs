/*
 * A dialog that creates, views or edits one contact of a client firm and can link that contact to
 * an online user account. The constructor builds three service clients from the signed-in user's
 * credentials. A caller may call LoadContact before showing the form; that puts it in edit mode,
 * and the Load handler then only fetches the firm. Without that call, Load starts a new record
 * whose address is copied from the firm. Values move between the record and the controls through
 * UpdateFormFieldsFromInstance and UpdateInstanceFromFromFields, and a shared dirty flag, set by
 * control events, decides whether save and close will save or prompt.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Colors = System.Drawing.Color;
using EmailLinkItem = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.EmailLinkItem;
using LawFirmContact = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirmContact;
using ProcessOrganizerErrorCode = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.
	ProcessOrganizer.ProcessOrganizerErrorCode;

#endregion

namespace MelviDex.Maintenance
	{
	public partial class FrmMaintContactDetail : QuataVo
		{
		#region Instance Variables

		/// <summary>
		/// Current mode of the form. It stays None until ConfigureForm picks new, edit, read-only
		/// or no-access from the user's permissions, and Load treats None as meaning no contact was
		/// loaded.
		/// </summary>
		private MbFormState _mFormState;

		/// <summary>
		/// The contact record being edited. Controls are filled from it and written back to it, and
		/// the save call may replace it with the record the service returns.
		/// </summary>
		private LawFirmContact _mLawFirmContactInstance;
		/// <summary>
		/// Firm looked up by ClientId. It supplies the client name label and the default address
		/// copied into a new contact.
		/// </summary>
		private LawFirm _mLawFirm;
		/// <summary>
		/// Online user currently linked to the contact through MappedUserId. Null means no known
		/// link, so saving with online access on will look up or create a user.
		/// </summary>
		private ProcessOrganizerUserItem _mAssignedUser;
		/// <summary>
		/// Set by UpdateInstanceFromFromFields when online access is on but no matching linked user
		/// exists. SaveContactRecord reads it to decide whether to find or create a user first.
		/// </summary>
		private bool _mCreateNewUserForProcessServer;

		/// <summary>
		/// Service clients, all built in the constructor with the same credentials and server
		/// address.
		/// </summary>
		private readonly RalsaRex _ralsaRex;
		private readonly MbMaintenance _mbMaintenance;
		private readonly MbUser _mbUser;

		/// <summary>
		/// Cached state list from the service, including inactive states and the blank entry with
		/// StateId -1. The dropdown shows only a filtered view of it.
		/// </summary>
		private List<StateItem> _mLkupLstStates;

		/// <summary>
		/// True once a control has changed after the last load or save. Save, save-and-close and
		/// the closing prompt all read it.
		/// </summary>
		private bool _mFormIsDirty;

		#endregion

		/// <summary>
		/// Gets the first and last name of the current contact.  When a new record is
		/// started, this value is split into the first name and the last name.
		/// </summary>
		public string ContactName
			{
			// Joined from the record, not from the stored setter value, so it reads back as a
			// single space when both names are empty.
			get { return _mLawFirmContactInstance != null ? _mLawFirmContactInstance.FirstName + " " + _mLawFirmContactInstance.LastName : null; }
			// The setter only stores the text in _mContactName. It takes effect only if set before
			// the form loads a new record.
			set
				{
				_mContactName = value;
				}
			}

		/// <summary>
		/// Gets or sets the flag that indicates if the contact is active.
		/// </summary>
		public bool IsActive
			{
			// Reads false when no record exists. The setter is ignored in that case, and it
			// changes only the record, not chkIsActive.
			get { return _mLawFirmContactInstance != null && _mLawFirmContactInstance.IsActive; }
			set
				{
				if (_mLawFirmContactInstance != null)
					_mLawFirmContactInstance.IsActive = value;
				}
			}

		private string _mContactName;

		/// <summary>
		/// Fixed at construction and used for every firm lookup and for the ClientId of new
		/// records.
		/// </summary>
		private int ClientId { get; }

		public int? ContactId
			{
			// Null while no record exists. SaveContactRecord relies on it having a value when
			// reloading after a concurrent change.
			get { return _mLawFirmContactInstance?.ContactId; }
			}

		/// <summary>
		/// Loads an existing contact and its firm, then switches the form to edit mode. It returns
		/// false if either lookup gives null or anything throws. Because this sets _mFormState, the
		/// later Load event skips the new-record setup.
		/// </summary>
		public bool LoadContact(int pContactId)
			{
			var bret = true;

			try
				{
				_mLawFirmContactInstance = _ralsaRex.GetLawFirmContact(pContactId);
				if (_mLawFirmContactInstance == null)
					bret = false;

				if (_mLawFirm == null)
					_mLawFirm = _ralsaRex.GetLawFirm(ClientId, true);
				if (_mLawFirm == null)
					bret = false;

				if (bret)
					{
					// Resolve the linked online user so a later save can tell whether the primary
					// email still matches it.
					if (_mLawFirmContactInstance.MappedUserId != null)
						{
						try
							{
							var psUser =
								_mbUser.GetUserById(_mLawFirmContactInstance.MappedUserId.Value);
							if (psUser.UserId != null)
								_mAssignedUser = new ProcessOrganizerUserItem
									{
									Email = psUser.Email,
									FirstName = psUser.FirstName,
									LastName = psUser.LastName,
									UserId = psUser.UserId.Value,
									UserName = psUser.UserName
									};
							}
						catch
							{
							// A failed user lookup leaves no assigned user. If online access stays
							// on, the next save will look up or create a user by email.
							_mAssignedUser = null;
							}
						}
					else
						_mAssignedUser = null;

					// ConfigureForm may lower this to read-only or no-access, depending on the
					// user's permissions.
					ConfigureForm(MbFormState.EditRecord, false);
					UpdateFormFieldsFromInstance();
					// Filling the controls fires their change events, which mark the form dirty,
					// so the flag is reset here.
					MarkFormClean();
					}
				}
			catch
				{
				bret = false;
				}

			return bret;
			}

		public FrmMaintContactDetail(int pClientId)
			{
			// The designer code must run first, because every statement below touches its
			// controls.
			InitializeComponent();
			ClientId = pClientId;
			_ralsaRex = new RalsaRex(MbApplication.MUser.UserName,
				MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
			_mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName,
				MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
			_mbUser = new MbUser(MbApplication.MUser.UserName,
				MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

			// Overrides the designer setting so the state dropdown accepts only text that matches
			// an item.
			ddlState.LimitToText = true;

			// Shortcuts: Ctrl+Q closes, Ctrl+S saves, and Ctrl+Shift+S saves and closes.
			cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
			cmdClose.ToolTipText = "Ctrl-q";

			cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
			cmdSave.ToolTipText = "Ctrl-s";

			cmdSaveAndClose.Shortcuts.Add(new RadShortcut((Keys.Control | Keys.Shift), Keys.S));
			cmdSaveAndClose.ToolTipText = "Ctrl-s";
			}

		private void FrmContactMaintenanceLoad(object sender, EventArgs e)
			{
			if (MbApplication.MUser == null)
				Close();

			LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
				new MbCustomProvider();

			// The firm is always fetched again here, even if LoadContact already fetched it.
			_mLawFirm = _ralsaRex.GetLawFirm(ClientId, true);

			if (_mLawFirm == null)
				{
				RadMessageBox.SetThemeName(MbApplication.AppTheme);
				RadMessageBox.Show("The client/firm information in not available.  Please " +
				                    "check your network connection and try again.  If this " +
				                    "problem persists, please contact your supervisor.",
					"NEW CONTACT", MessageBoxButtons.OK, RadMessageIcon.Error);
				// Setting DialogResult on a modal form closes it, so the form never opens without
				// firm data.
				DialogResult = DialogResult.Cancel;
				return;
				}

			// None means LoadContact was not called, so this becomes a new record, if the user is
			// allowed to create one.
			if (_mFormState == MbFormState.None)
				{
				ConfigureForm(_mFormState, true);
				if (_mFormState == MbFormState.NewRecord)
					{
					// Runs after ConfigureForm has split ContactName into the name fields. Only
					// address, phone, fax, country, state and the active flag are copied, so the
					// names survive.
					CopyFirmInfoToContact();
					UpdateFormFieldsFromInstance();
					}
				}

			// Clears the dirty flag that was raised while the controls were being filled.
			MarkFormClean();
			}

		/// <summary>
		/// Copies the firm's address, phone, fax, country and state into the record, creating the
		/// record first if it is missing. The contact is marked active.
		/// </summary>
		private void CopyFirmInfoToContact()
			{
			if (_mLawFirmContactInstance == null)
				_mLawFirmContactInstance = new LawFirmContact();
			_mLawFirmContactInstance.ClientId = ClientId;
			_mLawFirmContactInstance.Address1 = _mLawFirm.Address1;
			_mLawFirmContactInstance.Address2 = _mLawFirm.Address2;
			_mLawFirmContactInstance.City = _mLawFirm.City;
			_mLawFirmContactInstance.Country = _mLawFirm.Country;
			_mLawFirmContactInstance.Fax = _mLawFirm.Fax;
			_mLawFirmContactInstance.Phone = _mLawFirm.Phone;
			_mLawFirmContactInstance.StateId = _mLawFirm.StateId;
			_mLawFirmContactInstance.ZipCode = _mLawFirm.ZipCode;
			_mLawFirmContactInstance.IsActive = true;
			}

		/// <summary>
		/// Applies a form mode after checking the matching activity code in the user's permissions.
		/// Edit falls back to read-only, and read-only or new falls back to no-access, each through
		/// a recursive call. The final block runs only when the requested state itself is
		/// no-access. pRefreshLookups controls whether the state list is fetched again.
		/// </summary>
		private void ConfigureForm(MbFormState pFormStateToSet, bool pRefreshLookups)
			{
			if (pFormStateToSet == MbFormState.None)
				{
				var secactivity =
				MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-CLIENT");
				if (secactivity == null)
					{
					_mFormState = MbFormState.NoaccessRecord;
					RadMessageBox.SetThemeName(MbApplication.AppTheme);
					RadMessageBox.Show(
						"You do not have permission to create a new client contact.  " +
								   "Please contact your manager or supervisor.",
						"NEW CLIENT SECURITY",
						MessageBoxButtons.OK, RadMessageIcon.Error);
					// The recursive call disables and clears the form. After it returns, this
					// outer call exits at the no-access check, because its own argument is None.
					ConfigureForm(_mFormState, false);
					}
				else
					{
					// ClearForm replaces the record, so the name split below writes into a fresh
					// record.
					ClearForm();

					if (_mContactName != null)
						{
						// Splits at the first space. For "ab cd ef" the index is 2, giving first
						// name "ab" and last name "cd ef". "ab" alone sets only the first name,
						// and "ab " leaves the last name unset because 3 is not less than the
						// length 3.
						var inxSpace = _mContactName.IndexOf(' ');

						if (inxSpace == -1)
							_mLawFirmContactInstance.FirstName = _mContactName;
						else
							{
							_mLawFirmContactInstance.FirstName = _mContactName.Substring(0, inxSpace);
							if ((inxSpace + 1) < _mContactName.Length)
								_mLawFirmContactInstance.LastName = _mContactName.Substring(inxSpace + 1);
							}
						}

					EnableFields();
					LoadStates(pRefreshLookups);
					chkIsActive.Checked = true;

					MarkFormClean();
					// The state is set after MarkFormClean, and Load checks it to decide whether
					// to copy firm data.
					_mFormState = MbFormState.NewRecord;
					}
				}

			if (pFormStateToSet == MbFormState.EditRecord)
				{
				var secactivity =
				MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-CLIENT");
				if (secactivity == null)
					{
					_mFormState = MbFormState.ReadonlyRecord;
					// Without edit permission the form drops to read-only, which in turn needs
					// view permission.
					ConfigureForm(_mFormState, false);
					}
				else
					{
					EnableFields();
					LoadStates(pRefreshLookups);
					_mFormState = MbFormState.EditRecord;
					}
				}

			if (pFormStateToSet == MbFormState.ReadonlyRecord)
				{
				var secactivity =
				MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-CLIENT");
				if (secactivity == null)
					{
					_mFormState = MbFormState.NoaccessRecord;

					RadMessageBox.SetThemeName(MbApplication.AppTheme);
					RadMessageBox.Show(
						"You do not have permission to edit or view a client contact.  " +
								   "Please contact your manager or supervisor.",
						"VIEW CLIENT SECURITY",
						MessageBoxButtons.OK, RadMessageIcon.Error);
					ConfigureForm(_mFormState, false);
					}
				else
					{
					DisableFields();
					LoadStates(pRefreshLookups);
					_mFormState = MbFormState.ReadonlyRecord;
					}
				}

			// Only a direct request for no-access reaches the lock-down below. Other states have
			// already finished above.
			if (pFormStateToSet != MbFormState.NoaccessRecord)
				return;

			DisableFields();
			ClearForm();
			MarkFormClean();

			_mFormState = MbFormState.NoaccessRecord;
			}

		/// <summary>
		/// Sets the field values to the values of the current instance.
		/// </summary>
		/// <returns>A flag indicating success for setting form fields from an instance.</returns>
		private bool UpdateFormFieldsFromInstance()
			{
			// Returns false only when the record's StateId cannot be found in the state list, even
			// after a refresh from the service.
			var bret = true;
			if (_mLawFirmContactInstance == null)
				{
				_mLawFirmContactInstance = new LawFirmContact
					{
					ClientId = ClientId
					};
				_mAssignedUser = null;
				}
			if (_mLawFirm == null)
				_mLawFirm = _ralsaRex.GetLawFirm(ClientId, true);

			// The firm is fetched here if it is still missing, and the label shows a fallback text
			// if the fetch returns null.
			lblClientName.Text = _mLawFirm != null ? "Client: " + _mLawFirm.Name : "Unknown Firm";

			txtFirstName.Text = _mLawFirmContactInstance.FirstName;
			txtLastName.Text = _mLawFirmContactInstance.LastName;
			txtAddressLine1.Text = _mLawFirmContactInstance.Address1;
			txtAddressLine2.Text = _mLawFirmContactInstance.Address2;
			txtCity.Text = _mLawFirmContactInstance.City;
			txtFax.Value = _mLawFirmContactInstance.Fax;
			txtPhone.Value = _mLawFirmContactInstance.Phone;
			txtZipCode.Text = _mLawFirmContactInstance.ZipCode;
			chkIsActive.Checked = _mLawFirmContactInstance.IsActive;
			chkIsDefault.Checked = _mLawFirmContactInstance.IsDefault;
			chkAllowWebSite.Checked = _mLawFirmContactInstance.AllowWebAccess;
			chkAutoInvoice.Checked = _mLawFirmContactInstance.AutoInvoice;

			// Only the first two email entries are shown: index 0 is the primary address and index
			// 1 the alternate. Controls for missing entries keep whatever they held before.
			if (_mLawFirmContactInstance.EmailAddresses != null)
				{
				if (_mLawFirmContactInstance.EmailAddresses.Length > 0)
					{
					txtEmail.Text = _mLawFirmContactInstance.EmailAddresses[0].Email;
					chkEmailAffidavit.Checked = _mLawFirmContactInstance.EmailAddresses[0].EmailAffidavit;
					chkEmailInvoice.Checked = _mLawFirmContactInstance.EmailAddresses[0].EmailInvoice;
					chkEmailStatement.Checked = _mLawFirmContactInstance.EmailAddresses[0].EmailStatement;
					}
				if (_mLawFirmContactInstance.EmailAddresses.Length > 1)
					{
					txtAlternateEmail.Text = _mLawFirmContactInstance.EmailAddresses[1].Email;
					chkAltEmailAffidavit.Checked =
					_mLawFirmContactInstance.EmailAddresses[1].EmailAffidavit;
					chkAltEmailInvoice.Checked =
					_mLawFirmContactInstance.EmailAddresses[1].EmailInvoice;
					chkAltEmailStatement.Checked =
					_mLawFirmContactInstance.EmailAddresses[1].EmailStatement;
					}
				}

			// This is a fallback. A matched state below overwrites it with that state's country.
			lblCountryName.Text = _mLawFirmContactInstance.Country;

			if (_mLawFirmContactInstance.StateId != null)
				{
				var bout = false;
				// The dropdown lists only active states, so an inactive state stored on the record
				// will not be found in this loop.
				foreach (var item in ddlState.Items)
					{
					if (item.Value.Equals(_mLawFirmContactInstance.StateId))
						{
						item.Selected = true;
						var stItem = item.DataBoundItem as StateItem;
						if (stItem != null)
							lblCountryName.Text = stItem.Country;
						bout = true;
						break;
						}
					}

				if (!bout)
					{
					// The cached list still holds inactive states, so the dropdown is rebound to
					// include this one. If it is missing even there, the list is fetched again
					// before giving up.
					var xFind =
						_mLkupLstStates.Find(s => s.StateId == _mLawFirmContactInstance.StateId);
					if (xFind != null)
						ReloadStateAndSelect(xFind);
					else
						{
						LoadStates(true);
						xFind = _mLkupLstStates.Find(s => s.StateId == _mLawFirmContactInstance.StateId);
						if (xFind != null)
							ReloadStateAndSelect(xFind);
						else
							bret = false;
						}
					}
				}

			return bret;
			}

		/// <summary>
		/// Loads the state information in the form based on whether the lookup values have
		/// been populated or new values should be retrieved from the data source.
		/// </summary>
		/// <param name="bRefresh">A flag indicating whether new values should be loaded.</param>
		private void LoadStates(bool bRefresh)
			{
			// Without a refresh, an existing cache is kept and the dropdown binding is left as it
			// was.
			if (!bRefresh && _mLkupLstStates != null)
				return;

			_mLkupLstStates = _ralsaRex.ListStates();
			var xFind = new StateItem
				{
				StateName = "",
				StateId = -1,
				IsActive = true
				};

			// The blank entry with StateId -1 lets the user choose no state. Its empty name sorts
			// it first in the ordered binding below.
			_mLkupLstStates.Insert(0, xFind);

			// Clearing the source first forces the dropdown to rebind even when the new source is
			// built from the same list.
			ddlState.DataSource = null;
			ddlState.DataSource =
				_mLkupLstStates.Where(s => s.IsActive == true).OrderBy(s => s.StateName);
			ddlState.DisplayMember = "StateName";
			ddlState.ValueMember = "StateId";
			}

		/// <summary>
		/// Rebinds the dropdown to the active states plus the given state, keeping list order with
		/// no sort, and selects that state. It returns whether the state was found and selected.
		/// </summary>
		private bool ReloadStateAndSelect(StateItem xFind)
			{
			var bret = false;
			ddlState.DataSource = null;
			ddlState.DataSource =
				_mLkupLstStates.Where(s => s.IsActive == true || s.StateId == xFind.StateId);
			ddlState.DisplayMember = "StateName";
			ddlState.ValueMember = "StateId";
			foreach (var sitem in ddlState.Items)
				{
				if (sitem.Value.Equals(xFind.StateId))
					{
					sitem.Selected = true;
					bret = true;
					lblCountryName.Text = xFind.Country;
					break;
					}
				}
			return bret;
			}

		/// <summary>
		/// Copies every control back into the record, creating the record if needed. It always
		/// leaves exactly two email entries when there were none or one, and it decides whether
		/// saving must find or create an online user.
		/// </summary>
		private void UpdateInstanceFromFromFields()
			{
			if (_mLawFirmContactInstance == null)
				{
				_mLawFirmContactInstance = new LawFirmContact
					{
					ClientId = ClientId
					};
				_mAssignedUser = null;
				}

			_mLawFirmContactInstance.FirstName = txtFirstName.Text;
			_mLawFirmContactInstance.LastName = txtLastName.Text;
			_mLawFirmContactInstance.Address1 = txtAddressLine1.Text;
			_mLawFirmContactInstance.Address2 = txtAddressLine2.Text;
			_mLawFirmContactInstance.City = txtCity.Text;
			_mLawFirmContactInstance.Fax = txtFax.Value?.ToString();
			_mLawFirmContactInstance.Phone = txtPhone.Value?.ToString();
			_mLawFirmContactInstance.ZipCode = txtZipCode.Text;
			_mLawFirmContactInstance.IsActive = chkIsActive.Checked;
			_mLawFirmContactInstance.IsDefault = chkIsDefault.Checked;
			_mLawFirmContactInstance.Country = lblCountryName.Text;
			_mLawFirmContactInstance.AllowWebAccess = chkAllowWebSite.Checked;
			_mLawFirmContactInstance.AutoInvoice = chkAutoInvoice.Checked;
			// Normalizes the email array to two slots. Null or empty gives two new entries, and a
			// single entry is kept as slot 0 with a new slot 1. Arrays of two or more are left in
			// place.
			if (_mLawFirmContactInstance.EmailAddresses == null || _mLawFirmContactInstance.EmailAddresses.Length == 0)
				{
				_mLawFirmContactInstance.EmailAddresses = new EmailLinkItem[2];
				_mLawFirmContactInstance.EmailAddresses[0] = new EmailLinkItem();
				_mLawFirmContactInstance.EmailAddresses[1] = new EmailLinkItem();
				}
			if (_mLawFirmContactInstance.EmailAddresses.Length == 1)
				{
				var xOldEmail = _mLawFirmContactInstance.EmailAddresses[0];
				_mLawFirmContactInstance.EmailAddresses = new EmailLinkItem[2];
				_mLawFirmContactInstance.EmailAddresses[0] = xOldEmail;
				_mLawFirmContactInstance.EmailAddresses[1] = new EmailLinkItem();
				}
			// Slot 0 is always the default address with OrderId 1, and slot 1 is the alternate
			// with OrderId 2. Both are marked active and have their other flags cleared.
			_mLawFirmContactInstance.EmailAddresses[0].OrderId = 1;
			_mLawFirmContactInstance.EmailAddresses[0].Email = txtEmail.Text;
			_mLawFirmContactInstance.EmailAddresses[0].EmailAffidavit = chkEmailAffidavit.Checked;
			_mLawFirmContactInstance.EmailAddresses[0].EmailInvoice = chkEmailInvoice.Checked;
			_mLawFirmContactInstance.EmailAddresses[0].EmailStatement = chkEmailStatement.Checked;
			_mLawFirmContactInstance.EmailAddresses[0].IsDefault = true;
			_mLawFirmContactInstance.EmailAddresses[0].EmailOther1 = false;
			_mLawFirmContactInstance.EmailAddresses[0].EmailOther2 = false;
			_mLawFirmContactInstance.EmailAddresses[0].EmailOther3 = false;
			_mLawFirmContactInstance.EmailAddresses[0].IsActive = true;
			_mLawFirmContactInstance.EmailAddresses[1].OrderId = 2;
			_mLawFirmContactInstance.EmailAddresses[1].Email = txtAlternateEmail.Text;
			_mLawFirmContactInstance.EmailAddresses[1].EmailAffidavit = chkAltEmailAffidavit.Checked;
			_mLawFirmContactInstance.EmailAddresses[1].EmailInvoice = chkAltEmailInvoice.Checked;
			_mLawFirmContactInstance.EmailAddresses[1].EmailStatement = chkAltEmailStatement.Checked;
			_mLawFirmContactInstance.EmailAddresses[1].IsDefault = false;
			_mLawFirmContactInstance.EmailAddresses[1].EmailOther1 = false;
			_mLawFirmContactInstance.EmailAddresses[1].EmailOther2 = false;
			_mLawFirmContactInstance.EmailAddresses[1].EmailOther3 = false;
			_mLawFirmContactInstance.EmailAddresses[1].IsActive = true;

			_mCreateNewUserForProcessServer = false;
			// With online access on, the existing link is kept only when the linked user's email
			// equals the primary email, ignoring case. Any other case clears the link and flags a
			// new user. With access off, the link is removed.
			if (chkAllowWebSite.ToggleState == ToggleState.On)
				{
				// see if the user email matches the assigned user
				if (_mAssignedUser != null)
					{
					if (_mAssignedUser.Email.Equals(txtEmail.Text, StringComparison.CurrentCultureIgnoreCase))
						{
						_mLawFirmContactInstance.MappedUserId = _mAssignedUser.UserId;
						}
					else
						{
						// mark as new user
						_mCreateNewUserForProcessServer = true;
						_mLawFirmContactInstance.MappedUserId = null;
						}
					}
				else
					{
					// mark as new user
					_mCreateNewUserForProcessServer = true;
					_mLawFirmContactInstance.MappedUserId = null;
					}
				}
			else
				{
				_mLawFirmContactInstance.MappedUserId = null;
				}

			// Selecting the blank entry stores StateId -1. With no selection at all, the record
			// keeps its previous StateId.
			if (ddlState.SelectedItem != null)
				_mLawFirmContactInstance.StateId =
					((StateItem) ddlState.SelectedItem.DataBoundItem).StateId;
			}

		/// <summary>
		/// Enables the controls on the form to allow editing of the form fields.
		/// </summary>
		private void EnableFields()
			{
			// Enables every input and all three commands. Read-only mode reverses this through
			// DisableFields.
			txtFirstName.Enabled = true;
			txtLastName.Enabled = true;
			txtEmail.Enabled = true;
			txtAddressLine1.Enabled = true;
			txtAddressLine2.Enabled = true;
			txtCity.Enabled = true;
			txtFax.Enabled = true;
			txtPhone.Enabled = true;
			txtZipCode.Enabled = true;
			chkIsActive.Enabled = true;
			chkIsDefault.Enabled = true;
			ddlState.Enabled = true;
			chkAllowWebSite.Enabled = true;
			txtAlternateEmail.Enabled = true;
			chkAutoInvoice.Enabled = true;
			chkAltEmailAffidavit.Enabled = true;
			chkAltEmailInvoice.Enabled = true;
			chkEmailAffidavit.Enabled = true;
			chkEmailInvoice.Enabled = true;
			chkEmailStatement.Enabled = true;
			chkAltEmailStatement.Enabled = true;

			cmdSave.Enabled = true;
			cmdSaveAndClose.Enabled = true;
			cmdClose.Enabled = true;
			}

		/// <summary>
		/// Makes the fields on the form readonly.
		/// </summary>
		private void DisableFields()
			{
			// Disables every input and both save commands, but keeps Close enabled so a read-only
			// or no-access form can still be left.
			chkIsDefault.Enabled = false;
			txtFirstName.Enabled = false;
			txtLastName.Enabled = false;
			txtEmail.Enabled = false;
			txtAddressLine1.Enabled = false;
			txtAddressLine2.Enabled = false;
			txtCity.Enabled = false;
			txtFax.Enabled = false;
			txtPhone.Enabled = false;
			txtZipCode.Enabled = false;
			chkIsActive.Enabled = false;
			chkAllowWebSite.Enabled = false;
			ddlState.Enabled = false;
			cmdSave.Enabled = false;
			cmdSaveAndClose.Enabled = false;
			chkAutoInvoice.Enabled = false;
			chkAltEmailAffidavit.Enabled = false;
			chkAltEmailInvoice.Enabled = false;
			chkEmailAffidavit.Enabled = false;
			chkEmailInvoice.Enabled = false;
			chkEmailStatement.Enabled = false;
			chkAltEmailStatement.Enabled = false;

			cmdClose.Enabled = true;
			}

		/// <summary>
		/// Clears out the red label color for required fields.
		/// </summary>
		private void ClearRequiredFields()
			{
			RequiredMarkUpOff(lblFirstName);
			RequiredMarkUpOff(lblLastName);
			RequiredMarkUpOff(lblEmail);
			}

		/// <summary>
		/// Sets the red label color for the required fields.
		/// </summary>
		private void SetRequiredFields()
			{
			// First and last name are always required. Email is required only while online access
			// is on, which matches ValidateForSave.
			RequiredMarkUpOn(txtFirstName, lblFirstName);
			RequiredMarkUpOn(txtLastName, lblLastName);
			if (chkAllowWebSite.Checked)
				RequiredMarkUpOn(txtEmail, lblEmail);
			}

		/// <summary>
		/// Applies the required background color to label controls as required.
		/// </summary>
		/// <param name="pTextToCheck">A text box control which contains a value to check.</param>
		/// <param name="pLabelToMark">
		/// A label control which needs to be updated with the required indicator.
		/// </param>
		private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
			{
			// The asterisk is appended only once. For example, "First Name:" becomes "First
			// Name:*" and stays that way on a second failed save.
			if (pTextToCheck.Text.Trim().Length == 0)
				{
				if (!pLabelToMark.Text.EndsWith("*"))
					pLabelToMark.Text = pLabelToMark.Text + "*";
				pLabelToMark.ForeColor = Colors.Red;
				}
			else
				RequiredMarkUpOff(pLabelToMark);
			}

		/// <summary>
		/// Removes required background color to label controls.
		/// </summary>
		/// <param name="pLabelToMark">
		/// A label control which was possibly marked as required and needs to be cleared.
		/// </param>
		private void RequiredMarkUpOff(RadLabel pLabelToMark)
			{
			// Removes every asterisk from the label text and restores black.
			pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
			pLabelToMark.ForeColor = Colors.Black;
			}

		/// <summary>
		/// Clears out the instance and all the form fields.
		/// </summary>
		private void ClearForm()
			{
			// Starts a blank record for the same client and drops the user link before the
			// controls are refreshed from it.
			_mLawFirmContactInstance = new LawFirmContact
				{
				ClientId = ClientId
				};
			_mAssignedUser = null;
			ClearRequiredFields();
			UpdateFormFieldsFromInstance();
			}

		/// <summary>
		/// Validates that all the required fields were entered prior to saving the record.
		/// </summary>
		/// <returns>A flag indicating success of the validation check.</returns>
		private bool ValidateForSave()
			{
			var bret = true;

			// Whitespace-only values count as empty because of Trim.
			if (txtFirstName.Text.Trim().Length == 0)
				bret = false;
			if (txtLastName.Text.Trim().Length == 0)
				bret = false;
			if (chkAllowWebSite.Checked && txtEmail.Text.Trim().Length == 0)
				bret = false;
			return bret;
			}

		/// <summary>
		/// Updates instance information from the form fields and then saves the record to the
		/// database.
		/// </summary>
		private void CmdSaveClick(object sender, EventArgs e)
			{
			// An unchanged form is not sent to the service.
			if (_mFormIsDirty)
				{
				SaveContactRecord();
				}
			}

		/// <summary>
		/// Saves the current contact record which was built from the form fields and
		/// updates the form back to edit mode.
		/// </summary>
		/// <returns>A flag indicating success for the save.</returns>
		private bool SaveContactRecord()
			{
			// Returns true only when the service reports success. Validation failures, user-link
			// failures, concurrency conflicts and exceptions all return false after a message.
			bool bret = false;

			if (ValidateForSave() == false)
				{
				SetRequiredFields();
				RadMessageBox.SetThemeName(MbApplication.AppTheme);
				RadMessageBox.Show(
					"The fields marked in red need to be filled prior to a save.  Please " +
								   "complete the form before saving.", "Client Validation", MessageBoxButtons.OK,
					RadMessageIcon.Error);
				}
			else
				{
				// This also sets _mCreateNewUserForProcessServer, which the next check depends on.
				UpdateInstanceFromFromFields();

				if (_mCreateNewUserForProcessServer)
					{
					// check to see if the email is already used
					try
						{
						// Users are looked up by user name, and CreateClientUser sets the user
						// name to the primary email.
						var psUser = _mbUser.GetUserByName(_mLawFirmContactInstance.EmailAddresses[0].Email);
						// An existing user without the Client User role gets that role added
						// before being linked. A user who already has it is linked directly.
						if (psUser.Roles.FirstOrDefault(s => s.RoleName.Equals("Client User", StringComparison.CurrentCultureIgnoreCase)) == null)
							{
							// add Client User role to the user
							var xrole = _mbUser.GetPoRoles().FirstOrDefault(s => s.RoleName.
																				  Equals("Client User", StringComparison.CurrentCultureIgnoreCase));
							if (xrole != null)
								{
								if (psUser.UserId != null)
									{
									if (_mbUser.SaveRole(psUser.UserId.Value, xrole.RoleId) !=
									    ProcessOrganizerErrorCode.Success)
										{
										RadMessageBox.SetThemeName(MbApplication.AppTheme);
										RadMessageBox.Show(
											"The client contact record could not be updated because the " +
											"Client User role could not be added to the user. " +
											"Please contact your administrator.",
											"Client Contact Save",
											MessageBoxButtons.OK,
											RadMessageIcon.Error);
										return false;
										}
									}
								else
									{
									RadMessageBox.SetThemeName(MbApplication.AppTheme);
									RadMessageBox.Show(
										"User identifier is missing.  The client contact record could not be updated. " +
										"Please contact your administrator.",
										"Client Contact Save",
										MessageBoxButtons.OK,
										RadMessageIcon.Error);
									return false;
									}

								_mLawFirmContactInstance.MappedUserId = psUser.UserId;
								}
							else
								{
								RadMessageBox.SetThemeName(MbApplication.AppTheme);
								RadMessageBox.Show(
									"The client contact record can not be updated becaues the Client User role cannot be found. " +
									"Please contact your administrator.",
									"Client Contact Save",
									MessageBoxButtons.OK,
									RadMessageIcon.Error);
								return false;
								}
							}
						else
							{
							if (psUser.UserId != null)
								{
								_mAssignedUser = new ProcessOrganizerUserItem
									{
									UserId = psUser.UserId.Value,
									Email = psUser.Email,
									FirstName = psUser.FirstName,
									LastName = psUser.LastName,
									UserName = psUser.UserName
									};
								}
							// The link is written to MappedUserId before the contact is saved, so
							// the contact record and the user stay paired.
							_mLawFirmContactInstance.MappedUserId = _mAssignedUser.UserId;
							}
						}
					catch
						{
						// assume the user is not there...insert the user
						var xNewUser = CreateClientUser();
						if (xNewUser != null)
							{
							if (xNewUser.UserId != null)
								{
								_mAssignedUser = new ProcessOrganizerUserItem
									{
									UserId = xNewUser.UserId.Value,
									Email = xNewUser.Email,
									FirstName = xNewUser.FirstName,
									LastName = xNewUser.LastName,
									UserName = xNewUser.UserName
									};
								}
							_mLawFirmContactInstance.MappedUserId = _mAssignedUser.UserId;
							}
						else
							{
							RadMessageBox.SetThemeName(MbApplication.AppTheme);
							RadMessageBox.Show(
								"Unable to create the online access for the process server.  " +
								"Information has not been saved. " +
								"Please contact your administrator.",
								"Process Server Save",
								MessageBoxButtons.OK,
								RadMessageIcon.Error);
							return false;
							}
						}
					}

				try
					{
					// Passed by reference, so the instance may be replaced by the record the
					// service returns.
					var xRet = _mbMaintenance.SaveLawFirmContact(ref _mLawFirmContactInstance);
					switch (xRet.ErrorCode)
						{
						case ProcessOrganizerErrorCode.Success:
							bret = true;

							// Re-applies edit mode, so a new record becomes an edit of the saved
							// one, still subject to permissions.
							ConfigureForm(MbFormState.EditRecord, false);
							MarkFormClean();
							break;

						case ProcessOrganizerErrorCode.RecordChanged:
							RadMessageBox.SetThemeName(MbApplication.AppTheme);
							RadMessageBox.Show("Another user has updated this " +
							                   "contact prior to your save.  The updated contact will " +
							                   "be reloaded.  Please make your changes again.",
								"Client Save", MessageBoxButtons.OK, RadMessageIcon.Error);

							// ReSharper disable once PossibleInvalidOperationException
							LoadContact(ContactId.Value);
							// LoadContact replaces the record and the controls with the stored
							// version, discarding the user's edits.
							break;

						default:
							string xErr = null;
							// A service message stored under the ERRORMSG key is shown in place of
							// the generic text when it is a string.
							if (xRet.PropertyBag != null)
								{
								if (xRet.PropertyBag.ContainsKey("ERRORMSG"))
									xErr = xRet.PropertyBag["ERRORMSG"] as string;
								}
							if (xErr != null)
								{
								RadMessageBox.SetThemeName(MbApplication.AppTheme);
								RadMessageBox.Show(xErr, "Contact Save", MessageBoxButtons.OK,
									RadMessageIcon.Error);
								}
							else
								{
								RadMessageBox.SetThemeName(MbApplication.AppTheme);
								RadMessageBox.Show(
									"The saving of the data encountered an error.  " +
									"Please try again or contact your administrator.", "Client Save",
									MessageBoxButtons.OK,
									RadMessageIcon.Error);
								}
							break;
						}
					}
				catch (Exception)
					{
					RadMessageBox.SetThemeName(MbApplication.AppTheme);
					RadMessageBox.Show(
						"The saving of the data encountered an error.  " +
						"Please try again or contact your administrator.", "Client Save",
						MessageBoxButtons.OK,
						RadMessageIcon.Error);
					}
				}

			return bret;
			}

		/// <summary>
		/// Builds a user from the form with the primary email as both user name and email, and with
		/// only the Client User role. It returns the saved user, or null if the role is missing,
		/// the save fails or anything throws.
		/// </summary>
		private ProcessOrganizerUser CreateClientUser()
			{
			try
				{
				var xUser = new ProcessOrganizerUser
					{
					Comment = "Autocreated by Process Server Maintenance",
					Culture = "US",
					FirstName = txtFirstName.Text,
					IsActive = chkIsActive.Checked,
					Language = "en",
					LastName = txtLastName.Text,
					UserName = txtEmail.Text,
					Email = txtEmail.Text
					};
				var xRoles = new List<ProcessOrganizerUserRole>();
				var xrole = _mbUser.GetPoRoles().FirstOrDefault(s => s.RoleName.
													  Equals("Client User", StringComparison.CurrentCultureIgnoreCase));
				if (xrole != null)
					{
					var xpor = new ProcessOrganizerUserRole
						{
						RoleId = xrole.RoleId,
						RoleName = xrole.RoleName,
						IsRoleSet = true
						};
					xRoles.Add(xpor);
					}
				else
					return null;

				xUser.Roles = xRoles.ToArray();

				// update user preferences
				var sb = xUser.Preferences;
				// UpdatePreference takes the preferences by reference, so each result is assigned
				// back before the next key is set. Both search preferences are set to ByCode.
				MbApplication.MUser.UpdatePreference("ClientSearch", new[] {"ByCode"}, ref sb);
				xUser.Preferences = sb;
				sb = xUser.Preferences;
				MbApplication.MUser.UpdatePreference("CourtSearch", new[] {"ByCode"}, ref sb);
				xUser.Preferences = sb;

				if (_mbUser.SaveUser(ref xUser) == ProcessOrganizerErrorCode.Success)
					return xUser;
				}
			catch
				{
				}
			return null;
			}

		/// <summary>
		/// Shared by every text, masked and dropdown control. Filling the controls from code fires
		/// it too, which is why the loaders call MarkFormClean afterward.
		/// </summary>
		private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
			{
			MarkFormAsDirty();
			}

		private void DdlStateSelectedIndexChanged(object sender,
			PositionChangedEventArgs e)
			{
			// The country label follows the selected state, and it is saved into the record's
			// Country. With no selection the label is blank.
			if (ddlState.SelectedIndex != -1 && ddlState.SelectedItem != null)
				{
				var stateInfo = ddlState.SelectedItem.DataBoundItem as StateItem;
				if (stateInfo != null)
					{
					lblCountryName.Text = stateInfo.Country;
					}
				}
			else
				{
				lblCountryName.Text = "";
				}
			}

		private void MarkFormClean()
			{
			_mFormIsDirty = false;
			// Hides the Modified indicator in the status strip, and MarkFormAsDirty shows it.
			lblEditStatus.Visibility = ElementVisibility.Hidden;
			}

		private void MarkFormAsDirty()
			{
			_mFormIsDirty = true;
			lblEditStatus.Visibility = ElementVisibility.Visible;
			}

		/// <summary>
		/// Handles the save and close button.  Saves the contact if it was changed and
		/// closes the form when the save succeeds.
		/// </summary>
		private void CmdSaveAndCloseClick(object sender, EventArgs e)
			{
			// first save the contact
			if (_mFormIsDirty)
				{
				// Setting DialogResult closes the modal form. After a successful save the form is
				// clean, so FormClosing does not prompt.
				if (SaveContactRecord())
					DialogResult = DialogResult.OK;
				}
			else
				DialogResult = DialogResult.OK;
			}

		/// <summary>
		/// Handles the close button and allows the form to close without
		/// any other action.
		/// </summary>
		private void CmdCloseClick(object sender, EventArgs e)
			{
			// Closing goes through FormClosing, which still asks about unsaved changes.
			DialogResult = DialogResult.OK;
			}

		private void FrmContactMaintenanceFormClosing(object sender, FormClosingEventArgs e)
			{
			if (_mFormIsDirty)
				{
				// Yes saves and stays open if the save fails, No closes and discards the changes,
				// and Cancel keeps the form open.
				var xDr = RadMessageBox.Show(
					"You have made some changes to the contact record.  Do you want to save before closing?",
					"Save Contact Record", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

				if (xDr == DialogResult.Cancel)
					e.Cancel = true;
				else if (xDr == DialogResult.Yes)
					{
					var bret = SaveContactRecord();
					if (bret == false)
						e.Cancel = true;
					}
				}
			}

		/// <summary>
		/// Turning the contact inactive switches off and disables the default, online access, auto
		/// invoice and all email options. Turning it back on re-enables them but does not restore
		/// their values. Loading an inactive record can reach this handler too, when the check
		/// state changes.
		/// </summary>
		private void ChkIsActiveToggleStateChanged(object sender, StateChangedEventArgs args)
			{
			if (args.ToggleState == ToggleState.Off)
				{
				chkIsDefault.ToggleState = ToggleState.Off;
				chkIsDefault.Enabled = false;
				chkAllowWebSite.Enabled = false;
				// Switching online access off also fires its own handler, which removes the email
				// required mark.
				chkAllowWebSite.ToggleState = ToggleState.Off;
				chkAltEmailAffidavit.Enabled = false;
				chkAltEmailAffidavit.ToggleState = ToggleState.Off;
				chkAltEmailInvoice.Enabled = false;
				chkAltEmailInvoice.ToggleState = ToggleState.Off;
				chkAltEmailStatement.Enabled = false;
				chkAltEmailStatement.ToggleState = ToggleState.Off;
				chkAutoInvoice.Enabled = false;
				chkAutoInvoice.ToggleState = ToggleState.Off;
				chkEmailAffidavit.Enabled = false;
				chkEmailAffidavit.ToggleState = ToggleState.Off;
				chkEmailInvoice.Enabled = false;
				chkEmailInvoice.ToggleState = ToggleState.Off;
				chkEmailStatement.Enabled = false;
				chkEmailStatement.ToggleState = ToggleState.Off;
				}
			else
				{
				chkIsDefault.Enabled = true;
				chkAllowWebSite.Enabled = true;
				chkAltEmailAffidavit.Enabled = true;
				chkAltEmailInvoice.Enabled = true;
				chkAltEmailStatement.Enabled = true;
				chkAutoInvoice.Enabled = true;
				chkEmailAffidavit.Enabled = true;
				chkEmailInvoice.Enabled = true;
				chkEmailStatement.Enabled = true;
				}
			MarkFormAsDirty();
			}

		private void ChkAllowWebSiteToggleStateChanged(object sender, StateChangedEventArgs args)
			{
			MarkFormAsDirty();
			// Email is optional without online access, so its required mark is removed.
			if (args.ToggleState == ToggleState.Off)
				RequiredMarkUpOff(lblEmail);
			}

		private void chkDirty_ToggleStateChanged(object sender, StateChangedEventArgs args)
			{
			MarkFormAsDirty();
			}

		private void chkIsDefault_ToggleStateChanged(object sender, StateChangedEventArgs args)
			{
			MarkFormAsDirty();
			}
		}
	}
