// Stand-in for System.Deployment.Application.ApplicationDeployment (ClickOnce), built as an
// assembly named System.Deployment that the program references instead of the framework's,
// because Mono's System.Deployment holds no types.
// It does: report that the application is not network deployed, as every run here is, and give
// the deployment's version when one is asked for.
// It does not: install, update or check for updates; there is no ClickOnce on Mono.
// Members are those Program.cs, MbApplication.cs and FrmSecuritySelect.cs call.

using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private static ApplicationDeployment _currentDeployment;

        private ApplicationDeployment(Version currentVersion)
        {
            CurrentVersion = currentVersion;
        }

        /// <summary>
        ///     False: the program always runs from where it was copied, never as a ClickOnce install.
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>
        ///     Callers ask for it only when IsNetworkDeployed is true, which it never is here; asking
        ///     anyway throws, as ClickOnce does for a program that is not network deployed.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                if (!IsNetworkDeployed)
                {
                    throw new InvalidOperationException("Application identity is not set: the application is not network deployed.");
                }

                return _currentDeployment ?? (_currentDeployment = new ApplicationDeployment(new Version(0, 0, 0, 0)));
            }
        }

        public Version CurrentVersion { get; private set; }
    }
}
