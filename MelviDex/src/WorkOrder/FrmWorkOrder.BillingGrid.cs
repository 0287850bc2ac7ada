/*
 * Loads a work order's billing charges into the form's billing tab, lets the user edit them, and
 * tracks unsaved changes. SaTabLoadBillingList fetches the charges and pay status and builds a
 * bindable list plus a parallel undo list of copies. SaTabPopulateServerPay binds the
 * PROCESSSERVER entries to a dropdown, and SaTabPopulateBillingGrid binds the WORKORDER entries to
 * a grid. Edits through the list, dropdown or text boxes refresh the WORKORDER total and the
 * remaining balance, and call SaMarkTabBillingAsDirty. For an invoiced order, that method asks for
 * confirmation and on refusal rebuilds the list from the undo copies. The loading and drawing
 * flags suppress dirty marking while the tab is being filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Enumerations = Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.Properties;
using MelviDex.PSClasses;
using Telerik.WinControls.Primitives;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder
    {
        #region Supporting Methods

        /// <summary>
        /// Returns false when the work order has no id yet, or when any lookup throws (the error is
        /// logged). Otherwise it fills _mSatabBillingList and _mSatabBillingListUndo in the same
        /// order, so entry i in each describes the same charge.
        /// </summary>
        private bool SaTabLoadBillingList()
        {
            bool retval = true;
            try
            {
                if (_mInstanceWorkOrder.WorkOrderId != null)
                {
                    //pull the billing list
                    _mSatabBillingDate = _mbLookup.GetWorkOrderBilling((int)_mInstanceWorkOrder.WorkOrderId);
                    // The date snapshot is a separate object built from the loaded values, so
                    // assigning to _mSatabBillingDate's properties later does not change it.
                    _mSatabBillingDateUndo = new WorkOrderDateItem
                    {
                        AffidavitDate = _mSatabBillingDate.AffidavitDate,
                        DataVersion = _mSatabBillingDate.DataVersion,
                        InvoiceDate = _mSatabBillingDate.InvoiceDate,
                        WorkOrderId = _mSatabBillingDate.WorkOrderId
                    };
                    // The pay status comes back through the out parameter into
                    // _mSatabBillingPaystatus, which the populate, change and dirty-marking
                    // methods all read.
                    var rawList = _mbLookup.ListChargeTypesByWorkOrder((int)_mInstanceWorkOrder.WorkOrderId,
                        out _mSatabBillingPaystatus);

                    // A fixed en-us culture makes the default amount appended to the charge name
                    // use US currency format whatever the machine culture, e.g. a default of 45
                    // turns "Service" into "Service ($45.00) ".
                    var cci = new System.Globalization.CultureInfo("en-us");
                    _mSatabBillingList = new BindingList<WorkOrderChargeItem>();
                    _mSatabBillingListUndo = new List<WorkOrderChargeItem>();

                    // Placeholder server entry with ChargeTypeId -1 and SortOrder -1, so it sorts
                    // ahead of loaded charges with higher sort orders in the server dropdown;
                    // selecting it disables the server amount and mileage boxes.
                    var itmPs = new WorkOrderChargeItem
                    {
                        ChargeGroup = "PROCESSSERVER",
                        ChargeName = "",
                        ChargeTypeId = -1,
                        IsActive = true,
                        SortOrder = -1
                    };
                    _mSatabBillingList.Add(itmPs);
                    var itmPsCopy = SaTabCopyBilling(itmPs);
                    _mSatabBillingListUndo.Add(itmPsCopy);

                    foreach (var itm in rawList)
                    {
                        // The name is changed before the undo copy is taken, so the undo copy
                        // keeps the suffixed name as well.
                        if (itm.DefaultChargeAmount != null)
                            itm.ChargeName = itm.ChargeName + " (" + itm.DefaultChargeAmount.Value.ToString("C", cci) + ") ";
                        _mSatabBillingList.Add(itm);
                        var itmCopy = SaTabCopyBilling(itm);
                        _mSatabBillingListUndo.Add(itmCopy);
                    }
                    // The handler is attached only after all items are added, so filling the list
                    // triggers no recalculation or dirty marking.
                    _mSatabBillingList.RaiseListChangedEvents = true;
                    _mSatabBillingList.ListChanged += MSatabBillingListListChanged;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("BILLINGTAB", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Builds a new item with the listed fields copied, so later edits to either object leave
        /// the other unchanged; used both to fill the undo list and to restore from it.
        /// </summary>
        private WorkOrderChargeItem SaTabCopyBilling(WorkOrderChargeItem pItm)
        {
            return new WorkOrderChargeItem
            {
                ChargeAmount = pItm.ChargeAmount,
                ChargeGroup = pItm.ChargeGroup,
                ChargeName = pItm.ChargeName,
                ChargeTypeId = pItm.ChargeTypeId,
                DataVersion = pItm.DataVersion,
                DefaultChargeAmount = pItm.DefaultChargeAmount,
                DefaultMileageChargeAmount = pItm.DefaultMileageChargeAmount,
                IsActive = pItm.IsActive,
                MileageChargeAmount = pItm.MileageChargeAmount,
                SortOrder = pItm.SortOrder
            };
        }

        /// <summary>
        /// Runs on each ListChanged event of the billing list and refreshes the final amount, paid
        /// box and remaining balance before marking the tab dirty.
        /// </summary>
        private void MSatabBillingListListChanged(object sender, ListChangedEventArgs e)
        {
            var workOrderTotal = SaCalculateFinalAmount();
            txtSAFinalAmount.Value = workOrderTotal;
            if (_mSatabBillingPaystatus.AmountPaid != null)
            {
                // The paid box is checked only when the total is positive and equals the amount
                // paid exactly, e.g. total 120.00 and paid 120.00 gives checked and "$0.00"; total
                // 0 and paid 0 gives unchecked; total 120.00 and paid 100.00 gives unchecked and
                // "$20.00".
                if ((workOrderTotal - _mSatabBillingPaystatus.AmountPaid.Value) == (decimal)0 && workOrderTotal > 0)
                {
                    chkSAWOInvoicePaid.Checked = true;
                }
                else
                {
                    chkSAWOInvoicePaid.Checked = false;
                }
                // Formatted with the current culture, unlike the en-us suffix in the charge names.
                lblSARemainingBalance.Text = (workOrderTotal - _mSatabBillingPaystatus.AmountPaid.Value).ToString("C");
            }
            else
            {
                chkSAWOInvoicePaid.Checked = false;
                lblSARemainingBalance.Text = "";
            }
            SaMarkTabBillingAsDirty();
        }

        /// <summary>
        /// Sums ChargeAmount over WORKORDER items only, skipping nulls, so server pay never enters
        /// the total; e.g. amounts 50, null and 25.50 give 75.50, and an empty list gives 0.
        /// </summary>
        private decimal SaCalculateFinalAmount()
        {
            decimal retval = 0;
            foreach (var itm in _mSatabBillingList)
            {
                if (itm.ChargeAmount != null && itm.ChargeGroup.Equals("WORKORDER"))
                {
                    retval += itm.ChargeAmount.Value;
                }
            }
            return retval;
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Returns early while the loading or drawing flag is set, so selections made while filling
        /// the tab neither overwrite the amount boxes nor mark the tab dirty.
        /// </summary>
        private void DdlSaServerPaySelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (_mSatabBillingIsLoading || _mSatabBillingIsDrawing)
                return;

            if (ddlSAServerPay.SelectedItem != null)
            {
                var itm = (WorkOrderChargeItem)ddlSAServerPay.SelectedItem.DataBoundItem;
                // A saved amount wins over the default; the box is left empty only when both are
                // null.
                txtSAServerAmount.Value = itm.ChargeAmount ?? itm.DefaultChargeAmount;
                txtSAServerMileage.Value = itm.MileageChargeAmount ?? itm.DefaultMileageChargeAmount;
                // The -1 id is the placeholder entry added in SaTabLoadBillingList, which has no
                // amounts to edit.
                if (itm.ChargeTypeId == -1)
                {
                    txtSAServerAmount.Enabled = false;
                    txtSAServerMileage.Enabled = false;
                }
                else
                {
                    txtSAServerAmount.Enabled = true;
                    txtSAServerMileage.Enabled = true;
                }

                if (itm.DefaultChargeAmount != null)
                {
                    lblSAServerCharge.Text = @"Server ($" + itm.DefaultChargeAmount + @")";
                }
                else
                {
                    lblSAServerCharge.Text = @"Server $:";
                }

                if (itm.DefaultMileageChargeAmount != null)
                {
                    lblSAServerMileage.Text = @"Mileage ($" + itm.DefaultMileageChargeAmount + @")";
                }
                else
                {
                    lblSAServerMileage.Text = @"Mileage $:";
                }
                SaMarkTabBillingAsDirty();
            }
            else
            {
                txtSAServerAmount.Enabled = false;
                txtSAServerMileage.Enabled = false;
            }
        }

        /// <summary>
        /// Binds only PROCESSSERVER entries that are active or current, ordered by SortOrder, then
        /// selects the first current one and shows its saved amounts (not defaults). After that it
        /// fills the invoice and payment fields from the pay status when one was loaded.
        /// </summary>
        private void SaTabPopulateServerPay(MbFormState pWoState)
        {
            var serList = _mSatabBillingList.Where(s => s.ChargeGroup == "PROCESSSERVER").ToList();
            var found = false;
            ddlSAServerPay.DataSource = null;
            ddlSAServerPay.DisplayMember = "ChargeName";
            ddlSAServerPay.ValueMember = "ChargeTypeId";
            ddlSAServerPay.DataSource = serList.Where(s => s.IsActive || s.IsCurrent).OrderBy(s => s.SortOrder);

            foreach (var itm in ddlSAServerPay.Items)
            {
                var res = itm.DataBoundItem as WorkOrderChargeItem;
                if (res != null && res.IsCurrent)
                {
                    itm.Selected = true;
                    txtSAServerAmount.Value = res.ChargeAmount;
                    txtSAServerMileage.Value = res.MileageChargeAmount;

                    if (res.DefaultChargeAmount != null)
                    {
                        lblSAServerCharge.Text = @"Server ($" + res.DefaultChargeAmount + @")";
                    }
                    else
                    {
                        lblSAServerCharge.Text = @"Server $:";
                    }

                    if (res.DefaultMileageChargeAmount != null)
                    {
                        lblSAServerMileage.Text = @"Mileage ($" + res.DefaultMileageChargeAmount + @")";
                    }
                    else
                    {
                        lblSAServerMileage.Text = @"Mileage $:";
                    }

                    found = true;
                    break;
                }
            }
            // With no current entry, the first item is selected, which is the placeholder whenever
            // no entry sorts below -1.
            if (!found && ddlSAServerPay.Items.Count > 0)
            {
                ddlSAServerPay.SelectedIndex = 0;
            }
            if (_mSatabBillingPaystatus != null)
            {
                chkSAWOInvoiced.ToggleState = _mSatabBillingPaystatus.IsInvoiced
                    ? Enumerations.ToggleState.On
                    : Enumerations.ToggleState.Off;
                // InvoiceStatus is compared ignoring case, so "paid" and "PAID" both set the box
                // on.
                if (_mSatabBillingPaystatus.IsInvoiced && _mSatabBillingPaystatus.InvoiceStatus.Equals("PAID", StringComparison.CurrentCultureIgnoreCase))
                {
                    chkSAWOInvoicePaid.ToggleState = Enumerations.ToggleState.On;
                }
                else
                {
                    chkSAWOInvoicePaid.ToggleState = Enumerations.ToggleState.Off;
                }
                // Empty text is shown when the date or amount is missing, so the labels never show
                // a default value.
                lblSALastPaymentDate.Text = MbUtility.Nvldt(_mSatabBillingPaystatus.LastPaymentDate)?.ToShortDateString() ?? "";
                lblSALastPaymentAmount.Text = _mSatabBillingPaystatus.LastPaymentAmount?.ToString("C") ?? "";
                var workOrderTotal = SaCalculateFinalAmount();

                txtSAFinalAmount.Value = workOrderTotal;
                lblSALastReferenceNumber.Text = _mSatabBillingPaystatus.ReferenceNumber;

                lblSAServerPaymentDate.Text = MbUtility.Nvldt(_mSatabBillingPaystatus.ServerPaymentDate)?.ToShortDateString() ?? "";
                lblSAServerPaymentAmount.Text = _mSatabBillingPaystatus.ServerAmountPaid?.ToString("C") ?? "";
                lblSAServerReferenceNumber.Text = _mSatabBillingPaystatus.ServerReferenceNumber;
                // These Checked assignments come after the ToggleState set from the invoice
                // status, so when AmountPaid is present the balance rule decides the box's final
                // state.
                if (_mSatabBillingPaystatus.AmountPaid != null)
                {
                    if ((workOrderTotal - _mSatabBillingPaystatus.AmountPaid.Value) == (decimal)0 && workOrderTotal > 0)
                    {
                        chkSAWOInvoicePaid.Checked = true;
                    }
                    else
                    {
                        chkSAWOInvoicePaid.Checked = false;
                    }
                    lblSARemainingBalance.Text = (workOrderTotal - _mSatabBillingPaystatus.AmountPaid.Value).ToString("C");
                }
                else
                {
                    lblSARemainingBalance.Text = "";
                    chkSAWOInvoicePaid.Checked = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid with a custom behaviour and two columns: a read-only charge name, and
        /// an editable amount with 2 decimals and a maximum of 9,999,999. The grid is bound to a
        /// sorted query over the WORKORDER items. The rows therefore wrap the same objects held in
        /// _mSatabBillingList, and SaCalculateFinalAmount sums the amounts typed into the cells.
        /// </summary>
        private void SaTabPopulateBillingGrid(MbFormState pWoState)
        {
            gridSABilling.GridBehavior = new TelrerelBillingGridBehavior();
            gridSABilling.AutoGenerateColumns = false;

            // Columns and source are cleared first so a repeat call, such as the restore in
            // SaMarkTabBillingAsDirty, does not add duplicate columns.
            gridSABilling.Columns.Clear();
            gridSABilling.DataSource = null;

            gridSABilling.DataSource = _mSatabBillingList.Where(s => s.ChargeGroup == "WORKORDER").OrderBy(s => s.SortOrder);

            var txtChargeName = new GridViewTextBoxColumn
            {
                Name = "Charge",
                HeaderText = "Charge",
                FieldName = "ChargeName",
                MaxLength = 100,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 150,
                ReadOnly = true
            };
            gridSABilling.Columns.Add(txtChargeName);

            var txtChargeAmount = new GridViewDecimalColumn
            {
                Name = "Amount",
                HeaderText = "Amount",
                FieldName = "ChargeAmount",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999999,
                Width = 60,
                FormatString = "{0:C}"
            };
            gridSABilling.Columns.Add(txtChargeAmount);
            var workOrderTotal = SaCalculateFinalAmount();
            txtSAFinalAmount.Value = workOrderTotal;
            if (_mSatabBillingPaystatus.AmountPaid != null)
            {
                if ((workOrderTotal - _mSatabBillingPaystatus.AmountPaid.Value) == (decimal)0 && workOrderTotal > 0)
                {
                    chkSAWOInvoicePaid.Checked = true;
                }
                else
                {
                    chkSAWOInvoicePaid.Checked = false;
                }
                lblSARemainingBalance.Text = (workOrderTotal - _mSatabBillingPaystatus.AmountPaid.Value).ToString("C");
            }
            else
            {
                lblSARemainingBalance.Text = "";
                chkSAWOInvoicePaid.Checked = false;
            }
        }

        /// <summary>
        /// Index 1 is the Amount column given the order columns are added above, so entering the
        /// grid opens the current row's amount for editing.
        /// </summary>
        private void gridSABilling_Enter(object sender, EventArgs e)
        {
            var item = gridSABilling.CurrentRow;
            if (item != null && item.Cells.Count > 1)
            {
                item.Cells[1].BeginEdit();
            }
        }

        #endregion

        #region CRUD Methods

        /// <summary>
        /// Acts only in edit or insert state and outside loading or drawing. For an invoiced order
        /// it asks first: Yes sets _mSatabBillingWarning so the question is not asked again, and No
        /// restores the list and leaves the dirty state unchanged.
        /// </summary>
        private void SaMarkTabBillingAsDirty()
        {
            if (_mSatabBillingIsLoading || _mSatabBillingIsDrawing)
                return;
            if (_mSatabBillingState == MbFormState.EditRecord || _mSatabBillingState == MbFormState.InsertNew)
            {
                if (_mSatabBillingPaystatus != null && _mSatabBillingPaystatus.IsInvoiced && !_mSatabBillingWarning)
                {
                    //warn we are trying to change an invoiced item.

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    var result = RadMessageBox.Show(
                            "This work order has already been invoiced.  Are you sure you want to change the billing information?",
                            "BILLING WARNING", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        _mSatabBillingWarning = true;
                    }
                    if (result == DialogResult.No)
                    {
                        //restore data
                        _mSatabBillingIsLoading = true;
                        _mSatabBillingList.Clear();
                        foreach (var itm in _mSatabBillingListUndo)
                        {
                            // Restores copies rather than the undo items themselves, so the undo
                            // list stays untouched for any later restore.
                            var res = SaTabCopyBilling(itm);
                            _mSatabBillingList.Add(res);
                        }
                        SaTabPopulateBillingGrid(_mSatabBillingState);
                        _mSatabBillingIsLoading = false;
                        return;
                    }
                }
                // The tab icon and lock image signal unsaved changes; SaMarkBillingAsClean
                // reverses both and clears the flag.
                radPageViewPageSA.Image = Resources.CommentHS;
                imgLockedEdit.Visibility = ElementVisibility.Visible;
                _mSatabBillingIsDirty = true;
            }
        }

        private void SaMarkBillingAsClean()
        {
            radPageViewPageSA.Image = null;
            imgLockedEdit.Visibility = ElementVisibility.Hidden;
            _mSatabBillingIsDirty = false;
        }

        /// <summary>
        /// Reports dirty only while the radPageViewPageWO tab item is visible; otherwise it returns
        /// false whatever the flag holds.
        /// </summary>
        private bool SaIsBillingDirty()
        {
            return radPageViewPageWO.Item.Visibility == ElementVisibility.Visible && _mSatabBillingIsDirty;
        }
        #endregion

        /// <summary>
        /// Shared text-change handler for the billing boxes; it uses the same loading and drawing
        /// guard so values set while filling the tab do not mark it dirty.
        /// </summary>
        private void TxtSaBillingTextChanged(object sender, EventArgs e)
        {
            if (_mSatabBillingIsLoading || _mSatabBillingIsDrawing)
                return;

            SaMarkTabBillingAsDirty();
        }
    }
}
