/*
 * Shows one process server's pending field work and builds a work packet from the rows the user
 * picks. The Load handler fetches the server's work list through MbReportManager and copies each
 * item into an ExtServerFieldItem. It collects these in _mGridData, and PopulateGrid binds that
 * list to gvResults with hand-built columns. btnGenerateWork_Click reads the same list objects, so
 * it depends on Load having filled _mGridData. It sends the checked work order ids back to the
 * server and opens the returned result in FrmPdfOnlyViewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using MelviDex.PSClasses;
using MelviDex.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.Reports
{
    public partial class FrmProcessServerWork : QuataVo
    {
        private static readonly ILog Logger =
        LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// _mResults holds the raw server list. _mGridData is the list the grid is bound to, so
        /// ticking a checkbox writes straight into the ExtServerFieldItem objects that the generate
        /// handler later scans.
        /// </summary>
        private MbReportManager _mReportManager;
        private List<ServerFieldItem> _mResults;
        private BindingList<ExtServerFieldItem> _mGridData;
        /// <summary>
        /// This is set once in the constructor. Both the list request and the packet request are
        /// scoped by this id.
        /// </summary>
        private int ProcessServerId { get; }
        public FrmProcessServerWork(int pProcessServerId)
        {
            InitializeComponent();
            ProcessServerId = pProcessServerId;
            // Adds Ctrl+Q as a keyboard shortcut for the Close Form button, and the tooltip below
            // is replaced with the key hint.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = @"Ctrl-q";
        }

        private void FrmProcessInvoicesLoad(object sender, EventArgs e)
        {
            // With no logged-in user there are no credentials for MbReportManager. The return
            // stops the server call from running on a form that is already closing.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }
            // This assigns a static provider, so it changes the localized strings of every
            // RadMessageBox shown afterwards, not just the ones on this form.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            try
            {
                _mReportManager = new MbReportManager(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                _mResults = _mReportManager.GetServerWorkList(ProcessServerId);
                _mGridData = new BindingList<ExtServerFieldItem>();
                // Each server item becomes a new grid item with ProcessServerWorkFlag forced to
                // false, so every row starts unselected. The attempts text is wrapped in html tags
                // because Telerik only treats cell text as formatted markup when it starts with
                // <html>.
                foreach (var odd in _mResults)
                {
                    var invoice = new ExtServerFieldItem
                    {
                        AdditionalInfo = odd.AdditionalInfo,
                        Address = odd.Address,
                        AttemptList = odd.AttemptList,
                        AttemptListHTML = "<html>" + odd.AttemptListHTML + "</html>",
                        DaysHold = odd.DaysHold,
                        Firm = odd.Firm,
                        LastServiceDate = odd.LastServiceDate,
                        PersonToServe = odd.PersonToServe,
                        ProcessServer = odd.ProcessServer,
                        ProcessServerWorkFlag = false,
                        ReadyFlag = odd.ReadyFlag,
                        ServiceType = odd.ServiceType,
                        WorkOrderId = odd.WorkOrderId,
                        WorkOrderNumber = odd.WorkOrderNumber,
                        WorkOrderProcessState = odd.WorkOrderProcessState,
                        WorkOrderScanned = odd.WorkOrderScanned
                    };
                    _mGridData.Add(invoice);
                }
                PopulateGrid(_mGridData);
            }
            catch (Exception)
            {
                // Any failure in connecting, fetching or binding ends up here. Setting
                // DialogResult closes the form when it was opened with ShowDialog.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Cannot connect to server to retrieve information.  Please try again later or contact you administrator.", @"PROCESS INVOICES", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Columns are added by hand because AutoGenerateColumns is off. The DataSource is cleared
        /// before rebinding. The 40-pixel row height leaves room for the wrapped Address text and
        /// the multiline Attempts text.
        /// </summary>
        private void PopulateGrid(BindingList<ExtServerFieldItem> lstSr)
        {
            gvResults.AutoGenerateColumns = false;
            gvResults.DataSource = null;
            gvResults.DataSource = lstSr;
            gvResults.TableElement.RowHeight = 40;

            // This is the selection column, bound to ProcessServerWorkFlag and left editable. Its
            // values are what btnGenerateWork_Click filters on.
            var col = new GridViewCheckBoxColumn
            {
                Name = @"Select",
                HeaderText = @"Select",
                FieldName = @"ProcessServerWorkFlag",
                Width = 70
            };
            gvResults.Columns.Add(col);

            var c1 = new GridViewTextBoxColumn
            {
                Name = @"LastServiceDate",
                HeaderText = @"L.S Date",
                FieldName = @"LastServiceDate",
                TextAlignment = ContentAlignment.MiddleRight,
                Width = 100,
                ReadOnly = true
            };
            gvResults.Columns.Add(c1);

            var oid = new GridViewTextBoxColumn
            {
                Name = @"WorkOrderNumber",
                HeaderText = @"Work Order #",
                FieldName = @"WorkOrderNumber",
                MaxLength = 20,
                TextAlignment = ContentAlignment.MiddleLeft,
                Width = 100,
                ReadOnly = true
            };
            gvResults.Columns.Add(oid);

            var c2 = new GridViewTextBoxColumn
            {
                Name = @"Firm",
                HeaderText = @"Firm",
                FieldName = @"Firm",
                MaxLength = 150,
                TextAlignment = ContentAlignment.MiddleLeft,
                Width = 100,
                ReadOnly = true
            };
            gvResults.Columns.Add(c2);

            var p2S = new GridViewTextBoxColumn
            {
                Name = @"PersonToServe",
                HeaderText = @"Person To Serve",
                FieldName = @"PersonToServe",
                MaxLength = 200,
                TextAlignment = ContentAlignment.MiddleLeft,
                Width = 300,
                ReadOnly = true
            };
            gvResults.Columns.Add(p2S);

            var pS2 = new GridViewTextBoxColumn
            {
                Name = @"Address",
                HeaderText = @"Address",
                FieldName = @"Address",
                WrapText = true,
                MaxLength = 120,
                TextAlignment = ContentAlignment.MiddleLeft,
                Width = 120,
                ReadOnly = true
            };
            gvResults.Columns.Add(pS2);

            // Days Hold is shown as a whole number from 0 to 9999, without spin buttons.
            var tT = new GridViewDecimalColumn
            {
                Name = @"DaysHold",
                HeaderText = @"Days Hold",
                FieldName = @"DaysHold",
                DecimalPlaces = 0,
                ShowUpDownButtons = false,
                Maximum = 9999,
                Minimum = 0,
                Width = 70,
                ReadOnly = true
            };
            gvResults.Columns.Add(tT);

            // HTML rendering is left enabled here, so the <html>-wrapped AttemptListHTML text set
            // during Load shows as formatted markup. The cell can hold up to 2048 characters.
            var c9 = new GridViewTextBoxColumn
            {
                Name = @"AttemptListHTML",
                HeaderText = @"Attempts",
                FieldName = @"AttemptListHTML",
                WrapText = true,
                IsVisible = true,
                MaxLength = 2048,
                TextAlignment = ContentAlignment.MiddleLeft,
                Width = 120,
                DisableHTMLRendering = false,
                Multiline = true
            };

            gvResults.Columns.Add(c9);

            // The lookup uses the Name given to c9 above, so the two strings must stay the same.
            gvResults.DetailsColumn = gvResults.Columns["AttemptListHTML"];
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnGenerateWork_Click(object sender, EventArgs e)
        {
            // Collects WorkOrderId from each checked row, in grid order. For example, if only the
            // second and third of three rows are ticked, the list holds those two ids.
            var wolIst = new List<int>();
            foreach (var sIt in _mGridData)
            {
                if (sIt.ProcessServerWorkFlag)
                {
                    wolIst.Add(sIt.WorkOrderId);
                }
            }
            // With nothing ticked, the user is warned and no server request is made.
            if (wolIst.Count == 0)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Please select one or more work orders before processing the work orders.", @"PROCESS WORK", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The request uses the same user credentials and server address as the Load
                // handler.
                var mgr = new MbReportManager(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                var stat = mgr.GetProcessServerWork(ProcessServerId, wolIst.ToArray());
                // Only a non-null result with Success set is passed to the PDF viewer. The using
                // block disposes the viewer after its dialog closes.
                if (stat != null && stat.Success)
                {
                    using (var xfrm = new FrmPdfOnlyViewer(stat, false))
                    {
                        xfrm.ShowDialog();
                    }
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"An error occurred while processing.  Please try again or contact your administrator.",
                        @"ERROR PROCESS WORK", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the user name and security client id. The user then
                // sees the same message as in the unsuccessful-result branch.
                Logger.Error(MbUtility.Logit(@"ProcessServerWorkGenerate", @"Error: " + ex.Message, MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));

                Cursor.Current = Cursors.Default;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"An error occurred while processing.  Please try again or contact your administrator.",
                    @"ERROR PROCESS WORK", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                // Restores the normal cursor on every path, including after the PDF viewer has
                // been closed.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
