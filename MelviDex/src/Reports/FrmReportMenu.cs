/*
 * Presents a menu of report launchers whose buttons are enabled by the signed-in user's activity
 * codes. On load, ActivityTest checks one code for each of the eight report buttons against
 * MbApplication.MUserActivity; the close button is never gated. Each report handler sets a wait
 * cursor, opens its report form modally, disposes it once it closes, then shows this menu again
 * and restores the default cursor.
 */
using System;
using System.Windows.Forms;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;

namespace MelviDex.Reports
{
    public partial class FrmReportMenu : RadForm
    {
        public FrmReportMenu()
        {
            InitializeComponent();
        }


        /// <summary>
        /// ShowDialog blocks until the field report form closes, and the using block then disposes
        /// it, so a fresh form is built on every click.
        /// </summary>
        private void BtnFieldClick(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var ff = new FrmFieldReport())
                    ff.ShowDialog();
            }
            finally
            {
                // The finally block runs even when creating or showing the report form throws, so
                // the menu is shown again and the cursor does not stay on wait.
                Show();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only this menu closes here; a report form cannot still be open, because each one is
        /// shown modally.
        /// </summary>
        private void btnCloseMenu_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Buttons are enabled once, at load, so a change to the user's activity list while the
        /// menu is open does not change which buttons can be clicked.
        /// </summary>
        private void frmReportMenu_Load(object sender, EventArgs e)
        {
            btnFieldReport.Enabled = ActivityTest("ACCESS-RP-FIELD");
            btnUnsignedReport.Enabled = ActivityTest("ACCESS-RP-UNSIGNED");
            btnAnalysisReport.Enabled = ActivityTest("ACCESS-RP-ANALYSIS");
            btnServerWork.Enabled = ActivityTest("ACCESS-RP-SERVERWORK");
            btnActivityReport.Enabled = ActivityTest("ACCESS-RP-ACTIVITY");
            btnPreFieldReports.Enabled = ActivityTest("ACCESS-RP-PREFIELD");
            btnIdCard.Enabled = ActivityTest("ACCESS-RP-IDCARD");
            btnMissingWorkOrderScans.Enabled = ActivityTest("ACCESS-RP-MISSINGWO");
        }


        /// <summary>
        /// Returns true when any entry in MbApplication.MUserActivity has an ActivityCode equal to
        /// the given code. string.Equals is case-sensitive, so "access-rp-field" would not match
        /// "ACCESS-RP-FIELD".
        /// </summary>
        private bool ActivityTest(string pActivityType)
        {
            if (MbApplication.MUserActivity.Find(s => s.ActivityCode.Equals(pActivityType)) != null) return true;
            return false;
        }

        /// <summary>
        /// Uses the same wait-cursor, modal-show and re-show sequence as BtnFieldClick, for the
        /// unsigned report form.
        /// </summary>
        private void btnUnsignedReport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var fur = new FrmUnsignedReport())
                    fur.ShowDialog();
            }
            finally
            {
                Show();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnAnalysisReport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var fur = new FrmAnalysisReport())
                    fur.ShowDialog();
            }
            finally
            {
                Show();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The server field work button opens FrmProcessServerDownload rather than a form named
        /// after the button.
        /// </summary>
        private void btnServerWork_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var fur = new FrmProcessServerDownload())
                    fur.ShowDialog();
            }
            finally
            {
                Show();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnActivityReport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var fur = new FrmActivityReport())
                    fur.ShowDialog();
            }
            finally
            {
                Show();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnPreFieldReports_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var frm = new FrmPreFieldReport())
                    frm.ShowDialog();
            }
            finally
            {
                Show();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnIdCard_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var frm = new FrmIdCardReport())
                    frm.ShowDialog();
            }
            finally
            {
                Show();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The missing work order scans button opens FrmMissingWorkOrders with the same sequence as
        /// the other report buttons.
        /// </summary>
        private void btnMissingWorkOrderScans_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var frm = new FrmMissingWorkOrders())
                    frm.ShowDialog();
            }
            finally
            {
                Show();
                Cursor.Current = Cursors.Default;
            }
        }

    }
}
