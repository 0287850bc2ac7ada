/*
 * Checks FrmMenuMain against a test server. It covers the company label and logo, which module
 * buttons the admin and the office user can use, and that each button opens its module and the
 * menu comes back. It also checks that only a notice added after the menu opened is shown when the
 * menu reappears. The remaining tests cover the quick search for one match, many matches in pages,
 * too many matches, no match and blank text. OpenMenu and Search are shared helpers, and
 * ModalAnswers or ClosingEveryWindow answer each window so the tests run unattended.
 */
using System.Linq;
using System.Windows.Forms;
using MelviDex;
using MelviDex.MainMenu;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.MainMenu
{
    /// <summary>The main menu: the company, the modules the user's activity codes open, and the quick search.</summary>
    public class MainMenuTests
    {
        /// <summary>Signs in and opens the menu as Program does, with the notices the server holds already known.</summary>
        internal static FrmMenuMain OpenMenu(TestServer server, string user = "admin", string password = "admin123")
        {
            TestSession.SignIn(server, user, password);
            // Loading MNotices before the menu exists makes the notices already stored count as
            // known, which is why ANewNoticeIsShownAloneWhenTheMenuComesBack sees only the later
            // one.
            MbApplication.MNotices = new RalsaRex(user, password, 1, MbGlobals.Mbserveruri).CheckForSystemNotification(MbApplication.MAppid);
            var menu = new FrmMenuMain();
            // Show runs inside ClosingEveryWindow and DoEvents pumps the message queue, so any
            // window the menu opens while loading is closed before the menu is returned.
            MenuTestData.ClosingEveryWindow(() =>
            {
                menu.Show();
                Application.DoEvents();
            });
            return menu;
        }

        /// <summary>
        /// The nine module buttons, in the same order as the table in
        /// EveryButtonOpensItsModuleAndReturnsToTheMenu.
        /// </summary>
        private static readonly string[] Buttons =
        {
            "btnWorkOrders", "btnReports", "btnAccounting", "btnBatchScan", "btnBatchFileImport", "btnAssignUnAttached",
            "btnMaintenance", "btnPreJobApproval", "btnExportData"
        };

        [Fact]
        public void TheMenuShowsTheCompanyAndTheModulesOfTheUsersActivities()
        {
            using (var server = new TestServer())
            {
                using (var menu = OpenMenu(server))
                {
                    Assert.Equal("Renne Process Service", FormDriver.Field<RadLabel>(menu, "lblCompany").Text);
                    Assert.NotNull(FormDriver.Field<PictureBox>(menu, "picLogo").Image);
                    // The admin must have every module button enabled; the assertion message names
                    // any button that is not.
                    Assert.All(Buttons, b => Assert.True(FormDriver.Field<RadButton>(menu, b).Enabled, b));
                    menu.Close();
                }

                using (var menu = OpenMenu(server, "user", "user123"))
                {
                    // The office user's activities leave the maintenance, accounting and export
                    // buttons disabled while work orders and reports stay enabled.
                    var enabled = Buttons.Where(b => FormDriver.Field<RadButton>(menu, b).Enabled).ToList();
                    Assert.DoesNotContain("btnMaintenance", enabled);
                    Assert.DoesNotContain("btnAccounting", enabled);
                    Assert.DoesNotContain("btnExportData", enabled);
                    Assert.Contains("btnWorkOrders", enabled);
                    Assert.Contains("btnReports", enabled);
                    menu.Close();
                }
            }
        }

        [Fact]
        public void EveryButtonOpensItsModuleAndReturnsToTheMenu()
        {
            var expected = new[]
            {
                ("btnWorkOrders", "FrmWorkOrder"), ("btnReports", "FrmReportMenu"), ("btnAccounting", "FrmAccountingMenu"),
                ("btnBatchScan", "FrmScanBatch"), ("btnBatchFileImport", "FrmFileBatch"), ("btnAssignUnAttached", "FrmAttachmentResults"),
                ("btnMaintenance", "FrmMenuMaintenance"), ("btnPreJobApproval", "FrmPreJobList"), ("btnExportData", "FrmExportWorkOrderData")
            };
            using (var server = new TestServer())
            using (var menu = OpenMenu(server))
            {
                // Faults are collected instead of asserted at once, so one run reports every
                // button that opens the wrong window, throws, or leaves the menu hidden.
                var faults = new System.Collections.Generic.List<string>();
                foreach (var (button, module) in expected)
                {
                    try
                    {
                        // Each window the click opens is noted and cancelled; the expected module
                        // form must be among them.
                        var opened = MenuTestData.ClosingEveryWindow(() => FormDriver.Field<RadButton>(menu, button).PerformClick());
                        if (!opened.Contains(module)) faults.Add(button + " opened " + string.Join(", ", opened));
                    }
                    catch (System.Exception ex)
                    {
                        faults.Add(button + ": " + ex.GetType().Name + ": " + ex.Message);
                    }
                    if (!menu.Visible) faults.Add(button + ": the menu is not back");
                }
                Assert.Empty(faults);

                // Clicking the user-name label must open the profile editor, and the menu must be
                // visible again afterwards.
                var profile = MenuTestData.ClosingEveryWindow(() => MenuTestData.Click(FormDriver.Field<RadLabel>(menu, "lblUserName")));
                Assert.Contains("FrmUserEditProfile", profile);
                Assert.True(menu.Visible);
                menu.Close();
            }
        }

        [Fact]
        public void ANewNoticeIsShownAloneWhenTheMenuComesBack()
        {
            using (var server = new TestServer())
            {
                MenuTestData.Add(server, "Notifications", "NotificationId", MenuTestData.Notice("Old notice."));
                using (var menu = OpenMenu(server))
                {
                    // This notice is added after OpenMenu has loaded the notices, so it is the
                    // only new one.
                    MenuTestData.Add(server, "Notifications", "NotificationId", MenuTestData.Notice("New notice."));
                    string shown = null;
                    using (new ModalAnswers(form =>
                    {
                        if (!(form is FrmSystemNotifications)) return null;
                        // The notice text is read from the NoticeInformation property by
                        // reflection, and the dialog is then answered OK.
                        shown = (string)typeof(FrmSystemNotifications).GetProperty("NoticeInformation").GetValue(form);
                        return DialogResult.OK;
                    }))
                    {
                        // Hiding and showing the menu brings it back the same way it returns after
                        // a module closes.
                        menu.Hide();
                        menu.Show();
                    }

                    Assert.Contains("New notice.", shown);
                    Assert.DoesNotContain("Old notice.", shown);
                    // The label counts both notices, old and new, even though only the new one was
                    // shown.
                    Assert.Equal("2 System Notices", FormDriver.Field<RadLabel>(menu, "lblNoticeInformation").Text);
                    menu.Close();
                }
            }
        }

        /// <summary>
        /// Types the text into the omni box, clicks the search label, and returns the ModalAnswers
        /// so callers can read its messages; answer handles any form the search opens.
        /// </summary>
        private static ModalAnswers Search(FrmMenuMain menu, string text, System.Func<Form, DialogResult?> answer = null)
        {
            FormDriver.Field<Control>(menu, "txtOmniBox").Text = text;
            using (var modal = new ModalAnswers(answer))
            {
                MenuTestData.Click(FormDriver.Field<RadLabel>(menu, "lblSearchWO"));
                return modal;
            }
        }

        [Fact]
        public void QuickSearchOpensTheOneMatchingWorkOrder()
        {
            using (var server = new TestServer())
            {
                MenuTestData.Add(server, "WorkOrders", "WorkOrderId", MenuTestData.WorkOrder(20001, "CV-1", "Jane Roe"));
                using (var menu = OpenMenu(server))
                {
                    Form opened = null;
                    // A single match opens the work order directly; the form is cancelled as soon
                    // as it is seen.
                    Search(menu, "WO20001", f => { opened = f; return DialogResult.Cancel; });
                    Assert.Equal("FrmWorkOrder", opened?.GetType().Name);
                    menu.Close();
                }
            }
        }

        [Fact]
        public void QuickSearchListsSeveralMatchesInPages()
        {
            using (var server = new TestServer())
            {
                // All 120 orders share the defendant, which is enough to cap the results without
                // reaching the refusal tested below.
                MenuTestData.Add(server, "WorkOrders", "WorkOrderId",
                    Enumerable.Range(1, 120).Select(i => MenuTestData.WorkOrder(21000 + i, "SMALL-" + i, "Many Doe")).ToArray());
                using (var menu = OpenMenu(server))
                {
                    int rows = -1, pages = -1, lastPageRows = -1;
                    var modal = Search(menu, "many doe", f =>
                    {
                        if (!(f is FrmSearchOmniBox)) return null;
                        var grid = FormDriver.Field<RadGridView>(f, "gvSearchResults");
                        var strip = FormDriver.Field<RadStatusStrip>(f, "sStripPageNumbers");
                        rows = grid.Rows.Count;
                        pages = strip.Items.Count;
                        // Clicking the last page button of the status strip moves the grid to that
                        // page, so rows is counted before paging and lastPageRows after it.
                        if (pages > 0) ((RadToggleButtonElement)strip.Items[pages - 1]).PerformClick();
                        lastPageRows = grid.Rows.Count;
                        return DialogResult.Cancel;
                    });
                    Assert.Contains("TOO MANY RESULTS: There are many records with matching criteria.  Only the top 50 will be shown.  Try to narrow down the criteria.", modal.Messages);
                    Assert.Equal(50, rows);
                    Assert.Equal(3, pages);
                    Assert.Equal(20, lastPageRows);
                    menu.Close();
                }
            }
        }

        [Fact]
        public void QuickSearchRefusesOver200AndTellsNoMatchOrNoText()
        {
            using (var server = new TestServer())
            {
                // Creates 201 matches so the search is refused with a message instead of showing a
                // list.
                MenuTestData.Add(server, "WorkOrders", "WorkOrderId",
                    Enumerable.Range(1, 201).Select(i => MenuTestData.WorkOrder(30000 + i, "BULK-" + i, "Bulk Doe")).ToArray());
                using (var menu = OpenMenu(server))
                {
                    Assert.Equal(new[] { "Too Many Results: Too many work orders match the specified criteria.  Please be more specific and try again." },
                        Search(menu, "bulk").Messages);
                    Assert.Equal(new[] { "No Results: No work orders were found.  Try again." }, Search(menu, "nobody at all").Messages);
                    // Text made only of spaces counts as no search criteria.
                    Assert.Equal(new[] { "No Search Criteria: Please provide some search information." }, Search(menu, "  ").Messages);
                    menu.Close();
                }
            }
        }

        [Fact]
        public void AMenuButtonsMarkedUpCaptionShowsAsText()
        {
            using (var server = new TestServer())
            using (var menu = OpenMenu(server))
            {
                // The caption is marked up, yet Text must give the plain words with a line break.
                Assert.Equal("Assign Unattached\nDocument", FormDriver.Field<RadButton>(menu, "btnAssignUnAttached").Text);
                menu.Close();
            }
        }
    }
}
