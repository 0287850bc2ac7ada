using System;
using System.Collections.Generic;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// The company (security client) the user signed in under.
    /// </summary>
    public class MbSecurityClient : MbBasePoConnection
    {
        public MbSecurityClient()
        {
        }

        public MbSecurityClient(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        /// <summary>The values stored under a key of a preference text (see <see cref="MbPreferences"/>).</summary>
        public static string[] GetPreference(string key, string preferences)
        {
            return MbPreferences.Get(key, preferences);
        }

        /// <summary>Sets the values of a key in a preference text; true when the text changed.</summary>
        public static bool UpdatePreference(string key, string[] values, ref string preferences)
        {
            return MbPreferences.Update(key, values, ref preferences);
        }

        public SecurityClientProfileItem GetSecurityClient()
        {
            return Call<SecurityClientProfileItem>(nameof(GetSecurityClient));
        }

        /// <summary>The two flags apply a changed penalty percentage or terms to the open invoices from effectiveDate on.</summary>
        public SaveStatusMaintenance Save(SecurityClientProfileItem securityClient, bool updateOpenInvoicesPenalty, bool updateOpenInvoicesTerms, DateTime? effectiveDate)
        {
            return Call<SaveStatusMaintenance>(nameof(Save), securityClient, updateOpenInvoicesPenalty, updateOpenInvoicesTerms, effectiveDate);
        }
    }
}
