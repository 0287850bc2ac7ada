// Members the first commit's FrmWorkOrder pieces call or name but no piece holds: the time
// conversion the service tab uses, the attempt table refresh, and the handlers of the service
// tab's buttons (the standard-text button of an attempt tile, copy, paste and add attempt), and
// the three-argument LoadDropdown the service tab calls.
using System;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder
    {
        /// <summary>
        /// Reads pLocalTime as wall-clock time in pTimeZone and returns it in UTC. A time that
        /// does not exist in that zone (skipped when clocks go forward) is taken at the zone's
        /// standard offset instead of throwing.
        /// </summary>
        private static DateTime GetUtcTime(DateTime pLocalTime, TimeZoneInfo pTimeZone)
        {
            var wallClock = DateTime.SpecifyKind(pLocalTime, DateTimeKind.Unspecified);
            if (pTimeZone.IsInvalidTime(wallClock))
            {
                return DateTime.SpecifyKind(wallClock - pTimeZone.BaseUtcOffset, DateTimeKind.Utc);
            }
            return TimeZoneInfo.ConvertTimeToUtc(wallClock, pTimeZone);
        }

        /// <summary>
        /// Rebuilds the attempt tiles from pAttempts. The first attempt shown goes into
        /// ucServiceAttempt1, every further one into a tile made by AddSaAttempt. Attempts marked
        /// DELETE or IGNORE stay in the array but get no tile.
        /// </summary>
        private void RefreshSaAttemptTable(ServeAttempts[] pAttempts, bool bEnableAttemptTable)
        {
            tlpAttempts.SuspendLayout();
            try
            {
                // Take down the tiles of the previous record; ucServiceAttempt1 and the add button stay.
                foreach (var tile in tlpAttempts.Controls.OfType<MbguiServiceAttempt>().Where(c => c != ucServiceAttempt1).ToList())
                {
                    tlpAttempts.Controls.Remove(tile);
                    tile.Dispose();
                }
                _mSatabPanels.Clear();
                tlpAttempts.RowStyles.Clear();
                tlpAttempts.RowCount = 2;
                tlpAttempts.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                tlpAttempts.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                tlpAttempts.SetCellPosition(ucServiceAttempt1, new TableLayoutPanelCellPosition(0, 0));
                tlpAttempts.SetCellPosition(btnSAAddAttempt, new TableLayoutPanelCellPosition(1, 1));

                var shown = (pAttempts ?? new ServeAttempts[0])
                    .Where(a => a != null && a.Action != "DELETE" && a.Action != "IGNORE")
                    .ToList();

                // A null Tag makes SATab_UpdateInstanceFromFormFieldsSA add a new attempt when
                // something is typed into the empty first tile.
                var first = shown.FirstOrDefault();
                ucServiceAttempt1.Tag = first;
                ucServiceAttempt1.AttemptNumber = "1";
                ucServiceAttempt1.CalendarDate = first == null ? null : MbUtility.Nvldt(first.AttemptDate);
                ucServiceAttempt1.TimeValue = first?.AttemptTime ?? "";
                ucServiceAttempt1.ServiceAttemptNotes = first?.AttemptNotes ?? "";
                ucServiceAttempt1.GPSTimeWarning.Visible = false;
                ucServiceAttempt1.Enabled = bEnableAttemptTable;
                _mSatabPanels["Attempt1"] = new MbguiAttemptPanel { OServiceAttempt = ucServiceAttempt1 };

                for (int i = 1; i < shown.Count; i++)
                {
                    AddSaAttempt(shown[i], tlpAttempts.GetRow(btnSAAddAttempt), i + 1, bEnableAttemptTable);
                }
                btnSAAddAttempt.Enabled = bEnableAttemptTable;
            }
            finally
            {
                tlpAttempts.ResumeLayout();
            }
        }

        /// <summary>
        /// The standard-text button of an attempt tile: opens the standard phrases with the tile's
        /// notes and keeps what the user saves.
        /// </summary>
        private void BtnSaStdText1Click(object sender, EventArgs e)
        {
            Control c = sender as Control;
            while (c != null && !(c is MbguiServiceAttempt)) c = c.Parent;
            var tile = c as MbguiServiceAttempt ?? ucServiceAttempt1;

            if (_mSatabLookupLst == null) _mSatabLookupLst = _mbLookup.ListLookups(MbApplication.MLocalCache);
            using (var frm = new FrmStandardText(_mSatabLookupLst, tile.ServiceAttemptNotes))
            {
                if (frm.ShowDialog(this) == DialogResult.OK && tile.ServiceAttemptNotes != frm.Notes)
                {
                    tile.ServiceAttemptNotes = frm.Notes;
                    SaMarkTabAsDirty();
                }
            }
        }

        /// <summary>Copies the shown service (person served and attempts) into the copy buffer.</summary>
        private void BtnSaCopyServiceClick(object sender, EventArgs e)
        {
            CopyDataToBuffer();
        }

        /// <summary>Pastes the copy buffer into the selected person to serve's service.</summary>
        private void BtnSaPasteServiceClick(object sender, EventArgs e)
        {
            if (_mSatabCopyBuffer == null) return;
            PasteBufferData();
            SaMarkTabAsDirty();
        }

        /// <summary>
        /// Adds an empty attempt tile below the others. While the first tile is still empty it
        /// takes the focus instead.
        /// </summary>
        private void BtnSaAddAttemptClick(object sender, EventArgs e)
        {
            if (ucServiceAttempt1.CalendarDate == null && string.IsNullOrWhiteSpace(ucServiceAttempt1.TimeValue)
                && string.IsNullOrWhiteSpace(ucServiceAttempt1.ServiceAttemptNotes))
            {
                ucServiceAttempt1.Focus();
                return;
            }
            int next = 2;
            while (_mSatabPanels.ContainsKey("Attempt" + next)) next++;
            var tile = AddSaAttempt(new ServeAttempts(), tlpAttempts.GetRow(btnSAAddAttempt), next, true);
            // A tile without a Tag becomes a new attempt once something is entered in it.
            tile.Tag = null;
            tile.Focus();
        }

        /// <summary>
        /// The lookup dropdowns of the service tab are loaded with a display member only; their
        /// value is the lookup's id.
        /// </summary>
        private void LoadDropdown(MbguiDropDownList pDdlObject, LookupItem[] pData, string pDisplayMember)
        {
            LoadDropdown(pDdlObject, pData, pDisplayMember, nameof(LookupItem.LookupId));
        }
    }
}
