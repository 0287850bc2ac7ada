/*
 * Rebuilds each work-order lookup dropdown (law firm, contact, process server, process type,
 * court, state) from its cached lookup list and then selects a given item in it. Every method
 * keeps active entries plus the entry being sought, so a record that points at a deactivated item
 * can still show it. Each sorts by display name, binds the list through LoadDropdown, then finds
 * the item by its integer value and marks it selected. Each returns true only when that item was
 * found among the loaded items.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.UI;



namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : RenneTro.ProcessOrganizer.QuataVo
    {
        private bool WOTab_ReloadLawFirmAndSelect(LawFirmItem xFindFirm)
        {
            bool rc = false;
            // The filter keeps active firms or the firm sought; for example, an inactive firm with
            // ClientId 7 is listed only while xFindFirm.ClientId is 7.
            LoadDropdown(ddlLawFirm, _mWotabLkupLstFirms.Where(s => s.IsActive || s.ClientId == xFindFirm.ClientId).OrderBy((s) => s.Name).ToArray(), "Name", "ClientId");
            // SingleOrDefault gives null when no item has the id and throws if two items share it;
            // the cast assumes every item value is an int.
            RadListDataItem x = ddlLawFirm.Items.SingleOrDefault(s => (int)s.Value == xFindFirm.ClientId);
            if (x != null)
            {
                // Selecting here, after loading, is what puts the sought item into the dropdown;
                // on a miss rc stays false and nothing is selected.
                x.Selected = true;
                rc = true;
            }

            return rc;
        }

        private bool WOTab_ReloadLawFirmContactAndSelect(LawFirmContactItem xFindFirmContact)
        {
            bool rc = false;
            // Same active-or-sought rule as the law firm list, keyed on ContactId.
            LoadDropdown(ddlContact, _mWotabLawFirmContactInfo.Where(s => s.IsActive || ( s.ContactId == xFindFirmContact.ContactId)).OrderBy((s) => s.Name).ToArray(), "Name", "ContactId");
            RadListDataItem x = ddlContact.Items.SingleOrDefault(s => (int)s.Value == xFindFirmContact.ContactId);
            if (x != null)
            {
                x.Selected = true;
                rc = true;
            }

            return rc;
        }

        private bool WOTab_ReloadProcessServerAndSelect(UserProfileItem xFind)
        {
            bool rc = false;
            LoadDropdown(ddlProcessServer, _mWotabLkupLstProcessserver.Where(s => s.IsActive || (s.UserProfileId == xFind.UserProfileId)).OrderBy((s) => s.Name).ToArray(), "Name", "UserProfileId");
            RadListDataItem x = ddlProcessServer.Items.SingleOrDefault(s => (int)s.Value == xFind.UserProfileId);
            if (x != null)
            {
                x.Selected = true;
                rc = true;
            }

            return rc;
        }

        private bool WOTab_ReloadProcessTypeAndSelect(ProcessTypeItem xFind)
        {
            bool rc = false;
            LoadDropdown(ddlProcessType, _mWotabLkupLstProcesstype.Where(s => s.IsActive || (s.ProcessTypeId == xFind.ProcessTypeId)).OrderBy((s) => s.Name).ToArray(), "Name", "ProcessTypeId");
            RadListDataItem x = ddlProcessType.Items.SingleOrDefault(s => (int)s.Value == xFind.ProcessTypeId);
            if (x != null)
            {
                x.Selected = true;
                rc = true;
            }

            return rc;
        }

        private bool WOTab_ReloadCourtAndSelect(CourtItem xFind)
        {
            bool rc = false;
            // With no states chosen, the field itself is set to { -1 }, and it keeps that value
            // for later calls.
            if (_mStatesForCourts == null || _mStatesForCourts.Length == 0)
            {
                _mStatesForCourts = new int[] { -1 };
            }
            
            // Active, listed courts pass if their StateId is in _mStatesForCourts or their CourtId
            // is -1; the sought court passes even if inactive, hidden or in another state.
            CourtItem[] mkarr = _mWotabLkupLstCourts.Where(s => ( s.IsActive && s.ShowInList && (_mStatesForCourts.Contains(s.StateId) || ( s.CourtId == -1 ) )) || (s.CourtId == xFind.CourtId)).OrderBy((s) => s.Name).ToArray();
            LoadDropdown(ddlCourt, mkarr, "Name", "CourtId");
            // Runs after the court list is loaded, so the label is updated against the filter just
            // applied.
            UpdateCourtFilterLabel();
            RadListDataItem x = ddlCourt.Items.SingleOrDefault(s => (int)s.Value == xFind.CourtId);
            if (x != null)
            {
                x.Selected = true;
                rc = true;
            }

            return rc;
        }

        private bool WOTab_ReloadStateAndSelect(StateItem xFind)
        {
            bool rc = false;
            // States are sorted and displayed by StateName, not Name as in the other lists.
            LoadDropdown(ddlState, _mWotabLkupLstStates.Where(s => s.IsActive || (s.StateId == xFind.StateId)).OrderBy((s) => s.StateName).ToArray(), "StateName", "StateId");
            RadListDataItem x = ddlState.Items.SingleOrDefault(s => (int)s.Value == xFind.StateId);
            if (x != null)
            {
                x.Selected = true;
                rc = true;
            }

            return rc;
        }
    }
}
