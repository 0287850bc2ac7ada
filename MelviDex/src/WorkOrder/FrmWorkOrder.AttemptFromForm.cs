/*
 * Copies one service-attempt row of the form (date, time text, notes and reason dropdown) into the
 * ServeAttempts object kept in the row's Tag, and marks it with an Action of UPDATE, DELETE or
 * IGNORE. A row with an existing tagged object is updated in place. A row without one gets a new
 * object, which is stored in the Tag and appended to _mSatabPersonServedItm.Attempts. The time
 * zone comes from _mInstanceWorkOrder, and the person id comes from _mSatabPersonToServeItm.
 */
using System;
using System.Linq;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : QuataVo
    {
        #region Service Attempts Tab
        private void SATab_UpdateInstanceFromFormFieldsSA(ref MbguiServiceAttempt pOServiceAttempt)
        {
            // A null result, from a missing Tag or one of another type, means the row has no
            // attempt object yet, so the else branch builds one.
            var oServAttempt = pOServiceAttempt.Tag as ServeAttempts;

            if (oServAttempt != null)
            {
                // The row counts as filled if any of date, time or notes is present;
                // whitespace-only time or notes count as empty, so notes alone such as "left card"
                // still give UPDATE.
                if (pOServiceAttempt.CalendarDate != null || !string.IsNullOrWhiteSpace(pOServiceAttempt.TimeValue) || !string.IsNullOrWhiteSpace(pOServiceAttempt.ServiceAttemptNotes))
                {
                    oServAttempt.Action = "UPDATE";
                    oServAttempt.AttemptDate = MbUtility.Nvls(pOServiceAttempt.CalendarDate);
                    oServAttempt.AttemptTime = pOServiceAttempt.TimeValue;

                    try
                    {
                        var timeZone = TimeZoneInfo.FindSystemTimeZoneById(_mInstanceWorkOrder.TimezoneId);
                        var dtDate = MbUtility.Nvldtdef(oServAttempt.AttemptDate);
                        string sDateTime = dtDate.ToShortDateString() + " " + oServAttempt.AttemptTime;
                        // The date part and the typed time are joined using the current culture,
                        // then read as wall-clock time in the order's zone and converted to UTC.
                        // If the zone id or the time text fails, AttemptDateTime is cleared.
                        oServAttempt.AttemptDateTime = GetUtcTime(DateTime.Parse(sDateTime), timeZone);
                    }
                    catch
                    {
                        // This path resets the stored UTC value on failure, so an earlier
                        // conversion for this attempt is not kept.
                        oServAttempt.AttemptDateTime = default(DateTime);
                    }

                    oServAttempt.AttemptNotes = pOServiceAttempt.ServiceAttemptNotes;

                    // A SelectedIndex of -1 means nothing is chosen, so the reason is cleared.
                    if (pOServiceAttempt.GPSReason.SelectedIndex >= 0)
                    {
                        var oReason = pOServiceAttempt.GPSReason.Items[pOServiceAttempt.GPSReason.SelectedIndex].DataBoundItem as LookupItem;
                        // A lookup id of -1 is treated like no selection: an item with LookupId 7
                        // gives ReasonId 7, while one with -1 gives null.
                        if (oReason != null && oReason.LookupId != -1)
                        {
                            oServAttempt.ReasonId = oReason.LookupId;
                        }
                        else
                        {
                            oServAttempt.ReasonId = null;
                        }
                    }
                    else
                    {
                        oServAttempt.ReasonId = null;
                    }
                }
                // This test is the exact negation of the one above, so only one of the two blocks
                // runs. A cleared row becomes DELETE if the attempt has an AttemptId, and IGNORE
                // if it never had one.
                if (pOServiceAttempt.CalendarDate == null && string.IsNullOrWhiteSpace(pOServiceAttempt.TimeValue) && string.IsNullOrWhiteSpace(pOServiceAttempt.ServiceAttemptNotes))
                {
                    oServAttempt.Action = oServAttempt.AttemptId != null ? "DELETE" : "IGNORE";
                }
            }

            //not yet set
            else
            {
                oServAttempt = new ServeAttempts();

                if ((pOServiceAttempt.CalendarDate == null) && string.IsNullOrWhiteSpace(pOServiceAttempt.TimeValue) &&
                    string.IsNullOrWhiteSpace(pOServiceAttempt.ServiceAttemptNotes))
                {
                    // This IGNORE object is neither stored in the Tag nor added to the attempts
                    // list, so the row stays untagged.
                    oServAttempt.Action = "IGNORE";
                }
                else
                { 
                oServAttempt.Action = "UPDATE"; //Always 'UPDATE" even for new attempts
                // A null AttemptId means that clearing this row later yields IGNORE, not DELETE.
                oServAttempt.AttemptId = null;
                oServAttempt.AttemptDate = MbUtility.Nvls(pOServiceAttempt.CalendarDate);
                oServAttempt.AttemptTime = pOServiceAttempt.TimeValue;

                try
                {
                    var timeZone = TimeZoneInfo.FindSystemTimeZoneById(_mInstanceWorkOrder.TimezoneId);
                    var dtDate = MbUtility.Nvldtdef(oServAttempt.AttemptDate);
                    string sDateTime = dtDate.ToShortDateString() + " " + oServAttempt.AttemptTime;
                    // If this fails, the catch leaves AttemptDateTime as the new object was
                    // constructed.
                    oServAttempt.AttemptDateTime = GetUtcTime(DateTime.Parse(sDateTime), timeZone);
                }
                catch
                {
                    //DO NOTHING
                }

                // _mSatabPersonToServeItm must be non-null here, or this line throws.
                oServAttempt.PersonToServeId = _mSatabPersonToServeItm.PersonToServeId;
                oServAttempt.AttemptNotes = pOServiceAttempt.ServiceAttemptNotes;
                if (pOServiceAttempt.GPSReason.SelectedIndex >= 0)
                {
                    var oReason = pOServiceAttempt.GPSReason.Items[pOServiceAttempt.GPSReason.SelectedIndex].DataBoundItem as LookupItem;
                    if (oReason != null && oReason.LookupId != -1)
                    {
                        oServAttempt.ReasonId = oReason.LookupId;
                    }
                    else
                    {
                        oServAttempt.ReasonId = null;
                    }
                }
                else
                {
                    oServAttempt.ReasonId = null;
                }

                // With the object in the Tag, the next call for this row takes the first branch
                // and edits this same object instead of adding another.
                pOServiceAttempt.Tag = oServAttempt;

                //add to attempt list
                if (_mSatabPersonServedItm.Attempts == null)
                {
                    // Attempts is an array, so a null list starts as a one-element array holding
                    // the new attempt.
                    _mSatabPersonServedItm.Attempts = new ServeAttempts[1];
                    _mSatabPersonServedItm.Attempts[0] = oServAttempt;
                }
                else
                {
                    // Otherwise the array is copied to a list, extended and written back one
                    // longer, so two attempts become three with the new one last.
                    var tmp = _mSatabPersonServedItm.Attempts.ToList();
                    tmp.Add(oServAttempt);
                    _mSatabPersonServedItm.Attempts = tmp.ToArray();
                }
            }
            }
        }
        #endregion Service Attempts Tab
    }
}
