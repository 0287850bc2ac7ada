using System;
using System.Collections.Generic;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// Reports rendered by the server.
    /// </summary>
    public class MbReportManager : MbBasePoConnection
    {
        public MbReportManager()
        {
        }

        public MbReportManager(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        /// <summary>
        /// Runs "GenerateReport" (arguments [runConfiguration]) on a worker thread and raises
        /// <paramref name="completed"/> with the report, on the caller's synchronization context
        /// (the screen's thread) when there is one.
        /// </summary>
        public void GenerateReport(MBReportRunConfiguration runConfiguration, EventHandler<RunReportCompletedEventArgs> completed)
        {
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.ThreadPool.QueueUserWorkItem(_ =>
            {
                MBReportStatus result = null;
                Exception error = null;
                try
                {
                    result = Call<MBReportStatus>(nameof(GenerateReport), runConfiguration);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                var args = new RunReportCompletedEventArgs(result, error, false, null);
                if (completed == null) return;
                if (context != null) context.Post(state => completed(this, args), null);
                else completed(this, args);
            });
        }

        /// <summary>The field sheet of the chosen work orders, as a PDF.</summary>
        public MBReportStatus GetProcessServerWork(int processServerId, int[] workOrderIds)
        {
            return Call<MBReportStatus>(nameof(GetProcessServerWork), processServerId, workOrderIds);
        }

        public MBFormatTypes[] GetReportExportTypes(int reportId)
        {
            return Call<MBFormatTypes[]>(nameof(GetReportExportTypes), reportId);
        }

        public List<ServerFieldItem> GetServerWorkList(int processServerId)
        {
            return Call<List<ServerFieldItem>>(nameof(GetServerWorkList), processServerId);
        }
    }
}
