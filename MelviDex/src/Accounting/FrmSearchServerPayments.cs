/*
 * Runs a search-and-void screen for process server payments. The load handler opens the two
 * service clients for the signed-in user and fills the server and payment-type filters. DoSearch
 * sends the chosen filters to the server, copies each result into a grid row item and rebuilds the
 * grid. The "Void?" column of the grid is bound to ProcessPayment, and ValidateFields and the void
 * handler read that flag back from the same binding list. A dirty flag is set by edits in the grid
 * and cleared by searching, showing or clearing the form, and the search and close paths ask the
 * user before they discard checked rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using log4net;
using Telerik.WinControls;

namespace MelviDex.Accounting
{
    public class FrmSearchServerPayments : QuataVo
    {
        private List<UserProfileItem> _mProcessServerList;
        private List<PaymentTypeItem> _mPayTypes;
        /// <summary>
        /// Service client created in the load handler with the current user's credentials; the
        /// payment-type list and report definitions are fetched through it.
        /// </summary>
        private RalsaRex _mPoData;
        /// <summary>
        /// Accounting client created alongside _mPoData; DoSearch lists payments through it and the
        /// void handler sends voids through it, so both rely on the load having reached that point.
        /// </summary>
        private MbAccounting _mAccData;
        /// <summary>
        /// Raw results of the last search, kept only so DoSearch can copy them into _mGridData.
        /// </summary>
        private List<AccountingServerPaymentItem> _mResults;
        /// <summary>
        /// List the grid is bound to, rebuilt on every search; its ProcessPayment flags are the
        /// user's void choices. It stays null until the first search, which is why ValidateFields
        /// falls back to an empty sequence.
        /// </summary>
        private BindingList<ExtAccountingServerPaymentItem> _mGridData;
        /// <summary>
        /// Report definition from the most recent GenerateReport call; each call replaces it.
        /// </summary>
        private ApplicationReportItem _mRptField;
        /// <summary>
        /// True once the user has changed a grid value; search and close ask before they discard
        /// such changes.
        /// </summary>
        private bool _mFormIsDirty;
        private static readonly ILog Logger =
                       LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private IContainer components;
        private Windows7Theme windows7Theme1;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdClose;
        private RadStatusStrip ssStatusBar;
        private RadGridView gvSearchResults;
        private RadLabelElement lblEditStatus;
        private RadGroupBox radGroupBox1;
        private MbguiDropDownList ddlProcessServer;
        private RadLabel radLabel1;
        private RadButton btnSearch;
        private RadLabel radLabel4;
        private MbguiDateTimeUc dtEndDate;
        private RadLabel radLabel3;
        private MbguiDateTimeUc dtStartDate;
        private MbguiTextBox txtReference;
        private MbguiDropDownList ddlPaymentTypes;
        private RadLabel lblReference;
        private RadLabel radLabel5;
        private RadPanel radPanel2;
        private RadButton btnVoidServerPayment;
        private ErrorProvider errorProvider1;

        public FrmSearchServerPayments()
        {
            InitializeComponent();
            // The designer leaves the "Modified" label visible; hiding it here matches the clean
            // state the form starts in.
            lblEditStatus.Visibility = ElementVisibility.Hidden;
            // Ctrl+Q triggers the Close button, and the tooltip is overwritten to show that
            // shortcut.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
        }

        private void FrmServerPaymentsLoad(object sender, EventArgs e)
        {
            // With no signed-in user there are no credentials to build the service clients, so the
            // form closes at once.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            // Replaces the global localization provider for Telerik message boxes, so this affects
            // every RadMessageBox shown later in the application.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                new PSClasses.MbCustomProvider();
            // Overrides the designer setting of false for the server list.
            ddlProcessServer.LimitToText = true;
            gvSearchResults.AllowDeleteRow = false;
            gvSearchResults.AllowAddNewRow = false;

            try
            {
                _mPoData = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                  MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                _mAccData = new MbAccounting(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                  MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                _mProcessServerList = _mPoData.ListProcessServers(MbApplication.MLocalCache);
                if (_mProcessServerList != null)
                {
                    ddlProcessServer.DataSource = null;
                    ddlProcessServer.DisplayMember = "Name";
                    ddlProcessServer.ValueMember = "UserProfileId";
                    // Only active servers, sorted by Name, are offered; the full list stays in
                    // _mProcessServerList.
                    ddlProcessServer.DataSource =
                        _mProcessServerList.Where(s => s.IsActive == true).OrderBy(s => s.Name);
                    // No server is preselected, so DoSearch leaves the server filter null until
                    // the user picks one.
                    ddlProcessServer.SelectedIndex = -1;
                }

                _mPayTypes = _mPoData.ListPaymentTypes();
                if (_mPayTypes != null)
                {
                    ddlPaymentTypes.DataSource = null;
                    ddlPaymentTypes.DisplayMember = "PaymentName";
                    ddlPaymentTypes.ValueMember = "PaymentTypeId";
                    // Types are ordered by SortOrder, and index 0 preselects the first of them, so
                    // a payment-type filter is set whenever the list has items.
                    ddlPaymentTypes.DataSource = _mPayTypes.OrderBy(s => s.SortOrder);
                    ddlPaymentTypes.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                                   "PROCESS INVOICES", MessageBoxButtons.OK, RadMessageIcon.Error);
                // Setting DialogResult on a form shown with ShowDialog closes it, so a failed
                // connection ends the dialog after the message.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void TxtGenericKeyPress(object sender, KeyPressEventArgs e)
        {
            // The sender is expected to be the text element inside a RadDropDownList, and three
            // Parent steps reach the list element. Any other sender gives null here, and the key
            // passes through unchanged.
            RadDropDownTextBoxElement txt = sender as RadDropDownTextBoxElement;
            RadDropDownListElement ddl = (RadDropDownListElement)txt?.Parent.Parent.Parent;

            // backspace clears the text; any other char is rejected if no item matches
            if (ddl != null)
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    // Example: the box holds "Sm" and the user types 'i', so "Smi" is searched. If
                    // no item starts with it, FindString returns -1 and the key is swallowed.
                    var lookfor = txt.Text + e.KeyChar;
                    if (ddl.FindString(lookfor) == -1)
                        e.Handled = true;
                }
                else
                {
                    txt.Text = "";
                }
            }
        }

        /// <summary>
        /// Rebuilds every column on each call. The DataSource is set to null before the new list is
        /// bound so the grid drops the old binding. Only the checkbox column is editable; every
        /// other column is read-only.
        /// </summary>
        private void PopulateGrid(BindingList<ExtAccountingServerPaymentItem> lstSr)
        {
            gvSearchResults.AutoGenerateColumns = false;
            gvSearchResults.Columns.Clear();

            gvSearchResults.DataSource = null;
            gvSearchResults.DataSource = lstSr;

            // Binds to ProcessPayment; checking a box raises the grid's ValueChanged event, which
            // marks the form dirty.
            var cb1 = new GridViewCheckBoxColumn();
            cb1.Name = "Pay";
            cb1.HeaderText = "Void?";
            cb1.FieldName = "ProcessPayment";
            cb1.Width = 70;
            gvSearchResults.Columns.Add(cb1);

            var pt = new GridViewTextBoxColumn();
            pt.Name = "PaymentType";
            pt.HeaderText = "Payment Type";
            pt.FieldName = "PaymentTitle";
            pt.MaxLength = 150;
            pt.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            pt.Width = 140;
            pt.ReadOnly = true;
            gvSearchResults.Columns.Add(pt);

            var pd = new GridViewDateTimeColumn();
            pd.Name = "PaymentDateAsDate";
            pd.HeaderText = "Payment Date";
            pd.FieldName = "PaymentDateAsDate";
            pd.Format = DateTimePickerFormat.Custom;
            pd.FormatString = "{0:MM-dd-yyyy}";
            pd.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            pd.Width = 100;
            pd.ReadOnly = true;
            pd.WrapText = true;
            gvSearchResults.Columns.Add(pd);

            var ps = new GridViewTextBoxColumn();
            ps.Name = "ProcessServer";
            ps.HeaderText = "Process Server";
            ps.FieldName = "ProcessServer";
            ps.MaxLength = 20;
            ps.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            ps.Width = 150;
            ps.ReadOnly = true;
            gvSearchResults.Columns.Add(ps);

            // The Minimum and Maximum values apply to the column's editor; the column is
            // read-only, so users only see the values with two decimals.
            var ta = new GridViewDecimalColumn();
            ta.Name = "TotalAmount";
            ta.HeaderText = "Total";
            ta.FieldName = "TotalAmount";
            ta.DecimalPlaces = 2;
            ta.ShowUpDownButtons = false;
            ta.Maximum = 9999;
            ta.Minimum = 0;
            ta.Width = 60;
            ta.ReadOnly = true;
            gvSearchResults.Columns.Add(ta);

            var m = new GridViewDecimalColumn();
            m.Name = "MileageForPeriod";
            m.HeaderText = "Mileage";
            m.FieldName = "MileageForPeriod";
            m.DecimalPlaces = 2;
            m.ShowUpDownButtons = false;
            m.Maximum = 9999;
            m.Minimum = 0;
            m.Width = 60;
            m.ReadOnly = true;
            m.WrapText = true;
            gvSearchResults.Columns.Add(m);

            var me = new GridViewTextBoxColumn();
            me.Name = "Memo";
            me.HeaderText = "Memo";
            me.FieldName = "Memo";
            me.MaxLength = 255;
            me.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            me.Width = 180;
            me.ReadOnly = true;
            gvSearchResults.Columns.Add(me);

            // Button column whose every cell shows the fixed text; a click raises
            // CommandCellClick, which prints the report for that row.
            var b1 = new GridViewCommandColumn
            {
                Name = "btnPrintReport",
                UseDefaultText = true,
                DefaultText = "Paid Server Report",
                FieldName = "ServerPaymentHeaderId",
                HeaderText = "",
                Width = 110
            };
            gvSearchResults.Columns.Add(b1);

            // The descending payment-date sort is added only when the grid has none, so repeated
            // searches do not stack duplicate descriptors.
            if (gvSearchResults.SortDescriptors != null && gvSearchResults.SortDescriptors.Count == 0)
            {
                var sd = new SortDescriptor { PropertyName = "PaymentDateAsDate", Direction = ListSortDirection.Descending };
                gvSearchResults.SortDescriptors.Add(sd);
            }
        }

        private void gvSearchResults_CommandCellClick(object sender, EventArgs e)
        {
            // Uses the grid's current row rather than the event arguments. The row must be bound
            // to an ExtAccountingServerPaymentItem, or nothing happens.
            var s = gvSearchResults.CurrentRow.DataBoundItem as ExtAccountingServerPaymentItem;
            if (s != null)
            {
                GenerateReport(s.ServerPaymentHeaderId, s.ProcessServerId);
            }
        }

        /// <summary>
        /// Looks up the report definition by name, builds a PDF run configuration with six string
        /// parameters and shows it in a modal viewer. Lookup failures and viewer failures are each
        /// reported to the user and logged, and nothing propagates to the caller.
        /// </summary>
        private void GenerateReport(int nServerPaymentHeaderId, int nProcessServerId)
        {
            const string sReportName = "PAIDSERVERBOTH";
            try
            {
                // The definition is fetched again on each click, so a change on the server takes
                // effect without reopening the form.
                _mRptField = _mPoData.GetApplicationReport(sReportName);
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The Paid Process Server report is not configured on the server.  Please contact your administrator.", "REPORT NOT CONFIGURED",
                               MessageBoxButtons.OK, RadMessageIcon.Error);
                Logger.Error(MbUtility.Logit("FORMLOAD", this.GetType().FullName + ": Paid Process Server report is not configured on the server. [" +
                                             ex.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                return;
            }

            var c = new MBReportRunConfiguration
            {
                ReportFormat = MBFormatType.Pdf
            };

            // ReportAppId is nullable; when it is null, ReportId keeps the configuration's
            // default.
            if (_mRptField.ReportAppId != null)
            {
                c.ReportId = (int)_mRptField.ReportAppId;
            }
            var lstParams = new List<MBReportParameter>();
            // true.ToString() yields "True", while bForPrint below is passed as the literal
            // "false".
            var mp1 = new MBReportParameter
            {
                ParameterName = "bShowTotals",
                ParameterValues = new[] { true.ToString() }
            };
            lstParams.Add(mp1);

            mp1 = new MBReportParameter
            {
                ParameterName = "process_server_id",
                ParameterValues = new[] { nProcessServerId.ToString() }
            };
            lstParams.Add(mp1);

            mp1 = new MBReportParameter
            {
                ParameterName = "server_payment_header_id",
                ParameterValues = new[] { nServerPaymentHeaderId.ToString() }
            };
            lstParams.Add(mp1);

            mp1 = new MBReportParameter
            {
                ParameterName = "security_client_id",
                ParameterValues = new[] { MbApplication.MUser.SecurityClientId.ToString() }
            };
            lstParams.Add(mp1);

            mp1 = new MBReportParameter
            {
                ParameterName = "bForPrint",
                ParameterValues = new[] { "false" }
            };
            lstParams.Add(mp1);

            // Sends the client's local date and time, in the current culture's short formats,
            // joined by one space.
            mp1 = new MBReportParameter
            {
                ParameterName = "dtLocal",
                ParameterValues = new[] { DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() }
            };
            lstParams.Add(mp1);

            // attach the parameters to the configuration
            c.ReportParameters = lstParams.ToArray();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The viewer is shown modally and disposed when it closes, because of the using
                // block.
                using (PDFReportViewer.FrmPdfViewer f = new PDFReportViewer.FrmPdfViewer(c, false))
                {
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The Paid Process Server report encountered a server error.  Please try again or contact your administrator.", "REPORT ERROR",
                               MessageBoxButtons.OK, RadMessageIcon.Error);
                Logger.Error(MbUtility.Logit("PAIDINVOICE", this.GetType().FullName + ": Paid Process Server report error on the server. [" +
                                             ex.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                // Runs on success and on failure, so the wait cursor never stays on after the
                // viewer closes or throws.
                Cursor.Current = Cursors.Default;
            }
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            // Answering No keeps the user's checked rows and skips the search. Answering Yes
            // discards them, because DoSearch rebuilds the list.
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

        /// <summary>
        /// Gathers the filters, calls ListServerPayments and turns each result into a grid item,
        /// newest PaymentDate first. It then binds the list through PopulateGrid. Any exception,
        /// from the call or from the binding, leaves an empty list and an unbound grid.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                DateTime? dtStart = dtStartDate.CalendarDate;
                DateTime? dtEnd = dtEndDate.CalendarDate;
                // Each filter stays null when nothing is chosen. A blank or whitespace-only
                // reference is also sent as null.
                int? nPayType = null;
                int? nSvr = null;
                if (ddlPaymentTypes.SelectedIndex >= 0)
                {
                    // The selected item is read through DataBoundItem, so the id comes from the
                    // bound PaymentTypeItem rather than from the displayed text.
                    var pi = ddlPaymentTypes.Items[ddlPaymentTypes.SelectedIndex].DataBoundItem as PaymentTypeItem;
                    if (pi != null)
                        nPayType = pi.PaymentTypeId;
                }
                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    var ui = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    if (ui != null)
                        nSvr = ui.UserProfileId;
                }
                string sRef = null;
                if (!string.IsNullOrWhiteSpace(txtReference.Text))
                {
                    sRef = txtReference.Text;
                }
                _mResults = _mAccData.ListServerPayments(dtStart, dtEnd, nSvr, nPayType, sRef);

                _mGridData = new BindingList<ExtAccountingServerPaymentItem>();
                if (_mResults != null)
                {
                    foreach (var jItem in _mResults.OrderByDescending(s => s.PaymentDate))
                    {
                        // ProcessPayment is not set here, so every new row starts with the
                        // property's default and no row is marked for voiding.
                        var extj = new ExtAccountingServerPaymentItem
                        {
                            DataVersion = jItem.DataVersion,
                            Memo = jItem.Memo,
                            MileageForPeriod = jItem.MileageForPeriod,
                            MileageRate = jItem.MileageRate,
                            PaymentDate = jItem.PaymentDate
                        };
                        // PaymentDate is converted for the date column. If the conversion throws,
                        // that row gets a null date, the search continues and the raw PaymentDate
                        // is kept.
                        try
                        {
                            extj.PaymentDateAsDate = Convert.ToDateTime(jItem.PaymentDate);
                        }
                        catch
                        {
                            extj.PaymentDateAsDate = null;
                        }
                        extj.PaymentName = jItem.PaymentName;
                        extj.ProcessServer = jItem.ProcessServer;
                        extj.ProcessServerId = jItem.ProcessServerId;
                        extj.ReferenceNumber = jItem.ReferenceNumber;
                        extj.ServerPaymentHeaderId = jItem.ServerPaymentHeaderId;
                        extj.TotalAmount = jItem.TotalAmount;

                        _mGridData.Add(extj);
                    }
                }
                PopulateGrid(_mGridData);
            }
            catch (Exception)
            {
                // On any failure the grid and its list are left empty and a message is shown.
                _mGridData = new BindingList<ExtAccountingServerPaymentItem>();
                gvSearchResults.DataSource = null;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Cannot connect to server to retrieve payments.  Please try again later or contact your administrator.",
                                   "SEARCH FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            // Runs after both success and failure, because a fresh result set holds no unsaved
            // choices.
            MarkFormClean();
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Closing through the button still passes through FrmServerPaymentsFormClosing, which
            // asks first when rows are checked.
            DialogResult = DialogResult.OK;
        }

        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        private void MarkFormAsDirty()
        {
            // Edits count only while the grid is editable; with a read-only grid the flag and
            // label stay unchanged.
            if (!gvSearchResults.ReadOnly)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        private void FrmServerPaymentsFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                if (RadMessageBox.Show("Payments have been marked for processing.  Do you want to lose your changes?",
                                   "Void Payments", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                {
                    // Cancelling the event keeps the form open with its checked rows intact.
                    e.Cancel = true;
                }
            }
        }

        private void FrmServerPayments_Shown(object sender, EventArgs e)
        {
            ddlProcessServer.Focus();
            // Resets the flag so the form opens without the Modified marker.
            MarkFormClean();
        }

        private void ddlPaymentTypes_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // The reference label and the maximum length follow the chosen type. Example: with
            // ReferenceSize 10, a 14-character entry is cut to its first 10 characters before
            // MaxLength is lowered to 10.
            var p = ddlPaymentTypes.Items[e.Position].DataBoundItem as PaymentTypeItem;
            if (p != null)
            {
                lblReference.Text = p.ReferenceLabel;
                if (!string.IsNullOrWhiteSpace(txtReference.Text) && txtReference.Text.Length > p.ReferenceSize)
                {
                    txtReference.Text = txtReference.Text.Substring(0, p.ReferenceSize);
                }
                txtReference.MaxLength = p.ReferenceSize;
            }
        }

        private void gvSearchResults_ValueChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();
        }

        private void ClearForm()
        {
            // ResetBindings tells the bound grid to refresh after the list is emptied. The server
            // and payment-type selections are kept, and only the dates and the reference are
            // cleared.
            _mGridData.Clear();
            _mGridData.ResetBindings();
            dtStartDate.CalendarDate = null;
            dtEndDate.CalendarDate = null;
            txtReference.Text = string.Empty;
            MarkFormClean();
        }

        /// <summary>
        /// The only rule is that at least one row must be checked; the loop stops at the first
        /// checked row. When the message builder holds any text, it is shown and false is returned.
        /// </summary>
        private bool ValidateFields()
        {
            var sb = new System.Text.StringBuilder();

            var bSelected = false;
            foreach (var ci in _mGridData ?? Enumerable.Empty<ExtAccountingServerPaymentItem>())
            {
                if (ci.ProcessPayment)
                {
                    bSelected = true;
                    break;
                }
            }
            if (!bSelected)
            {
                sb.AppendLine("There are no payments selected to void.  Please select one or more payments.");
            }

            if (sb.Length > 0)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(sb.ToString(), "VALIDATION ERRORS", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }
            return true;
        }

        private void btnVoidServerPayment_Click(object sender, EventArgs e)
        {
            if (ValidateFields())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                if (RadMessageBox.Show("Are you sure you want to void the selected process server payments?",
                                   "CONFIRM", MessageBoxButtons.YesNo, RadMessageIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Each checked row sends its header id and the DataVersion read at search time.
                // This lets the server report SaveDataVersionError when the payment has changed
                // since the search.
                var lst = new List<AccountingServerVoidPaymentItem>();

                foreach (var ci in _mGridData)
                {
                    if (ci.ProcessPayment)
                    {
                        var ci2 = new AccountingServerVoidPaymentItem
                        {
                            ServerPaymentHeaderId = ci.ServerPaymentHeaderId,
                            DataVersion = ci.DataVersion
                        };
                        lst.Add(ci2);
                    }
                }

                var s = _mAccData.VoidServerPayments(lst.ToArray());
                // On failure the grid and its checks are left as they are, and only the message
                // differs by error code.
                if (!s.IsSaveSuccessful)
                {
                    //failed
                    if (s.ErrorCode == ProcessOrganizerErrorCode.SaveDataVersionError)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The save was not successful.  One of the selected work orders has changed.  Please search again to get the latest changes.",
                                           "DATA CHANGED",
                                           MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The save was not successful.  Please search again to get the latest changes.", "SAVE FAILED",
                                           MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                    return;
                }
                // After a successful void the results are cleared rather than refreshed, so the
                // user must search again to see the current state.
                ClearForm();
            }
        }

        private void gvSearchResults_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns errorProvider1, before the base form
            // disposes its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load, Shown and FormClosing events, the grid's
        /// ValueChanged and CommandCellClick events and both button clicks. WinForms docks controls
        /// in reverse order of addition, so the grid, added first with Fill, gets the space left
        /// between the top filters and command bar and the bottom panel and status strip.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            windows7Theme1 = new Windows7Theme();
            radCommandBar1 = new RadCommandBar();
            commandBarRowElement1 = new CommandBarRowElement();
            commandBarStripElement1 = new CommandBarStripElement();
            cmdClose = new CommandBarButton();
            ssStatusBar = new RadStatusStrip();
            lblEditStatus = new RadLabelElement();
            gvSearchResults = new RadGridView();
            radGroupBox1 = new RadGroupBox();
            radLabel1 = new RadLabel();
            radLabel4 = new RadLabel();
            dtStartDate = new MbguiDateTimeUc();
            ddlProcessServer = new MbguiDropDownList();
            radLabel3 = new RadLabel();
            txtReference = new MbguiTextBox();
            dtEndDate = new MbguiDateTimeUc();
            btnSearch = new RadButton();
            lblReference = new RadLabel();
            ddlPaymentTypes = new MbguiDropDownList();
            radLabel5 = new RadLabel();
            radPanel2 = new RadPanel();
            btnVoidServerPayment = new RadButton();
            errorProvider1 = new ErrorProvider(components);
            ((ISupportInitialize)radCommandBar1).BeginInit();
            ((ISupportInitialize)ssStatusBar).BeginInit();
            ((ISupportInitialize)gvSearchResults).BeginInit();
            ((ISupportInitialize)gvSearchResults.MasterTemplate).BeginInit();
            ((ISupportInitialize)radGroupBox1).BeginInit();
            radGroupBox1.SuspendLayout();
            ((ISupportInitialize)radLabel1).BeginInit();
            ((ISupportInitialize)radLabel4).BeginInit();
            ((ISupportInitialize)ddlProcessServer).BeginInit();
            ((ISupportInitialize)radLabel3).BeginInit();
            ((ISupportInitialize)txtReference).BeginInit();
            ((ISupportInitialize)btnSearch).BeginInit();
            ((ISupportInitialize)lblReference).BeginInit();
            ((ISupportInitialize)ddlPaymentTypes).BeginInit();
            ((ISupportInitialize)radLabel5).BeginInit();
            ((ISupportInitialize)radPanel2).BeginInit();
            radPanel2.SuspendLayout();
            ((ISupportInitialize)btnVoidServerPayment).BeginInit();
            ((ISupportInitialize)errorProvider1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // radCommandBar1
            // 
            radCommandBar1.Dock = DockStyle.Top;
            radCommandBar1.Location = new System.Drawing.Point(0, 0);
            radCommandBar1.Name = "radCommandBar1";
            radCommandBar1.Rows.AddRange(new CommandBarRowElement[] { commandBarRowElement1 });
            radCommandBar1.Size = new System.Drawing.Size(900, 30);
            radCommandBar1.TabIndex = 0;
            radCommandBar1.Text = "Court Maintenance";
            radCommandBar1.ThemeName = "Windows7";
            // 
            // commandBarRowElement1
            // 
            commandBarRowElement1.DisplayName = null;
            commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            commandBarRowElement1.Strips.AddRange(new CommandBarStripElement[] { commandBarStripElement1 });
            // 
            // commandBarStripElement1
            // 
            commandBarStripElement1.DisplayName = "Client Menu";
            commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] { cmdClose });
            commandBarStripElement1.Name = "commandBarStripElement1";
            commandBarStripElement1.Text = "";
            // 
            // cmdClose
            // 
            cmdClose.AccessibleDescription = "Close Form";
            cmdClose.AccessibleName = "Close Form";
            cmdClose.DisplayName = "Close Form";
            cmdClose.DrawText = true;
            cmdClose.Image = Properties.Resources.GoToPrevious;
            cmdClose.Name = "cmdClose";
            cmdClose.Text = "Close Form";
            cmdClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdClose.ToolTipText = "Close the form";
            cmdClose.Visibility = ElementVisibility.Visible;
            cmdClose.Click += CmdCloseClick;
            // 
            // ssStatusBar
            // 
            ssStatusBar.Items.AddRange(new RadItem[] { lblEditStatus });
            ssStatusBar.Location = new System.Drawing.Point(0, 581);
            ssStatusBar.Name = "ssStatusBar";
            ssStatusBar.Size = new System.Drawing.Size(900, 24);
            ssStatusBar.TabIndex = 3;
            ssStatusBar.Text = "radStatusStrip1";
            // 
            // lblEditStatus
            // 
            lblEditStatus.AccessibleDescription = "Modified";
            lblEditStatus.AccessibleName = "Modified";
            lblEditStatus.Image = Properties.Resources.WarningHS;
            lblEditStatus.Name = "lblEditStatus";
            ssStatusBar.SetSpring(lblEditStatus, false);
            lblEditStatus.Text = "Modified";
            lblEditStatus.TextImageRelation = TextImageRelation.ImageBeforeText;
            lblEditStatus.TextWrap = true;
            lblEditStatus.Visibility = ElementVisibility.Visible;
            // 
            // gvSearchResults
            // 
            gvSearchResults.AutoSizeRows = true;
            gvSearchResults.Dock = DockStyle.Fill;
            gvSearchResults.EnableHotTracking = false;
            gvSearchResults.Location = new System.Drawing.Point(0, 140);
            gvSearchResults.MasterTemplate.AllowAddNewRow = false;
            gvSearchResults.MasterTemplate.AllowCellContextMenu = false;
            gvSearchResults.MasterTemplate.AllowColumnChooser = false;
            gvSearchResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
            gvSearchResults.MasterTemplate.AllowDeleteRow = false;
            gvSearchResults.MasterTemplate.AllowDragToGroup = false;
            gvSearchResults.MasterTemplate.AutoGenerateColumns = false;
            gvSearchResults.MasterTemplate.EnableAlternatingRowColor = true;
            gvSearchResults.MasterTemplate.EnableGrouping = false;
            gvSearchResults.MasterTemplate.SelectionMode = GridViewSelectionMode.CellSelect;
            gvSearchResults.MasterTemplate.ShowFilteringRow = false;
            gvSearchResults.Name = "gvSearchResults";
            gvSearchResults.Padding = new Padding(0, 0, 0, 1);
            gvSearchResults.ShowGroupPanel = false;
            gvSearchResults.Size = new System.Drawing.Size(900, 386);
            gvSearchResults.TabIndex = 0;
            gvSearchResults.ThemeName = "Windows7";
            gvSearchResults.ValueChanged += gvSearchResults_ValueChanged;
            gvSearchResults.CommandCellClick += new CommandCellClickEventHandler(gvSearchResults_CommandCellClick);
            gvSearchResults.Click += gvSearchResults_Click;
            // 
            // radGroupBox1
            // 
            radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            radGroupBox1.Controls.Add(radLabel1);
            radGroupBox1.Controls.Add(radLabel4);
            radGroupBox1.Controls.Add(dtStartDate);
            radGroupBox1.Controls.Add(ddlProcessServer);
            radGroupBox1.Controls.Add(radLabel3);
            radGroupBox1.Controls.Add(txtReference);
            radGroupBox1.Controls.Add(dtEndDate);
            radGroupBox1.Controls.Add(btnSearch);
            radGroupBox1.Controls.Add(lblReference);
            radGroupBox1.Controls.Add(ddlPaymentTypes);
            radGroupBox1.Controls.Add(radLabel5);
            radGroupBox1.Dock = DockStyle.Top;
            radGroupBox1.HeaderText = "Filters";
            radGroupBox1.Location = new System.Drawing.Point(0, 30);
            radGroupBox1.Name = "radGroupBox1";
            radGroupBox1.Size = new System.Drawing.Size(900, 110);
            radGroupBox1.TabIndex = 4;
            radGroupBox1.Text = "Filters";
            radGroupBox1.ThemeName = "Windows7";
            // 
            // radLabel1
            // 
            radLabel1.BackColor = System.Drawing.Color.Transparent;
            radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            radLabel1.Location = new System.Drawing.Point(13, 21);
            radLabel1.Name = "radLabel1";
            radLabel1.Size = new System.Drawing.Size(87, 16);
            radLabel1.TabIndex = 5;
            radLabel1.Text = "Process Server:";
            radLabel1.ThemeName = "Windows7";
            // 
            // radLabel4
            // 
            radLabel4.BackColor = System.Drawing.Color.Transparent;
            radLabel4.Location = new System.Drawing.Point(677, 61);
            radLabel4.Name = "radLabel4";
            radLabel4.Size = new System.Drawing.Size(56, 16);
            radLabel4.TabIndex = 11;
            radLabel4.Text = "End Date:";
            radLabel4.ThemeName = "Windows7";
            // 
            // dtStartDate
            // 
            dtStartDate.CalendarDate = null;
            dtStartDate.Location = new System.Drawing.Point(677, 38);
            dtStartDate.Margin = new Padding(0);
            dtStartDate.Name = "dtStartDate";
            dtStartDate.Size = new System.Drawing.Size(114, 20);
            dtStartDate.TabIndex = 6;
            dtStartDate.ThemeName = "Windows7";
            // 
            // ddlProcessServer
            // 
            ddlProcessServer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddlProcessServer.LimitToText = false;
            ddlProcessServer.Location = new System.Drawing.Point(13, 38);
            ddlProcessServer.Name = "ddlProcessServer";
            ddlProcessServer.Size = new System.Drawing.Size(311, 20);
            ddlProcessServer.TabIndex = 3;
            ddlProcessServer.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            radLabel3.BackColor = System.Drawing.Color.Transparent;
            radLabel3.Location = new System.Drawing.Point(677, 21);
            radLabel3.Name = "radLabel3";
            radLabel3.Size = new System.Drawing.Size(60, 16);
            radLabel3.TabIndex = 8;
            radLabel3.Text = "Start Date:";
            radLabel3.ThemeName = "Windows7";
            // 
            // txtReference
            // 
            txtReference.Format = default(MbguiTextBox.FormatTypes);
            txtReference.Location = new System.Drawing.Point(499, 38);
            txtReference.MaxLength = 20;
            txtReference.Name = "txtReference";
            txtReference.RootElement.UseDefaultDisabledPaint = false;
            txtReference.Size = new System.Drawing.Size(170, 20);
            txtReference.TabIndex = 2;
            txtReference.ThemeName = "Windows7";
            // 
            // dtEndDate
            // 
            dtEndDate.CalendarDate = null;
            dtEndDate.Location = new System.Drawing.Point(677, 78);
            dtEndDate.Margin = new Padding(0);
            dtEndDate.Name = "dtEndDate";
            dtEndDate.Size = new System.Drawing.Size(114, 20);
            dtEndDate.TabIndex = 7;
            dtEndDate.ThemeName = "Windows7";
            // 
            // btnSearch
            // 
            btnSearch.Image = Properties.Resources.FindHS;
            btnSearch.Location = new System.Drawing.Point(800, 53);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(95, 24);
            btnSearch.TabIndex = 8;
            btnSearch.Text = "&Search";
            btnSearch.ThemeName = "Windows7";
            btnSearch.Click += BtnSearchClick;
            // 
            // lblReference
            // 
            lblReference.AutoSize = false;
            lblReference.Location = new System.Drawing.Point(499, 21);
            lblReference.Name = "lblReference";
            lblReference.Size = new System.Drawing.Size(170, 16);
            lblReference.TabIndex = 10;
            lblReference.Text = "Reference #";
            lblReference.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            lblReference.ThemeName = "Windows7";
            // 
            // ddlPaymentTypes
            // 
            ddlPaymentTypes.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddlPaymentTypes.DropDownStyle = RadDropDownStyle.DropDownList;
            ddlPaymentTypes.LimitToText = false;
            ddlPaymentTypes.Location = new System.Drawing.Point(331, 38);
            ddlPaymentTypes.Name = "ddlPaymentTypes";
            ddlPaymentTypes.Size = new System.Drawing.Size(154, 20);
            ddlPaymentTypes.TabIndex = 0;
            ddlPaymentTypes.ThemeName = "Windows7";
            ddlPaymentTypes.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(ddlPaymentTypes_SelectedIndexChanged);
            // 
            // radLabel5
            // 
            radLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            radLabel5.Location = new System.Drawing.Point(331, 21);
            radLabel5.Name = "radLabel5";
            radLabel5.Size = new System.Drawing.Size(82, 16);
            radLabel5.TabIndex = 8;
            radLabel5.Text = "Payment Type:";
            radLabel5.ThemeName = "Windows7";
            // 
            // radPanel2
            // 
            radPanel2.BackColor = System.Drawing.Color.AliceBlue;
            radPanel2.Controls.Add(btnVoidServerPayment);
            radPanel2.Dock = DockStyle.Bottom;
            radPanel2.Location = new System.Drawing.Point(0, 526);
            radPanel2.Name = "radPanel2";
            radPanel2.Size = new System.Drawing.Size(900, 55);
            radPanel2.TabIndex = 6;
            radPanel2.ThemeName = "Windows7";
            // 
            // btnVoidServerPayment
            // 
            btnVoidServerPayment.Location = new System.Drawing.Point(13, 15);
            btnVoidServerPayment.Name = "btnVoidServerPayment";
            btnVoidServerPayment.Size = new System.Drawing.Size(189, 24);
            btnVoidServerPayment.TabIndex = 0;
            btnVoidServerPayment.Text = "Void Process Server Payment";
            btnVoidServerPayment.ThemeName = "Windows7";
            btnVoidServerPayment.Click += btnVoidServerPayment_Click;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // FrmSearchServerPayments
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(900, 605);
            Controls.Add(gvSearchResults);
            Controls.Add(radPanel2);
            Controls.Add(radGroupBox1);
            Controls.Add(ssStatusBar);
            Controls.Add(radCommandBar1);
            Name = "FrmSearchServerPayments";
            RootElement.ApplyShapeToControl = true;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Search Process Server Payments";
            ThemeName = "Windows7";
            FormClosing += FrmServerPaymentsFormClosing;
            Load += FrmServerPaymentsLoad;
            Shown += FrmServerPayments_Shown;
            ((ISupportInitialize)radCommandBar1).EndInit();
            ((ISupportInitialize)ssStatusBar).EndInit();
            ((ISupportInitialize)gvSearchResults.MasterTemplate).EndInit();
            ((ISupportInitialize)gvSearchResults).EndInit();
            ((ISupportInitialize)radGroupBox1).EndInit();
            radGroupBox1.ResumeLayout(false);
            radGroupBox1.PerformLayout();
            ((ISupportInitialize)radLabel1).EndInit();
            ((ISupportInitialize)radLabel4).EndInit();
            ((ISupportInitialize)ddlProcessServer).EndInit();
            ((ISupportInitialize)radLabel3).EndInit();
            ((ISupportInitialize)txtReference).EndInit();
            ((ISupportInitialize)btnSearch).EndInit();
            ((ISupportInitialize)lblReference).EndInit();
            ((ISupportInitialize)ddlPaymentTypes).EndInit();
            ((ISupportInitialize)radLabel5).EndInit();
            ((ISupportInitialize)radPanel2).EndInit();
            radPanel2.ResumeLayout(false);
            ((ISupportInitialize)btnVoidServerPayment).EndInit();
            ((ISupportInitialize)errorProvider1).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
