/*
 * Runs the work order and omni-box searches page by page, and exports from the same
 * WorkOrderSearchCriteria a search uses. It also lists e-mail rejects and the operators and fields
 * a search screen offers. Each method sends its own name through Call from MbBasePoConnection.
 */
using System;
using System.Collections.Generic;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// Work order and omni-box searches, the export and the e-mail rejects.
    /// </summary>
    public class MbSearch : MbBasePoConnection
    {
        public MbSearch()
        {
        }

        public MbSearch(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        public ExportFile ExportData(bool onlyDefaultPersonToServe, WorkOrderSearchCriteria criteria)
        {
            return Call<ExportFile>(nameof(ExportData), onlyDefaultPersonToServe, criteria);
        }

        /// <summary>
        /// The answer is typed as the MbSearchOperators helper, which pairs each SearchOperator
        /// with its display text.
        /// </summary>
        public List<MbSearchOperators> GetOperators()
        {
            return Call<List<MbSearchOperators>>(nameof(GetOperators));
        }

        public List<WOSearchField> GetSearchFields()
        {
            return Call<List<WOSearchField>>(nameof(GetSearchFields));
        }

        public EmailReject[] ListEmailRejects()
        {
            return Call<EmailReject[]>(nameof(ListEmailRejects));
        }

        public SearchOmniBoxResults SearchOmniBox(string searchText, int page)
        {
            return Call<SearchOmniBoxResults>(nameof(SearchOmniBox), searchText, page);
        }

        public WorkOrderSearchList SearchWorkOrder(WorkOrderSearchCriteria criteria, int page)
        {
            // The criteria type is the one ExportData takes, so the same criteria can also be
            // exported.
            return Call<WorkOrderSearchList>(nameof(SearchWorkOrder), criteria, page);
        }
    }
}
