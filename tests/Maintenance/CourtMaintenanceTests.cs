/*
 * Drives the court list and detail screens, and checks the results through the lookup and
 * maintenance services. Court resolves a name to its id through the list call, then fetches the
 * full record. SearchedList opens the list, types search text and runs the search, because rows
 * are read only after a search. The tests cover the state and active filters, adding and editing
 * courts, and a stale save. They also cover deactivation and reactivation, an empty code, a code
 * already used in the state, and the State column's display.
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
    /// <summary>The courts: FrmMaintCourtList and FrmMaintCourtDetail (seed: three Texas courts of company 1, Travis inactive).</summary>
    public class CourtMaintenanceTests
    {
        private static Court Court(TestServer server, string name)
        {
            var lookup = Lookup(server);
            // Single throws unless exactly one court has the name; GetCourt then returns the full
            // record for that id.
            return lookup.GetCourt(lookup.ListCourts(null).Single(c => c.Name == name).CourtId);
        }

        private static FrmMaintCourtList SearchedList(TestServer server, string text = null)
        {
            var list = Open(server, () => new FrmMaintCourtList());
            // Null becomes empty text, so the search runs with no name filter.
            Field<MbguiTextBox>(list, "txtSearchCriteria").Text = text ?? "";
            Click(list, "btnSearch");
            return list;
        }

        [Fact]
        public void TheListShowsTheCompanysStateActiveCourtsAndInactiveOnesWhenAsked()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);
                // The state list starts on Texas for the signed-in company.
                Assert.Equal("Texas", Field<MbguiDropDownList>(list, "ddlStateList").Text);
                // The inactive Travis court is left out, so only two rows show.
                Assert.Equal(new[] { "Dallas County District Court", "Harris County District Court" }, Rows<CourtSearchItem>(list).Select(c => c.Name));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                Click(list, "btnSearch");
                // With inactive courts included, the inactive one is listed last with the
                // "[Inactive]" suffix.
                Assert.Equal("Travis County Court at Law [Inactive]", Rows<CourtSearchItem>(list).Last().Name);

                Choose(Field<MbguiDropDownList>(list, "ddlStateList"), "California");
                Click(list, "btnSearch");
                Assert.Equal("LASC", Rows<CourtSearchItem>(list).Single().CourtCode);
            }
        }

        [Fact]
        public void ANewCourtIsSavedAndListed()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);

                WithDialog<FrmMaintCourtDetail>(() => Click(list, "cmdNewCourt"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtCourtCode").Text = "BCDC";
                    Field<MbguiTextBox>(detail, "txtName").Text = "Bexar County District Court";
                    Choose(Field<MbguiDropDownList>(detail, "ddlState"), "Texas");
                    Click(detail, "cmdSaveAndClose");
                });
                // The list is searched again after the dialog closes so the new court appears.
                Click(list, "btnSearch");

                Assert.Contains(Rows<CourtSearchItem>(list), c => c.Name == "Bexar County District Court" && c.CourtCode == "BCDC");
                var saved = Court(server, "Bexar County District Court");
                // A new court is saved both active and shown in lists.
                Assert.True(saved.IsActive && saved.ShowInList);
                Assert.Equal(44, saved.StateId);
            }
        }

        [Fact]
        public void AnEditIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server, "Harris");
                Select<CourtSearchItem>(list, c => c.CourtCode == "HCDC");

                WithDialog<FrmMaintCourtDetail>(() => Click(list, "cmdEditCourt"), detail =>
                {
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Harris County Civil Court";
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Equal("HCDC", Court(server, "Harris County Civil Court").Code);
                // The list refreshes after the edit, and the Harris filter still yields one row.
                Assert.Equal("Harris County Civil Court", Rows<CourtSearchItem>(list).Single().Name);
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                var mine = Court(server, "Dallas County District Court");
                var detail = Open(server, () => new FrmMaintCourtDetail());
                // CourtId is nullable, so its Value is passed. LoadCourt reports whether the court
                // was loaded.
                Assert.True(detail.LoadCourt(mine.CourtId.Value));
                var theirs = Lookup(server).GetCourt(mine.CourtId.Value);
                theirs.Name = "Dallas (theirs)";
                Maint(server).SaveCourt(ref theirs);

                Click(detail, "cmdEdit");
                Field<MbguiTextBox>(detail, "txtName").Text = "Dallas (mine)";
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Save: Another user has updated this court record", messages.Single());
                Assert.Equal("Dallas (theirs)", Lookup(server).GetCourt(mine.CourtId.Value).Name);
                // After the refusal, the detail shows the stored name rather than the typed one.
                Assert.Equal("Dallas (theirs)", Field<MbguiTextBox>(detail, "txtName").Text);
            }
        }

        [Fact]
        public void DeactivatedFromTheListAndReactivatedInTheDetail()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server, "Dallas");
                // The id comes from the one row the Dallas search returns.
                var dallasId = Rows<CourtSearchItem>(list).Single().CourtId;
                Select<CourtSearchItem>(list, c => c.CourtId == dallasId);

                Click(list, "cmdDeleteRecord");
                Assert.False(Lookup(server).GetCourt(dallasId).IsActive);
                // Dallas was the only match and is now inactive, so the grid empties.
                Assert.Empty(Rows<CourtSearchItem>(list));

                var detail = new FrmMaintCourtDetail();
                detail.LoadCourt(dallasId);
                detail.Show();
                Click(detail, "cmdEdit");
                Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.On; // as a click does
                // Reactivating and saving must raise no message.
                Assert.Empty(Answering(() => Click(detail, "cmdSave")));
                Assert.True(Lookup(server).GetCourt(dallasId).IsActive);
            }
        }

        [Fact]
        public void ACodeLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                var detail = Open(server, () => new FrmMaintCourtDetail());
                Field<MbguiTextBox>(detail, "txtName").Text = "Nameless Court";
                Choose(Field<MbguiDropDownList>(detail, "ddlState"), "Texas");

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Validation: The fields marked in red", messages.Single());
                // The missing code stops the save before anything reaches the server.
                Assert.DoesNotContain(Lookup(server).ListCourts(null), c => c.Name == "Nameless Court");
            }
        }

        [Fact]
        public void ACodeTakenInTheStateIsRefusedWithTheServersReason()
        {
            using (var server = new TestServer())
            {
                var detail = Open(server, () => new FrmMaintCourtDetail());
                Field<MbguiTextBox>(detail, "txtCourtCode").Text = "HCDC";
                Field<MbguiTextBox>(detail, "txtName").Text = "Second Harris Court";
                Choose(Field<MbguiDropDownList>(detail, "ddlState"), "Texas");

                var messages = Answering(() => Click(detail, "cmdSave"));

                // The server refuses a code already held by another court in the same state, and
                // the screen shows its reason unchanged.
                Assert.Equal("Save: Another court in this state already has the code HCDC.", messages.Single());
                Assert.DoesNotContain(Lookup(server).ListCourts(null), c => c.Name == "Second Harris Court");
            }
        }

        [Fact]
        public void TheStateColumnShowsTheStatesName()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);

                // The State column shows the state's name rather than its id.
                Assert.All(Field<RadGridView>(list, "gvSearchResults").Rows, r => Assert.Equal("Texas", r.Cells["State"].FormattedValue));
            }
        }
    }
}
