/*
 * Drives the serve attribute list and detail screens against a fresh TestServer in each test and
 * reads saved attributes back through Lookup. Attribute fetches a full record by its listed name,
 * Shown gives the names the list displays, and Loaded signs in, loads an attribute into a detail
 * form, shows it and puts it into edit mode, so a test can type and save at once. Stale saves are
 * staged by saving a second copy through Maint before the form's own save, and the in-use test
 * writes a person-served record straight into the server's JSON data file before the form loads.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Maintenance;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Maintenance.MaintenanceScreens;

namespace RenneTro.ProcessOrganizer.Tests.Maintenance
{
    /// <summary>
    /// The work order serve attributes: FrmMaintWorkOrderServeAttributeList and FrmMaintWorkOrderServeAttributeDetail
    /// (seed: Military Inquiry, Gate Guard). The list has no deactivate button: the detail's active box does it.
    /// </summary>
    public class ServeAttributeMaintenanceTests
    {
        private static WOServeAttribute Attribute(TestServer server, string name)
        {
            var lookup = Lookup(server);
            // Single throws unless exactly one listed attribute has that name; its id then loads
            // the full record.
            return lookup.GetWorkOrderServeAttribute(lookup.ListWorkOrderServeAttributes().Single(a => a.Name == name).ServeAttributeId);
        }

        /// <summary>
        /// Names as the grid shows them, where inactive ones get " [Inactive]" appended.
        /// </summary>
        private static string[] Shown(FrmMaintWorkOrderServeAttributeList list) => Rows<WOServeAttributeItem>(list).Select(a => a.Name).ToArray();

        private static FrmMaintWorkOrderServeAttributeDetail Loaded(TestServer server, int id)
        {
            TestSession.SignIn(server);
            var detail = new FrmMaintWorkOrderServeAttributeDetail();
            // LoadRecord must succeed before Show, and the edit click comes last so callers get an
            // editable form.
            Assert.True(detail.LoadRecord(id));
            detail.Show();
            Click(detail, "cmdEdit");
            return detail;
        }

        [Fact]
        public void TheListShowsActiveAttributesAndInactiveOnesWhenAsked()
        {
            using (var server = new TestServer())
            {
                var gate = Attribute(server, "Gate Guard");
                gate.IsActive = false;
                // Deactivated through Maint before the list opens, so the first load already
                // leaves it out.
                Maint(server).SaveWorkOrderServeAttribute(ref gate);
                var list = Open(server, () => new FrmMaintWorkOrderServeAttributeList());
                Assert.Equal(new[] { "Military Inquiry" }, Shown(list));

                // Ticking the box reloads the list with no search click, adding the inactive row
                // with its suffix.
                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                Assert.Equal(new[] { "Gate Guard [Inactive]", "Military Inquiry" }, Shown(list));
            }
        }

        [Fact]
        public void ANewAttributeIsSavedAndListed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintWorkOrderServeAttributeList());

                WithDialog<FrmMaintWorkOrderServeAttributeDetail>(() => Click(list, "cmdNewRecord"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtName").Text = "Dog on Premises";
                    // The client display box is ticked so the saved flag can be checked.
                    Field<MbguiCheckBox>(detail, "chkDisplayToClients").ToggleState = ToggleState.On;
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Equal(new[] { "Dog on Premises", "Gate Guard", "Military Inquiry" }, Shown(list));
                var saved = Attribute(server, "Dog on Premises");
                // A new attribute is saved active, carrying the display flag from the checkbox.
                Assert.True(saved.IsActive && saved.DisplayToClient);
            }
        }

        [Fact]
        public void AnEditIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintWorkOrderServeAttributeList());
                // The edit button acts on the row selected here.
                Select<WOServeAttributeItem>(list, a => a.Name == "Gate Guard");

                WithDialog<FrmMaintWorkOrderServeAttributeDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Gated Entry";
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Equal(new[] { "Gated Entry", "Military Inquiry" }, Shown(list));
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                var id = Attribute(server, "Military Inquiry").ServeAttributeId.Value;
                // The form loads its copy first; the copy saved through Maint afterwards makes it
                // stale.
                var detail = Loaded(server, id);
                var theirs = Lookup(server).GetWorkOrderServeAttribute(id);
                theirs.Name = "Military Status";
                Maint(server).SaveWorkOrderServeAttribute(ref theirs);

                Field<MbguiTextBox>(detail, "txtName").Text = "Military Check";
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Save: Another user has updated this Work Order Serve Attribute record", messages.Single());
                // The other user's name is kept.
                Assert.Equal("Military Status", Lookup(server).GetWorkOrderServeAttribute(id).Name);
            }
        }

        [Fact]
        public void DeactivatedAndReactivatedInTheDetail()
        {
            using (var server = new TestServer())
            {
                var id = Attribute(server, "Gate Guard").ServeAttributeId.Value;
                var detail = Loaded(server, id);
                // The detail's active box is the only deactivation path; each save is expected to
                // raise no message and is read back from the server.
                Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.Off;
                Assert.Empty(Answering(() => Click(detail, "cmdSave")));
                Assert.False(Lookup(server).GetWorkOrderServeAttribute(id).IsActive);

                // The same open form saves again, so its first save must have left it current
                // rather than stale.
                Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.On;
                Assert.Empty(Answering(() => Click(detail, "cmdSave")));
                Assert.True(Lookup(server).GetWorkOrderServeAttribute(id).IsActive);
            }
        }

        [Fact]
        public void RenamingAnAttributeWorkOrdersUseAsksFirst()
        {
            using (var server = new TestServer())
            {
                var id = Attribute(server, "Gate Guard").ServeAttributeId.Value;
                // One person-served record flagging this attribute is written into the data file
                // before loading, which puts the attribute in use by a work order.
                var data = JObject.Parse(File.ReadAllText(server.DataFile));
                data["PersonsServed"] = new JArray(new JObject
                {
                    ["PersonServedId"] = 1, ["SecurityClientId"] = 1, ["WorkOrderId"] = 1, ["PersonToServeId"] = 1,
                    ["ServeAttributeFlags"] = new JArray(new JObject { ["ServeAttributeId"] = id })
                });
                File.WriteAllText(server.DataFile, data.ToString());
                var detail = Loaded(server, id);
                Field<MbguiTextBox>(detail, "txtName").Text = "Gated Entry";

                // ModalAnswers answers No to the form titled "Save" and returns null for any other
                // form, collecting the message texts.
                using (var answers = new ModalAnswers(form => form.Text == "Save" ? DialogResult.No : (DialogResult?)null))
                {
                    Click(detail, "cmdSave");
                    Assert.StartsWith("Save: There are work orders that have already been assigned to this attribute", answers.Messages.Single());
                }
                // Answering No leaves the name unchanged.
                Assert.Equal("Gate Guard", Lookup(server).GetWorkOrderServeAttribute(id).Name);
                // The injected flag points only at Gate Guard, so Military Inquiry has no
                // SERVEATTRIBUTE history links.
                Assert.False(Lookup(server).HasHistoryLinks("SERVEATTRIBUTE", Attribute(server, "Military Inquiry").ServeAttributeId.Value));
            }
        }

        [Fact]
        public void ANameLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                var detail = Loaded(server, Attribute(server, "Gate Guard").ServeAttributeId.Value);
                Field<MbguiTextBox>(detail, "txtName").Text = "";

                var messages = Answering(() => Click(detail, "cmdSave"));

                // One validation message, and the stored name below is untouched.
                Assert.StartsWith("Validation: The fields marked in red", messages.Single());
                Assert.Equal("Gate Guard", Attribute(server, "Gate Guard").Name);
            }
        }

        [Fact]
        public void TheListShowsWhetherEachAttributeIsShownToClients()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintWorkOrderServeAttributeList());

                var rows = Field<Telerik.WinControls.UI.RadGridView>(list, "gvSearchResults").Rows;
                // Each row joins its name and its flag, which prints as True or False.
                Assert.Equal(new[] { "Gate Guard|False", "Military Inquiry|True" }, rows.Select(r => r.Cells["Name"].Value + "|" + r.Cells["DisplayToClient"].Value));
            }
        }
    }
}
