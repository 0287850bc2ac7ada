/*
 * Runs the work-order form's command bar: new, save, edit, duplicate, print, search, previous and
 * next, plus the save prompt shown when the form closes. Most handlers follow the same order. They
 * check the user's rights for the target form state and process state, then offer to save if
 * IsAnyDirty reports changes, then reconfigure a tab through its TabConfigure method or load a
 * record through LoadWorkOrder. SaveAllTabs and MarkAllTabsClean are the shared ways out of the
 * dirty prompt: a failed save stops the command, and a declined save clears the dirty flags so
 * later prompts, including the one in FrmWorkOrderTabFormClosing, stay quiet. The handlers share
 * state through form fields such as the current work order instance, the per-tab MbFormState
 * values and the work order process state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.PDFReportViewer;
using MelviDex.PSClasses;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder
    {
        /// <summary>
        /// Rights are checked before the dirty prompt, so a user who cannot create work orders is
        /// turned away without being asked to save.
        /// </summary>
        private void RadMenuNewWoClick(object sender, EventArgs e)
        {
            /*-- Evaluate User Rights to work order --*/
            if (!UserHasRightsToWorkOrder(MbFormState.NewRecord, MbWorkOrderProcessState.ProcessState.Open))
            {
                // The theme is set before each message box so the dialog is drawn in the
                // application theme.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("You do not have the rights to create a new work order.  Please search for an existing work order.", "NEW FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            /*-- Check if current work order is dirty and needs to be saved before creating a new one --*/
            if (IsAnyDirty())
            {
                // Unlike the other prompts in this file, no SetThemeName call comes before this
                // box.
                DialogResult dlg = RadMessageBox.Show("You have made some changes to the work order.  Do you want to save before closing?", "Save Work Order", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (dlg == DialogResult.Cancel)
                    return;
                // Yes with a failed save, or Cancel, leaves the current work order as it is; No
                // goes on to the new record without saving.
                if (dlg == DialogResult.Yes && !SaveAllTabs())
                    return;
            }

            // The work order page is selected first so that the new record is set up and shown
            // there.
            radPageViewMain.SelectedPage = radPageViewPageWO;

            _mWotabState = MbFormState.NewRecord;
            _mWorkOrderProcessState = MbWorkOrderProcessState.ProcessState.New;
            // WO_TabConfigure returns the state it actually applied, so any result other than
            // NewRecord means the new record could not be set up.
            _mWotabState = WO_TabConfigure(_mWotabState, _mWorkOrderProcessState, true);      //By Pass Edit Security Check -- new instance so we have rights

            
            if (_mWotabState == MbFormState.NewRecord)            //if new record was setup => return success or access failure
            {
                // Puts the cursor in the law firm drop-down, the first field of the blank record.
                ddlLawFirm.DropDownListElement.TextBox.Focus();
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("An error occurred while creating a new work order.  Please try again or contact your administrator.", "NEW FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);

                // The dirty flags are cleared before Close so that FrmWorkOrderTabFormClosing does
                // not offer to save the half-built record.
                MarkAllTabsClean();
                Close();
            }
        }

        private void CmdSaveClick(object sender, EventArgs e)
        {
            // The save result is not used here; the handlers that must stop when a save fails call
            // SaveAllTabs themselves.
            SaveAllTabs();
        }

        /// <summary>
        /// Saves only the page that is currently selected. It returns false on the first save that
        /// fails so the caller can stop, and true when every save ran, including the case where
        /// none of the three pages is selected.
        /// </summary>
        private bool SaveAllTabs()
        {
            if (radPageViewMain.SelectedPage == radPageViewPageWO)
            {
                if (!SaveWoTab())
                    return false;

                // Once the work order has been saved, the service attempt, attachment and service
                // attempt billing data are flagged for reload.
                _mbReloadSa = true;
                _mbReloadAt = true;
                _mbReloadSaBilling = true;
            }

            if (radPageViewMain.SelectedPage == radPageViewPageSA)
            {
                if (!SaveSaTab())
                    return false;

                // Billing is saved only after the service attempts saved; if either fails, false
                // is returned and nothing after it runs.
                if (!SaveSaBillingTab())
                    return false;
            }

            if (radPageViewMain.SelectedPage == radPageViewPageAttachments)
                if (!SaveAtTab())
                    return false;

            // Reached when the selected page's saves all succeeded or when the selected page has
            // nothing to save here.
            return true;
        }

        /// <summary>
        /// Moves to the work order that follows the current number. Unsaved changes are saved,
        /// discarded or the move is cancelled first.
        /// </summary>
        private async void CmdNextWorkOrderClick(object sender, EventArgs e)
        {
            /*-- check if any data is dirty and ask if user wants to save --*/
            if (IsAnyDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                DialogResult ans = RadMessageBox.Show("The current work order has changed.  Do you want to save it?", "SAVE WORKORDER", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (ans == DialogResult.Yes && !SaveAllTabs())
                    return;
                // Choosing No discards the changes by marking every tab clean, so the load below
                // does not trigger another prompt.
                if (ans == DialogResult.No)
                    MarkAllTabsClean();
                if (ans == DialogResult.Cancel)
                    return;
            }

            // ------------------------------------------
            //Find Previous and Next Work Orders
            // ------------------------------------------

            int nextWoNum = 0;
            // A work order with no number yet searches from 0, so the search starts at the first
            // work order.
            if (_mInstanceWorkOrder.WorkOrderNumber != null)
                nextWoNum = _mInstanceWorkOrder.WorkOrderNumber.Value;

            WOPrevNext nextPrev;
            try
            {
                // Passing false asks for the next work order; the Previous handler passes true.
                // Any exception from the lookup ends the command with the one generic message.
                nextPrev = _mbWorkOrder.FindNextWorkOrderNumber(nextWoNum, false);
            }
            catch
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Unable to find another work order.  If you feel that you have reached this in error, please contact the system administrator.", "Search Error Next Work Order", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            //---------------------------------------
            //Load Next/Prev Work Order
            //---------------------------------------
            if (!PrevNextWorkOrderLoad(nextPrev))
            {
                // PrevNextWorkOrderLoad also returns false when the user lacks rights; in that
                // case its own rights message is shown first and this one follows it.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("You have reached the last work order you are allowed to view.", "No More Next Work Order", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Returns true only when a work order was actually loaded. It returns false for a null
        /// result, for -1 in the number or the id, and for missing read rights, in which case it
        /// shows the rights message itself.
        /// </summary>
        private bool PrevNextWorkOrderLoad(WOPrevNext lNext)
        {
            // Used only to time the load for debug output.
            Stopwatch sw = new Stopwatch();

            // if lNext is null ==> could not find next work order
            if (lNext == null)
                return false;

            // A value of -1 in either field means the lookup found no further work order in that
            // direction.
            if (lNext.WorkOrderNumber == -1 || lNext.WorkOrderId == -1)  //-- Validate WO Number
                return false;

            int woId = lNext.WorkOrderId;
            string strState = lNext.WorkOrderProcessState;

            // The process state comes back as a string and is turned into the enum that the rights
            // check expects.
            var state = MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(strState);
            if (UserHasRightsToWorkOrder(MbFormState.ReadonlyRecord, state))
            {
                try
                {
                    sw.Start();

                    //Load Work Order
                    _mbReloadWo = true;
                    // _mbReloadWo is raised just before, and the id is stored on the instance and
                    // then read back for LoadWorkOrder, so the load uses the new id.
                    _mInstanceWorkOrder.WorkOrderId = woId;
                    LoadWorkOrder(_mInstanceWorkOrder.WorkOrderId.Value);
                    // A freshly loaded work order starts with every tab clean.
                    MarkAllTabsClean();
                    return true;
                }
                finally
                {
                    // Runs even if LoadWorkOrder throws, so the timing is printed either way; the
                    // exception still passes up to the caller.
                    sw.Stop();
                    Debug.Print("WO Load: {0}", sw.Elapsed);
                }
            }

            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            RadMessageBox.Show("You do not have the rights necessary to view the work order you have selected.  If you feel that you have reached this in error, please contact the system administrator.", "Search Error User Rights", MessageBoxButtons.OK, RadMessageIcon.Error);
            return false;
        }

        /// <summary>
        /// Clears the dirty state of all four areas: work order, service attempts, attachments and
        /// service attempt billing. It is used after the user declines to save and after a load.
        /// </summary>
        private void MarkAllTabsClean()
        {
            WoMarkTabClean();
            SaMarkTabClean();
            AtMarkTabClean();
            SaMarkBillingAsClean();
        }

        /// <summary>
        /// Mirrors the Next handler but searches backwards. If the current work order has no
        /// number, nothing is searched or loaded once the dirty prompt is done.
        /// </summary>
        private void CmdPreviousWorkOrderClick(object sender, EventArgs e)
        {
            /*-- check if any data is dirty and ask if user wants to save --*/
            if (IsAnyDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                DialogResult ans = RadMessageBox.Show("The current work order has changed.  Do you want to save it?", "SAVE WORKORDER", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (ans == DialogResult.Yes && !SaveAllTabs())
                    return;
                // Choosing No discards the changes by marking every tab clean before the move.
                if (ans == DialogResult.No)
                    MarkAllTabsClean();
                if (ans == DialogResult.Cancel)
                    return;
            }

            // ------------------------------------------
            //Find Previous and Next Work Orders
            // ------------------------------------------

            if(_mInstanceWorkOrder.WorkOrderNumber != null)
            {
                // Only a numbered work order has a previous one to look for; a new record skips
                // the search.
                WOPrevNext prevPrev;
                try
                {
                    // Passing true asks for the previous work order.
                    prevPrev = _mbWorkOrder.FindNextWorkOrderNumber(_mInstanceWorkOrder.WorkOrderNumber.Value, true);
                }
                catch
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Unable to find another work order.  If you feel that you have reached this in error, please contact the system administrator.", "Search Error Next Work Order", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }

                //---------------------------------------
                //Load Next/Prev Work Order
                //---------------------------------------
                if (!PrevNextWorkOrderLoad(prevPrev))
                {
                    // This message also follows the rights message from PrevNextWorkOrderLoad when
                    // the user cannot view the work order found.
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You have reached the first work order you are allowed to view.", "No More Previous Work Order", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
        }

        /// <summary>
        /// Acts only on the selected page, and only when that page is read-only; in any other state
        /// the click does nothing.
        /// </summary>
        private void CmdEditClick(object sender, EventArgs e)
        {
            //Check if it is WorkOrder Tab and Mode is Readonly
            if (radPageViewMain.SelectedPage == radPageViewPageWO && _mWotabState == MbFormState.ReadonlyRecord)
            {
                // Edit rights depend on the current process state as well as on the requested form
                // state.
                if (UserHasRightsToWorkOrder(MbFormState.EditRecord, _mWorkOrderProcessState))
                {
                    // The configure call returns the state it applied, so anything other than
                    // EditRecord means the switch failed.
                    _mWotabState = WO_TabConfigure(MbFormState.EditRecord, _mWorkOrderProcessState);
                    if (_mWotabState != MbFormState.EditRecord)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Unable to switch to edit mode.  If you feel that you have reached this in error, please contact the system administrator.", "Edit User Rights", MessageBoxButtons.OK, RadMessageIcon.Error);
                        // After a failed switch, the page is configured back to read-only.
                        _mWotabState = WO_TabConfigure(MbFormState.ReadonlyRecord, _mWorkOrderProcessState);
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have the rights necessary to edit the work order you have selected.  If you feel that you have reached this in error, please contact the system administrator.", "Edit User Rights", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }


            //Check if it is Service Attempt Tab & Mode is Readonly
            if (radPageViewMain.SelectedPage == radPageViewPageSA && _mSatabState == MbFormState.ReadonlyRecord)
            {
                // Service attempts have their own rights check, separate from the work order one.
                if (UserHasRightsToServiceAttempts(MbFormState.EditRecord, _mWorkOrderProcessState))
                {
                    _mSatabState = SA_TabConfigure(MbFormState.EditRecord, _mWorkOrderProcessState);
                    // Billing is configured from whatever state the service attempt page ended up
                    // in, so it stays read-only if the switch to edit failed. Unlike the other two
                    // pages, there is no reconfigure to read-only after a failure.
                    _mSatabBillingState = SA_TabBillingConfigure(_mSatabState, _mWorkOrderProcessState);
                    if (_mSatabState != MbFormState.EditRecord)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Unable to switch to edit mode.  If you feel that you have reached this in error, please contact the system administrator.", "Edit User Rights", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have the rights necessary to edit the work order you have selected.  If you feel that you have reached this in error, please contact the system administrator.", "Edit User Rights", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }

            //Check if it is Attachments Tab & Mode is Readonly
            if (radPageViewMain.SelectedPage == radPageViewPageAttachments && _mAttabState == MbFormState.ReadonlyRecord)
            {
                if (UserHasRightsToAttachments(MbFormState.EditRecord, _mWorkOrderProcessState))
                {
                    // A separate clone of the displayed image is kept, so it can be put back if
                    // reconfiguring the page replaces the viewer image.
                    Image currentImage = null;
                    if (picImageViewer.Image != null)
                        currentImage = (Image)picImageViewer.Image.Clone();
                    
                    // The toolbar's dirty flag is captured before reconfiguring, because it is
                    // written back afterwards.
                    var isdirty = poImageToolbar1.IsDirty;
                    _mAttabState = AT_TabConfigure(MbFormState.EditRecord, _mWorkOrderProcessState);
                    if (_mAttabState != MbFormState.EditRecord)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Unable to switch to edit mode.  If you feel that you have reached this in error, please contact the system administrator.", "Edit User Rights", MessageBoxButtons.OK, RadMessageIcon.Error);
                        _mAttabState = AT_TabConfigure(MbFormState.ReadonlyRecord, _mWorkOrderProcessState);
                    }
                    
                    // The saved image is restored only when there were unsaved image edits and an
                    // image existed. The dirty flag is restored in every case.
                    if(isdirty && currentImage != null)
                        picImageViewer.Image = currentImage;

                    poImageToolbar1.IsDirty = isdirty;
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have the rights necessary to edit the work order you have selected.  If you feel that you have reached this in error, please contact the system administrator.", "Edit User Rights", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds a new unsaved work order from the current one and shows it as a dirty new record,
        /// which the user then saves.
        /// </summary>
        private void CmdDuplicateClick(object sender, EventArgs e)
        {
            RadMessageBox.SetThemeName(MbApplication.AppTheme);

            // A duplicate needs a saved work order with no pending changes, so that it copies the
            // stored data.
            if (_mInstanceWorkOrder.WorkOrderId == null || IsAnyDirty())    //No WO or work order is dirty ==> must save first
            {
                RadMessageBox.Show("You must save this work order before attempting to create a duplicate.", "SAVE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            // Duplicating counts as creating a work order, so rights are checked for a new record
            // in the New state.
            if (!UserHasRightsToWorkOrder(MbFormState.NewRecord, MbWorkOrderProcessState.ProcessState.New))    //User rights to duplicate ==> need rights to NEW records with NEW state
            {
                RadMessageBox.Show("You do not have rights to create new or duplicate work orders.", "AUTHORIZATION FAILED", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            /*----------------------------
             * Make Copy of Work Order for Duplicate
             *---------------------------*/
            WorkOrderItem duplicateWorkOrder = new WorkOrderItem
            {
                AdditionalInfo = _mInstanceWorkOrder.AdditionalInfo,
                Address = _mInstanceWorkOrder.Address,
                AddressAdditional = _mInstanceWorkOrder.AddressAdditional,
                CaseNumber = _mInstanceWorkOrder.CaseNumber,
                City = _mInstanceWorkOrder.City,
                ClientId = _mInstanceWorkOrder.ClientId,
                ContactId = _mInstanceWorkOrder.ContactId,
                CourtId = _mInstanceWorkOrder.CourtId,
                Defendant = _mInstanceWorkOrder.Defendant,
                FilingDate = _mInstanceWorkOrder.FilingDate,
                FirmNumber = _mInstanceWorkOrder.FirmNumber,
                InvoiceNotes = _mInstanceWorkOrder.InvoiceNotes,
                LastServiceDate = _mInstanceWorkOrder.LastServiceDate,
                Phone = _mInstanceWorkOrder.Phone,
                Plaintiff = _mInstanceWorkOrder.Plaintiff,
                ProcessServerId = _mInstanceWorkOrder.ProcessServerId,
                ProcessTypeId = _mInstanceWorkOrder.ProcessTypeId,
                ProcessTypeOther = _mInstanceWorkOrder.ProcessTypeOther,
                ReceivedDate = _mInstanceWorkOrder.ReceivedDate,
                ReturnDate = _mInstanceWorkOrder.ReturnDate,
                StateId = _mInstanceWorkOrder.StateId,

                ZipCode = _mInstanceWorkOrder.ZipCode,
                WorkOrderId = null,
                WorkOrderNumber = null,

                WorkOrderProcessState = MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(MbWorkOrderProcessState.ProcessState.New)
            };             //new Object so New info for the WO -> Serve To Person
            // The duplicate copies the case, party and address fields, leaves the id and number
            // null and sets the state to New, so it is saved as a new record. Fields left out of
            // the initializer, such as OperatingStateId, keep the defaults of a new WorkOrderItem.
            // The source id is kept in _mDuplicateOriginalWo.
            _mDuplicateOriginalWo = _mInstanceWorkOrder.WorkOrderId;

            // MaxRecords and Records are copied as they are; the people to serve are rebuilt
            // below.
            PersonToServeList duplicateServeToList = new PersonToServeList
            {
                MaxRecords = _mInstancePersonToServeList.MaxRecords,
                Records = _mInstancePersonToServeList.Records
            };

            var duplicateItems = new System.Collections.Generic.List<PersonToServeItem>();
            // When the source has no people to serve, the duplicate list keeps its default
            // PersonToServe value.
            if (_mInstancePersonToServeList.PersonToServe != null)
            {
                foreach (var item in _mInstancePersonToServeList.PersonToServe)
                {
                    // Only the name and defendant flag are copied. Both ids are set to 0 so the
                    // entries are not tied to the source work order or its records.
                    var personToServeItem = new PersonToServeItem
                    {
                        IsDefendant = item.IsDefendant,
                        Name = item.Name,
                        PersonToServeId = 0,
                        WorkOrderId = 0
                    };

                    duplicateItems.Add(personToServeItem);
                }

                duplicateServeToList.PersonToServe = duplicateItems.ToArray();
            }


            /*----------------------------
             * Clear the Additional info
             *---------------------------*/
            var duplicateAttr = _mInstanceWorkOrderAttributes;
            // The attribute links lose their work order and link ids, so saving them goes with the
            // new work order.
            if (duplicateAttr.WOAttributeLinks != null)
            {
                foreach (var item in duplicateAttr.WOAttributeLinks)
                {
                    item.WorkOrderId = 0;
                    item.AttributeWOId = null;
                }
            }


            /*-- Create new Tab to Display the work order. ALLOW ACCESS EVEN IF USER DOES NOT HAVE ACCESS --*/
            radPageViewMain.SelectedPage = radPageViewPageWO;

            // Passing true bypasses the edit security check; the result must be NewRecord for the
            // duplicate to go ahead.
            _mWotabState = WO_TabConfigure(MbFormState.NewRecord, MbWorkOrderProcessState.ProcessState.New, true);
            if (_mWotabState != MbFormState.NewRecord)
            {
                RadMessageBox.Show("There has been an error attempting to create a duplicate work order.  Please try again or contact your administrator.", "DUPLICATE ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            /*-- Set Instance Objects with Duplicate Info --*/
            _mInstanceWorkOrder = duplicateWorkOrder;
            // The instance objects are replaced only after the page was set up as a new record, so
            // a failed setup returns before this point.
            _mInstancePersonToServeList = duplicateServeToList;
            _mInstanceWorkOrderAttributes = duplicateAttr;

            /*-- Display the data on the screen. --*/
            WOTab_UpdateFormFromWorkOrderInstance();
            // Fills the form from the replaced instances: header fields, people to serve, then
            // attributes.
            WoTabUpdateFormFromWorkOrderPts();
            WOTab_UpdateFormFromWorkOrderAttributes();

            // The duplicate-mode flag and the dirty mark make the duplicate an unsaved record, so
            // closing or moving away prompts the user to save it.
            _mIsDuplicateMode = true;
            WoMarkTabAsDirty();
        }

        /// <summary>
        /// Printing is refused while anything is unsaved. Work orders in the Init or Canceled state
        /// are skipped with no message.
        /// </summary>
        private void CmdPrintWoClick(object sender, EventArgs e)
        {
            /*-- Check data is dirty ask user to save first. --*/
            if (IsAnyDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please save your work order prior to printing.", "PRINT WORKORDER", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            //-------------------------------------------------------
            // Print unless state = init or canceled
            //-------------------------------------------------------
            if (_mWorkOrderProcessState != MbWorkOrderProcessState.ProcessState.Init && _mWorkOrderProcessState != MbWorkOrderProcessState.ProcessState.Canceled)
                PrintWorkOrder();
        }

        /// <summary>
        /// Print the current work order
        /// 
        /// Uses the state specific single work order report configured for the
        /// operating state of the work order.
        /// </summary>
        private void PrintWorkOrder()
        {
            // if no default printer then display error
            if (!HasDefaultPrinter())
            {
                // Without a default printer, no report is requested.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("You do not have a default printer setup.  Please setup a default printer before attempting to print a work order.", "DEFAULT PRINTER MISSING", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            //-------------------------------------------------------
            // If no work order id then display error
            // else print
            //-------------------------------------------------------
            if (_mInstanceWorkOrder.WorkOrderId != null)
            {
                try
                {
                    //Work Order Operating State is Required
                    if (_mInstanceWorkOrder.OperatingStateId == null)
                    {
                        // The operating state picks the report, so a work order without one cannot
                        // be printed.
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Work Order does not have an operating state defined. Please set the operating state and save your work order before you try again.", "PRINT WO ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }

                    // Looks for the WORKORDERSINGLE report, compared without regard to case, that
                    // is state-specific and tied to the work order's operating state.
                    // SingleOrDefault throws if more than one report matches, and StateId.Value
                    // throws for a state-specific report with no state. Both exceptions land in
                    // the catch below.
                    var rItm = _mbLookup.ListApplicationReports("WORKORDER").SingleOrDefault(s => s.ReportCode.Equals("WORKORDERSINGLE", StringComparison.CurrentCultureIgnoreCase) && s.IsStateSpecific && s.StateId.Value == _mInstanceWorkOrder.OperatingStateId.Value);
                    if (rItm == null)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The Work Order report for this operating state cannot be found.  Please contact your administrator.", "PRINT WO ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }

                    // The run configuration always asks for PDF, whatever the report's default
                    // format.
                    var rConfig = new MBReportRunConfiguration();
                    var rParams = new System.Collections.Generic.List<MBReportParameter>();
                    rConfig.ReportFormat = MBFormatType.PDF;   //Force PDF

                    // ReSharper disable once PossibleInvalidOperationException
                    Debug.Assert(rItm.ReportAppId != null, "rItm.ReportAppId != null");
                    // Debug.Assert checks only in debug builds. In other builds a missing
                    // ReportAppId makes Value throw, and the catch below handles it.
                    rConfig.ReportId = rItm.ReportAppId.Value;

                    var p1 = new MBReportParameter();
                    // Three parameters go to the report: the work order id, the user's security
                    // client id and the local time as text.
                    p1.ParameterName = "workorderid";
                    // ReSharper disable once PossibleInvalidOperationException
                    p1.ParameterValues = new[] {_mInstanceWorkOrder.WorkOrderId.Value.ToString()};
                    rParams.Add(p1);

                    var p2 = new MBReportParameter();
                    p2.ParameterName = "securityclientid";
                    p2.ParameterValues = new[] {MbApplication.MUser.SecurityClientId.ToString()};
                    rParams.Add(p2);

                    var p3 = new MBReportParameter();
                    p3.ParameterName = "dtLocal";
                    // Short date and short time in the current culture, joined by a space.
                    p3.ParameterValues = new[] {DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()};
                    rParams.Add(p3);

                    rConfig.ReportParameters = rParams.ToArray();

                    //Create PDF Viewer using report generated
                    using (var frm = new FrmPdfViewer(rConfig, true))
                    {
                        // The viewer is modal, and the using block disposes it once it closes.
                        frm.ShowDialog();
                    }
                    // If an application exit was requested while the viewer was open, this form
                    // closes too.
                    if(MbApplication.MbExitApplication)
                        Close();
                    
                }
                catch(Exception ex)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    // The exception message is added to the text inside [msg=...].
                    RadMessageBox.Show("Unable to print work order.  Please try again or contact your administrator.[msg=" + ex.Message + "]", "PRINT WO ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Work Order has not been saved.  Please save your work order and try again.", "PRINT WO ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
        }

        /// <summary>
        /// A new PrintDocument starts with the default printer's settings. A null or empty printer
        /// name, or any exception, gives false.
        /// </summary>
        private bool HasDefaultPrinter()
        {
            bool retVal = false;

            try
            {
                var pd = new PrintDocument();

                if (pd.PrinterSettings?.PrinterName != null && pd.PrinterSettings.PrinterName != "")
                    retVal = true;
            }
            catch
            {
                // ignored
            }

            return retVal;
        }

        /// <summary>
        /// Job Search
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdFindClick(object sender, EventArgs e)
        {
            using (var frmSearch = new FrmSearchWorkOrder())
            {
                // Earlier results are passed back only when the last search returned rows; a
                // selected id is then expected to be set.
                if (_mPreviousSearchList != null && _mPreviousSearchList.TotalRecords > 0)
                {
                    frmSearch.CurrentResults = _mPreviousSearchList;
                    frmSearch.CurrentConditions = _mPreviousSearchConditions;
                    Debug.Assert(_mPreviousSelectedWorkOrderId != null, "_mPreviousSelectedWorkOrderId != null");
                    frmSearch.WorkOrderIdSelected = _mPreviousSelectedWorkOrderId.Value;
                }

                if (frmSearch.ShowDialog(this) == DialogResult.OK)
                {
                    // The search state is stored before the dirty prompt, so it is kept even if
                    // the user then cancels.
                    _mPreviousSearchConditions = frmSearch.CurrentConditions;
                    _mPreviousSearchList = frmSearch.CurrentResults;
                    _mPreviousSelectedWorkOrderId = frmSearch.WorkOrderIdSelected;

                    /*-- check if data is dirty --*/
                    if (IsAnyDirty())
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        DialogResult ans = RadMessageBox.Show("The current work order has changed.  Do you want to save it?", "SAVE WORKORDER", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                        if (ans == DialogResult.Yes && !SaveAllTabs())
                            return;
                        if (ans == DialogResult.Cancel)
                            return;

                        // Reached after a successful save or after No, so the loaded work order
                        // starts with no leftover dirty flags.
                        MarkAllTabsClean();
                    }

                    //-------------------------------------------------------
                    // check access rights
                    //-------------------------------------------------------
                    var woId = frmSearch.WorkOrderIdSelected;
                    // The process state of the chosen row decides the rights check, so no work
                    // order is loaded just to test access.
                    var wopstate = frmSearch.WoProcessState;

                    if (UserHasRightsToWorkOrder(MbFormState.ReadonlyRecord, wopstate))
                    {
                        // Load first, then show the work order page, then clear the dirty flags
                        // the load may have set.
                        LoadWorkOrder(woId);
                        radPageViewMain.SelectedPage = radPageViewPageWO;
                        MarkAllTabsClean();
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("You do not have the rights necessary to view the work order you have selected.  If you feel that you have reached this in error, please contact the system administrator.", "Search Error User Rights", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
            }

            // Runs after the search dialog closes, whatever its result.
            if (MbApplication.MbExitApplication)
                Close();
        }

        /// <summary>
        /// Asks to save unsaved changes when the form closes. Cancel, or refusing to close after a
        /// failed save, keeps the form open.
        /// </summary>
        private void FrmWorkOrderTabFormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsAnyDirty())
            {
                DialogResult d;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);

                // During an application exit only Yes and No are offered, so the user cannot
                // cancel the close.
                if (MbApplication.MbExitApplication)
                {
                    d = RadMessageBox.Show("Application Shutdown.  You have made some changes to the work order.  Do you want to save before closing?",
                        "Save Work Order", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                }
                else
                {
                    d = RadMessageBox.Show("You have made some changes to the work order.  Do you want to save before closing?",
                        "Save Work Order", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);                    
                }

                if (d == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                if (d == DialogResult.Yes)
                {
                    var ret = SaveAllTabs();

                    // The save failed, so the user decides whether to close anyway.
                    if (!ret)
                    {
                        // close from a merge, so don't show a message
                        if (e.CloseReason == CloseReason.ApplicationExitCall)
                        {
                            // For an ApplicationExitCall the form closes without another prompt,
                            // and the unsaved changes are lost.
                            return;
                        }

                        d = RadMessageBox.Show(
                            "Do you want to close the work order even though the save was not successful?",
                            "Save Work Order", MessageBoxButtons.YesNo, RadMessageIcon.Question);

                        // Choosing No keeps the form open with the changes still there.
                        if (d == DialogResult.No)
                            e.Cancel = true;
                    }
                }
            }
        }

        #region Bottom Bar Close the Form

        private void CmdCloseFormClick(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the unsaved-changes prompt in
            // FrmWorkOrderTabFormClosing still applies.
            Close();
        }

        #endregion
    }
}
