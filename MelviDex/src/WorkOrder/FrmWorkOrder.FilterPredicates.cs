/*
 * Supplies the predicate methods the work-order form uses to filter collections of people,
 * lookups, document types, states and courts. Every lookup predicate applies the same rule: an
 * item passes if it is in the requested lookup category and is either active or is the value
 * already stored on the current person-served record. This keeps a retired value visible in its
 * list while a saved record still points to it. The other predicates match one item against an ID
 * held in the form's current person-to-serve, person-served, attachment or work-order fields, so
 * those fields must be set before the predicates run.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Styles;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI.Theming;

using log4net;


using MelviDex.Model;
using static MelviDex.Model.ProcGPSLoggingItem;
using static MelviDex.Model.ProcGPSLoggingItem.GPGLoggingItem;
using static MelviDex.Model.ProcGPSLoggingItem.GPGLoggingItem.EventDoneItem;
using static MelviDex.Model.ProcGPSLoggingItem.GPGLoggingItem.EventDoneItem.AttachmentItem;
using static MelviDex.Model.ProcGPSLoggingItem.GPGLoggingItem.ActivityAtStartItem;
using static MelviDex.Model.ProcGPSLoggingItem.GPGLoggingItem.EventAtStartItem;
using static MelviDex.Model.ProcGPSLoggingItem.GPGLoggingItem.EventAtStartItem.AttachmentItem;
using static MelviDex.Model.ProcGPSLoggingItem.DocTypeContent;
using static MelviDex.Model.ProcGPSLoggingItem.GPGLoggingItem.ActivityAtEndItem;
using static MelviDex.Model.ProcGPSLoggingItem.GPGLoggingItem.ActivityAtEndItem.AttachmentItem;

using RenneTro.ProcessOrganizer;

using RenneTro.ProcessOrganizerApi;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : RenneTro.ProcessOrganizer.QuataVo
    {
        /// <summary>
        /// Logger named after the declaring type, which is found through reflection so the line
        /// needs no type name.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        bool IsServedForCurrentPersonToServe(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.PersonServedItem s)
        {
            // Matches on PersonToServeId alone, so over a list of served items it keeps those
            // recorded for the person the form has loaded.
            return s.PersonToServeId == _mSatabPersonToServeItm.PersonToServeId;
        }

        bool IsRelationshipLookupSelectable(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LookupItem s)
        {
            // Unlike the other lookups, the category test here is a prefix match, and the stored
            // value is matched by Description rather than by ID, ignoring case under the current
            // culture. For example, a stored relationship of "mother" keeps an inactive item
            // described "Mother" selectable.
            return (s.LookupType.StartsWith("RELATIONSP") && s.IsActive) ||
                (s.LookupType.StartsWith("RELATIONSP") && s.Description.Equals(_mSatabPersonServedItm.Relationship, StringComparison.CurrentCultureIgnoreCase));
        }

        bool IsBuildLookupSelectable(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LookupItem s)
        {
            // Uses the same active-or-currently-stored rule as the other lookups, keyed by the
            // exact category string and the record's BuildId. The lookup predicates after this one
            // differ only in category and field.
            return (s.LookupType == "BUILD" && s.IsActive) ||
                (s.LookupType == "BUILD" && s.LookupId == _mSatabPersonServedItm.BuildId);
            
        }

        bool IsHairLookupSelectable(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LookupItem s)
        {
            return (s.LookupType == "HAIR" && s.IsActive) ||
                (s.LookupType == "HAIR" && s.LookupId == _mSatabPersonServedItm.HairId);
        }

        bool IsRaceLookupSelectable(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LookupItem s)
        {
            return (s.LookupType == "RACE" && s.IsActive) ||
                (s.LookupType == "RACE" && s.LookupId == _mSatabPersonServedItm.RaceId);
        }

        bool IsSexLookupSelectable(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LookupItem s)
        {
            return (s.LookupType == "SEX" && s.IsActive) ||
                (s.LookupType == "SEX" && s.LookupId == _mSatabPersonServedItm.SexId);
        }

        bool IsServiceLookupSelectable(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LookupItem s)
        {
            return (s.LookupType == "SERVICE" && s.IsActive) ||
                (s.LookupType == "SERVICE" && s.LookupId == _mSatabPersonServedItm.ServiceTypeId);
        }

        bool IsPremiseLookupSelectable(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LookupItem s)
        {
            return (s.LookupType == "PREMISE" && s.IsActive) ||
                (s.LookupType == "PREMISE" && s.LookupId == _mSatabPersonServedItm.PremiseTypeId);
        }

        bool IsGpsReasonLookupSelectable(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LookupItem s)
        {
            // GPS reasons are checked against ReasonId, the same field that IsCurrentReasonLookup
            // reads.
            return (s.LookupType == "GPSREASON" && s.IsActive) ||
                (s.LookupType == "GPSREASON" && s.LookupId == _mSatabPersonServedItm.ReasonId);
        }

        bool IsCurrentReasonLookup(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LookupItem s)
        {
            // Reads ReasonId.Value, so the current person-served record must have a reason set. A
            // null ReasonId throws InvalidOperationException rather than returning false.
            return s.LookupId == _mSatabPersonServedItm.ReasonId.Value;
        }

        bool IsCurrentAttachmentDocumentType(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.DocumentTypeItem s)
        {
            // Finds the document type of the attachment the form currently holds. DocumentTypeId
            // must have a value, or .Value throws.
            return (s.DocumentTypeId == _mAttabCurrentAttachment.DocumentTypeId.Value);
            
        }

        bool IsOperatingState(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.StateItem s)
        {
            // Picks the state whose ID equals the work order's operating state, which requires
            // OperatingStateId to be set.
            return s.StateId == _mInstanceWorkOrder.OperatingStateId.Value;
        }

        bool IsWorkOrderCourt(RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirmSOA s)
        {
            // Matches law-firm entries by CourtId against the work order's court, which likewise
            // requires CourtId to be non-null.
            return s.CourtId == _mInstanceWorkOrder.CourtId.Value;
        }
    }
}
