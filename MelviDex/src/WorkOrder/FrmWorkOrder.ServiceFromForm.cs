/*
 * Fills the serve-attempt tab's dropdowns from a cached lookup list and copies the tab's fields
 * back into the person-served record being edited. SATab_PopulateDropdown loads the lookups once,
 * or again when asked to refresh, and keeps only those valid for the work order's operating state.
 * It then binds each dropdown that is still empty or being refreshed.
 * SATab_UpdateInstanceFromFormFields reads the same controls, the attempt panels and the attribute
 * checklist into _mSatabPersonServedItm, so the dropdowns should be populated before it runs.
 */
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;


namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder
    {
        /// <summary>
        /// Returns true on success, or false if any step throws; the error is logged, and controls
        /// bound before the failure keep their new data.
        /// </summary>
        private bool SATab_PopulateDropdown(bool bRefreshFromServer)
        {
            var bRetval = true;

            try
            {
                // The server lookup list is fetched only on a forced refresh or the first call,
                // and the result is cached in _mSatabLookupLst for later calls.
                if (bRefreshFromServer || _mSatabLookupLst == null)
                {
                    _mSatabLookupLst = _mbLookup.ListLookups(MbApplication.MLocalCache);
                }

                // The height list is built from code, not from lookups, and is rebuilt only on
                // refresh or when it is empty.
                if (bRefreshFromServer || ddlSAHeight.Items == null || ddlSAHeight.Items.Count == 0)
                {
                    ddlSAHeight.Items?.Clear();

                    // Three feet values (4 to 6) times twelve inch values give 36 entries, from 4'
                    // to 6' 11". For example, i=1 and j=5 gives "5' 5\" ". A zero inch value shows
                    // feet only. Each text ends in a space, and Value holds the same string as
                    // Text.
                    for (var i = 0; i < 3; i++)
                    {
                        for (var j = 0; j < 12; j++)
                        {
                            var item = new RadListDataItem();
                            if (j == 0)
                            {
                                item.Text = (i + 4) + "' ";
                            }
                            else
                            {
                                item.Text = (i + 4) + "' " + j + "\" ";
                            }
                            item.Value = item.Text;

                            ddlSAHeight.Items?.Add(item);
                        }
                    }
                }

                var rasItems = _mSatabLookupLst;
                // With no operating state on the work order, nStateId stays -1, so state-specific
                // lookups survive the filter below only if their StateId is also -1.
                var nStateId = -1;
                if (_mInstanceWorkOrder?.OperatingStateId != null)
                {
                    nStateId = _mInstanceWorkOrder.OperatingStateId.Value;
                }
                // Lookups that are not state-specific always pass. State-specific ones pass only
                // when they match the work order's state.
                rasItems = rasItems.Where(s =>
                {
                    if (s.IsStateSpecific)
                    {
                        return s.IsStateSpecific && s.StateId == nStateId;
                    }

                    return true;
                }).ToList();

                // Each dropdown is rebound only when it has no data source yet or a refresh was
                // requested, so current selections are kept on ordinary calls.
                if (ddlSARelationship.DataSource == null || bRefreshFromServer)
                {
                    // Relationship matches any lookup type that starts with the prefix, while the
                    // other lists below need an exact type match.
                    LoadDropdown(ddlSARelationship,
                        rasItems.Where(s => s.LookupType.StartsWith("RELATIONSP") && s.IsActive)
                            .OrderBy(s => s.Description).ToArray(), "Description");
                }

                if (ddlSABuild.DataSource == null || bRefreshFromServer)
                {
                    LoadDropdown(ddlSABuild,
                        rasItems.Where(s => s.LookupType == "BUILD" && s.IsActive).OrderBy(s => s.Description)
                            .ToArray(), "Description");
                }

                if (ddlSAHairColor.DataSource == null || bRefreshFromServer)
                {
                    LoadDropdown(ddlSAHairColor,
                        rasItems.Where(s => s.LookupType == "HAIR" && s.IsActive).OrderBy(s => s.Description)
                            .ToArray(), "Description");
                }

                if (ddlSARace.DataSource == null || bRefreshFromServer)
                {
                    LoadDropdown(ddlSARace,
                        rasItems.Where(s => s.LookupType == "RACE" && s.IsActive).OrderBy(s => s.Description).ToArray(),
                        "Description");
                }

                if (ddlSASex.DataSource == null || bRefreshFromServer)
                {
                    LoadDropdown(ddlSASex,
                        rasItems.Where(s => s.LookupType == "SEX" && s.IsActive).OrderBy(s => s.Description).ToArray(),
                        "Description");
                }

                if (ddlSATypeOfPremise.DataSource == null || bRefreshFromServer)
                {
                    LoadDropdown(ddlSATypeOfPremise,
                        rasItems.Where(s => s.LookupType == "PREMISE" && s.IsActive).OrderBy(s => s.Description)
                            .ToArray(), "Description");
                }

                if (ddlSAServiceType.DataSource == null || bRefreshFromServer)
                {
                    LoadDropdown(ddlSAServiceType,
                        rasItems.Where(s => "SERVICE".Equals(s.LookupType) && s.IsActive).OrderBy(s => s.Description)
                            .ToArray(), "Description");
                }

                if (ddlSAReasons.DataSource == null || bRefreshFromServer)
                {
                    // Reasons are ordered by SortOrder rather than alphabetically by Description
                    // like the other lists.
                    LoadDropdown(ddlSAReasons,
                        rasItems.Where(s => s.LookupType == "GPSREASON" && s.IsActive).OrderBy(s => s.SortOrder)
                            .ToArray(), "Description");
                }

                if (chkServiceFlags.DataSource == null || bRefreshFromServer)
                {
                    SATab_LoadWOServeAttributeList(bRefreshFromServer);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("SATAB", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                bRetval = false;
            }

            return bRetval;
        }

        /// <summary>
        /// Writes every tab control into _mSatabPersonServedItm and into the service attempt held
        /// by each attempt panel.
        /// </summary>
        private void SATab_UpdateInstanceFromFormFields()
        {
            _mSatabPersonServedItm.AbodeDate = dtpSAAbodeMailed.CalendarDate == null ? null : MbUtility.Nvls(dtpSAAbodeMailed.CalendarDate);
            _mSatabPersonServedItm.Age = txtSAAge.Text;
            // A selected item whose LookupId is -1 counts as no selection, so the id is stored as
            // null. The same pattern is used for each lookup-backed dropdown below.
            if (ddlSATypeOfPremise.SelectedItem != null && ((LookupItem)ddlSATypeOfPremise.SelectedItem.DataBoundItem).LookupId != -1)
            {
                _mSatabPersonServedItm.PremiseTypeId = ((LookupItem)ddlSATypeOfPremise.SelectedItem.DataBoundItem).LookupId;
            }
            else
            {
                _mSatabPersonServedItm.PremiseTypeId = null;
            }
            if (ddlSARelationship.SelectedItem != null && ((LookupItem)ddlSARelationship.SelectedItem.DataBoundItem).LookupId != -1)
            {
                _mSatabPersonServedItm.Relationship = ((LookupItem)ddlSARelationship.SelectedItem.DataBoundItem).Description;
            }
            else
            {
                // Unlike the id-based dropdowns, relationship is stored as text, so any typed
                // value that matches no lookup item is kept as entered.
                _mSatabPersonServedItm.Relationship = ddlSARelationship.Text;
            }
            if (ddlSABuild.SelectedItem != null && ((LookupItem)ddlSABuild.SelectedItem.DataBoundItem).LookupId != -1)
            {
                _mSatabPersonServedItm.BuildId = ((LookupItem)ddlSABuild.SelectedItem.DataBoundItem).LookupId;
            }
            else
            {
                _mSatabPersonServedItm.BuildId = null;
            }
            if (ddlSAHairColor.SelectedItem != null && ((LookupItem)ddlSAHairColor.SelectedItem.DataBoundItem).LookupId != -1)
            {
                _mSatabPersonServedItm.HairId = ((LookupItem)ddlSAHairColor.SelectedItem.DataBoundItem).LookupId;
            }
            else
            {
                _mSatabPersonServedItm.HairId = null;
            }
            // Height is kept as the displayed text, such as "5' 5\" ", not as a lookup id.
            _mSatabPersonServedItm.Height = ddlSAHeight.Text;
            _mSatabPersonServedItm.Name = txtSAPersonServed.Text;
            if (ddlSARace.SelectedItem != null && ((LookupItem)ddlSARace.SelectedItem.DataBoundItem).LookupId != -1)
            {
                _mSatabPersonServedItm.RaceId = ((LookupItem)ddlSARace.SelectedItem.DataBoundItem).LookupId;
            }
            else
            {
                _mSatabPersonServedItm.RaceId = null;
            }
            _mSatabPersonServedItm.ServedMemo = txtSAServiceNotes.Text;
            _mSatabPersonServedItm.ServiceDate = MbUtility.Nvls(dtpSADateServed.CalendarDate);
            _mSatabPersonServedItm.ServiceTime = txtSADateServedTime.Text;
            // A combined date and time is stored only when a service date exists; otherwise
            // ServiceDateTime is cleared.
            if (!string.IsNullOrWhiteSpace(_mSatabPersonServedItm.ServiceDate))
            {
                // FindSystemTimeZoneById throws for an id not known to the system. This method has
                // no catch, so the exception reaches the caller.
                var tz = TimeZoneInfo.FindSystemTimeZoneById(_mInstanceWorkOrder.TimezoneId);
                // The short date string and the time text are joined and parsed as local time in
                // the work order's time zone, then GetUtcTime converts that to UTC. A time text
                // that DateTime.Parse cannot read makes this line throw.
                _mSatabPersonServedItm.ServiceDateTime = GetUtcTime(DateTime.Parse(MbUtility.Nvldtdef(_mSatabPersonServedItm.ServiceDate).ToShortDateString() + " " + _mSatabPersonServedItm.ServiceTime), tz);
            }
            else
            {
                _mSatabPersonServedItm.ServiceDateTime = null;
            }
            if (ddlSAServiceType.SelectedItem != null && ((LookupItem)ddlSAServiceType.SelectedItem.DataBoundItem).LookupId != -1)
            {
                _mSatabPersonServedItm.ServiceTypeId = ((LookupItem)ddlSAServiceType.SelectedItem.DataBoundItem).LookupId;
            }
            else
            {
                _mSatabPersonServedItm.ServiceTypeId = null;
            }
            if (ddlSASex.SelectedItem != null && ((LookupItem)ddlSASex.SelectedItem.DataBoundItem).LookupId != -1)
            {
                _mSatabPersonServedItm.SexId = ((LookupItem)ddlSASex.SelectedItem.DataBoundItem).LookupId;
            }
            else
            {
                _mSatabPersonServedItm.SexId = null;
            }
            if (ddlSAReasons.SelectedItem != null && ((LookupItem)ddlSAReasons.SelectedItem.DataBoundItem).LookupId != -1)
            {
                _mSatabPersonServedItm.ReasonId = ((LookupItem)ddlSAReasons.SelectedItem.DataBoundItem).LookupId;
            }
            else
            {
                _mSatabPersonServedItm.ReasonId = null;
            }
            // _mSatabPanels holds the attempt panels as dictionary values. Each attempt is passed
            // by ref so the helper can write to it, or replace it, inside its panel.
            foreach (DictionaryEntry serviceAttempt in _mSatabPanels)
            {
                if (serviceAttempt.Value is MbguiAttemptPanel panel)
                {
                    SATab_UpdateInstanceFromFormFieldsSA(ref panel.OServiceAttempt);
                }
            }

            // The flag array is rebuilt from scratch, so any attribute left unchecked is dropped
            // when the array is replaced below.
            var chkServeAttributeLnkLst = new List<WOServeAttributeLinkItem>();
            foreach (ListViewDataItem item in chkServiceFlags.CheckedItems)
            {
                var attr = item.DataBoundItem as WOServeAttributeItem;
                if (item.CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    //See if there is an existing link
                    var attrlink = _mSatabPersonServedItm.ServeAttributeFlags.FirstOrDefault(s => s.ServeAttributeId == attr.ServeAttributeId);

                    //If so, need to add it to the final list while preserving all the data.
                    if (attrlink != null)
                    {
                        // The existing link object is reused, so fields already on it, such as its
                        // stored ids, are kept.
                        chkServeAttributeLnkLst.Add(attrlink);
                    }
                    else
                    {
                        //If it doesn't exist, need to create and add it.
                        var link = new WOServeAttributeLinkItem();
                        link.PersonServedId = _mSatabPersonServedItm.PersonServedId;
                        link.ServeAttributeId = attr.ServeAttributeId;
                        // WorkOrderId is read with .Value, so the work order must already have an
                        // id whenever a new flag is checked.
                        link.WorkOrderId = _mInstanceWorkOrder.WorkOrderId.Value;
                        chkServeAttributeLnkLst.Add(link);
                    }
                }
            }

            _mSatabPersonServedItm.ServeAttributeFlags = chkServeAttributeLnkLst.ToArray();
        }
    }
}
