/*
 * Builds the service-attempt tiles on the work order's person-served tab and copies one person's
 * served details onto another. AddSaAttempt puts a tile into tlpAttempts in the add button's row
 * and pushes the button down. It warns when the tile's date and time disagree with the GPS
 * timestamp, and records the tile in _mSatabPanels under "Attempt" plus its number.
 * CopyDataToBuffer reads the tab's controls and those panels into _mSatabCopyBuffer.
 * PasteBufferData later writes that buffer onto _mSatabPersonServedItm, reusing the target's saved
 * attempt IDs, and refreshes the form; the GPS label overloads and change handlers support the
 * tab.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace MelviDex.WorkOrder {
    public partial class FrmWorkOrder : QuataVo {
        #region Events

        /// <summary>
        /// Creates one attempt tile from pSa in row pNAddButtonRow and returns it; pNAttemptCount
        /// supplies the displayed number, control name, tab order and panel key, so attempt 3
        /// becomes "ServiceAttempt3", key "Attempt3" and tab index 3.
        /// </summary>
        private MbguiServiceAttempt AddSaAttempt(ServeAttempts pSa, int pNAddButtonRow, int pNAttemptCount,
             bool bEnableAttemptTable) {
            int nTabIndex = pNAttemptCount;
            int nRow = pNAddButtonRow;

            // The table gains one row, and an auto-size style is inserted at the add button's
            // current row so the new tile can take that slot.
            tlpAttempts.RowCount++;
            tlpAttempts.RowStyles.Insert(pNAddButtonRow, new RowStyle(SizeType.AutoSize));

            // Removing and re-adding the button moves it to column 1 of the new last row; with
            // RowCount going from 3 to 4 it lands in row 3.
            tlpAttempts.Controls.Remove(btnSAAddAttempt);
            tlpAttempts.Controls.Add(btnSAAddAttempt, 1, tlpAttempts.RowCount - 1);

            TableLayoutPanelCellPosition cellPosition = new TableLayoutPanelCellPosition(0, nRow);

            MbguiServiceAttempt oSa = new MbguiServiceAttempt {
                Dock = DockStyle.Fill,
                AttemptNumber = pNAttemptCount.ToString(),
                CalendarDate = MbUtility.Nvldt(pSa.AttemptDate),
                TimeValue = pSa.AttemptTime,
                ServiceAttemptNotes = pSa.AttemptNotes,
                Name = "ServiceAttempt" + pNAttemptCount,
                ThemeName = MbApplication.AppTheme,
                Enabled = bEnableAttemptTable,
                TabIndex = nTabIndex,
                TabStop = true
            };
            // Date, time, note and GPS-reason edits all route back to the form's handlers, which
            // is how typing in a tile marks the tab dirty.
            oSa.StandardNoteClick += BtnSaStdText1Click;
            oSa.TimeChanged += ServiceAttempt_TimeChanged;
            oSa.DateChanged += ServiceAttempt_DateChanged;
            oSa.StandardNoteChanged += TxtSaAllTextChanged;
            oSa.DeleteAttemptClick += ucServiceAttempt1_DeleteAttemptClick;
            oSa.GpsReasonChanged += TxtSaAllTextChanged;
            // The tile keeps its source record in Tag, while CopyDataToBuffer reads the tile's
            // current values rather than this record.
            oSa.Tag = pSa;

            // When the service attempt date/time doesn't match the GPS record then indicate in the service attempt tile
            if (pSa.LocationTimestamp.HasValue && pSa.Location != null
                 && MbUtility.Nvldt(pSa.AttemptDate).HasValue
                 && pSa.AttemptTime != null
                ) {
                // The work order's TimezoneId must name a zone known to the system, otherwise
                // FindSystemTimeZoneById throws and the tile is not added.
                TimeZoneInfo timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(_mInstanceWorkOrder.TimezoneId);
                DateTime? attemptDate = MbUtility.Nvldt(pSa.AttemptDate);
                if (attemptDate.HasValue) {
                    // The attempt's date and time are joined as local text in that zone and
                    // converted to UTC before comparing; if the attempt converts to 2:00 PM UTC
                    // and the GPS stamp is 2:45 PM, the difference is 45 minutes.
                    var minuteDifference =
                        Math.Abs(
                                (GetUtcTime(DateTime.Parse($"{attemptDate.Value.ToShortDateString()} {pSa.AttemptTime}"), timeZoneInfo)
                                     - pSa.LocationTimestamp.Value)
                                 .TotalMinutes);
                        //get the config value of the allowed minute difference to determine if the minute difference falls outside of the allowed difference
                    if (minuteDifference > MbApplication.MSecurityClient.GPSTimeDifference)
                    {
                        // The warning shows the GPS timestamp converted to this machine's local
                        // time, wrapped in asterisks, not the work order's zone.
                        oSa.GPSTimeWarning.Text =
                            $"*{pSa.LocationTimestamp.Value.ToLocalTime().ToShortDateString()} {pSa.LocationTimestamp.Value.ToLocalTime().ToShortTimeString()}*";
                        oSa.GPSTimeWarning.Visible = true;
                    }
                    else {
                        oSa.GPSTimeWarning.Visible = false;
                    }
                }
                else {
                    oSa.GPSTimeWarning.Text = "*Attempt Date Invalid*";
                    oSa.GPSTimeWarning.Visible = true;
                }
            }
            else {
                oSa.GPSTimeWarning.Visible = false;
            }

            // The cell position is set before the control is added, so the tile lands at column 0
            // of the row freed above the button.
            tlpAttempts.SetCellPosition(oSa, cellPosition);

            tlpAttempts.Controls.Add(oSa);
            // Keeps the add button directly after the newest tile in the tab order.
            btnSAAddAttempt.TabIndex = nTabIndex + 1;

            var pattern = "Attempt" + pNAttemptCount;
            // A non-generic dictionary lookup yields null for a missing key, which is what selects
            // the create branch.
            var oPanel = _mSatabPanels[pattern] as MbguiAttemptPanel;
            if (oPanel == null) {
                oPanel = new MbguiAttemptPanel {OServiceAttempt = oSa};
                oPanel.OServiceAttempt.Tag = pSa;

                _mSatabPanels.Add(pattern, oPanel);
            } else {
                // An existing panel for this number keeps its entry but now points at the new
                // tile, so copying reads this tile's values.
                oPanel.OServiceAttempt = oSa;
                oPanel.OServiceAttempt.Tag = pSa;
                _mSatabPanels[pattern] = oPanel;
            }
           
            return oSa;
        }

        /// <summary>
        /// Colours a GPS label from flags alone: green GOOD when GPS exists and no reason is given,
        /// yellow or red OUT OF RANGE depending on whether the reason is acceptable, and blue
        /// MISSING without GPS.
        /// </summary>
        private static void SaTabFormatGpsLabel(bool pbGpsFound, bool pbHasReason, bool pbHasGoodReason
             , RadLabel lblGps) {
            if (pbGpsFound) {
                if (!pbHasReason) {
                    lblGps.Text = "GPS GOOD";
                    lblGps.ForeColor = Color.Black;
                    lblGps.BackColor = Color.LightGreen;
                }
                else {
                    lblGps.Text = "GPS OUT OF RANGE";
                    if (pbHasGoodReason) {
                        lblGps.ForeColor = Color.Black;
                        lblGps.BackColor = Color.LightYellow;
                    }
                    else {
                        lblGps.BackColor = Color.Red;
                        lblGps.ForeColor = Color.White;
                    }
                }
            }
            else {
                lblGps.Text = "GPS MISSING";
                lblGps.ForeColor = Color.Black;
                lblGps.BackColor = Color.LightBlue;
            }
        }

        /// <summary>
        /// Same label styling, but range is decided from distance and accuracy instead of a reason
        /// flag; pbValidReason only picks yellow or red once the point is out of range.
        /// </summary>
        private static void SaTabFormatGpsLabel(double pAccuracy, double pDistanceToPoint, bool pbGpsFound
             , bool pbValidReason, RadLabel lblGps) {
            if (pbGpsFound) {
                // Accuracy is subtracted so a fix is judged by its nearest possible position;
                // distance 250 and accuracy 60 gives 190, which is within 201.168 metres and shows
                // GPS GOOD.
                if (pDistanceToPoint - pAccuracy <= 201.168) // one eighth mile
                {
                    lblGps.Text = "GPS GOOD";
                    lblGps.ForeColor = Color.Black;
                    lblGps.BackColor = Color.LightGreen;
                }
                else {
                    lblGps.Text = "GPS OUT OF RANGE";
                    if (pbValidReason) {
                        lblGps.ForeColor = Color.Black;
                        lblGps.BackColor = Color.LightYellow;
                    }
                    else {
                        lblGps.BackColor = Color.Red;
                        lblGps.ForeColor = Color.White;
                    }
                }
            }
            else {
                lblGps.Text = "GPS MISSING";
                lblGps.ForeColor = Color.Black;
                lblGps.BackColor = Color.LightBlue;
            }
        }

        /// <summary>
        /// Any date change in an attempt tile flags the tab as having unsaved edits.
        /// </summary>
        private void ServiceAttempt_DateChanged(object sender, DateChangedEventArgs e) {
            SaMarkTabAsDirty();
        }

        /// <summary>
        /// Time edits flag the tab the same way as date edits.
        /// </summary>
        private void ServiceAttempt_TimeChanged(object sender, TimeEventArgs e) {
            SaMarkTabAsDirty();
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Snapshots the tab's person-served fields, checked flags and filled-in attempts into
        /// _mSatabCopyBuffer, replacing any earlier snapshot.
        /// </summary>
        private void CopyDataToBuffer() {
            // Each dropdown contributes the LookupId of its selected bound item, or null when
            // nothing is selected.
            _mSatabCopyBuffer = new PersonServedItem {
                AbodeDate = MbUtility.Nvls(dtpSAAbodeMailed.CalendarDate),
                Age = txtSAAge.Text,
                BuildId = (((RadDropDownList) ddlSABuild).SelectedItem != null)
                    ? ((LookupItem) ((RadDropDownList) ddlSABuild).SelectedItem.DataBoundItem).LookupId
                    : (int?) null,
                HairId = (((RadDropDownList) ddlSAHairColor).SelectedItem != null)
                    ? ((LookupItem) ((RadDropDownList) ddlSAHairColor).SelectedItem.DataBoundItem).LookupId
                    : (int?) null,
                Height = ddlSAHeight.Text,
                Name = txtSAPersonServed.Text,
                PremiseTypeId = (((RadDropDownList) ddlSATypeOfPremise).SelectedItem != null)
                    ? ((LookupItem) ((RadDropDownList) ddlSATypeOfPremise).SelectedItem.DataBoundItem).LookupId
                    : (int?) null,
                RaceId = (((RadDropDownList) ddlSARace).SelectedItem != null)
                    ? ((LookupItem) ((RadDropDownList) ddlSARace).SelectedItem.DataBoundItem).LookupId
                    : (int?) null,
                ServedMemo = txtSAServiceNotes.Text,
                ServiceDate = MbUtility.Nvls(dtpSADateServed.CalendarDate),
                ServiceTime = txtSADateServedTime.Text,
                ServiceTypeId = (((RadDropDownList) ddlSAServiceType).SelectedItem != null)
                    ? ((LookupItem) ((RadDropDownList) ddlSAServiceType).SelectedItem.DataBoundItem).LookupId
                    : (int?) null,
                SexId = (((RadDropDownList) ddlSASex).SelectedItem != null)
                    ? ((LookupItem) ((RadDropDownList) ddlSASex).SelectedItem.DataBoundItem).LookupId
                    : (int?) null
            };

            // Flags are captured only when the list has items and the work order already has an
            // ID, since each link needs that WorkOrderId.
            if (chkServiceFlags.Items != null && chkServiceFlags.Items.Count > 0 &&
                (_mInstanceWorkOrder.WorkOrderId != null)) {
                List<WOServeAttributeLinkItem> oFlags = new List<WOServeAttributeLinkItem>();

                foreach (ListViewDataItem item in chkServiceFlags.Items) {
                    if (item.CheckState == ToggleState.On) {
                        WOServeAttributeItem woSai = (WOServeAttributeItem) item.DataBoundItem;
                        // PersonServedId is set to -1 here; PasteBufferData builds new links with
                        // the target person's ID instead.
                        WOServeAttributeLinkItem oFlag = new WOServeAttributeLinkItem {
                            PersonServedId = -1,
                            ServeAttributeId = woSai.ServeAttributeId,
                            WorkOrderId = _mInstanceWorkOrder.WorkOrderId.Value,
                            WOServeAttributeLinkId = null
                        };

                        oFlags.Add(oFlag);
                    }
                }
                _mSatabCopyBuffer.ServeAttributeFlags = oFlags.ToArray();
            }
            else {
                // A null flag array makes PasteBufferData leave the target's existing flags
                // untouched.
                _mSatabCopyBuffer.ServeAttributeFlags = null;
            }

            List<ServeAttempts> lstServeAttempts = new List<ServeAttempts>();

            // Attempts are collected in the order the panel collection enumerates its entries.
            if (_mSatabPanels != null) {
                foreach (DictionaryEntry oEntry in _mSatabPanels) {
                    
                    var oAttemptPanel = oEntry.Value as MbguiAttemptPanel;
                    ServeAttempts oServeAttempts = new ServeAttempts();
                    // A tile counts only if it has a date, a time or notes; a tile with all three
                    // blank is not copied.
                    if (oAttemptPanel != null && ( oAttemptPanel.OServiceAttempt.CalendarDate.HasValue ||
                        !string.IsNullOrWhiteSpace(oAttemptPanel.OServiceAttempt.TimeValue) ||
                        !string.IsNullOrWhiteSpace(oAttemptPanel.OServiceAttempt.ServiceAttemptNotes))) {
                        // Every copied attempt is marked UPDATE and carries no AttemptId; IDs are
                        // taken from the target during paste.
                        oServeAttempts.Action = "UPDATE";
                        oServeAttempts.AttemptDate = MbUtility.Nvls(oAttemptPanel.OServiceAttempt.CalendarDate);
                        oServeAttempts.AttemptTime = oAttemptPanel.OServiceAttempt.TimeValue;
                        oServeAttempts.AttemptNotes = oAttemptPanel.OServiceAttempt.ServiceAttemptNotes;

                        lstServeAttempts.Add(oServeAttempts);
                    }
                }
            }
            _mSatabCopyBuffer.Attempts = lstServeAttempts.ToArray();
        }

        /// <summary>
        /// Writes the buffered fields onto the currently selected person and rebuilds its attempt
        /// list against that person's saved attempts; nothing happens until a copy has filled the
        /// buffer and a target is loaded.
        /// </summary>
        private void PasteBufferData() {
            if (_mSatabCopyBuffer != null && _mSatabPersonServedItm != null) {
                _mSatabPersonServedItm.AbodeDate = _mSatabCopyBuffer.AbodeDate;
                _mSatabPersonServedItm.Age = _mSatabCopyBuffer.Age;
                _mSatabPersonServedItm.BuildId = _mSatabCopyBuffer.BuildId;
                _mSatabPersonServedItm.HairId = _mSatabCopyBuffer.HairId;
                _mSatabPersonServedItm.Height = _mSatabCopyBuffer.Height;
                _mSatabPersonServedItm.Name = _mSatabCopyBuffer.Name;
                _mSatabPersonServedItm.PremiseTypeId = _mSatabCopyBuffer.PremiseTypeId;
                _mSatabPersonServedItm.RaceId = _mSatabCopyBuffer.RaceId;
                _mSatabPersonServedItm.ServedMemo = _mSatabCopyBuffer.ServedMemo;
                _mSatabPersonServedItm.ServiceDate = _mSatabCopyBuffer.ServiceDate;
                _mSatabPersonServedItm.ServiceTime = _mSatabCopyBuffer.ServiceTime;
                _mSatabPersonServedItm.ServiceTypeId = _mSatabCopyBuffer.ServiceTypeId;
                _mSatabPersonServedItm.SexId = _mSatabCopyBuffer.SexId;
                // When the buffer holds no flags, the target keeps its current flags.
                if (_mSatabCopyBuffer.ServeAttributeFlags != null) {
                    // Each paste gets its own flag objects, so the buffer's flags are not shared
                    // with any person.
                    _mSatabPersonServedItm.ServeAttributeFlags = _mSatabCopyBuffer.ServeAttributeFlags
                        .Select(oFlag => new WOServeAttributeLinkItem {
                            PersonServedId = _mSatabPersonServedItm.PersonServedId,
                            ServeAttributeId = oFlag.ServeAttributeId,
                            WorkOrderId = oFlag.WorkOrderId,
                            WOServeAttributeLinkId = oFlag.WOServeAttributeLinkId
                        }).ToArray();
                }

                List<ServeAttempts> lstServeAttempts = new List<ServeAttempts>();

                // With at least as many target attempts as copied ones, pasted attempts reuse
                // target IDs and leftover target attempts are deleted; 3 saved and 2 copied gives
                // two UPDATEs with the first two IDs and one DELETE.
                if (_mSatabPersonServedItm.Attempts.Length >= _mSatabCopyBuffer.Attempts.Length) {
                    int iCurrentAttempt = 0;
                    foreach (ServeAttempts newAttempt in _mSatabCopyBuffer.Attempts.Where(s => s.Action.Equals("UPDATE"))) {
                        ServeAttempts oUpdAttempt = new ServeAttempts {
                            Action = "UPDATE",
                            AttemptDate = newAttempt.AttemptDate,
                            AttemptTime = newAttempt.AttemptTime,
                            AttemptNotes = newAttempt.AttemptNotes,
                            PersonToServeId = _mSatabPersonServedItm.PersonToServeId,
                        };
                        // The position advances only when the target attempt there has an ID, so
                        // an attempt without one is not consumed.
                        if (_mSatabPersonServedItm.Attempts[iCurrentAttempt].AttemptId.HasValue) {
                            oUpdAttempt.AttemptId = _mSatabPersonServedItm.Attempts[iCurrentAttempt].AttemptId.Value;
                            oUpdAttempt.DataVersion = _mSatabPersonServedItm.Attempts[iCurrentAttempt].DataVersion;
                            iCurrentAttempt++;
                        }
                        lstServeAttempts.Add(oUpdAttempt);
                    }
                    // Every target attempt from the current position onward gets a DELETE entry
                    // carrying its ID and DataVersion.
                    for (int iDelCount = iCurrentAttempt; iDelCount < _mSatabPersonServedItm.Attempts.Length; iDelCount++
                         ) {
                        ServeAttempts oDelAttempt = new ServeAttempts {
                            Action = "DELETE",
                            AttemptId = _mSatabPersonServedItm.Attempts[iDelCount].AttemptId,
                            DataVersion = _mSatabPersonServedItm.Attempts[iDelCount].DataVersion
                        };

                        lstServeAttempts.Add(oDelAttempt);
                    }
                }
                else {
                    // With fewer target attempts, the first copied ones reuse target IDs and the
                    // rest carry none; 1 saved and 3 copied gives one matched attempt and two
                    // without IDs.
                    int iCurrentAttempt = 0;
                    foreach (ServeAttempts newAttempt in _mSatabCopyBuffer.Attempts) {
                        ServeAttempts oPasteAttempt = new ServeAttempts {
                            Action = newAttempt.Action,
                            AttemptDate = newAttempt.AttemptDate,
                            AttemptTime = newAttempt.AttemptTime,
                            AttemptNotes = newAttempt.AttemptNotes,
                            PersonToServeId = _mSatabPersonServedItm.PersonToServeId,
                        };

                        // The bound check stops reading past the target's attempts once every
                        // saved one has been matched.
                        if (iCurrentAttempt < _mSatabPersonServedItm.Attempts.Length) {
                            if (_mSatabPersonServedItm.Attempts[iCurrentAttempt].AttemptId.HasValue) {
                                oPasteAttempt.AttemptId = _mSatabPersonServedItm.Attempts[iCurrentAttempt].AttemptId.Value;
                                oPasteAttempt.DataVersion = _mSatabPersonServedItm.Attempts[iCurrentAttempt].DataVersion;
                                iCurrentAttempt++;
                            }
                        }
                        lstServeAttempts.Add(oPasteAttempt);
                    }
                }

                // The rebuilt list replaces the target's attempts entirely, including the DELETE
                // entries.
                _mSatabPersonServedItm.Attempts = lstServeAttempts.ToArray();
                // The form is refreshed from the updated record, with the second argument true
                // only in new or edit state.
                SATab_UpdateFormFieldsFromInstance(false, _mSatabState == MbFormState.NewRecord || _mSatabState == MbFormState.EditRecord);
            }
        }

         #endregion Methods
    }
}
