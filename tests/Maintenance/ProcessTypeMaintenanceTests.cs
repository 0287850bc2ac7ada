/*
 * Exercises the process type list and detail windows against a test server, checking each result
 * both on screen and through the lookup API. List tests sign in, search, and read the names bound
 * to the grid rows. Edits run inside WithDialog, which hands the detail window to a step once it
 * shows. Other tests open the detail window directly and collect its message boxes through
 * Answering. The server's stored record, fetched by exact name, is the final check after each
 * save.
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
    /// <summary>
    /// The process types: FrmMaintProcessTypeList and FrmMaintProcessTypeDetail (seed: Summons and Complaint,
    /// Subpoena, and Writ of Garnishment inactive).
    /// </summary>
    public class ProcessTypeMaintenanceTests
    {
        /// <summary>
        /// Finds a type by exact name in the lookup list, which also holds inactive types, then
        /// fetches the full record. Single throws when no type or more than one has the name.
        /// </summary>
        private static ProcessType Type(TestServer server, string name)
        {
            var lookup = Lookup(server);
            return lookup.GetProcessType(lookup.ListProcessTypes().Single(p => p.Name == name).ProcessTypeId);
        }

        private static FrmMaintProcessTypeList SearchedList(TestServer server, bool includeInactive = false)
        {
            var list = Open(server, () => new FrmMaintProcessTypeList());
            // The inactive box is set before the first search so the initial list can already
            // include inactive types.
            if (includeInactive) Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
            Click(list, "btnSearch");
            return list;
        }

        /// <summary>
        /// Reads names as the grid binds them; inactive types carry an [Inactive] suffix, so the
        /// expected arrays below use those display names.
        /// </summary>
        private static string[] Shown(FrmMaintProcessTypeList list) => Rows<ProcessTypeSearchItem>(list).Select(p => p.Name).ToArray();

        [Fact]
        public void TheListShowsActiveTypesAndInactiveOnesWhenAsked()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);
                // The default search leaves out the seed's inactive type and lists the rest by
                // name.
                Assert.Equal(new[] { "Subpoena", "Summons and Complaint" }, Shown(list));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                // With inactive types included, the criteria writ narrows the list to the single
                // inactive type, shown with its suffix.
                Field<MbguiTextBox>(list, "txtSearchCriteria").Text = "writ";
                Click(list, "btnSearch");
                Assert.Equal(new[] { "Writ of Garnishment [Inactive]" }, Shown(list));
            }
        }

        [Fact]
        public void ANewTypeIsSavedAndListed()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);

                // If the step's save leaves the detail open, WithDialog cancels it, so a refused
                // save fails the test instead of hanging.
                WithDialog<FrmMaintProcessTypeDetail>(() => Click(list, "cmdNewProcessType"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtProcessCode").Text = "EVICT";
                    Field<MbguiTextBox>(detail, "txtName").Text = "Eviction Notice";
                    // The drop-down shows Limited Validation, but the stored group is LIMITED. The
                    // new type is saved active without its box being touched.
                    Choose(Field<MbguiDropDownList>(detail, "ddlValidationGroup"), "Limited Validation");
                    Click(detail, "cmdSaveAndClose");
                });
                // Searching again lists the new type in its place by name.
                Click(list, "btnSearch");

                Assert.Equal(new[] { "Eviction Notice", "Subpoena", "Summons and Complaint" }, Shown(list));
                var saved = Type(server, "Eviction Notice");
                Assert.Equal("LIMITED", saved.ValidationGroup);
                Assert.Equal("EVICT", saved.ProcessCode);
                Assert.True(saved.IsActive);
            }
        }

        [Fact]
        public void AnEditIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);
                // Select makes the Subpoena row both current and selected before the edit button
                // is clicked.
                Select<ProcessTypeSearchItem>(list, p => p.Name == "Subpoena");

                WithDialog<FrmMaintProcessTypeDetail>(() => Click(list, "cmdEditProcessType"), detail =>
                {
                    // The existing type's detail is switched with cmdEdit before its fields
                    // change; the new type in the previous test needed no such step.
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Subpoena Duces Tecum";
                    Choose(Field<MbguiDropDownList>(detail, "ddlValidationGroup"), "Full Validation");
                    Click(detail, "cmdSaveAndClose");
                });

                // No search runs after the save, yet the list shows the new name, so a save that
                // closes the detail leaves the list refreshed.
                Assert.Equal(new[] { "Subpoena Duces Tecum", "Summons and Complaint" }, Shown(list));
                Assert.Equal("FULL", Type(server, "Subpoena Duces Tecum").ValidationGroup);
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                // The detail is loaded directly instead of through the list. A save through the
                // API then changes the record after the form has read it.
                var id = Type(server, "Subpoena").ProcessTypeId.Value;
                TestSession.SignIn(server);
                var detail = new FrmMaintProcessTypeDetail();
                Assert.True(detail.LoadProcessType(id));
                detail.Show();
                var theirs = Lookup(server).GetProcessType(id);
                theirs.Name = "Subpoena (theirs)";
                // SaveProcessType takes the record by ref, while the form still holds the copy it
                // read before this save.
                Maint(server).SaveProcessType(ref theirs);

                Click(detail, "cmdEdit");
                Field<MbguiTextBox>(detail, "txtName").Text = "Subpoena (mine)";
                Choose(Field<MbguiDropDownList>(detail, "ddlValidationGroup"), "Full Validation");
                // Answering closes the message with OK and returns it as caption: text. The server
                // keeps the other save's name.
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Process Type Save: Another user has updated this process type", messages.Single());
                Assert.Equal("Subpoena (theirs)", Lookup(server).GetProcessType(id).Name);
            }
        }

        [Fact]
        public void DeactivatedFromTheListAndReactivatedInTheDetail()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);
                Select<ProcessTypeSearchItem>(list, p => p.Name == "Subpoena");
                // The delete button deactivates rather than removes: the record is still found,
                // with IsActive false, and the default list drops it.
                Click(list, "cmdDeleteProcessType");
                Assert.False(Type(server, "Subpoena").IsActive);
                Assert.Equal(new[] { "Summons and Complaint" }, Shown(list));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                Click(list, "btnSearch");
                Select<ProcessTypeSearchItem>(list, p => p.Name == "Writ of Garnishment [Inactive]");
                WithDialog<FrmMaintProcessTypeDetail>(() => Click(list, "cmdEditProcessType"), detail =>
                {
                    Click(detail, "cmdEdit");
                    // Reactivation goes through the detail's active box, and the validation group
                    // is chosen again before saving.
                    Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.On;
                    Choose(Field<MbguiDropDownList>(detail, "ddlValidationGroup"), "Full Validation");
                    Click(detail, "cmdSaveAndClose");
                });

                // The stored name has no suffix. With inactive types shown, Subpoena now carries
                // the suffix instead.
                Assert.True(Type(server, "Writ of Garnishment").IsActive);
                Assert.Contains("Writ of Garnishment", Shown(list));
                Assert.Contains("Subpoena [Inactive]", Shown(list));
            }
        }

        [Fact]
        public void ACodeLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                // Opened without loading a type, the detail window starts a new one.
                var detail = Open(server, () => new FrmMaintProcessTypeDetail());
                Field<MbguiTextBox>(detail, "txtName").Text = "Citation";
                Choose(Field<MbguiDropDownList>(detail, "ddlValidationGroup"), "Full Validation");

                var messages = Answering(() => Click(detail, "cmdSave"));

                // The empty code is reported by the window's validation message. The count stays
                // at the seed's three types, inactive included.
                Assert.StartsWith("Process Type Validation: ", messages.Single());
                Assert.Equal(3, Lookup(server).ListProcessTypes().Count);
            }
        }

        [Fact]
        public void ANewFormClosedUntouchedAsksNothing()
        {
            using (var server = new TestServer())
            {
                var detail = Open(server, () => new FrmMaintProcessTypeDetail());

                // Closing an unchanged new window raises no question, so no messages are recorded.
                Assert.Empty(Answering(detail.Close));
            }
        }

        [Fact]
        public void ANameAnotherTypeHasIsRefused()
        {
            using (var server = new TestServer())
            {
                var detail = Open(server, () => new FrmMaintProcessTypeDetail());
                Field<MbguiTextBox>(detail, "txtProcessCode").Text = "SUB2";
                // The name differs from Subpoena only in case, and the server refuses it with its
                // general save error; the count stays at three.
                Field<MbguiTextBox>(detail, "txtName").Text = "subpoena";
                Choose(Field<MbguiDropDownList>(detail, "ddlValidationGroup"), "Full Validation");

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Process Type Save: The saving of the data encountered an error", messages.Single());
                Assert.Equal(3, Lookup(server).ListProcessTypes().Count);
            }
        }

        [Fact]
        public void TheListShowsEachTypesCodeAndValidation()
        {
            using (var server = new TestServer())
            {
                var list = SearchedList(server);

                var rows = Field<Telerik.WinControls.UI.RadGridView>(list, "gvSearchResults").Rows;
                // Each row is joined as Name|ProcessCode|Validation from the named grid cells;
                // both active seed types show STANDARD.
                Assert.Equal(new[] { "Subpoena|SUBPOENA|STANDARD", "Summons and Complaint|SUMMONS|STANDARD" },
                    rows.Select(r => string.Join("|", new[] { "Name", "ProcessCode", "Validation" }.Select(c => r.Cells[c].Value))));
            }
        }
    }
}
