/*
 * Drives the charge type list and detail screens, and checks the results through the lookup and
 * maintenance services. Helpers find a type by name on the server and read the names shown in the
 * list's grid. The tests cover filtering by active flag and by group, adding and editing types,
 * deactivating and reactivating them, and sort moves. They also cover validation, a stale save
 * refused by the server, and amounts edited in the grid, which reach the server without a save
 * click.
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
    /// The charge types: FrmMaintChargeTypeList and FrmMaintChargeTypeDetail (seed: Service fee, Affidavit and Rush fee
    /// in the Work Order group, Server pay in the Process Server group).
    /// </summary>
    public class ChargeTypeMaintenanceTests
    {
        /// <summary>
        /// Single throws if the name is missing or shared, so each call names a seeded type or one
        /// just saved.
        /// </summary>
        private static ChargeTypeItem Type(TestServer server, string name) => Lookup(server).ListChargeTypes().Single(c => c.ChargeName == name);

        private static string[] Shown(FrmMaintChargeTypeList list) => Rows<ChargeTypeCharge>(list).Select(c => c.ChargeName).ToArray();

        [Fact]
        public void TheListShowsAGroupsActiveTypesInSortOrderAndInactiveOnesWhenAsked()
        {
            using (var server = new TestServer())
            {
                // The type is deactivated through the service before the list opens, so the first
                // load already leaves it out.
                Maint(server).UpdateChargeTypeActiveFlag(Type(server, "Affidavit").ChargeTypeId, false);
                var list = Open(server, () => new FrmMaintChargeTypeList());
                // Rows follow the group's sort order, not name order.
                Assert.Equal(new[] { "Service fee", "Rush fee" }, Shown(list));
                Assert.Equal(75m, Rows<ChargeTypeCharge>(list).First().Charge);

                // Setting the toggle reloads the list without a search click. The inactive type
                // keeps its sort place and gains the "[Inactive]" suffix.
                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                Assert.Equal(new[] { "Service fee", "Affidavit [Inactive]", "Rush fee" }, Shown(list));

                // Choosing another group shows only that group's types.
                Choose(Field<MbguiDropDownList>(list, "ddlLookupType"), "Process Server");
                Assert.Equal(new[] { "Server pay" }, Shown(list));
            }
        }

        [Fact]
        public void ANewTypeIsSavedLastInItsGroupAndListed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeTypeList());

                WithDialog<FrmMaintChargeTypeDetail>(() => Click(list, "cmdNewRecord"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtCode").Text = "POST";
                    Field<MbguiTextBox>(detail, "txtName").Text = "Postage";
                    // Only code and name are filled. The group comes from the list's current
                    // group, Work Order, which the assert on WORKORDER below confirms.
                    Click(detail, "cmdSaveAndClose");
                });

                // A new type is appended after the group's existing types.
                Assert.Equal("Postage", Shown(list).Last());
                var saved = Lookup(server).GetChargeType(Type(server, "Postage").ChargeTypeId);
                Assert.Equal("WORKORDER", saved.ChargeGroup.ChargeGroupCode);
                Assert.True(saved.IsActive);
            }
        }

        [Fact]
        public void AnEditIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeTypeList());
                Select<ChargeTypeCharge>(list, c => c.ChargeName == "Rush fee");

                WithDialog<FrmMaintChargeTypeDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    // cmdEdit puts the detail into edit mode before any field is changed.
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Same-day rush fee";
                    Click(detail, "cmdSaveAndClose");
                });

                // The renamed type keeps its place in the list and its code RUSH.
                Assert.Equal(new[] { "Service fee", "Affidavit", "Same-day rush fee" }, Shown(list));
                Assert.Equal("RUSH", Type(server, "Same-day rush fee").ChargeCode);
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                var id = Type(server, "Affidavit").ChargeTypeId;
                TestSession.SignIn(server);
                var detail = new FrmMaintChargeTypeDetail();
                // LoadRecord reports whether the record was loaded into the detail.
                Assert.True(detail.LoadRecord(id));
                detail.Show();
                // Another copy saved through the service after the detail loaded makes the
                // detail's copy out of date.
                var theirs = Lookup(server).GetChargeType(id);
                theirs.ChargeName = "Affidavit (theirs)";
                Maint(server).SaveChargeType(ref theirs);

                Click(detail, "cmdEdit");
                Field<MbguiTextBox>(detail, "txtName").Text = "Affidavit (mine)";
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Save: Another user has updated this Charge Type record", messages.Single());
                // The refused save leaves the other user's name stored.
                Assert.Equal("Affidavit (theirs)", Lookup(server).GetChargeType(id).ChargeName);
            }
        }

        [Fact]
        public void DeactivatedFromTheListAndReactivatedInTheDetail()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeTypeList());
                Select<ChargeTypeCharge>(list, c => c.ChargeName == "Affidavit");
                // cmdDeleteRecord deactivates the type; the record still exists with IsActive
                // false.
                Click(list, "cmdDeleteRecord");
                Assert.False(Lookup(server).GetChargeType(Type(server, "Affidavit").ChargeTypeId).IsActive);
                Assert.Equal(new[] { "Service fee", "Rush fee" }, Shown(list));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                // The inactive row's shown name carries the suffix, so the row is selected by its
                // code instead.
                Select<ChargeTypeCharge>(list, c => c.ChargeCode == "AFF");
                WithDialog<FrmMaintChargeTypeDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    Click(detail, "cmdEdit");
                    Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.On;
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.True(Lookup(server).GetChargeType(Type(server, "Affidavit").ChargeTypeId).IsActive);
                Assert.Equal(new[] { "Service fee", "Affidavit", "Rush fee" }, Shown(list));
            }
        }

        [Fact]
        public void SortDownMovesATypeWithinItsGroup()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeTypeList());
                Select<ChargeTypeCharge>(list, c => c.ChargeName == "Service fee");

                // Moving Service fee down swaps it with Affidavit, the next type in its group.
                Click(list, "btnSortDown");

                Assert.Equal(new[] { "Affidavit", "Service fee", "Rush fee" }, Shown(list));
                // SortOrder counts within each group. Service fee becomes 2, while Server pay,
                // alone in its group, stays 1.
                Assert.Equal(2, Lookup(server).ListChargeTypesByApplication().Single(c => c.ChargeName == "Service fee").SortOrder);
                Assert.Equal(1, Lookup(server).ListChargeTypesByApplication().Single(c => c.ChargeName == "Server pay").SortOrder);
            }
        }

        [Fact]
        public void ACodeLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                var detail = new FrmMaintChargeTypeDetail();
                // Sets the group for a new record. The code field is left empty for the validation
                // check.
                detail.SetChargeType("Work Order", "WORKORDER");
                detail.Show();
                Field<MbguiTextBox>(detail, "txtName").Text = "Copies";

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Validation: The fields marked in red", messages.Single());
                // Still only the four seeded types, so nothing was saved.
                Assert.Equal(4, Lookup(server).ListChargeTypes().Count);
            }
        }

        [Fact]
        public void TheGroupColumnShowsTheTypesGroup()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeTypeList());

                // The Group column shows the group's name, not its code.
                Assert.All(Field<Telerik.WinControls.UI.RadGridView>(list, "gvSearchResults").Rows, r => Assert.Equal("Work Order", r.Cells["Group"].FormattedValue));
            }
        }

        [Fact]
        public void AnAmountChangedInTheGridIsSaved()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeTypeList());
                var rush = Field<Telerik.WinControls.UI.RadGridView>(list, "gvSearchResults").Rows.Single(r => ((ChargeTypeCharge)r.DataBoundItem).ChargeName == "Rush fee");

                rush.Cells["Amount"].Value = 55.50m;
                // There is no save click: the amount is on the server as soon as the cell value is
                // set. The second change proves that repeated edits are saved too.
                Assert.Equal(55.50m, Lookup(server).ListChargeTypesByApplication().Single(c => c.ChargeName == "Rush fee").Charge);
                rush.Cells["Amount"].Value = 60m;
                Assert.Equal(60m, Lookup(server).ListChargeTypesByApplication().Single(c => c.ChargeName == "Rush fee").Charge);
            }
        }

        [Fact]
        public void AnAmountChangedInTheGridAfterADeactivationIsSavedOnItsOwnType()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeTypeList());
                Select<ChargeTypeCharge>(list, c => c.ChargeName == "Affidavit");
                Click(list, "cmdDeleteRecord");
                // The row is found after the deactivation has refreshed the grid. The assert
                // confirms the amount landed on Rush fee and not on another type.
                var rush = Field<Telerik.WinControls.UI.RadGridView>(list, "gvSearchResults").Rows.Single(r => ((ChargeTypeCharge)r.DataBoundItem).ChargeName == "Rush fee");

                rush.Cells["Amount"].Value = 55.50m;
                Assert.Equal(55.50m, Lookup(server).ListChargeTypesByApplication().Single(c => c.ChargeName == "Rush fee").Charge);
            }
        }

        [Fact]
        public void ATypedAmountIsKeptWithinTheColumnsLimitsAndDecimals()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeTypeList());
                var grid = Field<Telerik.WinControls.UI.RadGridView>(list, "gvSearchResults");
                // Edits through the grid's editor as a user would, ends the edit to commit it, and
                // then reads the stored amount.
                decimal? Typed(string text)
                {
                    grid.Rows.Single(r => ((ChargeTypeCharge)r.DataBoundItem).ChargeName == "Rush fee").Cells["Amount"].BeginEdit();
                    grid.EditingControl.Text = text;
                    grid.EndEdit();
                    return Lookup(server).ListChargeTypesByApplication().Single(c => c.ChargeName == "Rush fee").Charge;
                }

                // 12345.678 is above the column's limit and is stored as 9999. -5 becomes 0, and
                // 12.345 is rounded to two decimals as 12.35.
                Assert.Equal(9999m, Typed("12345.678"));
                Assert.Equal(0m, Typed("-5"));
                Assert.Equal(12.35m, Typed("12.345"));
            }
        }
    }
}
