/*
 * Forwards accounting operations to the server through the base class's Call. Each method passes
 * its name via nameof as the operation and its arguments in order, and the type argument decides
 * how the reply is read. Renaming a method therefore changes the operation sent. Each call builds
 * a fresh PoServiceClient from whatever sign-in values the base holds at that moment.
 */
using System;
using System.Collections.Generic;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// Client payments, process server payments, invoices and past-due statements.
    /// </summary>
    public class MbAccounting : MbBasePoConnection
    {
        /// <summary>
        /// This leaves the sign-in properties unset, and calls use whatever is assigned to them
        /// before the call.
        /// </summary>
        public MbAccounting()
        {
        }

        public MbAccounting(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        public SaveStatusMaintenance EmailInvoiceAndAttachments(AccountingInvoiceQueue invoiceQueue)
        {
            // A single non-array argument goes through params as one element, so no wrapping is
            // needed here.
            return Call<SaveStatusMaintenance>(nameof(EmailInvoiceAndAttachments), invoiceQueue);
        }

        public SaveStatusMaintenance EmailPastDueReportToClients(MBReportRunConfiguration runConfiguration)
        {
            return Call<SaveStatusMaintenance>(nameof(EmailPastDueReportToClients), runConfiguration);
        }

        /// <summary>
        /// Arguments are matched by position, so their order here must stay the order the server
        /// operation expects. Nullable filters travel as null when not given.
        /// </summary>
        public List<AccountingOpenServerPaymentItem> ListOpenServerPayments(DateTime? startDate, DateTime? endDate, int? processServerId, bool byInvoiceDate, string status)
        {
            return Call<List<AccountingOpenServerPaymentItem>>(nameof(ListOpenServerPayments), startDate, endDate, processServerId, byInvoiceDate, status);
        }

        public List<AccountingOpenWorkOrderItem> ListOpenWorkOrders(DateTime? startDate, DateTime? endDate, int? clientId, int? workOrderNumber, string plaintiff, string defendant, string firmNumber, string caseNumber, bool includeNonInvoiced)
        {
            // All nine arguments are sent positionally, including the strings, which may be null.
            return Call<List<AccountingOpenWorkOrderItem>>(nameof(ListOpenWorkOrders), startDate, endDate, clientId, workOrderNumber, plaintiff, defendant, firmNumber, caseNumber, includeNonInvoiced);
        }

        public List<AccountingPaymentListItem> ListPayments(DateTime? startDate, DateTime? endDate, int? clientId, int? workOrderNumber, int? paymentTypeId, string reference)
        {
            return Call<List<AccountingPaymentListItem>>(nameof(ListPayments), startDate, endDate, clientId, workOrderNumber, paymentTypeId, reference);
        }

        /// <summary>Work orders related by matchType ("CASENUMBER", "DEFENDANT"...) to matchValue.</summary>
        public List<AccountingRelatedWorkOrderItem> ListRelatedWorkOrders(string matchType, int? courtId, string matchValue, int workOrderId)
        {
            // Only courtId is nullable here; workOrderId is always sent.
            return Call<List<AccountingRelatedWorkOrderItem>>(nameof(ListRelatedWorkOrders), matchType, courtId, matchValue, workOrderId);
        }

        public List<AccountingServerPaymentItem> ListServerPayments(DateTime? startDate, DateTime? endDate, int? processServerId, int? paymentTypeId, string reference)
        {
            return Call<List<AccountingServerPaymentItem>>(nameof(ListServerPayments), startDate, endDate, processServerId, paymentTypeId, reference);
        }

        public FormattedEmail[] PreFormatEmailMessage(int workOrderId)
        {
            // The reply is read as an array, not a List, because of the type argument given here.
            return Call<FormattedEmail[]>(nameof(PreFormatEmailMessage), workOrderId);
        }

        public SaveStatusMaintenance SavePayments(AccountingPaymentHeaderItem header, AccountingPaymentDetailItem[] details)
        {
            // The header and the detail array go as two separate arguments. With two arguments,
            // the array is not taken as the params array itself.
            return Call<SaveStatusMaintenance>(nameof(SavePayments), header, details);
        }

        public SaveStatusMaintenance SaveProcessServerPayments(AccountingServerPaymentHeaderItem header, AccountingServerPaymentDetailItem[] details)
        {
            return Call<SaveStatusMaintenance>(nameof(SaveProcessServerPayments), header, details);
        }

        public SaveStatusMaintenance VoidPayments(AccountingVoidPaymentItem[] payments)
        {
            // A lone AccountingVoidPaymentItem[] converts to object[] through array covariance and
            // would be spread as the params array, one argument per item. Wrapping it in new
            // object[] sends the whole array as one argument.
            return Call<SaveStatusMaintenance>(nameof(VoidPayments), new object[] { payments });
        }

        public SaveStatusMaintenance VoidServerPayments(AccountingServerVoidPaymentItem[] payments)
        {
            // The same wrapping keeps the server void-payment array a single argument.
            return Call<SaveStatusMaintenance>(nameof(VoidServerPayments), new object[] { payments });
        }
    }
}
