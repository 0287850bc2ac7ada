/*
 * A dialog that invoices one work order in one of two modes fixed at construction: it either
 * emails the invoice and the chosen attachments through the MbAccounting service, or runs the
 * matching invoice report as a PDF in a modal viewer. On load it fetches the contact, the firm and
 * the email templates, then fills the three recipient boxes and the single-order attachment list.
 * Each invoice-option radio button refills the attachment list and, while the default-email
 * checkbox is on, swaps in that option's template. Process Invoice gathers the checked attachment
 * ids, the work order ids and the recipient text into an AccountingInvoiceQueue, which is then
 * either sent to the server or turned into report parameters.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.RichTextEditor.UI;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Color = System.Drawing.Color;

#endregion

namespace MelviDex.Accounting
{
    /// <summary>
    /// This dialog invoices one work order as a short, long or special form. Long forms also take
    /// in the related work orders found by firm number, case number or defendant.
    /// </summary>
    public class FrmInvoiceWo : QuataVo
    {
        /// <summary>
        /// The logger is keyed to the type found by reflection at class load, so each entry written
        /// from this dialog carries that type's name alongside the INVOICEFORM or ProcessInvoice
        /// tag passed to Logit.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The work order being invoiced. Its WorkOrderId, ContactId and ClientId drive the server
        /// lookups, and its CourtId, FirmNumber, CaseNumber and Defendant supply the long-form
        /// keys. It is assigned once in the constructor.
        /// </summary>
        private readonly WorkOrderItem _mWorkOrderInstance;
        /// <summary>
        /// Fetched in Load by ContactId. PopulateContactInformation reads its EmailAddresses to
        /// seed the recipient boxes.
        /// </summary>
        private LawFirmContact _mLawFirmContactInstance;
        /// <summary>
        /// Fetched in Load only when the work order has a ClientId, otherwise it stays null and
        /// only the contact's addresses are offered.
        /// </summary>
        private LawFirm _mLawFirmItemInstance;
        /// <summary>
        /// Read by all three Populate methods to set whether the attachment list is enabled, and by
        /// cmdProcessInvoice_Click to choose between sending and printing.
        /// </summary>
        private readonly bool _mEmailInvoice;
        /// <summary>
        /// Both service clients are created in Load with the signed-in user's credentials and
        /// server URI. Every later lookup, send and report search goes through one of them.
        /// </summary>
        private RalsaRex _ralsaRex;
        private MbAccounting _mbAccounting;
        /// <summary>
        /// Templates returned by PreFormatEmailMessage and picked by EmailType. The field stays
        /// null when the work order has no id or the call threw, and the option handlers then never
        /// reload a template.
        /// </summary>
        private FormattedEmail[] formattedEmails;
        /// <summary>
        /// Assigned only by PopulateLongForm, so it stays null until a long option has been
        /// switched on at least once, and each later long-form refill replaces it.
        /// </summary>
        private List<int> _mLstWorkOrderId;

        /// <summary>
        /// InitializeComponent does not assign this container, so the null check in Dispose skips
        /// it.
        /// </summary>
        private IContainer components;
        private Windows7Theme windows7Theme1;
        private RadGroupBox radGroupBox1;
        private MbguiTextBox txtEmailAttachments;
        private RadLabel radLabel4;
        private MbguiTextBox txtEmailInvoice;
        private RadLabel radLabel3;
        private MbguiTextBox txtEmailAll;
        private RadLabel radLabel2;
        private RadGroupBox gbAttachments;
        private RadListView lvAttachments;
        private MbguiRadioButton rbShortForm;
        private MbguiRadioButton rbLongFormFirmNumber;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        /// <summary>
        /// The Click handler is attached in InitializeComponent, and this is the only path that
        /// sends or prints an invoice.
        /// </summary>
        private CommandBarButton cmdProcessInvoice;
        private CommandBarSeparator commandBarSeparator1;
        private CommandBarButton cmdClose;
        private RadCommandBar cmdBarInvoice;
        private RadGroupBox gbInvoiceOptions;
        private MbguiRadioButton rbLongFormDefendantName;
        private MbguiRadioButton rbLongFormCaseNumber;
        private MbguiRadioButton rbSpecialInvoice;
        /// <summary>
        /// ToggleState On means the server template is used unchanged and the subject and message
        /// fields are read-only. Off makes both editable and sends their text with the invoice.
        /// </summary>
        private MbguiCheckBox chkCustomizeEmail;
        /// <summary>
        /// Only its plain text is sent as the replacement message, so the grey or black colouring
        /// applied in this dialog never reaches the server.
        /// </summary>
        private RadRichTextEditor txtEmailMessage;
        private MbguiTextBox txtSubject;

        /// <summary>
        /// pEmailInvoice fixes the mode for the dialog's lifetime: email through the server, or
        /// open a PDF report to print. The layout calls rely on the designer positions, so they
        /// must come after InitializeComponent.
        /// </summary>
        public FrmInvoiceWo(WorkOrderItem pWorkOrderInstance, bool pEmailInvoice)
        {
            InitializeComponent();
            _mWorkOrderInstance = pWorkOrderInstance;
            _mEmailInvoice = true;
            _mEmailInvoice = pEmailInvoice;
            // Both branches only resize the form and set Enabled flags; no control is filled with
            // data until Load runs.
            if (pEmailInvoice)
            {
                EnableEmail();
            }
            else
            {
                EnablePrint();
            }
        }

        /// <summary>
        /// The order of the steps matters: contact check, server lookups, email template, recipient
        /// addresses, then the short-form attachment list.
        /// </summary>
        private void frmInvoiceWO_Load(object sender, EventArgs e)
        {

            if (null == MbApplication.MUser)
            {
                Close();
            }
            // CurrentProvider is static, so this applies to every RadMessageBox shown afterwards
            // in the application.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new
                PSClasses.MbCustomProvider();
            // Ctrl+Q raises the Close button's Click, which cancels the dialog exactly as a mouse
            // click does. The tooltip shows the same keys.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control,
                Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            // Without a contact the dialog ends before any server call. When it is shown modally,
            // setting DialogResult closes it.
            if (!_mWorkOrderInstance.ContactId.HasValue)
            {
                //We should not be do to work orders that are not ready to invoice
                //but just in case
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The work order must be ready to invoice and be assigned a contact.  Contact information is missing.  Please check the invoice and try again.",
                    "CONTACT INFO ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                // Load returns here, so the service clients are never created and the lists stay
                // empty.
                DialogResult = DialogResult.Cancel;
                return;
            }

            try
            {
                // The services are created only for a signed-in user, and every later server call
                // depends on them.
                if (null != MbApplication.MUser)
                {
                    _ralsaRex = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                        MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);
                    _mbAccounting = new MbAccounting(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                        MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri);
                    // The contact is fetched by ContactId, which the check above has already shown
                    // to have a value.
                    _mLawFirmContactInstance = _ralsaRex.GetLawFirmContact(_mWorkOrderInstance.ContactId.Value);
                    if (_mWorkOrderInstance.ClientId.HasValue)
                    {
                        _mLawFirmItemInstance =
                            _ralsaRex.GetLawFirm(_mWorkOrderInstance.ClientId.Value, true);
                    }
                    // The lookups run last, after the contact and firm. A failure in any of these
                    // calls, including creating the clients, lands in the catch below.
                    _ralsaRex.ListLookups(MbApplication.MLocalCache);
                   
                }

            }
            catch (Exception ex)
            {
                // The log entry falls back to -1 for the client id when no user is set, then the
                // dialog is cancelled and Load stops before any list is filled.
                Logger.Error(
                    MbUtility.Logit("INVOICEFORM", $"Load Error: {ex.Message}",
                        MbApplication.MUser?.UserName, MbApplication.MUser?.SecurityClientId ?? -1));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "Connecting to server to retrieve information has failed.  Please try again or contact your administrator.",
                    "SERVER CONNECTION FAILURE", MessageBoxButtons.OK, RadMessageIcon.Error);
                DialogResult = DialogResult.Cancel;
                return;
            }


           
            // A failure here only leaves the subject and message blank, and the form keeps
            // loading.
            try
            {
                // Without a WorkOrderId no templates are requested, formattedEmails stays null,
                // and the subject and message start blank.
                if (_mWorkOrderInstance.WorkOrderId != null)
                {
                    formattedEmails =
                        _mbAccounting.PreFormatEmailMessage(_mWorkOrderInstance.WorkOrderId.Value);
                    if (formattedEmails != null)
                    {
                        // The short template is loaded first because Short Form is the initial
                        // choice.
                        var emailEmailItem = formattedEmails.FirstOrDefault(s => s.EmailType.Equals("SHORTINVOICEATTACH"));
                        // When no SHORTINVOICEATTACH template is returned, the subject and message
                        // stay blank but the other templates remain available for the long and
                        // special options.
                        if (emailEmailItem != null)
                        {
                            txtSubject.Text = emailEmailItem.Subject;
                            txtEmailMessage.Text = emailEmailItem.MessageBox;
                        }
                    }
                }
            }
            catch
            {
                //We must have stuff that needs some customization
            }
            // PopulateContactInformation reads the contact and firm fetched above, and
            // PopulateShortForm uses the RalsaRex client created there, so both must follow the
            // server block.
            PopulateContactInformation();
            PopulateShortForm();
            // The colour is applied to the selected text, so it must run after the template text
            // is loaded. Every later text change repeats these four steps.
            if (txtEmailMessage.IsReadOnly)
            {
                txtSubject.ForeColor = Color.Gray;
                txtEmailMessage.Document.Selection.SelectAll();
                txtEmailMessage.ChangeTextForeColor(Color.Gray);
                txtEmailMessage.Document.Selection.Clear();
            }
            else
            {
                txtSubject.ForeColor = Color.Black;
                txtEmailMessage.Document.Selection.SelectAll();
                txtEmailMessage.ChangeTextForeColor(Color.Black);
                txtEmailMessage.Document.Selection.Clear();
            }
        }

        /// <summary>
        /// This lists only this work order's attachments, grouped by document type, with affidavits
        /// pre-checked.
        /// </summary>
        private void PopulateShortForm()
        {
            try
            {
                // A work order without an id leaves the list untouched, so nothing is cleared and
                // no groups are built.
                if (null != _mWorkOrderInstance.WorkOrderId)
                {
                    // Each refill makes two server calls, one for this work order's attachments
                    // and one for the full list of document types, and joins them in memory by
                    // DocumentTypeId.
                    var lstBAttachments = _ralsaRex.ListAttachmentsForWorkOrder(_mWorkOrderInstance.WorkOrderId.Value);
                    var lstBDocType = _ralsaRex.ListDocumentTypes();
                    var lstOfAttach = new List<PSClasses.AttachmentWithDocumentType>();
                    foreach (var aItm in lstBAttachments)
                    {
                        var x = new PSClasses.AttachmentWithDocumentType
                        {
                            OAttach = aItm
                        };
                        // SingleOrDefault throws if two document types share an id, and the catch
                        // then empties the list. An unknown type yields null, and that attachment
                        // is listed but not pre-checked.
                        var y = lstBDocType.SingleOrDefault(s => s.DocumentTypeId == aItm.DocumentTypeId);
                        x.ODocType = y;
                        lstOfAttach.Add(x);
                    }
                    // Groups are cleared along with the items because every refill adds its own
                    // groups from scratch.
                    lvAttachments.Items.Clear();
                    lvAttachments.Groups.Clear();
                    // In print mode the list is rebuilt but stays disabled, matching EnablePrint,
                    // so a refill never makes it clickable.
                    lvAttachments.Enabled = _mEmailInvoice;
                    string strPreviousDocType = null;
                    ListViewDataItemGroup aGroup = null;
                    // The sort by DocumentType is what makes the grouping below work. A new group
                    // starts whenever the type changes, so unsorted input would give one group per
                    // run of equal types instead of one group per type.
                    foreach (var aWorkOrderAttachItem in lstOfAttach.OrderBy(s=>s.DocumentType))
                    {
                        // The null test makes the first item always open a group. Equals compares
                        // ordinally, so two type names differing only in case open separate
                        // groups.
                        if (null == strPreviousDocType || !strPreviousDocType.Equals(aWorkOrderAttachItem.DocumentType))
                        {
                            aGroup = new ListViewDataItemGroup(aWorkOrderAttachItem.DocumentType);
                            strPreviousDocType = aWorkOrderAttachItem.DocumentType;
                            lvAttachments.Groups.Add(aGroup);
                        }
                        // Text and Value both hold the title, while Tag keeps the whole wrapper.
                        // GetListOfAttachmentIds later reads the id back from that Tag.
                        var typedItm = new ListViewDataItem
                        {
                            Text = aWorkOrderAttachItem.Title,
                            Value = aWorkOrderAttachItem.Title,
                            Group = aGroup,
                            Tag = aWorkOrderAttachItem
                        };
                        // Affidavits start checked, so by default they go along with the invoice.
                        if (null != aWorkOrderAttachItem.ODocType 
                            && aWorkOrderAttachItem.ODocType.IsAffidavit)
                        {
                            typedItm.CheckState = ToggleState.On;
                        }
                        lvAttachments.Items.Add(typedItm);
                    }
                }
            }
            catch (Exception ex)
            {
                // The list is emptied on failure so that a partly built selection is never sent
                // with the invoice.
                lvAttachments.Items.Clear();
                lvAttachments.Groups.Clear();
                Logger.Error(
                    MbUtility.Logit("INVOICEFORM", $"PopulateShortForm Error: {ex.Message}",
                        MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                // The dialog stays open with an empty list after this message, and the user can
                // pick another option or close.
                RadMessageBox.Show(
                    "Error processing short form invoice.  Please contact the administrator or try again.",
                    "ERROR PROCESSING SHORT FORM", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        /// <summary>
        /// This lists the attachments of all work orders related by the chosen key and stores their
        /// ids for invoicing.
        /// </summary>
        private void PopulateLongForm()
        {
            try
            {
                // The firm number is the default key. A case-number or defendant option replaces
                // both the key and the value that is looked up with the CourtId.
                var strCaseType = "FIRMNUMBER";
                // CourtId is passed unchanged for all three keys; only the key name and the value
                // it is matched against change.
                var nCourtId = _mWorkOrderInstance.CourtId;
                var strCaseNumber = _mWorkOrderInstance.FirmNumber;
                if (rbLongFormCaseNumber.ToggleState == ToggleState.On)
                {
                    strCaseType = "CASENUMBER";
                    strCaseNumber = _mWorkOrderInstance.CaseNumber;
                }
                if (rbLongFormDefendantName.ToggleState == ToggleState.On)
                {
                    strCaseType = "DEFENDANT";
                    strCaseNumber = _mWorkOrderInstance.Defendant;
                }
                // Without a WorkOrderId nothing is fetched, _mLstWorkOrderId keeps its previous
                // value, and the list keeps its old items, being marked empty only if it had none.
                if (null != _mWorkOrderInstance.WorkOrderId)
                {
                    // The current work order's id goes along with the key. Each returned row
                    // carries its work order's id and number and, when it has one, an attachment's
                    // id, title, type and affidavit flag.
                    var lstOfAttch = _mbAccounting.ListRelatedWorkOrders(strCaseType, nCourtId, strCaseNumber, _mWorkOrderInstance.WorkOrderId.Value);
                    lvAttachments.Items.Clear();
                    lvAttachments.Groups.Clear();
                    lvAttachments.Enabled = _mEmailInvoice;
                    // The ids come from every related row, including rows that have no attachment,
                    // because the attachment filter is applied only to the list below. An order
                    // without attachments is therefore still invoiced.
                    _mLstWorkOrderId =
                        lstOfAttch.Select(s => s.WorkOrderId).Distinct().ToList();
                    string strPreviousDocType = null;
                    ListViewDataItemGroup aGroup = null;
                    // Only rows that have an attachment are listed.
                    foreach (var s in lstOfAttch.OrderBy(s => s.DocumentType).Where(w=>w.AttachmentId != null && w.AttachmentId.HasValue))
                    {
                        if (null == strPreviousDocType || !strPreviousDocType.Equals(s.DocumentType))
                        {
                            aGroup = new ListViewDataItemGroup(s.DocumentType);
                            strPreviousDocType = s.DocumentType;
                            lvAttachments.Groups.Add(aGroup);
                        }
                        // The label prefixes the work order number, e.g. number 1042 with title
                        // Affidavit gives "[1042]: Affidavit", so attachments from different
                        // related orders can be told apart.
                        var typedItm = new ListViewDataItem
                        {
                            Text = @"[" + s.WorkOrderNumber + @"]: " + s.Title,
                            Value = @"[" + s.WorkOrderNumber + @"]: " + s.Title,
                            Group = aGroup,
                            Tag = s
                        };
                        // The affidavit flag here comes straight from the server row, with no
                        // document type lookup as in the short form.
                        if (s.IsAffidavit)
                        {
                            typedItm.CheckState = ToggleState.On;
                        }
                        lvAttachments.Items.Add(typedItm);
                    }
                }

                // An empty list is disabled and shows a notice instead of empty groups. Each fill
                // of the list enables it again in email mode.
                if (lvAttachments.Items.Count == 0)
                {
                    lvAttachments.Enabled = false;
                    lvAttachments.Text = @"No attachments available.";
                }
            }
            catch (Exception ex)
            {
                // _mLstWorkOrderId is not reset on failure, so it keeps whatever was assigned
                // before the exception, which may already be the new ids.
                lvAttachments.Items.Clear();
                lvAttachments.Groups.Clear();
                Logger.Error(
                    MbUtility.Logit("INVOICEFORM", $"PopulateLongForm Error: {ex.Message}",
                        MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "Error processing long form invoice.  Please contact the administrator or try again.",
                    "ERROR PROCESSING LONG FORM", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        /// <summary>
        /// Fills the three recipient boxes from the contact's addresses first and then the firm's.
        /// It appends to whatever text the boxes hold and is called once, from Load.
        /// </summary>
        private void PopulateContactInformation()
        {
            // A contact without an address list returns here, so the firm's addresses are not
            // added either.
            if (null == _mLawFirmContactInstance?.EmailAddresses)
                return;
            if (null != _mLawFirmContactInstance.EmailAddresses)
            {
                //Some of the contact has default e-mail.
                //Step 1 populate all from contact
                foreach (var aEmail in _mLawFirmContactInstance.EmailAddresses)
                {
                    // An address flagged for both invoice and affidavit goes to the shared box,
                    // and one flagged for a single kind goes to that kind's box. An address with
                    // neither flag is left out. A comma is added only when the box already holds
                    // text, e.g. two shared addresses give "first,second".
                    if (aEmail.EmailInvoice && aEmail.EmailAffidavit)
                        txtEmailAll.Text += (string.IsNullOrWhiteSpace(txtEmailAll.Text) ? "" : ",") + aEmail.Email;
                    if (aEmail.EmailInvoice && !aEmail.EmailAffidavit)
                        txtEmailInvoice.Text += (string.IsNullOrWhiteSpace(txtEmailInvoice.Text) ? "" : ",") +
                                                aEmail.Email;
                    if (!aEmail.EmailInvoice && aEmail.EmailAffidavit)
                        txtEmailAttachments.Text += (string.IsNullOrWhiteSpace(txtEmailAttachments.Text) ? "" : ",") +
                                                    aEmail.Email;
                }
            }
            // The firm's addresses follow the contact's under the same flag rules. Nothing removes
            // duplicates, so an address listed on both appears twice in its box.
            if (null != _mLawFirmItemInstance?.EmailAddresses)
            {//Some of the business has default e-mail.
                foreach (var aEmail in _mLawFirmItemInstance.EmailAddresses)
                {
                        if (aEmail.EmailInvoice && aEmail.EmailAffidavit)
                            txtEmailAll.Text += (string.IsNullOrWhiteSpace(txtEmailAll.Text) ? "" : ",") + aEmail.Email;
                        if (aEmail.EmailInvoice && !aEmail.EmailAffidavit)
                            txtEmailInvoice.Text += (string.IsNullOrWhiteSpace(txtEmailInvoice.Text) ? "" : ",") +
                                                    aEmail.Email;
                        if (!aEmail.EmailInvoice && aEmail.EmailAffidavit)
                            txtEmailAttachments.Text +=
                                (string.IsNullOrWhiteSpace(txtEmailAttachments.Text) ? "" : ",") + aEmail.Email;
                }
            }
            
        }

        /// <summary>
        /// Cancel is set without any server call, so nothing is saved or sent; shown modally, the
        /// dialog closes.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The event fires both when the button turns off and when it turns on. Only the On
        /// transition refills the list, so switching away from Short Form does no work here.
        /// </summary>
        private void rbShortForm_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.On)
            {
                PopulateShortForm();
                // The server template is reloaded only while the default option is on. With it
                // off, a subject and message the user edited survive switching between forms.
                if ((null != formattedEmails) && (ToggleState.On == chkCustomizeEmail.ToggleState))
                {
                    var emailEmailItem = formattedEmails.FirstOrDefault(s => s.EmailType.Equals("SHORTINVOICEATTACH"));
                    if (null != emailEmailItem)
                    {
                        txtSubject.Text = emailEmailItem.Subject;
                        txtEmailMessage.Text = emailEmailItem.MessageBox;

                        // The template text is always made grey here, because this branch runs
                        // only while the checkbox is on and the fields are read-only.
                        txtSubject.ForeColor = Color.Gray;
                        txtEmailMessage.Document.Selection.SelectAll();
                        txtEmailMessage.ChangeTextForeColor(Color.Gray);
                        txtEmailMessage.Document.Selection.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// One handler serves all three long-form buttons. PopulateLongForm reads which of them is
        /// on to pick the key, so the handler itself needs no sender check.
        /// </summary>
        private void rbLongForm_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.On)
            {
                PopulateLongForm();
                if ((null != formattedEmails) && (ToggleState.On == chkCustomizeEmail.ToggleState))
                {
                    // All three long-form keys share the LONGINVOICEATTACH template.
                    var emailEmailItem = formattedEmails.FirstOrDefault(s => s.EmailType.Equals("LONGINVOICEATTACH"));
                    if (null != emailEmailItem)
                    {
                        txtSubject.Text = emailEmailItem.Subject;
                        txtEmailMessage.Text = emailEmailItem.MessageBox;
                        txtSubject.ForeColor = Color.Gray;
                        txtEmailMessage.Document.Selection.SelectAll();
                        txtEmailMessage.ChangeTextForeColor(Color.Gray);
                        txtEmailMessage.Document.Selection.Clear();
                    }
                }
            }
        }

        private void EnableEmail()
        {
            // Email mode shows everything down to the message box. With the designer positions,
            // 399 + 154 + 40 gives a height of 593.
            Height = txtEmailMessage.Bottom + 40;
            // The three recipient boxes are enabled here and disabled in EnablePrint. Neither
            // method touches the subject, the message or the checkbox.
            lvAttachments.Enabled = true;
            txtEmailAll.Enabled = true;
            txtEmailAttachments.Enabled = true;
            txtEmailInvoice.Enabled = true;
        }

        private void EnablePrint()
        {
            // Print mode cuts the form off below the invoice options, 36 + 75 + 40 = 151, which
            // hides the attachments and email fields.
            Height = gbInvoiceOptions.Bottom + 40;
            lvAttachments.Enabled = false;
            txtEmailAll.Enabled = false;
            txtEmailAttachments.Enabled = false;
            txtEmailInvoice.Enabled = false;
        }

        /// <summary>
        /// The attachment ids and the work order ids are both gathered before the mode check, so
        /// print mode also reads the list and, for a long invoice, needs _mLstWorkOrderId set.
        /// </summary>
        private void cmdProcessInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // ReportType starts as "LONG" and is overridden when short or special is on. Only
                // one radio button is on at a time, so the value ends as exactly one of "LONG",
                // "SHORT" or "SPECIAL".
                var toProcess = new AccountingInvoiceQueue
                {
                    AttachmentId = GetListOfAttachmentIds(),
                    WorkOrderId = GetListOfWorkOrderIds(),
                    EmailAllTo = txtEmailAll.Text,
                    EmailAttachmentTo = txtEmailAttachments.Text,
                    EmailInvoiceTo = txtEmailInvoice.Text,
                    ReportType = "LONG"
                };
                // The checkbox label reads "Use Default Email Subject and Message". When it is
                // checked, no replacement text is sent. The edited subject and plain-text message
                // go along only when it is unchecked.
                if (chkCustomizeEmail.Checked)
                {
                    toProcess.ReplacementMessage = null;
                    toProcess.ReplacementSubject = null;
                }
                else
                {
                    // GetPlainText drops all rich formatting, so only the characters of the edited
                    // message are sent.
                    toProcess.ReplacementMessage = txtEmailMessage.GetPlainText();
                    toProcess.ReplacementSubject = txtSubject.Text;
                }
                if (rbShortForm.ToggleState == ToggleState.On)
                {
                    toProcess.ReportType = "SHORT";
                }
                if (rbSpecialInvoice.ToggleState == ToggleState.On)
                {
                    toProcess.ReportType = "SPECIAL";
                }
                if (_mEmailInvoice)
                {
                    // At least one of the three recipient boxes must be filled before anything is
                    // sent.
                    if (string.IsNullOrWhiteSpace(toProcess.EmailAllTo)
                        && string.IsNullOrWhiteSpace(toProcess.EmailAttachmentTo)
                        && string.IsNullOrWhiteSpace(toProcess.EmailInvoiceTo))
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            "You have not entered any e-mail addresses.  Please add an email address and try again.",
                            "MISSING EMAIL", MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                    // Only for email is "LONG" narrowed to the key the related work orders were
                    // found by. PopulateLongForm uses the same three keys.
                    if (toProcess.ReportType.Equals("LONG"))
                    {
                        if (rbLongFormFirmNumber.ToggleState == ToggleState.On)
                        {
                            toProcess.ReportType = "FIRMNUMBER";
                        }
                        if (rbLongFormCaseNumber.ToggleState == ToggleState.On)
                        {
                            toProcess.ReportType = "CASENUMBER";
                        }
                        if (rbLongFormDefendantName.ToggleState == ToggleState.On)
                        {
                            toProcess.ReportType = "DEFENDANT";
                        }
                    }
                    // The queue object is the only thing sent. The returned status's
                    // IsSaveSuccessful flag decides between closing the dialog and building the
                    // detailed message below.
                    var saveStatusMaintenance = _mbAccounting.EmailInvoiceAndAttachments(toProcess);
                    // A successful send returns OK, which closes the dialog when it is shown
                    // modally.
                    if (saveStatusMaintenance.IsSaveSuccessful)
                    {
                        DialogResult = DialogResult.OK;
                        return;
                    }
                        var errormsg = "Process Invoice did not complete. ";
                    // Each step the server reports is read from PropertyBag. A missing key counts
                    // as failed, e.g. SAVEINVOICE true with the rest missing gives "Process
                    // Invoice did not complete.  Invoice Save Successful.  Invoice report did not
                    // generate.  Invoice report did not get emailed.  Please try again." With no
                    // PropertyBag, only the first sentence is shown. A non-bool value throws on
                    // the cast and reaches the outer catch.
                    if (null != saveStatusMaintenance.PropertyBag)
                    {
                        var strPartialMessage = " Invoice did not save successfully. ";
                        if (saveStatusMaintenance.PropertyBag.ContainsKey("SAVEINVOICE") &&
                            (bool)saveStatusMaintenance.PropertyBag["SAVEINVOICE"])
                        {
                            strPartialMessage = " Invoice Save Successful. ";
                        }
                        errormsg += strPartialMessage;
                        strPartialMessage = " Invoice report did not generate. ";
                        if (saveStatusMaintenance.PropertyBag.ContainsKey("GENERATEINVOICE") &&
                            (bool)saveStatusMaintenance.PropertyBag["GENERATEINVOICE"])
                        {
                            strPartialMessage = " Invoice report generated successfully. ";
                        }
                        errormsg += strPartialMessage;

                        strPartialMessage = " Invoice report did not get emailed. ";
                        if (saveStatusMaintenance.PropertyBag.ContainsKey("EMAILQUEUE") &&
                            (bool)saveStatusMaintenance.PropertyBag["EMAILQUEUE"])
                        {
                            strPartialMessage = " Invoice report emailed successfully. ";
                        }
                        errormsg += strPartialMessage;
                        errormsg += " Please try again.";
                    }
                    // After a failed send the dialog stays open with all fields intact, so the
                    // user can change them and press Process Invoice again.
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(errormsg,
                        "ERROR PROCESSING INVOICE", MessageBoxButtons.OK, RadMessageIcon.Error);

                    
                }
                else
                {
                    // The report is looked up by the chosen type plus "INV", so the names are
                    // "SHORTINV", "LONGINV" or "SPECIALINV". The long-form refinement made in the
                    // email branch never applies here. A missing report or a report without a
                    // ReportAppId falls through to the "Cannot find" message below.
                    var reportType =_ralsaRex.GetApplicationReport(toProcess.ReportType + "INV");
                    if (null != reportType)
                    {
                        if (null != reportType.ReportAppId)
                        {
                            // "Short" stays for both short and special invoices. Only a long
                            // option replaces it, and any value other than "Short" also adds
                            // pInvoiceType below.
                            var strTypeOfReport = "Short";
                            if (rbLongFormCaseNumber.ToggleState == ToggleState.On)
                            {
                                strTypeOfReport = "CASENUMBER";
                            }
                            if (rbLongFormFirmNumber.ToggleState == ToggleState.On)
                            {
                                strTypeOfReport = "FIRMNUMBER";
                            }
                            if (rbLongFormDefendantName.ToggleState == ToggleState.On)
                            {
                                strTypeOfReport = "Defendant";
                            }

                            // The run configuration asks for PDF output of the report found above.
                            // Parameters are gathered in a list and copied into an array once all
                            // are added.
                            var runConfiguration = new MBReportRunConfiguration();
                            var lstRunParameters = new List<MBReportParameter>();

                            runConfiguration.ReportFormat = MBFormatType.Pdf;
                            runConfiguration.ReportId = reportType.ReportAppId.Value;

                            // The short report takes a single pWorkOrderId, and every other report
                            // takes pWorkOrderIds. Both get a comma-joined string as one value,
                            // e.g. ids 12, 15 and 20 become "12,15,20".
                            var wrkOrdParameter = new MBReportParameter
                            {
                                
                                ParameterName = strTypeOfReport.Equals("Short",StringComparison.CurrentCultureIgnoreCase)? "pWorkOrderId":"pWorkOrderIds",
                                ParameterValues = new[] { string.Join(",", toProcess.WorkOrderId) }
                            };
                            lstRunParameters.Add(wrkOrdParameter);


                            // The security client id comes from MSecurityClient here, while the
                            // service clients in Load were created with MUser's SecurityClientId.
                            var scIdParameter = new MBReportParameter
                            {
                                ParameterName = "pSecurityClientId",
                                ParameterValues = new[] { MbApplication.MSecurityClient.SecurityClientId.ToString() }
                            };
                            lstRunParameters.Add(scIdParameter);
                            //A default parameter - If we are not doing a short-form
                            if (!strTypeOfReport.Equals("Short", StringComparison.CurrentCultureIgnoreCase))
                            {
                                var invType = new MBReportParameter
                                {
                                    ParameterName = "pInvoiceType",
                                    ParameterValues = new[] { strTypeOfReport }
                                };
                                lstRunParameters.Add(invType);
                            }
                            //A default parameter
                            var dateTimeParameter = new MBReportParameter
                            {
                                ParameterName = "dtLocal",
                                ParameterValues =
                                    new[] { DateTime.Now.ToShortDateString() + @" " + DateTime.Now.ToShortTimeString() }
                            };
                            // dtLocal holds the local short date and short time joined by a space,
                            // each formatted by the current culture and read from its own
                            // DateTime.Now call.
                            lstRunParameters.Add(dateTimeParameter);
                            
                            runConfiguration.ReportParameters = lstRunParameters.ToArray();

                            // The viewer is modal and disposed after it closes. The dialog then
                            // returns OK whether or not anything was printed.
                            using (var rep = new PDFReportViewer.FrmPdfViewer(runConfiguration, false))
                            {
                                rep.ShowDialog();
                            }

                            DialogResult = DialogResult.OK;
                            return;
                        }
                    }
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "Cannot find the Invoice report.  Please contact the administator.",
                        "ERROR PROCESSING INVOICE", MessageBoxButtons.OK, RadMessageIcon.Error);
                        
                }
            }
            catch (Exception ex)
            {
                // This handler logs with MSecurityClient's id, while the Populate methods log with
                // MUser's.
                Logger.Error(
                    MbUtility.Logit("ProcessInvoice", $"Error: {ex.Message}",
                        MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                // The dialog stays open after this message, and nothing tells the user which step
                // was reached before the exception.
                RadMessageBox.Show(
                    "Error processing invoices.  Please contact the administrator or try again.",
                    "ERROR PROCESSING INVOICE", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Short and special invoices always send one id. If WorkOrderId is null, that array still
        /// holds a single 0. Long invoices send the distinct ids from the last PopulateLongForm
        /// call, so a long option must have been toggled on before this runs.
        /// </summary>
        private int[] GetListOfWorkOrderIds()
        {
            var lstOfWOId = new int[1];
            if (_mWorkOrderInstance.WorkOrderId != null)
                lstOfWOId[0] = _mWorkOrderInstance.WorkOrderId.Value;
            // Special is grouped with Short here, so only the three long-form options return the
            // related ids.
            if ((rbShortForm.ToggleState == ToggleState.On)
                || (rbSpecialInvoice.ToggleState == ToggleState.On))
                return lstOfWOId;
            else
                return _mLstWorkOrderId.ToArray();
        }

        /// <summary>
        /// Only checked items are collected. The Tag type tells the two list sources apart:
        /// long-form rows carry AccountingRelatedWorkOrderItem, while short and special rows carry
        /// AttachmentWithDocumentType. Items with any other Tag are skipped.
        /// </summary>
        private int?[] GetListOfAttachmentIds()
        {
            // When nothing is checked, including when the list is empty, an empty array results
            // and no attachments are sent.
            var lstAttachIds = new List<int?>();

            // Items are read in list order, so the ids come out sorted by document type as
            // displayed.
            foreach (ListViewDataItem itm in lvAttachments.Items)
            {
                if (itm.CheckState != ToggleState.On) continue;
                if (itm.Tag is AccountingRelatedWorkOrderItem longAttach)
                {
                    lstAttachIds.Add(longAttach.AttachmentId);
                }
                if (!(itm.Tag is PSClasses.AttachmentWithDocumentType shortAttach)) continue;
                    lstAttachIds.Add(shortAttach.AttachmentId);
            }
            return lstAttachIds.ToArray();
        }

        /// <summary>
        /// Special uses the same single-order attachment list as the short form but its own
        /// template, SPECIALINVOICEATTACH.
        /// </summary>
        private void rbSpecialInvoice_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.On)
            {
                PopulateSpecialForm();
                if ((null != formattedEmails) && (ToggleState.On == chkCustomizeEmail.ToggleState))
                {
                    var emailEmailItem = formattedEmails.FirstOrDefault(s => s.EmailType.Equals("SPECIALINVOICEATTACH"));
                    if (null != emailEmailItem)
                    {
                        txtSubject.Text = emailEmailItem.Subject;
                        txtEmailMessage.Text = emailEmailItem.MessageBox;
                        txtSubject.ForeColor = Color.Gray;
                        txtEmailMessage.Document.Selection.SelectAll();
                        txtEmailMessage.ChangeTextForeColor(Color.Gray);
                        txtEmailMessage.Document.Selection.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// This lists the same single work order attachments as the short form.
        /// </summary>
        private void PopulateSpecialForm()
        {
            try
            {
                // As in PopulateShortForm, a missing id leaves the list exactly as the previous
                // option left it.
                if (null != _mWorkOrderInstance.WorkOrderId)
                {
                    var lstBAttachments = _ralsaRex.ListAttachmentsForWorkOrder(_mWorkOrderInstance.WorkOrderId.Value);
                    var lstBDocType = _ralsaRex.ListDocumentTypes();
                    var lstOfAttach = new List<PSClasses.AttachmentWithDocumentType>();
                    foreach (var aItm in lstBAttachments)
                    {
                        var x = new PSClasses.AttachmentWithDocumentType
                        {
                            OAttach = aItm
                        };
                        // The same in-memory join as the short form, with the same outcome for an
                        // unknown or a repeated document type id.
                        var y = lstBDocType.SingleOrDefault(s => s.DocumentTypeId == aItm.DocumentTypeId);
                        x.ODocType = y;
                        lstOfAttach.Add(x);
                    }
                    lvAttachments.Items.Clear();
                    lvAttachments.Groups.Clear();
                    // Print mode keeps the rebuilt list disabled, as in the other two Populate
                    // methods.
                    lvAttachments.Enabled = _mEmailInvoice;
                    string strPreviousDocType = null;
                    ListViewDataItemGroup aGroup = null;
                    foreach (var aWorkOrderAttachItem in lstOfAttach.OrderBy(s => s.DocumentType))
                    {
                        if (null == strPreviousDocType || !strPreviousDocType.Equals(aWorkOrderAttachItem.DocumentType))
                        {
                            aGroup = new ListViewDataItemGroup(aWorkOrderAttachItem.DocumentType);
                            strPreviousDocType = aWorkOrderAttachItem.DocumentType;
                            lvAttachments.Groups.Add(aGroup);
                        }
                        var typedItm = new ListViewDataItem
                        {
                            Text = aWorkOrderAttachItem.Title,
                            Value = aWorkOrderAttachItem.Title,
                            Group = aGroup,
                            Tag = aWorkOrderAttachItem
                        };
                        
                        if (null != aWorkOrderAttachItem.ODocType
                            && aWorkOrderAttachItem.ODocType.IsAffidavit)
                        {
                            typedItm.CheckState = ToggleState.On;
                        }
                        lvAttachments.Items.Add(typedItm);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message names the special form, so the user can tell which option failed to
                // load.
                lvAttachments.Items.Clear();
                lvAttachments.Groups.Clear();
                Logger.Error(
                    MbUtility.Logit("INVOICEFORM", $"PopulateSpecialForm Error: {ex.Message}",
                        MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "Error processing special form invoice.  Please contact the administrator or try again.",
                    "ERROR PROCESSING SPECIAL FORM", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        private void chkCustomizeEmail_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // While the default option is on, the subject and message cannot be edited. Grey text
            // marks them as the template.
            txtEmailMessage.IsReadOnly = args.ToggleState == ToggleState.On;
            txtSubject.IsReadOnly = args.ToggleState == ToggleState.On;
            // The colour follows the new read-only state, so unchecking turns both fields black
            // and editable in one step, and rechecking greys them again.
            if (txtEmailMessage.IsReadOnly)
            {
                txtSubject.ForeColor = Color.Gray;
                txtEmailMessage.Document.Selection.SelectAll();
                txtEmailMessage.ChangeTextForeColor(Color.Gray);
                txtEmailMessage.Document.Selection.Clear();
            }
            else
            {
                txtSubject.ForeColor = Color.Black;
                txtEmailMessage.Document.Selection.SelectAll();
                txtEmailMessage.ChangeTextForeColor(Color.Black);
                txtEmailMessage.Document.Selection.Clear();
            }
        }

        /// <summary>
        /// The yellow highlight appears only while the message can be edited.
        /// </summary>
        private void txtEmailMessage_Enter(object sender, EventArgs e)
        {
            if (!txtEmailMessage.IsReadOnly)
                txtEmailMessage.BackColor = Color.Yellow;
        }

        private void txtEmailMessage_Leave(object sender, EventArgs e)
        {
            // The highlight is cleared on every exit, whether or not Enter set it.
            txtEmailMessage.BackColor = Color.Transparent;
        }

        /// <summary>
        /// The container is disposed only when disposing is true. The base call then disposes the
        /// form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Short Form and the default-email option are switched on before their handlers are
        /// attached, so no handler runs here. The form load does the first fill.
        /// </summary>
        private void InitializeComponent()
        {
            windows7Theme1 = new Windows7Theme();
            radGroupBox1 = new RadGroupBox();
            txtEmailAttachments = new MbguiTextBox();
            radLabel4 = new RadLabel();
            txtEmailInvoice = new MbguiTextBox();
            radLabel3 = new RadLabel();
            txtEmailAll = new MbguiTextBox();
            radLabel2 = new RadLabel();
            gbAttachments = new RadGroupBox();
            lvAttachments = new RadListView();
            commandBarRowElement1 = new CommandBarRowElement();
            commandBarStripElement1 = new CommandBarStripElement();
            cmdProcessInvoice = new CommandBarButton();
            commandBarSeparator1 = new CommandBarSeparator();
            cmdClose = new CommandBarButton();
            cmdBarInvoice = new RadCommandBar();
            gbInvoiceOptions = new RadGroupBox();
            rbSpecialInvoice = new MbguiRadioButton();
            rbLongFormCaseNumber = new MbguiRadioButton();
            rbLongFormDefendantName = new MbguiRadioButton();
            rbLongFormFirmNumber = new MbguiRadioButton();
            rbShortForm = new MbguiRadioButton();
            chkCustomizeEmail = new MbguiCheckBox();
            txtEmailMessage = new RadRichTextEditor();
            txtSubject = new MbguiTextBox();
            ((ISupportInitialize)radGroupBox1).BeginInit();
            radGroupBox1.SuspendLayout();
            ((ISupportInitialize)txtEmailAttachments).BeginInit();
            ((ISupportInitialize)radLabel4).BeginInit();
            ((ISupportInitialize)txtEmailInvoice).BeginInit();
            ((ISupportInitialize)radLabel3).BeginInit();
            ((ISupportInitialize)txtEmailAll).BeginInit();
            ((ISupportInitialize)radLabel2).BeginInit();
            ((ISupportInitialize)gbAttachments).BeginInit();
            gbAttachments.SuspendLayout();
            ((ISupportInitialize)lvAttachments).BeginInit();
            ((ISupportInitialize)cmdBarInvoice).BeginInit();
            ((ISupportInitialize)gbInvoiceOptions).BeginInit();
            gbInvoiceOptions.SuspendLayout();
            ((ISupportInitialize)rbSpecialInvoice).BeginInit();
            ((ISupportInitialize)rbLongFormCaseNumber).BeginInit();
            ((ISupportInitialize)rbLongFormDefendantName).BeginInit();
            ((ISupportInitialize)rbLongFormFirmNumber).BeginInit();
            ((ISupportInitialize)rbShortForm).BeginInit();
            ((ISupportInitialize)chkCustomizeEmail).BeginInit();
            ((ISupportInitialize)txtEmailMessage).BeginInit();
            ((ISupportInitialize)txtSubject).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // radGroupBox1
            // 
            radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            radGroupBox1.Controls.Add(txtEmailAttachments);
            radGroupBox1.Controls.Add(radLabel4);
            radGroupBox1.Controls.Add(txtEmailInvoice);
            radGroupBox1.Controls.Add(radLabel3);
            radGroupBox1.Controls.Add(txtEmailAll);
            radGroupBox1.Controls.Add(radLabel2);
            radGroupBox1.HeaderText = "Email";
            radGroupBox1.Location = new Point(427, 117);
            radGroupBox1.Name = "radGroupBox1";
            radGroupBox1.Size = new Size(318, 224);
            radGroupBox1.TabIndex = 2;
            radGroupBox1.Text = "Email";
            radGroupBox1.ThemeName = "Windows7";
            // 
            // txtEmailAttachments
            // 
            txtEmailAttachments.AcceptsReturn = true;
            txtEmailAttachments.AutoScroll = true;
            txtEmailAttachments.Format = default(MbguiTextBox.FormatTypes);
            txtEmailAttachments.Location = new Point(14, 176);
            txtEmailAttachments.Multiline = true;
            txtEmailAttachments.Name = "txtEmailAttachments";
            txtEmailAttachments.RootElement.UseDefaultDisabledPaint = false;
            txtEmailAttachments.Size = new Size(292, 35);
            txtEmailAttachments.TabIndex = 2;
            txtEmailAttachments.ThemeName = "Windows7";
            // 
            // radLabel4
            // 
            radLabel4.Location = new Point(14, 154);
            radLabel4.Name = "radLabel4";
            radLabel4.Size = new Size(146, 16);
            radLabel4.TabIndex = 4;
            radLabel4.Text = "Email for Attachments Only:";
            radLabel4.ThemeName = "Windows7";
            // 
            // txtEmailInvoice
            // 
            txtEmailInvoice.AcceptsReturn = true;
            txtEmailInvoice.AutoScroll = true;
            txtEmailInvoice.Format = default(MbguiTextBox.FormatTypes);
            txtEmailInvoice.Location = new Point(14, 106);
            txtEmailInvoice.Multiline = true;
            txtEmailInvoice.Name = "txtEmailInvoice";
            txtEmailInvoice.RootElement.UseDefaultDisabledPaint = false;
            txtEmailInvoice.Size = new Size(292, 42);
            txtEmailInvoice.TabIndex = 1;
            txtEmailInvoice.ThemeName = "Windows7";
            // 
            // radLabel3
            // 
            radLabel3.Location = new Point(14, 84);
            radLabel3.Name = "radLabel3";
            radLabel3.Size = new Size(119, 16);
            radLabel3.TabIndex = 2;
            radLabel3.Text = "Email for Invoice Only:";
            radLabel3.ThemeName = "Windows7";
            // 
            // txtEmailAll
            // 
            txtEmailAll.AcceptsReturn = true;
            txtEmailAll.AutoScroll = true;
            txtEmailAll.Format = default(MbguiTextBox.FormatTypes);
            txtEmailAll.Location = new Point(14, 39);
            txtEmailAll.Multiline = true;
            txtEmailAll.Name = "txtEmailAll";
            txtEmailAll.RootElement.UseDefaultDisabledPaint = false;
            txtEmailAll.Size = new Size(292, 39);
            txtEmailAll.TabIndex = 0;
            txtEmailAll.ThemeName = "Windows7";
            // 
            // radLabel2
            // 
            radLabel2.Location = new Point(14, 17);
            radLabel2.Name = "radLabel2";
            radLabel2.Size = new Size(181, 16);
            radLabel2.TabIndex = 0;
            radLabel2.Text = "Email for Invoice and Attachments:";
            radLabel2.ThemeName = "Windows7";
            // 
            // gbAttachments
            // 
            gbAttachments.AccessibleRole = AccessibleRole.Grouping;
            gbAttachments.Controls.Add(lvAttachments);
            gbAttachments.HeaderText = "Attachments";
            gbAttachments.Location = new Point(4, 117);
            gbAttachments.Name = "gbAttachments";
            gbAttachments.Size = new Size(408, 224);
            gbAttachments.TabIndex = 1;
            gbAttachments.Text = "Attachments";
            gbAttachments.ThemeName = "Windows7";
            // 
            // lvAttachments
            // 
            lvAttachments.AllowColumnReorder = false;
            lvAttachments.AllowColumnResize = false;
            lvAttachments.AllowEdit = false;
            lvAttachments.AllowRemove = false;
            lvAttachments.AutoScroll = true;
            lvAttachments.EnableCustomGrouping = true;
            lvAttachments.EnableGrouping = true;
            lvAttachments.Location = new Point(12, 21);
            lvAttachments.Name = "lvAttachments";
            lvAttachments.SelectLastAddedItem = false;
            lvAttachments.ShowCheckBoxes = true;
            lvAttachments.ShowGroups = true;
            lvAttachments.Size = new Size(382, 183);
            lvAttachments.TabIndex = 0;
            lvAttachments.ThemeName = "Windows7";
            // 
            // commandBarRowElement1
            // 
            commandBarRowElement1.MinSize = new Size(25, 25);
            commandBarRowElement1.Strips.AddRange(new[] { commandBarStripElement1 });
            commandBarRowElement1.Text = "";
            // 
            // commandBarStripElement1
            // 
            commandBarStripElement1.DisplayName = "commandBarStripElement1";
            commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] { cmdProcessInvoice, commandBarSeparator1, cmdClose });
            commandBarStripElement1.Name = "commandBarStripElement1";
            // 
            // cmdProcessInvoice
            // 
            cmdProcessInvoice.DisplayName = "Process Invoice";
            cmdProcessInvoice.DrawText = true;
            cmdProcessInvoice.Image = Resources.DataContainer_MoveNextHS;
            cmdProcessInvoice.Name = "cmdProcessInvoice";
            cmdProcessInvoice.Text = "Process Invoice";
            cmdProcessInvoice.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdProcessInvoice.Click += cmdProcessInvoice_Click;
            // 
            // commandBarSeparator1
            // 
            commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            commandBarSeparator1.DisplayName = "commandBarSeparator1";
            commandBarSeparator1.Name = "commandBarSeparator1";
            commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdClose
            // 
            cmdClose.DisplayName = "Close";
            cmdClose.DrawText = true;
            cmdClose.Image = Resources.GoToPrevious;
            cmdClose.Name = "cmdClose";
            cmdClose.Text = "Close";
            cmdClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdClose.Click += cmdClose_Click;
            // 
            // cmdBarInvoice
            // 
            cmdBarInvoice.Dock = DockStyle.Top;
            cmdBarInvoice.Location = new Point(0, 0);
            cmdBarInvoice.Name = "cmdBarInvoice";
            cmdBarInvoice.Rows.AddRange(new[] { commandBarRowElement1 });
            cmdBarInvoice.Size = new Size(750, 30);
            cmdBarInvoice.TabIndex = 0;
            cmdBarInvoice.Text = "radCommandBar1";
            cmdBarInvoice.ThemeName = "Windows7";
            // 
            // gbInvoiceOptions
            // 
            gbInvoiceOptions.AccessibleRole = AccessibleRole.Grouping;
            gbInvoiceOptions.Controls.Add(rbSpecialInvoice);
            gbInvoiceOptions.Controls.Add(rbLongFormCaseNumber);
            gbInvoiceOptions.Controls.Add(rbLongFormDefendantName);
            gbInvoiceOptions.Controls.Add(rbLongFormFirmNumber);
            gbInvoiceOptions.Controls.Add(rbShortForm);
            gbInvoiceOptions.HeaderText = "Invoice Options";
            gbInvoiceOptions.Location = new Point(4, 36);
            gbInvoiceOptions.Name = "gbInvoiceOptions";
            gbInvoiceOptions.Size = new Size(741, 75);
            gbInvoiceOptions.TabIndex = 0;
            gbInvoiceOptions.Text = "Invoice Options";
            gbInvoiceOptions.ThemeName = "Windows7";
            // 
            // rbSpecialInvoice
            // 
            rbSpecialInvoice.Location = new Point(14, 45);
            rbSpecialInvoice.Name = "rbSpecialInvoice";
            rbSpecialInvoice.Size = new Size(87, 16);
            rbSpecialInvoice.TabIndex = 1;
            rbSpecialInvoice.Text = "Special Form";
            rbSpecialInvoice.ThemeName = "Windows7";
            rbSpecialInvoice.ToggleStateChanged += rbSpecialInvoice_ToggleStateChanged;
            // 
            // rbLongFormCaseNumber
            // 
            rbLongFormCaseNumber.Location = new Point(108, 45);
            rbLongFormCaseNumber.Name = "rbLongFormCaseNumber";
            rbLongFormCaseNumber.Size = new Size(182, 16);
            rbLongFormCaseNumber.TabIndex = 3;
            rbLongFormCaseNumber.Text = "Long Form (uses Case Number)";
            rbLongFormCaseNumber.ThemeName = "Windows7";
            rbLongFormCaseNumber.ToggleStateChanged += rbLongForm_ToggleStateChanged;
            // 
            // rbLongFormDefendantName
            // 
            rbLongFormDefendantName.Location = new Point(316, 23);
            rbLongFormDefendantName.Name = "rbLongFormDefendantName";
            rbLongFormDefendantName.Size = new Size(198, 16);
            rbLongFormDefendantName.TabIndex = 4;
            rbLongFormDefendantName.Text = "Long Form (uses Defendant Name)";
            rbLongFormDefendantName.ThemeName = "Windows7";
            rbLongFormDefendantName.ToggleStateChanged += rbLongForm_ToggleStateChanged;
            // 
            // rbLongFormFirmNumber
            // 
            rbLongFormFirmNumber.Location = new Point(108, 23);
            rbLongFormFirmNumber.Name = "rbLongFormFirmNumber";
            rbLongFormFirmNumber.Size = new Size(178, 16);
            rbLongFormFirmNumber.TabIndex = 2;
            rbLongFormFirmNumber.Text = "Long Form (uses Firm Number)";
            rbLongFormFirmNumber.ThemeName = "Windows7";
            rbLongFormFirmNumber.ToggleStateChanged += rbLongForm_ToggleStateChanged;
            // 
            // rbShortForm
            // 
            rbShortForm.CheckState = CheckState.Checked;
            rbShortForm.Location = new Point(14, 21);
            rbShortForm.Name = "rbShortForm";
            rbShortForm.Size = new Size(76, 18);
            rbShortForm.TabIndex = 0;
            rbShortForm.Text = "Short Form";
            rbShortForm.ToggleState = ToggleState.On;
            rbShortForm.ToggleStateChanged += rbShortForm_ToggleStateChanged;
            // 
            // chkCustomizeEmail
            // 
            chkCustomizeEmail.CheckState = CheckState.Checked;
            chkCustomizeEmail.Font = new Font("Microsoft Sans Serif", 8.25F);
            chkCustomizeEmail.Location = new Point(12, 347);
            chkCustomizeEmail.Name = "chkCustomizeEmail";
            chkCustomizeEmail.Size = new Size(223, 16);
            chkCustomizeEmail.TabIndex = 3;
            chkCustomizeEmail.Text = "Use Default Email Subject and Message";
            chkCustomizeEmail.ThemeName = "Windows7";
            chkCustomizeEmail.ToggleState = ToggleState.On;
            chkCustomizeEmail.ToggleStateChanged += chkCustomizeEmail_ToggleStateChanged;
            // 
            // txtEmailMessage
            // 
            txtEmailMessage.BorderColor = Color.FromArgb(219, 223, 230);
            txtEmailMessage.IsReadOnly = true;
            txtEmailMessage.Location = new Point(13, 399);
            txtEmailMessage.Name = "txtEmailMessage";
            txtEmailMessage.SelectionFill = Color.FromArgb(128, 101, 170, 255);
            txtEmailMessage.Size = new Size(725, 154);
            txtEmailMessage.TabIndex = 5;
            txtEmailMessage.ThemeName = "Windows7";
            txtEmailMessage.Enter += txtEmailMessage_Enter;
            txtEmailMessage.Leave += txtEmailMessage_Leave;
            // 
            // txtSubject
            // 
            txtSubject.Format = default(MbguiTextBox.FormatTypes);
            txtSubject.IsReadOnly = true;
            txtSubject.Location = new Point(12, 370);
            txtSubject.Name = "txtSubject";
            txtSubject.RootElement.UseDefaultDisabledPaint = false;
            txtSubject.Size = new Size(726, 20);
            txtSubject.TabIndex = 4;
            txtSubject.ThemeName = "Windows7";
            // 
            // FrmInvoiceWo
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(750, 565);
            Controls.Add(txtSubject);
            Controls.Add(txtEmailMessage);
            Controls.Add(chkCustomizeEmail);
            Controls.Add(cmdBarInvoice);
            Controls.Add(gbInvoiceOptions);
            Controls.Add(gbAttachments);
            Controls.Add(radGroupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FrmInvoiceWo";
            RootElement.ApplyShapeToControl = true;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Invoice Work Order";
            ThemeName = "Windows7";
            Load += frmInvoiceWO_Load;
            ((ISupportInitialize)radGroupBox1).EndInit();
            radGroupBox1.ResumeLayout(false);
            radGroupBox1.PerformLayout();
            ((ISupportInitialize)txtEmailAttachments).EndInit();
            ((ISupportInitialize)radLabel4).EndInit();
            ((ISupportInitialize)txtEmailInvoice).EndInit();
            ((ISupportInitialize)radLabel3).EndInit();
            ((ISupportInitialize)txtEmailAll).EndInit();
            ((ISupportInitialize)radLabel2).EndInit();
            ((ISupportInitialize)gbAttachments).EndInit();
            gbAttachments.ResumeLayout(false);
            ((ISupportInitialize)lvAttachments).EndInit();
            ((ISupportInitialize)cmdBarInvoice).EndInit();
            ((ISupportInitialize)gbInvoiceOptions).EndInit();
            gbInvoiceOptions.ResumeLayout(false);
            gbInvoiceOptions.PerformLayout();
            ((ISupportInitialize)rbSpecialInvoice).EndInit();
            ((ISupportInitialize)rbLongFormCaseNumber).EndInit();
            ((ISupportInitialize)rbLongFormDefendantName).EndInit();
            ((ISupportInitialize)rbLongFormFirmNumber).EndInit();
            ((ISupportInitialize)rbShortForm).EndInit();
            ((ISupportInitialize)chkCustomizeEmail).EndInit();
            ((ISupportInitialize)txtEmailMessage).EndInit();
            ((ISupportInitialize)txtSubject).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
