/*
 * Drives the work order screen's Find button against a test server. FrmSearchWorkOrder is filled
 * from a modal callback that sets the first criteria row, runs the search, and then either picks a
 * result or cancels. The tests check which orders match and that the dialog reopens with the last
 * value typed. They also check that a found order replaces the one the screen had open, contact
 * included.
 */
using System.Linq;
using System.Windows.Forms;
using MelviDex.WorkOrder;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.WorkOrder.WorkOrderScreen;

namespace RenneTro.ProcessOrganizer.Tests.WorkOrder
{
    /// <summary>Finding work orders with FrmSearchWorkOrder from the work order screen.</summary>
    public class WorkOrderSearchTests
    {
        [Fact]
        public void AFieldOperatorAndValueListTheMatchesAndADoubleClickOpensTheOrder()
        {
            using (var server = new TestServer())
            {
                // Two of the three defendants start with the searched prefix, and the one created
                // second is the order the double-click must open.
                CreateWorkOrder(server, defendant: "Janet Roe");
                var wantedId = CreateWorkOrder(server, defendant: "Janet Doe");
                CreateWorkOrder(server, defendant: "Bob Smith");
                string[] listed = null;
                using (new ModalAnswers(dialog =>
                {
                    if (!(dialog is FrmSearchWorkOrder search)) return null;
                    Pick(search, "ddlFieldToSearch1", "Defendant");
                    Pick(search, "ddlOperator1", "Starts With");
                    Type(search, "txtValueToFind1", "Janet");
                    FormDriver.Field<RadButton>(search, "btnSearch").PerformClick();
                    var grid = FormDriver.Field<RadGridView>(search, "radGridView1");
                    // Read inside the callback because the grid belongs to the dialog; the
                    // expected list has the later-created match first, so the grid is not in
                    // creation order.
                    listed = grid.Rows.Select(r => ((WorkOrderSearchItem)r.DataBoundItem).Defendant).ToArray();
                    // The row is found by id, not position, so the double-click hits the wanted
                    // order whatever order the grid shows.
                    DoubleClickRow(grid, grid.Rows.ToList().FindIndex(r => ((WorkOrderSearchItem)r.DataBoundItem).WorkOrderId == wantedId));
                    return null;
                }))
                using (var form = Open(server))
                {
                    Click(form, "cmdFind");

                    Assert.Equal(new[] { "Janet Doe", "Janet Roe" }, listed);
                    Assert.Equal(wantedId, FormDriver.Field<WorkOrderItem>(form, "_mInstanceWorkOrder").WorkOrderId);
                    Assert.Equal("Janet Doe", FormDriver.Field<MbguiTextBox>(form, "txtDefendant").Text);
                }
            }
        }

        [Fact]
        public void FindOpensAgainWithTheLastCriteria()
        {
            using (var server = new TestServer())
            {
                // Each Find takes the next number; the trailing null makes the third Find cancel
                // the dialog.
                var numbers = new System.Collections.Generic.Queue<string>(new[] { "10045", "10046", null });
                var restored = new System.Collections.Generic.List<string>();
                using (new ModalAnswers(dialog =>
                {
                    if (!(dialog is FrmSearchWorkOrder search)) return null;
                    // The value the dialog opens with is recorded before typing: empty on the
                    // first open, then the previous search.
                    restored.Add(FormDriver.Field<Control>(search, "txtValueToFind1").Text);
                    var number = numbers.Dequeue();
                    if (number == null) return DialogResult.Cancel;
                    Type(search, "txtValueToFind1", number);
                    FormDriver.Field<RadButton>(search, "btnSearch").PerformClick();
                    return null;
                }))
                using (var form = Open(server))
                {
                    Click(form, "cmdFind");
                    Click(form, "cmdFind");
                    Assert.Equal("Jane Roe", FormDriver.Field<MbguiTextBox>(form, "txtDefendant").Text);
                    Click(form, "cmdFind");

                    // Trace: the first open shows empty and searches 10045; the second shows 10045
                    // and searches 10046; the third shows 10046 and cancels, which leaves the
                    // screen open.
                    Assert.Equal(new[] { "", "10045", "10046" }, restored);
                    Assert.False(form.IsDisposed);
                }
            }
        }

        [Fact]
        public void ASeedOrderFoundAfterAnotherShowsItsOwnContactAndTheWindowCloses()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers(dialog =>
            {
                if (!(dialog is FrmSearchWorkOrder search)) return null;
                Type(search, "txtValueToFind1", "10045");
                FormDriver.Field<RadButton>(search, "btnSearch").PerformClick();
                return null;
            }))
            {
                // Order 3 is opened first, so the search replaces an order already on the screen.
                using (var form = Open(server, 3))
                {
                    Click(form, "cmdFind");
                    Assert.Equal("John Doe", FormDriver.Field<MbguiTextBox>(form, "txtDefendant").Text);
                    Assert.Equal("Baker & Lowe LLP", Shown(form, "ddlLawFirm"));
                    // The contact shown must be the found order's own, not the one left over from
                    // order 3.
                    Assert.Equal("Lena Lowe", Shown(form, "ddlContact"));

                    Click(form, "cmdCloseForm");

                    // Closing disposes the form, and the empty message list shows no prompt
                    // appeared along the way.
                    Assert.True(form.IsDisposed);
                }
                Assert.Empty(answers.Messages);
            }
        }
    }
}
