/*
 * Lets a user choose a process server, a set of work order states and a date range, then fetches
 * that server's open charges from the accounting service. The user ticks the charges to pay and
 * saves them as one payment. Load builds two service clients and fills the server and payment type
 * lists. DoSearch copies the results into a binding list that the grid shows and that every total,
 * check and save reads. Totals are rebuilt by full rescans in UpdatePayments and moved by per-tick
 * steps in ValueChanged and Select All, and a dirty flag guards searching and closing. A
 * successful save sends a header plus one detail per ticked row, can show a PDF report, then
 * clears the list.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using MelviDex.Properties;
using Telerik.WinControls;
using Enumerations = Telerik.WinControls.Enumerations;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

#endregion

namespace MelviDex.Accounting
{
    /// <summary>
    /// Pay screen for process servers. It lists open charges for one server, keeps running totals
    /// of the ticked rows, and saves them as a single payment with header and detail items.
    /// </summary>
    public class FrmServerPayments : QuataVo
    {
        /// <summary>
        /// Servers returned by the first service client at load; only the active ones are bound to
        /// the server drop-down.
        /// </summary>
        private List<UserProfileItem> _mProcessServerList;
        /// <summary>
        /// Payment types bound in SortOrder order; each one carries the reference caption and the
        /// reference length used by the reference box.
        /// </summary>
        private List<PaymentTypeItem> _mPayTypes;
        /// <summary>
        /// Report definition fetched by alias just before each report run; its ReportAppId picks
        /// the report to run.
        /// </summary>
        private ApplicationReportItem _mRptField;
        /// <summary>
        /// Client built at load from the signed-in user's credentials; it supplies the server list,
        /// the payment types and the report definitions.
        /// </summary>
        private RalsaRex _mPoData;
        /// <summary>
        /// Client used for the open payment search and for the payment save.
        /// </summary>
        private MbAccounting _mAccData;
        /// <summary>
        /// Raw search results as the service returns them; they are read only to build the grid
        /// list.
        /// </summary>
        private List<AccountingOpenServerPaymentItem> _mResults;
        /// <summary>
        /// The grid's data source, whose ProcessPayment flags are the ticks that the totals, the
        /// validation and the save all read. It is null before the first search and after a failed
        /// one.
        /// </summary>
        private BindingList<ExtAccountingOpenServerPaymentItem> _mGridData;
        /// <summary>
        /// Sums over ticked rows of TotalAmount, MileageAmount and ChargeAmount. They are shown in
        /// the Payment Total, Mileage Subtotal and Server Pay Subtotal labels.
        /// </summary>
        private decimal _mRunningTotal;
        private decimal _mRunningSubTotalMileage;
        private decimal _mRunningSubTotalServerPay;

        /// <summary>
        /// Set when a tick changes while the grid is editable; while it is set, Search and closing
        /// ask before the ticks are lost and the Modified label shows.
        /// </summary>
        private bool _mFormIsDirty;
        /// <summary>
        /// Re-entrancy guards for the state check box handler and the sort handler.
        /// </summary>
        private bool _mbInProcessing;
        private bool inSortEvent;

        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdClose;
        private Telerik.WinControls.UI.RadStatusStrip ssStatusBar;
        private Telerik.WinControls.UI.RadGridView gvSearchResults;
        /// <summary>
        /// The Modified marker in the status bar; MarkFormClean hides it and MarkFormAsDirty shows
        /// it.
        /// </summary>
        private Telerik.WinControls.UI.RadLabelElement lblEditStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        /// <summary>
        /// Holds only active servers after load; the UserProfileId of its selected item is the
        /// server the search runs for.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlProcessServer;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtEndDate;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtStartDate;
        private Telerik.WinControls.UI.RadPanel pnlPayment;
        /// <summary>
        /// Its MaxLength follows the ReferenceSize of the selected payment type.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtReference;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc dtPaymentDate;
        /// <summary>
        /// Its selection sets the reference caption and length, and the PaymentTypeId of the
        /// selected item goes into the payment header.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList ddlPaymentTypes;
        private Telerik.WinControls.UI.RadLabel lblReference;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox txtMemo;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        /// <summary>
        /// Tagged REPORT, so a successful save through this button also shows the payment report.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnGeneratePayment;
        /// <summary>
        /// Shows the Payment Total, which is the sum of TotalAmount over the ticked rows.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel lblAmountApplied;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        /// <summary>
        /// Numeric masked box; its text is parsed as decimal miles for the save and as a double for
        /// the preview label.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox txtMileage;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        /// <summary>
        /// On by default; while it is on, the search filters by invoice date, and otherwise by
        /// affidavit date.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbInvoiceDate;
        /// <summary>
        /// The search reads only rbInvoiceDate, so this button takes effect by turning that one
        /// off.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton rbAffidavit;
        /// <summary>
        /// Wired to the same state handler as chkInvoiced, which is why that handler needs its
        /// re-entrancy guard.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkComplete;
        /// <summary>
        /// Tagged INVOICED; the state handler acts only on this tag.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkInvoiced;
        private Telerik.WinControls.UI.RadButton btnSelectAll;
        /// <summary>
        /// Has no tag, so it saves the payment without showing a report.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnGeneratePaymentOnly;
        /// <summary>
        /// Preview of miles times the client rate; it is never added to any total.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel lblCalculatedMileageAmount;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        /// <summary>
        /// Adds FIELD to the status list; it has no toggle handler.
        /// </summary>
        private RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox chkField;
        private Telerik.WinControls.UI.RadLabel lblMileageSubTotal;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel lblServerPaySubTotal;
        private Telerik.WinControls.UI.RadLabel radLabel12;

        public FrmServerPayments()
        {
            // Builds the controls and wires the event handlers declared in InitializeComponent.
            InitializeComponent();

            // Ctrl+Q triggers the Close button.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            // Replaces the designer tooltip, so hovering over the button shows the shortcut.
            cmdClose.ToolTipText = "Ctrl-q";
        }

        /// <summary>
        /// Closes at once when no user is signed in, because both service clients are built from
        /// that user's credentials.
        /// </summary>
        private void FrmServerPaymentsLoad(object sender, EventArgs e)
        {
            // Nothing below can be built without a user, so the form closes before any list is
            // loaded.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            // The provider is set through a static property, so the texts it supplies apply to
            // every Telerik message box in the process, not only this form's.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                new PSClasses.MbCustomProvider();

            // Overrides the designer value of false for the server list only; the payment type
            // list keeps false.
            ddlProcessServer.LimitToText = true;
            // Rows cannot be added or deleted, so the list only changes through a search, Select
            // All or a cleared form.
            gvSearchResults.AllowDeleteRow = false;
            gvSearchResults.AllowAddNewRow = false;
            try
            {
                // Both clients get the same user name, password, client id and server address. If
                // either constructor or any lookup below throws, the catch shows one message and
                // cancels the form.
                _mPoData = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);
                _mAccData = new MbAccounting(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);
                // The local cache is passed along with the call; a null list leaves the drop-down
                // empty, so every search is refused.
                _mProcessServerList = _mPoData.ListProcessServers(MbApplication.MLocalCache);
                if (_mProcessServerList != null)
                {
                    // DataSource is cleared first so the display and value members are set before
                    // the new list is bound.
                    ddlProcessServer.DataSource = null;
                    ddlProcessServer.DisplayMember = "Name";
                    ddlProcessServer.ValueMember = "UserProfileId";
                    // Only active servers are offered, sorted by name. Nothing is preselected, so
                    // a search cannot run until a server is chosen.
                    ddlProcessServer.DataSource = _mProcessServerList.Where(s => s.IsActive).OrderBy(s => s.Name);
                    ddlProcessServer.SelectedIndex = -1;
                }
                // A null list leaves the payment type drop-down empty, and ValidateFields then
                // reports that no type is selected.
                _mPayTypes = _mPoData.ListPaymentTypes();
                if (_mPayTypes != null)
                {
                    ddlPaymentTypes.DataSource = null;
                    ddlPaymentTypes.DisplayMember = "PaymentName";
                    ddlPaymentTypes.ValueMember = "PaymentTypeId";
                    ddlPaymentTypes.DataSource = _mPayTypes.OrderBy(s => s.SortOrder);
                    // Selecting the first payment type raises SelectedIndexChanged, which sets the
                    // reference caption and length for that type.
                    ddlPaymentTypes.SelectedIndex = 0;
                }

                // Turning Invoiced on also runs the state handler, which ticks Completed and locks
                // it.
                chkInvoiced.ToggleState = Enumerations.ToggleState.On;
                chkComplete.ToggleState = Enumerations.ToggleState.On;

            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                    "PROCESS INVOICES", MessageBoxButtons.OK, RadMessageIcon.Error);

                // Setting DialogResult closes a form shown modally, so the form is not used when
                // the lookups fail.
                DialogResult = DialogResult.Cancel;
                return;
            }
            // Runs only when the lookups succeed; the payment date starts at now, and ClearForm
            // resets it the same way after each save.
            dtPaymentDate.CalendarDate = System.DateTime.Now;
        }


        /// <summary>
        /// Keeps a drop-down's typed text limited to entries in its list. A key that would make the
        /// text match no item is swallowed. Backspace clears the whole text instead of deleting one
        /// character.
        /// </summary>
        private void TxtGenericKeyPress(object sender, KeyPressEventArgs e)
        {
            // Any sender other than a drop-down's text element makes textBox null, and the handler
            // then does nothing.
            var textBox = sender as RadDropDownTextBoxElement;
            // The drop-down element that owns the text box sits three parents above it.
            var dropDownList = textBox?.Parent.Parent.Parent as RadDropDownListElement;
            if (dropDownList != null)
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    // The check runs on the text as it would be after the key, so a key that
                    // cannot be accepted is dropped before it lands.
                    var strText = textBox.Text + e.KeyChar;
                    var i = dropDownList.FindString(strText);
                    if (i == -1)
                    {
                        e.Handled = true; // stop the character from being entered since no item matches
                    }
                }
                else
                {
                    // Partial text is dropped at once, so the box never holds a prefix that the
                    // match check did not approve.
                    textBox.Text = "";
                }
            }
        }

        /// <summary>
        /// Columns are removed and rebuilt on every search. With AutoGenerateColumns off, only the
        /// columns added here appear. Pay is the only column that can be edited, and its ticks
        /// raise ValueChanged.
        /// </summary>
        private void PopulateGrid(BindingList<ExtAccountingOpenServerPaymentItem> lstSr)
        {
            // Set again although the designer already sets it, so that binding the list never
            // creates columns from the item's properties.
            gvSearchResults.AutoGenerateColumns = false;
            // Removing the old columns before rebinding keeps repeated searches from stacking a
            // second set of columns.
            gvSearchResults.Columns.Clear();
            gvSearchResults.DataSource = null;
            // Clearing the source first makes the grid rebind fully to the new list.
            gvSearchResults.DataSource = lstSr;

            // Bound to ProcessPayment on the extended item. It is the only column without
            // ReadOnly, so it is the only cell a user can tick.
            var chkCol = new GridViewCheckBoxColumn
            {
                Name = "Pay",
                HeaderText = "Pay?",
                FieldName = "ProcessPayment",
                Width = 70
            };
            gvSearchResults.Columns.Add(chkCol);

            var woNum = new GridViewTextBoxColumn
            {
                Name = "WorkOrderNumber",
                HeaderText = "Work Order #",
                FieldName = "WorkOrderNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(woNum);

            var woStatus = new GridViewTextBoxColumn
            {
                Name = "WorkOrderProcessState",
                HeaderText = "WorkOrder State",
                FieldName = "WorkOrderProcessState",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(woStatus);

            // The date columns bind to the AsDate properties so they show as dates and sort by
            // date.
            var cInvDate = new GridViewDateTimeColumn
            {
                Name = "InvoiceDate",
                HeaderText = "Invoice Date",
                FieldName = "InvoiceDateAsDate",
                TextAlignment = ContentAlignment.BottomRight,
                Width = 100,
                ReadOnly = true,
                Format = DateTimePickerFormat.Custom,
                FormatString = "{0:MM-dd-yyyy}"
            };
            gvSearchResults.Columns.Add(cInvDate);

            var cAffDate = new GridViewDateTimeColumn
            {
                Name = "AffidavitDate",
                HeaderText = "Affidavit Date",
                FieldName = "AffidavitDateAsDate",
                TextAlignment = ContentAlignment.BottomRight,
                Width = 100,
                ReadOnly = true,
                Format = DateTimePickerFormat.Custom,
                FormatString = "{0:MM-dd-yyyy}"
            };
            gvSearchResults.Columns.Add(cAffDate);

            var caseNum = new GridViewTextBoxColumn
            {
                Name = "CaseNumber",
                HeaderText = "Case #",
                FieldName = "CaseNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 80,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(caseNum);

            var firmNum = new GridViewTextBoxColumn
            {
                Name = "FirmNumber",
                HeaderText = "Firm #",
                FieldName = "FirmNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 80,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(firmNum);

            var chargeDesc = new GridViewTextBoxColumn
            {
                Name = "ChargeDescription",
                HeaderText = "Charge",
                FieldName = "ChargeDescription",
                MaxLength = 20,
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 70,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(chargeDesc);

            // ChargeAmount feeds the Server Pay subtotal, MileageAmount feeds the Mileage subtotal
            // and TotalAmount feeds the Payment Total.
            var chargeAmt = new GridViewDecimalColumn
            {
                Name = "ChargeAmount",
                HeaderText = "Amount",
                FieldName = "ChargeAmount",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true
            };
            gvSearchResults.Columns.Add(chargeAmt);

            var mileAmt = new GridViewDecimalColumn
            {
                Name = "MileageAmount",
                HeaderText = "Mileage Amount",
                FieldName = "MileageAmount",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true,
                WrapText = true
            };
            gvSearchResults.Columns.Add(mileAmt);

            var subTotalAmt = new GridViewDecimalColumn
            {
                Name = "TotalAmount",
                HeaderText = "Total Server Pay",
                FieldName = "TotalAmount",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true,
                WrapText = true
            };
            gvSearchResults.Columns.Add(subTotalAmt);

            // Invoice Total is for display only; no total, check or save reads it.
            var grandTotalAmt = new GridViewDecimalColumn
            {
                Name = "InvoiceTotalAmount",
                HeaderText = "Invoice Total",
                FieldName = "InvoiceTotalAmount",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true,
                WrapText = true
            };
            gvSearchResults.Columns.Add(grandTotalAmt);
        }

        /// <summary>
        /// A new search replaces the list and loses every tick, so the user must confirm when ticks
        /// are pending.
        /// </summary>
        private void BtnSearchClick(object sender, EventArgs e)
        {
            // The flag is set only by tick changes, so a fresh or just-saved list searches without
            // asking.
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                if (RadMessageBox.Show("You have made changes that have not been saved.  Do you want to lose your changes?",
                    "SAVE NEEDED", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            // Cleared before the search so that DoSearch starts clean; DoSearch clears it again
            // once the new list is bound.
            MarkFormClean();
            DoSearch();
        }


        private void DoSearch()
        {
            // SelectedIndex stays -1 until a server is picked; the bound item is cast back to a
            // profile to read its id.
            UserProfileItem psItem = null;
            if (ddlProcessServer.SelectedIndex >= 0)
                psItem = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
            // Also refuses the search when the bound item at that index is not a profile.
            if (psItem == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "A Process Server must be selected prior to the Search.  Please select a Process Server and try again.",
                    "Process Server Required", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            #region Status Checkboxes

            // Builds a comma-separated list of states from the ticked boxes in a fixed order. For
            // example, Completed and Invoiced give "COMPLETE,INVOICED", and all three give
            // "COMPLETE,INVOICED,FIELD". If no box is ticked the value stays null and the search
            // is refused.
            string status = null;
            if (chkComplete.ToggleState == Enumerations.ToggleState.On)
            {
                status = "COMPLETE";
            }
            if (chkInvoiced.ToggleState == Enumerations.ToggleState.On)
            {
                if (status != null)
                {
                    status += ",";
                }
                status += "INVOICED";
            }
            if (chkField.ToggleState == Enumerations.ToggleState.On)
            {
                if (status != null)
                {
                    status += ",";
                }
                status += "FIELD";
            }
            if (status == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "A work order process state must be selected prior to the Search.  Please select a work order process state and try again.",
                    "Work Order Process State Required", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            #endregion


            // Totals are zeroed before the query, so a failed query cannot leave amounts from the
            // previous list on screen.
            _mRunningTotal = 0.00m;
            _mRunningSubTotalMileage = 0.00m;
            _mRunningSubTotalServerPay = 0.00m;
            try
            {
                // Both dates are passed as the controls give them; the designer starts both as
                // null.
                var startDate = dtStartDate.CalendarDate;
                var endDate = dtEndDate.CalendarDate;
                // The Use Invoice Date radio button decides which date the start/end range filters
                // on. When it is off, the affidavit date is used.
                var showOpenInvoices = rbInvoiceDate.ToggleState == Enumerations.ToggleState.On;
                // Passes the date range, the selected server's UserProfileId, the date choice and
                // the comma-separated status list built above.
                _mResults = _mAccData.ListOpenServerPayments(startDate, endDate, psItem.UserProfileId,showOpenInvoices, status);
                // A new list object replaces the old one, so rows from the previous search never
                // mix with the new rows.
                _mGridData = new BindingList<ExtAccountingOpenServerPaymentItem>();
                
                if (_mResults != null)
                {
                    // Each result is copied into the extended item so the grid has a Pay flag to
                    // bind to. Rows are listed in invoice-date order.
                    foreach (var item in _mResults.OrderBy(s => s.InvoiceDate))
                    {
                        // A field added to the search result shows in the grid only after it is
                        // copied here and given a column in PopulateGrid.
                        var extItem = new ExtAccountingOpenServerPaymentItem
                        {
                            AffidavitDate = item.AffidavitDate,
                            CaseNumber = item.CaseNumber,
                            ChargeAmount = item.ChargeAmount,
                            ChargeDescription = item.ChargeDescription,
                            FirmNumber = item.FirmNumber,
                            InvoiceDate = item.InvoiceDate,
                            MileageAmount = item.MileageAmount,
                            ProcessServer = item.ProcessServer,
                            ProcessServerId = item.ProcessServerId,
                            WorkOrderProcessState = item.WorkOrderProcessState,
                            WorkOrderId = item.WorkOrderId,
                            WorkOrderNumber = item.WorkOrderNumber,
                            DataVersion = item.DataVersion,
                            InvoiceTotalAmount = item.InvoiceTotalAmount
                        };
                        _mGridData.Add(extItem);
                    }
                }
                // The list is bound first and summed second, so the labels match the rows just
                // shown.
                PopulateGrid(_mGridData);
                // Rewrites all three labels from the new list; when _mResults is null the list is
                // empty and every label shows zero.
                UpdatePayments();
            }
            catch (Exception)
            {
                // After a failure the grid is unbound and the list set to null, so Select All, the
                // validation and the totals all see no rows.
                gvSearchResults.DataSource = null;
                _mGridData = null;
                // Zero goes through the same CurrencyFormat resource as the live totals, so it
                // looks like any other amount.
                lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, 0);
                lblServerPaySubTotal.Text = string.Format(Resources.CurrencyFormat, 0);
                lblMileageSubTotal.Text = string.Format(Resources.CurrencyFormat, 0);
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "Cannot connect to server to retrieve the server payments.  Please try again later or contact your administrator.",
                    "SEARCH FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            // Runs after both success and failure, so the Modified label is hidden after any
            // search that reaches the query; refused searches return earlier.
            MarkFormClean();
        }

        /// <summary>
        /// Closes with OK. FormClosing still asks before discarding pending ticks.
        /// </summary>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, this starts the close, and the close raises
            // FormClosing.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clears the dirty flag and hides the Modified label; the ticks and the totals are left as
        /// they are.
        /// </summary>
        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        /// <summary>
        /// Changes only count as pending while the grid can be edited.
        /// </summary>
        private void MarkFormAsDirty()
        {
            if (!gvSearchResults.ReadOnly)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        /// <summary>
        /// Answering No cancels the close and keeps the ticked work orders on screen.
        /// </summary>
        private void FrmServerPaymentsFormClosing(object sender, FormClosingEventArgs e)
        {
            // The check runs whatever starts the close, the Close button and the window's close
            // box alike.
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                if (RadMessageBox.Show("Work Orders have been marked for processing.  Do you want to lose your changes?",
                    "Process Work Orders Required", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                {
                    // Cancelling keeps the form open with its list, ticks and totals untouched.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Starts the form clean, so the Modified label is hidden at first display.
        /// </summary>
        private void FrmServerPayments_Shown(object sender, EventArgs e)
        {
            // Focus starts on the Invoiced box in the filter group.
            chkInvoiced.Focus();
            MarkFormClean();
        }

        /// <summary>
        /// Switches the reference caption and length limit to the chosen payment type. Existing
        /// text is cut to the new length first, because MaxLength only limits what is typed
        /// afterwards. For example, "123456789" with a ReferenceSize of 6 becomes "123456".
        /// </summary>
        private void ddlPaymentTypes_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // e.Position is the new index; if no payment type is bound at that position, the
            // caption and the limit stay as they were.
            if (ddlPaymentTypes.Items[e.Position].DataBoundItem is PaymentTypeItem ptItem)
            {
                lblReference.Text = ptItem.ReferenceLabel;
                // The blank check keeps Substring away from empty text, and only text longer than
                // the new size is cut.
                if (!string.IsNullOrWhiteSpace(txtReference.Text) && txtReference.Text.Length > ptItem.ReferenceSize)
                {
                    txtReference.Text = txtReference.Text.Substring(0, ptItem.ReferenceSize);
                }

                // At load, the first selection replaces the designer's limit of 20 with the size
                // of that type.
                txtReference.MaxLength = ptItem.ReferenceSize;
            }
        }

        /// <summary>
        /// Rebuilds all three totals from scratch by summing only ticked rows. The result does not
        /// depend on earlier increments, so it can be called at any time to bring the labels back
        /// in line with the list.
        /// </summary>
        private void UpdatePayments()
        {
            // All three totals restart at zero, so a second call gives the same result as the
            // first.
            _mRunningTotal = 0.00m;
            _mRunningSubTotalServerPay = 0.00m;
            _mRunningSubTotalMileage = 0.00m;
            // With no list, the fields are zeroed but the labels keep their last text.
            if (_mGridData != null)
            {
                foreach (var cItem in _mGridData)
                {
                    if (cItem.ProcessPayment)
                    {
                        // Example: rows with totals 45.00 and 30.50 ticked and a 20.00 row
                        // unticked give a Payment Total of 75.50.
                        _mRunningTotal += cItem.TotalAmount;
                        _mRunningSubTotalMileage += cItem.MileageAmount;
                        _mRunningSubTotalServerPay += cItem.ChargeAmount;
                    }
                }
                lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                lblServerPaySubTotal.Text = string.Format(Resources.CurrencyFormat, _mRunningSubTotalServerPay);
                lblMileageSubTotal.Text = string.Format(Resources.CurrencyFormat,_mRunningSubTotalMileage);
            }
        }
        /// <summary>
        /// Keeps the three running totals in step with one Pay tick without rescanning the list.
        /// Ticking adds the row's total, mileage and charge; unticking subtracts them. The totals
        /// only stay right if every tick change passes through here exactly once. Changes made in
        /// code elsewhere must adjust the totals themselves or call UpdatePayments.
        /// </summary>
        private void gvSearchResults_ValueChanged(object sender, EventArgs e)
        {
            // Any value change in the grid marks the form dirty before the editor type is checked.
            MarkFormAsDirty();
            // The current row is the row being edited, and its bound item supplies the amounts.
            var item = (ExtAccountingOpenServerPaymentItem)gvSearchResults.CurrentRow.DataBoundItem;
            // Only the check box editor of the Pay column changes the totals; other value changes
            // only mark the form.
            var cEditor = gvSearchResults.ActiveEditor as RadCheckBoxEditor;
            if (cEditor != null)
            {
                // The editor value is the new state. Example: turning on a row with total 50.00,
                // mileage 10.00 and charge 40.00 moves the totals from 0/0/0 to 50.00/10.00/40.00,
                // and turning it off brings them back to 0/0/0.
                if ((Enumerations.ToggleState) cEditor.Value == Enumerations.ToggleState.On)
                {
                    _mRunningTotal += item.TotalAmount;
                    _mRunningSubTotalMileage += item.MileageAmount;
                    _mRunningSubTotalServerPay += item.ChargeAmount;
                    lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                    lblServerPaySubTotal.Text = string.Format(Resources.CurrencyFormat, _mRunningSubTotalServerPay);
                    lblMileageSubTotal.Text = string.Format(Resources.CurrencyFormat, _mRunningSubTotalMileage);
                }
                else
                {
                    _mRunningTotal -= item.TotalAmount;
                    _mRunningSubTotalMileage -= item.MileageAmount;
                    _mRunningSubTotalServerPay -= item.ChargeAmount;
                    lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
                    lblServerPaySubTotal.Text = string.Format(Resources.CurrencyFormat, _mRunningSubTotalServerPay);
                    lblMileageSubTotal.Text = string.Format(Resources.CurrencyFormat, _mRunningSubTotalMileage);
                }
                // ResetBindings refreshes every row and can move or lose the current row. The
                // edited row is found again afterwards by WorkOrderId, so focus stays on the row
                // the user just ticked.
                var tmpIndex = gvSearchResults.CurrentRow.Index;
                _mGridData.ResetBindings();
                // The index is read before the reset; a negative index skips the search for the
                // row.
                if (tmpIndex >= 0)
                {
                    foreach (var row in gvSearchResults.Rows)
                    {
                        // The loop stops at the first match, so WorkOrderId is treated as unique
                        // within the list.
                        if (((ExtAccountingOpenServerPaymentItem) row.DataBoundItem).WorkOrderId == item.WorkOrderId)
                        {
                            gvSearchResults.CurrentRow = row;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the list after a save instead of searching again, so a new payment needs a new
        /// search. The reference, memo and mileage fields are reset as well.
        /// </summary>
        private void ClearForm()
        {
            // The same list object stays bound and only its items are removed, so later code sees
            // an empty list rather than null.
            _mGridData.Clear();
            // The reset makes the grid redraw with no rows.
            _mGridData.ResetBindings();
            dtPaymentDate.CalendarDate = System.DateTime.Now;
            txtReference.Text = string.Empty;
            txtMemo.Text = string.Empty;
            // The text 0.00 parses to 0 miles on the next save.
            txtMileage.Text = @"0.00";
            MarkFormClean();
            _mRunningTotal = 0.00m;
            // All three labels show zero to match the empty list.
            lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, 0);
            lblServerPaySubTotal.Text = string.Format(Resources.CurrencyFormat, 0);
            lblMileageSubTotal.Text = string.Format(Resources.CurrencyFormat, 0);
        }

        /// <summary>
        /// Collects every problem and reports them together in one message. It returns false when
        /// anything is missing.
        /// </summary>
        private bool ValidateFields()
        {
            var strMessages = new StringBuilder();
            if (ddlPaymentTypes.SelectedIndex == -1)
            {
                strMessages.AppendLine("Payment type is not selected.");
            }
            if (dtPaymentDate.CalendarDate == null)
            {
                strMessages.AppendLine("A payment date must be selected.");
            }
            // Blank or whitespace-only references fail; the length is already capped by the
            // payment type's size.
            if (string.IsNullOrWhiteSpace(txtReference.Text))
            {
                strMessages.AppendLine("A payment reference number must be provided.");
            }

            var processServer = false;
            // At least one ticked row must have an amount above zero.
            foreach (var item in _mGridData ?? Enumerable.Empty<ExtAccountingOpenServerPaymentItem>())
            {
                // A ticked row whose TotalAmount is 0.00 does not count. Example: two ticked rows
                // at 0.00 fail, while one at 0.00 plus one at 12.00 pass.
                if (item.ProcessPayment && item.TotalAmount > 0.00m)
                {
                    processServer = true;
                    break;
                }
            }
            if (!processServer)
            {
                strMessages.AppendLine("There are no work orders selected to apply a payment.");
            }

            if (strMessages.Length > 0)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(strMessages.ToString(), "VALIDATION ERRORS", MessageBoxButtons.OK,
                    RadMessageIcon.Error);

                // The caller stops here without building or sending anything.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ticking Invoiced forces Completed on and locks it, so an Invoiced search always includes
        /// Completed work orders. Unticking Invoiced only unlocks Completed and leaves it ticked.
        /// </summary>
        private void chkSearchState_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Setting chkComplete.ToggleState below raises this same handler again, because
            // chkComplete is wired to it. The flag makes that nested call return at once.
            if (_mbInProcessing)
            {
                return;
            }
            _mbInProcessing = true;

            if (sender is MbguiCheckBox chkBox)
            {
                // The tags are strings set in the designer; chkComplete's tag COMPLETED does not
                // match, so its own changes pass through without action.
                var tag = (string) chkBox.Tag;
                if ("INVOICED".Equals(tag))
                {
                    // args.ToggleState is the new state of the Invoiced box.
                    if (args.ToggleState == Enumerations.ToggleState.On)
                    {
                        chkComplete.ToggleState = Enumerations.ToggleState.On;
                        // Disabling the box stops the user from unticking Completed while Invoiced
                        // is on.
                        chkComplete.Enabled = false;
                    }
                    else
                    {
                        // Completed stays ticked, and the user must untick it by hand.
                        chkComplete.Enabled = true;
                    }
                }
            }

            _mbInProcessing = false;
        }

        /// <summary>
        /// Shared by both generate buttons. Only the button tagged "REPORT" opens the payment
        /// report after a successful save.
        /// </summary>
        private void btnGeneratePayment_Click(object sender, EventArgs e)
        {
            var generateReport = false;

            // The sender must be a button so that its Tag can be read; any other sender does
            // nothing.
            if(!(sender is RadButton btnPayment))
            {
                return;
            }
            // Is a processed report requested?
            if(btnPayment.Tag != null && btnPayment.Tag.Equals("REPORT"))
            {
                generateReport = true;
            }
        

            // Nothing is built or sent unless validation passes; ValidateFields shows its own
            // message.
            if (ValidateFields())
            {
                var headerInformation = new AccountingServerPaymentHeaderItem();
                // When the client has no mileage rate, 0.556 per mile is used. Mileage text that
                // does not parse is saved as 0 miles.
                var tmpRate = MbApplication.MSecurityClient.MileageRate ?? 0.556m;
                decimal.TryParse(txtMileage.Text, out var mileage);
                // Rate and miles are sent as separate values; the header does not carry their
                // product.
                headerInformation.MileageRate = tmpRate;
                headerInformation.ActualMileage = mileage;
                headerInformation.Memo = txtMemo.Text;
                // The nullable date goes through MbUtility.Nvls before it is stored; validation
                // has already refused a null date.
                headerInformation.PaymentDate = MbUtility.Nvls(dtPaymentDate.CalendarDate);
                if (ddlPaymentTypes.SelectedIndex >= 0)
                {
                    var pItem = ddlPaymentTypes.Items[ddlPaymentTypes.SelectedIndex].DataBoundItem as PaymentTypeItem;
                    if (pItem != null)
                    {
                        // A type with a null id leaves PaymentTypeId in the header at its default.
                        if (pItem.PaymentTypeId != null) headerInformation.PaymentTypeId = pItem.PaymentTypeId.Value;
                    }
                }
                // The reference is sent as typed, within the length limit of the payment type.
                headerInformation.Reference = txtReference.Text;
                var details = new List<AccountingServerPaymentDetailItem>();
                // Only ticked rows become details; unticked rows are never sent.
                foreach (var row in _mGridData)
                {
                    if (row.ProcessPayment)
                    {
                        // DataVersion is sent with each work order so the server can reject the
                        // save if that work order has changed since the search.
                        var detInfo = new AccountingServerPaymentDetailItem
                        {
                            DataVersion = row.DataVersion,
                            WorkOrderId = row.WorkOrderId
                        };
                        // The header takes its process server id from the ticked rows. The list
                        // comes from a search for a single server, so the last ticked row decides
                        // the value.
                        headerInformation.ProcessServerId = row.ProcessServerId;
                        details.Add(detInfo);
                    }
                }
                // Every ticked row is sent, including zero-amount rows. Validation only requires
                // that at least one ticked row has an amount above zero.
                var result = _mAccData.SaveProcessServerPayments(headerInformation, details.ToArray());
                // If not save successful
                if (!result.IsSaveSuccessful)
                {
                    // If error code = 2 then WO has changed
                    if (result.ErrorCode == ProcessOrganizerErrorCode.UpdatedWoNeedsSearch)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            "The save was not successful.  One of the selected work orders has changed.  Please search again to get the latest changes.",
                            "DATA CHANGED", MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }
                    // Other error, may try again
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "The save was not successful.  Please search again to get the latest changes.",
                        "SAVE FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;

                }
                // Save was successful

                // Is generate report and save was successfull..show server payment report
                if (generateReport)
                {
                    // The report is shown only when the save returns the new payment header id.
                    // The form is cleared only after the report viewer has closed.
                    if (result.PrimaryUniqueId != null)
                    {
                       
                        // The new header id and the server id from the header choose what the
                        // report shows; the call returns after the viewer closes.
                        GenerateReport(result.PrimaryUniqueId.Value, headerInformation.ProcessServerId);
                      
                       
                    }
                }
                // Runs after every successful save, with or without a report; failed saves return
                // earlier and keep the ticks.
                ClearForm();
            }
        }

        /// <summary>
        /// Builds a PDF run of the paid-server report for one saved payment and shows it in a modal
        /// viewer. If the report definition cannot be fetched, the user is told and the error is
        /// logged, and nothing is shown.
        /// </summary>
        private void GenerateReport(int nServerPaymentHeaderId, int nProcessServerId)
        {
            // The alias names the report definition that is requested from the server.
            const string rptAlias = "PAIDSERVERBOTH";
            try
            {
                // Any exception from this lookup is treated as a report that is not configured.
                _mRptField = _mPoData.GetApplicationReport(rptAlias);
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The Paid Process Server report is not configured on the server.  Please contact your administrator.",
                    "REPORT NOT CONFIGURED", MessageBoxButtons.OK, RadMessageIcon.Error);

                // The log entry carries the user name and the client id along with the exception
                // message.
                Logger.Error(
                    MbUtility.Logit("FORMLOAD",
                        GetType().FullName + ": Paid Process Server report is not configured on the server. [" +
                        ex.Message
                        + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));

                return;
            }
            var reportRunConfiguration = new MBReportRunConfiguration();
            var parms = new List<MBReportParameter>();
            // The run asks for PDF output, which FrmPdfViewer shows.
            reportRunConfiguration.ReportFormat = MBFormatType.PDF;
            reportRunConfiguration.ReportId = _mRptField.ReportAppId.Value;

            // Report parameters are passed as strings. true.ToString() gives "True", while
            // bForPrint is sent as the literal "false".
            var newParam = new MBReportParameter();
            newParam.ParameterName = "bShowTotals";
            newParam.ParameterValues = new[]{true.ToString()};
            parms.Add(newParam);

            newParam = new MBReportParameter();
            newParam.ParameterName = "process_server_id";
            // Ids are sent as their decimal text; for example, 42 is sent as "42".
            newParam.ParameterValues = new[] { nProcessServerId.ToString() };
            parms.Add(newParam);

            newParam = new MBReportParameter();
            newParam.ParameterName = "server_payment_header_id";
            newParam.ParameterValues = new[] { nServerPaymentHeaderId.ToString() };
            parms.Add(newParam);

            newParam = new MBReportParameter();
            newParam.ParameterName = "security_client_id";
            // The signed-in user's client id is sent along with the payment and server ids.
            newParam.ParameterValues = new[] { MbApplication.MUser.SecurityClientId.ToString() };
            parms.Add(newParam);

            newParam = new MBReportParameter();
            newParam.ParameterName = "bForPrint";
            newParam.ParameterValues = new[] { "false" };
            parms.Add(newParam);

            newParam = new MBReportParameter();
            newParam.ParameterName = "dtLocal";
            // dtLocal carries the local date and time as short-format text in the current culture.
            newParam.ParameterValues = new[] { $"{System.DateTime.Now.ToShortDateString()} {System.DateTime.Now.ToShortTimeString()}" };
            parms.Add(newParam);

            // The array keeps the parameters in the order they were added.
            reportRunConfiguration.ReportParameters = parms.ToArray();

            try
            {
                // The wait cursor is set only around the report run.
                Cursor.Current = Cursors.WaitCursor;
                // The viewer is disposed when its dialog closes. Viewer errors are shown and
                // logged, and the wait cursor is always restored in finally.
                using (var pv = new FrmPdfViewer(reportRunConfiguration, false))
                {
                    pv.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The Paid Process Server report encountered a server error.  Please try again or contact your administrator.",
                    "REPORT ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);

                Logger.Error(
                    MbUtility.Logit("PAIDINVOICE", GetType().FullName + ": Paid Process Server report error on the server. [" + ex.Message
                                                   + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Ticks every row that is not ticked yet and adds only those rows to the running totals.
        /// Example: with rows of 10, 20 and 30 and the 20 row already ticked, the total goes from
        /// 20 to 60.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // An empty or missing list shows a message and leaves the totals alone.
            if (_mGridData == null || _mGridData.Count == 0)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "There are no payments to select.  Please populate the list of server payments and try again.",
                    "NO SERVER PAYMENTS", MessageBoxButtons.OK, RadMessageIcon.Info);

                return;
            }
            foreach (var item in gvSearchResults.Rows)
            {
                if (!(item.DataBoundItem is ExtAccountingOpenServerPaymentItem xItem)) continue;
                // Rows that are already ticked are skipped so their amounts are not added to the
                // running totals a second time.
                if (xItem.ProcessPayment) continue;
                // The form is marked dirty only when a row actually changes, so clicking on a
                // fully ticked list leaves the flag as it was.
                MarkFormAsDirty();
                xItem.ProcessPayment = true;
                _mRunningTotal += xItem.TotalAmount;
                _mRunningSubTotalServerPay += xItem.ChargeAmount;
                _mRunningSubTotalMileage += xItem.MileageAmount;
            }
            // Rows are changed through the data items rather than the grid editor, so ValueChanged
            // does not fire. The bindings are reset here so the ticks show, and the labels are
            // written directly.
            _mGridData.ResetBindings();
            lblAmountApplied.Text = string.Format(Resources.CurrencyFormat, _mRunningTotal);
            lblServerPaySubTotal.Text = string.Format(Resources.CurrencyFormat, _mRunningSubTotalServerPay);
            lblMileageSubTotal.Text = string.Format(Resources.CurrencyFormat, _mRunningSubTotalMileage);
        }

        /// <summary>
        /// Shows the mileage amount as miles times the client's rate. For example, 120 miles at
        /// 0.556 shows $66.72. With no client rate the label shows zero. Text that does not parse
        /// shows "$ 0.00".
        /// </summary>
        private void txtMileage_ValueChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var rate = MbApplication.MSecurityClient.MileageRate == null ? 0.00m :
                decimal.Parse(MbApplication.MSecurityClient.MileageRate.ToString());

            // Miles are parsed as a double and the rate is cast to double; the :c format uses the
            // currency of the current culture.
            lblCalculatedMileageAmount.Text = double.TryParse(txtMileage.Text, out double tmpMileage)
                ? $"{tmpMileage*(double) rate:c}"
                : "$ 0.00";
        }

        /// <summary>
        /// Sorting by invoice date or affidavit date also turns on an ascending Work Order # sort,
        /// so rows on the same date keep a stable order. Sorting by any other column clears the
        /// Work Order # sort. Sorting by Work Order # itself leaves it as it is.
        /// </summary>
        private void gvSearchResults_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // These strings serve both as sort descriptor property names and as grid column keys.
            const string invoiceDate = "InvoiceDate";
            const string workOrderNumber = "WorkOrderNumber";
            const string affidavitDate = "AffidavitDate";
            // Changing a column's SortOrder inside this handler raises SortChanged again. The flag
            // turns that nested call into a no-op.
            if (inSortEvent) return;
            inSortEvent = true;
            // Add and Replace carry the new descriptor in NewItems, and only the first one is
            // inspected.
            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                if (e.NewItems != null && e.NewItems.Count > 0)
                {
                    if (e.NewItems[0] is SortDescriptor soDes)
                    {
                        if (invoiceDate.Equals(soDes.PropertyName) || affidavitDate.Equals(soDes.PropertyName))
                        {
                            // Example: clicking Invoice Date adds its descriptor, and this line
                            // adds an ascending Work Order # sort, so rows from the same day are
                            // listed by work order number.
                            gvSearchResults.Columns[workOrderNumber].SortOrder = RadSortOrder.Ascending;
                        }
                        else
                        {
                            if (!workOrderNumber.Equals(soDes.PropertyName))
                            {
                                // Example: sorting by Case # removes the Work Order # sort while
                                // the Case # sort stays.
                                gvSearchResults.Columns[workOrderNumber].SortOrder = RadSortOrder.None;
                            }
                        }
                    }
                }
            }

            // A Reset gives no new items, so the first remaining sort descriptor decides whether
            // the Work Order # sort stays.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // An empty descriptor list, as after all sorting is cleared, leaves the columns as
                // they are.
                if (gvSearchResults.SortDescriptors.Count > 0)
                {
                    var soDes = gvSearchResults.SortDescriptors[0];
                    if (invoiceDate.Equals(soDes.PropertyName) || affidavitDate.Equals(soDes.PropertyName))
                    {
                        gvSearchResults.Columns[workOrderNumber].SortOrder = RadSortOrder.Ascending;
                    }
                    else
                    {
                        if (!soDes.PropertyName.Equals(workOrderNumber))
                        {
                            gvSearchResults.Columns[workOrderNumber].SortOrder = RadSortOrder.None;
                        }
                    }
                }
            }
            inSortEvent = false;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the error provider; base disposal handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdClose = new Telerik.WinControls.UI.CommandBarButton();
            this.ssStatusBar = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblEditStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.gvSearchResults = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.chkField = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkComplete = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.chkInvoiced = new RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox();
            this.rbInvoiceDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.rbAffidavit = new RenneTro.ProcessOrganizer.LorriTia.MbguiRadioButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.dtStartDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.ddlProcessServer = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.dtEndDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.pnlPayment = new Telerik.WinControls.UI.RadPanel();
            this.lblCalculatedMileageAmount = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.btnSelectAll = new Telerik.WinControls.UI.RadButton();
            this.txtMileage = new RenneTro.ProcessOrganizer.LorriTia.MbguiMaskedEditBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.dtPaymentDate = new RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.txtMemo = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.txtReference = new RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.ddlPaymentTypes = new RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList();
            this.lblReference = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.lblMileageSubTotal = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.lblServerPaySubTotal = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.btnGeneratePaymentOnly = new Telerik.WinControls.UI.RadButton();
            this.btnGeneratePayment = new Telerik.WinControls.UI.RadButton();
            this.lblAmountApplied = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComplete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbInvoiceDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAffidavit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProcessServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPayment)).BeginInit();
            this.pnlPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCalculatedMileageAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMileage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPaymentTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblMileageSubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerPaySubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGeneratePaymentOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGeneratePayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountApplied)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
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
            this.radCommandBar1.Size = new System.Drawing.Size(900, 30);
            this.radCommandBar1.TabIndex = 0;
            this.radCommandBar1.Text = "Court Maintenance";
            this.radCommandBar1.ThemeName = "Windows7";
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
            this.cmdClose});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Text = "";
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
            // ssStatusBar
            // 
            this.ssStatusBar.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblEditStatus});
            this.ssStatusBar.Location = new System.Drawing.Point(0, 579);
            this.ssStatusBar.Name = "ssStatusBar";
            this.ssStatusBar.Size = new System.Drawing.Size(900, 26);
            this.ssStatusBar.TabIndex = 3;
            this.ssStatusBar.Text = "radStatusStrip1";
            // 
            // lblEditStatus
            // 
            this.lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
            this.lblEditStatus.Name = "lblEditStatus";
            this.ssStatusBar.SetSpring(this.lblEditStatus, false);
            this.lblEditStatus.Text = "Modified";
            this.lblEditStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblEditStatus.TextWrap = true;
            // 
            // gvSearchResults
            // 
            this.gvSearchResults.AutoSizeRows = true;
            this.gvSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSearchResults.Location = new System.Drawing.Point(0, 214);
            // 
            // 
            // 
            this.gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            this.gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            this.gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvSearchResults.MasterTemplate.AllowDeleteRow = false;
            this.gvSearchResults.MasterTemplate.AllowDragToGroup = false;
            this.gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            this.gvSearchResults.MasterTemplate.EnableAlternatingRowColor = true;
            this.gvSearchResults.MasterTemplate.EnableGrouping = false;
            this.gvSearchResults.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            this.gvSearchResults.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvSearchResults.Name = "gvSearchResults";
            this.gvSearchResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.gvSearchResults.ShowGroupPanel = false;
            this.gvSearchResults.Size = new System.Drawing.Size(900, 290);
            this.gvSearchResults.TabIndex = 0;
            this.gvSearchResults.ThemeName = "Windows7";
            this.gvSearchResults.ValueChanged += new System.EventHandler(this.gvSearchResults_ValueChanged);
            this.gvSearchResults.SortChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gvSearchResults_SortChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.chkField);
            this.radGroupBox1.Controls.Add(this.chkComplete);
            this.radGroupBox1.Controls.Add(this.chkInvoiced);
            this.radGroupBox1.Controls.Add(this.rbInvoiceDate);
            this.radGroupBox1.Controls.Add(this.rbAffidavit);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.radLabel4);
            this.radGroupBox1.Controls.Add(this.dtStartDate);
            this.radGroupBox1.Controls.Add(this.ddlProcessServer);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.dtEndDate);
            this.radGroupBox1.Controls.Add(this.btnSearch);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox1.HeaderText = "Filters";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 30);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(900, 102);
            this.radGroupBox1.TabIndex = 4;
            this.radGroupBox1.Text = "Filters";
            this.radGroupBox1.ThemeName = "Windows7";
            // 
            // chkField
            // 
            this.chkField.Location = new System.Drawing.Point(26, 40);
            this.chkField.Name = "chkField";
            this.chkField.Size = new System.Drawing.Size(45, 16);
            this.chkField.TabIndex = 0;
            this.chkField.Tag = "FIELD";
            this.chkField.Text = "Field";
            this.chkField.ThemeName = "Windows7";
            // 
            // chkComplete
            // 
            this.chkComplete.Location = new System.Drawing.Point(26, 75);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new System.Drawing.Size(75, 16);
            this.chkComplete.TabIndex = 2;
            this.chkComplete.Tag = "COMPLETED";
            this.chkComplete.Text = "Completed";
            this.chkComplete.ThemeName = "Windows7";
            this.chkComplete.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkSearchState_ToggleStateChanged);
            // 
            // chkInvoiced
            // 
            this.chkInvoiced.Location = new System.Drawing.Point(26, 57);
            this.chkInvoiced.Name = "chkInvoiced";
            this.chkInvoiced.Size = new System.Drawing.Size(62, 16);
            this.chkInvoiced.TabIndex = 1;
            this.chkInvoiced.Tag = "INVOICED";
            this.chkInvoiced.Text = "Invoiced";
            this.chkInvoiced.ThemeName = "Windows7";
            this.chkInvoiced.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkSearchState_ToggleStateChanged);
            // 
            // rbInvoiceDate
            // 
            this.rbInvoiceDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbInvoiceDate.Location = new System.Drawing.Point(487, 31);
            this.rbInvoiceDate.Name = "rbInvoiceDate";
            this.rbInvoiceDate.Size = new System.Drawing.Size(104, 18);
            this.rbInvoiceDate.TabIndex = 4;
            this.rbInvoiceDate.Text = "Use Invoice Date";
            this.rbInvoiceDate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // rbAffidavit
            // 
            this.rbAffidavit.Location = new System.Drawing.Point(487, 55);
            this.rbAffidavit.Name = "rbAffidavit";
            this.rbAffidavit.Size = new System.Drawing.Size(110, 18);
            this.rbAffidavit.TabIndex = 5;
            this.rbAffidavit.Text = "Use Affidavit Date";
            // 
            // radLabel2
            // 
            this.radLabel2.BackColor = System.Drawing.Color.Transparent;
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel2.Location = new System.Drawing.Point(12, 23);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(101, 16);
            this.radLabel2.TabIndex = 13;
            this.radLabel2.Text = "Work Order State:";
            this.radLabel2.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            this.radLabel1.BackColor = System.Drawing.Color.Transparent;
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel1.Location = new System.Drawing.Point(148, 23);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(90, 16);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Process Server:";
            this.radLabel1.ThemeName = "Windows7";
            // 
            // radLabel4
            // 
            this.radLabel4.BackColor = System.Drawing.Color.Transparent;
            this.radLabel4.Location = new System.Drawing.Point(627, 55);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(56, 16);
            this.radLabel4.TabIndex = 11;
            this.radLabel4.Text = "End Date:";
            this.radLabel4.ThemeName = "Windows7";
            // 
            // dtStartDate
            // 
            this.dtStartDate.CalendarDate = null;
            this.dtStartDate.Location = new System.Drawing.Point(627, 35);
            this.dtStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(114, 20);
            this.dtStartDate.TabIndex = 6;
            this.dtStartDate.ThemeName = "Windows7";
            // 
            // ddlProcessServer
            // 
            this.ddlProcessServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlProcessServer.LimitToText = false;
            this.ddlProcessServer.Location = new System.Drawing.Point(148, 40);
            this.ddlProcessServer.Name = "ddlProcessServer";
            this.ddlProcessServer.Size = new System.Drawing.Size(322, 20);
            this.ddlProcessServer.TabIndex = 3;
            this.ddlProcessServer.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            this.radLabel3.BackColor = System.Drawing.Color.Transparent;
            this.radLabel3.Location = new System.Drawing.Point(627, 18);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(60, 16);
            this.radLabel3.TabIndex = 8;
            this.radLabel3.Text = "Start Date:";
            this.radLabel3.ThemeName = "Windows7";
            // 
            // dtEndDate
            // 
            this.dtEndDate.CalendarDate = null;
            this.dtEndDate.Location = new System.Drawing.Point(627, 72);
            this.dtEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(114, 20);
            this.dtEndDate.TabIndex = 7;
            this.dtEndDate.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::MelviDex.Properties.Resources.FindHS;
            this.btnSearch.Location = new System.Drawing.Point(785, 36);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(95, 24);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "&Search";
            this.btnSearch.ThemeName = "Windows7";
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // pnlPayment
            // 
            this.pnlPayment.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlPayment.Controls.Add(this.lblCalculatedMileageAmount);
            this.pnlPayment.Controls.Add(this.radLabel7);
            this.pnlPayment.Controls.Add(this.btnSelectAll);
            this.pnlPayment.Controls.Add(this.txtMileage);
            this.pnlPayment.Controls.Add(this.radLabel6);
            this.pnlPayment.Controls.Add(this.dtPaymentDate);
            this.pnlPayment.Controls.Add(this.radLabel9);
            this.pnlPayment.Controls.Add(this.txtMemo);
            this.pnlPayment.Controls.Add(this.txtReference);
            this.pnlPayment.Controls.Add(this.radLabel8);
            this.pnlPayment.Controls.Add(this.ddlPaymentTypes);
            this.pnlPayment.Controls.Add(this.lblReference);
            this.pnlPayment.Controls.Add(this.radLabel5);
            this.pnlPayment.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPayment.Location = new System.Drawing.Point(0, 132);
            this.pnlPayment.Name = "pnlPayment";
            this.pnlPayment.Size = new System.Drawing.Size(900, 82);
            this.pnlPayment.TabIndex = 5;
            this.pnlPayment.ThemeName = "Windows7";
            // 
            // lblCalculatedMileageAmount
            // 
            this.lblCalculatedMileageAmount.AutoSize = false;
            this.lblCalculatedMileageAmount.BackColor = System.Drawing.Color.PaleTurquoise;
            this.lblCalculatedMileageAmount.Location = new System.Drawing.Point(641, 34);
            this.lblCalculatedMileageAmount.Name = "lblCalculatedMileageAmount";
            this.lblCalculatedMileageAmount.Size = new System.Drawing.Size(91, 18);
            this.lblCalculatedMileageAmount.TabIndex = 21;
            this.lblCalculatedMileageAmount.Text = "$";
            this.lblCalculatedMileageAmount.ThemeName = "Windows7";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(487, 34);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(148, 16);
            this.radLabel7.TabIndex = 20;
            this.radLabel7.Text = "Calculated Mileage Amount:";
            this.radLabel7.ThemeName = "Windows7";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(5, 55);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(83, 24);
            this.btnSelectAll.TabIndex = 19;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.ThemeName = "Windows7";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // txtMileage
            // 
            this.txtMileage.Location = new System.Drawing.Point(385, 30);
            this.txtMileage.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtMileage.Name = "txtMileage";
            // 
            // 
            // 
            this.txtMileage.RootElement.UseDefaultDisabledPaint = false;
            this.txtMileage.Size = new System.Drawing.Size(85, 20);
            this.txtMileage.TabIndex = 3;
            this.txtMileage.TabStop = false;
            this.txtMileage.Text = "0";
            this.txtMileage.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtMileage.ThemeName = "Windows7";
            this.txtMileage.ValueChanging += new System.ComponentModel.CancelEventHandler(this.txtMileage_ValueChanging);
            // 
            // radLabel6
            // 
            this.radLabel6.AutoSize = false;
            this.radLabel6.Location = new System.Drawing.Point(270, 34);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(109, 16);
            this.radLabel6.TabIndex = 18;
            this.radLabel6.Text = "Mileage For Period";
            this.radLabel6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radLabel6.ThemeName = "Windows7";
            // 
            // dtPaymentDate
            // 
            this.dtPaymentDate.CalendarDate = null;
            this.dtPaymentDate.Location = new System.Drawing.Point(110, 30);
            this.dtPaymentDate.Margin = new System.Windows.Forms.Padding(0);
            this.dtPaymentDate.Name = "dtPaymentDate";
            this.dtPaymentDate.Size = new System.Drawing.Size(114, 20);
            this.dtPaymentDate.TabIndex = 1;
            this.dtPaymentDate.ThemeName = "Windows7";
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(570, 6);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(41, 16);
            this.radLabel9.TabIndex = 17;
            this.radLabel9.Text = "Memo:";
            this.radLabel9.ThemeName = "Windows7";
            // 
            // txtMemo
            // 
            this.txtMemo.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Text;
            this.txtMemo.Location = new System.Drawing.Point(617, 6);
            this.txtMemo.MaxLength = 255;
            this.txtMemo.Name = "txtMemo";
            // 
            // 
            // 
            this.txtMemo.RootElement.UseDefaultDisabledPaint = false;
            this.txtMemo.Size = new System.Drawing.Size(263, 20);
            this.txtMemo.TabIndex = 4;
            this.txtMemo.ThemeName = "Windows7";
            // 
            // txtReference
            // 
            this.txtReference.Format = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox.FormatTypes.Text;
            this.txtReference.Location = new System.Drawing.Point(385, 6);
            this.txtReference.MaxLength = 20;
            this.txtReference.Name = "txtReference";
            // 
            // 
            // 
            this.txtReference.RootElement.UseDefaultDisabledPaint = false;
            this.txtReference.Size = new System.Drawing.Size(170, 20);
            this.txtReference.TabIndex = 2;
            this.txtReference.ThemeName = "Windows7";
            // 
            // radLabel8
            // 
            this.radLabel8.AutoSize = false;
            this.radLabel8.Location = new System.Drawing.Point(13, 34);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(81, 16);
            this.radLabel8.TabIndex = 13;
            this.radLabel8.Text = "Payment Date:";
            this.radLabel8.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radLabel8.ThemeName = "Windows7";
            // 
            // ddlPaymentTypes
            // 
            this.ddlPaymentTypes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlPaymentTypes.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlPaymentTypes.LimitToText = false;
            this.ddlPaymentTypes.Location = new System.Drawing.Point(110, 6);
            this.ddlPaymentTypes.Name = "ddlPaymentTypes";
            this.ddlPaymentTypes.Size = new System.Drawing.Size(154, 20);
            this.ddlPaymentTypes.TabIndex = 0;
            this.ddlPaymentTypes.ThemeName = "Windows7";
            this.ddlPaymentTypes.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPaymentTypes_SelectedIndexChanged);
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = false;
            this.lblReference.Location = new System.Drawing.Point(270, 6);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(109, 16);
            this.lblReference.TabIndex = 10;
            this.lblReference.Text = "Reference #";
            this.lblReference.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReference.ThemeName = "Windows7";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(12, 12);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(82, 16);
            this.radLabel5.TabIndex = 8;
            this.radLabel5.Text = "Payment Type:";
            this.radLabel5.ThemeName = "Windows7";
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = System.Drawing.Color.AliceBlue;
            this.radPanel2.Controls.Add(this.lblMileageSubTotal);
            this.radPanel2.Controls.Add(this.radLabel14);
            this.radPanel2.Controls.Add(this.lblServerPaySubTotal);
            this.radPanel2.Controls.Add(this.radLabel12);
            this.radPanel2.Controls.Add(this.btnGeneratePaymentOnly);
            this.radPanel2.Controls.Add(this.btnGeneratePayment);
            this.radPanel2.Controls.Add(this.lblAmountApplied);
            this.radPanel2.Controls.Add(this.radLabel10);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel2.Location = new System.Drawing.Point(0, 504);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(900, 75);
            this.radPanel2.TabIndex = 6;
            this.radPanel2.ThemeName = "Windows7";
            // 
            // lblMileageSubTotal
            // 
            this.lblMileageSubTotal.AutoSize = false;
            this.lblMileageSubTotal.BorderVisible = true;
            this.lblMileageSubTotal.Location = new System.Drawing.Point(427, 3);
            this.lblMileageSubTotal.Name = "lblMileageSubTotal";
            this.lblMileageSubTotal.Size = new System.Drawing.Size(106, 20);
            this.lblMileageSubTotal.TabIndex = 22;
            this.lblMileageSubTotal.Text = "$ 0.00";
            this.lblMileageSubTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMileageSubTotal.ThemeName = "Windows7";
            // 
            // radLabel14
            // 
            this.radLabel14.Location = new System.Drawing.Point(328, 7);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(94, 16);
            this.radLabel14.TabIndex = 21;
            this.radLabel14.Text = "Mileage Subtotal:";
            this.radLabel14.ThemeName = "Windows7";
            // 
            // lblServerPaySubTotal
            // 
            this.lblServerPaySubTotal.AutoSize = false;
            this.lblServerPaySubTotal.BorderVisible = true;
            this.lblServerPaySubTotal.Location = new System.Drawing.Point(194, 3);
            this.lblServerPaySubTotal.Name = "lblServerPaySubTotal";
            this.lblServerPaySubTotal.Size = new System.Drawing.Size(106, 20);
            this.lblServerPaySubTotal.TabIndex = 20;
            this.lblServerPaySubTotal.Text = "$ 0.00";
            this.lblServerPaySubTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblServerPaySubTotal.ThemeName = "Windows7";
            // 
            // radLabel12
            // 
            this.radLabel12.Location = new System.Drawing.Point(71, 6);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(110, 16);
            this.radLabel12.TabIndex = 19;
            this.radLabel12.Text = "Server Pay Subtotal:";
            this.radLabel12.ThemeName = "Windows7";
            // 
            // btnGeneratePaymentOnly
            // 
            this.btnGeneratePaymentOnly.Location = new System.Drawing.Point(221, 45);
            this.btnGeneratePaymentOnly.Name = "btnGeneratePaymentOnly";
            this.btnGeneratePaymentOnly.Size = new System.Drawing.Size(189, 24);
            this.btnGeneratePaymentOnly.TabIndex = 18;
            this.btnGeneratePaymentOnly.Text = "Generate Process Server Payment";
            this.btnGeneratePaymentOnly.ThemeName = "Windows7";
            this.btnGeneratePaymentOnly.Click += new System.EventHandler(this.btnGeneratePayment_Click);
            // 
            // btnGeneratePayment
            // 
            this.btnGeneratePayment.Location = new System.Drawing.Point(501, 45);
            this.btnGeneratePayment.Name = "btnGeneratePayment";
            this.btnGeneratePayment.Size = new System.Drawing.Size(252, 24);
            this.btnGeneratePayment.TabIndex = 0;
            this.btnGeneratePayment.Tag = "REPORT";
            this.btnGeneratePayment.Text = "Generate Process Server Payment and Report";
            this.btnGeneratePayment.ThemeName = "Windows7";
            this.btnGeneratePayment.Click += new System.EventHandler(this.btnGeneratePayment_Click);
            // 
            // lblAmountApplied
            // 
            this.lblAmountApplied.AutoSize = false;
            this.lblAmountApplied.BorderVisible = true;
            this.lblAmountApplied.Location = new System.Drawing.Point(647, 3);
            this.lblAmountApplied.Name = "lblAmountApplied";
            this.lblAmountApplied.Size = new System.Drawing.Size(106, 20);
            this.lblAmountApplied.TabIndex = 17;
            this.lblAmountApplied.Text = "$ 0.00";
            this.lblAmountApplied.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAmountApplied.ThemeName = "Windows7";
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(548, 7);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(82, 16);
            this.radLabel10.TabIndex = 14;
            this.radLabel10.Text = "Payment Total:";
            this.radLabel10.ThemeName = "Windows7";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmServerPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 605);
            this.Controls.Add(this.gvSearchResults);
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.pnlPayment);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.ssStatusBar);
            this.Controls.Add(this.radCommandBar1);
            this.Name = "FrmServerPayments";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Process Server Payments";
            this.ThemeName = "Windows7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmServerPaymentsFormClosing);
            this.Load += new System.EventHandler(this.FrmServerPaymentsLoad);
            this.Shown += new System.EventHandler(this.FrmServerPayments_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoiced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbInvoiceDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAffidavit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProcessServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPayment)).EndInit();
            this.pnlPayment.ResumeLayout(false);
            this.pnlPayment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCalculatedMileageAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMileage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPaymentTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblMileageSubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerPaySubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGeneratePaymentOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGeneratePayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmountApplied)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        // Create a logger for use in this class
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
