/*
 * Drives the pre-job list screen against an in-process test server, then checks the server's
 * records afterward. OpenList seeds two active pre-jobs whose firm numbers share a prefix, signs
 * in, shows FrmPreJobList and runs its search. Select then makes one seeded row current by case
 * number, and the approve and delete buttons are clicked after that. Approval must create one work
 * order and one person to serve, deactivate the pre-job and drop it from the grid. Rejection must
 * deactivate it without a work order. A direct API test checks version-based refusal and that one
 * pre-job cannot be converted twice.
 */
using System.Linq;
using System.Windows.Forms;
using MelviDex.PreJob;
using MelviDex.PSClasses;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.MainMenu
{
    /// <summary>Pre-job approval: the pre-jobs clients sent, approved into work orders or rejected.</summary>
    public class PreJobTests
    {
        /// <summary>
        /// Builds one seeded pre-job record. FirmNumber is derived from the case number, so "PJ-1"
        /// gives "FN-PJ-1", and the list search for "FN-PJ" matches both seeded rows.
        /// </summary>
        private static JObject PreJob(string caseNumber, string defendant)
        {
            return new JObject
            {
                ["ClientName"] = "Smith & Jones",
                ["ContactName"] = "Sam Smith",
                ["CaseNumber"] = caseNumber,
                ["FirmNumber"] = "FN-" + caseNumber,
                ["Plaintiff"] = "Acme Bank",
                ["Defendant"] = defendant,
                ["Address"] = "12 Oak St",
                ["City"] = "Austin",
                ["StateName"] = "TX",
                ["ZipCode"] = "78701",
                ["IsActive"] = true,
                ["ModifiedDate"] = "2026-03-01T08:00:00"
            };
        }

        private static FrmPreJobList OpenList(TestServer server)
        {
            // Records are added before sign-in and before the form opens, so the search at the end
            // of this method finds them on the server.
            MenuTestData.Add(server, "PreJobs", "PreJobId", PreJob("PJ-1", "Jane Roe"), PreJob("PJ-2", "John Doe"));
            TestSession.SignIn(server);
            var form = new FrmPreJobList();
            form.Show();
            // Both seeded firm numbers begin with this text, which is why the first test expects
            // exactly two rows from this search.
            FormDriver.Field<Control>(form, "txtFirmNumber").Text = "FN-PJ";
            FormDriver.Field<RadButton>(form, "btnSearch").PerformClick();
            return form;
        }

        private static void Select(FrmPreJobList form, string caseNumber)
        {
            var grid = FormDriver.Field<RadGridView>(form, "gvSearchResults");
            // First throws if no row has that case number, so a missing seed fails here rather
            // than at a later click. The buttons are clicked after this, so the current row
            // decides which pre-job they act on.
            grid.CurrentRow = grid.Rows.First(r => ((PreJobItem)r.DataBoundItem).CaseNumber == caseNumber);
        }

        [Fact]
        public void ApprovingAPreJobMakesItAWorkOrder()
        {
            using (var server = new TestServer())
            using (var form = OpenList(server))
            {
                var grid = FormDriver.Field<RadGridView>(form, "gvSearchResults");
                Assert.Equal(2, grid.Rows.Count);
                Select(form, "PJ-1");

                MenuTestData.ClosingEveryWindow(() => FormDriver.Field<RadButton>(form, "btnApprovePreJob").PerformClick());

                // Single fails if approval made no work order for the case number, or made more
                // than one.
                var workOrder = MenuTestData.Records(server, "WorkOrders").Single(w => w.Value<string>("CaseNumber") == "PJ-1");
                Assert.Equal("Jane Roe", workOrder.Value<string>("Defendant"));
                // The person to serve is linked by the new work order's id and carries the
                // pre-job's defendant.
                Assert.Contains(MenuTestData.Records(server, "PersonsToServe"), p => p.Value<int>("WorkOrderId") == workOrder.Value<int>("WorkOrderId") && p.Value<string>("Name") == "Jane Roe");
                var preJob = MenuTestData.Records(server, "PreJobs").Single(p => p.Value<string>("CaseNumber") == "PJ-1");
                // Approval deactivates the pre-job rather than removing it; Single above would
                // throw if the record were gone.
                Assert.False(preJob.Value<bool>("IsActive"));
                // The grid is refreshed without a new search and now holds only the other seeded
                // pre-job.
                Assert.Equal(new[] { "PJ-2" }, grid.Rows.Select(r => ((PreJobItem)r.DataBoundItem).CaseNumber));
            }
        }

        [Fact]
        public void RejectingAPreJobTakesItOffTheList()
        {
            using (var server = new TestServer())
            using (var form = OpenList(server))
            {
                Select(form, "PJ-2");
                ModalAnswers modal;
                // Only the dialog titled "Delete PreJob" is answered Yes; every other dialog gets
                // null. The modal variable is declared outside the using so its messages can still
                // be read after disposal.
                using (modal = new ModalAnswers(f => f.Text == "Delete PreJob" ? DialogResult.Yes : (DialogResult?)null))
                {
                    FormDriver.Field<RadButton>(form, "btnDeletePreJob").PerformClick();
                }

                // The expected entry is the dialog's caption and its text joined by a colon.
                Assert.Contains("Delete Confirmed: Prejob has been deleted.", modal.Messages);
                Assert.False(MenuTestData.Records(server, "PreJobs").Single(p => p.Value<string>("CaseNumber") == "PJ-2").Value<bool>("IsActive"));
                // Rejection must not create a work order for the case.
                Assert.DoesNotContain(MenuTestData.Records(server, "WorkOrders"), w => w.Value<string>("CaseNumber") == "PJ-2");
                var grid = FormDriver.Field<RadGridView>(form, "gvSearchResults");
                Assert.Equal(new[] { "PJ-1" }, grid.Rows.Select(r => ((PreJobItem)r.DataBoundItem).CaseNumber));
            }
        }

        [Fact]
        public void AStaleOrProcessedPreJobIsRefused()
        {
            using (var server = new TestServer())
            {
                var added = MenuTestData.Add(server, "PreJobs", "PreJobId", PreJob("PJ-1", "Jane Roe"));
                TestSession.SignIn(server);
                var api = new MbPreJob("admin", "admin123", 1, MbGlobals.Mbserveruri);
                // Filtering by the firm-number prefix alone returns the one seeded pre-job.
                var item = api.ListPreJobs(null, null, null, "FN-PJ", null, null, null).Single();

                // The clone keeps item.DataVersion intact. Incrementing the last byte gives a
                // version that differs from the stored one, even when 255 wraps to 0, so the
                // update must be refused with ConcurrencyError.
                var stale = (byte[])item.DataVersion.Clone();
                stale[stale.Length - 1]++;
                Assert.Equal(ProcessOrganizerErrorCode.ConcurrencyError, api.UpdateActiveFlagAndProcessPreJob(item.PreJobId, false, stale).ErrorCode);
                // The refused update must leave the pre-job active.
                Assert.True(api.ListPreJobs(null, null, item.PreJobId, null, null, null, null).Single().IsActive);

                // The first conversion succeeds. A second one for the same id returns Fail, and
                // exactly one work order exists for the case.
                Assert.True(api.SavePreJobAsWorkOrder(item.PreJobId).IsSaveSuccessful);
                Assert.Equal(ProcessOrganizerErrorCode.Fail, api.SavePreJobAsWorkOrder(item.PreJobId).ErrorCode);
                Assert.Single(MenuTestData.Records(server, "WorkOrders"), w => w.Value<string>("CaseNumber") == "PJ-1");
            }
        }

        [Fact]
        public void AnApprovedPreJobsWorkOrderOpensFromTheSearch()
        {
            using (var server = new TestServer())
            using (var form = OpenList(server))
            {
                Select(form, "PJ-1");
                MenuTestData.ClosingEveryWindow(() => FormDriver.Field<RadButton>(form, "btnApprovePreJob").PerformClick());
                // The work order number is read from the server record made by the approval.
                var number = MenuTestData.Records(server, "WorkOrders").Single(w => w.Value<string>("CaseNumber") == "PJ-1").Value<string>("WorkOrderNumber");

                // Acts only on the work-order search dialog: it types the number and searches
                // there, then returns null like every other window.
                using (var answers = new ModalAnswers(dialog =>
                {
                    if (!(dialog is MelviDex.WorkOrder.FrmSearchWorkOrder search)) return null;
                    FormDriver.Field<Control>(search, "txtValueToFind1").Text = number;
                    FormDriver.Field<RadButton>(search, "btnSearch").PerformClick();
                    return null;
                }))
                using (var workOrder = WorkOrder.WorkOrderScreen.Open(server))
                {
                    // cmdFind opens the search dialog that the answer above fills. No messages and
                    // the shown defendant prove the approved work order was loaded.
                    WorkOrder.WorkOrderScreen.Click(workOrder, "cmdFind");

                    Assert.Empty(answers.Messages);
                    Assert.Equal("Jane Roe", FormDriver.Field<Control>(workOrder, "txtDefendant").Text);
                }
            }
        }
    }
}
