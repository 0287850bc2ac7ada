/*
 * Checks that the affidavit button on a served order opens the affidavit window listing the served
 * person, and that previewing its Affidavit of Service report yields a PDF of at least one page.
 * All of the driving happens inside one answer callback, which is called once for each new window.
 * It fills in the affidavit, queues the preview click and closes the window, then polls the viewer
 * until a document arrives. The values it sees are kept in locals and asserted after the screen is
 * closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Affidavit;
using MelviDex.PDFReportViewer;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.WorkOrder.WorkOrderScreen;

namespace RenneTro.ProcessOrganizer.Tests.WorkOrder
{
    /// <summary>The affidavit (FrmAffidavit) the work order screen opens for a served person, and its PDF.</summary>
    public class AffidavitTests
    {
        [Fact]
        public void TheAffidavitOfAServedPersonIsGeneratedAndShownAsAPdf()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, defendant: "Jane Doe", state: "FIELD");
                RecordService(server, id, "Jane Doe");

                // Set from inside the modal loops by the answer callback; they stay null or 0 if
                // that window never opened, and the assertions below then fail.
                string[] people = null;
                int pages = 0;
                Timer poll = null;
                using (var answers = new ModalAnswers(dialog =>
                {
                    if (dialog is FrmAffidavit affidavit)
                    {
                        var persons = FormDriver.Field<RadDropDownList>(affidavit, "ddlPTS");
                        people = persons.Items.Select(i => i.Text).ToArray();
                        // The person and the report are both chosen before the preview click that
                        // is queued just below.
                        persons.SelectedIndex = persons.Items.ToList().FindIndex(i => i.Text.Contains("Jane Doe"));
                        var reports = FormDriver.Field<RadListControl>(affidavit, "lbAffidavits");
                        reports.SelectedIndex = reports.Items.ToList().FindIndex(i => i.Text.Contains("Affidavit of Service"));
                        // Clicked after this answer returns, so the answers go on while the viewer is open.
                        affidavit.BeginInvoke(new Action(() =>
                        {
                            FormDriver.Field<CommandBarButton>(affidavit, "cmdPreview").PerformClick();
                            affidavit.DialogResult = DialogResult.Cancel;
                        }));
                    }
                    if (dialog is FrmPdfViewer viewer)
                    {
                        // The report is made on a worker thread; the viewer is closed once its document is in.
                        poll = new Timer { Interval = 100 };
                        var ticks = 0;
                        poll.Tick += (s, e) =>
                        {
                            // 150 ticks of 100 ms give the report about 15 seconds; after that the
                            // viewer is closed anyway and pages stays 0.
                            if (++ticks > 150)
                            {
                                poll.Stop();
                                viewer.DialogResult = DialogResult.Cancel;
                                return;
                            }
                            var document = FormDriver.Field<Patagames.Pdf.Net.Controls.WinForms.PdfViewer>(viewer, "pdfViewer1").Document;
                            // No document yet, so this tick waits for the next one.
                            if (document == null) return;
                            pages = document.Pages.Count;
                            poll.Stop();
                            viewer.DialogResult = DialogResult.Cancel;
                        };
                        poll.Start();
                    }
                    return null;
                }))
                using (var form = Open(server, id))
                {
                    Click(form, "cmdAffidavit");
                    // A message box during the click fails the test, even one that ModalAnswers
                    // answered with OK.
                    Assert.Empty(answers.Messages);
                }

                Assert.Contains(people, p => p.Contains("Jane Doe"));
                Assert.True(pages >= 1);
            }
        }
    }
}
