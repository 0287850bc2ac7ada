/*
 * Adds parsed date views and payment-entry fields to the accounting open work order item it
 * inherits. ProcessPayment, AmountReceived and ApplyPenalty store their values in private fields
 * and raise ExtPropertyChanged on every set, so a listener can react to edits. TotalBalance,
 * AmountRemaining and HasPenalty are plain auto-properties that raise no notification.
 */
using System;
using System.ComponentModel;

namespace MelviDex.Accounting
{
    /// <summary>
    ///     Class containing Open Work Order Accounting Item
    /// </summary>
    class ExtAccountingOpenWorkOrderItem: RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.AccountingOpenWorkOrderItem, INotifyPropertyChanged
    {
        #region Member Variables
        private bool _mProcessPayment;
        private decimal _mAmountReceived;

        private bool _mApplyPenalty;

        #endregion

        #region Events

        /// <summary>
        /// Raised with the property name on each set of the three field-backed properties, even
        /// when the new value equals the old one.
        /// </summary>
        public event PropertyChangedEventHandler ExtPropertyChanged;

        #endregion

        #region Ext. properties
        public DateTime? InvoiceDateAsDate {
            get
            {
                // Returns null when the string is null or does not parse, e.g. "abc"; with no
                // format provider given, DateTime.TryParse uses the current culture.
                if (InvoiceDate != null && DateTime.TryParse(InvoiceDate, out DateTime myDateTime))
                    return myDateTime;
                else
                    return null;
            }
        }

        public DateTime? AffidavitDateAsDate {
            get
            {
                // Follows the same null-or-parsed rule for the affidavit date string.
                if (AffidavitDate != null && DateTime.TryParse(AffidavitDate, out DateTime myDateTime))
                    return myDateTime;
                else
                    return null;
            }
        }

        public bool ProcessPayment
        {
            get
            {
                return _mProcessPayment;
            }
            set
            {
                _mProcessPayment = value;
                ExtPropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ProcessPayment"));
            }
        }

        public decimal TotalBalance { get; set; }

        public decimal AmountReceived
        {
            get
            {
                return _mAmountReceived;
            }
            set
            {
                _mAmountReceived = value;
                ExtPropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AmountReceived"));
            }
        }

        /// <summary>
        /// Is not recomputed when AmountReceived changes, so it is up to callers to keep it in
        /// step.
        /// </summary>
        public decimal AmountRemaining { get; set; }

        public bool ApplyPenalty
        {
            get
            {
                return _mApplyPenalty;
            }
            set
            {
                _mApplyPenalty = value;
                ExtPropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ApplyPenalty"));
            }
        }

        public bool HasPenalty { get; set; }
        #endregion
    }
}
