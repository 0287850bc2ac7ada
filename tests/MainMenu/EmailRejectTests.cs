/*
 * Exercises the rejected e-mail flow against a test server whose JSON data file is edited before
 * the menu opens. For an administrator, clicking the menu's e-mail icon opens FrmEmailRejects,
 * where rows are ticked for resend or removal and then saved. An office user only gets a message.
 * The maintenance API refuses another company's reject, and closing without saving leaves the data
 * as it was. ModalAnswers intercepts each dialog the screens open, the icon's Tag string shows
 * whether rejects remain, and outcomes are read back from the data file.
 */
using System.Linq;
using System.Windows.Forms;
using MelviDex.MainMenu;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.MainMenu
{
    /// <summary>The main menu's e-mail icon and the rejected e-mails an administrator resends or removes.</summary>
    public class EmailRejectTests
    {
        [Fact]
        public void AnAdministratorResendsAndRemovesRejectsAndTheIconTurnsGreen()
        {
            using (var server = new TestServer())
            {
                // Both rejects take company 1, RejectedEmail's default; the seed's own reject
                // belongs to company 2.
                var emails = MenuTestData.Add(server, "Emails", "EmailId",
                    MenuTestData.RejectedEmail("first@firm.test"), MenuTestData.RejectedEmail("second@firm.test"));
                using (var menu = MainMenuTests.OpenMenu(server))
                {
                    var icon = FormDriver.Field<PictureBox>(menu, "iconEmailNotify");
                    Assert.True(icon.Visible);
                    Assert.Equal("Email", icon.Tag);

                    var rows = -1;
                    // When FrmEmailRejects appears, the callback ticks resend for the first
                    // address and removal for the second; every other form gets null.
                    using (new ModalAnswers(form =>
                    {
                        if (!(form is FrmEmailRejects)) return null;
                        var grid = FormDriver.Field<RadGridView>(form, "gridEmailRejects");
                        rows = grid.Rows.Count;
                        foreach (var row in grid.Rows)
                        {
                            var email = (EmailReject)row.DataBoundItem;
                            row.Cells[email.EmailTo.StartsWith("first") ? "chkResend" : "chkClearEmail"].Value = true;
                        }
                        // Save is posted through BeginInvoke so that it runs from the dialog's
                        // message loop after the callback has returned.
                        form.BeginInvoke((System.Action)(() => FormDriver.Field<CommandBarButton>(form, "cmdSaveAndClose").PerformClick()));
                        return null;
                    }))
                    {
                        MenuTestData.Click(icon);
                    }

                    // Two rows means only the added company-1 rejects were listed and the seed's
                    // company-2 reject was not.
                    Assert.Equal(2, rows);
                    Assert.Equal("NoEmail", icon.Tag);
                    // Only company-1 records are checked: the resent reject must now read SENT and
                    // the removed one must be gone from the file.
                    var stored = MenuTestData.Records(server, "Emails").Where(e => e.Value<int>("SecurityClientId") == 1).ToList();
                    Assert.Equal("SENT", stored.Single(e => e.Value<int>("EmailId") == emails[0].Value<int>("EmailId")).Value<string>("Status"));
                    Assert.DoesNotContain(stored, e => e.Value<int>("EmailId") == emails[1].Value<int>("EmailId"));
                    menu.Close();
                }
            }
        }

        [Fact]
        public void AnOfficeUserIsOnlyToldOfTheRejects()
        {
            using (var server = new TestServer())
            {
                MenuTestData.Add(server, "Emails", "EmailId", MenuTestData.RejectedEmail("first@firm.test"));
                using (var menu = MainMenuTests.OpenMenu(server, "user", "user123"))
                {
                    // The callback records each form and answers none, so any message box text
                    // ends up in modal.Messages.
                    ModalAnswers modal;
                    var opened = new System.Collections.Generic.List<string>();
                    using (modal = new ModalAnswers(form => { opened.Add(form.GetType().Name); return null; }))
                    {
                        MenuTestData.Click(FormDriver.Field<PictureBox>(menu, "iconEmailNotify"));
                    }

                    Assert.Equal(new[] { "Email System Errors: There are email sending issues with Process Organizer.  Please contact your company administrator." }, modal.Messages);
                    Assert.DoesNotContain("FrmEmailRejects", opened);
                    // The icon keeps its Email tag because no reject was cleared.
                    Assert.Equal("Email", FormDriver.Field<PictureBox>(menu, "iconEmailNotify").Tag);
                    menu.Close();
                }
            }
        }

        [Fact]
        public void AnotherCompanysRejectIsNeitherResentNorRemoved()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                var maintenance = new MbMaintenance("admin", "admin123", 1, MbGlobals.Mbserveruri);

                // The seed's reject (EmailId 1) belongs to company 2.
                Assert.Equal(ProcessOrganizerErrorCode.Fail, maintenance.ResetEmailRejects(new[] { 1 }, new int[0]));
                Assert.Equal(ProcessOrganizerErrorCode.Fail, maintenance.ResetEmailRejects(new int[0], new[] { 1 }));
                Assert.Equal("REJECTED", MenuTestData.Records(server, "Emails").Single(e => e.Value<int>("EmailId") == 1).Value<string>("Status"));
            }
        }

        [Fact]
        public void ClosingWithoutSavingKeepsTheRejectTickedForRemoval()
        {
            using (var server = new TestServer())
            {
                var email = MenuTestData.Add(server, "Emails", "EmailId", MenuTestData.RejectedEmail("first@firm.test")).Single();
                using (var menu = MainMenuTests.OpenMenu(server))
                {
                    ModalAnswers modal;
                    using (modal = new ModalAnswers(form =>
                    {
                        // The save question is answered No, so the ticked removal never reaches
                        // the server.
                        if (form.GetType().Name == "MessageBoxForm") return DialogResult.No;
                        if (!(form is FrmEmailRejects)) return null;
                        FormDriver.Field<RadGridView>(form, "gridEmailRejects").Rows[0].Cells["chkClearEmail"].Value = true;
                        form.BeginInvoke((System.Action)(() => FormDriver.Field<CommandBarButton>(form, "cmdClose").PerformClick()));
                        return null;
                    }))
                    {
                        MenuTestData.Click(FormDriver.Field<PictureBox>(menu, "iconEmailNotify"));
                    }

                    Assert.Equal(new[] { "Save Validation: You have made some changes to the email data.  Do you want to save those changes?" }, modal.Messages);
                    Assert.Equal("REJECTED", MenuTestData.Records(server, "Emails").Single(e => e.Value<int>("EmailId") == email.Value<int>("EmailId")).Value<string>("Status"));
                    menu.Close();
                }
            }
        }
    }
}
