/*
 * Checks the lookup list and detail screens, with the list filtered to the HAIR type through its
 * drop-down. Lookups keep a SortOrder within their type, and the tests rely on the seven HAIR
 * seeds running 1 to 7 in seed order: Black 1 through Bald 7. Each test acts through the screen's
 * buttons and then reads stored values through the Lookup client. The sort order, active flag and
 * description assertions trace how each action shifts those numbers.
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
    /// <summary>The lookups and their types: FrmMaintLookupList and FrmMaintLookupDetail (seed: HAIR Black, Brown, Blond, Red, Gray, White, Bald).</summary>
    public class LookupMaintenanceTests
    {
        /// <summary>
        /// ListLookups(null) returns lookups of every type, so the filter on LookupType keeps
        /// same-named items of other types out.
        /// </summary>
        private static LookupItem Hair(TestServer server, string description) =>
            Lookup(server).ListLookups(null).Single(l => l.LookupType == "HAIR" && l.Description == description);

        private static FrmMaintLookupList HairList(TestServer server)
        {
            var list = Open(server, () => new FrmMaintLookupList());
            // Choosing HAIR in the type drop-down is what loads its lookups into the grid.
            Choose(Field<MbguiDropDownList>(list, "ddlLookupType"), "HAIR");
            return list;
        }

        private static string[] Shown(FrmMaintLookupList list) => Rows<LookupItem>(list).Select(l => l.Description).ToArray();

        [Fact]
        public void TheListShowsATypesActiveLookupsInSortOrderAndInactiveOnesWhenAsked()
        {
            using (var server = new TestServer())
            {
                // Red is deactivated before the screen opens.
                Maint(server).UpdateLookupActiveFlag(Hair(server, "Red").LookupId, false);
                var list = HairList(server);
                Assert.Contains("HAIR", Field<MbguiDropDownList>(list, "ddlLookupType").Items.Select(i => i.Text));
                // The order is the sort order, not alphabetical: Blond comes after Brown.
                Assert.Equal(new[] { "Black", "Brown", "Blond", "Gray", "White", "Bald" }, Shown(list));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                // The inactive Red keeps its place, fourth, with the suffix added.
                Assert.Equal(new[] { "Black", "Brown", "Blond", "Red [Inactive]", "Gray", "White", "Bald" }, Shown(list));
            }
        }

        [Fact]
        public void ANewLookupIsSavedLastInItsTypeAndListed()
        {
            using (var server = new TestServer())
            {
                var list = HairList(server);

                WithDialog<FrmMaintLookupDetail>(() => Click(list, "cmdNewRecord"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtName").Text = "Auburn";
                    Click(detail, "cmdSaveAndClose");
                });

                // The new item goes to the end of its type.
                Assert.Equal("Auburn", Shown(list).Last());
                var saved = Hair(server, "Auburn");
                // Eight is the seven existing HAIR lookups plus one.
                Assert.Equal(8, saved.SortOrder);
                Assert.True(saved.IsActive);
            }
        }

        [Fact]
        public void AnEditIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = HairList(server);
                Select<LookupItem>(list, l => l.Description == "Blond");

                WithDialog<FrmMaintLookupDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Blonde";
                    Click(detail, "cmdSaveAndClose");
                });

                // A rename keeps Blond's sort order of 3, so it stays at index 2 in the grid.
                Assert.Equal(3, Hair(server, "Blonde").SortOrder);
                Assert.Equal("Blonde", Shown(list)[2]);
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                var id = Hair(server, "Gray").LookupId;
                TestSession.SignIn(server);
                var detail = new FrmMaintLookupDetail();
                Assert.True(detail.LoadRecord(id));
                detail.Show();
                // Acts as a second user who renames the record on the server while the detail
                // still holds "Gray".
                var theirs = Lookup(server).GetLookup(id);
                theirs.Description = "Grey";
                Maint(server).SaveLookup(ref theirs);

                Click(detail, "cmdEdit");
                Field<MbguiTextBox>(detail, "txtName").Text = "Silver";
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Save: Another user has updated this Lookup Item record", messages.Single());
                Assert.Equal("Grey", Lookup(server).GetLookup(id).Description);
                // After the refusal the field shows the other user's description, so the screen
                // reloads the record.
                Assert.Equal("Grey", Field<MbguiTextBox>(detail, "txtName").Text);
            }
        }

        [Fact]
        public void DeactivatedFromTheListAndReactivatedInTheDetail()
        {
            using (var server = new TestServer())
            {
                var list = HairList(server);
                // Red is deactivated with cmdDeleteRecord and stays stored with IsActive false.
                Select<LookupItem>(list, l => l.Description == "Red");
                Click(list, "cmdDeleteRecord");
                Assert.False(Hair(server, "Red").IsActive);
                Assert.DoesNotContain("Red", Shown(list));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                // Selected by the suffixed description, which is how the inactive row is shown.
                Select<LookupItem>(list, l => l.Description == "Red [Inactive]");
                WithDialog<FrmMaintLookupDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    Click(detail, "cmdEdit");
                    Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.On; // as a click does
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.True(Hair(server, "Red").IsActive);
                Assert.Contains("Red", Shown(list));
            }
        }

        [Fact]
        public void SortUpAndDownMoveALookupWithinItsType()
        {
            using (var server = new TestServer())
            {
                var list = HairList(server);
                Select<LookupItem>(list, l => l.Description == "Brown");
                // Sort up swaps Brown (2) with Black (1), as the next two asserts check.
                Click(list, "btnSortUp");
                Assert.Equal(new[] { "Brown", "Black", "Blond" }, Shown(list).Take(3));
                Assert.Equal(1, Hair(server, "Brown").SortOrder);
                Assert.Equal(2, Hair(server, "Black").SortOrder);

                Select<LookupItem>(list, l => l.Description == "White");
                // Sort down swaps White (6) with Bald (7); Skip(5) leaves the last two rows.
                Click(list, "btnSortDown");
                Assert.Equal(new[] { "Bald", "White" }, Shown(list).Skip(5));
                // Male in the SEX type still has sort order 1, so the swaps did not renumber other
                // types.
                Assert.Equal(1, Lookup(server).ListLookups(null).Single(l => l.LookupType == "SEX" && l.Description == "Male").SortOrder);
            }
        }

        [Fact]
        public void ADescriptionLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                var detail = new FrmMaintLookupDetail();
                // The detail is built without the list, so the lookup type of the new record is
                // set here.
                detail.SetLookupType("HAIR", "HAIR");
                detail.Show();
                // The description is set and then cleared, so it ends empty after an edit.
                Field<MbguiTextBox>(detail, "txtName").Text = "x";
                Field<MbguiTextBox>(detail, "txtName").Text = "";

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Validation: The fields marked in red", messages.Single());
                // Still the seven seeded HAIR lookups.
                Assert.Equal(7, Lookup(server).ListLookups(null).Count(l => l.LookupType == "HAIR"));
            }
        }
    }
}
