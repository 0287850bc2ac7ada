/*
 * Saves the billing tab of the work order form, plus small handlers that mark the tab dirty and
 * set or clear input error marks. The save compares the invoice and affidavit date pickers with
 * the `_mSatabBillingDateUndo` snapshot and asks the user to confirm changes that touch an
 * existing invoice. It then writes the edited charges from `_mSatabBillingList` into the undo
 * lists and saves them through `_mbMaintenance`. Only if that succeeds, and a date changed, does
 * it save the billing date record through `_mbLookup`. After that it reloads the work order's
 * process state from the server and shows it in the status label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : QuataVo
    {
        /// <summary>
        /// Returns false when the user declines a prompt or either server save fails, otherwise
        /// true. The charges are always saved before the dates, so a failed charge save leaves the
        /// date record unsaved.
        /// </summary>
        private bool SATab_SaveBillingRecord()
        {
            bool result = true;
            // Set when the billing date record must be saved: an invoice date is set, a previous
            // invoice date was cleared, the affidavit date changed, or an invoiced order's charges
            // changed.
            bool eitherDateSearch = false;
            // Sent as ResetInvoice; bclearInvoiceFlg is sent as ClearInvoice, and
            // bRemoveBillingDateAlert later allows the state to move to Completed.
            bool invoiceDateChangeFlg = false;
            bool bclearInvoiceFlg = false;
            bool bRemoveBillingDateAlert = false;

            if (dtpSAInvoiceDate.CalendarDate != null)
            {
                eitherDateSearch = true;
                if (MbUtility.Nvldt(_mSatabBillingDateUndo.InvoiceDate) != null)
                {
                    // The date differs from the snapshot. On a Completed or Invoice order an
                    // invoice already exists, so the user must confirm updating it.
                    if (dtpSAInvoiceDate.CalendarDate.Value != MbUtility.Nvldt(_mSatabBillingDateUndo.InvoiceDate).Value)
                    {
                        if (_mInstanceWorkOrder.WorkOrderProcessState.Equals(MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(MbWorkOrderProcessState.ProcessState.Completed)) ||
                            _mInstanceWorkOrder.WorkOrderProcessState.Equals(MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(MbWorkOrderProcessState.ProcessState.Invoice)))
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            if (RadMessageBox.Show(
                                    "You have changed the invoice date.  The existing invoice will updated to reflect this date.  Do you want to proceed?",
                                    "Invoice Date Modified", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                            {
                                // Declining stops before anything is saved.
                                return false;
                            }
                            invoiceDateChangeFlg = true;
                            eitherDateSearch = true;
                        }
                        else
                        {
                            bRemoveBillingDateAlert = true;
                        }
                    }
                    else
                    {
                        // Reached when the date matches the snapshot. The flag is still set, so an
                        // order that is not yet Invoice or Completed is moved to Completed at the
                        // end.
                        bRemoveBillingDateAlert = true;
                    }
                }
                else
                {
                    // No previous invoice date, so this is the first one set.
                    bRemoveBillingDateAlert = true;
                }
            }
            else
            {
                // The picker is empty, so the record needs saving only if a previous invoice date
                // is being cleared.
                if (MbUtility.Nvldt(_mSatabBillingDateUndo.InvoiceDate) != null)
                    eitherDateSearch = true;
                if (MbUtility.Nvldt(_mSatabBillingDateUndo.InvoiceDate) != null)
                {
                    // Clearing the date on an order that is not Invoice or Completed asks nothing
                    // and leaves ClearInvoice false.
                    if (_mInstanceWorkOrder.WorkOrderProcessState.Equals(MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(MbWorkOrderProcessState.ProcessState.Completed)) ||
                        _mInstanceWorkOrder.WorkOrderProcessState.Equals(MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(MbWorkOrderProcessState.ProcessState.Invoice)))
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);

                        if (RadMessageBox.Show(
                                "You have cleared the invoice date.  This will clear any pending invoice for this work order.  Do you want to proceed?",
                                "Invoice Date Cleared", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        bclearInvoiceFlg = true;
                    }
                }
            }
            // Check Affidavit Date.
            var affDateUndo = MbUtility.Nvldt(_mSatabBillingDateUndo.AffidavitDate);
            // Any affidavit change (set, cleared or different) means the date record must be
            // saved.
            if (dtpSAAffidavitDate.CalendarDate != null)
            {
                if (affDateUndo != null)
                {
                    var affDateChg = affDateUndo.Value;
                    if (affDateChg != dtpSAAffidavitDate.CalendarDate.Value)
                        eitherDateSearch = true;
                }
                else
                {
                    eitherDateSearch = true;
                }
            }
            else
            {
                if (affDateUndo != null)
                    eitherDateSearch = true;
            }

            // Collects warnings that are shown together in one prompt further down. That prompt
            // appears only when an invoice date is set.
            var sb = new StringBuilder();
            if (dtpSAInvoiceDate.CalendarDate != null)
            {
                if (_mSatabPersonServedItm?.ServiceTypeId != null)
                {
                    // A ServiceTypeId of -1 is the value the warning treats as not set.
                    if (_mSatabPersonServedItm.ServiceTypeId.Value == -1)
                    {
                        sb.Append("You have set the invoice date, however the Service Type field has not been set.\n");
                    }
                }
            }

            // The charge type chosen in the server pay list. Only one PROCESSSERVER charge, the
            // selected one, is sent to the server.
            WorkOrderChargeItem serverObj = null;
            if (ddlSAServerPay.SelectedItem != null)
            {
                serverObj = ddlSAServerPay.SelectedItem.DataBoundItem as WorkOrderChargeItem;
            }
            // dAmt survives past this block for the zero check at the end. TryParse sets it to 0
            // when parsing fails, and it also stays 0 when the selected type has no matching
            // billing entry.
            var dAmt = 0.00m;
            decimal dMileage;
            if (serverObj != null)
            {
                // SingleOrDefault throws if the billing list holds two entries with the same
                // ChargeTypeId.
                var cci = _mSatabBillingList.SingleOrDefault(s => s.ChargeTypeId == serverObj.ChargeTypeId);
                if (cci != null)
                {
                    // With NumberStyles.Any and "$" as the currency symbol, text such as
                    // "$1,234.50" parses as 1234.50.
                    var provider = new NumberFormatInfo {CurrencySymbol = "$"};
                    if (txtSAServerAmount.Text != null)
                    {
                        // If the text does not parse, ChargeAmount keeps its previous value and is
                        // not zeroed.
                        if (decimal.TryParse(txtSAServerAmount.Text, NumberStyles.Any, provider, out dAmt))
                        {
                            cci.ChargeAmount = dAmt;
                        }
                    }
                    else
                    {
                        cci.ChargeAmount = 0.00m;
                    }

                    if (txtSAServerMileage.Text != null)
                    {
                        if (decimal.TryParse(txtSAServerMileage.Text, NumberStyles.Any, provider, out dMileage))
                        {
                            cci.MileageChargeAmount = dMileage;
                        }
                    }
                    else
                    {
                        cci.MileageChargeAmount = 0.00m;
                    }
                }
            }
            else
            {
                // No pay type is selected, so the amounts are parsed only to warn the user that
                // they will be discarded.
                var dAmt1 = 0.00m;
                var dAmt2 = 0.00m;


                var provider = new NumberFormatInfo {CurrencySymbol = "$"};
                if ((txtSAServerAmount.Text != null))
                {
                    if (decimal.TryParse(txtSAServerAmount.Text, NumberStyles.Any, provider, out dAmt))
                    {
                        dAmt1 = dAmt;
                    }
                }
                if ((txtSAServerMileage.Text != null))
                {
                    if (decimal.TryParse(txtSAServerMileage.Text, NumberStyles.Any, provider, out dMileage))
                    {
                        dAmt2 = dMileage;
                    }
                }
                if ((dAmt2 != 0.00m) || (dAmt1 != 0.00m))
                {
                    sb.Append("You have entered in Server Payment but have not selected a Server Pay Type.  This data will not be saved.\n");
                }

            }
            var workOrderCharges = new List<WorkOrderCharge>();

            // Check Invoice Amount
            decimal invoiceAmt = 0.00m;
            var akRecord = false;
            // PROCESSSERVER entries are flagged current only when they match the selected type,
            // and only that one is sent. WORKORDER entries are added to the invoice total and are
            // sent only when their amount differs from the undo snapshot.
            foreach (var li in _mSatabBillingList)
            {
                var localItm = li;
                if (localItm.ChargeGroup.Equals("PROCESSSERVER", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (serverObj != null && serverObj.ChargeTypeId == localItm.ChargeTypeId)
                    {
                        li.IsCurrent = true;
                        var tempObj = SaTabConvertToWorkOrderCharge(localItm);
                        // A ChargeTypeId of -1 is sent as null. Because of this, the refresh loop
                        // after saving skips this entry.
                        if (tempObj.ChargeTypeId == -1)
                        {
                            tempObj.ChargeTypeId = null;
                        }
                        workOrderCharges.Add(tempObj);
                        continue;
                    }
                    li.IsCurrent = false;
                }
                if (localItm.ChargeGroup.Equals("WORKORDER", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Single requires the undo list to hold exactly one entry per WORKORDER charge
                    // type, otherwise it throws.
                    var cci = _mSatabBillingListUndo.Single(s => s.ChargeTypeId == localItm.ChargeTypeId);
                    // A null amount adds nothing. For example, charges of 50, 25 and null give
                    // invoiceAmt = 75.
                    if (localItm.ChargeAmount != null)
                        invoiceAmt += localItm.ChargeAmount.Value;
                    if (cci.ChargeAmount != localItm.ChargeAmount)
                    {
                        akRecord = true;
                        workOrderCharges.Add(SaTabConvertToWorkOrderCharge(localItm));
                    }
                }
            }
            // A changed work order charge on a Completed or Invoice order forces a date record
            // save with ResetInvoice, so the invoice picks up the new amounts.
            if (akRecord)
            {
                if (_mInstanceWorkOrder.WorkOrderProcessState.Equals(MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(MbWorkOrderProcessState.ProcessState.Completed)) ||
                    _mInstanceWorkOrder.WorkOrderProcessState.Equals(MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(MbWorkOrderProcessState.ProcessState.Invoice)))
                {
                    invoiceDateChangeFlg = true;
                    eitherDateSearch = true;
                }

            }
            // eitherDateSearch is always true once an invoice date is set. Without an invoice
            // date, any queued warnings, including the discarded server pay one, are never shown.
            if ((dtpSAInvoiceDate.CalendarDate != null && eitherDateSearch))
            {
                if (invoiceAmt == 0.00m)
                {
                    sb.Append("You have set the invoice date, however the invoice amount is 0.\n");
                }
                // dAmt is the last parsed server amount, so it is 0 if the field was blank or did
                // not parse.
                if (dAmt == 0.00m)
                {
                    sb.Append("You have set the invoice date, however the Server Pay amount is 0.\n");
                }
                if (sb.Length > 0)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    if (RadMessageBox.Show(sb + "\n\nDo you want to proceed?", "Validate Record", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                        return false;
                }

            }
            // Passed by ref, so after the call range holds the entries as the server returned
            // them, and their data versions are read back below.
            var range = workOrderCharges.ToArray();

            var errCode = _mbMaintenance.SaveWorkOrderCharges(_mInstanceWorkOrder.WorkOrderId.Value, ref range);
            if (errCode != ProcessOrganizerErrorCode.Success)
            {
                // VersionUpdated means another user saved first. The list is reloaded and the
                // user's edits are lost. If the reload fails, the tabs are marked clean and the
                // form closes.
                if (errCode == ProcessOrganizerErrorCode.VersionUpdated)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The billing record was changed by another user.  The updated data will now be reloaded.  Please re-make your changes and save again.", "Billing Record Save Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    if (!SaTabLoadBillingList())
                    {
                        RadMessageBox.Show("The billing record could not be reloaded.  This form will now close.", "Billing Record Reload Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                        MarkAllTabsClean();
                        Close();
                    }
                    result = false;
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("There has been an error saving the billing records.  Please try again or contact your administrator.", "Billing Record Save Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    result = false;
                }
            }
            else
            {
                // FIRST, update current bobject
                foreach (var localItm1 in range)
                {
                    var localItm1A = localItm1;
                    if (localItm1A.ChargeTypeId == null)
                        continue;
                    var localItm = localItm1A;
                    var tempObj = _mSatabBillingList.Single(s => s.ChargeTypeId == localItm.ChargeTypeId);
                    var tempObjUndo = _mSatabBillingListUndo.Single(s => s.ChargeTypeId == localItm.ChargeTypeId);
                    if (localItm1A.DataVersion != null)
                    {
                        tempObj.DataVersion = localItm.DataVersion;

                        tempObjUndo.DataVersion = localItm.DataVersion;
                        tempObjUndo.ChargeAmount = localItm.ChargeAmount;

                        tempObj.IsCurrent = true;

                        tempObjUndo.IsCurrent = true;
                    }
                    else
                    {
                        // An entry returned without a DataVersion clears the version in both lists
                        // and the undo amount. A later edit will then differ from the snapshot and
                        // be sent again.
                        tempObj.DataVersion = null;

                        tempObjUndo.DataVersion = null;
                        tempObjUndo.ChargeAmount = null;
                    }
                }

                if (eitherDateSearch)
                {
                    // dValue starts as the form's current state and changes only in the two cases
                    // below.
                    var dValue = _mWorkOrderProcessState;
                    // Bump Process State if new invoice date.
                    if (bRemoveBillingDateAlert)
                    {
                        // A new invoice date on an order not yet Invoice or Completed moves it to
                        // Completed and asks the server to reset the invoice.
                        if (_mWorkOrderProcessState != MbWorkOrderProcessState.ProcessState.Invoice && _mWorkOrderProcessState != MbWorkOrderProcessState.ProcessState.Completed)
                        {
                            dValue = MbWorkOrderProcessState.ProcessState.Completed;
                            invoiceDateChangeFlg = true;
                        }
                    }
                    else if (bclearInvoiceFlg)
                    {
                        // A cleared invoice on an invoiced or completed order drops the state back
                        // to Processed without a reset.
                        dValue = MbWorkOrderProcessState.ProcessState.Processed;
                        invoiceDateChangeFlg = false;
                    }

                    _mSatabBillingDate.AffidavitDate = MbUtility.Nvls(dtpSAAffidavitDate.CalendarDate);
                    _mSatabBillingDate.InvoiceDate = MbUtility.Nvls(dtpSAInvoiceDate.CalendarDate);
                    _mSatabBillingDate.ClearInvoice = bclearInvoiceFlg;
                    _mSatabBillingDate.ResetInvoice = invoiceDateChangeFlg;
                    _mSatabBillingDate.WorkOrderProcessState =
                        MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(dValue);
                    // The work order's own data version is used only when the billing date record
                    // does not carry one yet.
                    if (_mSatabBillingDate.WODataVersion == null)
                    {
                        _mSatabBillingDate.WODataVersion = _mInstanceWorkOrder.DataVersion;
                    }
                    // Passed by ref. The DataVersion and WODataVersion it returns are copied into
                    // the undo snapshot and the work order below.
                    errCode = _mbLookup.SaveWorkOrderBilling(ref _mSatabBillingDate);
                    if (errCode != ProcessOrganizerErrorCode.Success)
                    {
                        if (errCode == ProcessOrganizerErrorCode.VersionUpdated)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("The billing record was changed by another user.  The updated data will now be reloaded.  Please re-make your changes and save again.", "Billing Record Save Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                            if (!SaTabLoadBillingList())
                            {
                                RadMessageBox.Show("The billing record could not be reloaded.  This form will now close.", "Billing Record Reload Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                                MarkAllTabsClean();
                                Close();
                            }
                            result = false;
                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("There has been an error saving the billing records.  Please try again or contact your administrator.", "Billing Dates Record Save Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                            result = false;
                        }
                        // The charges were already saved at this point. Returning here skips the
                        // server pay refresh and the clean marking, so the tab stays dirty.
                        return result;
                    }
                    _mSatabBillingDateUndo.DataVersion = _mSatabBillingDate.DataVersion;
                    _mSatabBillingDateUndo.InvoiceDate = _mSatabBillingDate.InvoiceDate;
                    _mSatabBillingDateUndo.AffidavitDate = _mSatabBillingDate.AffidavitDate;
                    _mSatabBillingDateUndo.WODataVersion = _mSatabBillingDate.WODataVersion;

                    _mInstanceWorkOrder.DataVersion = _mSatabBillingDate.WODataVersion;
                    
                    // The state is read back from the server because the server may have set it
                    // differently. If that load fails, it falls back to the locally computed
                    // dValue.
                    var wps = GetWorkOrderProcessStatus(_mInstanceWorkOrder.WorkOrderId.Value);
                    if (MbWorkOrderProcessState.ProcessState.UnknownStatus == wps)
                        wps = dValue;
                    dValue = wps;
                    _mInstanceWorkOrder.WorkOrderProcessState =
                        MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(dValue);
                    _mWorkOrderProcessState = dValue;
                    lblWorkOrderStatus.Text = "EDIT / " + MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(dValue);
                }
                // Runs whenever the charge save succeeded, whether or not the date record needed
                // saving.
                SaTabPopulateServerPay(_mSatabBillingState);
                SaMarkBillingAsClean();
            }

            return result;
        }

        /// <summary>
        /// Loads the work order into a throwaway item only to read its process state. A failed load
        /// returns UnknownStatus, which the caller treats as "keep the local value".
        /// </summary>
        private MbWorkOrderProcessState.ProcessState GetWorkOrderProcessStatus(int workOrderId)
        {
            var dummyItem = new WorkOrderItem();
            if (_mbWorkOrder.Load(ref dummyItem, ((MbBasePoConnection)MbApplication.MUser).SecurityClientId, workOrderId))
            {
                return MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(dummyItem.WorkOrderProcessState);
            }
            return MbWorkOrderProcessState.ProcessState.UnknownStatus;
        }

        /// <summary>
        /// Copies each listed property into a new WorkOrderCharge for the server call. The item
        /// itself is not changed.
        /// </summary>
        private WorkOrderCharge SaTabConvertToWorkOrderCharge(WorkOrderChargeItem itm)
        {
            return new WorkOrderCharge
            {
                ChargeAmount = itm.ChargeAmount,
                ChargeGroup = itm.ChargeGroup,
                ChargeName = itm.ChargeName,
                ChargeTypeId = itm.ChargeTypeId,
                DataVersion = itm.DataVersion,
                DefaultChargeAmount = itm.DefaultChargeAmount,
                DefaultMileageChargeAmount = itm.DefaultMileageChargeAmount,
                IsActive = itm.IsActive,
                MileageChargeAmount = itm.MileageChargeAmount,
                SortOrder = itm.SortOrder,
                IsCurrent = itm.IsCurrent
            };
        }
        /// <summary>
        /// Marks the tab dirty only in edit or new record state; in any other form state a date
        /// change is ignored.
        /// </summary>
        private void dtpSADate_DateChanged(object sender, DateChangedEventArgs e)
        {
            if (_mSatabState == MbFormState.EditRecord || _mSatabState == MbFormState.NewRecord)
            {
                SaMarkTabAsDirty();
            }
        }

        /// <summary>
        /// Sets the time format error on the text box that raised the event.
        /// </summary>
        private void txtSATimeBox_InvalidTimeEntered(object sender, TimeEventArgs e)
        {
            if (sender is RadTextBox c)
            {
                errProvider.SetError(c, "Invalid time format.  Use hh:mm am/pm");
            }
        }

        /// <summary>
        /// An empty message removes the error mark once the time box passes validation.
        /// </summary>
        private void txtSATimeBox_Validated(object sender, EventArgs e)
        {
            if (sender is RadTextBox c)
            {
                errProvider.SetError(c, "");
            }
        }

        /// <summary>
        /// The error mark goes on the date control itself, not on its inner text box.
        /// </summary>
        private void DtpSaInvalidDateEntered(object sender, TimeEventArgs e)
        {
            if (sender is MbguiDateTimeUc c)
            {
                errProvider.SetError(c, "Invalid date.  Use mm/dd/yyyy");
            }
        }

        /// <summary>
        /// The event may come from the date control or from a text box inside it. In the second
        /// case the error is cleared on the parent control, where DtpSaInvalidDateEntered placed
        /// it.
        /// </summary>
        private void DtpSaValidatedDate(object sender, EventArgs e)
        {
            if (sender is MbguiDateTimeUc c)
            {
                errProvider.SetError(c, "");
                return;
            }
            if (!(sender is RadTextBox rb)) return;
            {
                if (rb.Parent is MbguiDateTimeUc box)
                    errProvider.SetError(box, "");
            }
        }
    }
}
