/*
 * Extends a payment item with a selection flag that raises its own change event, a nullable date,
 * and a display title joining the item's name and reference.
 */
using System;
using System.ComponentModel;

namespace MelviDex.Accounting
{
    internal class ExtAccountingServerPaymentItem : RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.AccountingServerPaymentItem, INotifyPropertyChanged
    {
        bool _mProcessPayment;
        public event PropertyChangedEventHandler ExtPropertyChanged;

        public DateTime? PaymentDateAsDate { get; set; }
        public bool ProcessPayment
        {
            get { return _mProcessPayment; }
            set
            {
                _mProcessPayment = value;
                // Raised on every set, even when the value is unchanged; with no subscribers the
                // null-conditional call does nothing.
                ExtPropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ProcessPayment"));
            }
        }
        /// <summary>
        /// Name "Rent" and reference "42" give "Rent: 42".
        /// </summary>
        public string PaymentTitle { get { return this.PaymentName + ": " + this.ReferenceNumber; } }
    }
}
