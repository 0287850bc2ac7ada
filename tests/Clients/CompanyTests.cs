/*
 * Drives the company profile screen through its controls against a TestServer, then checks the
 * result through the security-client API and on the screen itself. Each test builds its own server
 * in a using block, opens FrmMaintCompany, sets fields found by control name and clicks buttons.
 * Answering collects the message boxes a click raises, and WithDialog handles a child dialog the
 * click opens. Saved values are read back with the Company helper. SMTP tests are checked in the
 * server's data file or its email reject list. Each form is disposed inside its server's using
 * block.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Clients.ClientScreens;

namespace RenneTro.ProcessOrganizer.Tests.Clients
{
    /// <summary>The company profile: FrmMaintCompany with FrmMaintCompanyProfile (operating states) and its SMTP test.</summary>
    public class CompanyTests
    {
        /// <summary>
        /// Builds a new API client with the admin credentials against this server's URI; each call
        /// makes its own instance, so no client state is carried between reads.
        /// </summary>
        private static MbSecurityClient Company(TestServer server) => new MbSecurityClient("admin", "admin123", 1, server.ApiUri);

        [Fact]
        public void TheCompanysAddressTermsAndOperatingStatesAreSaved()
        {
            using (var server = new TestServer())
            {
                // A state-specific SERVICE lookup for state 37 is saved through the maintenance
                // client before the screen opens, and that save must succeed; 37 is also the
                // OperatingStateId the test later expects once Oklahoma is made the default.
                var oklahoma = new Lookup { LookupType = "SERVICE", LookupCode = "SERVICE", Description = "Personal", IsActive = true, IsStateSpecific = true, StateId = 37 };
                Assert.Equal(ProcessOrganizerErrorCode.Success, Maint(server).SaveLookup(ref oklahoma));
                var form = Open(server, () => new FrmMaintCompany());

                Field<MbguiTextBox>(form, "txtAddressLine1").Text = "200 Main Street";
                // The test switches to the pagePreference tab before changing the default terms,
                // as a user would.
                Field<RadPageView>(form, "viewPageAll").SelectedPage = Field<RadPageViewPage>(form, "pagePreference");
                Field<MbguiTextBox>(form, "txtDefaultTerms").Text = "45";
                // Clicking btnOperatingStates opens FrmMaintCompanyProfile; the callback changes
                // rows in the dialog's own _mRows binding list rather than through its grid, then
                // confirms with btnOk.
                WithDialog<FrmMaintCompanyProfile>(() => Click(form, "btnOperatingStates"), dialog =>
                {
                    var rows = Field<BindingList<FrmMaintCompanyProfile.OperatingStateRow>>(dialog, "_mRows");
                    var ok = rows.Single(r => r.StateName == "Oklahoma");
                    ok.IsOperating = true;
                    ok.LicenseNumber = "OK-123";
                    ok.IsDefault = true;
                    // Texas's default flag is cleared so Oklahoma is the only default; Texas stays
                    // operating, which is why 44 is still among the saved states below.
                    rows.Single(r => r.StateName == "Texas").IsDefault = false;
                    Click(dialog, "btnOk");
                });
                // Changing the terms makes the save ask about currently open invoices; answering
                // No declines that, and the save still goes through, as the reads below show.
                var messages = Answering(() => Click(form, "cmdSave"), DialogResult.No);

                Assert.Equal(new[] { "Default Payment Terms: The default terms have been changed.  Do you want to apply this change to the currently open invoices?" }, messages);
                var saved = Company(server).GetSecurityClient();
                Assert.Equal("200 Main Street", saved.Address1);
                Assert.Equal(45, saved.InvoiceTerms);
                Assert.Equal(37, saved.OperatingStateId);
                // The ids are sorted before comparing, so the order the server returns the states
                // in does not matter: Oklahoma (37) and Texas (44) are both operating.
                Assert.Equal(new[] { 37, 44 }, saved.OperatingStates.Select(s => s.OperatingStateId.Value).OrderBy(id => id));
                Assert.Equal("OK-123", saved.OperatingStates.Single(s => s.OperatingStateId == 37).LicenseNumber);
                // After the save, the form's label names the new default state.
                Assert.Equal("Oklahoma is the Default Operating State (Affidavits, Service Types)", Field<RadLabel>(form, "lblOperatingState").Text);
                form.Dispose();
            }
        }

        [Fact]
        public void AStaleCompanySaveIsRefusedWithTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                var form = Open(server, () => new FrmMaintCompany());
                // A second client reads and saves the record after the form has loaded it, so the
                // form's copy is now out of date.
                var theirs = Company(server).GetSecurityClient();
                theirs.Telephone = "5550109999";
                Assert.Equal(ProcessOrganizerErrorCode.Success, Company(server).Save(theirs, false, false, null).ErrorCode);

                Field<MbguiTextBox>(form, "txtCity").Text = "Dallas";
                // The stale save raises exactly one message and no answer is needed; the server
                // and the reloaded City box both still hold Austin, so Dallas was discarded.
                var messages = Answering(() => Click(form, "cmdSave"));

                Assert.Equal(new[] { "Security Client Save: The security client record has been updated by another user.  The security client record will be reloaded.  Please re-make your changes." }, messages);
                Assert.Equal("Austin", Company(server).GetSecurityClient().City);
                Assert.Equal("Austin", Field<MbguiTextBox>(form, "txtCity").Text);
                form.Dispose();
            }
        }

        [Fact]
        public void TheSmtpTestIsRecordedAndItsAnswerShown()
        {
            using (var server = new TestServer())
            {
                var form = Open(server, () => new FrmMaintCompany());
                Field<RadPageView>(form, "viewPageAll").SelectedPage = Field<RadPageViewPage>(form, "pageEmail");
                // Unchecking chkDefaultSMTP lets the provider list and credentials set below be
                // used; with Google chosen, the expected message reports smtp.gmail.com:587.
                Field<MbguiCheckBox>(form, "chkDefaultSMTP").Checked = false;
                var options = Field<MbguiDropDownList>(form, "ddlSMTPOptions");
                options.SelectedIndex = options.FindStringExact("Google");
                Field<MbguiTextBox>(form, "txtSMTPUserName").Text = "office@renne.test";
                Field<MbguiTextBox>(form, "txtSMTPPassword").Text = "secret";

                var messages = Answering(() => Click(form, "btnTestSMTP"));

                Assert.Equal(new[] { "Test Successful: A test e-mail was sent to admin@renne-ps.test through smtp.gmail.com:587." }, messages);
                // The server writes mail into its JSON data file; the last entry under Emails is
                // the one this test just sent.
                var recorded = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(server.DataFile))["Emails"].Last;
                Assert.Equal("Process Organizer SMTP test", (string)recorded["Subject"]);
                Assert.Equal("SENT", (string)recorded["Status"]);
                form.Dispose();
            }
        }

        [Fact]
        public void AnSmtpServerWithoutAHostNameFailsTheTest()
        {
            using (var server = new TestServer())
            {
                var form = Open(server, () => new FrmMaintCompany());
                Field<RadPageView>(form, "viewPageAll").SelectedPage = Field<RadPageViewPage>(form, "pageEmail");
                Field<MbguiCheckBox>(form, "chkDefaultSMTP").Checked = false;
                var options = Field<MbguiDropDownList>(form, "ddlSMTPOptions");
                // "Other" supplies no host name, so the failure message carries the placeholder
                // text in place of a server name, and the attempt is found in the email reject
                // list instead.
                options.SelectedIndex = options.FindStringExact("Other");
                Field<MbguiTextBox>(form, "txtSMTPUserName").Text = "office@renne.test";
                Field<MbguiTextBox>(form, "txtSMTPPassword").Text = "secret";

                var messages = Answering(() => Click(form, "btnTestSMTP"));

                Assert.Equal(new[] { "Test Failed: The SMTP server name <server name needed> is not valid." }, messages);
                Assert.Contains(new MbSearch("admin", "admin123", 1, server.ApiUri).ListEmailRejects(), e => e.Subject == "Process Organizer SMTP test");
                form.Dispose();
            }
        }

        [Fact]
        public void TheCompanysPhoneNumbersReadRightInTheirMasks()
        {
            using (var server = new TestServer())
            {
                var form = Open(server, () => new FrmMaintCompany());

                // ToDisplayString shows unfilled mask positions as underscores: the phone mask has
                // an extension part left empty, while the fax mask has none.
                Assert.Equal("(555) 010-0001 x _____", Field<MbguiMaskedEditBox>(form, "txtPhone").MaskedTextProvider.ToDisplayString());
                Assert.Equal("(555) 020-0001", Field<MbguiMaskedEditBox>(form, "txtFax").MaskedTextProvider.ToDisplayString());
                form.Dispose();
            }
        }
    }
}
