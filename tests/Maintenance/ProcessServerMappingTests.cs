/*
 * Drives the process server mapping list and profile detail screens against a TestServer made
 * fresh in each test and disposed at its end, then reads the stored profiles and mapping rows back
 * through Lookup to check what was really saved. Each test opens a form, works it through named
 * controls found with Field and Click, and asserts on both the form and the server. Profile
 * fetches a stored profile by its exact name, while Profiles lists the drop-down's texts, where
 * the default carries a " (Default)" suffix. AddRow fills the grid's new row cell by cell, and the
 * red-marking test raises the grid's cell formatting by reflection to read the colour the screen
 * applies.
 */
using System.Linq;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Maintenance.MaintenanceScreens;

namespace RenneTro.ProcessOrganizer.Tests.Maintenance
{
    /// <summary>
    /// Process server mapping: FrmMaintPsMapList and FrmMaintPsMapHeaderDetail (seed: profiles Standard, the default,
    /// with Sam Server for Houston TX and for zip code 75201, and Holidays with no rows).
    /// </summary>
    public class ProcessServerMappingTests
    {
        /// <summary>
        /// Single throws when no stored profile, or more than one, has that exact name, so a failed
        /// or duplicated save shows up here instead of as a wrong value.
        /// </summary>
        private static ProcessServerMapHeaderItem Profile(TestServer server, string name) => Lookup(server).ListProcessServerProfiles().Single(p => p.ProfileName == name);

        /// <summary>
        /// Returns the drop-down's display texts in their shown order; the default is shown with a
        /// suffix, as in "Standard (Default)", while Profile matches the bare stored name.
        /// </summary>
        private static string[] Profiles(FrmMaintPsMapList list) => Field<MbguiDropDownList>(list, "cmbProfile").Items.Select(i => i.Text).ToArray();

        [Fact]
        public void TheListOpensOnTheDefaultProfileAndShowsItsRows()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPsMapList());

                // Holidays sorts ahead of Standard, and only the default profile gets the suffix.
                Assert.Equal(new[] { "Holidays", "Standard (Default)" }, Profiles(list));
                // The drop-down starts on the default profile rather than on the first item.
                Assert.Equal("Standard (Default)", Field<MbguiDropDownList>(list, "cmbProfile").Text);
                var rows = Rows<ProcessServerMapItem>(list);
                // The seed's zip code 75201 row has a null city and is listed ahead of the Houston
                // row.
                Assert.Equal(new[] { null, "Houston" }, rows.Select(r => r.City));
                Assert.All(rows, r => Assert.Equal("Sam Server", r.Name));

                // Choosing another profile reloads the grid, and Holidays has no seeded rows.
                Choose(Field<MbguiDropDownList>(list, "cmbProfile"), "Holidays");
                Assert.Empty(Rows<ProcessServerMapItem>(list));
            }
        }

        [Fact]
        public void ANewProfileIsSavedAndListed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPsMapList());

                // The new profile gets only a name before it is saved and the dialog closed.
                WithDialog<FrmMaintPsMapHeaderDetail>(() => Click(list, "mnuNewProfile"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtName").Text = "Weekend";
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Contains("Weekend", Profiles(list));
                // A new profile is saved active and does not take the default away from Standard.
                Assert.True(Profile(server, "Weekend").IsActive);
                Assert.True(Profile(server, "Standard").IsDefault);
            }
        }

        [Fact]
        public void AnEditedProfileIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPsMapList());

                // The menu opens the detail on the profile the list is showing, Standard, so the
                // renamed profile keeps its default flag, as both the suffix and IsDefault
                // confirm.
                WithDialog<FrmMaintPsMapHeaderDetail>(() => Click(list, "mnuEditProfileMap"), detail =>
                {
                    // The loaded profile is put into edit mode before its name is changed.
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Weekdays";
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Equal(new[] { "Holidays", "Weekdays (Default)" }, Profiles(list));
                Assert.True(Profile(server, "Weekdays").IsDefault);
            }
        }

        [Fact]
        public void AStaleProfileSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                // The detail is built by hand after signing in so that it holds the Holidays copy
                // read before the concurrent change below.
                TestSession.SignIn(server);
                var detail = new FrmMaintPsMapHeaderDetail();
                Assert.True(detail.LoadRecord(Profile(server, "Holidays")));
                detail.Show();
                // A second copy of the same profile is renamed and saved through Maint, leaving
                // the form's loaded copy stale.
                var theirs = Profile(server, "Holidays");
                theirs.ProfileName = "Holidays (theirs)";
                Maint(server).SaveProcessServerProfile(ref theirs);

                Click(detail, "cmdEdit");
                Field<MbguiTextBox>(detail, "txtName").Text = "Holidays (mine)";
                // cmdSave keeps the form open; Answering yields the message texts raised during
                // the click.
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Save: Another user has updated this", messages.First());
                // The other user's rename stands and no extra profile was written.
                Assert.Equal(new[] { "Holidays (theirs)", "Standard" }, Lookup(server).ListProcessServerProfiles().Select(p => p.ProfileName));
            }
        }

        [Fact]
        public void AnotherProfileIsMadeTheDefault()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPsMapList());
                // Choosing Holidays first makes it the profile the menu item acts on.
                Choose(Field<MbguiDropDownList>(list, "cmbProfile"), "Holidays");

                Click(list, "mnuSetDefaultProfile");

                Assert.True(Profile(server, "Holidays").IsDefault);
                Assert.False(Profile(server, "Standard").IsDefault);
                // The refreshed drop-down moves the suffix onto Holidays.
                Assert.Equal(new[] { "Holidays (Default)", "Standard" }, Profiles(list));
            }
        }

        [Fact]
        public void ADeletedRowIsRemovedOnSave()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPsMapList());
                // The grid is switched to editing before a row is picked and deleted.
                Click(list, "cmdEditMapping");
                Select<ProcessServerMapItem>(list, m => m.City == "Houston");

                Click(list, "cmdDeleteRecord");
                // An empty message list means the save raised no message at all.
                Assert.Empty(Answering(() => Click(list, "cmdSave")));

                // Read back with both filters null, the Standard profile keeps only its zip code
                // row.
                var left = Lookup(server).ListProcessServerMapping(Profile(server, "Standard").ProcessServerProfileId.Value, null, null);
                Assert.Equal("75201", left.Single().ZipCode);
            }
        }

        [Fact]
        public void AProfileNameLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                // The detail opens for a new profile with no record loaded.
                var detail = Open(server, () => new FrmMaintPsMapHeaderDetail());
                // Typing then clearing the name leaves it empty after a change, not merely blank
                // from the start.
                Field<MbguiTextBox>(detail, "txtName").Text = "x";
                Field<MbguiTextBox>(detail, "txtName").Text = "";

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Validation: The fields marked in red", messages.Single());
                // Still just the two seeded profiles.
                Assert.Equal(2, Lookup(server).ListProcessServerProfiles().Count);
            }
        }

        [Fact]
        public void ARowWithoutAPlaceIsRefusedByTheServer()
        {
            using (var server = new TestServer())
            {
                var standard = Profile(server, "Standard").ProcessServerProfileId.Value;
                // A row with a state and a process server but neither city nor zip code; these are
                // the same ids every row carries in the two-row test below.
                var row = new ProcessServerMapItem { ProcessServerProfileId = standard, ProcessServerId = 3, StateId = 44 };

                // The empty second argument deletes nothing; the server answers Fail and writes
                // nothing, so Standard keeps its two rows.
                Assert.Equal(ProcessOrganizerErrorCode.Fail, Maint(server).SaveProcessServerMap(new[] { row }, new int[0]));
                Assert.Equal(2, Lookup(server).ListProcessServerMapping(standard, null, null).Count);
            }
        }

        /// <summary>Enters the grid's new row and picks a state, a city (none when null) and a process server in its cells, as the user does.</summary>
        private static void AddRow(FrmMaintPsMapList list, string city)
        {
            // cmdNewRecord readies the grid's new row, whose index is read only after that click.
            Click(list, "cmdNewRecord");
            // The cast gives access to DataGridView's current cell, edit and new-row members.
            var grid = (System.Windows.Forms.DataGridView)Field<RadGridView>(list, "gvSearchResults");
            var row = grid.NewRowIndex;
            // Entries with a null value are skipped, so AddRow(list, null) leaves City empty;
            // state is set first, then city, then the server.
            foreach (var cell in new[] { ("State", "Texas"), ("City", city), ("ProcessServer", "Sam Server") }.Where(c => c.Item2 != null))
            {
                // Each cell is made current and put into edit mode so the value goes through the
                // same editing control a user works.
                grid.CurrentCell = grid.Rows[row].Cells[cell.Item1];
                grid.BeginEdit(true);
                // Combo cells get the exactly matching item; FindStringExact returns -1 when none
                // matches, which leaves nothing selected.
                if (grid.EditingControl is System.Windows.Forms.ComboBox box) box.SelectedIndex = box.FindStringExact(cell.Item2);
                else grid.EditingControl.Text = cell.Item2;
                // EndEdit commits the value to the row before moving to the next cell.
                grid.EndEdit();
            }
        }

        [Fact]
        public void AnAddedRowWithoutCityOrZipIsMarkedRedWhenItsSaveIsRefused()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPsMapList());
                AddRow(list, null);

                // The added row has no city or zip code, so the whole save is refused with a
                // single message.
                Assert.StartsWith("SAVE PSMAP ERROR: Some of the data is invalid", Answering(() => Click(list, "cmdSave")).Single());

                var grid = (System.Windows.Forms.DataGridView)Field<RadGridView>(list, "gvSearchResults");
                // The added row is the one that is not the new-row placeholder and still has a
                // null MappingId; the seeded rows must carry one for Single to pass.
                var row = grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => !r.IsNewRow && ((ProcessServerMapItem)r.DataBoundItem).MappingId == null).Index;
                grid.Refresh();
                // Formatting arguments for column 0 of that row, with a fresh style for the
                // handler to colour.
                var formatting = new System.Windows.Forms.DataGridViewCellFormattingEventArgs(0, row, null, typeof(string), new System.Windows.Forms.DataGridViewCellStyle());
                // OnCellFormatting is protected, so it is invoked by reflection to run the
                // screen's formatting handlers on these arguments.
                typeof(System.Windows.Forms.DataGridView).GetMethod("OnCellFormatting", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                    null, new[] { typeof(System.Windows.Forms.DataGridViewCellFormattingEventArgs) }, null).Invoke(grid, new object[] { formatting });
                // A row the refused save left in error is painted red.
                Assert.Equal(System.Drawing.Color.Red, formatting.CellStyle.BackColor);
            }
        }

        [Fact]
        public void TwoRowsAddedOneAfterTheOtherAreSaved()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPsMapList());

                // Each added row is saved before the next, so the second save must keep the first
                // row rather than drop or repeat it.
                AddRow(list, "Austin");
                Assert.Empty(Answering(() => Click(list, "cmdSave")));
                AddRow(list, "Waco");
                Assert.Empty(Answering(() => Click(list, "cmdSave")));

                var rows = Lookup(server).ListProcessServerMapping(Profile(server, "Standard").ProcessServerProfileId.Value, null, null);
                // The zip code row's null city is dropped before the cities are sorted.
                Assert.Equal(new[] { "Austin", "Houston", "Waco" }, rows.Where(r => r.City != null).Select(r => r.City).OrderBy(c => c));
                // Every row, seeded or added, carries the Texas state id 44 and the Sam Server id
                // 3.
                Assert.All(rows, r => Assert.Equal((44, 3), (r.StateId.Value, r.ProcessServerId.Value)));
            }
        }

        [Fact]
        public void TwoRowsFilledOneAfterTheOtherAndSavedOnceAreBothStored()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPsMapList());

                // Both rows are entered before a single save.
                AddRow(list, "Austin");
                AddRow(list, "Tulsa");
                Assert.Empty(Answering(() => Click(list, "cmdSave")));

                var rows = Lookup(server).ListProcessServerMapping(Profile(server, "Standard").ProcessServerProfileId.Value, null, null);
                // Both new rows are stored alongside Houston.
                Assert.Equal(new[] { "Austin", "Houston", "Tulsa" }, rows.Where(r => r.City != null).Select(r => r.City).OrderBy(c => c));
            }
        }

        [Fact]
        public void ACityChangedInTheGridIsSaved()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPsMapList());
                Click(list, "cmdEditMapping");

                // After switching to editing, the cell value is set straight on the bound Houston
                // row.
                Field<RadGridView>(list, "gvSearchResults").Rows.Single(r => ((ProcessServerMapItem)r.DataBoundItem).City == "Houston").Cells["City"].Value = "Houston Heights";
                Assert.Empty(Answering(() => Click(list, "cmdSave")));

                var rows = Lookup(server).ListProcessServerMapping(Profile(server, "Standard").ProcessServerProfileId.Value, null, null);
                // Ordered, the zip code row's null city sorts first.
                Assert.Equal(new[] { null, "Houston Heights" }, rows.Select(r => r.City).OrderBy(c => c));
            }
        }
    }
}
