/*
 * Handles the company form's operating-state and SMTP settings. The operating-states button
 * collects the states referenced by active SERVICE lookups and passes them, with the current
 * profiles, to a profile dialog. On OK, the dialog's profiles replace those on the client instance
 * and the default-state label is refreshed. Choosing an SMTP preset fills in the host, port and
 * SSL fields. The test button checks those fields, parses the port and asks the server to send a
 * test email.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;

namespace MelviDex.Maintenance
{
	public partial class FrmMaintCompany : QuataVo
	{
		private void btnOperatingStates_Click(object sender, EventArgs e)
		{
			// Takes the active SERVICE lookups and keeps one per StateId, so each state appears at
			// most once.
			var ids = _mbLookup.ListLookups(MbApplication.MLocalCache).Where(s => s.LookupType.Equals("SERVICE") && s.IsActive).ToList().DistinctBy(s => s.StateId).Select(s => s.StateId);
			var newstates = new List<StateItem>();
			foreach (var id in ids)
			{
				// Ids with no matching entry in the state list are skipped, so the dialog only
				// gets states that can be shown by name.
				var state = _mLkupLstStates.FirstOrDefault(s => s.StateId == id);
				if (state != null)
				{
					newstates.Add(state);
				}
			}

			using (var dlg = new FrmMaintCompanyProfile(_mSecurityClientInstance.SecurityClientId, newstates.ToArray(), _mSecurityClientInstance.OperatingStates))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The profiles only change on OK; on cancel the instance and the dirty flag
					// stay as they were.
					_mSecurityClientInstance.OperatingStates = dlg.OperatingProfiles;
					MarkFormAsDirty();
					UpdateProfileDefaultLabel();
				}
			}
		}

		/// <summary>
		/// Sets the label from the first default profile whose state is in the state list; if there
		/// is none, the label keeps its previous text.
		/// </summary>
		private void UpdateProfileDefaultLabel()
		{
			foreach (var itm in _mSecurityClientInstance.OperatingStates)
			{
				if (itm.IsDefaultOperatingState)
				{
					var state = _mLkupLstStates.FirstOrDefault(s => s.StateId == itm.OperatingStateId);
					if (state != null)
					{
						lblOperatingState.Text = state.StateName + " is the Default Operating State (Affidavits, Service Types)";
						break;
					}
				}
			}
		}

		private void ddlSMTPOptions_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			// A negative position means nothing is selected, so the fields stay as they are.
			if (e.Position >= 0)
			{
				// Only items bound to an SmtpHelper fill the fields; the user name and password
				// are never changed here.
				if (ddlSMTPOptions.Items[e.Position].DataBoundItem is SmtpHelper itm)
				{
					txtSMTPHost.Text = itm.SmtpHost;
					txtSMTPPort.Text = itm.SmtpPort;
					chkSMTPEnableSSL.Checked = itm.Smtpssl;
				}
			}
		}

		private void btnTestSMTP_Click(object sender, EventArgs e)
		{
			// All four fields are required, and whitespace-only text counts as empty.
			if (string.IsNullOrWhiteSpace(txtSMTPHost.Text) || string.IsNullOrWhiteSpace(txtSMTPPassword.Text)
				|| string.IsNullOrWhiteSpace(txtSMTPPort.Text) || string.IsNullOrWhiteSpace(txtSMTPUserName.Text))
			{
				RadMessageBox.SetThemeName(MbApplication.AppTheme);
				RadMessageBox.Show("Please fill in all SMTP fields and try again.", "SMTP Info Missing",
					MessageBoxButtons.OK, RadMessageIcon.Info);
				return;
			}
			// A port such as "587" parses; text like "58a" goes to the invalid-port message.
			if (int.TryParse(txtSMTPPort.Text, out var port))
			{
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					var res = _mbMaintenance.SmtpTestEmail(MbApplication.MUser.UserName, txtSMTPHost.Text, port, txtSMTPUserName.Text, txtSMTPPassword.Text, chkSMTPEnableSSL.Checked);
					Cursor.Current = Cursors.Default;
					// A null response is treated as a failure.
					if (res?.IsSendOk == true)
					{
						RadMessageBox.SetThemeName(MbApplication.AppTheme);
						RadMessageBox.Show(res.Message, "Test Successful", MessageBoxButtons.OK, RadMessageIcon.Info);
					}
					else
					{
						RadMessageBox.SetThemeName(MbApplication.AppTheme);
						RadMessageBox.Show(res == null ? "Unable to communicate with the server to run the email test.  Please try again." : res.Message, "Test Failed", MessageBoxButtons.OK, RadMessageIcon.Info);
					}
				}
				catch (Exception)
				{
					RadMessageBox.SetThemeName(MbApplication.AppTheme);
					RadMessageBox.Show("Unable to communicate with the server to run the email test.  Please try again.", "Test Failed",
						MessageBoxButtons.OK, RadMessageIcon.Info);
				}
				finally
				{
					// Restores the cursor even when the call throws before the reset in the try
					// block.
					Cursor.Current = Cursors.Default;
				}
			}
			else
			{
				RadMessageBox.SetThemeName(MbApplication.AppTheme);
				RadMessageBox.Show("Invalid SMTP Port Number.  Please fix and try again.", "SMTP Port Number",
					MessageBoxButtons.OK, RadMessageIcon.Info);
			}
		}

		#region Generated

		/// <summary>
		///    Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Generated
	}
}
