/*
 * Shows the accounting menu, with each button enabled only when the current user holds a matching
 * activity code. Each enabled button opens a child form modally. The payment handlers hide the
 * menu while their form is open, and the report handlers leave it visible. Every handler sets a
 * wait cursor first and, in a finally block, shows the menu again and restores the default cursor,
 * so the menu comes back even when the child form throws.
 */
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using System;
using System.Windows.Forms;

namespace MelviDex.Accounting
{
    public partial class FrmAccountingMenu : Telerik.WinControls.UI.RadForm
    {
        public FrmAccountingMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Click handler of btnVoidPayments ("Find Client Payments"), as wired in the designer; a
        /// rename must also change that wiring.
        /// </summary>
        private void btnProcessInvoices_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                using (FrmSearchClientPayments form = new FrmSearchClientPayments())
                {
                    //close current card
                    this.Hide();

                    // ShowDialog blocks until the search form closes, and the using block then
                    // disposes it.
                    form.ShowDialog();
                }
                
            }
            finally
            {
                // Runs even if the form's constructor or dialog throws. If the constructor fails,
                // Hide was never reached and Show leaves the menu as it was.
                this.Show();
                Cursor.Current = Cursors.Default;
            }

        }

        private void btnCloseMenu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnApplyPayments_Click(object sender, EventArgs e)
        {
            try
            {
                //do the work
                Cursor.Current = Cursors.WaitCursor;

                using (FrmPayments form = new FrmPayments())
                {
                    //close current card
                    this.Hide();

                    form.ShowDialog();
                }
            }
            finally
            {
                this.Show();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnPayProcessServers_Click(object sender, EventArgs e)
        {
            try
            {
                //do the work
                Cursor.Current = Cursors.WaitCursor;

                using (FrmServerPayments form = new FrmServerPayments())
                {
                    //close current card
                    this.Hide();

                    form.ShowDialog();
                }
            }
            finally
            {
                this.Show();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Enables or disables each feature button once, when the form first loads. btnCloseMenu is
        /// never touched, so the user can always leave.
        /// </summary>
        private void frmAccountingMenu_Load(object sender, EventArgs e)
        {
            //security button enabling
            btnApplyPayments.Enabled = ActivityTest("ACCESS-AC-PAYMENT");
            // Each code is checked separately, so a user may, for example, apply payments without
            // being allowed to search them.
            btnVoidPayments.Enabled = ActivityTest("ACCESS-AC-VOIDPAYMENT");
            btnPayProcessServers.Enabled = ActivityTest("ACCESS-AC-PAYSERVER");
            btnVoidServerPayment.Enabled = ActivityTest("ACCESS-AC-VOIDPAYSERVER");
            btnPastDue.Enabled = ActivityTest("ACCESS-RP-PASTDUE");
            btnUnpaidInvoice.Enabled = ActivityTest("ACCESS-RP-UNPAIDINV");
            btnUnpaidServer.Enabled = ActivityTest("ACCESS-RP-UNPAIDSERVER");
            btnCashReceipt.Enabled = ActivityTest("ACCESS-RP-CASHRECEIPT");
        }

        /// <summary>
        /// Checks whether the current user holds the given activity
        /// </summary>
        /// <param name="pActivityType">activity code to look for</param>
        /// <returns>true if the user holds the activity</returns>
        private bool ActivityTest(string pActivityType)
        {
            // Find returns the first matching item or null. String.Equals is ordinal and
            // case-sensitive, so "access-ac-payment" does not match "ACCESS-AC-PAYMENT".
            if (MbApplication.MUserActivity.Find(delegate(ActivityItem s)
                { return s.ActivityCode.Equals(pActivityType); }) != null)
            {
                return true;
            }

            return false;
        }

        private void btnVoidServerPayment_Click(object sender, EventArgs e)
        {
            try
            {
                //do the work
                Cursor.Current = Cursors.WaitCursor;

                // Same hide, show modal, show again sequence as the client payment search.
                using (FrmSearchServerPayments form = new FrmSearchServerPayments())
                {
                    //close current card
                    this.Hide();

                    form.ShowDialog();
                }
            }
            finally
            {
                this.Show();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnPastDue_Click(object sender, EventArgs e)
        {
            try
            {
                //do the work
                Cursor.Current = Cursors.WaitCursor;

                // Unlike the payment forms, the menu is not hidden here, so it stays behind the
                // modal report and the later Show has no visible effect.
                using (Reports.FrmPastDueReport form = new Reports.FrmPastDueReport())
                {
                    form.ShowDialog();
                }
            }
            finally
            {
                this.Show();
                Cursor.Current = Cursors.Default;
            }

        }

        private void btnUnpaidInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                //do the work
                Cursor.Current = Cursors.WaitCursor;

                using (Reports.FrmUnpaidInvoice form = new Reports.FrmUnpaidInvoice())
                {
                    form.ShowDialog();
                }
            }
            finally
            {
                this.Show();
                Cursor.Current = Cursors.Default;
            }

        }

        private void btnUnpaidServer_Click(object sender, EventArgs e)
        {
            try
            {
                //do the work
                Cursor.Current = Cursors.WaitCursor;

                using (Reports.FrmUnpaidProcessServer form = new Reports.FrmUnpaidProcessServer())
                {
                    form.ShowDialog();
                }
            }
            finally
            {
                this.Show();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnCashReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                //do the work
                Cursor.Current = Cursors.WaitCursor;

                //create and display cash receipt

                using (Reports.FrmCashReceiptReport form = new Reports.FrmCashReceiptReport())
                {
                    // Same modal pattern as the other reports, with the menu left visible.
                    form.ShowDialog();
                }
            }
            finally
            {
                this.Show();
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
