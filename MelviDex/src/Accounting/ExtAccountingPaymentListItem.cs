/*
 * Adds a void flag, a single string of work order numbers and a nullable payment date to the
 * inherited payment list item.
 */
using System;

namespace MelviDex.Accounting
{
    class ExtAccountingPaymentListItem : RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.AccountingPaymentListItem
    {
        public bool VoidPayment { get; set; }
        public string ListOfWorkOrderNumbers { get; set; }
        public DateTime? PaymentDateAsDate { get; set; }
    }
}
