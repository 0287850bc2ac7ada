using System;
using System.Linq;
using Telerik.WinControls;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI.Data;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using System.Windows.Automation;
using MelviDex.PSClasses;


namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder
    {
        /// <summary>
        /// This resets the instance references and every service field. It ends clean so that
        /// clearing is not taken for a user edit.
        /// </summary>
        private void SaClearWorkOrderFieldsAndForm()
        {
            //Service Attempt
            _mSatabPersonServedList         = null;             //contains all persons served on a work order.
            _mSatabPersonServedItm          = null;             //the current person served on a work order.
            _mSatabPersonToServeItm         = null;             //the current person to serve on a work order.
            txtSAAge.Text                   = "";               //the age of the person served
            ddlSAHeight.Text                = "";               //the height of the person served.
            txtSAPersonServed.Text          = "";               //the name of the person served.
            ucServiceAttempt1.ServiceAttemptNotes = "";  //the details of the service attempt.
            txtSAServiceNotes.Text          = "";               //the notes on the service.
            txtSAWorkOrderNumber.Text       = "";               //the full work order number.
            if (lcSAPersonToServe.DataSource != null)
            {
                // The person list is unbound so that no stale persons to serve stay listed after
                // the clear.
                lcSAPersonToServe.DataSource = null;
            }
            ddlSATypeOfPremise.SelectedIndex   = -1;
            ddlSABuild.SelectedIndex           = -1;            //dd of which build service always uses...if any
            ddlSAHairColor.SelectedIndex       = -1;            //the hair color of the person served.
            ddlSARace.SelectedIndex            = -1;            //the race of the person served.
            ddlSAServiceType.SelectedIndex     = -1;            //the type of service i.e. personal, abode
            ddlSASex.SelectedIndex             = -1;            //the sex of the person served.
            ddlSATypeOfPremise.SelectedIndex   = -1;            //the type of premise.
            dtpSAAbodeMailed.CalendarDate = null;               //he date any pleadings were mailed abode.
            dtpSADateServed.CalendarDate = null;                //the date the pleadings were actually served on the person served.
            txtSADateServedTime.Text     = null;                //the time the pleadings were actually served on the person served.
            ucServiceAttempt1.CalendarDate = null;               //the date for the specific detailed attempt.
            ucServiceAttempt1.TimeValue = "";                    //the time for the specific detailed attempt.
            ucServiceAttempt1.GPSLabel.Text = "";       //the gps coordinates for the specific detailed attempt.
            ucServiceAttempt1.GPSReason.SelectedIndex = -1; //the reason for the change in gps coordinates for the specific detailed attempt.
            ddlSAReasons.SelectedIndex         = -1;            //UNSERVED reason
            this.chkServiceFlags.UncheckAllItems();             //service flags
            SaMarkTabClean();
        }

        private void chkServiceFlags_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
        {
            // Flag changes mark the tab dirty only in add or edit, so checking flags while
            // read-only or while clearing the form does not count as an edit.
            if (_mSatabState == MbFormState.AddNewRecord || _mSatabState == MbFormState.EditRecord)
            {
                SaMarkTabAsDirty();
            }

        }

        private bool SATab_SaveServiceRecord()
        {
            bool bReturnState = true;
            ProcessOrganizerErrorCode has;
            //Update the work order fields
            //

            SATab_UpdateInstanceFromFormFields();

            _sValidationErrorMessage.Clear();
            //validate that we have some dates and times if we have stuff entered in other fields

            //we have, with any luck, determined that the record is valid so we 
            //go ahead and save it...from the instance
            StringBuilder sErrorResults = new StringBuilder();

            // Every person served is checked, not only the one shown, because switching persons
            // keeps edits in the instance.
            foreach (PersonServedItem psItem in _mSatabPersonServedList.PersonServed)
            {
                if (!String.IsNullOrEmpty(psItem.ServiceTime))
                {
                    if (MbUtility.Nvldt(psItem.ServiceDate) == null)
                    {
                        sErrorResults.Append("Person Served:" + psItem.Name + " has a service time but no service date.\n");
                    }
                }
                // Only attempts whose Action is "UPDATE" are checked. Each failing rule breaks
                // out, so a person gets at most one attempt message, plus the separate
                // service-time message.
                foreach (ServeAttempts saItem in psItem.Attempts.Where(s => s.Action == "UPDATE"))
                {
                    if (!String.IsNullOrEmpty(saItem.AttemptTime))
                    {
                        if (MbUtility.Nvldt(saItem.AttemptDate) == null)
                        {
                            sErrorResults.Append("Person Served: " + psItem.Name + " has an attempt time but no attempt date.\n");
                            break;
                        }
                    }

                    // The rules are: a time needs a date, and notes need both a date and a time. A
                    // date alone, with no time and no notes, passes.
                    if (MbUtility.Nvldt(saItem.AttemptDate) == null && String.IsNullOrWhiteSpace(saItem.AttemptTime) && !String.IsNullOrWhiteSpace(saItem.AttemptNotes))
                    {
                        sErrorResults.Append("Person Served: " + psItem.Name + " has an attempt notes but no attempt date and time.\n");
                        break;
                    }

                    if (MbUtility.Nvldt(saItem.AttemptDate) != null && String.IsNullOrWhiteSpace(saItem.AttemptTime) && !String.IsNullOrWhiteSpace(saItem.AttemptNotes))
                    {
                        sErrorResults.Append("Person Served: " + psItem.Name + " has an attempt date and notes but no attempt time.\n");
                        break;
                    }
                    
                }
            }

            // On any validation error nothing is sent. The messages go to _sValidationErrorMessage
            // and the method returns false.
            if (sErrorResults.Length > 0)
            {
                sErrorResults.Append("Save failed.  Please fix changes and try to save again.");
                _sValidationErrorMessage.Append(sErrorResults);
                return false;
            }

            
            // When the work order has no id, nothing is saved and the method still returns true.
            if (_mInstanceWorkOrder?.WorkOrderId != null)
            {
                //save the person served list.
                has = _mbWorkOrder.SavePersonServed(ref _mSatabPersonServedList, _mInstanceWorkOrder.WorkOrderId.Value);
                if (has != ProcessOrganizerErrorCode.NoError)
                {
                    //its probably a concurrency error so we can reload the data
                    //back into the screen the getterrormssage may have some 
                    //interesting information of additional types of errors.
                    SaMarkTabClean();
                    if (has == ProcessOrganizerErrorCode.ConcurrencyError)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The service record was changed by another user.  The updated data will now be reloaded.  Please re-make your changes and save again.",
                                      "Service Record Save Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        //reload the data and populateforms.
                        if (LoadServiceAttempts(_mInstanceWorkOrder.WorkOrderId.Value, _mWorkOrderProcessState) == true)
                        {
                            MarkAllTabsClean();
                            bReturnState = false;
                        }
                        else
                        {
                            MarkAllTabsClean();
                            Close();
                        }
                        
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("There has been an error saving the service record.  Please try again or contact your administrator.",
                                      "Service Record Save Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        bReturnState = false;
                    }           
                }
                else
                {
                    //we were successful....
                    //see if any were served
                    Boolean bNotServed = true;
                    // The order counts as served when any person has a ServiceTypeId that is
                    // neither null nor -1. For example, persons with null and -1 leave the flag
                    // true, while one person with 3 sets it false.
                    foreach (PersonServedItem psItem in _mSatabPersonServedList.PersonServed)
                    {
                        if (psItem.ServiceTypeId != null)
                        {
                            if (psItem.ServiceTypeId != -1)
                            {
                                bNotServed = false;
                                break;
                            }
                        }
                    }
                    // The operating state stays editable only while no one has been served.
                    _mInstanceWorkOrder.CanEditOperatingStateId = bNotServed;

                    //do not reload the entire list into the lcPersonToServe becuase it will reset the selected index and 
                    //mess things up.
                    //restore our state
                    _mSatabPersonServedItm = _mSatabPersonServedList.PersonServed.SingleOrDefault(s => s.PersonToServeId == _mSatabPersonToServeItm.PersonToServeId);

                    if (_mSatabPersonServedItm != null)
                    {
                        //redraw the form fields.
                        if (SATab_UpdateFormFieldsFromInstance(false, true) == false)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("There has been an after saving the service record.  The service record could not be refreshed.  The form will now close.",
                                    "Service Record Post Save Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            MarkAllTabsClean();
                            bReturnState = false;
                            Close();
                        }
                        else
                        {
                            // The tab is marked clean only after the redraw, because redrawing the
                            // fields can mark it dirty.
                            SaMarkTabClean();
                        }

                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("There has been an error after the saving of the service record.  This form will now close.  Please check the service record to ensure your updates have been made.",
                                    "Service Record Post Save Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        MarkAllTabsClean();
                        bReturnState = false;
                        Close();
                    }
                }
            }

            return bReturnState;  //return the save state for any further processing.

        }

        private bool SATab_LoadServiceRecord(int pWorkOrderId)
        {
            bool bRetVal = true;
            //does all the work redrawing the all the fields on the screen and redrawing the fields.

            //load the person served list.
            _mSatabPersonServedList = new PersonServedList();

            
            // A failed load does not return early. The checks below still run, so the user may see
            // more than one message.
            if (_mbWorkOrder.LoadPersonServed(ref _mSatabPersonServedList, MbApplication.MUser.SecurityClientId, pWorkOrderId) == false)
            {
                bRetVal = false;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("There is a problem retrieving the information you requested.  Please try again later or contact your administrator.[PS]",
                                   "Service Record Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

            }

            //check for a possible error of mismatched persons to serve and persons served data.
            if (_mSatabPersonServedList.Records != _mInstancePersonToServeList.Records)
            {
                // There must be exactly as many served records as persons to serve, one served
                // record for each.
                bRetVal = false;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("There is a problem retrieving the information you requested.  The Persons To Serve and the Person Served record do not match.  This form will now close.[RECERRORCNT]",
                                   "Service Record Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                

            }

            //we have, with any luck, loaded the two lists...now we need our starting selection.
            if (_mInstancePersonToServeList.Records > 0)
            {
                //We always start with the first one always have...

                _mSatabPersonToServeItm = _mInstancePersonToServeList.PersonToServe
                    .OrderBy(s => s.PositionOrder)
                    .First();

                // The first person by PositionOrder is the starting selection, and its served
                // record must exist.
                _mSatabPersonServedItm = _mSatabPersonServedList.PersonServed.SingleOrDefault(s => s.PersonToServeId == _mSatabPersonToServeItm.PersonToServeId);

                //check for a mismatch between lists and show an error.
                
                if (_mSatabPersonServedItm == null)
                {
                    bRetVal = false;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("There is a problem retrieving the information you requested.  Please try again later or contact your administrator.[RECMISMATCH]",
                                       "Service Record Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                }

                //ensure we have names for our person(s) to serve
                foreach (PersonToServeItem pts in _mInstancePersonToServeList.PersonToServe)
                {
                    if (String.IsNullOrWhiteSpace(pts.Name))
                    {
                        // A blank name is replaced with placeholder text so the entry still shows
                        // in the person list.
                        pts.Name = "<no name provided...fix work order>";
                    }
                }

            }
            else
            {
                bRetVal = false;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("There are no persons to serve setup for this work order.  Please correct this before attempting any service and attempts.",
                                   "Missing Person(s) to Serve", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

            }

            // The flag is set whenever any check failed, so the tab is loaded again later.
            _mbReloadSa = !bRetVal;

            return bRetVal;
            
        }

        private void LblSaCopyLinkClick(object sender, EventArgs e)
        {
            if (_mSatabState == MbFormState.EditRecord || _mSatabState == MbFormState.AddNewRecord)
            {
                // A selected person is required before its text is read.
                if (lcSAPersonToServe.SelectedIndex >= 0)
                {
                    // The name is copied only into an empty box, so a name already typed is never
                    // overwritten.
                    if (string.IsNullOrWhiteSpace(txtSAPersonServed.Text))
                    {
                        string selectedText = lcSAPersonToServe.SelectedItem.Text;
                        if (selectedText != null)
                        {
                            txtSAPersonServed.Text = selectedText;
                        }
                        txtSAPersonServed.Focus();
                    }
                }
            }
        }

        private void TxtSaPersonServedTextChanging(object sender, TextChangingEventArgs e)
        {
            if (_mSatabState == MbFormState.EditRecord || _mSatabState == MbFormState.AddNewRecord)
            {
                // The copy link is enabled only while the person-served box is blank. During
                // TextChanging, Text still holds the value from before the edit.
                lblSACopyLink.Enabled = String.IsNullOrWhiteSpace(txtSAPersonServed.Text);
            }
        }

        private MbFormState SA_TabConfigure(MbFormState pWoState, MbWorkOrderProcessState.ProcessState pProcessState, bool bForceRefresh = false)
        {
            // Orders InPreparation or InOffice are not in flight. Neither the read nor the edit
            // branch accepts them, so they reach the final error clause.
            Boolean bInFlight = true;
            // The drawing flag stops the person list's selection handler from acting while the tab
            // is configured. Every return path clears it.
            _mSatabIsDrawing = true;
            if (pProcessState == MbWorkOrderProcessState.ProcessState.InPreparation 
                || pProcessState == MbWorkOrderProcessState.ProcessState.InOffice)
            {
                bInFlight = false;
            }

            if (pWoState == MbFormState.ReadonlyRecord && bInFlight)
            {
                //check if the user has permission to view this state...

                if (UserHasRightsToServiceAttempts(MbFormState.ReadonlyRecord, pProcessState))
                {
                    
                    SaDisableFields();
                    radPageViewPageSA.Enabled = true;
                    if (SATab_PopulateDropdown(bForceRefresh) == false)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Error populating the service dropdowns.  This form will now close.", "SATAB CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        MarkAllTabsClean();
                        Close();
                    }
                    else
                    {
                        //is visible
                        radPageViewPageSA.Item.Visibility = ElementVisibility.Visible;
                        if (SATab_UpdateFormFieldsFromInstance(true, false) == false)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("Error displaying the service record.  This form will now close.", "SATAB CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            MarkAllTabsClean();
                            Close();
                        }
                        _mWorkOrderProcessState = pProcessState;
                        lblWorkOrderStatus.Text = "READONLY / " + MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(pProcessState);
                        SaMarkTabClean();

                    }
                    //done...
                    _mSatabIsDrawing = false;
                    return MbFormState.ReadonlyRecord;

                }

                // Without read rights the tab is set to no access, which collapses it.
                return SA_TabConfigure(MbFormState.NoaccessRecord, pProcessState, false);
            

            }

            if (pWoState == MbFormState.EditRecord && bInFlight)
            {
                if (UserHasRightsToServiceAttempts(MbFormState.EditRecord, pProcessState))
                {
                    SaEnableFields();
                    radPageViewPageSA.Enabled = true;
                    //is visible
                    radPageViewPageSA.Item.Visibility = ElementVisibility.Visible;
                    if (SATab_PopulateDropdown(bForceRefresh) == false)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Error populating the service dropdowns.  This form will now close.", "SATAB CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        MarkAllTabsClean();
                        Close();
                    }
                    else
                    {

                        //is visible
                        radPageViewPageSA.Item.Visibility = ElementVisibility.Visible;
                        if (SATab_UpdateFormFieldsFromInstance(true, true) == false)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("Error displaying the service record.  This form will now close.", "SATAB CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            MarkAllTabsClean();
                            Close();
                        }
                        _mWorkOrderProcessState = pProcessState;
                        lblWorkOrderStatus.Text = "EDIT / " + MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(pProcessState);
                        SaMarkTabClean();
                        //set focus on our first control;
                        
                        ddlSAServiceType.DropDownListElement.TextBox.Focus();

                    }

                    //done...
                    _mSatabIsDrawing = false;
                    return MbFormState.EditRecord;
                }

                // Without edit rights the tab is tried again as read-only. Without read rights it
                // then falls to no access.
                return SA_TabConfigure(MbFormState.ReadonlyRecord, pProcessState, false);

            }

            
            if (pWoState == MbFormState.NoaccessRecord)
            {
                //don't save - just show the error message and return to the work order tab...this is used if
                //weve tried to display the tab, but here access to anything is denied or there were errors in 
                //configuring the display.
                if (radPageViewMain.SelectedPage == radPageViewPageSA)
                {
                    // The main page view is moved off this tab before the tab is collapsed, so a
                    // hidden page is not left selected.
                    radPageViewMain.SelectedPage = radPageViewPageWO;
                }

                SaClearWorkOrderFieldsAndForm();
                SaMarkTabClean();
                lblWorkOrderStatus.Text = "No Access";
                //make sure its not visible
                radPageViewPageSA.Item.Visibility = ElementVisibility.Collapsed;
                splitPanel5.Visible = false;
                
                _mSatabIsDrawing = false;
                return MbFormState.NoaccessRecord;

            }

            // Any other mix of form state and process state reaches here, for example AddNewRecord
            // or an order that is not in flight.
            SaClearWorkOrderFieldsAndForm();
            //we hit the final did not expect to get here clause...error out states and return to work order tab
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            RadMessageBox.Show("No access to the service record or there was an error displaying the service record.  Going back to work order tab.", "SATAB CONFIGURE ERROR",
                     MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            SaMarkTabClean();
            lblWorkOrderStatus.Text = "No Access";
            //make sure its not visible
            radPageViewPageSA.Item.Visibility = ElementVisibility.Collapsed;
            radPageViewMain.SelectedPage = radPageViewPageWO;
            splitPanel5.Visible = false;
            _mSatabIsDrawing = false;
            return MbFormState.NoaccessRecord;
        }

        private Boolean UserHasRightsToServiceAttempts(MbFormState pWoState, MbWorkOrderProcessState.ProcessState pWoProcessState)
        {
            Boolean bHasAccess = false;
            // Each process state needs its own activity code. A state not listed, such as
            // InPreparation, leaves ai null, which means no access.
            if (pWoState == MbFormState.ReadonlyRecord)
            {
                //we are trying to read it...check for rights
                //one of several kinds of read
                ActivityItem ai = null;
                if(pWoProcessState == MbWorkOrderProcessState.ProcessState.Completed)
                {
                   ai = MbApplication.MUserActivity.Find(s => s.ActivityCode == "SA-VIEW-COMPLETE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.InField)
                {
                    ai = MbApplication.MUserActivity.Find(s => s.ActivityCode == "SA-VIEW-FIELD");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.InOffice)
                {
                    ai = MbApplication.MUserActivity.Find(s => s.ActivityCode == "SA-VIEW-INOFFICE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Invoiced)
                {
                    ai = MbApplication.MUserActivity.Find(s => s.ActivityCode == "SA-VIEW-INVOICED");
                }

                if (ai != null)
                {
                    bHasAccess = true;
                }
            }

            // Edit rights are checked on their own. Having an edit code does not grant the
            // matching view code, and having a view code does not grant edit.
            if (pWoState == MbFormState.EditRecord)
            {
                ActivityItem ai = null;
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Completed)
                {
                    ai = MbApplication.MUserActivity.Find(s => s.ActivityCode == "SA-EDIT-COMPLETE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.InField)
                {
                    ai = MbApplication.MUserActivity.Find(s => s.ActivityCode == "SA-EDIT-FIELD");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.InOffice)
                {
                    ai = MbApplication.MUserActivity.Find(s => s.ActivityCode == "SA-EDIT-INOFFICE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Invoiced)
                {
                    ai = MbApplication.MUserActivity.Find(s => s.ActivityCode == "SA-EDIT-INVOICED");
                }

                if (ai != null)
                {
                    bHasAccess = true;
                }
            }

            return bHasAccess;
            
        }

        private void TxtSaAllTextChanged(object sender, EventArgs e)
        {
            SaMarkTabAsDirty();
        }

        private void LcSaPersonToServeSelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            

            // Selection changes raised while the list is being loaded or the tab is being drawn
            // are ignored. This keeps data binding from overwriting the current instances or
            // writing half-drawn fields back.
            if (_mSatabIsLoading || _mSatabIsDrawing)
            {
                return;
            }

	        // The dirty flag is captured before anything is touched, because writing the form back
	        // to the instance and redrawing the fields for the new person may fire the change
	        // handlers that mark the tab dirty. It is used at the end to undo that.
	        bool dirty = _mSatabIsDirty;

            //If the listView isn't loading switching the person to serve will modify the _mSaBPersonServedItem and _mSaBPersonToServeItem etc...
            //Therefore if we click the postion cancelled (back for now...) will screw up the screen
            //so hold on to the current instances.

            var hold1 = _mSatabPersonToServeItm;
            // Both current items are held so that a cancelled switch can put them back. With
            // e.Cancel set, the list keeps its old selection, and the instance fields must keep
            // pointing at that same person.
            var hold2 = _mSatabPersonServedItm;
            //save the back the existing form data to the instance
            SATab_UpdateInstanceFromFormFields();

            //now grab the position record
            //since we are not thrilled about widecasting these objects
            //now grab our instances of the two objects we are interested in.
            _mSatabPersonToServeItm = lcSAPersonToServe.Items[e.Position].DataBoundItem as PersonToServeItem;

            if (_mSatabPersonToServeItm == null)
            {
                //will come out as a null refrerence somewhere just NULLify all and exit and return.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Error switching persons to serve.  Please contact the system administrator.", "Record Service Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                _mSatabPersonServedItm = hold2;
                _mSatabPersonToServeItm = hold1;
                e.Cancel = true;
                return;
            }

            // The served record is matched by PersonToServeId. SingleOrDefault gives null when
            // there is no match and throws if two served records share the same id.
            _mSatabPersonServedItm = _mSatabPersonServedList.PersonServed.SingleOrDefault(s => s.PersonToServeId == _mSatabPersonToServeItm.PersonToServeId);

            if (_mSatabPersonServedItm == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Error switching persons served.  Please contact the system administrator.", "Record Service Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                _mSatabPersonServedItm = hold2;
                _mSatabPersonToServeItm = hold1;
                e.Cancel = true;
                return;
            }

            //We found the one we are trying to get too...display the data and we are done...

            if (SATab_UpdateFormFieldsFromInstance(false, (_mSatabState == MbFormState.AddNewRecord || _mSatabState == MbFormState.EditRecord)) == false)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Error switching service record.  This form will close.",
                             "Record Service Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                Close();
                MarkAllTabsClean();
                e.Cancel = true;
                return;
            }
            // The tab is reset to clean only if it was clean before the switch. If another
            // person's edits are still unsaved, the tab stays dirty so those edits are not
            // silently dropped.
            if (!dirty)
            {
                SaMarkTabClean();
            }
        }

        
    }
    
}
