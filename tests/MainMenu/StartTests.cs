/*
 * Starts the program's real entry point and checks what a user meets on start-up. RunMain loads
 * the built executable, clears the signed-in user, and invokes its non-public static Main inside a
 * ModalAnswers scope whose answer function sees each window that opens. Afterward it closes
 * leftover forms and drains the message queue. Two tests point configuration at a test server: one
 * server is stopped to get the connection error, and one runs so the test can walk through login,
 * licence agreement, notices and the main menu. The third test copies the build to a temporary
 * folder, runs it under mono as a separate process and reads its log file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MelviDex;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.MainMenu
{
    /// <summary>The program's start: the connection check, the login window, sign-in, the notices and the main menu.</summary>
    public class StartTests
    {
        /// <summary>The built program's folder (002's output, beside the tests' in the same build).</summary>
        private static string ProgramFolder()
        {
            // The test assembly's base folder. The two candidates cover two build output layouts
            // and are tried in order.
            var tests = AppDomain.CurrentDomain.BaseDirectory;
            var candidates = new[]
            {
                Path.Combine(tests, "..", "..", "..", "ProcessOrganizer", "Debug", "net48"),
                Path.Combine(tests, "..", "..", "..", "..", "002_RenneTroProcessOrganizer", "bin", "Debug", "net48")
            };
            // First throws when neither folder holds ProcessOrganizer.exe, so a missing build
            // fails each test that needs it here.
            return Path.GetFullPath(candidates.First(c => File.Exists(Path.Combine(c, "ProcessOrganizer.exe"))));
        }

        /// <summary>Runs the program's Main in this process, as the program runs it, while the answer handles each window.</summary>
        private static void RunMain(Func<Form, DialogResult?> answer, ModalAnswers[] seen)
        {
            // LoadFrom brings the executable into this test process, so Main shares static state
            // such as MbApplication with the test.
            var program = Assembly.LoadFrom(Path.Combine(ProgramFolder(), "ProcessOrganizer.exe")).GetType("RenneTro.ProcessOrganizer.Program");
            // Clearing MUser removes any sign-in left by an earlier test, so Main starts with no
            // user.
            MbApplication.MUser = null;
            // The scope is stored in seen[0] so the caller can read its messages after the using
            // block disposes it.
            using (seen[0] = new ModalAnswers(answer))
            {
                // Main is non-public, so it is found by reflection. It is invoked with no
                // arguments, and the call returns only when Main returns.
                program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            // ToList copies the open forms first, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (var left in Application.OpenForms.Cast<Form>().ToList()) left.Close();
            // Main's Application.Exit leaves a quit message for the next message loop: this test's process goes on.
            Application.DoEvents();
        }

        [Fact]
        public void AStoppedServerGivesTheConnectionMessageAndTheProgramEnds()
        {
            using (var server = new TestServer())
            {
                // Configuration is pointed at the server before the server stops, so Main tries an
                // address with nothing behind it.
                TestConfig.PointAt(server);
                server.Stop();
                var opened = new List<string>();
                var seen = new ModalAnswers[1];

                // Every window is only recorded and answered with null.
                RunMain(form => { opened.Add(form.GetType().Name); return null; }, seen);

                Assert.Contains("Connection Error: Application is unable to connect to the server.  Please make sure you are connected to the network and can access the server.", seen[0].Messages);
                // The program ends without ever showing the login window.
                Assert.DoesNotContain("FrmLogin", opened);
            }
        }

        [Fact]
        public void TheProgramSignsInShowsTheNoticesAndOpensTheMenu()
        {
            using (var server = new TestServer())
            {
                TestConfig.PointAt(server);
                // One seeded notice, which the menu label later reports as "1 System Notices".
                MenuTestData.Add(server, "Notifications", "NotificationId", MenuTestData.Notice("Closed on Friday."));
                var opened = new List<string>();
                string company = null, notices = null;
                bool? maintenance = null;
                // -1 means the menu branch never ran. The assert expects 0 splash windows to be
                // open once the menu is showing.
                var splashesBehindMenu = -1;
                var seen = new ModalAnswers[1];

                RunMain(form =>
                {
                    opened.Add(form.GetType().Name);
                    switch (form.GetType().Name)
                    {
                        case "FrmLogin":
                            FormDriver.Field<MbguiTextBox>(form, "txtUserName").Text = "user";
                            FormDriver.Field<MbguiTextBox>(form, "txtPassword").Text = "user123";
                            // The click is posted with BeginInvoke, so it runs from the login
                            // window's message loop after the answer callback returns, not inside
                            // it.
                            form.BeginInvoke((Action)(() => FormDriver.Field<RadButton>(form, "radBtnLogin").PerformClick()));
                            return null;
                        case "FrmEndUserLicenseAgreement":
                            // OK accepts the licence agreement.
                            return DialogResult.OK;
                        case "FrmSystemNotifications":
                            // The notices window is closed through a posted call, after it has
                            // been shown.
                            form.BeginInvoke((Action)form.Close);
                            return null;
                        case "FrmMenuMain":
                            company = FormDriver.Field<RadLabel>(form, "lblCompany").Text;
                            maintenance = FormDriver.Field<RadButton>(form, "btnMaintenance").Enabled;
                            notices = FormDriver.Field<RadLabel>(form, "lblNoticeInformation").Text;
                            // The splash count is taken inside the posted call, while the menu is
                            // up. The menu is then closed, which ends the run.
                            form.BeginInvoke((Action)(() => { splashesBehindMenu = Application.OpenForms.OfType<Splash>().Count(); form.Close(); }));
                            return null;
                        default:
                            return null;
                    }
                }, seen);

                // The first window other than a splash must be the login window.
                Assert.Equal("FrmLogin", opened.FirstOrDefault(n => n != "Splash"));
                Assert.Contains("FrmSystemNotifications", opened);
                // The main menu must be the last window opened.
                Assert.Equal("FrmMenuMain", opened.Last());
                Assert.Equal("Renne Process Service", company);
                // The signed-in user gets the Maintenance button disabled.
                Assert.False(maintenance);
                Assert.Equal("1 System Notices", notices);
                Assert.Equal(0, splashesBehindMenu);
                Assert.Empty(seen[0].Messages);
            }
        }

        [Fact]
        public void TheBuiltProgramReachesTheLoginWindow()
        {
            using (var server = new TestServer())
            {
                // A fresh folder named from a GUID keeps this run apart from any other run or
                // leftover files.
                var folder = Path.Combine(Path.GetTempPath(), "po-start-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                foreach (var file in Directory.GetFiles(ProgramFolder())) File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                var config = Path.Combine(folder, "ProcessOrganizer.exe.config");
                // The copied config's default server address is replaced with the test server's
                // base URI. The build folder itself is not touched.
                File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8731/", server.BaseUri));
                var log = Path.Combine(folder, "logs", "ProcessOrganizer.log");
                // UseShellExecute must be false for EnvironmentVariables to be applied to the
                // child process.
                var start = new ProcessStartInfo("mono", "ProcessOrganizer.exe") { WorkingDirectory = folder, UseShellExecute = false };
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (var program = Process.Start(start))
                {
                    try
                    {
                        // Polls the log every 250 ms for up to 60 seconds, and stops early once
                        // the server is connected or the process has exited.
                        var deadline = DateTime.Now.AddSeconds(60);
                        while (!ReadLog(log).Contains("SERVER CONNECTED") && !program.HasExited && DateTime.Now < deadline) Thread.Sleep(250);
                        // Three more seconds let the program move past the connection check, so
                        // HasExited below shows whether it stayed at the login window.
                        Thread.Sleep(3000);

                        var text = ReadLog(log);
                        Assert.Contains("The application version is (1.0.0.0)", text);
                        Assert.Contains("SPLASH SHOWN", text);
                        Assert.Contains("SERVER CONNECTED", text);
                        Assert.False(program.HasExited, "the program waits at the login window");
                    }
                    finally
                    {
                        // Cleanup runs even when an assert fails. The bounded wait lets the
                        // process release its files before the folder is deleted.
                        if (!program.HasExited) program.Kill();
                        program.WaitForExit(10000);
                        Directory.Delete(folder, true);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the log with ReadWrite and Delete sharing, so it can be read while the running
        /// program holds it open. An IOException, which includes a file not yet created, reads as
        /// empty text, and the polling loop treats that as not yet connected.
        /// </summary>
        private static string ReadLog(string path)
        {
            try
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (IOException)
            {
                return "";
            }
        }
    }
}
