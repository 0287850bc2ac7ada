/*
 * Drives the state list and detail screens against a fresh TestServer in each test, covering
 * paging, search, inactive filtering, adding, editing, stale saves, deactivation and the
 * permission checks for the account signed in as "user". StateId finds a state's id by its
 * abbreviation in the full state list, and the tests use it to load records and read them back.
 * List rows show as "abbreviation - name" descriptions, and the inactive ones get " [Inactive]"
 * appended.
 */
using System.Linq;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Maintenance.MaintenanceScreens;

namespace RenneTro.ProcessOrganizer.Tests.Maintenance
{
    /// <summary>The states: FrmMaintStateList and FrmMaintStateDetail.</summary>
    public class StateMaintenanceTests
    {
        /// <summary>
        /// Single throws unless exactly one state has that abbreviation.
        /// </summary>
        private static int StateId(TestServer server, string abbr) => Lookup(server).ListStates().Single(s => s.StateAbbr == abbr).StateId;

        [Fact]
        public void TheListPagesActiveStatesAndShowsInactiveOnesWhenAsked()
        {
            using (var server = new TestServer())
            {
                // Texas is deactivated before the list opens, leaving 50 of the seed's 51 states
                // active.
                Maint(server).UpdateStateActiveFlag(StateId(server, "TX"), false);
                var list = Open(server, () => new FrmMaintStateList());

                Click(list, "btnSearch");
                var pages = Field<RadStatusStrip>(list, "sStripPageNumbers").Items.OfType<RadToggleButtonElement>().ToList();
                // 50 active states at 20 rows a page make three page buttons, holding 20, 20 and
                // 10 rows.
                Assert.Equal(3, pages.Count);
                Assert.Equal(20, Rows<StateSearchItem>(list).Count);
                // The third page holds the last 10 states; skipping its first 5 leaves the last
                // five in name order.
                pages[2].PerformClick();
                Assert.Equal(new[] { "VA - Virginia", "WA - Washington", "WV - West Virginia", "WI - Wisconsin", "WY - Wyoming" },
                    Rows<StateSearchItem>(list).Select(s => s.Description).Skip(5));

                Field<MbguiTextBox>(list, "txtSearchCriteria").Text = "Tex";
                Click(list, "btnSearch");
                // Texas is inactive, so "Tex" finds nothing until the inactive box is ticked and
                // the search run again.
                Assert.Empty(Rows<StateSearchItem>(list));
                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                Click(list, "btnSearch");
                Assert.Equal("TX - Texas [Inactive]", Rows<StateSearchItem>(list).Single().Description);
            }
        }

        [Fact]
        public void ANewStateIsSavedAndListed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintStateList());

                WithDialog<FrmMaintStateDetail>(() => Click(list, "cmdNewState"), detail =>
                {
                    // The country at index 1 is the one that is read back as CA below.
                    Field<MbguiDropDownList>(detail, "ddlCountry").SelectedIndex = 1;
                    Field<MbguiTextBox>(detail, "txtStateAbbreviation").Text = "ON";
                    Field<MbguiTextBox>(detail, "txtName").Text = "Ontario";
                    Click(detail, "cmdSaveAndClose");
                });
                // The new state appears in the list only after a search for it.
                Field<MbguiTextBox>(list, "txtSearchCriteria").Text = "Ontario";
                Click(list, "btnSearch");

                Assert.Equal("ON - Ontario", Rows<StateSearchItem>(list).Single().Description);
                var saved = Lookup(server).GetState(Rows<StateSearchItem>(list).Single().StateId);
                Assert.Equal("CA", saved.Country);
                // A new state is saved active.
                Assert.True(saved.IsActive);
            }
        }

        [Fact]
        public void AnEditIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintStateList());
                Field<MbguiTextBox>(list, "txtSearchCriteria").Text = "Texas";
                Click(list, "btnSearch");
                Select<StateSearchItem>(list, s => s.Description == "TX - Texas");

                WithDialog<FrmMaintStateDetail>(() => Click(list, "cmdEditState"), detail =>
                {
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Texas Republic";
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Equal("Texas Republic", Lookup(server).GetState(StateId(server, "TX")).StateName);
                // The list row shows the new name after the dialog closes, without another search.
                Assert.Equal("TX - Texas Republic", Rows<StateSearchItem>(list).Single().Description);
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                var texasId = StateId(server, "TX");
                var detail = Open(server, () => new FrmMaintStateDetail());
                // The form loads Texas before the second copy is renamed and saved through Maint.
                Assert.True(detail.LoadRecord(texasId));
                var theirs = Lookup(server).GetState(texasId);
                theirs.StateName = "Texas (theirs)";
                Maint(server).SaveState(ref theirs);

                Click(detail, "cmdEdit");
                Field<MbguiTextBox>(detail, "txtName").Text = "Texas (mine)";
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Save: Another user has updated this State record", messages.Single());
                Assert.Equal("Texas (theirs)", Lookup(server).GetState(texasId).StateName);
                // After the refusal the form's name box shows the stored name, not the one typed.
                Assert.Equal("Texas (theirs)", Field<MbguiTextBox>(detail, "txtName").Text);
            }
        }

        [Fact]
        public void DeactivatedFromTheListAndReactivatedInTheDetail()
        {
            using (var server = new TestServer())
            {
                var texasId = StateId(server, "TX");
                var list = Open(server, () => new FrmMaintStateList());
                Field<MbguiTextBox>(list, "txtSearchCriteria").Text = "Texas";
                Click(list, "btnSearch");
                Select<StateSearchItem>(list, s => s.StateId == texasId);

                // In this list the delete button deactivates; Texas then drops out of the
                // active-only results.
                Click(list, "cmdDeleteRecord");
                Assert.False(Lookup(server).GetState(texasId).IsActive);
                Assert.Empty(Rows<StateSearchItem>(list));

                var detail = new FrmMaintStateDetail();
                detail.LoadRecord(texasId);
                detail.Show();
                Click(detail, "cmdEdit");
                Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.On; // as a click does
                Assert.Empty(Answering(() => Click(detail, "cmdSave")));
                Assert.True(Lookup(server).GetState(texasId).IsActive);
            }
        }

        [Fact]
        public void ANameLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                var detail = Open(server, () => new FrmMaintStateDetail());
                // Country and abbreviation are filled, leaving only the name empty.
                Field<MbguiDropDownList>(detail, "ddlCountry").SelectedIndex = 0;
                Field<MbguiTextBox>(detail, "txtStateAbbreviation").Text = "ZZ";

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Validation: The fields marked in red", messages.Single());
                // The name label gets a trailing asterisk as its marking.
                Assert.EndsWith("*", Field<RadLabel>(detail, "lblName").Text);
                // The number of states stays at the seed's 51.
                Assert.Equal(51, Lookup(server).ListStates().Count);
            }
        }

        [Fact]
        public void AnOfficeUserCannotAddOrEditAState()
        {
            using (var server = new TestServer())
            {
                // Signed in with the office account, which may neither add nor view states.
                TestSession.SignIn(server, "user", "user123");
                var added = new FrmMaintStateDetail();
                // The permission message is raised while the form shows, so both Show and DoEvents
                // run inside Answering.
                var messages = Answering(() => { added.Show(); System.Windows.Forms.Application.DoEvents(); });
                Assert.StartsWith("NEW STATE SECURITY: You do not have permission", messages.Single());
                Assert.False(Field<MbguiTextBox>(added, "txtName").Enabled);

                var texasId = StateId(server, "TX");
                var edited = new FrmMaintStateDetail();
                // For an existing record the message comes from LoadRecord, which leaves the
                // fields empty.
                var viewMessages = Answering(() => edited.LoadRecord(texasId));
                edited.Show();
                Assert.StartsWith("VIEW STATE SECURITY: You do not have permission", viewMessages.Single());
                Assert.Equal("", Field<MbguiTextBox>(edited, "txtName").Text);
                // Even after cmdEdit, the name box and the save button stay disabled.
                Click(edited, "cmdEdit");
                Assert.False(Field<MbguiTextBox>(edited, "txtName").Enabled);
                Assert.False(Field<Telerik.WinControls.UI.CommandBarButton>(edited, "cmdSave").Enabled);
            }
        }

        [Fact]
        public void TheListShowsEachStatesAbbreviationAndCountry()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintStateList());
                Field<MbguiTextBox>(list, "txtSearchCriteria").Text = "Tex";
                Click(list, "btnSearch");

                var row = Field<RadGridView>(list, "gvSearchResults").Rows.Single();
                // The description, abbreviation and country cells are joined in that order.
                Assert.Equal("TX - Texas|TX|US", string.Join("|", new[] { "Description", "StateAbbr", "Country" }.Select(c => row.Cells[c].Value)));
            }
        }
    }
}
