/*
 * Saves the company security client record edited on this maintenance form and tracks whether the
 * form has unsaved changes. Text, toggle and selection handlers call MarkFormAsDirty, which does
 * nothing while _mFormIsLoading is set. The penalty and terms handlers also raise flags that
 * SaveSecurityClientRecord reads to offer updating open invoices from a chosen effective date.
 * SaveSecurityClientRecord validates the form, copies the fields into _mSecurityClientInstance,
 * saves through _mScProcess, then stores the returned versions and calls MarkFormClean. The memo
 * editor shares one text box among several note fields: each field is written back when the
 * selection is about to change and loaded once it has changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Net.Mail;
using System.Net.Security;
using System.Drawing;
using System.Drawing.Drawing2D;

using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

using MelviDex.PSClasses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using ListViewItem = System.Windows.Forms.ListViewItem;

namespace MelviDex.Maintenance
{
	public partial class FrmMaintCompany : QuataVo
	{

		#region Support Methods

		/// <summary>
		/// This method will update the memory instance with the fields on the form and save it
		/// </summary>
		/// <returns>bolean value indicating success or failure</returns>
		private bool SaveSecurityClientRecord()
		{
			var saveSuccessful = false;
			var bShowEmailError = false;

			// The ValidateForSave result is combined with the SMTP check below. An SMTP failure
			// shows its own message, so bShowEmailError suppresses the generic red-field message.
			var valid = ValidateForSave();


		    //  VALIDATE THE SMTP SETTINGS IF NOT USING DEFAULT SMTP OPTION.
		    //


		    if (chkDefaultSMTP.ToggleState == ToggleState.Off)
		    {
		        // When the default account is off, host, port, user name and password must all be
		        // non-blank. The port is not checked for format here.
		        if (string.IsNullOrWhiteSpace(txtSMTPHost.Text) || string.IsNullOrWhiteSpace(txtSMTPPort.Text) ||
		            string.IsNullOrWhiteSpace(txtSMTPUserName.Text) || string.IsNullOrWhiteSpace(txtSMTPPassword.Text))
		        {
		            RadMessageBox.SetThemeName(MbApplication.AppTheme);
		            RadMessageBox.Show("You selected not to use the Process Organizer email delivery account, but you failed to setup a valid SMTP account for your emails.  Please correct this issue.", "SMTP Configuration", MessageBoxButtons.OK, RadMessageIcon.Error);
		            // Switches to the email page so the user lands on the fields that need
		            // correcting.
		            viewPageAll.SelectedPage = pageEmail;
		            valid = false;
		            bShowEmailError = true;
		        }
		    }
		    
			if (!valid)
			{
				if (!bShowEmailError)
				{
					SetRequiredFields();
					RadMessageBox.SetThemeName(MbApplication.AppTheme);
					RadMessageBox.Show("The fields marked in red need to be filled prior to a save.  Please complete the form before saving.", "Client Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
				}
			}
			else
			{
				// Defaults to now and is passed to Save even when neither invoice-update flag ends
				// up set.
				DateTime? effectiveDate = DateTime.Now;
				var bUpdateAllOpenInvoices = false;
				var bUpdateAllOpenInvoicesTerms = false;

				// The three blocks cover penalty only, terms only, and both, so at most one prompt
				// appears. If the user answers Yes but cancels the calendar or returns no date,
				// the flags stay false and the save continues without updating invoices.
				if ((_mInvoiceDefaultsPenaltyChanged && !_mInvoiceDefaultsTermsChanged))
				{

					RadMessageBox.SetThemeName(MbApplication.AppTheme);
					var dvr = RadMessageBox.Show("The default interest rate has been changed.  Do you want to apply this change to the currently open invoices?", "Default Payment Percentage", MessageBoxButtons.YesNo, RadMessageIcon.Question);
					if (dvr == DialogResult.Yes)
					{

						using (var ndlg = new PopupCalendar())
						{
							if (ndlg.ShowDialog() == DialogResult.OK)
							{
								if (ndlg.EffectiveDate != null)
								{
									bUpdateAllOpenInvoices = true;
									effectiveDate = ndlg.EffectiveDate;
								}
							}
						}
					}
				}

				if ((!_mInvoiceDefaultsPenaltyChanged && _mInvoiceDefaultsTermsChanged))
				{

					RadMessageBox.SetThemeName(MbApplication.AppTheme);
					var dvr = RadMessageBox.Show("The default terms have been changed.  Do you want to apply this change to the currently open invoices?", "Default Payment Terms", MessageBoxButtons.YesNo, RadMessageIcon.Question);
					if (dvr == DialogResult.Yes)
					{
						using (var ndlg = new PopupCalendar())
						{
							if (ndlg.ShowDialog() == DialogResult.OK)
							{
								if (ndlg.EffectiveDate != null)
								{
									bUpdateAllOpenInvoicesTerms = true;
									effectiveDate = ndlg.EffectiveDate;
								}
							}
						}
					}
				}

				// The combined prompt sets both invoice-update flags from a single effective date.
				if ((_mInvoiceDefaultsPenaltyChanged && _mInvoiceDefaultsTermsChanged))
				{
					RadMessageBox.SetThemeName(MbApplication.AppTheme);
					var dvr = RadMessageBox.Show("The default interest rate and payment terms have been changed.  Do you want to apply this change to the currently open invoices?", "Default Payment Penalty and Terms", MessageBoxButtons.YesNo, RadMessageIcon.Question);
					if (dvr == DialogResult.Yes)
					{
						using (var ndlg = new PopupCalendar())
						{
							if (ndlg.ShowDialog() == DialogResult.OK)
							{
								if (ndlg.EffectiveDate != null)
								{
									bUpdateAllOpenInvoices = true;
									bUpdateAllOpenInvoicesTerms = true;
									effectiveDate = ndlg.EffectiveDate;
								}
							}
						}
					}
				}


				// Runs after the prompts and before Save, so the instance sent to the server holds
				// the current form values.
				UpdateInstanceFromFromFields();
				try
				{
					var sr = _mScProcess.Save(_mSecurityClientInstance, bUpdateAllOpenInvoices, bUpdateAllOpenInvoicesTerms, effectiveDate);

					if (sr.ErrorCode != ProcessOrganizerErrorCode.Success)
					{
						// On a concurrency conflict the record is reloaded and the form refilled,
						// which discards the user's edits. The method returns false, so the form
						// stays open.
						if (sr.ErrorCode == ProcessOrganizerErrorCode.ConcurrencyError)
						{
							RadMessageBox.SetThemeName(MbApplication.AppTheme);
							RadMessageBox.Show("The security client record has been updated by another user.  The security client record will be reloaded.  Please re-make your changes.", "Security Client Save", MessageBoxButtons.OK, RadMessageIcon.Error);
							_mSecurityClientInstance = _mScProcess.GetSecurityClient();
							UpdateFormFieldsFromInstance();
						}
						else
						{
							RadMessageBox.SetThemeName(MbApplication.AppTheme);
							RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Security Client Save", MessageBoxButtons.OK, RadMessageIcon.Error);
						}
						return saveSuccessful;
					}

					// Keeping the returned DataVersion lets the next save pass the server's
					// concurrency check. The instance is then published as the application-wide
					// security client.
					_mSecurityClientInstance.DataVersion = sr.DataVersion;
					MbApplication.MSecurityClient = _mSecurityClientInstance;
					foreach (var pDetails in _mSecurityClientInstance.OperatingStates)
					{
						// The PropertyBag is keyed by operating state id: for example, state 12
						// reads its profile id from "12" and its data version from "12DV".
						pDetails.SecurityClientProfileId = (int)sr.PropertyBag[pDetails.OperatingStateId.ToString()];
						pDetails.DataVersion = sr.PropertyBag[pDetails.OperatingStateId.ToString() + "DV"] as byte[];
					}
					// MarkFormClean also resets both invoice-default flags, so a later save does
					// not prompt about open invoices again.
					MarkFormClean();
					ClearRequiredFields();


					saveSuccessful = true;

				}
				catch
				{
					// Any exception from the save or the follow-up bookkeeping ends here, and the
					// method reports failure.
					saveSuccessful = false;
					RadMessageBox.SetThemeName(MbApplication.AppTheme);
					RadMessageBox.Show("The saving of the data encountered an error.  Please check your internet connection and try again.  If this problem continues, please contact your administrator.", "Security Client Save", MessageBoxButtons.OK, RadMessageIcon.Error);
				}


			}
			return saveSuccessful;
		}

		#endregion

		#region Events
		/// <summary>
		/// This event gets fired when the text changes in a text box control on the form
		/// </summary>
		/// <param name="sender">Control that is calling this event</param>
		/// <param name="e">Event Args</param>
		private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
		{
			MarkFormAsDirty();
		}

		/// <summary>
		/// This event gets fired when the text changes in a lookup text box on a form.  This method
		/// does nothing but set the dirty flag of the form (form has been changed)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LookupTextBoxTextChanged(object sender, EventArgs e)
		{
			MarkFormAsDirty();
		}

		/// <summary>
		/// Shows the country from the StateItem bound to the selected row, and clears the label
		/// when nothing is selected.
		/// </summary>
		private void DdlStateSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			if (ddlState.SelectedIndex != -1 && ddlState.SelectedItem != null)
			{
				var sin = ddlState.SelectedItem.DataBoundItem as StateItem;
				if (sin != null)
					lblCountryName.Text = sin.Country;
			}
			else
			{
				lblCountryName.Text = "";
			}
		}

		/// <summary>
		/// When focus leaves a drop-down, typed text is matched exactly against the items and that
		/// item is selected. Blank text clears the selection. For ddlState, text that matches no
		/// item is erased; other lists keep the unmatched text and their current selection.
		/// </summary>
		private void DdlValidating(object sender, CancelEventArgs e)
		{
			var cbo = sender as MbguiDropDownList;
			if (cbo != null)
			{

				var t = cbo.Text.Trim();
				if (t != "")
				{
					bool bInList = cbo.FindStringExact(cbo.Text) != -1;
					if (bInList)
					{
						var i = cbo.FindStringExact(cbo.Text);
						if (cbo.SelectedIndex != i)
						{
							cbo.SelectedIndex = i;
						}

					}
					if ((cbo.Name.Equals("ddlState")) && !bInList)
					{
						ddlState.Text = "";
					}
					// The index was already set above, so this only repeats the selection before
					// returning.
					if (cbo.Name.Equals("ddlState") && (bInList))
					{
						cbo.SelectedIndex = cbo.FindStringExact(cbo.Text);
						return;
					}


				}
				else
				{
					cbo.SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// Blocks a keystroke if the text plus that character would not begin any state item; for
		/// example "Ne" plus "w" is allowed only if some item starts with "New". Backspace clears
		/// the whole text rather than one character.
		/// </summary>
		private void TxtStateKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)Keys.Back)
			{
				var t = String.Format("{0}{1}", ddlState.Text, e.KeyChar);
				var i = ddlState.FindString(t);
				if (i == -1)
				{
					e.Handled = true;
				}
			}
			else
			{
				ddlState.Text = "";
			}
		}

		/// <summary>
		/// This method informs the form that the form is not dirty.  This was created because
		/// the form can be set dirty through various components not related to data typed by the
		/// user..
		/// </summary>
		private void MarkFormClean()
		{
			// Also clears both invoice-default flags, so they only describe changes made since the
			// last save.
			_mFormIsDirty = false;
			lblEditStatus.Visibility = ElementVisibility.Hidden;
			_mInvoiceDefaultsTermsChanged = false;
			_mInvoiceDefaultsPenaltyChanged = false;
		}

		/// <summary>
		/// This method marks the form as dirty if the form is loaded and not in the process of
		/// loading data.
		/// </summary>
		private void MarkFormAsDirty()
		{
			// Field changes made while data is being loaded are not counted as user edits.
			if (_mFormIsLoading == false)
			{
				_mFormIsDirty = true;
				lblEditStatus.Visibility = ElementVisibility.Visible;
			}

		}


		/// <summary>
		/// Saves only when the form is dirty. If the save fails, DialogResult is not set and the
		/// form stays open.
		/// </summary>
		private void CmdSaveAndCloseClick(object sender, EventArgs e)
		{
			if (_mFormIsDirty)
			{
				var s = SaveSecurityClientRecord();
				if (s)
				{
					// Setting DialogResult closes the dialog and raises FormClosing. The dirty
					// flag has already been cleared by the save, so no second prompt appears.
					DialogResult = DialogResult.OK;
				}
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void CmdCloseClick(object sender, EventArgs e)
		{
			// Leaves any save prompt to the FormClosing handler.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// When the form is dirty: Cancel keeps it open, Yes saves and keeps it open if the save
		/// fails, and No closes and discards the changes.
		/// </summary>
		private void FrmClientMaintenanceFormClosing(object sender, FormClosingEventArgs e)
		{
			if (_mFormIsDirty)
			{
				RadMessageBox.SetThemeName(MbApplication.AppTheme);
				var dli = RadMessageBox.Show("You have made some changes to the security client record.  Do you want to save before closing?", "Save Client Record", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
				if (dli == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}

				if (dli == DialogResult.Yes)
				{
					var s = SaveSecurityClientRecord();
					if (s == false)
					{
						e.Cancel = true;
					}
				}

			}
			try
			{
				// Runs whenever the close was not cancelled at the prompt, including after a
				// failed save. If the refresh throws, the application exits.
				MbApplication.MSecurityClient = new MbSecurityClient(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri).GetSecurityClient();
			}
			catch
			{
				RadMessageBox.Show("System could not refresh the changes.  The application will now exit.", "RETRIEVE COMPANY SETTINGS", MessageBoxButtons.OK, RadMessageIcon.Error);
				Application.Exit();
			}

		}

		private void RbBooleanToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			MarkFormAsDirty();
		}

		/// <summary>
		/// Null or empty text counts as valid so a field can be cleared, and a lone "-" is allowed
		/// so a negative can be typed. A trailing "-" is rejected; anything else must parse as a
		/// decimal. For example "12.5" is valid, "5-" is not, and "abc" is not.
		/// </summary>
		private bool IsNumber(string text)
		{
			var bResult = true;

			try
			{
				if (!string.IsNullOrEmpty(text))
				{

					if (text.Length == 1 && text == "-")
					{
					}
					else
					{
						if (text.EndsWith("-"))
						{
							bResult = false;
						}

						decimal outValue;
						if (!decimal.TryParse(text, out outValue))
						{
							bResult = false;
						}
					}
				}
			}
			catch
			{
				bResult = false;
			}
			return bResult;
		}

		private void TxtNumberTextChanging(object sender, TextChangingEventArgs e)
		{
			// Cancelling the change keeps the text as it was before the keystroke.
			e.Cancel = !IsNumber(e.NewValue);
		}

		/// <summary>
		/// Loads the newly selected memo type's field into the shared text box. The loading flag
		/// stops that assignment from counting as an edit. The first two names are compared
		/// ignoring case; the rest must match exactly.
		/// </summary>
		private void DdlMemoTypeSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			_mFormIsLoading = true;
			var s = ddlMemoType.Items[e.Position].Text;
			if (s.Equals("Invoice Notes", StringComparison.CurrentCultureIgnoreCase))
			{
				txtMemoNotes.Text = _mSecurityClientInstance.Notes;
			}

			if (s.Equals("Invoice Terms", StringComparison.CurrentCultureIgnoreCase))
			{
				txtMemoNotes.Text = _mSecurityClientInstance.TermsNotes;
			}

			if (s == "Abode Notes")
			{
				txtMemoNotes.Text = _mSecurityClientInstance.AbodeNotes;
			}

			if (s == "Work Order Notes")
			{
				txtMemoNotes.Text = _mSecurityClientInstance.WorkOrderNotes;
			}

			if (s == "Affidavit Certification")
			{
				txtMemoNotes.Text = _mSecurityClientInstance.AffidavitCertificationNotes;
			}

			if (s == "Skip Text")
			{
				txtMemoNotes.Text = _mSecurityClientInstance.SkipTextNotes;
			}


			if (s == "Notary 1")
			{
				txtMemoNotes.Text = _mSecurityClientInstance.Notary1;
			}

			if (s == "Notary 2")
			{
				txtMemoNotes.Text = _mSecurityClientInstance.Notary2;
			}

			if (s == "Notary 3")
			{
				txtMemoNotes.Text = _mSecurityClientInstance.Notary3;
			}


			_mFormIsLoading = false;
		}

		/// <summary>
		/// Before the selection moves, the text box contents are stored in the field of the
		/// outgoing memo type, so edits to several types stay in the instance until the save. The
		/// form is marked dirty only if the text differs from the stored value.
		/// </summary>
		private void DdlMemoTypeSelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
		{
			if (ddlMemoType.SelectedItem != null)
			{
				var selText = ddlMemoType.SelectedItem.Text;
				bool bChanged = false;
				if (selText.Equals("Invoice Notes", StringComparison.CurrentCultureIgnoreCase))
				{
					// A stored null is never equal to the text, so a null field counts as changed
					// even when the box is empty.
					if (!txtMemoNotes.Text.Equals(_mSecurityClientInstance.Notes))
					{
						bChanged = true;
					}
					_mSecurityClientInstance.Notes = txtMemoNotes.Text;
				}

				if (selText.Equals("Invoice Terms", StringComparison.CurrentCultureIgnoreCase))
				{
					if (!txtMemoNotes.Text.Equals(_mSecurityClientInstance.TermsNotes))
					{
						bChanged = true;
					}
					_mSecurityClientInstance.TermsNotes = txtMemoNotes.Text;
				}

				if (selText == "Abode Notes")
				{
					if (!txtMemoNotes.Text.Equals(_mSecurityClientInstance.AbodeNotes))
					{
						bChanged = true;
					}
					_mSecurityClientInstance.AbodeNotes = txtMemoNotes.Text;
				}

				if (selText == "Work Order Notes")
				{
					if (!txtMemoNotes.Text.Equals(_mSecurityClientInstance.WorkOrderNotes))
					{
						bChanged = true;
					}
					_mSecurityClientInstance.WorkOrderNotes = txtMemoNotes.Text;
				}

				if (selText == "Affidavit Certification")
				{
					if (!txtMemoNotes.Text.Equals(_mSecurityClientInstance.AffidavitCertificationNotes))
					{
						bChanged = true;
					}
					_mSecurityClientInstance.AffidavitCertificationNotes = txtMemoNotes.Text;
				}

				if (selText == "Skip Text")
				{
					if (!txtMemoNotes.Text.Equals(_mSecurityClientInstance.SkipTextNotes))
					{
						bChanged = true;
					}
					_mSecurityClientInstance.SkipTextNotes = txtMemoNotes.Text;
				}

				if (selText == "Notary 1")
				{
					if (!txtMemoNotes.Text.Equals(_mSecurityClientInstance.Notary1))
					{
						bChanged = true;
					}
					_mSecurityClientInstance.Notary1 = txtMemoNotes.Text;
				}

				if (selText == "Notary 2")
				{
					if (!txtMemoNotes.Text.Equals(_mSecurityClientInstance.Notary2))
					{
						bChanged = true;
					}
					_mSecurityClientInstance.Notary2 = txtMemoNotes.Text;
				}

				if (selText == "Notary 3")
				{
					if (!txtMemoNotes.Text.Equals(_mSecurityClientInstance.Notary3))
					{
						bChanged = true;
					}
					_mSecurityClientInstance.Notary3 = txtMemoNotes.Text;
				}

				if (bChanged && !_mFormIsLoading)
				{
					MarkFormAsDirty();
				}
			}
		}

		private void BtnSetDefaultChargesClick(object sender, EventArgs e)
		{
			try
			{
				// Hides this form while the charge type list is open, and the finally block shows
				// it again even if the dialog throws.
				Hide();
				using (var dlg = new FrmMaintChargeTypeList())
				{
					dlg.ShowDialog();
				}
			}
			finally
			{
				Show();
			}
		}

		private void txtAutoInvoiceTime_InvalidTimeEntered(object sender, TimeEventArgs e)
		{
			var txt = sender as RadTextBox;
			if (txt != null)
			{
				// The error stays on the control until the Validated handler below clears it.
				errorProvider1.SetError(txt, "Invalid time format.  Use hh:mm am/pm");
			}
		}

		private void txtAutoInvoiceTime_Validated(object sender, EventArgs e)
		{
			var txt = sender as RadTextBox;
			if (txt != null)
			{
				errorProvider1.SetError(txt, "");
			}
		}

		private void btnLogo_Click(object sender, EventArgs e)
		{
			openFileDialog1.Filter = "JPEG Files (*.jpeg)|*.jpeg|PNG Files (*.png)|*.png|JPG Files (*.jpg)|*.jpg|GIF Files (*.gif)|*.gif";
			openFileDialog1.InitialDirectory = MbApplication.MUserLocal.DefaultImageDirectory;
			openFileDialog1.Title = "Please select an image file for the logo.";
			// Cancelling the file dialog leaves the logo and the dirty state unchanged.
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				picLogo.Image = Image.FromFile(openFileDialog1.FileName);
				MarkFormAsDirty();
			}
		}

		private void btnClearLogo_Click(object sender, EventArgs e)
		{
			picLogo.Image = null;
			MarkFormAsDirty();
		}

		/// <summary>
		/// Compares the parsed penalty with the stored PaymentPercentage: a stored 1.5 with 1.5
		/// typed gives false, and 2 gives true. A null stored value flags any parsable entry.
		/// Unparsable text leaves the flag as it was.
		/// </summary>
		private void TxtInvoiceDefaultsPenaltyChanged(object sender, EventArgs e)
		{
			MarkFormAsDirty();
			double d;
			if (Double.TryParse(txtPenaltyPercent.Text, out d))
			{
				if (_mSecurityClientInstance.PaymentPercentage != null)
					_mInvoiceDefaultsPenaltyChanged = (Math.Abs(d - _mSecurityClientInstance.PaymentPercentage.Value) > 0);
				else
					_mInvoiceDefaultsPenaltyChanged = true;
			}
		}

		/// <summary>
		/// Works like the penalty check but with integers: a stored 30 with 45 typed sets the flag,
		/// and 30 clears it.
		/// </summary>
		private void TxtInvoiceDefaultTermsChanged(object sender, EventArgs e)
		{
			MarkFormAsDirty();
			int d;
			if (Int32.TryParse(txtDefaultTerms.Text, out d))
			{
				if (_mSecurityClientInstance.InvoiceTerms != null)
					_mInvoiceDefaultsTermsChanged = (d != _mSecurityClientInstance.InvoiceTerms.Value);
				else
					_mInvoiceDefaultsTermsChanged = true;
			}
		}

		/// <summary>
		/// Using the default account disables the custom SMTP controls without clearing them. The
		/// save-time SMTP check applies only when this toggle is off.
		/// </summary>
		private void chkDefaultSMTP_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			MarkFormAsDirty();
			if (args.ToggleState == ToggleState.On)
			{
				btnTestSMTP.Enabled = false;
				ddlSMTPOptions.Enabled = false;
				txtSMTPHost.Enabled = false;
				txtSMTPPassword.Enabled = false;
				txtSMTPPort.Enabled = false;
				txtSMTPUserName.Enabled = false;
				chkSMTPEnableSSL.Enabled = false;
			}
			else
			{
				btnTestSMTP.Enabled = true;
				ddlSMTPOptions.Enabled = true;
				txtSMTPHost.Enabled = true;
				txtSMTPPassword.Enabled = true;
				txtSMTPPort.Enabled = true;
				txtSMTPUserName.Enabled = true;
				chkSMTPEnableSSL.Enabled = true;
			}
		}

		private void ddlTimezone_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			MarkFormAsDirty();
		}

		/// <summary>
		/// The initial selection comes from the first COURTFILTER preference value, a comma list of
		/// state abbreviations matched to states ignoring case; unknown abbreviations are dropped.
		/// Without a preference, the selected state is used, or else the first state in the lookup
		/// list. Any exception is logged and reported.
		/// </summary>
		private void lblCourtFilter_Click(object sender, EventArgs e)
		{
			try
			{
				//  IF CURRENT USER HAS PREFEREVES FOR THE COURTS, TAKE THOSE CURRENT PREFERNECES TO INITIALIZE FILTER.
				//
				List<int> stateIdsForCourts = new List<int>();
				string[] sStatesCourts = MbSecurityClient.GetPreference("COURTFILTER", _mSecurityClientInstance.Preferences);
				if (sStatesCourts != null && sStatesCourts.Length > 0)
				{
					// For example "NY,NJ" becomes the two matching state ids.
					string[] sStatesCourtsSplit = sStatesCourts[0].Split(',');
					for (int i = 0; i < sStatesCourtsSplit.Length; i++)
					{
						string sState = sStatesCourtsSplit[i];
						var oState = _mLkupLstStates.FirstOrDefault(s => s.StateAbbr != null && s.StateAbbr.Equals(sState, StringComparison.CurrentCultureIgnoreCase));
						if (oState != null)
						{
							stateIdsForCourts.Add(oState.StateId);
						}
					}
				}
				else
				{
					//  NO CURRENT PREFERENCES.  IF THE SELECTED STATE IN THE INVOICE HEADER TABLE IS VALID USE THAT, 
					//  OTHERWISE DEFAULT TO THE STATE AT THE TOP OF THE LIST
					//
					if (ddlState.SelectedIndex >= 0)
					{
						var state = ddlState.Items[ddlState.SelectedIndex].DataBoundItem as StateItem;
						stateIdsForCourts.Add(state == null ? _mLkupLstStates[0].StateId : state.StateId);
					}
					else
					{
						stateIdsForCourts.Add(_mLkupLstStates[0].StateId);
					}

				}

				using (var dlg = new WorkOrder.FrmFilterBox(_mLkupLstStates.ToArray(), stateIdsForCourts.ToArray()))
				{
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						// OK marks the form dirty even when no states are returned; in that case
						// the label and the preference stay unchanged.
						MarkFormAsDirty();
						List<int> filteredCourts = dlg.SelectedStates;
						if (filteredCourts != null && filteredCourts.Count > 0)
						{
							stateIdsForCourts = filteredCourts;
							//  IF THE USER SELECTED STATES, UPDATE THE LABEL AND STORE THE NEW VALUE IN PREFERENCES.

							UpdateCourtFilterLabelAndPreference(stateIdsForCourts);
						}
					}
				}
			}

			catch (Exception exception)
			{
				Logger.Error(MbUtility.Logit("COURTFILTER", "Attempting to filter courts: " + exception.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
				RadMessageBox.SetThemeName(MbApplication.AppTheme);
				RadMessageBox.Show("Unable to filter courts at this time.  Please try again later.", "FILTER ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
			}
		}

		/// <summary>
		/// Turns state ids into a comma list of abbreviations, skipping ids not in the lookup list.
		/// The preference is updated on a copy and written to the instance only when
		/// UpdatePreference returns true. The full list is stored, but a label longer than 25
		/// characters shows the first 24 plus "...": for example, 30 characters display as 27.
		/// </summary>
		private void UpdateCourtFilterLabelAndPreference(List<int> aStatesForCourts)
		{
			var sbStates = new StringBuilder();
			foreach (int iState in aStatesForCourts)
			{
				var oState = _mLkupLstStates.FirstOrDefault((s) => s.StateId == iState);
				if (oState != null)
				{
					if (sbStates.Length > 0)
					{
						sbStates.Append(",");
					}
					sbStates.Append(oState.StateAbbr);
				}
			}
			string columnBreakOut = sbStates.ToString();
			string sOutGoingPreferences = _mSecurityClientInstance.Preferences;
			if (MbSecurityClient.UpdatePreference("COURTFILTER", new string[] { columnBreakOut }, ref sOutGoingPreferences))
			{
				_mSecurityClientInstance.Preferences = sOutGoingPreferences;
			}

			if (sbStates.Length > 25)
				columnBreakOut = columnBreakOut.Substring(0, 24) + "...";

			lblCourtFilter.Text = columnBreakOut;
		}


		#endregion


	}
}
