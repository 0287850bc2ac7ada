/*
 * Drives the service attempts tab of the work order screen against a fresh test server, entering
 * attempts, the person served, service flags and standard text. It then checks what the server
 * stored, through LoadPersonServed and the order's process state. Most tests follow the same
 * steps: open the order, select the service tab and pump events, press Edit, fill controls through
 * FormDriver and the shared Click, Pick and Type helpers, save, and require that no message box
 * appeared. The copy and paste tests create a second person on the order. The last test points
 * XDG_CONFIG_HOME at a fresh folder to check the panel sizes stored on first opening.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.WorkOrder.WorkOrderScreen;

namespace RenneTro.ProcessOrganizer.Tests.WorkOrder
{
    /// <summary>The service attempts tab of FrmWorkOrder: attempts, the person served, copy and paste.</summary>
    public class ServiceAttemptTests
    {
        /// <summary>
        /// Requires the load to succeed and exactly one person served on the order; Single throws
        /// on two-person orders, so those tests load the list themselves.
        /// </summary>
        private static PersonServedItem ServedOnServer(TestServer server, int workOrderId)
        {
            PersonServedList list = null;
            Assert.True(WorkOrders(server).LoadPersonServed(ref list, 1, workOrderId));
            return list.PersonServed.Single();
        }

        [Fact]
        public void AttemptsAndThePersonServedAreSavedAndTheOrderIsComplete()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                using (var form = Open(server, id))
                {
                    FormDriver.Field<RadPageView>(form, "radPageViewMain").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
                    Application.DoEvents();
                    Click(form, "cmdEdit");
                    var first = FormDriver.Field<MbguiServiceAttempt>(form, "ucServiceAttempt1");
                    // Two days and one day before today, so both attempts are in the past and
                    // ordering by date puts this first attempt first.
                    first.CalendarDate = DateTime.Today.AddDays(-2);
                    first.TimeValue = "09:15 AM";
                    first.ServiceAttemptNotes = "No answer at the door.";
                    // Adds an attempt control; LastAttempt finds the new one among the layout
                    // panel's children.
                    Click(form, "btnSAAddAttempt");
                    var second = LastAttempt(form);
                    second.CalendarDate = DateTime.Today.AddDays(-1);
                    second.TimeValue = "06:30 PM";
                    second.ServiceAttemptNotes = "Served at the front door.";
                    Pick(form, "ddlSAServiceType", "Personal");
                    Type(form, "txtSAPersonServed", "Jane Doe");
                    Pick(form, "ddlSASex", "Female");
                    Type(form, "txtSAAge", "40");
                    FormDriver.Field<MbguiDateTimeUc>(form, "dtpSADateServed").CalendarDate = DateTime.Today.AddDays(-1);
                    Type(form, "txtSADateServedTime", "06:30 PM");
                    Type(form, "txtSAServiceNotes", "Subject confirmed her name.");
                    // One save stores both attempts and the person served.
                    Click(form, "cmdSave");
                }

                // Any message box shown while the screen was in use fails the test, even though
                // ModalAnswers closed it with OK.
                Assert.Empty(answers.Messages);
                var served = ServedOnServer(server, id);
                // Ordered by AttemptDate, the note from two days ago comes before yesterday's,
                // whatever order the server returns them in.
                Assert.Equal(new[] { "No answer at the door.", "Served at the front door." }, served.Attempts.OrderBy(a => a.AttemptDate).Select(a => a.AttemptNotes));
                // Each saved attempt was given an id.
                Assert.All(served.Attempts, a => Assert.NotNull(a.AttemptId));
                Assert.Equal("Jane Doe", served.Name);
                Assert.Equal("Subject confirmed her name.", served.ServedMemo);
                Assert.Equal("40", served.Age);
                // Recording the person served takes the order from FIELD to COMPLETE.
                Assert.Equal("COMPLETE", LoadFromServer(server, id).WorkOrderProcessState);
            }
        }

        [Fact]
        public void AnAttemptOnASeedOrdersServiceTabIsSavedBeforeAnyWorkOrderTabSave()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                const int seedOrder = 4; // 10102, served, invoiced
                using (var form = Open(server, seedOrder))
                {
                    FormDriver.Field<RadPageView>(form, "radPageViewMain").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
                    Application.DoEvents();
                    Click(form, "cmdEdit");
                    var first = FormDriver.Field<MbguiServiceAttempt>(form, "ucServiceAttempt1");
                    // The seeded order's attempt gets a fixed date instead of one relative to
                    // today.
                    first.CalendarDate = new DateTime(2026, 10, 27);
                    first.TimeValue = "05:20 PM";
                    first.ServiceAttemptNotes = "Nobody home.";
                    Click(form, "cmdSave");
                }

                Assert.Empty(answers.Messages);
                // Single requires this attempt to be the only one stored for the order's person
                // served.
                Assert.Equal("Nobody home.", ServedOnServer(server, seedOrder).Attempts.Single().AttemptNotes);
            }
        }

        [Fact]
        public void AServiceCopiedFromOnePersonIsPastedOnTheOther()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                // A second person on the order gives the person list a second entry to paste onto.
                var id = CreateWorkOrder(server, defendant: "John Roe", state: "FIELD", secondPerson: "Mary Roe");
                using (var form = Open(server, id))
                {
                    FormDriver.Field<RadPageView>(form, "radPageViewMain").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
                    Application.DoEvents();
                    Click(form, "cmdEdit");
                    var first = FormDriver.Field<MbguiServiceAttempt>(form, "ucServiceAttempt1");
                    first.CalendarDate = DateTime.Today.AddDays(-1);
                    first.TimeValue = "07:45 PM";
                    first.ServiceAttemptNotes = "Both served at home.";
                    Pick(form, "ddlSAServiceType", "Substitute");
                    Type(form, "txtSAPersonServed", "John Roe");
                    FormDriver.Field<MbguiDateTimeUc>(form, "dtpSADateServed").CalendarDate = DateTime.Today.AddDays(-1);
                    Type(form, "txtSADateServedTime", "07:45 PM");
                    // Copy takes the service entered for the first person; selecting index 1 and
                    // pasting applies it to the second person.
                    Click(form, "btnSACopyService");
                    FormDriver.Field<RadListControl>(form, "lcSAPersonToServe").SelectedIndex = 1;
                    Application.DoEvents();
                    Click(form, "btnSAPasteService");
                    Click(form, "cmdSave");
                }

                Assert.Empty(answers.Messages);
                PersonServedList list = null;
                Assert.True(WorkOrders(server).LoadPersonServed(ref list, 1, id));
                // Both persons now hold the first person's name, single attempt and service type.
                Assert.Equal(2, list.PersonServed.Length);
                Assert.All(list.PersonServed, p =>
                {
                    Assert.Equal("John Roe", p.Name);
                    Assert.Equal("Both served at home.", p.Attempts.Single().AttemptNotes);
                });
                Assert.Equal(list.PersonServed[0].ServiceTypeId, list.PersonServed[1].ServiceTypeId);
                Assert.Equal("COMPLETE", LoadFromServer(server, id).WorkOrderProcessState);
            }
        }

        [Fact]
        public void AServiceFlagPastedOnBothPersonsIsStoredForEachOfThem()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                var id = CreateWorkOrder(server, defendant: "John Roe", state: "FIELD", secondPerson: "Mary Roe");
                using (var form = Open(server, id))
                {
                    FormDriver.Field<RadPageView>(form, "radPageViewMain").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
                    Application.DoEvents();
                    Click(form, "cmdEdit");
                    // The Gate Guard flag is set while the first person is shown, and is then
                    // copied.
                    FormDriver.Field<RadListView>(form, "chkServiceFlags").Items.First(i => i.Text == "Gate Guard").CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                    Click(form, "btnSACopyService");
                    var persons = FormDriver.Field<RadListControl>(form, "lcSAPersonToServe");
                    persons.SelectedIndex = 1;
                    Application.DoEvents();
                    // Pasted onto the second person and then back onto the first, so each person's
                    // flags pass through a paste.
                    Click(form, "btnSAPasteService");
                    persons.SelectedIndex = 0;
                    Application.DoEvents();
                    Click(form, "btnSAPasteService");
                    Click(form, "cmdSave");
                }

                Assert.Empty(answers.Messages);
                PersonServedList list = null;
                Assert.True(WorkOrders(server).LoadPersonServed(ref list, 1, id));
                Assert.Equal(2, list.PersonServed.Length);
                // Each person's flag with attribute id 2 must carry that person's own
                // PersonServedId, not the id of the person it was copied from.
                Assert.All(list.PersonServed, p => Assert.Equal(p.PersonServedId, p.ServeAttributeFlags.Single(f => f.ServeAttributeId == 2).PersonServedId));
            }
        }

        [Fact]
        public void AStandardTextIsInsertedIntoTheAttemptNotes()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers(dialog =>
            {
                // The answer drives the standard text window: it selects the phrase, sets the
                // caret, inserts, then saves and returns.
                if (!(dialog is MelviDex.WorkOrder.FrmStandardText text)) return null;
                var phrases = FormDriver.Field<RadListControl>(text, "lbCommonPhrases");
                phrases.SelectedIndex = phrases.Items.ToList().FindIndex(i => i.Text == "Gated community; no access.");
                // The caret is set to 0, so the phrase goes in before the notes already there.
                FormDriver.Field<MbguiTextBox>(text, "txtNotes").SelectionStart = 0;
                FormDriver.Field<RadButton>(text, "btnInsert").PerformClick();
                FormDriver.Field<CommandBarButton>(text, "cmdSaveAndReturn").PerformClick();
                return null;
            }))
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                using (var form = Open(server, id))
                {
                    FormDriver.Field<RadPageView>(form, "radPageViewMain").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
                    Application.DoEvents();
                    Click(form, "cmdEdit");
                    var first = FormDriver.Field<MbguiServiceAttempt>(form, "ucServiceAttempt1");
                    // The leading space keeps the inserted phrase and the old notes apart, giving
                    // the expected text of the phrase followed by " Will return.".
                    first.ServiceAttemptNotes = " Will return.";
                    FormDriver.Field<RadButton>(first, "btnStandardText").PerformClick();

                    Assert.Equal("Gated community; no access. Will return.", first.ServiceAttemptNotes);
                }
                Assert.Empty(answers.Messages);
            }
        }

        [Fact]
        public void AfterAFindOfTheOrderItsServiceTabShowsTheServiceAndStaysOpen()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                // The order number is read from the server so that the search window can look the
                // order up.
                var number = LoadFromServer(server, id).WorkOrderNumber.ToString();
                using (var answers = new ModalAnswers(dialog =>
                {
                    if (!(dialog is MelviDex.WorkOrder.FrmSearchWorkOrder search)) return null;
                    // The search answer types the number into the first search field and runs the
                    // search.
                    Type(search, "txtValueToFind1", number);
                    FormDriver.Field<RadButton>(search, "btnSearch").PerformClick();
                    return null;
                }))
                using (var form = Open(server, id))
                {
                    var pages = FormDriver.Field<RadPageView>(form, "radPageViewMain");
                    pages.SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
                    Application.DoEvents();
                    Click(form, "cmdEdit");
                    Pick(form, "ddlSAServiceType", "Personal");
                    Type(form, "txtSAPersonServed", "Jane Doe");
                    FormDriver.Field<MbguiDateTimeUc>(form, "dtpSADateServed").CalendarDate = DateTime.Today.AddDays(-1);
                    Type(form, "txtSADateServedTime", "06:30 PM");
                    Click(form, "cmdSave");
                    // Back on the work order tab, Find opens the search window that is answered
                    // above.
                    pages.SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageWO");
                    Application.DoEvents();
                    Click(form, "cmdFind");
                    // On returning to the service tab after the find, the form must still be open
                    // and must show the saved person served.
                    pages.SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
                    Application.DoEvents();

                    Assert.Empty(answers.Messages);
                    Assert.False(form.IsDisposed);
                    Assert.Equal("Jane Doe", FormDriver.Field<Control>(form, "txtSAPersonServed").Text);
                }
            }
        }

        private static MbguiServiceAttempt LastAttempt(Form form)
        {
            // Attempt controls may sit directly in the layout panel or one level down inside a
            // container; both are flattened and the last one is returned.
            return FormDriver.Field<TableLayoutPanel>(form, "tlpAttempts").Controls.OfType<Control>()
                .SelectMany(c => c is MbguiServiceAttempt a ? new[] { a } : c.Controls.OfType<MbguiServiceAttempt>())
                .Last();
        }

        [Fact]
        public void OnFirstOpeningThePanelsOfTheServiceTabAreStoredAtTheirDesignedSizes()
        {
            // A fresh config folder makes this the first opening, so the screen stores its panel
            // sizes from scratch.
            var home = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "po-local-" + Guid.NewGuid().ToString("N"));
            // Kept so that the finally block can put the variable back for the tests that follow.
            var before = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                using (var server = new TestServer())
                using (var form = Open(server))
                {
                    // The designer's sizes, scaled with the form's font as every designed size is.
                    var scale = new System.Drawing.SizeF(form.CurrentAutoScaleDimensions.Width / 6F, form.CurrentAutoScaleDimensions.Height / 13F);
                    // Rounded per axis; with auto-scale dimensions of 7 by 15, for example, 470 by
                    // 600 becomes Round(548.33) by Round(692.31), that is 548 by 692.
                    System.Drawing.Size Designed(int width, int height) => new System.Drawing.Size((int)Math.Round(width * scale.Width), (int)Math.Round(height * scale.Height));
                    // A new MbUserLocal reads what the screen stored while it opened.
                    var stored = new MelviDex.PSClasses.MbUserLocal();
                    Assert.Equal(Designed(470, 600), stored.SaTabServiceInfoPanel);
                    Assert.Equal(Designed(570, 260), stored.SaTabAttemptInfoPanel);
                }
            }
            finally
            {
                // The variable is restored first, then the temporary folder is removed if the
                // screen created it.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", before);
                if (System.IO.Directory.Exists(home)) System.IO.Directory.Delete(home, true);
            }
        }
    }
}
