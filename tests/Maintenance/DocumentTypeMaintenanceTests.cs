/*
 * Checks the document type list and detail screens against a fresh TestServer in each test,
 * looking at both what the grid shows and what the server stores afterwards. Each test opens a
 * screen through the shared MaintenanceScreens steps and acts on its named controls and buttons.
 * It reads results back through the Lookup client, and uses Maint calls to set up state or to act
 * as a second user. Type and Shown turn a name into the stored item and the grid into its names,
 * so assertions compare plain strings.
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
    /// The document types: FrmMaintDocumentTypeList and FrmMaintDocumentTypeDetail (seed: the system's Affidavit of
    /// Service and Work Order, the company's Summons, Complaint and Photograph).
    /// </summary>
    public class DocumentTypeMaintenanceTests
    {
        /// <summary>
        /// Single throws if no type has the name or if more than one does, so a rename that leaves
        /// the old name behind fails right here.
        /// </summary>
        private static DocumentTypeItem Type(TestServer server, string name) => Lookup(server).ListDocumentTypes().Single(d => d.DocType == name);

        /// <summary>
        /// Takes DocType from each bound row in grid order; inactive rows carry a " [Inactive]"
        /// suffix, so an exact match on the plain name misses them.
        /// </summary>
        private static string[] Shown(FrmMaintDocumentTypeList list) => Rows<DocumentTypeItem>(list).Select(d => d.DocType).ToArray();

        [Fact]
        public void TheListShowsActiveTypesAndInactiveOnesWhenAsked()
        {
            using (var server = new TestServer())
            {
                // Photograph is deactivated on the server before the screen opens, so the first
                // load leaves it out; the other four seed types are expected in alphabetical
                // order.
                Maint(server).UpdateDocumentTypeActiveFlag(Type(server, "Photograph").DocumentTypeId, false);
                var list = Open(server, () => new FrmMaintDocumentTypeList());
                Assert.Equal(new[] { "Affidavit of Service", "Complaint", "Summons", "Work Order" }, Shown(list));

                // Setting the check box with no click after it is enough to reload the grid, and
                // the inactive type comes back with its suffix.
                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                Assert.Contains("Photograph [Inactive]", Shown(list));
            }
        }

        [Fact]
        public void ANewTypeIsSavedAndListed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintDocumentTypeList());

                // WithDialog runs the steps once the modal detail shows and cancels the dialog if
                // it stays open, so a refused save fails the asserts instead of hanging the test.
                WithDialog<FrmMaintDocumentTypeDetail>(() => Click(list, "cmdNewRecord"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtName").Text = "Subpoena";
                    // Only the client portal box is set; the assert below expects a new type to be
                    // active and user editable without those boxes being touched.
                    Field<MbguiCheckBox>(detail, "chkClientPortal").ToggleState = ToggleState.On;
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Contains("Subpoena", Shown(list));
                var saved = Lookup(server).GetDocumentType(Type(server, "Subpoena").DocumentTypeId);
                // GetDocumentType loads the full record by id, so all three stored flags are
                // checked at once.
                Assert.True(saved.IsActive && saved.IsClientPortal && saved.IsUserEditable);
            }
        }

        [Fact]
        public void AnEditIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintDocumentTypeList());
                // The row has to be current before cmdEditRecord, because the detail opens for the
                // selected item.
                Select<DocumentTypeItem>(list, d => d.DocType == "Complaint");

                WithDialog<FrmMaintDocumentTypeDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    // cmdEdit is clicked before typing, as the edits of existing records in these
                    // tests do; new records skip it.
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Original Complaint";
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Contains("Original Complaint", Shown(list));
                // DoesNotContain compares whole elements, so "Original Complaint" does not count
                // as "Complaint"; the old name is gone rather than duplicated.
                Assert.DoesNotContain("Complaint", Shown(list));
                Assert.True(Type(server, "Original Complaint").IsActive);
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                // The detail is loaded straight from the id instead of through the list, so the
                // screen holds the record as it was before the other user's save.
                var id = Type(server, "Summons").DocumentTypeId;
                TestSession.SignIn(server);
                var detail = new FrmMaintDocumentTypeDetail();
                Assert.True(detail.LoadRecord(id));
                detail.Show();
                // Acts as a second user: fetch, rename and save through Maint, with the item
                // passed by ref.
                var theirs = Lookup(server).GetDocumentType(id);
                theirs.DocType = "Summons (theirs)";
                Maint(server).SaveDocumentType(ref theirs);

                Click(detail, "cmdEdit");
                Field<MbguiTextBox>(detail, "txtName").Text = "Summons (mine)";
                // The screen's save now carries stale data; Answering records the message box as
                // "caption: text" and closes it with OK.
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Save: Another user has updated this Document Type record", messages.Single());
                // The other user's name remains, so the refused save wrote nothing.
                Assert.Equal("Summons (theirs)", Lookup(server).GetDocumentType(id).DocType);
            }
        }

        [Fact]
        public void DeactivatedFromTheListAndReactivatedInTheDetail()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintDocumentTypeList());
                Select<DocumentTypeItem>(list, d => d.DocType == "Photograph");
                // The id is taken here because, once the type is deactivated, the grid shows it as
                // "Photograph [Inactive]".
                var id = Type(server, "Photograph").DocumentTypeId;
                // cmdDeleteRecord deactivates: the type stays on the server with IsActive false.
                Click(list, "cmdDeleteRecord");
                Assert.False(Type(server, "Photograph").IsActive);
                Assert.DoesNotContain("Photograph", Shown(list));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                // Selected by id, since the shown name now has the suffix.
                Select<DocumentTypeItem>(list, d => d.DocumentTypeId == id);
                WithDialog<FrmMaintDocumentTypeDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    Click(detail, "cmdEdit");
                    Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.On;
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.True(Type(server, "Photograph").IsActive);
                Assert.Contains("Photograph", Shown(list));
            }
        }

        [Fact]
        public void ASystemTypeIsNotDeactivated()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintDocumentTypeList());
                Select<DocumentTypeItem>(list, d => d.DocType == "Work Order");

                var messages = Answering(() => Click(list, "cmdDeleteRecord"));

                // The list refuses before anything changes, and exactly one message box appears.
                Assert.StartsWith("System Document Type: This document type is not editable", messages.Single());
                Assert.True(Type(server, "Work Order").IsActive);
                // The server's own flag update returns Fail for the same type, so the refusal does
                // not depend on the screen alone.
                Assert.Equal(ProcessOrganizerErrorCode.Fail, Maint(server).UpdateDocumentTypeActiveFlag(Type(server, "Work Order").DocumentTypeId, false));
            }
        }

        [Fact]
        public void ANameLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                // Opened with no record loaded, so a save would create a new type.
                var detail = Open(server, () => new FrmMaintDocumentTypeDetail());
                // The name is set and then cleared, so the field ends empty after an edit rather
                // than never having been touched.
                Field<MbguiTextBox>(detail, "txtName").Text = "x";
                Field<MbguiTextBox>(detail, "txtName").Text = "";

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Validation: The fields marked in red", messages.Single());
                // Five is the seed count, two system types plus three company types, so nothing
                // was added.
                Assert.Equal(5, Lookup(server).ListDocumentTypes().Count);
            }
        }

        [Fact]
        public void TheListShowsEachTypesScannerCodeAndFlags()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintDocumentTypeList());

                // Reads raw cell values by column name instead of bound items, so the grid's own
                // columns are checked.
                var rows = Field<Telerik.WinControls.UI.RadGridView>(list, "gvSearchResults").Rows;
                // Each row joins four cells with "|", and the bool cells print as True or False;
                // for example, Complaint has scanner code C, is in process server batches and is
                // not on the client portal.
                Assert.Equal(new[] { "Affidavit of Service|A|False|True", "Complaint|C|True|False", "Photograph|P|False|False", "Summons|S|True|True", "Work Order|W|True|False" },
                    rows.Select(r => string.Join("|", new[] { "DocumentType", "ScannerCode", "IsProcessServerBatch", "IsClientPortal" }.Select(c => r.Cells[c].Value))));
            }
        }
    }
}
