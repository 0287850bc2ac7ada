/*
 * Lets a user find open work orders, choose which ones a single payment covers and save that
 * payment with one detail line per work order. Load creates the two API objects and fills the law
 * firm and payment type lists; a search copies server results into _mGridData, which PopulateGrid
 * binds to the grid. The checkbox, cell and button handlers then keep _mRunningTotal (what rows
 * receive) and _mTotalAmount (the payment) in step, in one of two modes chosen by _mAutoMode.
 * btnApplyPayment_Click checks those sums, saves them and clears the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.Properties;

namespace MelviDex.Accounting
{
    public partial class FrmPayments : QuataVo
    {
        /// <summary>
        /// Law firms for the client filter, built in Load from the server list; when it is null the
        /// drop-down stays unbound.
        /// </summary>
        private List<PSClasses.MbLawFirm> _mClients;
        /// <summary>
        /// Payment types; the selected one supplies the reference label, the reference length and
        /// the PaymentTypeId of the saved header.
        /// </summary>
        private List<PaymentTypeItem> _mPayTypes;

        /// <summary>
        /// Both API objects are created in Load with the logged-in user's credentials and server
        /// address, and every later server call goes through them.
        /// </summary>
        private RalsaRex _mPoData;
        private MbAccounting _mAccData;

        /// <summary>
        /// Raw result of the last ListOpenWorkOrders call, kept only to be copied into _mGridData.
        /// </summary>
        private List<AccountingOpenWorkOrderItem> _mResults;
        /// <summary>
        /// Rows bound to the grid; rebuilt by each search and emptied after a successful save.
        /// Every total calculation reads and writes these items.
        /// </summary>
        private BindingList<ExtAccountingOpenWorkOrderItem> _mGridData;
        
        /// <summary>
        /// Sum of AmountReceived over rows marked for payment, shown as Amount Applied. Handlers
        /// adjust it by differences (old amount out, new amount in) rather than recomputing it,
        /// except UpdatePayments, which rebuilds it from the grid.
        /// </summary>
        private decimal _mRunningTotal;
        /// <summary>
        /// The payment being distributed; Amount Remaining is this value minus _mRunningTotal.
        /// </summary>
        private decimal _mTotalAmount;
        private bool _mFormIsDirty;
        /// <summary>
        /// True while the payment amount follows the selected rows: checking a row pays its whole
        /// balance and adds that balance to the amount box. A positive amount entered in the box
        /// turns it off, after which checking a row takes only what is left of that fixed amount. A
        /// search or an amount of 0 turns it back on.
        /// </summary>
        private bool _mAutoMode = true;
        /// <summary>
        /// Set while gvSearchResults_SortChanged changes the WorkOrderNumber sort order, because
        /// that change raises SortChanged again.
        /// </summary>
        private bool inSortEvent = false;

        public FrmPayments()
        {
            InitializeComponent();
            // Ctrl+Q triggers the close button, and the tooltip is replaced to show the shortcut.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = @"Ctrl-q";
        }

        private void FrmProcessInvoicesLoad(object sender, EventArgs e)
        {
            // With no logged-in user the form closes before any server call, since the API objects
            // are built from that user's credentials.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            //Change the theme and localization provider for pop up messages
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new PSClasses.MbCustomProvider();

            //Default setting for the grid
            ddlClient.LimitToText = true;
            gvSearchResults.AllowDeleteRow = false;
            gvSearchResults.AllowAddNewRow = false;

            try
            {
                //Create the WCF data API object
                _mPoData = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId,
                    PSClasses.MbGlobals.Mbserveruri);

                _mAccData = new MbAccounting(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId,
                    PSClasses.MbGlobals.Mbserveruri);
                
                //Get the list of _mClients
                var lstClientItems = _mPoData.ListLawFirms(MbApplication.MLocalCache);
                _mClients = PSClasses.MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, lstClientItems);
                if (_mClients != null)
                {
                    // DataSource is cleared first so that the display and value members are in
                    // place before the new list is bound.
                    ddlClient.DataSource = null;
                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";
                    // Sorted by client code or by name, following the same flag that GetList was
                    // given.
                    ddlClient.DataSource = MbApplication.MSecurityClient.SearchClientByCode
                                                            ? _mClients.OrderBy(s => s.ClientCode)
                                                            : _mClients.OrderBy(s => s.Name);
                    // No firm is selected, so DoSearch applies no client filter until the user
                    // picks one.
                    ddlClient.SelectedIndex = -1;
                }

                //Get the list of _mPayTypes
                _mPayTypes = _mPoData.ListPaymentTypes();
                if (_mPayTypes != null)
                {
                    ddlPaymentTypes.DataSource = null;
                    ddlPaymentTypes.DisplayMember = "PaymentName";
                    ddlPaymentTypes.ValueMember = "PaymentTypeId";
                    ddlPaymentTypes.DataSource = _mPayTypes.OrderBy(s => s.SortOrder);
                    // Selects the first type by SortOrder, which raises
                    // ddlPaymentTypes_SelectedIndexChanged and sets the reference label.
                    ddlPaymentTypes.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                                    "PROCESS INVOICES", MessageBoxButtons.OK, RadMessageIcon.Error);
                // Setting DialogResult closes a form shown with ShowDialog; the payment date below
                // is then left at its initial null value.
                DialogResult = DialogResult.Cancel;
                return;
            }

            //Populate the date fields
            dtPaymentDate.CalendarDate = DateTime.Now;
        }

        /// <summary>
        /// Limits typed text in a drop-down list to prefixes of its items. The sender is the list's
        /// inner text box, three Parent steps below the RadDropDownListElement. A key is swallowed
        /// when the text it would produce matches no item: with items Acme and Bolt, typing x after
        /// Ac gives Acx, FindString returns -1 and the x is dropped. Backspace clears the whole
        /// text instead of one character.
        /// </summary>
        private void TxtGenericKeyPress(object sender, KeyPressEventArgs e)
        {
            var t = sender as RadDropDownTextBoxElement;
            var b = t?.Parent.Parent.Parent as RadDropDownListElement;

            if (b == null) return;
            if (e.KeyChar != (char)Keys.Back)
            {
                var s = t.Text + e.KeyChar;
                if (b.FindString(s) == -1)
                {
                    e.Handled = true;
                }
                return;
            }
            t.Text = "";
        }

        /// <summary>
        /// Rebinds the grid to the given list and builds every column by hand, so each search
        /// starts with the same column set.
        /// </summary>
        private void PopulateGrid(BindingList<ExtAccountingOpenWorkOrderItem> lstSr)
        {
            //Populate the grid
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();
            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = lstSr;

            // Pay is one of three editable columns, along with AmountReceived and ApplyPenalty.
            // gvSearchResults_ValueChanged recognises it by the Name Pay, so renaming it stops the
            // payment arithmetic.
            var p = new GridViewCheckBoxColumn
            {
                Name = @"Pay",
                HeaderText = @"Pay?",
                FieldName = @"ProcessPayment",
                Width = 70
            };
            gvSearchResults.Columns.Add(p);

            //Create a Work Order Number
            var workorderid = new GridViewTextBoxColumn()
            {
                Name = "WorkOrderNumber",
                HeaderText = "Work Order #",
                FieldName = "WorkOrderNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(workorderid);

            // Binds InvoiceDateAsDate but is named InvoiceDate; gvSearchResults_SortChanged
            // compares sort property names against InvoiceDate and AffidavitDate.
            var invdat = new GridViewDateTimeColumn()
            {
                Name = "InvoiceDate",
                HeaderText = "Invoice Date",
                FieldName = "InvoiceDateAsDate",
                TextAlignment = ContentAlignment.BottomRight,
                Width = 100,
                ReadOnly = true,
                Format = DateTimePickerFormat.Custom,
                FormatString = @"{0:MM-dd-yyyy}",
                
            };
            gvSearchResults.Columns.Add(invdat);

            var affdat = new GridViewDateTimeColumn()
            {
                Name = "AffidavitDate",
                HeaderText = "Affidavit Date",
                FieldName = "AffidavitDateAsDate",
                TextAlignment = ContentAlignment.BottomRight,
                Width = 100,
                ReadOnly = true,
                Format = DateTimePickerFormat.Custom,
                FormatString = @"{0:MM-dd-yyyy}",
            };
            gvSearchResults.Columns.Add(affdat);

            var firm = new GridViewTextBoxColumn()
            {
                Name = "Firm",
                HeaderText = "Firm",
                FieldName = "Firm",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(firm);

            var casenum = new GridViewTextBoxColumn()
            {
                Name = "CaseNumber",
                HeaderText = "Case #",
                FieldName = "CaseNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(casenum);

            var firmnum = new GridViewTextBoxColumn()
            {
                Name = "FirmNumber",
                HeaderText = "Firm #",
                FieldName = "FirmNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(firmnum);

            var pla = new GridViewTextBoxColumn()
            {
                Name = "Plaintiff",
                HeaderText = "Plaintiff",
                FieldName = "Plaintiff",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(pla);

            var def = new GridViewTextBoxColumn()
            {
                Name = "Defendant",
                HeaderText = "Defendant",
                FieldName = "Defendant",
                MaxLength = 150,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(def);

            // The decimal columns show two places. Minimum and Maximum bound the spin editor,
            // which matters only for AmountReceived, the one editable decimal column, so amounts
            // typed there stay within 0 to 9999.
            var totalamountinvoiced = new GridViewDecimalColumn()
            {
                Name = "TotalAmountInvoiced",
                HeaderText = "Invoice Total",
                FieldName = "TotalAmount",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true,
                WrapText = true
            };
            gvSearchResults.Columns.Add(totalamountinvoiced);

            var balance = new GridViewDecimalColumn()
            {
                Name = "Balance",
                HeaderText = "Balance",
                FieldName = "Balance",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(balance);

            var penaltyamount = new GridViewDecimalColumn()
            {
                Name = "PenaltyAmount",
                HeaderText = "Penalty Amount",
                FieldName = "PenaltyAmount",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true,
                WrapText = true
            };
            gvSearchResults.Columns.Add(penaltyamount);

            var totalbalance = new GridViewDecimalColumn()
            {
                Name = "TotalBalance",
                HeaderText = "Total Balance",
                FieldName = "TotalBalance",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true,
                WrapText = true
            };
            gvSearchResults.Columns.Add(totalbalance);

            // Editable amount for the row. gvSearchResults_CellValidating checks each edit against
            // the row balance and the unassigned payment, and gvSearchResults_CellFormatting
            // disables the cell unless the row is marked Pay.
            var amountrec = new GridViewDecimalColumn()
            {
                Name = "AmountReceived",
                HeaderText = "Amount Received",
                FieldName = "AmountReceived",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                WrapText = true
            };
            gvSearchResults.Columns.Add(amountrec);

            var amountrem = new GridViewDecimalColumn()
            {
                Name = "AmountRemaining",
                HeaderText = "Amount Remaining",
                FieldName = "AmountRemaining",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                WrapText = true,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(amountrem);

            // Visible only on rows that carry a penalty (see gvSearchResults_CellFormatting);
            // checking it adds PenaltyAmount to TotalBalance.
            var p2 = new GridViewCheckBoxColumn
            {
                Name = @"ApplyPenalty",
                HeaderText = @"Apply Penalty",
                FieldName = @"ApplyPenalty",
                Width = 70,
                WrapText = true
            };
            gvSearchResults.Columns.Add(p2);
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            // A search replaces every row, so unsaved selections are lost unless the user agrees.
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                if (RadMessageBox.Show("You have made changes that have not been saved.  Do you want to lose your changes?",
                                       "SAVE NEEDED", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            MarkFormClean();
            DoSearch();
        }

        private void DoSearch()
        {
            // A new result set has no selections, so both totals start at zero and the form
            // returns to auto mode.
            _mRunningTotal = 0;
            _mAutoMode = true;
            _mTotalAmount = 0;
            try
            {
                DateTime? startDate = dtStartDate.CalendarDate;
                DateTime? endDate = dtEndDate.CalendarDate;
                int? workOrderNum = null;
                if (!string.IsNullOrWhiteSpace(txtWorkOrderNumber.Text))
                {
                    int woNum;
                    // Text that is not a whole number, such as 12.5, leaves the work order filter
                    // null instead of failing the search.
                    if (int.TryParse(txtWorkOrderNumber.Text, out woNum))
                    {
                        workOrderNum = woNum;
                    }
                }

                int? clientId = null;
                if (ddlClient.SelectedIndex >= 0)
                {
                    // Only a bound item of type LawFirmItem yields a client id; any other item
                    // leaves the client filter null.
                    var l = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (l != null)
                    {
                        clientId = l.ClientId;
                    }
                }

                // Blank filter boxes are sent as null rather than as empty strings.
                var pla = string.IsNullOrWhiteSpace(txtPlaintiff.Text) ? null : txtPlaintiff.Text;
                var def = string.IsNullOrWhiteSpace(txtDefendant.Text) ? null : txtDefendant.Text;
                var firmNo = string.IsNullOrWhiteSpace(txtFirmNumber.Text) ? null : txtFirmNumber.Text;
                var caseNo = string.IsNullOrWhiteSpace(txtCaseNumber.Text) ? null : txtCaseNumber.Text;

                _mResults = _mAccData.ListOpenWorkOrders(startDate, endDate, clientId, workOrderNum, pla, def, firmNo, caseNo,
                                                                           chkIncludeNonInvoices.ToggleState == ToggleState.On);
                _mGridData = new BindingList<ExtAccountingOpenWorkOrderItem>();
                if (_mResults != null)
                {
                    // Rows are built oldest invoice first. This sets the initial grid order that
                    // btnAutoSelect_Click follows when it pays rows from top to bottom.
                    foreach (var s in _mResults.OrderBy(s => s.InvoiceDate))
                    {
                        var o = new ExtAccountingOpenWorkOrderItem
                                    {
                                        Balance = s.Balance,
                                        CaseNumber = s.CaseNumber,
                                        DataVersion = s.DataVersion,
                                        FirmNumber = s.FirmNumber,
                                        InvoiceDate = s.InvoiceDate,
                                        PenaltyAmount = s.PenaltyAmount,
                                        PenaltyPercent = s.PenaltyPercent,
                                        Terms = s.Terms,
                                        TotalAmount = s.TotalAmount,
                                        TotalPaid = s.TotalPaid,
                                        WorkOrderId = s.WorkOrderId,
                                        WorkOrderNumber = s.WorkOrderNumber,
                                        Firm = s.Firm,
                                        Plaintiff = s.Plaintiff,
                                        Defendant = s.Defendant,
                                        AffidavitDate = s.AffidavitDate
                                    };

                        // Balance is recomputed from the totals, overriding the server's Balance,
                        // and TotalBalance starts without the penalty. For example, TotalAmount
                        // 120 and TotalPaid 20 give Balance 100, TotalBalance 100, AmountRemaining
                        // 100 and AmountReceived 0.
                        o.Balance = s.TotalAmount - s.TotalPaid;
                        o.TotalBalance = s.TotalAmount - s.TotalPaid;
                        o.AmountReceived = 0;
                        o.AmountRemaining = o.TotalBalance;

                        // HasPenalty only controls whether the Apply Penalty checkbox is visible;
                        // every row starts with the penalty not applied.
                        if (s.PenaltyAmount > 0)
                        {
                            o.HasPenalty = true;
                            o.ApplyPenalty = false;
                        }
                        else
                        {
                            o.HasPenalty = false;
                            o.ApplyPenalty = false;
                        }

                        _mGridData.Add(o);
                    }
                }

                // With no row selected yet, the UpdatePayments call that follows resets the amount
                // box and both total labels to 0.
                PopulateGrid(_mGridData);

                //this is cases where we are returning to the search screen from another data mode
                UpdatePayments();

            }
            catch (Exception)
            {
                //clear the grid and its list
                _mGridData = new BindingList<ExtAccountingOpenWorkOrderItem>();
                // On any failure the grid is unbound and the list is emptied, so no handler works
                // on stale rows.
                gvSearchResults.DataSource = null;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                                    "PROCESS INVOICES", MessageBoxButtons.OK, RadMessageIcon.Error);
            }

            // Reached on success and on failure alike, so the form is clean after every search.
            MarkFormClean();
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Closes a modally shown form; FrmProcessInvoicesFormClosing still asks before unsaved
            // selections are dropped.
            DialogResult = DialogResult.OK;
        }

        #region Data modification detection and management

        /// <summary>
        /// Clears the unsaved flag and hides the Modified label; called after a search, on first
        /// show and after a save.
        /// </summary>
        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        /// <summary>
        /// Mark the given for as dirty and show save required message on the UI
        /// </summary>
        private void MarkFormAsDirty()
        {
            // Changes count as unsaved only while the grid is editable.
            if (gvSearchResults.ReadOnly == false)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        private void FrmProcessInvoicesFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                if (RadMessageBox.Show("Work Orders have been marked for processing.  Do you want to lose your changes?",
                                       "Process Work Orders Required", MessageBoxButtons.YesNo, RadMessageIcon.Question) ==
                    DialogResult.No)
                {
                    // Cancelling keeps the form open with its selections intact.
                    e.Cancel = true;
                }
            }
        }

        #endregion

        //Text validation events
        private void txtWorkOrderNumber_TextChanging(object sender, TextChangingEventArgs e)
        {
            // Rejects a keystroke or paste whose resulting text fails IsNumber, so the box keeps
            // its previous text.
            e.Cancel = !IsNumber(e.NewValue);
        }

        //Verification function
        private bool IsNumber(String text)
        {
            var yes = true;
            try
            {
                // Empty text and a lone minus sign are accepted so that the user can clear the box
                // or start a negative number. Anything else must not end in a minus and must parse
                // as a decimal in the current culture: 12 and -5 pass, while 12- and 1a fail.
                if (!String.IsNullOrEmpty(text) && (text.Length != 1 || !Equals(text, "-")))
                {
                    if (text.EndsWith("-"))
                    {
                        yes = false;
                    }
                    decimal value;
                    if (!Decimal.TryParse(text, out value))
                        yes = false;
                }
            }
            catch
            {
                yes = false;
            }
            return yes;
        }

        private void FrmProcessInvoices_Shown(object sender, EventArgs e)
        {
            // Focus starts on the work order filter, and the form is marked clean once it is
            // visible.
            txtWorkOrderNumber.Focus();
            MarkFormClean();
        }

        private void ddlPaymentTypes_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            //Grab the selected payment type and make sure we are working on valid data
            var wo = ddlPaymentTypes.Items[e.Position].DataBoundItem as PaymentTypeItem;
            // Each payment type has its own reference label and reference length.
            if (wo != null)
            {
                lblReference.Text = wo.ReferenceLabel;
                // Truncation and the new MaxLength are applied only when the box already holds
                // non-blank text; with ReferenceSize 6, ABC12345 becomes ABC123.
                if (!string.IsNullOrWhiteSpace(txtReference.Text))
                {
                    var s = txtReference.Text;
                    if (!string.IsNullOrEmpty(s) && s.Length > wo.ReferenceSize)
                    {
                        s = s.Substring(0, wo.ReferenceSize);
                    }

                    txtReference.Text = s;
                    txtReference.MaxLength = wo.ReferenceSize;
                }

            }
        }

        private void gvSearchResults_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            var filterCell = e.CellElement as GridFilterCellElement;
            // Removes the child elements of the filter cell in a column named Select.
            if (filterCell != null && (e.CellElement.ColumnInfo.Name == "Select"))
            {
                e.CellElement.Children.Clear();
            }
        }

        private void gvSearchResults_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // The editable AmountReceived column is painted light green. Grid cell elements are
            // reused as rows scroll, so every other cell has its local fill and back colour reset;
            // otherwise the green would appear in other columns.
            if (e.CellElement.ColumnInfo.Name == "AmountReceived")
            {
                e.CellElement.DrawFill = true;
                e.CellElement.NumberOfColors = 1;
                e.CellElement.BackColor = Color.LightGreen;
            }
            else
            {
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
            }

            // The penalty checkbox is hidden on rows without a penalty, and the amount cell is
            // enabled only on rows marked for payment.
            if (e.CellElement.ColumnInfo.Name == "ApplyPenalty")
            {
                var row = e.Row.DataBoundItem as ExtAccountingOpenWorkOrderItem;
                if (row != null) e.CellElement.Visibility = row.HasPenalty ? ElementVisibility.Visible : ElementVisibility.Hidden;
            }
            if (e.CellElement.ColumnInfo.Name == "AmountReceived")
            {
                var row = e.Row.DataBoundItem as ExtAccountingOpenWorkOrderItem;
                if (row != null) e.CellElement.Enabled = row.ProcessPayment;
            }
        }

        /// <summary>
        /// Runs after txtPaymentAmount_Validating accepts the value and decides the mode. Zero
        /// returns to auto mode, and UpdatePayments rebuilds the amount from the selected rows. A
        /// positive amount becomes the fixed payment. If it is less than the amount already
        /// applied, rows are unselected newest invoice first until the applied total drops below
        /// it. For example, selected rows of 100 (January), 80 (February) and 50 (March) total 230;
        /// entering 150 removes March (180), then February (100), leaving 100 applied and 50
        /// remaining.
        /// </summary>
        private void txtPaymentAmount_Validated(object sender, EventArgs e)
        {
            var amt = Convert.ToDecimal(txtPaymentAmount.Value);
            if (amt == 0)
            {
                _mAutoMode = true;
                UpdatePayments();
            }
            else
            {
                _mTotalAmount = amt;
                if (_mTotalAmount > 0)
                {
                    _mAutoMode = false;
                    if (amt < _mRunningTotal)
                    {
                        foreach (var s in _mGridData.OrderByDescending(s => s.InvoiceDate))
                        {
                            if (s.ProcessPayment == false) continue;
                            s.ProcessPayment = false;
                            _mRunningTotal -= s.AmountReceived;
                            s.AmountReceived = 0;
                            s.AmountRemaining = s.TotalBalance;
                            lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                            lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, _mTotalAmount - _mRunningTotal);
                            if (_mRunningTotal < amt) break;
                        }
                        // The loop changed item properties directly; ResetBindings makes the grid
                        // redraw them.
                        _mGridData.ResetBindings();
                    }
                    lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                    lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, _mTotalAmount - _mRunningTotal);
                }
                else
                {
                    // A negative amount falls back to zero and auto mode.
                    _mTotalAmount = 0;
                    txtPaymentAmount.Value = 0;
                    _mAutoMode = true;
                    UpdatePayments();
                }
            }
        }


        /// <summary>
        /// Method to refresh the totals of the items.
        /// 
        /// This code was separted out because it is needed if the work orders change or the amount is entered before the
        /// checkbox is checked.
        /// </summary>
        private void UpdatePayments()
        {
            // Both totals are rebuilt from the grid rather than adjusted, so the amount box ends
            // up equal to the applied sum and Amount Remaining shows 0; selected rows receiving 40
            // and 60 set the box to 100. Before the first search _mGridData is null, and only the
            // two fields are zeroed.
            _mTotalAmount = 0;
            _mRunningTotal = 0;
            if (_mGridData != null)
            {
                foreach (var s in _mGridData)
                {
                    if (!s.ProcessPayment) continue;

                    //Re-table the running amount
                    _mRunningTotal += s.AmountReceived;
                    _mTotalAmount += s.AmountReceived;
                }

                // The current culture matches the parse when the amount is read back.
                txtPaymentAmount.Text = _mTotalAmount.ToString(CultureInfo.CurrentCulture);
                lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, _mTotalAmount - _mRunningTotal);
            }
        }

        /// <summary>
        /// Any editor value change marks the form dirty. The current row's item is then updated for
        /// the Pay and Apply Penalty checkboxes, reading the editor value as the new state. Every
        /// branch moves _mRunningTotal by taking the row's old AmountReceived out and adding its
        /// new one.
        /// </summary>
        private void gvSearchResults_ValueChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();
            GridViewRowInfo row = gvSearchResults.CurrentRow;
            var o = (ExtAccountingOpenWorkOrderItem) row.DataBoundItem;
            var editor = gvSearchResults.ActiveEditor as RadCheckBoxEditor;
            if (editor != null && string.Equals(gvSearchResults.CurrentColumn.Name, "Pay", StringComparison.CurrentCultureIgnoreCase))
            {
                if ((ToggleState)editor.Value == ToggleState.On)
                {
                    // Auto mode: the row is paid in full and the payment amount grows by the same
                    // balance, so nothing is left unassigned.
                    if (_mAutoMode)
                    {
                        var r = o.TotalBalance;
                        o.AmountReceived = r;
                        _mRunningTotal += 
                            r;
                        txtPaymentAmount.Value = Convert.ToDecimal(txtPaymentAmount.Value) + o.TotalBalance;
                        o.AmountRemaining = 0;
                        lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                        lblAmountRemaining.Text = @"$ 0.00";
                    } 
                    else
                    {
                        // Fixed amount: the row receives the lesser of its balance and what is
                        // left. With a payment of 150, 100 applied and a balance of 80, the row
                        // receives 50, 30 stays open on the row and 0 remains unassigned.
                        var r = _mTotalAmount - _mRunningTotal;
                        o.AmountReceived = r >= o.TotalBalance ? o.TotalBalance : r;
                        o.AmountRemaining = o.TotalBalance - o.AmountReceived;
                        _mRunningTotal += o.AmountReceived;
                        lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                        lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, _mTotalAmount - _mRunningTotal);
                    }
                }
                else
                {
                    if (_mAutoMode)
                    {
                        // Unchecking in auto mode also shrinks the payment amount, keeping it
                        // equal to the applied total.
                        _mRunningTotal -= o.AmountReceived;
                        txtPaymentAmount.Value = Convert.ToDecimal(txtPaymentAmount.Value) - o.AmountReceived;
                        o.AmountReceived = 0;
                        o.AmountRemaining = o.TotalBalance - o.AmountReceived;
                        lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                        lblAmountRemaining.Text = "$ 0.00";
                    }
                    else
                    {
                        // Unchecking with a fixed amount returns the row's share to the unassigned
                        // remainder.
                        _mRunningTotal -= o.AmountReceived;
                        o.AmountReceived = 0;
                        o.AmountRemaining = o.TotalBalance - o.AmountReceived;
                        lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                        lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, _mTotalAmount - _mRunningTotal);
                    }
                }
            }


            //Are penalties being applied
            var editor2 = gvSearchResults.ActiveEditor as RadCheckBoxEditor;
            // Toggling the penalty recomputes TotalBalance, rounded to cents; TotalAmount 120,
            // TotalPaid 20 and a penalty of 15 give 115. On a row already marked for payment the
            // amount received is refitted. In auto mode it becomes the whole new balance and the
            // payment box moves by the difference. With a fixed amount it becomes the lesser of
            // the balance and the remaining funds.
            if (editor2 != null && gvSearchResults.CurrentColumn.Name == "ApplyPenalty")
            {
                //Check to see if penalties apply
                if ((ToggleState)editor2.Value == ToggleState.On)
                {
                    //Calculate the totalBalance based on the old balance plus the penalties
                    if (_mAutoMode)
                    {
                        o.TotalBalance = Math.Round((o.TotalAmount - o.TotalPaid + o.PenaltyAmount), 2);
                        o.AmountRemaining = o.TotalBalance;

                        //Update the amount received and running totals if the invoice has already been selected for payment
                        if (o.ProcessPayment)
                        {
                            _mRunningTotal -= o.AmountReceived;
                            
                            var t = o.AmountReceived;
                            o.AmountReceived = o.TotalBalance;
                            _mRunningTotal += o.TotalBalance;
                            txtPaymentAmount.Value = Convert.ToDecimal(txtPaymentAmount.Value) - t + o.TotalBalance;
                            o.AmountRemaining = 0;
                            lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                            lblAmountRemaining.Text = @"$ 0.00";
                        }
                    }
                    else
                    {
                        o.TotalBalance = Math.Round((o.TotalAmount - o.TotalPaid + o.PenaltyAmount), 2);
                        o.AmountRemaining = o.TotalBalance;

                        //Update the amount received and running totals if the invoice has already been selected for payment
                        if (o.ProcessPayment)
                        {
                            _mRunningTotal -= o.AmountReceived;
                            var r = _mTotalAmount - _mRunningTotal;
                            o.AmountReceived = r >= o.TotalBalance ? o.TotalBalance : r;
                            o.AmountRemaining = o.TotalBalance - o.AmountReceived;
                            _mRunningTotal += o.AmountReceived;
                            lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                            lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, _mTotalAmount - _mRunningTotal);
                        }

                    }
                }
                else
                {
                    if (_mAutoMode)
                    {
                        // Removing the penalty restores TotalAmount minus TotalPaid as the
                        // balance.
                        o.TotalBalance = o.TotalAmount - o.TotalPaid;
                        if (o.ProcessPayment)
                        {
                            _mRunningTotal -= o.AmountReceived;
                            _mRunningTotal += o.TotalBalance;

                            txtPaymentAmount.Value = Convert.ToDecimal(txtPaymentAmount.Value) - o.AmountReceived + o.TotalBalance;
                            o.AmountReceived = o.TotalBalance;
                            o.AmountRemaining = o.TotalBalance - o.AmountReceived;
                            lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                            lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, 0);
                        }
                    }
                    else
                    {
                        o.TotalBalance = o.TotalAmount - o.TotalPaid;
                        if (o.ProcessPayment)
                        {
                            // With a fixed amount the row stays marked for payment, but its
                            // received amount goes back to 0, freeing its share.
                            _mRunningTotal -= o.AmountReceived;
                            o.AmountReceived = 0;
                            o.AmountRemaining = o.TotalBalance;
                            lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                            lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, _mTotalAmount - _mRunningTotal);
                        }
                    }
                }
            }
        }

        private void txtPaymentAmount_Validating(object sender, CancelEventArgs e)
        {
            // The text is limited to 10 characters: 1234567.89 passes and 12345678.90 fails. It
            // must then parse as a decimal of at least 0. Setting Cancel keeps focus in the box
            // and skips txtPaymentAmount_Validated.
            if (txtPaymentAmount.Text.Length > 10)
            {
                e.Cancel = true;
                errorProvider1.SetError(txtPaymentAmount, "Value is too large.");
            }
            else
            {
                decimal temp;
                if (!decimal.TryParse(txtPaymentAmount.Text, out temp))
                {
                    e.Cancel = true;
                    errorProvider1.SetError(txtPaymentAmount, "Value must be a number");
                }
                else
                {
                    if (temp < 0)
                    {
                        e.Cancel = true;
                        errorProvider1.SetError(txtPaymentAmount, "Value must be a greater than or equal to 0");
                    }
                    else
                    {
                        // An empty message clears any earlier error icon.
                        errorProvider1.SetError(txtPaymentAmount, string.Empty);
                    }
                }
            }
        }

        private void gvSearchResults_CellValidating(object sender, CellValidatingEventArgs e)
        {
            var o = (ExtAccountingOpenWorkOrderItem)gvSearchResults.CurrentRow.DataBoundItem;

            // Only spin-editor edits of AmountReceived on data rows are checked; other cells pass
            // untouched.
            if (e.ActiveEditor is GridSpinEditor && gvSearchResults.CurrentColumn.Name == "AmountReceived" && e.Row is GridViewDataRowInfo)
            {
                //Make sure we do not process invalid data
                if (o == null) return;
                if (o.ProcessPayment == false) return;

                // remain is the unassigned funds plus this row's current amount, since the new
                // value replaces it. With a payment of 150, 150 applied and this row at 50, remain
                // is 50, so 70 is rejected when the amount is fixed.
                var remain = _mTotalAmount + o.AmountReceived - _mRunningTotal;
                var newvalue = Convert.ToDecimal(e.Value);
                var oldvalue = Convert.ToDecimal(e.OldValue);

                // Exceeding the row's balance is rejected in either mode. Exceeding the remaining
                // funds is rejected only with a fixed amount, because in auto mode the payment
                // grows with the edit.
                if (newvalue > o.TotalBalance)
                {
                    ((GridViewDataRowInfo)e.Row).ErrorText = "The amount received cannot be more than the open balance!";
                    e.Cancel = true;
                }

                if (newvalue > remain && !_mAutoMode)
                {
                    errorProvider1.SetError(gvSearchResults, "The amount received exceeds the available funds!");
                    e.Cancel = true;
                }

                // Accepted edits move the totals by new minus old. In auto mode the payment box
                // moves too, so the remaining amount stays 0.
                if (e.Cancel == false)
                {
                    if (_mAutoMode)
                    {
                        _mRunningTotal -= oldvalue;
                        _mRunningTotal += newvalue;

                        txtPaymentAmount.Value = Convert.ToDecimal(txtPaymentAmount.Value) - oldvalue + newvalue;
                       
                        o.AmountRemaining = o.TotalBalance - newvalue;
                        lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                        lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, 0);
                    }
                    else
                    {
                        _mRunningTotal -= oldvalue;
                        _mRunningTotal += newvalue;
                        o.AmountRemaining = o.TotalBalance - newvalue;
                        lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                        lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, _mTotalAmount - _mRunningTotal);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a header and one detail for each row marked for payment with a positive amount,
        /// checks the sums, and saves everything in one call. A row without Apply Penalty is sent
        /// with a penalty of 0 and PenaltyWriteOff set.
        /// </summary>
        private void btnApplyPayment_Click(object sender, EventArgs e)
        {
            //Used for verifying amounts
            decimal amt = 0;
            decimal rcv = 0;

            //Object used to store the results of this form
            decimal p;
            var h = new AccountingPaymentHeaderItem();

            //This is a list that will contain the amounts paid out
            var d = new List<AccountingPaymentDetailItem>();

            //Make sure everything validates
            if (!ValidateFields()) return;

            //Parse the payment amount
            if (decimal.TryParse(txtPaymentAmount.Value.ToString(), out p))
            {
                foreach (var s in _mGridData)
                {
                    if (s.ProcessPayment == false) continue;

                    // Rows that are marked but receive 0 or less produce no detail line.
                    if (s.ProcessPayment && s.AmountReceived <= 0) continue;

                    amt += s.TotalBalance;
                    rcv += s.AmountReceived;

                    var a = new AccountingPaymentDetailItem
                    {
                        AmountReceived = s.AmountReceived,
                        PenaltyAmount = s.ApplyPenalty ? s.PenaltyAmount : 0,
                        PenaltyWriteOff = !s.ApplyPenalty,
                        WorkOrderId = s.WorkOrderId
                    };

                    d.Add(a);
                }

                h.IsVoided = false;
                h.Memo = txtMemo.Text;
                // The date is copied only when one is set; ValidateFields already refuses a
                // missing date.
                if (dtPaymentDate.CalendarDate != null) h.PaymentDate = MbUtility.Nvls(dtPaymentDate.CalendarDate);
                h.PaymentTotal = Convert.ToDecimal(txtPaymentAmount.Value);
                // ValidateFields guarantees a selected index, and Value is the PaymentTypeId bound
                // in Load.
                h.PaymentTypeId =
                    (int)ddlPaymentTypes.Items[ddlPaymentTypes.SelectedIndex].Value;
                h.ReferenceNumber = txtReference.Text;

                //Check the amount being paid
                if (p > rcv)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    if (RadMessageBox.Show("Not all of the payment has been applied.  The system does not handle currently " +
                                           "credit memos.  Are you sure you want to save?", "WARNING",
                                           MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                        return;

                }

                if (p < rcv)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("More money was applied to the invoices than was received.  This should not happen.  " +
                                        "If you are seeing this message, please contact the administrator.", 
                                        "CALCULATION FAILURE", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }

                var resp = _mAccData.SavePayments(h, d.ToArray());
                // On success the list is cleared rather than reloaded; on failure every entry
                // stays for another try.
                if (resp.IsSaveSuccessful)
                {
                    ClearForm();
                    return;
                }

                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("An error occurred while applying the payments.  Please try again or contact your administrator.", 
                    "SAVE FAILED", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            // Reached only when the amount box value does not parse as a decimal.
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            RadMessageBox.Show("An error occurred while generating the payment information.  Please try again or contact your administrator.",
                "GENERATE FAILED", MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Resets the form after a save by emptying the bound list, the payment inputs and both
        /// totals. The payment type and search filters keep their values, so the next search uses
        /// the same criteria.
        /// </summary>
        private void ClearForm()
        {
            //Clear the invoices
            _mGridData.Clear();
            _mGridData.ResetBindings();
            
            //Clear the inputs
            txtPaymentAmount.Value = 0;
            dtPaymentDate.CalendarDate = DateTime.Now;
            txtReference.Text = string.Empty;
            txtMemo.Text = string.Empty;

            MarkFormClean();

            _mRunningTotal = 0;
            _mTotalAmount = 0;

            lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, 0);
            lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, 0);
        }

        private bool ValidateFields()
        {
            // Collects every problem and shows them in one message box, returning false if any was
            // found. A reference is required whatever the payment type, and at least one marked
            // row must receive more than 0.
            var s = new StringBuilder();

            //Flag for valid data
            const bool valid = true;

            //All fields must have an entry
            if (ddlPaymentTypes.SelectedIndex == -1)
            {
                s.AppendLine("Payment type is not selected.");
            }

            if (string.IsNullOrWhiteSpace(txtReference.Text))
            {
                s.AppendLine("Payment Reference must have a value.");
            }

            if (Convert.ToDecimal(txtPaymentAmount.Text) <= 0)
            {
                s.AppendLine("Payment Amount must be greater than 0");
            }

            if (dtPaymentDate.CalendarDate == null)
            {
                s.AppendLine("A payment date must be selected.");
            }

            //Make sure at least one invoice has been selected.
            var invSel = false;
            if (_mGridData != null)
            {
                foreach (var o in _mGridData)
                {
                    if (o.ProcessPayment && o.AmountReceived > 0)
                    {
                        invSel = true;
                        break;
                    }
                }
            }

            if (invSel == false)
            {
                s.AppendLine("There are no invoices selected to apply a payment.");
            }

            if (s.Length > 0)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(s.ToString(), "VALIDATION ERRORS", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }

            return valid;
        }

        private void btnAutoSelect_Click(object sender, EventArgs e)
        {
            //Get the auto select amount
            decimal amt;
            // Auto select needs a parseable, non-zero amount and a grid with at least one row.
            if (decimal.TryParse(txtPaymentAmount.Text, out amt))
            {
                if (amt == 0)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Payment amount must be greater than 0.  Please fill in the payment amount and try again.",
                        "PAYMENT MISSING", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                //Make sure we have some invoices listed
                if (_mGridData == null || _mGridData.Count == 0)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("There are no invoices to select.  Please populate the list of invoices and try again.",
                        "NO INVOICES", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                //Apply the unassigned amount to the invoices that are not yet selected
                if (_mAutoMode) _mTotalAmount = amt;
                // In auto mode the box's amount becomes the total to spread; with a fixed amount
                // _mTotalAmount already holds it. remain is the part not yet applied to rows that
                // are already selected.
                var remain = _mTotalAmount - _mRunningTotal;
                // Walks the grid's current row order, so a user sort changes which invoices are
                // paid first. Each unselected row gets its full balance, including the penalty
                // when Include Penalty is checked, until the funds run short; that row takes the
                // rest and the loop stops. For example, 250 spread over balances of 100, 80 and
                // 120 pays 100 and 80 in full and 70 of the third.
                foreach (GridViewRowInfo row in gvSearchResults.Rows)
                {
                    var s = row.DataBoundItem as ExtAccountingOpenWorkOrderItem;
                    if (s == null) continue;
                    // Rows that are already selected keep their amounts.
                    if (s.ProcessPayment != false) continue;

                    MarkFormAsDirty();
                    if (chkIncludePenalties.ToggleState == ToggleState.On)
                    {
                        s.ProcessPayment = true;
                        s.ApplyPenalty = true;
                        s.TotalBalance = s.TotalAmount - s.TotalPaid + s.PenaltyAmount;
                        if (remain >= s.TotalBalance)
                        {
                            s.AmountReceived = s.TotalBalance;
                            s.AmountRemaining = 0;
                            _mRunningTotal += s.AmountReceived;

                            //Update remain
                            remain -= s.AmountReceived;
                        }
                        else
                        {
                            s.AmountReceived = remain;
                            s.AmountRemaining = s.TotalBalance - s.AmountReceived;
                            _mRunningTotal += s.AmountReceived;
                            break;
                        }
                    }
                    else
                    {
                        s.ApplyPenalty = false;
                        s.ProcessPayment = true;
                        s.TotalBalance = s.TotalAmount - s.TotalPaid;
                        if (remain >= s.TotalBalance)
                        {
                            s.AmountReceived = s.TotalBalance;
                            s.AmountRemaining = 0;
                            _mRunningTotal += s.AmountReceived;

                            //Update remain
                            remain -= s.AmountReceived;
                        }
                        else
                        {
                            s.AmountReceived = remain;
                            s.AmountRemaining = s.TotalBalance - s.AmountReceived;
                            _mRunningTotal += s.AmountReceived;
                            break;
                        }
                    }
                }

                _mGridData.ResetBindings();
                lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, _mTotalAmount - _mRunningTotal);
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Payment amount is needed.  Please fill in the payment amount and try again.",
                    "PAYMENT MISSING", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Marks every unselected row for full payment without penalty, then sets the amount box to
        /// the applied total, so Amount Remaining shows 0. Rows that were already selected keep
        /// their amounts and count toward the new box value.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            //Make sure we have some invoices listed
            if (_mGridData == null || _mGridData.Count == 0)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("There are no invoices to select.  Please populate the list of invoices and try again.",
                    "NO INVOICES", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            //Select every invoice that is not yet selected and pay its full balance
            foreach (GridViewRowInfo row in gvSearchResults.Rows)
            {
                var s = row.DataBoundItem as ExtAccountingOpenWorkOrderItem;
                if (s == null) continue;
                if (s.ProcessPayment != false) continue;

                MarkFormAsDirty();
                s.ApplyPenalty = false;
                s.ProcessPayment = true;
                s.TotalBalance = s.TotalAmount - s.TotalPaid;
                s.AmountReceived = s.TotalBalance;
                s.AmountRemaining = 0;
                _mRunningTotal += s.AmountReceived;
            }

            _mGridData.ResetBindings();
            txtPaymentAmount.Text = _mRunningTotal.ToString(CultureInfo.CurrentCulture);
            lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
            lblAmountRemaining.Text = string.Format(Resources.CurrencyFormat, 0);
        }

        /// <summary>
        /// When a date column becomes the sort, WorkOrderNumber is also sorted ascending; sorting
        /// by any other column except WorkOrderNumber clears the work order sort. inSortEvent stops
        /// the SortChanged events raised by these assignments from running this logic again.
        /// </summary>
        private void gvSearchResults_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            //Avoid recursive calls when we have a lot of sort events, such as multi-column sorting
            if (inSortEvent) return;

            //Mark a sort event
            inSortEvent = true;


            // Add and Replace inspect the descriptor just added, while Reset inspects the first
            // one that remains.
            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                if (e.NewItems != null && e.NewItems.Count > 0)
                {
                    var sd = e.NewItems[0] as SortDescriptor;
                    if (sd != null)
                    {
                        if ("InvoiceDate".Equals(sd.PropertyName) || "AffidavitDate".Equals(sd.PropertyName))
                        {
                            gvSearchResults.Columns["WorkOrderNumber"].SortOrder = RadSortOrder.Ascending;
                        }
                        else if (!"WorkOrderNumber".Equals(sd.PropertyName))
                        {
                            gvSearchResults.Columns["WorkOrderNumber"].SortOrder = RadSortOrder.None;
                        }
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (gvSearchResults.SortDescriptors.Count > 0)
                {
                    var sd = gvSearchResults.SortDescriptors[0];
                    if ("InvoiceDate".Equals(sd.PropertyName) || "AffidavitDate".Equals(sd.PropertyName))
                    {
                        gvSearchResults.Columns["WorkOrderNumber"].SortOrder = RadSortOrder.Ascending;
                    }
                    else if (!sd.PropertyName.Equals("WorkOrderNumber"))
                    {
                        gvSearchResults.Columns["WorkOrderNumber"].SortOrder = RadSortOrder.None;
                    }
                }
            }

            // Cleared at the end so that the next user sort is handled.
            inSortEvent = false;
        }
    }
}
