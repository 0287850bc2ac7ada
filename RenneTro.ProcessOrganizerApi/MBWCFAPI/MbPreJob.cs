/*
 * Lists pre-jobs by optional filters, turns one into a work order, or sets its active flag. Each
 * method sends its own name and arguments through Call from MbBasePoConnection, and the class
 * keeps no fields of its own.
 */
using System;
using System.Collections.Generic;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// Pre-jobs (orders sent in by clients) waiting to become work orders.
    /// </summary>
    public class MbPreJob : MbBasePoConnection
    {
        public MbPreJob()
        {
        }

        public MbPreJob(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        public List<PreJobItem> ListPreJobs(DateTime? preJobDate, int? clientId, int? preJobId, string firmNumber, string caseNumber, string defendant, string address)
        {
            // The seven filters go in this fixed order, and null dates, ids and strings are passed
            // along as null.
            return Call<List<PreJobItem>>(nameof(ListPreJobs), preJobDate, clientId, preJobId, firmNumber, caseNumber, defendant, address);
        }

        /// <summary>PrimaryUniqueId of the answer is the new work order's id.</summary>
        public SaveStatusMaintenance SavePreJobAsWorkOrder(int preJobId)
        {
            return Call<SaveStatusMaintenance>(nameof(SavePreJobAsWorkOrder), preJobId);
        }

        public SaveStatusMaintenance UpdateActiveFlagAndProcessPreJob(int preJobId, bool isActive, byte[] dataVersion)
        {
            // dataVersion is not sent as raw bytes: DataVersionConverter.ToToken turns it into the
            // token the call carries.
            return Call<SaveStatusMaintenance>(nameof(UpdateActiveFlagAndProcessPreJob), preJobId, isActive, DataVersionConverter.ToToken(dataVersion));
        }
    }
}
