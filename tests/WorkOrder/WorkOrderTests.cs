/*
 * Exercises the work order screen end to end against a test server. Each test opens FrmWorkOrder,
 * clicks its buttons and types into its controls, then checks both the controls and the order
 * reloaded from the server. ModalAnswers collects the modal prompts so their texts can be
 * asserted; AnswerYesTo confirms one prompt, and callbacks answer specific dialogs. The cases
 * cover create, edit, concurrent saves, delete, duplicate, navigation by number, an unknown id,
 * client instructions, printing, required fields and a cancelled tab change. FillNewWorkOrder
 * supplies the values a new order needs to save.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelviDex.WorkOrder;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.WorkOrder.WorkOrderScreen;

namespace RenneTro.ProcessOrganizer.Tests.WorkOrder
{
    /// <summary>The work order screen (FrmWorkOrder): new, save, load, edit, delete, duplicate, previous and next.</summary>
    public class WorkOrderTests
    {
        [Fact]
        public void ANewWorkOrderIsNumberedSavedAndLoadsAgainAsSaved()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                int workOrderId;
                using (var form = Open(server))
                {
                    Click(form, "cmdNew");
                    FillNewWorkOrder(form);
                    Click(form, "cmdSave");

                    Assert.Empty(answers.Messages);
                    // The id is read from the form's current order only after the save has given
                    // it one.
                    workOrderId = FormDriver.Field<WorkOrderItem>(form, "_mInstanceWorkOrder").WorkOrderId.Value;
                }

                var saved = LoadFromServer(server, workOrderId);
                // Only a lower bound is checked, because the server assigns the number.
                Assert.True(saved.WorkOrderNumber >= 10001);
                Assert.Equal("Baker & Lowe LLP", new RenneTro.ProcessOrganizerApi.MBWCFAPI.RalsaRex("admin", "admin123", 1, server.ApiUri).GetLawFirm(saved.ClientId, false).Name);
                Assert.Equal("2026-CV-7001", saved.CaseNumber);
                Assert.Equal("Acme Bank", saved.Plaintiff);
                Assert.Equal("John Smith", saved.Defendant);
                Assert.Equal("1001 Preston St", saved.Address);
                Assert.Equal("Houston", saved.City);
                // The form never sets a location directly, yet the saved order holds a point,
                // written as well-known text with longitude first.
                Assert.Equal("POINT (-95.3632 29.7604)", saved.Location);

                using (var form = Open(server, workOrderId))
                {
                    // The label ends with the number after a space, so only its last token is
                    // compared.
                    Assert.Equal(saved.WorkOrderNumber.ToString(), FormDriver.Field<RadLabel>(form, "lblWorkOrderNumber").Text.Trim().Split(' ').Last());
                    Assert.Equal("Baker & Lowe LLP", Shown(form, "ddlLawFirm"));
                    Assert.Equal("Sam Server", Shown(form, "ddlProcessServer"));
                    Assert.Equal("Summons and Complaint", Shown(form, "ddlProcessType"));
                    Assert.Equal("Harris County District Court", Shown(form, "ddlCourt"));
                    Assert.Equal("2026-CV-7001", FormDriver.Field<MbguiTextBox>(form, "txtCaseNumber").Text);
                    Assert.Equal("Acme Bank", FormDriver.Field<MbguiTextBox>(form, "txtPlaintiff").Text);
                    Assert.Equal("John Smith", FormDriver.Field<MbguiTextBox>(form, "txtDefendant").Text);
                    Assert.Equal("John Smith", FormDriver.Field<MbguiPersonToServe>(form, "ucPersonToServe").PersonToServe);
                    Assert.Equal("Houston", FormDriver.Field<MbguiTextBox>(form, "txtCity").Text);
                    // Only the attribute ticked in FillNewWorkOrder comes back checked.
                    Assert.Equal(new[] { "Rush" }, FormDriver.Field<RadListView>(form, "listWOAttributes").CheckedItems.Select(i => i.Text));
                }
            }
        }

        [Fact]
        public void AnEditedWorkOrderIsSavedAndMovesFromTheOfficeToTheField()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                var id = CreateWorkOrder(server);
                // The created order starts in OFFICE, and the save below is expected to move it to
                // FIELD.
                Assert.Equal("OFFICE", LoadFromServer(server, id).WorkOrderProcessState);
                using (var form = Open(server, id))
                {
                    Click(form, "cmdEdit");
                    Type(form, "txtPlaintiff", "Acme Bank of Texas");
                    Click(form, "cmdSave");
                }

                Assert.Empty(answers.Messages);
                var saved = LoadFromServer(server, id);
                Assert.Equal("Acme Bank of Texas", saved.Plaintiff);
                Assert.Equal("FIELD", saved.WorkOrderProcessState);
            }
        }

        [Fact]
        public void AStaleSaveShowsTheConcurrencyMessageAndReloadsTheOtherUsersOrder()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                var id = CreateWorkOrder(server);
                using (var form = Open(server, id))
                {
                    Click(form, "cmdEdit");
                    // A different defendant is saved through the API while the form is in edit
                    // mode, so the form's copy is now behind the server's.
                    var theirs = new WorkOrderAllItem { WorkOrder = LoadFromServer(server, id) };
                    theirs.WorkOrder.Defendant = "Jane Q. Doe";
                    Assert.Equal(ProcessOrganizerErrorCode.Success, WorkOrders(server).SaveWoAll(ref theirs));

                    Type(form, "txtPlaintiff", "Mine");
                    Click(form, "cmdSave");

                    // The form's save is refused and the form reloads. It shows the other
                    // defendant and drops the typed plaintiff, and the server's plaintiff is left
                    // unchanged.
                    Assert.Contains(answers.Messages, m => m.StartsWith("Save Error: The work order was updated by another user"));
                    Assert.Equal("Jane Q. Doe", FormDriver.Field<MbguiTextBox>(form, "txtDefendant").Text);
                    Assert.Equal("Acme Bank", FormDriver.Field<MbguiTextBox>(form, "txtPlaintiff").Text);
                }
                Assert.Equal("Acme Bank", LoadFromServer(server, id).Plaintiff);
            }
        }

        [Fact]
        public void DeletingAWorkOrderRemovesItFromTheServer()
        {
            using (var server = new TestServer())
            using (var answers = AnswerYesTo("Are you sure you want to delete"))
            {
                var id = CreateWorkOrder(server);
                var number = LoadFromServer(server, id).WorkOrderNumber.Value;
                using (var form = Open(server, id))
                {
                    Click(form, "cmdDelete");
                }

                Assert.Contains("DELETE SUCCESSFUL: The work order has been deleted.", answers.Messages);
                // The test expects -1 for a number that no order holds any more.
                Assert.Equal(-1, WorkOrders(server).ValidateWorkOrderNumber(number));
            }
        }

        [Fact]
        public void ADuplicateIsSavedAsANewOrderWithTheSameCaseAndPersons()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                var id = CreateWorkOrder(server, defendant: "Carl Poe");
                var original = LoadFromServer(server, id);
                int copyId;
                using (var form = Open(server, id))
                {
                    // Duplicate followed by save stores a copy, and the form then holds the copy's
                    // id.
                    Click(form, "cmdDuplicate");
                    Click(form, "cmdSave");
                    copyId = FormDriver.Field<WorkOrderItem>(form, "_mInstanceWorkOrder").WorkOrderId.Value;
                }

                Assert.Empty(answers.Messages);
                Assert.NotEqual(id, copyId);
                var copy = LoadFromServer(server, copyId);
                // No other order is created in between, so the copy takes the very next number.
                Assert.Equal(original.WorkOrderNumber + 1, copy.WorkOrderNumber);
                Assert.Equal(original.CaseNumber, copy.CaseNumber);
                Assert.Equal(original.ClientId, copy.ClientId);
                PersonToServeList persons = null;
                // Persons to serve are loaded separately by order id; the copy carries the
                // defendant as its only person.
                Assert.True(WorkOrders(server).LoadPts(ref persons, 1, copyId));
                Assert.Equal("Carl Poe", persons.PersonToServe.Single().Name);
                // An unchanged DataVersion shows that duplicating did not save the original again.
                Assert.Equal(original.DataVersion, LoadFromServer(server, id).DataVersion);
            }
        }

        [Fact]
        public void NextAndPreviousGoByWorkOrderNumber()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                var first = CreateWorkOrder(server, defendant: "First Person");
                var second = CreateWorkOrder(server, defendant: "Second Person");
                using (var form = Open(server, first))
                {
                    // Next moves by work order number; with two orders, the second one is next.
                    Click(form, "cmdNextWorkOrder");
                    Assert.Equal(second, FormDriver.Field<WorkOrderItem>(form, "_mInstanceWorkOrder").WorkOrderId);
                    Assert.Equal("Second Person", FormDriver.Field<MbguiTextBox>(form, "txtDefendant").Text);

                    Click(form, "cmdNextWorkOrder");
                    // A further Next from the last order only shows this message, and Previous
                    // then returns to the first order.
                    Assert.Contains("No More Next Work Order: You have reached the last work order you are allowed to view.", answers.Messages);

                    Click(form, "cmdPreviousWorkOrder");
                    Assert.Equal("First Person", FormDriver.Field<MbguiTextBox>(form, "txtDefendant").Text);
                }
            }
        }

        [Fact]
        public void AnUnknownWorkOrderIsReportedAndTheScreenCloses()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                // No order has id 999 here, so loading fails when the screen opens.
                using (var form = Open(server, 999))
                {
                    Assert.Contains(answers.Messages, m => m.StartsWith("Save Error: The work order could not be retrieved"));
                    // The screen is hidden after the error, and the using block still disposes it.
                    Assert.False(form.Visible);
                }
            }
        }

        [Fact]
        public void TheClientsInstructionsAreShown()
        {
            using (var server = new TestServer())
            {
                // Law firm 1's instruction is set through the maintenance API before the order is
                // created; the final assertion expects the order's client to be this firm.
                var firm = new RenneTro.ProcessOrganizerApi.MBWCFAPI.RalsaRex("admin", "admin123", 1, server.ApiUri).GetLawFirm(1, true);
                firm.ClientInstruction = "Call the office before any substitute service.";
                new RenneTro.ProcessOrganizerApi.MBWCFAPI.MbMaintenance("admin", "admin123", 1, server.ApiUri).SaveLawFirm(ref firm);
                var id = CreateWorkOrder(server);
                string shown = null;
                using (new ModalAnswers(dialog =>
                {
                    if (!(dialog is MelviDex.PSClasses.PopupMessage popup)) return null;
                    // Captures the popup's title and message, then returns OK so the popup closes.
                    shown = popup.Text + ": " + FormDriver.Field<MbguiTextBox>(popup, "txtMessage").Text;
                    return DialogResult.OK;
                }))
                using (var form = Open(server, id))
                {
                    Click(form, "cmdEdit");
                    Click(form, "btnClientInstructions");
                }

                Assert.Equal("Client Instructions: Call the office before any substitute service.", shown);
            }
        }

        [Fact]
        public void PrintingAWorkOrderPrintsItsStateReportAndClosesTheViewer()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, defendant: "Jane Doe");
                byte[] printed = null;
                using (var answers = new ModalAnswers(dialog =>
                {
                    if (!(dialog is MelviDex.PDFReportViewer.FrmPdfViewer viewer)) return null;
                    // The viewer prints and closes itself once the report's PDF is in.
                    var pdf = FormDriver.Field<Patagames.Pdf.Net.Controls.WinForms.PdfViewer>(viewer, "pdfViewer1");
                    // The PDF may already be loaded when the callback runs, or it may arrive
                    // later; both paths read the same byte field.
                    if (pdf.Document != null) printed = FormDriver.Field<byte[]>(pdf.Document, "_data");
                    else pdf.DocumentLoaded += (sender, e) => printed = FormDriver.Field<byte[]>(pdf.Document, "_data");
                    return null;
                }))
                using (var form = Open(server, id))
                {
                    Click(form, "cmdPrintWO");
                    Assert.Empty(answers.Messages);
                }

                var number = LoadFromServer(server, id).WorkOrderNumber;
                // Lines are extracted from the printed bytes, and one must start with WO, the
                // number, then plaintiff v. defendant.
                Assert.Contains(Reports.ReportScreens.PdfLines(printed), line => line.StartsWith("WO " + number + " | Acme Bank v. Jane Doe"));
            }
        }

        [Fact]
        public void ANewWorkOrderWithOnlyADefendantAsksForTheRequiredFieldsAndIsNotStored()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                using (var form = Open(server))
                {
                    Click(form, "cmdNew");
                    Type(form, "txtDefendant", "John Smith");
                    Click(form, "cmdSave");

                    // Only the defendant is set, so the save fails on the required fields.
                    Assert.Contains(answers.Messages, m => m.StartsWith("Save Error: The work order is in a state where field values are required"));
                    // The client label gains an asterisk and turns red to mark the missing field,
                    // and the order gets no id.
                    Assert.Equal("Client*", FormDriver.Field<RadLabel>(form, "lblLawfirm").Text);
                    Assert.Equal(System.Drawing.Color.Red, FormDriver.Field<RadLabel>(form, "lblLawfirm").ForeColor);
                    Assert.Null(FormDriver.Field<WorkOrderItem>(form, "_mInstanceWorkOrder").WorkOrderId);
                }
                // Number 10001, the lowest the first test accepts, is checked to be unused, so
                // nothing reached the server.
                Assert.Equal(-1, WorkOrders(server).ValidateWorkOrderNumber(10001));
            }
        }

        [Fact]
        public void ANewWorkOrderAskedForWhileASaveFailsKeepsTheTypedDefendant()
        {
            using (var server = new TestServer())
            using (var answers = AnswerYesTo("Do you want to save"))
            {
                using (var form = Open(server))
                {
                    Click(form, "cmdNew");
                    Type(form, "txtDefendant", "John Smith");
                    // The second New finds unsaved changes; answering Yes starts a save, and that
                    // save fails on the required fields.
                    Click(form, "cmdNew");

                    Assert.Contains(answers.Messages, m => m.StartsWith("Save Work Order: You have made some changes"));
                    Assert.Contains(answers.Messages, m => m.StartsWith("Save Error: The work order is in a state where field values are required"));
                    // Because the save failed, no new order is started and the typed defendant
                    // survives.
                    Assert.Equal("John Smith", FormDriver.Field<Control>(form, "txtDefendant").Text);
                }
            }
        }

        [Fact]
        public void ATabChangeCancelledAtSaveNeededKeepsTheWorkOrderPageAndRepaintsTheStrip()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                using (var form = Open(server, id))
                {
                    var pages = FormDriver.Field<RadPageView>(form, "radPageViewMain");
                    Click(form, "cmdEdit");
                    Type(form, "txtPlaintiff", "Acme Bank of Texas");
                    // This screen rectangle covers the first two tabs and is captured before and
                    // after the cancelled change.
                    var strip = pages.RectangleToScreen(Rectangle.Union(pages.GetTabRect(0), pages.GetTabRect(1)));
                    // This local function hides the static Shown helper inside this test and
                    // returns the strip's pixels as bitmap bytes.
                    byte[] Shown()
                    {
                        // Pumps pending messages so any repaint finishes before the screen is
                        // copied.
                        Application.DoEvents();
                        using (var image = new Bitmap(strip.Width, strip.Height))
                        using (var stream = new System.IO.MemoryStream())
                        {
                            using (var graphics = Graphics.FromImage(image)) graphics.CopyFromScreen(strip.Location, Point.Empty, strip.Size);
                            image.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                            return stream.ToArray();
                        }
                    }
                    var before = Shown();
                    // Cancels any dialog whose type is named MessageBoxForm and leaves every other
                    // dialog alone.
                    using (var answers = new ModalAnswers(dialog => dialog.GetType().Name == "MessageBoxForm" ? DialogResult.Cancel : (DialogResult?)null))
                    {
                        // Selecting another tab while edits are unsaved raises exactly one Save
                        // Needed prompt.
                        pages.SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
                        Assert.StartsWith("Save Needed", answers.Messages.Single());
                    }
                    Assert.Same(FormDriver.Field<RadPageViewPage>(form, "radPageViewPageWO"), pages.SelectedPage);
                    // Equal bytes mean the strip looks exactly as it did before the attempted
                    // change.
                    Assert.Equal(before, Shown());
                }
            }
        }

        /// <summary>
        /// Fills the fields a new order needs to save. The contact list is read only after the law
        /// firm is picked, and its last entry is chosen.
        /// </summary>
        private static void FillNewWorkOrder(MelviDex.WorkOrder.FrmWorkOrder form)
        {
            Pick(form, "ddlLawFirm", "Baker & Lowe LLP");
            Pick(form, "ddlContact", FormDriver.Field<RadDropDownList>(form, "ddlContact").Items.Last().Text);
            Pick(form, "ddlProcessServer", "Sam Server");
            Pick(form, "ddlProcessType", "Summons and Complaint");
            Pick(form, "ddlCourt", "Harris County District Court");
            Type(form, "txtCaseNumber", "2026-CV-7001");
            Type(form, "txtPlaintiff", "Acme Bank");
            Type(form, "txtDefendant", "John Smith");
            var person = FormDriver.Field<MbguiPersonToServe>(form, "ucPersonToServe");
            person.PersonToServe = "John Smith";
            // The person to serve is set both by name and by marking the control's defendant
            // choice.
            FormDriver.Field<RadRadioButton>(person, "rbDefendant").ToggleState = ToggleState.On;
            Type(form, "txtPTSAddress", "1001 Preston St");
            Type(form, "txtCity", "Houston");
            Pick(form, "ddlState", "Texas");
            Type(form, "txtZipCode", "77002");
            // The return date is relative to today, so it always lies 20 days ahead whenever the
            // test runs.
            FormDriver.Field<MbguiDateTimeUc>(form, "dtpReturnDate").CalendarDate = DateTime.Today.AddDays(20);
            FormDriver.Field<RadListView>(form, "listWOAttributes").Items.First(i => i.Text == "Rush").CheckState = ToggleState.On;
        }
    }
}
