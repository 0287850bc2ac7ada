// Stand-in for System.Web.ClientServices.Providers.ClientRoleProvider (System.Web.Extensions),
// whose Mono build throws NotImplementedException.
// It does: take ServiceUri from the provider's configuration entry (attribute serviceUri) or from
// the program, and answer GetRolesForUser by asking the server's role service (operation
// "GetRolesForUser", with the credentials last accepted by
// ClientFormsAuthenticationMembershipProvider.ValidateUser); IsUserInRole is built on it.
// It does not: manage roles (create, delete, add users...): those members throw
// NotSupportedException. No role cache and no offline answers.

using System.Collections.Specialized;
using System.Linq;
using System.Web.Security;
using Newtonsoft.Json.Linq;

namespace System.Web.ClientServices.Providers
{
    public class ClientRoleProvider : RoleProvider
    {
        public string ServiceUri { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = "ClientRoleProvider";
            }

            if (config != null)
            {
                var serviceUri = config["serviceUri"];
                if (!string.IsNullOrEmpty(serviceUri))
                {
                    ServiceUri = serviceUri;
                }

                config.Remove("serviceUri");
                config.Remove("cacheTimeout");
            }

            base.Initialize(name, config);
        }

        public override string[] GetRolesForUser(string username)
        {
            var result = SignInServiceClient.Send(ServiceUri, "GetRolesForUser",
                SignInServiceClient.SignedInUserName ?? username, SignInServiceClient.SignedInPassword, username);
            if (result == null || result.Type != JTokenType.Array)
            {
                return new string[0];
            }

            return result.Select(s => (string) s).ToArray();
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            return GetRolesForUser(username).Any(s => string.Equals(s, roleName, StringComparison.OrdinalIgnoreCase));
        }

        public override string ApplicationName
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            throw new NotSupportedException();
        }

        public override void CreateRole(string roleName)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            throw new NotSupportedException();
        }

        public override string[] FindUsersInRole(string roleName, string usernameToMatch)
        {
            throw new NotSupportedException();
        }

        public override string[] GetAllRoles()
        {
            throw new NotSupportedException();
        }

        public override string[] GetUsersInRole(string roleName)
        {
            throw new NotSupportedException();
        }

        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            throw new NotSupportedException();
        }

        public override bool RoleExists(string roleName)
        {
            throw new NotSupportedException();
        }
    }
}
