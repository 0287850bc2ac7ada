/*
 * Lets a user search pre jobs, then either approve one, turning it into a work order, or delete
 * it. The load handler builds two service clients from the signed-in user and fills the law firm
 * drop-down. Search reads the filter controls into DoSearch, which calls the pre job service,
 * keeps only active items, copies them into ExtPreJobItem rows and hands them to PopulateGrid. The
 * approve and delete buttons both act on the grid's current row through the same service client.
 * Each then calls DoSearch again, so the grid shows the state the server holds after the action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using MelviDex.WorkOrder;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.PreJob
{
    public partial class FrmPreJobList : QuataVo
    {
        /// <summary>
        /// One logger for the whole form, named after the declaring type; the approve path writes
        /// to it when a pre job cannot be converted or its work order cannot be shown.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()
                                                                       .DeclaringType);

        /// <summary>
        /// Law firms built in the load handler; only the active ones are bound to ddlClient.
        /// </summary>
        List<MbLawFirm> _mClients;
        /// <summary>
        /// Pre job service client created in the load handler; DoSearch and both button handlers
        /// use it, so they depend on the load having succeeded.
        /// </summary>
        private MbPreJob _mPreJobData;
        /// <summary>
        /// Client used only at load time, to list law firms through the application's local cache.
        /// </summary>
        private RalsaRex _mPoData;
        /// <summary>
        /// Raw result of the last ListPreJobs call, before the active filter and the copy into grid
        /// rows.
        /// </summary>
        private List<PreJobItem> _mResults;
        /// <summary>
        /// Rows bound to the grid; each carries the DataVersion that the delete path sends back to
        /// the server.
        /// </summary>
        private List<ExtPreJobItem> _mGridData;

        public FrmPreJobList()
        {
            InitializeComponent();
            // Ctrl+Q fires the same Click handler as the toolbar button, so the form can be closed
            // from the keyboard.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            // Replaces the designer tooltip so it shows the shortcut instead.
            cmdClose.ToolTipText = "Ctrl-q";
        }

        private void FrmPreJobListLoad(object sender, EventArgs e)
        {
            // With no signed-in user there are no credentials to build the service clients, so the
            // form closes before any server call.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            // Swaps the message box localization provider for the app-wide custom one before any
            // RadMessageBox can be shown from this form.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            // Overrides the designer's false setting, so typed text is held to entries in the
            // list.
            ddlClient.LimitToText = true;
            gvSearchResults.AllowDeleteRow = false;
            gvSearchResults.AllowAddNewRow = false;

            try
            {
                // Both clients take the same user name, password, security client id and server
                // address; a failure in either lands in the catch below.
                _mPreJobData = new MbPreJob(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                _mPoData = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                List<LawFirmItem> sr = _mPoData.ListLawFirms(MbApplication.MLocalCache);

                // SearchClientByCode is passed here and also chooses the sort below, so firm
                // lookup and list order follow the same setting.
                _mClients = MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, sr);
                if (_mClients != null)
                {
                    // The data source is cleared before DisplayMember and ValueMember change, so
                    // the old list is never rebound with the new member names.
                    ddlClient.DataSource = null;
                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";
                    // Inactive firms are left out. When the security client searches by code,
                    // firms are sorted by ClientCode; otherwise they are sorted by Name.
                    ddlClient.DataSource = MbApplication.MSecurityClient.SearchClientByCode ?
                                               (_mClients.Where(s => s.IsActive).OrderBy(s => s.ClientCode))
                                               : (_mClients.Where(s => s.IsActive).OrderBy(s => s.Name));

                    // Binding can select the first item; -1 clears it, so a search sends no client
                    // filter until the user picks a firm.
                    ddlClient.SelectedIndex = -1;
                }
            }
            catch (Exception)
            {
                // Any failure while connecting or loading firms leads here; the user is told, and
                // the form's DialogResult is set to Cancel for the caller.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.", "PROCESS PREJOBS", MessageBoxButtons.OK, RadMessageIcon.Error);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Limits typing in a drop-down's text box to prefixes of existing items. Example: the text
        /// is "Sm" and the user types 'x'; if FindString("Smx") returns -1, the key is marked
        /// handled and never reaches the box.
        /// </summary>
        private void TxtGenericKeyPress(object sender, KeyPressEventArgs e)
        {
            RadDropDownTextBoxElement txt = sender as RadDropDownTextBoxElement;
            // The handler receives the inner text box element; it climbs three parents to reach
            // the owning drop-down list element, and if the sender is not a text box element
            // nothing happens.
            RadDropDownListElement ddl = (RadDropDownListElement)txt?.Parent.Parent.Parent; //kludge cast

            if (ddl != null)
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    string newString = txt.Text + e.KeyChar;
                    if (ddl.FindString(newString) == -1)
                        e.Handled = true;
                }
                else
                {
                    // Backspace clears the whole text rather than one character, so the user
                    // starts the match again from empty.
                    txt.Text = "";
                }
            }
        }

        /// <summary>
        /// Rebinds the grid to the given rows and builds its columns by hand. Columns are cleared
        /// and the source is nulled first, so nothing from the previous search stays on screen.
        /// </summary>
        private void PopulateGrid(List<ExtPreJobItem> lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();
            gvSearchResults.DataSource = null;

            // AutoGenerateColumns is off, so only the columns added below appear. Each one reads
            // the ExtPreJobItem property named in its FieldName, not its Name.
            gvSearchResults.DataSource = lstSr;

            // Column Name and FieldName differ here: the "EnteredDate" column shows ModifiedDate,
            // the value DoSearch sorts by.
            GridViewTextBoxColumn dateCol = new GridViewTextBoxColumn
                                          {
                                              Name = "EnteredDate",
                                              HeaderText = "Date Entered",
                                              FieldName = "ModifiedDate",
                                              TextAlignment = System.Drawing.ContentAlignment.BottomRight,
                                              Width = 125,
                                              ReadOnly = true
                                          };
            gvSearchResults.Columns.Add(dateCol);

            GridViewTextBoxColumn jobCol = new GridViewTextBoxColumn
                                          {
                                              Name = "PreJobNumber",
                                              HeaderText = "Pre Job #",
                                              FieldName = "PreJobId",
                                              MaxLength = 20,
                                              TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                                              Width = 100,
                                              ReadOnly = true
                                          };
            gvSearchResults.Columns.Add(jobCol);

            GridViewTextBoxColumn firmCol = new GridViewTextBoxColumn
                                          {
                                              Name = "Firm",
                                              HeaderText = "Firm",
                                              FieldName = "ClientName",
                                              MaxLength = 150,
                                              TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                                              Width = 100,
                                              ReadOnly = true
                                          };
            gvSearchResults.Columns.Add(firmCol);

            GridViewTextBoxColumn nameCol = new GridViewTextBoxColumn
                                          {
                                              Name = "ContactName",
                                              HeaderText = "Contact",
                                              FieldName = "ContactName",
                                              MaxLength = 100,
                                              TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                                              Width = 100,
                                              ReadOnly = true
                                          };
            gvSearchResults.Columns.Add(nameCol);

            GridViewTextBoxColumn caseCol = new GridViewTextBoxColumn
                                          {
                                              Name = "CaseNumber",
                                              HeaderText = "Case #",
                                              FieldName = "CaseNumber",
                                              MaxLength = 20,
                                              TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                                              Width = 100,
                                              ReadOnly = true
                                          };
            gvSearchResults.Columns.Add(caseCol);

            GridViewTextBoxColumn extFirmCol = new GridViewTextBoxColumn
                                        {
                                            Name = "FirmNumber",
                                            HeaderText = "Firm #",
                                            FieldName = "FirmNumber",
                                            MaxLength = 20,
                                            TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                                            Width = 100,
                                            ReadOnly = true
                                        };
            gvSearchResults.Columns.Add(extFirmCol);

            GridViewTextBoxColumn pltCol = new GridViewTextBoxColumn
                                          {
                                              Name = "Plaintiff",
                                              HeaderText = "Plaintiff",
                                              FieldName = "Plaintiff",
                                              MaxLength = 150,
                                              TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                                              Width = 100,
                                              ReadOnly = true
                                          };
            gvSearchResults.Columns.Add(pltCol);

            GridViewTextBoxColumn defCol = new GridViewTextBoxColumn
                                          {
                                              Name = "Defendant",
                                              HeaderText = "Defendant",
                                              FieldName = "Defendant",
                                              MaxLength = 150,
                                              TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                                              Width = 100,
                                              ReadOnly = true
                                          };
            gvSearchResults.Columns.Add(defCol);

            GridViewTextBoxColumn courtCol = new GridViewTextBoxColumn
                                          {
                                              Name = "Court",
                                              HeaderText = "Court",
                                              FieldName = "CourtName",
                                              MaxLength = 150,
                                              TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                                              Width = 100,
                                              ReadOnly = true
                                          };
            gvSearchResults.Columns.Add(courtCol);

            GridViewTextBoxColumn addCol = new GridViewTextBoxColumn
                                          {
                                              Name = "FullAddress",
                                              HeaderText = "Address",
                                              FieldName = "FullAddress",
                                              MaxLength = 150,
                                              TextAlignment = System.Drawing.ContentAlignment.BottomLeft,
                                              Width = 100,
                                              ReadOnly = true
                                          };
            gvSearchResults.Columns.Add(addCol);
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            DoSearch();
        }

        /// <summary>
        /// Builds the filter values from the controls, queries the server and refreshes the grid.
        /// Both button handlers also call it after they act.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                // A cleared date control gives null here, so no date filter is passed.
                DateTime? prejobDate = dtEnterDate.CalendarDate;

                int? clientId = null;

                if (ddlClient.SelectedIndex >= 0)
                {
                    // The client id is read from the selected item's bound object; if that object
                    // is not a LawFirmItem, clientId stays null and no firm filter is sent.
                    var selectedEnt = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (selectedEnt != null)
                    {
                        clientId = selectedEnt.ClientId;
                    }
                }

                // Blank or whitespace-only boxes are passed as null rather than as empty strings.
                string firmNumber = string.IsNullOrWhiteSpace(txtFirmNumber.Text) ? null : txtFirmNumber.Text;
                string caseNumber = string.IsNullOrWhiteSpace(txtCaseNumber.Text) ? null : txtCaseNumber.Text;
                string defendant = string.IsNullOrWhiteSpace(txtDefendant.Text) ? null : txtDefendant.Text;
                string address = string.IsNullOrWhiteSpace(txtAddress.Text) ? null : txtAddress.Text;
                int? prejobId = null;

                if (!string.IsNullOrWhiteSpace(txtJobId.Text))
                {
                    // The job id box accepts digits only. Input that does not fit in an int, or
                    // the value 0, leaves prejobId null. Example: "42" sends 42, "0" sends null.
                    if (int.TryParse(txtJobId.Text, out int id) && (id != 0))
                        prejobId = id;
                }

                _mResults = _mPreJobData.ListPreJobs(prejobDate,
                                                          clientId,
                                                          prejobId,
                                                          firmNumber,
                                                          caseNumber,
                                                          defendant,
                                                          address);

                if (_mResults != null)
                {
                    _mGridData = new List<ExtPreJobItem>();

                    // Inactive pre jobs are dropped and the rest are sorted oldest first by
                    // ModifiedDate. A pre job deleted below is set inactive, so it no longer shows
                    // after the refresh.
                    foreach (PreJobItem leItem in _mResults.Where(s=>s.IsActive).OrderBy(s => s.ModifiedDate))
                    {
                        // Copies each field the grid needs into a new row object. DataVersion is
                        // copied too, because the delete call sends it back to the server.
                        ExtPreJobItem itm = new ExtPreJobItem
                                            {
                                                Address = leItem.Address,
                                                AddressSuite = leItem.AddressSuite,
                                                CaseNumber = leItem.CaseNumber,
                                                City = leItem.City,
                                                ClientName = leItem.ClientName,
                                                ContactName = leItem.ContactName,
                                                CourtName = leItem.CourtName,
                                                Defendant = leItem.Defendant,
                                                FirmNumber = leItem.FirmNumber,
                                                IsActive = leItem.IsActive,
                                                ModifiedDate = leItem.ModifiedDate,
                                                Plaintiff = leItem.Plaintiff,
                                                PreJobId = leItem.PreJobId,
                                                StateName = leItem.StateName,
                                                ZipCode = leItem.ZipCode,
                                                DataVersion = leItem.DataVersion
                                            };
                        _mGridData.Add(itm);
                    }
                }
                PopulateGrid(_mGridData);
            }
            catch (Exception)
            {
                // Any failure in the query or the binding only empties the grid; nothing is shown
                // to the user or logged.
                gvSearchResults.DataSource = null;
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Closing sets DialogResult to OK, unlike the load failure path, which sets Cancel.
            DialogResult = DialogResult.OK;
        }

        private void btnApprovePreJob_Click(object sender, EventArgs e)
        {
            // Both action buttons work on the grid's current row; with no row they return at once,
            // with no message.
            GridViewRowInfo row = gvSearchResults.CurrentRow;
            if (row == null) return;

            ExtPreJobItem ent = row.DataBoundItem as ExtPreJobItem;
            if (ent != null)
            {
                //will save the pre job and convert it to a wo; however this wo wont be 'good'
                //it will not have hearing times so we go back to get the hearing type to open
                //the work order so we can edit it and join it together.
                //RULES:  The phone type of phonemessage can not be changed.
                //        The hearing address must remain anonymous
                SaveStatusMaintenance result = _mPreJobData.SavePreJobAsWorkOrder(ent.PreJobId);
                // Only NoError counts as success; any other code falls through to the log entry
                // and error message below.
                if (result.ErrorCode == ProcessOrganizerErrorCode.NoError)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // PrimaryUniqueId is cast to int and used both to build the form and to
                        // preload it. The form opens only when PreLoadWorkOrder succeeds in the
                        // MakeGood state.
                        using (var frm = new FrmWorkOrder((int)result.PrimaryUniqueId))
                        {
                            if (frm.PreLoadWorkOrder((int)result.PrimaryUniqueId, MbWorkOrderProcessState.ProcessState.MakeGood))
                            {
                                frm.ShowDialog();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The cursor is reset here before the message box, so the user does not
                        // see the wait cursor while the error is shown.
                        Cursor.Current = Cursors.Default;
                        Logger.Error(MbUtility.Logit("frmPreJobList", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The work order cannot be shown.  If this continues, please contact your administrator.", "UNKNOWN ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }

                    // The list is refreshed whether or not the work order form opened, since the
                    // save above has already succeeded.
                    DoSearch();
                    return;
                }
                // Reached only when the save returned an error code; the log entry records the pre
                // job id and the user.
                Logger.Error(MbUtility.Logit("frmPreJobList", GetType().FullName + ": PreJob " + ent.PreJobId.ToString() + "could not be converted into a work order.", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The Pre Job you selected is unable to be processed. Please contact the administrator if this continues.", "SAVE AS WORKORDER ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
             
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("You have not selected a valid pre job.  Please select a valid pre job and try again.", "Invalid Selection", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes by setting the pre job inactive through
        /// UpdateActiveFlagAndProcessPreJob rather than removing the record.
        /// </summary>
        private void btnDeletePreJob_Click(object sender, EventArgs e)
        {
            GridViewRowInfo row = gvSearchResults.CurrentRow;
            if (row == null) return;
            ExtPreJobItem ent = row.DataBoundItem as ExtPreJobItem;
            if (ent != null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                DialogResult dr = RadMessageBox.Show("You have selected to delete the pre job #" + ent.PreJobId.ToString() + " Are you sure you want to delete this record?", "Delete PreJob", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // The DataVersion captured at search time goes with the request, so the
                    // outcome can depend on whether the row has changed on the server since then.
                    SaveStatusMaintenance result = _mPreJobData.UpdateActiveFlagAndProcessPreJob(ent.PreJobId, false,ent.DataVersion);
                    if (result.ErrorCode == ProcessOrganizerErrorCode.NoError)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Prejob has been deleted.", "Delete Confirmed", MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Prejob has NOT been deleted.  Please try again or contact your administrator.", "Delete Confirmed", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                    // Refreshes after success and after failure alike, so the grid matches the
                    // server either way.
                    DoSearch();
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("You have not selected a valid pre job.  Please select a valid pre job and try again.", "Invalid Selection", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }
    }
}
