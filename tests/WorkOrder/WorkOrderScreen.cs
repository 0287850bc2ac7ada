/*
 * Helpers shared by the work order tests. They open FrmWorkOrder after signing in, drive its
 * controls by field name, and create or read orders and service records through an MbWorkOrder
 * client on the test server. A test usually saves data with CreateWorkOrder and RecordService,
 * opens the screen with Open, works it with Click, Pick and Type, and then checks the result with
 * LoadFromServer. After most steps that change the screen, the helpers call Application.DoEvents
 * so queued window messages run before the next step.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;
using MelviDex.WorkOrder;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.Tests.WorkOrder
{
    /// <summary>Opens the work order screens as the main menu does, signed in on a fresh server.</summary>
    internal static class WorkOrderScreen
    {
        public static FrmWorkOrder Open(TestServer server, int? workOrderId = null, string user = "admin", string password = "admin123")
        {
            // Signing in comes first because it loads the user's settings, which the form reads
            // when it is built.
            TestSession.SignIn(server, user, password);
            // A null id opens a new, empty order; otherwise the order with that id is opened.
            var form = workOrderId == null ? new FrmWorkOrder() : new FrmWorkOrder(workOrderId.Value);
            form.Show();
            // Show followed by DoEvents lets the form's load and first paint run before the test
            // touches its controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>The text of a drop-down list's item without the code some users see before the name ("BAK - ").</summary>
        public static string Shown(Form form, string list)
        {
            var text = FormDriver.Field<RadDropDownList>(form, list).Text;
            var dash = text.IndexOf(" - ", StringComparison.Ordinal);
            // IndexOf finds the first " - ", so for "BAK - Main" the dash is at index 3 and "Main"
            // is returned from index 6. Text without " - " is returned whole.
            return dash < 0 ? text : text.Substring(dash + 3);
        }

        /// <summary>Picks the item of a drop-down list whose text is given, as a click in its list does.</summary>
        public static void Pick(Form form, string list, string text)
        {
            var dropDown = FormDriver.Field<RadDropDownList>(form, list);
            // An item matches either exactly or by its name after a code prefix, so "Main" finds
            // "BAK - Main". The first match wins.
            var index = dropDown.Items.ToList().FindIndex(i => i.Text == text || i.Text.EndsWith(" - " + text));
            // The message lists every item to show which texts were available.
            if (index < 0) throw new InvalidOperationException(list + " has no item " + text + ": " + string.Join(", ", dropDown.Items.Select(i => i.Text)));
            dropDown.SelectedIndex = index;
            Application.DoEvents();
        }

        public static void Type(Form form, string textBox, string text)
        {
            FormDriver.Field<Control>(form, textBox).Text = text;
            Application.DoEvents();
        }

        /// <summary>
        /// Every call builds a new client with the admin sign-in for company 1.
        /// </summary>
        public static MbWorkOrder WorkOrders(TestServer server) => new MbWorkOrder("admin", "admin123", 1, server.ApiUri);

        public static WorkOrderItem LoadFromServer(TestServer server, int workOrderId)
        {
            WorkOrderItem item = null;
            // Load fills the item through the ref argument, and the assert fails the test when the
            // load reports failure.
            Assert.True(WorkOrders(server).Load(ref item, 1, workOrderId));
            return item;
        }

        /// <summary>A complete work order (Baker &amp; Lowe, Sam Server, Harris County) saved through the API, as another user would; its id.</summary>
        public static int CreateWorkOrder(TestServer server, string plaintiff = "Acme Bank", string defendant = "Jane Doe", string state = null, string secondPerson = null, Action<WorkOrderItem> change = null)
        {
            // The people to serve are the defendant plus an optional second person, numbered 10
            // and 20 in PositionOrder. Dates are written as yyyy-MM-dd, and the return date is 30
            // days from today.
            var all = new WorkOrderAllItem
            {
                WorkOrder = new WorkOrderItem
                {
                    ClientId = 1, ContactId = 1, ProcessServerId = 3, ProcessTypeId = 1, CourtId = 1, StateId = 44, OperatingStateId = 44,
                    CaseNumber = "2026-CV-8001", Plaintiff = plaintiff, Defendant = defendant,
                    Address = "600 Commerce St", City = "Dallas", ZipCode = "75202", DoNotAllowGeoCode = true,
                    ReceivedDate = DateTime.Today.ToString("yyyy-MM-dd"), LastServiceDate = DateTime.Today.ToString("yyyy-MM-dd"),
                    ReturnDate = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), TimezoneId = "Central Standard Time"
                },
                PersonToServeLst = new PersonToServeList
                {
                    PersonToServe = new[] { defendant, secondPerson }.Where(n => n != null)
                        .Select((n, i) => new PersonToServeItem { Name = n, IsDefendant = true, PositionOrder = 10 * (i + 1) }).ToArray()
                },
                WOAttributeLst = new WOAttributeLinkList { WOAttributeLinks = new WOAttributeLinkItem[0] }
            };
            // change alters the order before its first save, so its values are saved with it.
            change?.Invoke(all.WorkOrder);
            Assert.Equal(ProcessOrganizerErrorCode.Success, WorkOrders(server).SaveWoAll(ref all));
            if (state != null)
            {
                // The state is set in a second save of the same object the first save passed back
                // by ref.
                all.WorkOrderProcessState = state;
                Assert.Equal(ProcessOrganizerErrorCode.Success, WorkOrders(server).SaveWoAll(ref all));
            }
            // The id comes from the object after the saves; Value throws if none was filled in.
            return all.WorkOrder.WorkOrderId.Value;
        }

        /// <summary>Records a service (type 29, today, with what <paramref name="change"/> adds) for the order's first person served, through the API; that person's PersonToServeId.</summary>
        public static int RecordService(TestServer server, int workOrderId, string name = null, Action<PersonServedItem> change = null)
        {
            PersonServedList served = null;
            Assert.True(WorkOrders(server).LoadPersonServed(ref served, 1, workOrderId));
            // Index 0 is the order's first person served, so the order must have at least one.
            if (name != null) served.PersonServed[0].Name = name;
            served.PersonServed[0].ServiceTypeId = 29;
            served.PersonServed[0].ServiceDate = DateTime.Today.ToString("yyyy-MM-dd");
            // change runs after the defaults, so it can replace the service type or date.
            change?.Invoke(served.PersonServed[0]);
            Assert.Equal(ProcessOrganizerErrorCode.Success, WorkOrders(server).SavePersonServed(ref served, workOrderId));
            return served.PersonServed[0].PersonToServeId;
        }

        /// <summary>Answers Yes to the message box whose text has the words given.</summary>
        public static ModalAnswers AnswerYesTo(string words)
        {
            // MessageText may give null for a form without a message, and that is treated as empty
            // text. Forms that don't match get null.
            return new ModalAnswers(f => (ModalAnswers.MessageText(f) ?? "").Contains(words) ? DialogResult.Yes : (DialogResult?)null);
        }

        /// <summary>Double-clicks a cell of a grid, as the mouse does.</summary>
        public static void DoubleClickRow(RadGridView grid, int row)
        {
            // DataGridView's protected OnCellDoubleClick is called through reflection with column
            // 0 and the given row, raising the double-click handlers without a mouse.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        public static void Click(Form form, string button)
        {
            var item = FormDriver.Field<object>(form, button);
            // A command bar button and a plain Button each use their own PerformClick. Any other
            // field must be a Control and is passed to the menu test helper.
            if (item is CommandBarButton command) command.PerformClick();
            else if (item is Button plain) plain.PerformClick();
            else MainMenu.MenuTestData.Click((Control)item);
            Application.DoEvents();
        }
    }
}
