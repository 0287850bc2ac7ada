/*
 * Drives the work order screen's two state filters against a test server. Each modal filter dialog
 * is answered from a callback that returns null for any other dialog. The operating state tests
 * check which states the filter offers, that a pick reaches the saved order, and that a served
 * order refuses the filter with a message. The court test checks that the court list follows the
 * checked states and that an empty pick is rejected. Values the callbacks capture are asserted
 * only after the screen's clicks return.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelviDex.WorkOrder;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.WorkOrder.WorkOrderScreen;

namespace RenneTro.ProcessOrganizer.Tests.WorkOrder
{
    /// <summary>The state filters of the work order screen: the operating state (FrmFilterOperatingStates) and the court filter (FrmFilterBox).</summary>
    public class StateFilterTests
    {
        [Fact]
        public void TheOperatingStateChosenInTheFilterIsSavedWithTheOrder()
        {
            using (var server = new TestServer())
            {
                // The admin's client profile gets operating state 37 and is saved before the order
                // is created, so the filter offers it beside the profile's existing state; the
                // assertions expect Oklahoma and Texas, with Oklahoma stored as 37.
                var company = new MbSecurityClient("admin", "admin123", 1, server.ApiUri);
                var profile = company.GetSecurityClient();
                profile.OperatingStates = profile.OperatingStates.Concat(new[] { new SecurityClientProfileDetailItem { SecurityClientId = 1, OperatingStateId = 37 } }).ToArray();
                company.Save(profile, false, false, null);
                var id = CreateWorkOrder(server);
                string[] listed = null;
                // The callback records the filter's list, selects Oklahoma and confirms; listed
                // stays null if the filter never opens, which fails the later assertion.
                using (var answers = new ModalAnswers(dialog =>
                {
                    if (!(dialog is FrmFilterOperatingStates filter)) return null;
                    var states = FormDriver.Field<RadListView>(filter, "lvFilterBox");
                    listed = states.Items.Select(i => i.Text).ToArray();
                    states.SelectedItem = states.Items.Single(i => i.Text == "Oklahoma");
                    FormDriver.Field<RadButton>(filter, "cmdSelectAndClose").PerformClick();
                    return null;
                }))
                using (var form = Open(server, id))
                {
                    Click(form, "cmdEdit");
                    // The label is clicked only after cmdEdit has put the order in edit mode.
                    Click(form, "lblOperatingStateValue");
                    Assert.Equal("Oklahoma", FormDriver.Field<RadLabel>(form, "lblOperatingStateValue").Text);
                    Click(form, "cmdSave");
                    Assert.Empty(answers.Messages);
                }

                // Checked once the screen is closed: exactly these two states were offered, in
                // this order, and the server holds the picked id.
                Assert.Equal(new[] { "Oklahoma", "Texas" }, listed);
                Assert.Equal(37, LoadFromServer(server, id).OperatingStateId);
            }
        }

        [Fact]
        public void TheOperatingStateOfAServedOrderCannotBeChanged()
        {
            using (var server = new TestServer())
            {
                // A FIELD order with a recorded service is the guarded case, so the message says
                // the service must be cleared before the state can change.
                var id = CreateWorkOrder(server, state: "FIELD");
                RecordService(server, id);
                var opened = false;
                // The |= means any filter dialog seen during the click leaves opened true.
                using (var answers = new ModalAnswers(dialog => { opened |= dialog is FrmFilterOperatingStates; return null; }))
                using (var form = Open(server, id))
                {
                    Click(form, "lblOperatingStateValue");

                    Assert.False(opened);
                    Assert.Equal(new[] { "Operating State: The work order has been serviced.  You must clear the service type before changing the operating state." }, answers.Messages);
                    Assert.Equal("Texas", FormDriver.Field<RadLabel>(form, "lblOperatingStateValue").Text);
                }
            }
        }

        [Fact]
        public void TheCourtFilterListsTheCourtsOfTheCheckedStatesAndNeedsOneState()
        {
            using (var server = new TestServer())
            {
                string[] states = null;
                using (var answers = new ModalAnswers(dialog =>
                {
                    if (!(dialog is FrmFilterBox filter)) return null;
                    var list = FormDriver.Field<RadListView>(filter, "lvFilterBox");
                    // Each state is captured with a checked marker; the order's Texas is checked
                    // when the filter opens.
                    states = list.Items.Select(i => i.Text + (i.CheckState == ToggleState.On ? " (checked)" : "")).ToArray();
                    // BeginInvoke queues the clicks so they run from the dialog's message loop
                    // after this callback has returned, not inside it.
                    filter.BeginInvoke(new Action(() =>
                    {
                        // With every state unchecked, confirming raises the no-state warning, and
                        // the later clicks show the filter is still open afterwards.
                        foreach (var item in list.Items) item.CheckState = ToggleState.Off;
                        FormDriver.Field<RadButton>(filter, "cmdSelectAndClose").PerformClick();
                        // Checking only California and confirming again closes the filter with
                        // that state.
                        list.Items.Single(i => i.Text == "California").CheckState = ToggleState.On;
                        FormDriver.Field<RadButton>(filter, "cmdSelectAndClose").PerformClick();
                    }));
                    return null;
                }))
                using (var form = Open(server))
                {
                    Click(form, "cmdNew");
                    Assert.Contains("HCDC - Harris County District Court", FormDriver.Field<RadDropDownList>(form, "ddlCourt").Items.Select(i => i.Text));
                    Click(form, "lblWOCourtFilter");

                    Assert.Equal(new[] { "No State Selected: Please select a state first.  Try again." }, answers.Messages);
                    Assert.Equal(new[] { "California", "Texas (checked)" }, states);
                    // After filtering, the list holds a blank entry and California's court, and
                    // the label shows the state's abbreviation.
                    Assert.Equal(new[] { "", "LASC - Los Angeles Superior Court" }, FormDriver.Field<RadDropDownList>(form, "ddlCourt").Items.Select(i => i.Text));
                    Assert.Equal("[Filter: CA]", FormDriver.Field<RadLabel>(form, "lblWOCourtFilter").Text);
                }
            }
        }
    }
}
