// A stand-in for the company's Process Organizer server (not the real server): the MbSecurityClient operations
// (the company, called security client, with its profile and logo).
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>The caller's company as SecurityClientProfileItem (Logo as base64 bytes), or null when unknown.</summary>
        [Operation]
        public JObject GetSecurityClient()
        {
            RequireCompany();
            return Get(Tables.SecurityClients, CompanyId);
        }
    }
}
