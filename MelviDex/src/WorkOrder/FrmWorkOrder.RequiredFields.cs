/*
 * Marks and checks the required inputs on the work order tab, and switches that tab between
 * editable and read-only. WOTab_UpdateFormWithRequiredFields first clears every marker through
 * WOTab_ResetRequiredFields. Then, for the New and Pending states, it adds a "*" and red text to
 * the label of each empty required input. In Pending, the chosen process type's ValidationGroup
 * decides which set of inputs counts. WOTab_CheckFieldState answers the same question as a bool
 * without touching labels, and WOTab_CheckValidationRules checks the order of the received,
 * service and return dates. WoDisableFields and WoEnableFields toggle the edit group boxes and the
 * delete button, and both clear the markers; the only shared state is the form's controls and
 * _mInstanceWorkOrder.
 */
using System;
using System.Deployment.Application;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Net.Security;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;

using RenneTro.ProcessOrganizer.LorriTia;

using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

using RenneTro.ProcessOrganizerApi;
using Patagames.Pdf;
using SizeF = System.Drawing.SizeF;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;


namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : QuataVo
    {
        /// <summary>
        /// Handles enabling required fields and validating data based on current WO state
        /// </summary>
        /// <param name="pWorkOrderProcessState"></param>
        private void WOTab_UpdateFormWithRequiredFields(MbWorkOrderProcessState.ProcessState pWorkOrderProcessState)
        {
            // The reset runs first so that a label flagged by an earlier call loses its "*" and
            // red color once its input is filled. Without it, stale markers would remain. For any
            // state other than New or Pending, the method ends after this reset with nothing
            // flagged.
            WOTab_ResetRequiredFields();
            // New state: law firm, contact, process server, return date, process type and state
            // are flagged whenever they are empty.
            if (pWorkOrderProcessState == MbWorkOrderProcessState.ProcessState.New)
            {
                if (string.IsNullOrWhiteSpace(ddlLawFirm.Text))
                {
                    // The EndsWith guard keeps the marker single. A label already reading "X*" is
                    // left as is rather than becoming "X**", so repeated calls without a reset
                    // stay stable.
                    if (!lblLawfirm.Text.EndsWith("*"))
                    {
                        lblLawfirm.Text = lblLawfirm.Text + "*";
                    }

                    lblLawfirm.ForeColor = Color.Red;
                }

                if (string.IsNullOrWhiteSpace(ddlContact.Text))
                {
                    if (!lblContact.Text.EndsWith("*"))
                    {
                        lblContact.Text = lblContact.Text + "*";
                    }

                    lblContact.ForeColor = Color.Red;
                }

                if (string.IsNullOrWhiteSpace(ddlProcessServer.Text))
                {
                    if (!lblProcessServer.Text.EndsWith("*"))
                    {
                        lblProcessServer.Text = lblProcessServer.Text + "*";
                    }

                    lblProcessServer.ForeColor = Color.Red;
                }

                // The return date is judged by the picker's CalendarDate having a value, not by
                // any text.
                if (!dtpReturnDate.CalendarDate.HasValue)
                {
                    if (!lblReturnDate.Text.EndsWith("*"))
                    {
                        lblReturnDate.Text = lblReturnDate.Text + "*";
                    }

                    lblReturnDate.ForeColor = Color.Red;
                }

                if (string.IsNullOrWhiteSpace(ddlProcessType.Text))
                {
                    if (!lblProcessType.Text.EndsWith("*"))
                    {
                        lblProcessType.Text = lblProcessType.Text + "*";
                    }

                    lblProcessType.ForeColor = Color.Red;
                }

                // The state input's marker goes on lblPTSState, the label in the person-to-serve
                // address block.
                if (string.IsNullOrWhiteSpace(ddlState.Text))
                {
                    if (!lblPTSState.Text.EndsWith("*"))
                    {
                        lblPTSState.Text = lblPTSState.Text + "*";
                    }

                    lblPTSState.ForeColor = Color.Red;
                }
            }
            else if (pWorkOrderProcessState == MbWorkOrderProcessState.ProcessState.Pending)
            {
                // In Pending, an empty process type is flagged and the method returns at once.
                // This is because the other required inputs depend on which process type is
                // chosen.
                if (string.IsNullOrWhiteSpace(ddlProcessType.Text))
                {
                    if (!lblProcessType.Text.EndsWith("*"))
                    {
                        lblProcessType.Text = lblProcessType.Text + "*";
                    }

                    lblProcessType.ForeColor = Color.Red;
                    return;
                }
                

                // pFull is true when no item is selected, when the bound item is not a
                // ProcessTypeItem, or when its ValidationGroup is not "FULL". It is false only for
                // a selected ProcessTypeItem whose group is exactly "FULL", since Equals is
                // case-sensitive.
                var pFull = ddlProcessType.SelectedItem == null ||
                            !(ddlProcessType.SelectedItem.DataBoundItem is ProcessTypeItem) ||
                            !((ProcessTypeItem)ddlProcessType.SelectedItem.DataBoundItem).ValidationGroup.Equals("FULL");

                // The !pFull branch is the "FULL" group. It flags the firm, contact, plaintiff,
                // defendant, case number, court, person to serve, the full address, process server
                // and return date.
                if (!pFull)
                {
                    if (string.IsNullOrWhiteSpace(ddlLawFirm.Text))
                       {
                            if (!lblLawfirm.Text.EndsWith("*"))
                            {
                                lblLawfirm.Text = lblLawfirm.Text + "*";
                            }

                            lblLawfirm.ForeColor = Color.Red;
                       }

                    if (string.IsNullOrWhiteSpace(ddlContact.Text))
                        {
                            if (!lblContact.Text.EndsWith("*"))
                            {
                                lblContact.Text = lblContact.Text + "*";
                            }

                            lblContact.ForeColor = Color.Red;
                        }

                        if (string.IsNullOrWhiteSpace(txtPlaintiff.Text))
                        {
                            if (!lblPlaintiff.Text.EndsWith("*"))
                            {
                                lblPlaintiff.Text = lblPlaintiff.Text + "*";
                            }

                            lblPlaintiff.ForeColor = Color.Red;
                        }

                        if (string.IsNullOrWhiteSpace(txtDefendant.Text))
                        {
                            if (!lblDefendant.Text.EndsWith("*"))
                            {
                                lblDefendant.Text = lblDefendant.Text + "*";
                            }

                            lblDefendant.ForeColor = Color.Red;
                        }

                        if (string.IsNullOrWhiteSpace(txtCaseNumber.Text))
                        {
                            if (!lblCaseNumber.Text.EndsWith("*"))
                            {
                                lblCaseNumber.Text = lblCaseNumber.Text + "*";
                            }

                            lblCaseNumber.ForeColor = Color.Red;
                        }

                        if (string.IsNullOrWhiteSpace(ddlCourt.Text))
                        {
                            if (!lblCourt.Text.EndsWith("*"))
                            {
                                lblCourt.Text = lblCourt.Text + "*";
                            }

                            lblCourt.ForeColor = Color.Red;
                        }

                        /*P.T.S. - More attribute cross validation*/
                        if (string.IsNullOrWhiteSpace(ucPersonToServe.PersonToServe))
                        {
                            // The person-to-serve marker goes on the gbPTS group box caption,
                            // because the value is read from the ucPersonToServe control rather
                            // than a labelled text box.
                            if (!gbPTS.Text.EndsWith("*"))
                            {
                                gbPTS.Text = gbPTS.Text + "*";
                            }

                            gbPTS.ForeColor = Color.Red;
                        }

                        if (string.IsNullOrWhiteSpace(txtPTSAddress.Text))
                        {
                            // This check uses Contains rather than EndsWith, so a "*" anywhere in
                            // the address label stops another one being appended.
                            if (!lblPTSAddress.Text.Contains("*"))
                            {
                                lblPTSAddress.Text = lblPTSAddress.Text + "*";
                            }

                            lblPTSAddress.ForeColor = Color.Red;
                            // BackColor is forced to transparent whenever the address label is
                            // flagged, matching what the reset does for this label.
                            lblPTSAddress.BackColor = Color.Transparent;
                        }

                        if (string.IsNullOrWhiteSpace(txtCity.Text))
                        {
                            if (!lblPTSCity.Text.EndsWith("*"))
                            {
                                lblPTSCity.Text = lblPTSCity.Text + "*";
                            }

                            lblPTSCity.ForeColor = Color.Red;
                        }

                        if (string.IsNullOrWhiteSpace(ddlState.Text))
                        {
                            if (!lblPTSState.Text.EndsWith("*"))
                            {
                                lblPTSState.Text = lblPTSState.Text + "*";
                            }

                            lblPTSState.ForeColor = Color.Red;
                        }

                        if (string.IsNullOrWhiteSpace(txtZipCode.Text))
                        {
                            if (!lblPTSZipcode.Text.EndsWith("*"))
                            {
                                lblPTSZipcode.Text = lblPTSZipcode.Text + "*";
                            }

                            lblPTSZipcode.ForeColor = Color.Red;
                        }

                        if (string.IsNullOrWhiteSpace(ddlProcessServer.Text))
                        {
                            if (!lblProcessServer.Text.EndsWith("*"))
                            {
                                lblProcessServer.Text = lblProcessServer.Text + "*";
                            }

                            lblProcessServer.ForeColor = Color.Red;
                        }

                        /*Flag return date as required.*/
                        if (!dtpReturnDate.CalendarDate.HasValue)
                        {
                            if (!lblReturnDate.Text.EndsWith("*"))
                            {
                                lblReturnDate.Text = lblReturnDate.Text + "*";
                            }

                            lblReturnDate.ForeColor = Color.Red;
                        }
                }
                // pFull branch: only the basic set of law firm, contact, process server, return
                // date and state is flagged. Process type is known to be non-empty here, because
                // of the early return above.
                if (pFull)
                {
                    //Just need the basic fields that are required for all work orders.
                    if (ddlLawFirm.Text.Trim().Length == 0)
                    {
                        if (!lblLawfirm.Text.EndsWith("*"))
                        {
                            lblLawfirm.Text = lblLawfirm.Text + "*";
                        }

                        lblLawfirm.ForeColor = Color.Red;
                    }

                    if (string.IsNullOrWhiteSpace(ddlContact.Text))
                    {
                        if (!lblContact.Text.EndsWith("*"))
                        {
                            lblContact.Text = lblContact.Text + "*";
                        }

                        lblContact.ForeColor = Color.Red;
                    }

                    if (string.IsNullOrWhiteSpace(ddlProcessServer.Text))
                    {
                        if (!lblProcessServer.Text.EndsWith("*"))
                        {
                            lblProcessServer.Text = lblProcessServer.Text + "*";
                        }

                        lblProcessServer.ForeColor = Color.Red;
                    }

                    if (!dtpReturnDate.CalendarDate.HasValue)
                    {
                        if (!lblReturnDate.Text.EndsWith("*"))
                        {
                            lblReturnDate.Text = lblReturnDate.Text + "*";
                        }

                        lblReturnDate.ForeColor = Color.Red;
                    }


                    if (string.IsNullOrWhiteSpace(ddlState.Text))
                    {
                        if (!lblPTSState.Text.EndsWith("*"))
                        {
                            lblPTSState.Text = lblPTSState.Text + "*";
                        }

                        lblPTSState.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Checks that the received, service and return dates are in a valid order
        /// </summary>
        /// <returns></returns>
        private bool WOTab_CheckValidationRules()
        {
            // The result starts true, and each broken rule sets it false without stopping. One
            // call can therefore show up to three message boxes, one per broken rule.
            bool pResult = true;

            // Both rules that compare against the receive date need a received date. Without one,
            // only the service-versus-return rule below can fire.
            if (dtpReceivedDate.CalendarDate != null)
            {
                // Check for a service date that is before the work order receive date.
                if (dtpServiceDate.CalendarDate != null &&
                    dtpServiceDate.CalendarDate.Value.CompareTo(dtpReceivedDate.CalendarDate.Value) < 0)
                {
                    // The theme is applied before every Show so that the message box matches the
                    // application theme.
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A service date must be on or after the receive date.", "Service Date Invalid",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                    pResult = false;
                }

                // Check for a return date that is before the work order receive date.
                if (dtpReturnDate.CalendarDate != null &&
                    dtpReturnDate.CalendarDate.Value.CompareTo(dtpReceivedDate.CalendarDate.Value) < 0)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A return date must be on or after the receive date.", "Return Date Invalid",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                    pResult = false;
                }
            }

            // Check for a service date that is after the work order return date.
            if (dtpReturnDate.CalendarDate != null && dtpServiceDate.CalendarDate != null &&
                dtpServiceDate.CalendarDate.Value.CompareTo(dtpReturnDate.CalendarDate.Value) > 0)
            {
                // Example: received on the 3rd, service on the 10th and return on the 5th. The
                // first two rules pass (10 ≥ 3 and 5 ≥ 3), but here 10 > 5, so this message shows
                // and the method returns false.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("A service date must be on or before the return date.", "Service Date Invalid",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                pResult = false;

            }

            // Equal dates pass every rule, because a CompareTo result of 0 is neither below nor
            // above zero.
            return pResult;
        }


        /// <summary>
        /// Resets all fields that have been changed to indicate the field is required. This 
        /// will be called prior to determining which fields are required base on the work order process state.
        /// </summary>
        private void WOTab_ResetRequiredFields()
        {
            // Replace strips every "*" in the text, not only a trailing one, so any asterisk that
            // was part of a label's base text is removed as well.
            lblLawfirm.Text = lblLawfirm.Text.Replace("*", "");
            // Colors are forced to black rather than restored, so any other design-time color on
            // these labels is lost after the first reset.
            lblLawfirm.ForeColor = Color.Black;
            lblContact.Text = lblContact.Text.Replace("*", "");
            lblContact.ForeColor = Color.Black;
            lblPlaintiff.Text = lblPlaintiff.Text.Replace("*", "");
            lblPlaintiff.ForeColor = Color.Black;
            lblDefendant.Text = lblDefendant.Text.Replace("*", "");
            lblDefendant.ForeColor = Color.Black;
            lblCaseNumber.Text = lblCaseNumber.Text.Replace("*", "");
            lblCaseNumber.ForeColor = Color.Black;
            lblCourt.Text = lblCourt.Text.Replace("*", "");
            lblCourt.ForeColor = Color.Black;
            
            gbPTS.Text = gbPTS.Text.Replace("*", "");
            gbPTS.ForeColor = Color.Black;
            
            // The address label is set back to the literal "Address" instead of having its "*"
            // stripped. Whatever text it held before is replaced.
            lblPTSAddress.Text = "Address";
            //When the WO is flagged as required, the label text contains the "*" and looks poor in a color label.
            //Set the color to transparent to get rid of the color label.
            lblPTSAddress.ForeColor = Color.Black;
            // Transparent is set here so that a flagged address label, which also got a
            // transparent background, stays consistent after reset.
            lblPTSAddress.BackColor = Color.Transparent;

            lblPTSCity.Text = lblPTSCity.Text.Replace("*", "");
            lblPTSCity.ForeColor = Color.Black;
            
            lblPTSState.Text = lblPTSState.Text.Replace("*", "");
            lblPTSState.ForeColor = Color.Black;
            
            lblPTSZipcode.Text = lblPTSZipcode.Text.Replace("*", "");
            lblPTSZipcode.ForeColor = Color.Black;
            
            lblProcessServer.Text = lblProcessServer.Text.Replace("*", "");
            lblProcessServer.ForeColor = Color.Black;
            
            lblProcessType.Text = lblProcessType.Text.Replace("*", "");
            lblProcessType.ForeColor = Color.Black;
            
            lblReturnDate.Text = lblReturnDate.Text.Replace("*", "");
            lblReturnDate.ForeColor = Color.Black;
            

        }

        /// <summary>
        /// Checks if any of the fields required for the given work order state are missing
        /// </summary>
        private bool WOTab_CheckFieldState(MbWorkOrderProcessState.ProcessState pWorkOrderProcessState) {
            // valid starts true. A state other than New or Pending falls through to the final
            // return, so it always counts as valid.
            bool valid = true;
            if ( pWorkOrderProcessState == MbWorkOrderProcessState.ProcessState.New) {
                ProcessTypeItem selectedProcessType = null;
                // With nothing selected, the item whose Value is 0 is used instead. LINQ's First
                // throws InvalidOperationException if no such item exists.
                if (ddlProcessType.SelectedIndex >= 0)
                {
                    selectedProcessType =
                        ddlProcessType.Items[ddlProcessType.SelectedIndex].DataBoundItem as ProcessTypeItem;
                }
                else
                {
                    selectedProcessType =
                   ddlProcessType.Items.First(s => (int) s.Value == 0).DataBoundItem as ProcessTypeItem;
                }
                // An item whose bound object is not a ProcessTypeItem makes the New check fail,
                // because the as-cast yields null.
                if (selectedProcessType == null)
                {
                    valid = false;
                }
                
                if(string.IsNullOrWhiteSpace(ddlState.Text))
                {
                    valid = false;
                }

                // The selection tests run only when the process type and state checks passed.
                // Unlike the label marking, these go by SelectedIndex, not text, so text typed
                // into a drop-down without choosing an item fails.
                if (valid)
                {
                    // Process server needs SelectedIndex > 0, so the entry at index 0 counts as no
                    // choice. Law firm and contact accept index 0, and only -1 fails for them.
                    if (ddlLawFirm.SelectedIndex < 0 || ddlContact.SelectedIndex < 0 ||
                        !dtpReturnDate.CalendarDate.HasValue ||
                        ddlProcessServer.SelectedIndex<=0)
                    {
                        valid = false;
                    }
                }

                return valid;
            
            } else if (pWorkOrderProcessState == MbWorkOrderProcessState.ProcessState.Pending) {
                
                // Pending fails here only when there is neither a selected item nor any typed
                // text. Either one alone lets the group checks run.
                if (ddlProcessType.SelectedItem == null && string.IsNullOrWhiteSpace(ddlProcessType.Text))
                {
                    valid = false;
                }

                if (valid)
                {
                    ProcessTypeItem selectedProcessType = null;
                    // Same fallback as in New: an unselected drop-down resolves to the item whose
                    // Value is 0.
                    if (ddlProcessType.SelectedIndex >= 0)
                    {
                        selectedProcessType =
                            ddlProcessType.Items[ddlProcessType.SelectedIndex].DataBoundItem as ProcessTypeItem;
                    }
                    else
                    {
                        selectedProcessType =
                       ddlProcessType.Items.First(s => (int) s.Value == 0).DataBoundItem as ProcessTypeItem;
                    }
                    if (selectedProcessType == null)
                    {
                        valid = false;
                    }
                    else
                    {
                        // "FULL" requires every input that the FULL branch of the label marking
                        // flags, plus a non-empty process type. A single empty input, such as the
                        // zip code, makes the result false.
                        if (selectedProcessType.ValidationGroup.Equals("FULL"))
                        {
                            if (string.IsNullOrWhiteSpace(ddlLawFirm.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ddlContact.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(txtPlaintiff.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(txtDefendant.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(txtCaseNumber.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ddlCourt.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ucPersonToServe.PersonToServe))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(txtPTSAddress.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(txtCity.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ddlState.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(txtZipCode.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ddlProcessServer.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ddlProcessType.Text))
                            {
                                valid = false;
                            }
                            if (!dtpReturnDate.CalendarDate.HasValue)
                            {
                                valid = false;
                            }
                        }

                        // "LIMITED" requires only the basic six inputs. For example, a LIMITED
                        // type with an empty plaintiff still returns true. Any ValidationGroup
                        // other than "FULL" or "LIMITED" adds no checks, so it leaves valid true.
                        if(selectedProcessType.ValidationGroup.Equals("LIMITED"))
                        {
                            if (string.IsNullOrWhiteSpace(ddlLawFirm.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ddlContact.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ddlProcessServer.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ddlProcessType.Text))
                            {
                                valid = false;
                            }
                            if (string.IsNullOrWhiteSpace(ddlState.Text))
                            {
                                valid = false;
                            }
                            if (!dtpReturnDate.CalendarDate.HasValue)
                            {
                                valid = false;
                            }
                        }
                    }
                }

                return valid;
            }
            return valid;
        }
        /// <summary>
        /// Disables fields being edited for the work order tab from the current work order state
        /// </summary>
        private void WoDisableFields()
        {
            // The markers are cleared first so that a read-only form shows no red asterisks left
            // over from editing.
            WOTab_ResetRequiredFields();
            // The delete button follows the user's rights for the instance work order's state,
            // translated from its stored string. It is set independently of the group boxes below.
            cmdDelete.Enabled = UserHasRightsToDeleteWorkOrder(
                                    MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(_mInstanceWorkOrder.WorkOrderProcessState));
            // Disabling a group box also disables its child controls, which locks every input
            // inside it at once.
            gbDates.Enabled = false;
            gbMiscellaneous.Enabled = false;
            gbProcessServer.Enabled = false;
            gbPTS.Enabled = false;
            gbWorkOrderAttributes.Enabled = false;
            gbPrimary.Enabled = false;
            // The time zone drop-down is disabled on its own, as it is switched separately from
            // the group boxes.
            ddlTimezone.Enabled = false;
            gbFirmInfo.Enabled = false;
        }

        /// <summary>
        /// Enables fields being edited for the work order tab from the current work order state
        /// </summary>
        private void WoEnableFields()
        {
            // The same rights check as in WoDisableFields, so delete availability does not depend
            // on which of the two methods ran last.
            cmdDelete.Enabled = UserHasRightsToDeleteWorkOrder(
                                    MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(_mInstanceWorkOrder.WorkOrderProcessState));
            gbDates.Enabled = true;
            gbMiscellaneous.Enabled = true;
            gbProcessServer.Enabled = true;
            gbPTS.Enabled = true;
            gbWorkOrderAttributes.Enabled = true;
            gbPrimary.Enabled = true;
            gbFirmInfo.Enabled = true;
            ddlTimezone.Enabled = true;
            // The reset runs last here, so an enabled form shows no markers until
            // WOTab_UpdateFormWithRequiredFields is called again for the current state.
            WOTab_ResetRequiredFields();
        }



    }



   

}
