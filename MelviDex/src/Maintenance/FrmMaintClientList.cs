/*
 * Lets the user search clients by client name and contact first or last name, optionally including
 * inactive ones, and shows the matches in a read-only grid. DoSearch copies the filter boxes into
 * member fields, calls SearchLawFirmAll on a RalsaRex client built from the current user's
 * credentials, and hands the array to PopulateGrid, which rebinds the grid. After adding or
 * editing a client through FrmMaintClientDetail, the grid is refreshed from those stored fields
 * rather than the current text boxes, and the affected row is reselected. Deactivation calls
 * UpdateLawFirmActiveFlag and then adjusts the cached _mSearchResults array locally instead of
 * querying again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

using log4net;

using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;   // For data result items

using MelviDex.PSClasses;
using MelviDex.Properties;

namespace MelviDex.Maintenance
{
	public class FrmMaintClientList : QuataVo
	{
		/// <summary>
		/// The logger is named after the declaring type, found by reflection at type
		/// initialisation.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger (MethodInfo.GetCurrentMethod().DeclaringType);

		// Member Variables
		private string _mClientName;
		/// <summary>
		/// Together with _mClientName, these hold the filters of the last DoSearch; they stay null
		/// or false until a search runs, and every later refresh reuses them.
		/// </summary>
		private string _mContactFirstName;
		private string _mContactLastName;
		private bool _mIncludeInactives;
		/// <summary>
		/// The array currently bound to the grid; deactivation edits its items and may replace it
		/// with a shorter copy.
		/// </summary>
		private LawFirmSearchItem[] _mSearchResults;
		private System.ComponentModel.IContainer components;
		private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
		private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
		private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
		private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
		private Telerik.WinControls.UI.CommandBarButton cmdClose;
		private Telerik.WinControls.UI.RadStatusStrip sStripPageNumbers;
		private Telerik.WinControls.UI.RadLabel lblClientName;
		private Telerik.WinControls.UI.RadButton btnSearch;
		private Telerik.WinControls.UI.RadLabel lblContactLastName;
		private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtLastName;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtClientName;
		private Telerik.WinControls.UI.RadGridView gvSearchResults;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtFirstName;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		private Telerik.WinControls.UI.CommandBarButton cmdNewClient;
		private Telerik.WinControls.UI.CommandBarButton cmdEditClient;
		private Telerik.WinControls.UI.CommandBarButton cmdDeleteClient;
		private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkInactive;

		#region Constructors

		//----------------------------------------------------------------------
		public FrmMaintClientList ()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent ();

			// Running after InitializeComponent, these tooltips overwrite the designer's texts, so
			// "Create a new Client" becomes "Ctrl-n".
			this.cmdClose.Shortcuts.Add (new RadShortcut (Keys.Control, Keys.Q));
			this.cmdClose.ToolTipText = "Ctrl-q";
			this.cmdNewClient.Shortcuts.Add (new RadShortcut (Keys.Control, Keys.N));
			this.cmdNewClient.ToolTipText = "Ctrl-n";
			this.cmdEditClient.Shortcuts.Add (new RadShortcut (Keys.Control, Keys.E));
			this.cmdEditClient.ToolTipText = "Ctrl-e";
			this.cmdDeleteClient.Shortcuts.Add (new RadShortcut (Keys.Control, Keys.D));
			this.cmdDeleteClient.ToolTipText = "Ctrl-d";
		}

		#endregion Constructors

		#region Methods

		//----------------------------------------------------------------------
		// PopulateGrid
		//
		//----------------------------------------------------------------------
		private void PopulateGrid (LawFirmSearchItem[] lstSr)
		{
			// Columns are cleared on every call so repeated searches do not stack duplicate
			// columns. With auto-generation off, only the four columns defined below appear.
			this.gvSearchResults.AutoGenerateColumns = false;
			this.gvSearchResults.Columns.Clear ();
			// Clearing the source first makes the grid rebind even when it is handed the same
			// array instance, as happens after a deactivation renames an item.
			this.gvSearchResults.DataSource = null;
			this.gvSearchResults.DataSource = lstSr;

			// Each FieldName must match a property of LawFirmSearchItem (Name, FullAddress,
			// AllContacts, Phone) or the column stays empty.
			GridViewTextBoxColumn textBoxColumnName = new GridViewTextBoxColumn ();
			textBoxColumnName.Name = "Name";
			textBoxColumnName.HeaderText = "Client / Firm";
			textBoxColumnName.FieldName = "Name";
			textBoxColumnName.MaxLength = 50;
			textBoxColumnName.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
			textBoxColumnName.Width = 220;
			this.gvSearchResults.MasterTemplate.Columns.Add (textBoxColumnName);

			GridViewTextBoxColumn textBoxColumnAddress = new GridViewTextBoxColumn ();
			textBoxColumnAddress.Name = "FullAddress";
			textBoxColumnAddress.HeaderText = "Address";
			textBoxColumnAddress.FieldName = "FullAddress";
			textBoxColumnAddress.MaxLength = 50;
			textBoxColumnAddress.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
			textBoxColumnAddress.Width = 220;
			this.gvSearchResults.MasterTemplate.Columns.Add (textBoxColumnAddress);

			GridViewTextBoxColumn textBoxColumnContacts = new GridViewTextBoxColumn ();
			textBoxColumnContacts.Name = "AllContacts";
			textBoxColumnContacts.HeaderText = "Contact(s)";
			textBoxColumnContacts.FieldName = "AllContacts";
			textBoxColumnContacts.MaxLength = 50;
			textBoxColumnContacts.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
			textBoxColumnContacts.Width = 180;
			this.gvSearchResults.MasterTemplate.Columns.Add (textBoxColumnContacts);

			GridViewTextBoxColumn textBoxColumnPhoneNumber = new GridViewTextBoxColumn ();
			textBoxColumnPhoneNumber.Name = "Phone";
			textBoxColumnPhoneNumber.HeaderText = "Phone Number";
			textBoxColumnPhoneNumber.FieldName = "Phone";
			textBoxColumnPhoneNumber.MaxLength = 20;
			textBoxColumnPhoneNumber.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
			textBoxColumnPhoneNumber.Width = 100;
			this.gvSearchResults.MasterTemplate.Columns.Add (textBoxColumnPhoneNumber);
		}

		//----------------------------------------------------------------------
		// BtnSearchClick
		//
		//----------------------------------------------------------------------
		private void BtnSearchClick (object sender, EventArgs e)
		{
			this.DoSearch ();
		}

		//----------------------------------------------------------------------
		// DoSearch
		//
		//----------------------------------------------------------------------
		private void DoSearch ()
		{
			// Any failure in reading the filters, calling the service or binding is logged and
			// reported, and the grid is emptied.
			try
			{
				// Grab the search terms
				this._mClientName = string.IsNullOrEmpty (this.txtClientName.Text) ? null : this.txtClientName.Text.Trim ();
				// Only null or empty text becomes null; a box holding "  " passes IsNullOrEmpty
				// and is trimmed to "", which is sent as an empty string rather than null.
				this._mContactFirstName = string.IsNullOrEmpty (this.txtFirstName.Text) ? null : this.txtFirstName.Text.Trim ();
				this._mContactLastName = string.IsNullOrEmpty (this.txtLastName.Text) ? null : this.txtLastName.Text.Trim ();
				this._mIncludeInactives = this.chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;

				// A new service client is built for each search from the logged-in user, so
				// MbApplication.MUser must be set.
				RalsaRex wcfClient = new RalsaRex (MbApplication.MUser.UserName,
                    MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId,
                    MbGlobals.Mbserveruri);

				// The argument order is client name, last name, first name, then the inactive
				// flag.
				this._mSearchResults = wcfClient.SearchLawFirmAll (this._mClientName, this._mContactLastName, this._mContactFirstName, this._mIncludeInactives);

				// A null or zero-length result clears the grid's data source without rebuilding
				// columns.
				if (this._mSearchResults != null && this._mSearchResults.Length > 0)
				{
					// Inactive names are tagged only when inactives were requested.
					if (this._mIncludeInactives)
					{
						// Update the inactive items to show an "[Inactive]" flag next to the name
						this.DoDatasetUpdate(this._mSearchResults);
					}

					this.PopulateGrid (this._mSearchResults);
				}
				else
				{
					this.gvSearchResults.DataSource = null;
				}
			}
			catch (Exception e)
			{
				// The log entry carries the CLIENTSEARCH tag plus the user name and security
				// client id.
				Logger.Error (MbUtility.Logit ("CLIENTSEARCH", "Error: " + e.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
				this.gvSearchResults.DataSource = null;
				RadMessageBox.SetThemeName (MbApplication.AppTheme);
				RadMessageBox.Show ("There is an issue with performing the search.  Please try again.",
								 "Search Error", MessageBoxButtons.OK, RadMessageIcon.Error);
			}
		}

		//----------------------------------------------------------------------
		// DoDatasetUpdate
		//
		//----------------------------------------------------------------------
		private void DoDatasetUpdate (LawFirmSearchItem[] pLawFirmSearchItem)
		{
			// Flag any inactive clients with the suffix "[Inactive]"
			foreach (LawFirmSearchItem searchItem in pLawFirmSearchItem.Where (a => a.IsActive == false))
			{
				// This changes the Name on the result objects themselves; running it twice on the
				// same array would append the suffix twice, so callers apply it only to freshly
				// fetched results.
				searchItem.Name += " [Inactive]";
			}
		}

		//----------------------------------------------------------------------
		// FrmMaintClientListLoad
		//
		//----------------------------------------------------------------------
		private void FrmMaintClientListLoad (object sender, EventArgs e)
		{
			// With no logged-in user the form closes, since every search and refresh builds its
			// service client from MbApplication.MUser.
			if (MbApplication.MUser == null)
			{
				this.Close ();
			}

			// CurrentProvider is static, so this replaces the RadMessageBox localization provider
			// for the whole application, not just this form.
			LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider ();

			this.cmdClose.Shortcuts.Add (new RadShortcut (Keys.Control, Keys.Q));
			this.cmdNewClient.Shortcuts.Add (new RadShortcut (Keys.Control, Keys.N));
			this.cmdEditClient.Shortcuts.Add (new RadShortcut (Keys.Control, Keys.E));
			this.cmdDeleteClient.Shortcuts.Add (new RadShortcut (Keys.Control, Keys.D));
		}

		//----------------------------------------------------------------------
		// CmdNewClientClick
		//
		//----------------------------------------------------------------------
		private void CmdNewClientClick (object sender, EventArgs e)
		{
			// -1 marks that there is no new client to select; the check below skips selection for
			// -1 or null.
			int? ClientAdded = -1;

			// Open the client maintenance form
			using (FrmMaintClientDetail mDetail = new FrmMaintClientDetail ())
			{
				// The dialog is modal, so ClientId is read only after it closes and before the
				// using block disposes it.
				mDetail.ShowDialog ();

				// This is the client ID
				ClientAdded = mDetail.ClientId;
			}

			// Do a search
			RalsaRex wcfClient = new RalsaRex (MbApplication.MUser.UserName,
				MbApplication.MUser.UserPassword,
				MbApplication.MUser.SecurityClientId,
                MbGlobals.Mbserveruri);

			// The last search's filters are reused, so the new client is found and selected only
			// if it matches them; with no prior search all filters are null and inactives are
			// excluded.
			this._mSearchResults = wcfClient.SearchLawFirmAll (this._mClientName, this._mContactLastName, this._mContactFirstName, this._mIncludeInactives);

			// Unlike DoSearch, an empty array is still bound here; only null clears the grid.
			if (this._mSearchResults != null)
			{
				if (this._mIncludeInactives)
				{
					// Update the inactive items to show an "[Inactive]" flag next to the name
					this.DoDatasetUpdate (this._mSearchResults);
				}

				this.PopulateGrid (this._mSearchResults);

				// Clear any selection
				this.gvSearchResults.ClearSelection ();

				// Find the added client and select it
				if (ClientAdded.HasValue && ClientAdded.Value != -1)
				{
					// The first row whose ClientId matches becomes current and selected, and the
					// method returns there.
					foreach (GridViewRowInfo row in this.gvSearchResults.Rows)
					{
						LawFirmSearchItem source = row.DataBoundItem as LawFirmSearchItem;

						if ((source != null) && (source.ClientId == ClientAdded.Value))
						{
							// Select it 
							this.gvSearchResults.CurrentRow = row;
							row.IsSelected = true;
							return;
						}
					}
				}
			}
			else
			{
				this.gvSearchResults.DataSource = null;
			}
		}

		//----------------------------------------------------------------------
		// CmdEditClientClick
		//
		//----------------------------------------------------------------------
		private void CmdEditClientClick (object sender, EventArgs e)
		{
			// Only the first selected row is edited, even if several are selected.
			if (this.gvSearchResults.SelectedRows != null && this.gvSearchResults.SelectedRows.Count > 0)
			{
				LawFirmSearchItem source = this.gvSearchResults.SelectedRows[0].DataBoundItem as LawFirmSearchItem;
				if (source != null)
				{
					this.DoEditClient (source);
				}
			}
			else
			{
				// Prompt the user to select a row
				RadMessageBox.SetThemeName (MbApplication.AppTheme);
				RadMessageBox.Show ("Please select a client to edit.",
								 "Select A Client", MessageBoxButtons.OK, RadMessageIcon.Info);
			}
		}

		//----------------------------------------------------------------------
		// CmdDeleteClientClick
		//
		//----------------------------------------------------------------------
		private void CmdDeleteClientClick (object sender, EventArgs e)
		{
			// The delete button deactivates rather than removes; the server sets the active flag
			// to false.
			if (this.gvSearchResults.SelectedRows != null && this.gvSearchResults.SelectedRows.Count > 0)
			{
				LawFirmSearchItem selectedItem = this.gvSearchResults.SelectedRows[0].DataBoundItem as LawFirmSearchItem;
				if (selectedItem != null)
				{
					// Confirm with the user
					if (selectedItem.IsActive)
					{
						RadMessageBox.SetThemeName (MbApplication.AppTheme);

						var result = RadMessageBox.Show ("If you deactivate this client, all of the contacts for this client will be deactivated.  Are you sure?",
							"Confirmation", MessageBoxButtons.YesNo);

						if (result == DialogResult.No)
						{
							return;
						}
					}

					// Deactivate the client
					MbMaintenance maintWcfClient = new MbMaintenance (MbApplication.MUser.UserName,
						MbApplication.MUser.UserPassword,
						MbApplication.MUser.SecurityClientId,
                        MbGlobals.Mbserveruri);

					// Any status other than Success leaves the item and grid unchanged and shows a
					// failure message.
					ProcessOrganizerErrorCode status = maintWcfClient.UpdateLawFirmActiveFlag (selectedItem.ClientId, false);
					if (status == ProcessOrganizerErrorCode.Success)
					{
						// Set the inactive flag for the data item
						selectedItem.IsActive = false;

						// The suffix check stops a second " [Inactive]" being added; for a row
						// already tagged, the grid is not refreshed at all.
						if (selectedItem.Name.Contains ("[Inactive]") == false)
						{
							selectedItem.Name = selectedItem.Name + " [Inactive]";

							// This reads the checkbox's current state, which can differ from the
							// _mIncludeInactives used for the displayed search.
							if (this.chkInactive.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
							{
								this.PopulateGrid (this._mSearchResults);
							}
							else
							{
								// Need to remove it from the list
								List<LawFirmSearchItem> tList = new List<LawFirmSearchItem> ();

								// The cached array is rebuilt without every entry carrying the
								// deactivated ClientId, so the row disappears from the grid.
								foreach (LawFirmSearchItem l in this._mSearchResults)
								{
									if (l.ClientId != selectedItem.ClientId)
									{
										tList.Add (l);
									}
								}

								this._mSearchResults = tList.ToArray ();

								// Refresh the list
								this.PopulateGrid (this._mSearchResults);
							}
						}
					}
					else
					{
						RadMessageBox.SetThemeName (MbApplication.AppTheme);
						RadMessageBox.Show ("Unable to deactivate the client.  Please try again or contact your administrator.",
						                 "Deactivate Client Failed", MessageBoxButtons.OK, RadMessageIcon.Info);
						return;
					}
				}
				else
				{
					RadMessageBox.SetThemeName (MbApplication.AppTheme);
					RadMessageBox.Show ("Unable to identify the client.  Please reselect the client and try again.  If this problem persists, please contact the administrator.",
						"Client Not Found", MessageBoxButtons.OK, RadMessageIcon.Info);
					return;
				}
			}
			else
			{
				// Prompt the user to select a row
				RadMessageBox.SetThemeName (MbApplication.AppTheme);
				RadMessageBox.Show ("Please select a client to deactivate.",
								 "Select A Client", MessageBoxButtons.OK, RadMessageIcon.Info);
			}
		}

		//----------------------------------------------------------------------
		// CmdCloseClick
		//
		//----------------------------------------------------------------------
		private void CmdCloseClick (object sender, EventArgs e)
		{
			// When the form is shown with ShowDialog, setting DialogResult closes it and returns
			// OK to the caller.
			this.DialogResult = DialogResult.OK;
		}

		//----------------------------------------------------------------------
		// GvSearchResultsCellDoubleClick
		//
		//----------------------------------------------------------------------
		private void GvSearchResultsCellDoubleClick (object sender, GridViewCellEventArgs e)
		{
			// Open the edit client screen on double click, too
			LawFirmSearchItem source = e.Row.DataBoundItem as LawFirmSearchItem;
			// Header or non-data rows have no LawFirmSearchItem, and ids of zero or below are also
			// ignored.
			if (source != null && source.ClientId > 0)
			{
				this.DoEditClient (source);
			}
		}

		//----------------------------------------------------------------------
		// DoEditClient
		//
		//----------------------------------------------------------------------
		private void DoEditClient (LawFirmSearchItem lItem)
		{
			using (FrmMaintClientDetail oDetail = new FrmMaintClientDetail ())
			{
				// If the client cannot be loaded, the dialog is never shown and the grid is not
				// refreshed.
				if (oDetail.LoadClient (lItem.ClientId) == false)
				{
					// Error
					RadMessageBox.SetThemeName (MbApplication.AppTheme);
					RadMessageBox.Show ("A network timeout occurred.  Please try again.", "Network Timeout",
						MessageBoxButtons.OK, RadMessageIcon.Info);
					return;
				}

				// Open the client edit form
				oDetail.ShowDialog ();
			}

			// Refresh the grid
			RalsaRex wcfClient = new RalsaRex (MbApplication.MUser.UserName,
				MbApplication.MUser.UserPassword,
				MbApplication.MUser.SecurityClientId,
                MbGlobals.Mbserveruri);

			// The grid is requeried with the stored filters after the dialog closes, whether or
			// not anything was saved, so edits such as a changed name show up.
			this._mSearchResults = wcfClient.SearchLawFirmAll (this._mClientName, this._mContactLastName, this._mContactFirstName, this._mIncludeInactives);
			if (this._mSearchResults != null)
			{
				if (this._mIncludeInactives)
				{
					// Update the inactive items to show an "[Inactive]" flag next to the name
					this.DoDatasetUpdate (this._mSearchResults);
				}

				// An empty array is bound as well; only a null result clears the data source.
				this.PopulateGrid (this._mSearchResults);

				// Clear any selection
				this.gvSearchResults.ClearSelection ();

				// Set the selected item
				foreach (GridViewRowInfo row in this.gvSearchResults.Rows)
				{
					LawFirmSearchItem source = row.DataBoundItem as LawFirmSearchItem;

					if ((source != null) && (source.ClientId == lItem.ClientId))
					{
						// Select it 
						this.gvSearchResults.CurrentRow = row;
						row.IsSelected = true;
						// If the edited client no longer matches the filters, no row is selected.
						return;
					}
				}
			}
			else
			{
				this.gvSearchResults.DataSource = null;
			}
		}

		#endregion Methods

		#region Windows Form Designer generated code

		//----------------------------------------------------------------------
		// Dispose
		//
		//----------------------------------------------------------------------
		protected override void Dispose (bool disposing)
		{
			// Only managed components are released when disposing; the base form then disposes its
			// child controls.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose ();
				}
			}
			base.Dispose (disposing);
		}
		/// <summary>
		/// The grid is added to Controls before the status strip, filter box and command bar, so
		/// those dock first and the Fill-docked grid takes the space left between them.
		/// </summary>
		private void InitializeComponent()
		{
			Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
			this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
			this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
			this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
			this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
			this.cmdNewClient = new Telerik.WinControls.UI.CommandBarButton();
			this.cmdEditClient = new Telerik.WinControls.UI.CommandBarButton();
			this.cmdDeleteClient = new Telerik.WinControls.UI.CommandBarButton();
			this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
			this.sStripPageNumbers = new Telerik.WinControls.UI.RadStatusStrip();
			this.lblClientName = new Telerik.WinControls.UI.RadLabel();
			this.lblContactLastName = new Telerik.WinControls.UI.RadLabel();
			this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
			this.chkInactive = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
			this.txtClientName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.txtLastName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.txtFirstName = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.btnSearch = new Telerik.WinControls.UI.RadButton();
			this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
			((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClientName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblContactLastName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
			this.radGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClientName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLastName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// radCommandBar1
			// 
			this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
			this.radCommandBar1.Name = "radCommandBar1";
			this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
			this.radCommandBar1.Size = new System.Drawing.Size(744, 55);
			this.radCommandBar1.TabIndex = 0;
			this.radCommandBar1.Text = "ClientMaintenance";
			// 
			// commandBarRowElement1
			// 
			this.commandBarRowElement1.DisplayName = null;
			this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
			this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
			// 
			// commandBarStripElement1
			// 
			this.commandBarStripElement1.DisplayName = "Client Menu";
			this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdNewClient,
            this.cmdEditClient,
            this.cmdDeleteClient,
            this.cmdClose});
			this.commandBarStripElement1.Name = "commandBarStripElement1";
			this.commandBarStripElement1.Text = "";
			// 
			// cmdNewClient
			// 
			this.cmdNewClient.DisplayName = "New Client";
			this.cmdNewClient.DrawText = true;
			this.cmdNewClient.Image = global::MelviDex.Properties.Resources.NewCardHS1;
			this.cmdNewClient.Name = "cmdNewClient";
			this.cmdNewClient.Text = "New Client";
			this.cmdNewClient.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdNewClient.ToolTipText = "Create a new Client";
			this.cmdNewClient.Click += new System.EventHandler(this.CmdNewClientClick);
			// 
			// cmdEditClient
			// 
			this.cmdEditClient.DisplayName = "Edit Client";
			this.cmdEditClient.DrawText = true;
			this.cmdEditClient.Image = global::MelviDex.Properties.Resources.EditInformationHS;
			this.cmdEditClient.Name = "cmdEditClient";
			this.cmdEditClient.Text = "Edit Client";
			this.cmdEditClient.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdEditClient.ToolTipText = "Edit the selected client";
			this.cmdEditClient.Click += new System.EventHandler(this.CmdEditClientClick);
			// 
			// cmdDeleteClient
			// 
			this.cmdDeleteClient.AccessibleDescription = "Deactivate an existing client";
			this.cmdDeleteClient.DisplayName = "Deactivate Client";
			this.cmdDeleteClient.DrawText = true;
			this.cmdDeleteClient.Image = global::MelviDex.Properties.Resources.DeleteHS;
			this.cmdDeleteClient.Name = "cmdDeleteClient";
			this.cmdDeleteClient.Text = "Deactivate Client";
			this.cmdDeleteClient.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdDeleteClient.ToolTipText = "Deactivate the selected client";
			this.cmdDeleteClient.Click += new System.EventHandler(this.CmdDeleteClientClick);
			// 
			// cmdClose
			// 
			this.cmdClose.DisplayName = "Close Form";
			this.cmdClose.DrawText = true;
			this.cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Text = "Close Form";
			this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdClose.ToolTipText = "Close the form";
			this.cmdClose.Click += new System.EventHandler(this.CmdCloseClick);
			// 
			// sStripPageNumbers
			// 
			this.sStripPageNumbers.Location = new System.Drawing.Point(0, 485);
			this.sStripPageNumbers.Name = "sStripPageNumbers";
			this.sStripPageNumbers.Size = new System.Drawing.Size(744, 26);
			this.sStripPageNumbers.TabIndex = 3;
			this.sStripPageNumbers.Text = "radStatusStrip1";
			// 
			// lblClientName
			// 
			this.lblClientName.Location = new System.Drawing.Point(14, 19);
			this.lblClientName.Name = "lblClientName";
			this.lblClientName.Size = new System.Drawing.Size(68, 16);
			this.lblClientName.TabIndex = 0;
			this.lblClientName.Text = "Client Name";
			this.lblClientName.ThemeName = "Windows7";
			// 
			// lblContactLastName
			// 
			this.lblContactLastName.Location = new System.Drawing.Point(218, 19);
			this.lblContactLastName.Name = "lblContactLastName";
			this.lblContactLastName.Size = new System.Drawing.Size(103, 16);
			this.lblContactLastName.TabIndex = 3;
			this.lblContactLastName.Text = "Contact Last Name";
			this.lblContactLastName.ThemeName = "Windows7";
			// 
			// radGroupBox1
			// 
			this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.radGroupBox1.Controls.Add(this.chkInactive);
			this.radGroupBox1.Controls.Add(this.txtClientName);
			this.radGroupBox1.Controls.Add(this.txtLastName);
			this.radGroupBox1.Controls.Add(this.txtFirstName);
			this.radGroupBox1.Controls.Add(this.radLabel1);
			this.radGroupBox1.Controls.Add(this.lblContactLastName);
			this.radGroupBox1.Controls.Add(this.btnSearch);
			this.radGroupBox1.Controls.Add(this.lblClientName);
			this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.radGroupBox1.HeaderText = "Filters";
			this.radGroupBox1.Location = new System.Drawing.Point(0, 55);
			this.radGroupBox1.Name = "radGroupBox1";
			this.radGroupBox1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
			this.radGroupBox1.Size = new System.Drawing.Size(744, 76);
			this.radGroupBox1.TabIndex = 1;
			this.radGroupBox1.Text = "Filters";
			this.radGroupBox1.ThemeName = "Windows7";
			// 
			// chkInactive
			// 
			this.chkInactive.Location = new System.Drawing.Point(14, 54);
			this.chkInactive.Name = "chkInactive";
			this.chkInactive.Size = new System.Drawing.Size(103, 18);
			this.chkInactive.TabIndex = 7;
			this.chkInactive.Text = "Include Inactives";
			// 
			// txtClientName
			// 
			this.txtClientName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.IsString;
			this.txtClientName.Location = new System.Drawing.Point(14, 33);
			this.txtClientName.Name = "txtClientName";
			// 
			// 
			// 
			this.txtClientName.RootElement.UseDefaultDisabledPaint = false;
			this.txtClientName.Size = new System.Drawing.Size(198, 20);
			this.txtClientName.TabIndex = 1;
			this.txtClientName.ThemeName = "Windows7";
			// 
			// txtLastName
			// 
			this.txtLastName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.IsString;
			this.txtLastName.Location = new System.Drawing.Point(218, 33);
			this.txtLastName.Name = "txtLastName";
			// 
			// 
			// 
			this.txtLastName.RootElement.UseDefaultDisabledPaint = false;
			this.txtLastName.Size = new System.Drawing.Size(188, 20);
			this.txtLastName.TabIndex = 4;
			this.txtLastName.ThemeName = "Windows7";
			// 
			// txtFirstName
			// 
			this.txtFirstName.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.IsString;
			this.txtFirstName.Location = new System.Drawing.Point(412, 32);
			this.txtFirstName.Name = "txtFirstName";
			// 
			// 
			// 
			this.txtFirstName.RootElement.UseDefaultDisabledPaint = false;
			this.txtFirstName.Size = new System.Drawing.Size(184, 20);
			this.txtFirstName.TabIndex = 5;
			this.txtFirstName.ThemeName = "Windows7";
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(412, 19);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(104, 16);
			this.radLabel1.TabIndex = 6;
			this.radLabel1.Text = "Contact First Name";
			this.radLabel1.ThemeName = "Windows7";
			// 
			// btnSearch
			// 
			this.btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
			this.btnSearch.Location = new System.Drawing.Point(621, 29);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(95, 24);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "&Search";
			this.btnSearch.ThemeName = "Windows7";
			this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
			// 
			// gvSearchResults
			// 
			this.gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gvSearchResults.EnableHotTracking = false;
			this.gvSearchResults.Location = new System.Drawing.Point(0, 131);
			// 
			// 
			// 
			this.gvSearchResults.MasterTemplate.AllowAddNewRow = false;
			this.gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
			this.gvSearchResults.MasterTemplate.AllowColumnChooser = false;
			this.gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
			this.gvSearchResults.MasterTemplate.AllowDeleteRow = false;
			this.gvSearchResults.MasterTemplate.AllowDragToGroup = false;
			this.gvSearchResults.MasterTemplate.AllowEditRow = false;
			this.gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
			this.gvSearchResults.MasterTemplate.EnableGrouping = false;
			this.gvSearchResults.MasterTemplate.ShowFilteringRow = false;
			this.gvSearchResults.MasterTemplate.ViewDefinition = tableViewDefinition1;
			this.gvSearchResults.Name = "gvSearchResults";
			this.gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.gvSearchResults.ReadOnly = true;
			this.gvSearchResults.ShowGroupPanel = false;
			this.gvSearchResults.Size = new System.Drawing.Size(744, 354);
			this.gvSearchResults.TabIndex = 4;
			this.gvSearchResults.ThemeName = "Windows7";
			this.gvSearchResults.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GvSearchResultsCellDoubleClick);
			// 
			// FrmMaintClientList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(744, 511);
			this.Controls.Add(this.gvSearchResults);
			this.Controls.Add(this.sStripPageNumbers);
			this.Controls.Add(this.radGroupBox1);
			this.Controls.Add(this.radCommandBar1);
			this.Name = "FrmMaintClientList";
			// 
			// 
			// 
			this.RootElement.ApplyShapeToControl = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Maintenance - Client List";
			this.ThemeName = "Windows7";
			this.Load += new System.EventHandler(this.FrmMaintClientListLoad);
			((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sStripPageNumbers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClientName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblContactLastName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
			this.radGroupBox1.ResumeLayout(false);
			this.radGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClientName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLastName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFirstName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
