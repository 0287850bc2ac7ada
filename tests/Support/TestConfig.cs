/*
 * Rewrites the four server addresses in the test run's configuration file to paths under the test
 * server's base address, saves only the changed values and reloads the appSettings section. It
 * then hands the new sign-in and role addresses to the client membership and role providers.
 */
using System;
using System.Configuration;
using System.Web.ClientServices.Providers;
using System.Web.Security;
using MelviDex.PSClasses;

namespace RenneTro.ProcessOrganizer.Tests.Support
{
    /// <summary>
    /// Points the program's configuration (read by MbGlobals) and the sign-in providers at a test
    /// server, as App.config and Program.cs do for the real one.
    /// </summary>
    public static class TestConfig
    {
        private static string _pointedAt;

        public static void PointAt(TestServer server)
        {
            // A second call for the same base address returns at once; a different address
            // rewrites everything.
            if (_pointedAt == server.BaseUri) return;
            _pointedAt = server.BaseUri;
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            var settings = config.AppSettings.Settings;
            settings["Mbserveruri"].Value = server.BaseUri + "api";
            settings["Mbauthserveruri"].Value = server.BaseUri + "auth";
            settings["Mbroleserveruri"].Value = server.BaseUri + "roles";
            settings["Mbversionurl"].Value = server.BaseUri + "version";
            config.Save(ConfigurationSaveMode.Modified);
            // Without the refresh ConfigurationManager keeps its cached values, and the providers
            // below would get the old addresses through MbGlobals.
            ConfigurationManager.RefreshSection("appSettings");

            ((ClientFormsAuthenticationMembershipProvider)Membership.Provider).ServiceUri = MbGlobals.Mbauthserveruri;
            ((ClientRoleProvider)Roles.Provider).ServiceUri = MbGlobals.Mbroleserveruri;
        }
    }
}
