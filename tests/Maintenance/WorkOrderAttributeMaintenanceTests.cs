/*
 * Tests the work order attribute list and detail screens against a fresh TestServer seeded with
 * three attributes: Rush, Weekend Service and Stakeout. Each test drives the forms through the
 * MaintenanceScreens helpers by clicking named buttons and setting named fields. It then checks
 * both the names the grid shows and the record the server returns through Lookup. Searching,
 * selecting a row and clicking cmdEdit inside the detail must come in that order before a field
 * change can be saved. The expected name arrays are alphabetical, so the tests rely on the list
 * sorting by name.
 */
using System.Linq;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Maintenance.MaintenanceScreens;

namespace RenneTro.ProcessOrganizer.Tests.Maintenance
{
    /// <summary>The work order attributes: FrmMaintWorkOrderAttributeList and FrmMaintWorkOrderAttributeDetail (seed: Rush, Weekend Service, Stakeout).</summary>
    public class WorkOrderAttributeMaintenanceTests
    {
        /// <summary>
        /// Resolves the name to an id through the attribute list, then fetches the full record by
        /// that id. Single throws when no attribute or more than one carries the name, so each name
        /// must be unique among the seed and whatever the test added.
        /// </summary>
        private static WOAttribute Attribute(TestServer server, string name)
        {
            var lookup = Lookup(server);
            return lookup.GetWorkOrderAttribute(lookup.ListWorkOrderAttributes().Single(a => a.Name == name).AttributeId);
        }

        /// <summary>
        /// Runs one search so the grid holds rows before a test reads or selects them.
        /// </summary>
        private static FrmMaintWorkOrderAttributeList SearchedList(TestServer server)
        {
            var list = Open(server, () => new FrmMaintWorkOrderAttributeList());
            Click(list, "btnSearch");
            return list;
        }

        /// <summary>
        /// Returns the display names in grid row order. Inactive rows carry an " [Inactive]" suffix
        /// here, as the second search in the first test shows.
        /// </summary>
        private static string[] Shown(FrmMaintWorkOrderAttributeList list) => Rows<WorkOrderAttributeSearchItem>(list).Select(a => a.Name).ToArray();

        [Fact]
        public void TheListShowsActiveAttributesAndInactiveOnesWhenAsked()
        {
            using (var server = new TestServer())
            {
                // Stakeout is deactivated through the maintenance service before the list opens,
                // so the first search already sees it as inactive.
                Maint(server).UpdateWorkOrderAddtributesActiveFlag(Attribute(server, "Stakeout").AttributeId.Value, false);
                var list = SearchedList(server);
                Assert.Equal(new[] { "Rush", "Weekend Service" }, Shown(list));

                // Ticking the box alone does not change the rows. The search is run again to
                // include inactive attributes.
                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                Click(list, "btnSearch");
                Assert.Equal(new[] { "Rush", "Stakeout [Inactive]", "Weekend Service" }, Shown(list));
            }
        }

        [Fact]
        public void ANewAttributeIsSavedAndListed()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);

                // WithDialog opens the detail through cmdNewRecord and fills it in the callback.
                // Both code and name are set because a missing code is refused, as a later test
                // shows.
                WithDialog<FrmMaintWorkOrderAttributeDetail>(() => Click(list, "cmdNewRecord"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtWorkOrderAttributeCode").Text = "SKIP";
                    Field<MbguiTextBox>(detail, "txtName").Text = "Skip Trace";
                    Click(detail, "cmdSaveAndClose");
                });
                // Searches again so the new row is fetched before the names are compared.
                Click(list, "btnSearch");

                Assert.Equal(new[] { "Rush", "Skip Trace", "Stakeout", "Weekend Service" }, Shown(list));
                // The code is checked on the server record, because the grid's names do not show
                // it.
                Assert.Equal("SKIP", Attribute(server, "Skip Trace").Code);
            }
        }

        [Fact]
        public void AnEditIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);
                // A row has to be selected before cmdEditRecord can open that attribute.
                Select<WorkOrderAttributeSearchItem>(list, a => a.Name == "Rush");

                WithDialog<FrmMaintWorkOrderAttributeDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    // The detail is switched into edit mode with cmdEdit before a field is
                    // changed, in this test and in every other edit test here.
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Rush (24 hours)";
                    Click(detail, "cmdSaveAndClose");
                });

                // No search is run after the dialog, so this checks that the list refreshed itself
                // on close.
                Assert.Contains("Rush (24 hours)", Shown(list));
                // Renaming leaves the code RUSH as it was.
                Assert.Equal("RUSH", Attribute(server, "Rush (24 hours)").Code);
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                // The detail here is built, loaded and shown directly rather than through
                // WithDialog. That way it keeps the record as first read while a second save
                // changes the record underneath it.
                var id = Attribute(server, "Stakeout").AttributeId.Value;
                // The session is signed in before the form is constructed, because the Open helper
                // is not used here.
                TestSession.SignIn(server);
                var detail = new FrmMaintWorkOrderAttributeDetail();
                Assert.True(detail.LoadRecord(id));
                detail.Show();
                var theirs = Lookup(server).GetWorkOrderAttribute(id);
                theirs.Name = "Stakeout (theirs)";
                // This save through the service is the other user's save, and it makes the
                // detail's copy stale.
                Maint(server).SaveWorkOrderAttribute(ref theirs);

                Click(detail, "cmdEdit");
                Field<MbguiTextBox>(detail, "txtName").Text = "Stakeout (mine)";
                // Answering captures the message boxes raised by the click, so the test can read
                // their text.
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Save: Another user has updated this Work Order Attribute record", messages.Single());
                // The server keeps the other user's name, so the stale save wrote nothing.
                Assert.Equal("Stakeout (theirs)", Lookup(server).GetWorkOrderAttribute(id).Name);
            }
        }

        [Fact]
        public void DeactivatedFromTheListAndReactivatedInTheDetail()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);
                Select<WorkOrderAttributeSearchItem>(list, a => a.Name == "Stakeout");
                // Delete from the list deactivates the attribute: Attribute still finds it, with
                // IsActive false. The rows refresh without a new search.
                Click(list, "cmdDeleteRecord");
                Assert.False(Attribute(server, "Stakeout").IsActive);
                Assert.Equal(new[] { "Rush", "Weekend Service" }, Shown(list));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                Click(list, "btnSearch");
                // The selection matches the suffixed display name, because the search item's Name
                // includes " [Inactive]".
                Select<WorkOrderAttributeSearchItem>(list, a => a.Name == "Stakeout [Inactive]");
                WithDialog<FrmMaintWorkOrderAttributeDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    Click(detail, "cmdEdit");
                    Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.On;
                    Click(detail, "cmdSaveAndClose");
                });

                // The plain name finds the record again, so the suffix exists only in the list and
                // not in the stored name.
                Assert.True(Attribute(server, "Stakeout").IsActive);
                Assert.Contains("Stakeout", Shown(list));
            }
        }

        [Fact]
        public void ACodeLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                var detail = Open(server, () => new FrmMaintWorkOrderAttributeDetail());
                Field<MbguiTextBox>(detail, "txtName").Text = "Skip Trace";

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Validation: The fields marked in red", messages.Single());
                // The count is still the three seeded attributes, so nothing was saved.
                Assert.Equal(3, Lookup(server).ListWorkOrderAttributes().Count);
            }
        }

        [Fact]
        public void TheListShowsEachAttributesCode()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);

                var rows = Field<Telerik.WinControls.UI.RadGridView>(list, "gvSearchResults").Rows;
                // The grid cells are read directly by their Code and Name columns and joined with
                // "|" for one comparison per row.
                Assert.Equal(new[] { "RUSH|Rush", "STAKEOUT|Stakeout", "WEEKEND|Weekend Service" }, rows.Select(r => r.Cells["Code"].Value + "|" + r.Cells["Name"].Value));
            }
        }
    }
}
