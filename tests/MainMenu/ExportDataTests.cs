/*
 * Drives FrmExportWorkOrderData against a test server. Work orders are added to the data file, the
 * first search box is emptied, and a date field with its bounds is chosen on the form's controls
 * before Export is pressed. The save dialog that opens is answered by typing a temporary path into
 * its own controls. The written CSV is then read back and checked for a header and for only the
 * orders in range. A second test checks the messages for an export with no criteria and for one
 * with no match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelviDex.MainMenu;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.MainMenu
{
    /// <summary>Export data: the work orders matching the chosen fields and date range, saved as a CSV file.</summary>
    public class ExportDataTests
    {
        /// <summary>
        /// Walks the control tree depth first, yielding each control before its children, so
        /// controls nested inside the save dialog's panels are found too.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in All(child)) yield return grandChild;
            }
        }

        /// <summary>Types the file name into the save dialog and presses Save, as the user does.</summary>
        private static DialogResult? SaveAs(Form dialog, string path)
        {
            // The first combo box with an editable drop-down style is taken to be the file-name
            // box.
            var name = All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = path;
            // Ampersands mark mnemonics in button captions, so they are removed before comparing;
            // a caption of &Save still matches.
            var save = All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save");
            // The click is posted with BeginInvoke and null is returned, so the dialog closes when
            // the Save click runs.
            dialog.BeginInvoke((Action)save.PerformClick);
            return null;
        }

        private static void ChooseDateRange(FrmExportWorkOrderData form, string field, DateTime start, DateTime end)
        {
            var dates = FormDriver.Field<MbguiDropDownList>(form, "ddlDateRange");
            // The range field is picked by its display text; FindIndex returns -1 when no item has
            // that text.
            dates.SelectedIndex = dates.Items.ToList().FindIndex(i => i.Text == field);
            FormDriver.Field<MbguiDateTimeUc>(form, "dateStartRange").CalendarDate = start;
            FormDriver.Field<MbguiDateTimeUc>(form, "dateEndRange").CalendarDate = end;
        }

        [Fact]
        public void TheOrdersInTheDateRangeAreSavedAsCsv()
        {
            using (var server = new TestServer())
            {
                MenuTestData.Add(server, "WorkOrders", "WorkOrderId",
                    MenuTestData.WorkOrder(20001, "CV-IN-1", "Jane Roe", "2026-03-02"),
                    MenuTestData.WorkOrder(20002, "CV-IN-2", "John Doe", "2026-03-05"),
                    MenuTestData.WorkOrder(20003, "CV-OUT", "Late Doe", "2026-04-01"));
                TestSession.SignIn(server);
                // A GUID in the name keeps runs apart, and the finally block deletes the file even
                // when an assertion fails.
                var file = Path.Combine(Path.GetTempPath(), "po-export-" + Guid.NewGuid().ToString("N") + ".csv");
                try
                {
                    using (var form = new FrmExportWorkOrderData())
                    {
                        form.Show();
                        // The first value box is emptied, so the date range chosen next is the
                        // only criterion this test sets.
                        FormDriver.Field<MbguiTextBox>(form, "txtValueToFind1").Text = "";
                        ChooseDateRange(form, "Received Date", new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                        var opened = new List<string>();
                        // Message boxes are noted and left unanswered; any other window is treated
                        // as the save dialog and is given the path.
                        using (new ModalAnswers(f => { opened.Add(f.GetType().Name); return f.GetType().Name == "MessageBoxForm" ? null : SaveAs(f, file); }))
                        {
                            FormDriver.Field<CommandBarButton>(form, "cmdExportData").PerformClick();
                        }
                    }

                    var lines = File.ReadAllLines(file);
                    // Three lines are the header plus the two orders inside the range; the third
                    // order lies outside it and must be missing.
                    Assert.Equal(3, lines.Length);
                    Assert.Contains("Case Number", lines[0]);
                    Assert.Contains(lines, l => l.Contains("CV-IN-1") && l.Contains("Jane Roe"));
                    Assert.Contains(lines, l => l.Contains("CV-IN-2"));
                    Assert.DoesNotContain(lines, l => l.Contains("CV-OUT"));
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void NoMatchingOrderOrNoCriteriaGiveTheirMessages()
        {
            using (var server = new TestServer())
            {
                MenuTestData.Add(server, "WorkOrders", "WorkOrderId", MenuTestData.WorkOrder(20001, "CV-IN-1", "Jane Roe", "2026-03-02"));
                TestSession.SignIn(server);
                using (var form = new FrmExportWorkOrderData())
                {
                    form.Show();
                    FormDriver.Field<MbguiTextBox>(form, "txtValueToFind1").Text = "";
                    ModalAnswers modal;
                    using (modal = new ModalAnswers())
                    {
                        // The first click has no criteria at all; the range chosen next matches no
                        // order, so the two messages must come in that order.
                        FormDriver.Field<CommandBarButton>(form, "cmdExportData").PerformClick();
                        ChooseDateRange(form, "Received Date", new DateTime(2025, 1, 1), new DateTime(2025, 1, 31));
                        FormDriver.Field<CommandBarButton>(form, "cmdExportData").PerformClick();
                    }

                    Assert.Equal(new[]
                    {
                        "Criteria Required: Please provide search criteria before pressing Export",
                        "No Data Avaialble: No data was returned for the search criteria above.  Please change your criteria and try again."
                    }, modal.Messages);
                }
            }
        }
    }
}
