/*
 * Exercises the client (law-firm) list and detail screens through the ClientScreens helpers, each
 * test against a fresh TestServer. Tests search the list with Search, then open a row or start a
 * new client. The detail form shows as a modal dialog and is filled and saved in a WithDialog step
 * that runs once the dialog is up; message boxes raised meanwhile come back as "caption: text"
 * strings. Other tests sign in, build FrmMaintClientDetail directly and load a client by id.
 * Results are checked against screen fields and records read back through Lookup, and conflicting
 * changes are made through Maint.
 */
using System.Linq;
using System.Windows.Forms;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Clients.ClientScreens;

namespace RenneTro.ProcessOrganizer.Tests.Clients
{
    /// <summary>The clients (law firms): FrmMaintClientList and FrmMaintClientDetail.</summary>
    public class ClientTests
    {
        /// <summary>
        /// Sets both the name and the inactive filter on every call, so no search inherits the
        /// previous one's checkbox state.
        /// </summary>
        private static void Search(FrmMaintClientList list, string name, bool inactives = false)
        {
            Field<MbguiTextBox>(list, "txtClientName").Text = name;
            Field<MbguiCheckBox>(list, "chkInactive").ToggleState = inactives ? ToggleState.On : ToggleState.Off;
            Click(list, "btnSearch");
        }

        [Fact]
        public void ClientsAreFoundByNameAndByCodeAndOneOpens()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintClientList());

                // Lower-case text still finds the firm, so the name search ignores case.
                Search(list, "jones");
                var found = Rows<LawFirmSearchItem>(list).Single();
                Assert.Equal("Smith & Jones LLP", found.Name);
                // A firm's contacts are joined with "; " into one column.
                Assert.Equal("Jill Jones; Sam Smith", found.AllContacts);
                Search(list, "DUNN");
                Assert.Equal("Dunn Legal Group", Rows<LawFirmSearchItem>(list).Single().Name);

                // Locals collect values from inside the dialog step, because the step runs while
                // the dialog is shown and the asserts must wait until WithDialog has returned.
                string name = null, code = null, city = null;
                // Select makes the matching row both current and selected, so the edit command
                // acts on it.
                Select<LawFirmSearchItem>(list, f => f.Name == "Dunn Legal Group");
                WithDialog<FrmMaintClientDetail>(() => Click(list, "cmdEditClient"), detail =>
                {
                    name = Field<MbguiTextBox>(detail, "txtClientName").Text;
                    code = Field<MbguiTextBox>(detail, "txtClientCode").Text;
                    city = Field<MbguiTextBox>(detail, "txtCity").Text;
                    // Closing the detail form ends its modal loop, which lets WithDialog return.
                    Click(detail, "cmdClose");
                });

                Assert.Equal(new[] { "Dunn Legal Group", "DUNN", "Round Rock" }, new[] { name, code, city });
            }
        }

        [Fact]
        public void InactiveClientsAndOtherCompaniesClientsAreNotListed()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintClientList());

                // A single letter matches many firms, yet neither the inactive firm nor the other
                // company's firm appears.
                Search(list, "o");
                Assert.DoesNotContain(Rows<LawFirmSearchItem>(list), f => f.Name.StartsWith("Oldham") || f.Name.StartsWith("Tro"));
                Search(list, "old", inactives: true);
                // With inactives included, the inactive firm's name is shown with an " [Inactive]"
                // suffix.
                Assert.Equal("Oldham Collections [Inactive]", Rows<LawFirmSearchItem>(list).Single().Name);
            }
        }

        [Fact]
        public void ANewClientIsSavedWithItsBillingDefaults()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintClientList());
                // Searching first means the list shows the new client once the detail dialog
                // closes, as the single-row check below depends on.
                Search(list, "Acme");

                var messages = WithDialog<FrmMaintClientDetail>(() => Click(list, "cmdNewClient"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtClientCode").Text = "ACME";
                    Field<MbguiTextBox>(detail, "txtClientName").Text = "Acme Law";
                    Field<MbguiTextBox>(detail, "txtAddressLine1").Text = "5 Court Street";
                    Field<MbguiTextBox>(detail, "txtCity").Text = "Austin";
                    Field<MbguiTextBox>(detail, "txtZipCode").Text = "78701";
                    // The phone is set through Value rather than Text; the penalty further down is
                    // set the same way.
                    Field<MbguiMaskedEditBox>(detail, "txtPhone").Value = "5550400001";
                    var state = Field<MbguiDropDownList>(detail, "ddlState");
                    state.SelectedIndex = state.FindStringExact("Texas");
                    // Unticking each default makes the client's own terms and penalty the values
                    // that get saved, as the assertions below confirm.
                    Field<MbguiCheckBox>(detail, "chkUseDefaultTerms").Checked = false;
                    Field<MbguiMaskedEditBox>(detail, "txtTerms").Text = "45";
                    Field<MbguiCheckBox>(detail, "chkUseDefaultPenalty").Checked = false;
                    // The penalty is entered as a fraction, so 0.015 is stored as 0.015m.
                    Field<MbguiMaskedEditBox>(detail, "txtPenaltyPercent").Value = 0.015;
                    // The Notary choice is stored as the character 'N' in DefaultNotary.
                    Field<MbguiRadioButton>(detail, "rbNotary").IsChecked = true;
                    Field<MbguiMaskedEditBox>(detail, "txtClientEmail").Text = "billing@acme.test";
                    Field<MbguiCheckBox>(detail, "chkEmailInvoices").Checked = true;
                    Click(detail, "cmdSaveAndClose");
                });

                // The save raised no message box.
                Assert.Empty(messages);
                var row = Rows<LawFirmSearchItem>(list).Single();
                Assert.Equal("Acme Law", row.Name);
                var saved = Lookup(server).GetLawFirm(row.ClientId, true);
                Assert.Equal("ACME", saved.ClientCode);
                Assert.Equal(44, saved.StateId);
                Assert.True(saved.IsActive);
                Assert.False(saved.UseDefaultTerms);
                Assert.Equal(45, saved.Terms);
                Assert.False(saved.UseDefaultPenalty);
                Assert.Equal(0.015m, saved.PaymentPenalty);
                Assert.Equal('N', saved.DefaultNotary);
                // The main address is the one not flagged EmailOther1, and it keeps the
                // invoice-by-email choice.
                var email = saved.EmailAddresses.Single(e => !e.EmailOther1);
                Assert.Equal("billing@acme.test", email.Email);
                Assert.True(email.EmailInvoice);
            }
        }

        [Fact]
        public void ANewClientWithFractionalTermsIsSavedWithTheCompanysTerms()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintClientList());
                Search(list, "Acme");

                var messages = WithDialog<FrmMaintClientDetail>(() => Click(list, "cmdNewClient"), detail =>
                {
                    Field<MbguiTextBox>(detail, "txtClientCode").Text = "ACME";
                    Field<MbguiTextBox>(detail, "txtClientName").Text = "Acme Law";
                    Field<MbguiTextBox>(detail, "txtAddressLine1").Text = "5 Court Street";
                    Field<MbguiTextBox>(detail, "txtCity").Text = "Austin";
                    Field<MbguiTextBox>(detail, "txtZipCode").Text = "78701";
                    Field<MbguiMaskedEditBox>(detail, "txtPhone").Value = "5550400001";
                    var state = Field<MbguiDropDownList>(detail, "ddlState");
                    state.SelectedIndex = state.FindStringExact("Texas");
                    Field<MbguiCheckBox>(detail, "chkUseDefaultTerms").Checked = false;
                    // The terms are typed as a fractional value, 1.5.
                    Field<MbguiMaskedEditBox>(detail, "txtTerms").Text = "1.5";
                    Click(detail, "cmdSaveAndClose");
                });

                Assert.Empty(messages);
                var row = Rows<LawFirmSearchItem>(list).Single();
                // The fractional value is not kept: the record holds 30 instead.
                Assert.Equal(30, Lookup(server).GetLawFirm(row.ClientId, true).Terms);
            }
        }

        [Fact]
        public void AStandingOrderIsAddedToTheClientFromItsScreen()
        {
            using (var server = new TestServer())
            {
                // A uniquely named temporary folder receives one blank white 850 × 1100 page,
                // saved as 1.png.
                var scanner = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "po-test-soa-" + System.Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(scanner);
                using (var page = new System.Drawing.Bitmap(850, 1100))
                {
                    using (var g = System.Drawing.Graphics.FromImage(page)) g.Clear(System.Drawing.Color.White);
                    page.Save(System.IO.Path.Combine(scanner, "1.png"), System.Drawing.Imaging.ImageFormat.Png);
                }
                // The folder is named in this environment variable for the scan step, and the
                // variable is cleared again at the end.
                System.Environment.SetEnvironmentVariable("VINTASOFT_TWAIN_SOURCE_DIR", scanner);
                TestSession.SignIn(server);
                var detail = new FrmMaintClientDetail();
                // LoadClient returns true once client 4 is loaded, and the form is shown only
                // after that.
                Assert.True(detail.LoadClient(4));
                detail.Show();
                Application.DoEvents();

                // Dialogs nest here: the standing-orders step opens the scan dialog with its own
                // WithDialog, and each step runs once its dialog is up.
                var messages = WithDialog<MelviDex.Scanning.FrmStandingOrders>(() => Click(detail, "cmdStandingOrders"), orders =>
                {
                    WithDialog<MelviDex.Scanning.FrmScanStandingOrder>(() => Click(orders, "btnScanNew"), scan =>
                    {
                        // Index 0 picks the first court in the list.
                        Field<MbguiDropDownList>(scan, "ddlCourts").SelectedIndex = 0;
                        Field<MbguiTextBox>(scan, "txtTitle").Text = "Dunn service rules";
                        Click(scan, "btnScanImport");
                    });
                    // Setting DialogResult closes the standing-orders dialog after the scan dialog
                    // has returned.
                    orders.DialogResult = DialogResult.OK;
                });

                Assert.Empty(messages);
                var saved = Assert.Single(Lookup(server).ListLawFirmSoa(4));
                Assert.Equal("Dunn service rules", saved.Title);
                // The scanned PNG page is stored as a PDF.
                Assert.Equal("application/pdf", saved.MimeType);
                // Clears the variable and deletes the folder, so no later scan picks up this page.
                System.Environment.SetEnvironmentVariable("VINTASOFT_TWAIN_SOURCE_DIR", null);
                System.IO.Directory.Delete(scanner, true);
                detail.Dispose();
            }
        }

        [Fact]
        public void AClientWithoutACodeIsNotSaved()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                var detail = new FrmMaintClientDetail();
                detail.Show();
                Application.DoEvents();
                // Every required field except the client code is filled, so the code is the only
                // one missing.
                Field<MbguiTextBox>(detail, "txtClientName").Text = "No Code Law";
                Field<MbguiTextBox>(detail, "txtAddressLine1").Text = "1 Street";
                Field<MbguiTextBox>(detail, "txtCity").Text = "Austin";
                Field<MbguiTextBox>(detail, "txtZipCode").Text = "78701";
                Field<MbguiMaskedEditBox>(detail, "txtPhone").Value = "5550400001";

                // Answering records the validation message box and answers it with OK.
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.Equal(new[] { "Client Validation: The fields marked in red need to be filled prior to a save.  Please complete the form before saving." }, messages);
                // The missing field's label is marked with a trailing asterisk.
                Assert.EndsWith("*", Field<Telerik.WinControls.UI.RadLabel>(detail, "lblClientCode").Text);
                // A null ClientId means nothing was inserted, and the server search, which
                // includes inactive clients, confirms this.
                Assert.Null(detail.ClientId);
                Assert.Empty(Lookup(server).SearchLawFirmAll("No Code", null, null, true));
                detail.Dispose();
            }
        }

        [Fact]
        public void AStaleClientSaveIsRefusedWithTheScreensMessageAndReloaded()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                var detail = new FrmMaintClientDetail();
                Assert.True(detail.LoadClient(4));
                detail.Show();
                Application.DoEvents();
                // Another session saves a phone change to the same client, which makes the loaded
                // form's data version stale.
                var theirs = Lookup(server).GetLawFirm(4, true);
                theirs.Phone = "5550499999";
                Assert.Equal(ProcessOrganizerErrorCode.Success, Maint(server).SaveLawFirm(ref theirs).ErrorCode);

                Field<MbguiTextBox>(detail, "txtCity").Text = "Georgetown";
                // The form's city edit is saved against the old version.
                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.Equal(new[] { "Client Save: The client record has been updated by another user.  The client record will be reloaded.  Please re-make your changes." }, messages);
                // After the refusal the form reloads: its city returns to the stored value, and
                // the other session's change is the one kept.
                Assert.Equal("Round Rock", Field<MbguiTextBox>(detail, "txtCity").Text);
                Assert.Equal("Round Rock", Lookup(server).GetLawFirm(4, true).City);
                detail.Dispose();
            }
        }

        [Fact]
        public void ATakenClientCodeIsRefusedWithTheServersMessage()
        {
            using (var server = new TestServer())
            {
                var copy = Lookup(server).GetLawFirm(4, true);
                // Clearing the id and the data version turns the save into an insert of a new
                // client that still carries client 4's code.
                copy.ClientId = null;
                copy.DataVersion = null;
                copy.Name = "Another Dunn";
                var status = Maint(server).SaveLawFirm(ref copy);

                Assert.Equal(ProcessOrganizerErrorCode.Fail, status.ErrorCode);
                // The server's reason comes back in the status PropertyBag under ERRORMSG.
                Assert.Equal("The client code DUNN is already used by another client.", status.PropertyBag["ERRORMSG"]);
            }
        }

        [Fact]
        public void AClientWithItsOwnPenaltyPercentIsSavedAndClosed()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                using (var detail = new FrmMaintClientDetail())
                {
                    Assert.True(detail.LoadClient(1));
                    string penalty = null;
                    // ShowDialog runs inside WithDialog, so the step works on the same form that
                    // was loaded above.
                    var messages = WithDialog<FrmMaintClientDetail>(() => detail.ShowDialog(), shown =>
                    {
                        penalty = Field<MbguiMaskedEditBox>(shown, "txtPenaltyPercent").Text;
                        Field<MbguiTextBox>(shown, "txtCity").Text = "Pflugerville";
                        Click(shown, "cmdSaveAndClose");
                    });

                    Assert.Empty(messages);
                    // The stored 0.015 appears in the box multiplied by 100 with three decimals,
                    // as 1.500 %.
                    Assert.Equal("1.500 %", penalty);
                }
                var saved = Lookup(server).GetLawFirm(1, true);
                Assert.Equal("Pflugerville", saved.City);
                // Saving through the form with the displayed percent keeps the stored penalty at
                // 0.015, not 1.5.
                Assert.Equal(0.015m, saved.PaymentPenalty);
            }
        }
    }
}
