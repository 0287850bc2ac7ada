/*
 * Checks the e-mail template screen, which shows one template at a time, picked from a drop-down.
 * OpenForEdit opens it and clicks cmdEdit, because the fields start disabled. Tests type through
 * the form, save with cmdSave under Answering and read the templates back through the Lookup
 * client. They check that the other templates stay unchanged and that a refused save leaves the
 * server as it was.
 */
using System.Linq;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Maintenance.MaintenanceScreens;

namespace RenneTro.ProcessOrganizer.Tests.Maintenance
{
    /// <summary>
    /// The company's e-mail templates: frmMaintEmailMessageFormat (seed: Affidavit of service, Invoice with
    /// attachments, Past due reminder). The screen edits the templates there are: no add, deactivate or sort order.
    /// </summary>
    public class EmailMessageFormatTests
    {
        /// <summary>
        /// Single throws unless exactly one template has the description.
        /// </summary>
        private static string Subject(TestServer server, string description) =>
            Lookup(server).ListEmailMessages().Single(m => m.Description == description).EmailSubject;

        private static frmMaintEmailMessageFormat OpenForEdit(TestServer server)
        {
            var form = Open(server, () => new frmMaintEmailMessageFormat());
            // Clicking cmdEdit enables the fields; the first test shows the subject is disabled
            // before this click.
            Click(form, "cmdEdit");
            return form;
        }

        [Fact]
        public void TheTemplatesAreListedByDescriptionAndShown()
        {
            using (var server = new TestServer())
            {
                var form = Open(server, () => new frmMaintEmailMessageFormat());
                var formats = Field<MbguiDropDownList>(form, "cbListOfFormats");

                // The drop-down lists the templates by description, and the first one is shown on
                // open, which is why the next line expects the affidavit subject.
                Assert.Equal(new[] { "Affidavit of service", "Invoice with attachments", "Past due reminder" }, formats.Items.Select(i => i.Text));
                Assert.Equal("Affidavit for work order {WorkOrderNumber}", Field<MbguiTextBox>(form, "txtEmailSubject").Text);
                Choose(formats, "Past due reminder");
                Assert.Equal("Past due invoices", Field<MbguiTextBox>(form, "txtEmailSubject").Text);
                // Choosing another template leaves the screen read-only.
                Assert.False(Field<MbguiTextBox>(form, "txtEmailSubject").Enabled);
            }
        }

        [Fact]
        public void AnEditedTemplateIsSaved()
        {
            using (var server = new TestServer())
            {
                var form = OpenForEdit(server);
                Choose(Field<MbguiDropDownList>(form, "cbListOfFormats"), "Past due reminder");
                Field<MbguiTextBox>(form, "txtEmailSubject").Text = "Invoices past due";
                Field<RadRichTextEditor>(form, "txtEmailNotes").Text = "Please pay the attached invoices.";

                // A successful save shows no message box, so the recorded list is empty.
                Assert.Empty(Answering(() => Click(form, "cmdSave")));

                var saved = Lookup(server).ListEmailMessages().Single(m => m.Description == "Past due reminder");
                Assert.Equal("Invoices past due", saved.EmailSubject);
                Assert.Equal("Please pay the attached invoices.", saved.EmailBody);
                // The template that was not chosen keeps its seeded subject.
                Assert.Equal("Affidavit for work order {WorkOrderNumber}", Subject(server, "Affidavit of service"));
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                var form = OpenForEdit(server);
                // A second user saves the whole template list through Maint while the form still
                // holds the old values.
                var theirs = Lookup(server).ListEmailMessages();
                theirs.Single(m => m.Description == "Affidavit of service").EmailSubject = "Affidavit (theirs)";
                Assert.True(Maint(server).SaveEmailFormats(theirs).IsSaveSuccessful);

                Field<MbguiTextBox>(form, "txtEmailSubject").Text = "Affidavit (mine)";
                var messages = Answering(() => Click(form, "cmdSave"));

                // Here a conflict is reported with the generic save error text, unlike the detail
                // screens' "Another user" message.
                Assert.StartsWith("Save: The saving of the data encountered an error", messages.Single());
                Assert.Equal("Affidavit (theirs)", Subject(server, "Affidavit of service"));
            }
        }

        [Fact]
        public void ASubjectLeftEmptyIsRefusedByTheScreen()
        {
            using (var server = new TestServer())
            {
                var form = OpenForEdit(server);
                // The form opens on the first template, so the affidavit subject is the one
                // cleared.
                Field<MbguiTextBox>(form, "txtEmailSubject").Text = "";

                var messages = Answering(() => Click(form, "cmdSave"));

                Assert.StartsWith("Validation: One of the email templates has a blank subject", messages.Single());
                // The blank subject never reached the server.
                Assert.Equal("Affidavit for work order {WorkOrderNumber}", Subject(server, "Affidavit of service"));
            }
        }
    }
}
