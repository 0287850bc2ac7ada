/*
 * Searches a client's payments with optional filters and lets the user void the payments they
 * tick. Load opens two service clients with the current user's credentials and fills the law firm
 * and payment type lists. A search reads the filter controls, fetches payment rows and drops
 * voided ones. It then merges the rows that share a payment header into one grid row with a
 * comma-separated list of work order numbers. The void button sends the ticked headers, with their
 * data versions, to the accounting service and re-runs the search with the same filters.
 * _mSearchResults is the list shared by the grid, the search and the void handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace MelviDex.Accounting
{
    public partial class FrmSearchClientPayments : QuataVo
    {
        /// <summary>
        /// Firms bound to ddlClient, built from the service's law firm list.
        /// </summary>
        private List<PSClasses.MbLawFirm> _mClients;
        /// <summary>
        /// Payment types from the service, with a synthetic "All Payment Types" entry (id -1) at
        /// index 0.
        /// </summary>
        private List<PaymentTypeItem> _mPaymentType;

        /// <summary>
        /// Service client used here only to load the firm and payment type lists.
        /// </summary>
        private RalsaRex _mPoData;
        /// <summary>
        /// Service client used for listing and voiding payments.
        /// </summary>
        private MbAccounting _mAccData;

        /// <summary>
        /// Raw payment rows from the last search, one per work order per payment header, voided
        /// rows included.
        /// </summary>
        private List<AccountingPaymentListItem> _mResults;
        /// <summary>
        /// Merged rows bound to the grid, one per payment header; their VoidPayment flags are what
        /// btnVoidPayments_Click reads.
        /// </summary>
        private BindingList<ExtAccountingPaymentListItem> _mSearchResults;


        public FrmSearchClientPayments()
        {
            // The status label is hidden for good, since nothing here edits a record. Ctrl+Q is
            // bound to the close button, and the tooltip is set to show that shortcut.
            InitializeComponent();
            //Hide status indicator 
            lblEditStatus.Visibility = ElementVisibility.Hidden;

            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
        }


        private void FrmSearchPaymentsLoad(object sender, EventArgs e)
        {
            // Without a logged-in user there are no credentials for the service clients, so the
            // form closes before it touches the server.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            //Local lingo used by editor
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new PSClasses.MbCustomProvider();

            // LimitToText is turned on here even though the designer sets it false, so the runtime
            // value is the one that applies.
            ddlClient.LimitToText = true;
            gvSearchResults.AllowDeleteRow = false;
            gvSearchResults.AllowAddNewRow = false;


            try
            {
                // Both clients take the same user name, password, security client id and server
                // address.
                _mPoData = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);
                _mAccData = new MbAccounting(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);

                List<LawFirmItem> clients = _mPoData.ListLawFirms(MbApplication.MLocalCache);
                _mClients = PSClasses.MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, clients);
                if (_mClients != null)
                {
                    // DataSource is cleared before the members are set and then bound again. This
                    // way DisplayMember and ValueMember are in place before any item is created.
                    ddlClient.DataSource = null;
                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";
                    // The ordering follows the security client's SearchClientByCode setting. Firms
                    // are sorted by client code when it is true and by name when it is false.
                    ddlClient.DataSource = MbApplication.MSecurityClient.SearchClientByCode
                        ? _mClients.OrderBy(s => s.ClientCode)
                        : _mClients.OrderBy(s => s.Name);
                    // With no firm selected, DoSearch sends no firm filter, and BtnSearchClick can
                    // count the firm as an empty criterion.
                    ddlClient.SelectedIndex = -1;
                }

                _mPaymentType = _mPoData.ListPaymentTypes();
                if (_mPaymentType != null)
                {
                    // The -1 id is the marker DoSearch and BtnSearchClick test for to mean no
                    // payment type filter.
                    var allPaymentTypes = new PaymentTypeItem()
                    {
                        PaymentName = "All Payment Types",
                        PaymentTypeId = -1,
                        IsActive = true
                    };
                    _mPaymentType.Insert(0, allPaymentTypes);
                    ddlPaymentType.DataSource = null;
                    ddlPaymentType.DisplayMember = "PaymentName";
                    ddlPaymentType.ValueMember = "PaymentTypeId";
                    // Inactive types are filtered out of the list, but the synthetic entry is
                    // marked active so it stays visible. It is at index 0, so the default
                    // selection is All.
                    ddlPaymentType.DataSource = _mPaymentType.Where(s => s.IsActive);
                    ddlPaymentType.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                    "PROCESS INVOICES", MessageBoxButtons.OK, RadMessageIcon.Error);
                // When the form is shown modally, setting DialogResult closes it with Cancel after
                // the message.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void TxtGenericKeyPress(object sender, KeyPressEventArgs e)
        {
            // The sender is the text element inside a drop-down list. Three Parent steps lead from
            // it to the owning RadDropDownListElement. If the sender is another type, ddl is null
            // and the key is left alone.
            RadDropDownTextBoxElement dd = sender as RadDropDownTextBoxElement;
            RadDropDownListElement ddl = (RadDropDownListElement)dd?.Parent.Parent.Parent;

            if (ddl != null)
            {
                if (e.KeyChar != (int)System.Windows.Forms.Keys.Back)
                {
                    // Tests the text as it would be with the new key appended. For example, with
                    // "Sm" typed and the key 'x', it looks for an item matching "Smx", and the key
                    // is dropped if none matches.
                    string testText = dd.Text + e.KeyChar;

                    if (ddl.FindString(testText) == -1)
                    {
                        // invalid key press; don't send it to the control
                        e.Handled = true;
                    }
                }
                else
                {
                    // Backspace clears the whole text instead of removing one character, so the
                    // user starts the match again from the beginning.
                    dd.Text = "";
                }
            }
        }

        private void GvSearchResultsViewRowFormatting(object sender, RowFormattingEventArgs e)
        {
            // Each branch sets a solid gradient along with BackColor, so the colour is painted as
            // a flat fill.
            if (e.RowElement is GridFilterRowElement)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.BackColor = Color.LightGreen;
                e.RowElement.GradientStyle = GradientStyles.Solid;
            }
            else if (e.RowElement is GridNewRowElement)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.BackColor = Color.LightBlue;
                e.RowElement.GradientStyle = GradientStyles.Solid;

            }
            else if (e.RowElement is GridDataRowElement)
            {
                e.RowElement.DrawFill = true;
                // Data rows are painted grey while the whole grid is read-only and white
                // otherwise.
                e.RowElement.BackColor = gvSearchResults.ReadOnly ? Color.Gainsboro : Color.White;
                e.RowElement.GradientStyle = GradientStyles.Solid;
            }
        }

        private void PopulateGrid(BindingList<ExtAccountingPaymentListItem> lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            // Columns are rebuilt on every search because AutoGenerateColumns is off. Setting
            // DataSource to null first forces the grid to rebind even when the same list instance
            // is passed.
            gvSearchResults.Columns.Clear();

            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = lstSr;

            // The only column that is not ReadOnly; ticking it sets VoidPayment on the bound row.
            GridViewCheckBoxColumn isVoided = new GridViewCheckBoxColumn()
            {
                Name = "Void",
                HeaderText = "Void?",
                FieldName = "VoidPayment",
                Width = 70
            };
            gvSearchResults.Columns.Add(isVoided);


            GridViewDateTimeColumn paymentDateColumn = new GridViewDateTimeColumn()
            {
                Name = "PaymentDateAsDate",
                HeaderText = "Payment Date",
                FieldName = "PaymentDateAsDate",
                Format = DateTimePickerFormat.Custom,
                FormatString = "{0:MM-dd-yyyy}",
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true,
                WrapText = true
            };
            gvSearchResults.Columns.Add(paymentDateColumn);

            GridViewTextBoxColumn paymentType = new GridViewTextBoxColumn()
            {
                Name = "PaymentType",
                HeaderText = "Payment Type",
                FieldName = "PaymentType",
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true,
                WrapText = true
            };
            gvSearchResults.Columns.Add(paymentType);

            // Binds to the merged comma-separated string that DoSearch builds, not to the single
            // WorkOrderNumber field.
            GridViewTextBoxColumn woNumber = new GridViewTextBoxColumn()
            {
                Name = "WorkOrderNumbers",
                HeaderText = "Work Order #s",
                FieldName = "ListOfWorkOrderNumbers",
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 125,
                ReadOnly = true,
            };
            gvSearchResults.Columns.Add(woNumber);

            GridViewTextBoxColumn reference = new GridViewTextBoxColumn()
            {
                Name = "Reference",
                HeaderText = "Reference",
                FieldName = "Reference",
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 100,
                ReadOnly = true,
            };
            gvSearchResults.Columns.Add(reference);

            GridViewDecimalColumn amount = new GridViewDecimalColumn()
            {
                Name = "Amount",
                HeaderText = "Amount",
                FieldName = "TotalPaymentAmount",
                DecimalPlaces = 2,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true,
            };
            gvSearchResults.Columns.Add(amount);

            GridViewTextBoxColumn memo = new GridViewTextBoxColumn()
            {
                Name = "Memo",
                HeaderText = "Memo",
                FieldName = "Memo",
                TextAlignment = ContentAlignment.BottomLeft,
                Width = 300,
                ReadOnly = true,
            };
            gvSearchResults.Columns.Add(memo);

            //apply default sort
            if (gvSearchResults.SortDescriptors != null)
                if (gvSearchResults.SortDescriptors.Count == 0)
                {
                    // A descending date sort is added only when the grid has no sort descriptors,
                    // so the newest payments show first and repeated searches do not stack
                    // duplicate descriptors.
                    SortDescriptor sortCase = new SortDescriptor()
                    {
                        PropertyName = "PaymentDateAsDate",
                        Direction = ListSortDirection.Descending,
                    };
                    gvSearchResults.SortDescriptors.Add(sortCase);
                }
        }


        private void BtnSearchClick(object sender, EventArgs e)
        {
            //See if any search criteria was entered; if not, the latest payments are shown
            bool showTopMessage = false;
            // The message is shown only when every filter is empty. That means no start or end
            // date, no firm, blank work order and reference, and either no payment type or the -1
            // All entry.
            if (!dtPaymentDateStart.CalendarDate.HasValue)
            {
                if (!dtPaymentDateEnd.CalendarDate.HasValue
                    && ddlClient.SelectedIndex == -1
                    && string.IsNullOrWhiteSpace(txtWorkOrderNumber.Text)
                    && string.IsNullOrWhiteSpace(txtReference.Text)
                    && (ddlPaymentType.SelectedIndex == -1 || (int)ddlPaymentType.SelectedValue == -1)
                    )
                {
                    showTopMessage = true;
                }
            }

            // The label is updated before the search runs, so it reflects the current filters even
            // if the search fails.
            lblTopMessage.Visible = showTopMessage;

            DoSearch();
        }
        private void DoSearch()
        {
            try
            {
                // Null dates are passed through as open ends of the range.
                DateTime? paymentStart = dtPaymentDateStart.CalendarDate;
                DateTime? paymentEnd = dtPaymentDateEnd.CalendarDate;
                int? clientID = null;
                int? workOrderNumber = null;

                //get work order from textbox
                if (!string.IsNullOrWhiteSpace(txtWorkOrderNumber.Text))
                {
                    var woNumber = txtWorkOrderNumber.Text;
                    int woNum;
                    // IsNumber accepts decimals and a leading minus. A value such as "12.5" passes
                    // the text box but fails int.TryParse here, so no work order filter is sent.
                    if (int.TryParse(woNumber, out woNum))
                        workOrderNumber = woNum;
                }

                //get client
                LawFirmItem client = null;
                if (ddlClient.SelectedIndex >= 0)
                {
                    // The selected item's bound object is cast with as. If the cast gives null,
                    // clientID stays null and no firm filter is sent.
                    client = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                }

                if (client != null)
                    clientID = client.ClientId;

                //get reference
                string reference = string.IsNullOrWhiteSpace(txtReference.Text) ? null : txtReference.Text;

                //get Payment type
                int? paymentTypeId = null;
                // An explicit selection of the -1 All entry leaves paymentTypeId null, which means
                // no type filter.
                if (ddlPaymentType.SelectedIndex >= 0 && (int)ddlPaymentType.Items[ddlPaymentType.SelectedIndex].Value != -1)
                {
                    paymentTypeId = ddlPaymentType.Items[ddlPaymentType.SelectedIndex].Value as int?;
                }

                // Dates are only compared when both are set; equal dates are allowed.
                if (paymentStart != null && paymentEnd != null)
                {
                    if (paymentStart > paymentEnd)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Start date must be before end date.",
                            "Invalid Dates", MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }
                }

                //get results
                _mResults = _mAccData.ListPayments(paymentStart, paymentEnd, clientID, workOrderNumber, paymentTypeId, reference) ??
                            new List<AccountingPaymentListItem>();

                //manipulate the list so that work orders numbers can be grouped on one line

                _mSearchResults = new BindingList<ExtAccountingPaymentListItem>();
                // A value of -1 marks that no group has been started yet, so the first row cannot
                // flush an empty currRow.
                int currentHeaderId = -1;
                StringBuilder sb = new StringBuilder();
                ExtAccountingPaymentListItem currRow = null;
                // Rows are sorted by header id so that all rows of one payment are adjacent. For
                // example, header ids 7, 7, 9 with work orders 100, 101, 200 become two rows,
                // "100,101" and "200". Voided rows are skipped before grouping.
                foreach (var result in _mResults.Where(s => !s.IsVoided).OrderBy(s => s.PaymentHeaderId))
                {
                    //if this header doesn't match then start on a new record.  if it matches, then add the work order numbers 
                    //into the string builder to be called as a list if work order numbers

                    if (currentHeaderId != result.PaymentHeaderId)
                    {
                        //save the last item before clearning memory
                        if (currentHeaderId != -1)
                        {
                            // Finishes the previous group with its accumulated work order numbers
                            // before a new group starts.
                            currRow.ListOfWorkOrderNumbers = sb.ToString();
                            _mSearchResults.Add(currRow);
                        }
                        
                        currentHeaderId = result.PaymentHeaderId;
                        // Every field of the merged row except the work order list is copied from
                        // the first raw row of its header.
                        currRow = new ExtAccountingPaymentListItem()
                        {
                            IsVoided = result.IsVoided,
                            DataVersion = result.DataVersion,
                            Memo = result.Memo,
                            PaymentDate = result.PaymentDate
                        };
                        try
                        {
                            // Gives the grid a DateTime for date sorting and formatting. If the
                            // conversion throws, the date cell is left empty and the row is still
                            // shown.
                            currRow.PaymentDateAsDate = Convert.ToDateTime(result.PaymentDate);
                        }
                        catch
                        {
                            currRow.PaymentDateAsDate = null;
                        }
                        currRow.PaymentHeaderId = result.PaymentHeaderId;
                        currRow.PaymentType = result.PaymentType;
                        currRow.Reference = result.Reference;
                        currRow.TotalPaymentAmount = result.TotalPaymentAmount;
                        // Each new search starts with nothing ticked for voiding.
                        currRow.VoidPayment = false;
                        currRow.WorkOrderNumber = result.WorkOrderNumber;
                        sb.Clear();
                        sb.Append(result.WorkOrderNumber.ToString());
                    }
                    else
                    {
                        sb.Append(",");
                        sb.Append(result.WorkOrderNumber.ToString());
                    }

                }

                //datasource uses a single row but gets the work order number from the list
                if(currRow!=null)
                {   
                    // The last group is never flushed inside the loop, so it is added here.
                    // currRow is null only when no non-voided rows came back.
                    currRow.ListOfWorkOrderNumbers = sb.ToString();
                    _mSearchResults.Add(currRow);
                }

                PopulateGrid(_mSearchResults);

            }
            catch (Exception)
            {
                // Any failure while loading or merging results leaves an empty grid and list rather
                // than stale rows, and is reported.
                _mSearchResults = new BindingList<ExtAccountingPaymentListItem>();
                // Clearing DataSource empties the grid rows that were on screen.
                gvSearchResults.DataSource = null;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                    "PROCESS INVOICES", MessageBoxButtons.OK, RadMessageIcon.Error);
            }

        }

        private void txtWorkOrderNumber_TextChanging(object sender, TextChangingEventArgs e)
        {
            // Cancelling TextChanging keeps the previous text, so any edit that would leave a
            // non-number in the box is refused.
            e.Cancel = !IsNumber(e.NewValue);
        }
      
        private bool IsNumber(string text)
        {
            bool isNumber = true;
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    // This test is true for any text except a lone "-", which is accepted so the
                    // user can start typing a negative value.
                    if ((text.Length != 1) || (text != "-"))
                    {
                        // A trailing minus is rejected: "5-" gives false, while "-5" parses and
                        // gives true.
                        if (text.EndsWith("-"))
                        {
                            isNumber = false;
                        }

                        decimal myDecimal;
                        // Text that decimal.TryParse cannot read gives false, for example "abc".
                        // Null or empty text skips all checks and counts as a number, so the box
                        // can be cleared.
                        if (!decimal.TryParse(text, out myDecimal))
                        {
                            isNumber = false;
                        }
                    }
                }
            }
            catch
            {
                isNumber = false;
            }

            return isNumber;
        }

        private void FrmProcessInvoices_Shown(object sender, EventArgs e)
        {
            // Focus is set on Shown rather than Load because the controls are visible and can take
            // focus only then.
            dtPaymentDateStart.Focus();
        }

        private void btnVoidPayments_Click(object sender, EventArgs e)
        {
            //see if any are marked to void
            bool foundIt = false;
            // Scans the bound list for a ticked row. A null list, before any search, counts as no
            // selection.
            if (_mSearchResults != null)
            {
                foreach (ExtAccountingPaymentListItem item in _mSearchResults)
                {
                    if (item.VoidPayment)
                    {
                        foundIt = true;
                        break;
                    }
                }
            }

            if (!foundIt)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "No payment transactions are selected.  Please select a transaction and then press Void Payment.",
                    "NO SELECTION", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            //confirm intent
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            // Answering No stops here, and the ticks stay on the rows.
            if (RadMessageBox.Show("Are you sure you want to void the selected payments?", "CONFIRMATION",
                MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
            {
                return;
            }
            
            //get the items to void
            List<AccountingVoidPaymentItem> lstToVoid = new List<AccountingVoidPaymentItem>();
            foreach (ExtAccountingPaymentListItem item in _mSearchResults)
            {
                if (item.VoidPayment)
                {
                    // Only the header id and the data version read at search time are sent for
                    // each ticked row.
                    AccountingVoidPaymentItem itemToVoid = new AccountingVoidPaymentItem()
                    {
                        DataVersion = item.DataVersion,
                        PaymentHeaderId = item.PaymentHeaderId
                    };
                    lstToVoid.Add(itemToVoid);
                }
            }
            var state = _mAccData.VoidPayments(lstToVoid.ToArray());
            // A null result from the service is treated the same as a failed save.
            if (state != null && state.IsSaveSuccessful)
            {
                // On success the search is re-run with the same filters. The voided payments drop
                // out because DoSearch skips voided rows.
                ClearForm();
                return;
            }

            //an error occured
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            RadMessageBox.Show("There has been an issue voiding the payments.  Please try again or contact your administator.", "SAVE ERROR",
                MessageBoxButtons.OK, RadMessageIcon.Error);
        }

        private void ClearForm()
        {
            // The list is replaced before DoSearch builds a new one, so the void handler never
            // sees the old ticks if the search fails.
            _mSearchResults = new BindingList<ExtAccountingPaymentListItem>();
            _mSearchResults.ResetBindings();
            DoSearch();
        }

        //Close the form without saving any data
        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

}
