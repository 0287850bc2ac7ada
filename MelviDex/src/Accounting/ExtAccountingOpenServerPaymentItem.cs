using System;
using System.ComponentModel;

namespace MelviDex.Accounting
{
    /// <summary>
    /// An open process server charge as the server payment grid lists it: the service item with
    /// the Pay tick, the dates as dates for sorting, and the row's total.
    /// </summary>
    class ExtAccountingOpenServerPaymentItem : RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.AccountingOpenServerPaymentItem
    {
        private bool _mProcessPayment;

        /// <summary>Raised when the Pay tick is set.</summary>
        public event PropertyChangedEventHandler ExtPropertyChanged;

        /// <summary>Whether the row is to be paid.</summary>
        public bool ProcessPayment
        {
            get { return _mProcessPayment; }
            set
            {
                _mProcessPayment = value;
                ExtPropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ProcessPayment"));
            }
        }

        /// <summary>The server's pay for the row: the charge plus the mileage; a missing amount counts as 0.</summary>
        public decimal TotalAmount => Amount(ChargeAmount) + Amount(MileageAmount);

        /// <summary>The invoice date, or null when there is none or it does not read as a date.</summary>
        public DateTime? InvoiceDateAsDate => AsDate(InvoiceDate);

        /// <summary>The affidavit date, or null when there is none or it does not read as a date.</summary>
        public DateTime? AffidavitDateAsDate => AsDate(AffidavitDate);

        private static decimal Amount(object pValue)
        {
            return pValue == null ? 0m : Convert.ToDecimal(pValue);
        }

        private static DateTime? AsDate(object pValue)
        {
            switch (pValue)
            {
                case DateTime date:
                    return date;
                case string text when DateTime.TryParse(text, out var parsed):
                    return parsed;
                default:
                    return null;
            }
        }
    }
}
