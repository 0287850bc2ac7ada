/*
 * Checks the payment type list and detail screens, where each type belongs to a payment group and
 * has a sort order. The seed holds Check in group CHECK with sort order 1 and Credit Card in group
 * CARD with sort order 2. AddCashiersCheck adds a third type to CHECK through Maint, so the list
 * and sort tests have two types in one group with another group between them. Tests act through
 * the screens, then read the stored types through the Lookup client to confirm names, groups,
 * sizes and sort orders.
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
    /// <summary>The payment types: FrmMaintPaymentTypeList and FrmMaintPaymentTypeDetail (seed: Check in CHECK, Credit Card in CARD).</summary>
    public class PaymentTypeMaintenanceTests
    {
        /// <summary>
        /// PaymentTypeId is nullable, which is why callers take .Value.
        /// </summary>
        private static PaymentTypeItem Type(TestServer server, string name) => Lookup(server).ListPaymentTypes().Single(p => p.PaymentName == name);

        private static string[] Shown(FrmMaintPaymentTypeList list) => Rows<PaymentTypeItem>(list).Select(p => p.PaymentName).ToArray();

        /// <summary>
        /// Saved straight through Maint with no screen, and the assert requires the Success code.
        /// </summary>
        private static void AddCashiersCheck(TestServer server)
        {
            var added = new PaymentTypeItem { PaymentCode = "CASHIER", PaymentName = "Cashier's Check", PaymentGroup = "CHECK", ReferenceLabel = "Check #", ReferenceSize = 20, IsActive = true };
            Assert.Equal(ProcessOrganizerErrorCode.Success, Maint(server).SavePaymentType(ref added));
        }

        [Fact]
        public void TheListShowsActiveTypesInSortOrderAndInactiveOnesWhenAsked()
        {
            using (var server = new TestServer())
            {
                AddCashiersCheck(server);
                // Credit Card is deactivated before the list opens.
                Maint(server).UpdatePaymentTypeActiveFlag(Type(server, "Credit Card").PaymentTypeId.Value, false);
                var list = Open(server, () => new FrmMaintPaymentTypeList());
                // The list follows sort order: Cashier's Check was added last, with sort order 3,
                // so it comes after Check.
                Assert.Equal(new[] { "Check", "Cashier's Check" }, Shown(list));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                // The inactive Credit Card keeps its place, second, between the two CHECK types.
                Assert.Equal(new[] { "Check", "Credit Card [Inactive]", "Cashier's Check" }, Shown(list));
            }
        }

        [Fact]
        public void ANewTypeIsSavedLastAndListed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPaymentTypeList());

                WithDialog<FrmMaintPaymentTypeDetail>(() => Click(list, "cmdNewRecord"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtCode").Text = "WIRE";
                    Field<MbguiTextBox>(detail, "txtName").Text = "Wire Transfer";
                    // The group is picked from the drop-down's items.
                    Choose(Field<MbguiDropDownList>(detail, "ddlGroupType"), "ELECTRONIC");
                    Field<MbguiTextBox>(detail, "txtReferenceLabel").Text = "Confirmation #";
                    // The masked box takes text, and the saved ReferenceSize comes back as the
                    // number 15.
                    Field<MbguiMaskedEditBox>(detail, "txtReferenceLength").Text = "15";
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Equal("Wire Transfer", Shown(list).Last());
                var saved = Lookup(server).GetPaymentType(Type(server, "Wire Transfer").PaymentTypeId.Value);
                Assert.Equal("ELECTRONIC", saved.PaymentGroup);
                Assert.Equal(15, saved.ReferenceSize);
                // Sort order 3 follows the two seeded types.
                Assert.Equal(3, saved.SortOrder);
            }
        }

        [Fact]
        public void AnEditIsSavedAndTheListRefreshed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPaymentTypeList());
                Select<PaymentTypeItem>(list, p => p.PaymentName == "Credit Card");

                WithDialog<FrmMaintPaymentTypeDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    Click(detail, "cmdEdit");
                    Field<MbguiTextBox>(detail, "txtName").Text = "Debit or Credit Card";
                    Click(detail, "cmdSaveAndClose");
                });

                // A rename keeps the type in second place.
                Assert.Equal(new[] { "Check", "Debit or Credit Card" }, Shown(list));
                // The group is unchanged by the rename.
                Assert.Equal("CARD", Type(server, "Debit or Credit Card").PaymentGroup);
            }
        }

        [Fact]
        public void AStaleSaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                // The detail is loaded from the id, so it holds "Check" while the second user
                // saves "Check (theirs)".
                var id = Type(server, "Check").PaymentTypeId.Value;
                TestSession.SignIn(server);
                var detail = new FrmMaintPaymentTypeDetail();
                Assert.True(detail.LoadRecord(id));
                detail.Show();
                var theirs = Lookup(server).GetPaymentType(id);
                theirs.PaymentName = "Check (theirs)";
                Maint(server).SavePaymentType(ref theirs);

                Click(detail, "cmdEdit");
                Field<MbguiTextBox>(detail, "txtName").Text = "Check (mine)";
                var messages = Answering(() => Click(detail, "cmdSave"));

                // The conflict is reported with the detail screen's "Another user" message.
                Assert.StartsWith("Save: Another user has updated this Payment Type record", messages.Single());
                Assert.Equal("Check (theirs)", Lookup(server).GetPaymentType(id).PaymentName);
            }
        }

        [Fact]
        public void DeactivatedFromTheListAndReactivatedInTheDetail()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintPaymentTypeList());
                Select<PaymentTypeItem>(list, p => p.PaymentName == "Credit Card");
                Click(list, "cmdDeleteRecord");
                Assert.False(Type(server, "Credit Card").IsActive);
                // Only Check is left active.
                Assert.Equal(new[] { "Check" }, Shown(list));

                Field<MbguiCheckBox>(list, "chkInactive").ToggleState = ToggleState.On;
                // Selected by code because the shown name now has the suffix.
                Select<PaymentTypeItem>(list, p => p.PaymentCode == "CARD");
                WithDialog<FrmMaintPaymentTypeDetail>(() => Click(list, "cmdEditRecord"), detail =>
                {
                    Click(detail, "cmdEdit");
                    // The active box is set inside the detail after cmdEdit; saving reactivates
                    // the type.
                    Field<MbguiCheckBox>(detail, "chkIsActive").ToggleState = ToggleState.On;
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.True(Type(server, "Credit Card").IsActive);
                // Reactivated, Credit Card returns to its place after Check.
                Assert.Equal(new[] { "Check", "Credit Card" }, Shown(list));
            }
        }

        [Fact]
        public void SortUpMovesATypeWithinItsGroup()
        {
            using (var server = new TestServer())
            {
                AddCashiersCheck(server);
                var list = Open(server, () => new FrmMaintPaymentTypeList());
                Select<PaymentTypeItem>(list, p => p.PaymentName == "Cashier's Check");

                // Sort up swaps Cashier's Check only with the type before it in its own group:
                // Cashier's Check 3 ↔ Check 1, so Credit Card in CARD is skipped.
                Click(list, "btnSortUp");

                // After the swap Cashier's Check is 1, Credit Card is 2 and Check is 3.
                Assert.Equal(new[] { "Cashier's Check", "Credit Card", "Check" }, Shown(list));
                Assert.Equal(2, Type(server, "Credit Card").SortOrder);
                // Cashier's Check is now first in its group, so a second sort up leaves it in
                // place.
                Click(list, "btnSortUp");
                Assert.Equal("Cashier's Check", Shown(list).First());
            }
        }

        [Fact]
        public void ACodeLeftEmptyIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                var detail = Open(server, () => new FrmMaintPaymentTypeDetail());
                // Every field but the code is filled, so the missing code is the only thing left
                // to mark.
                Field<MbguiTextBox>(detail, "txtName").Text = "Money Order";
                Choose(Field<MbguiDropDownList>(detail, "ddlGroupType"), "OTHER");
                Field<MbguiTextBox>(detail, "txtReferenceLabel").Text = "Order #";
                Field<MbguiMaskedEditBox>(detail, "txtReferenceLength").Text = "10";

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Validation: The fields marked in red", messages.Single());
                // Still the two seeded types.
                Assert.Equal(2, Lookup(server).ListPaymentTypes().Count);
            }
        }

        [Fact]
        public void ACodeAnotherTypeHasIsRefused()
        {
            using (var server = new TestServer())
            {
                var detail = Open(server, () => new FrmMaintPaymentTypeDetail());
                // The form passes its own checks, so the refusal comes back from the server's save
                // as the generic save error.
                Field<MbguiTextBox>(detail, "txtCode").Text = "CHECK";
                Field<MbguiTextBox>(detail, "txtName").Text = "Personal Check";
                Choose(Field<MbguiDropDownList>(detail, "ddlGroupType"), "CHECK");
                Field<MbguiTextBox>(detail, "txtReferenceLabel").Text = "Check #";
                Field<MbguiMaskedEditBox>(detail, "txtReferenceLength").Text = "10";

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.StartsWith("Save: The saving of the data encountered an error", messages.Single());
                // No third type was stored.
                Assert.Equal(2, Lookup(server).ListPaymentTypes().Count);
            }
        }
    }
}
