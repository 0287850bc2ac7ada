// Stand-in for System.Web.ClientServices.Providers.ClientFormsAuthenticationMembershipProvider
// (System.Web.Extensions), whose Mono build throws NotImplementedException.
// It does: take ServiceUri from the provider's configuration entry (attribute serviceUri) or from
// the program, and answer ValidateUser by asking the server's sign-in service (operation
// "ValidateUser"); the credentials it accepts are kept for ClientRoleProvider.
// It does not: any other membership work (creating users, passwords, user lists): those members
// throw NotSupportedException. No offline sign-in, no cookies, no credential provider.

using System.Collections.Specialized;
using System.Web.Security;
using Newtonsoft.Json.Linq;

namespace System.Web.ClientServices.Providers
{
    public class ClientFormsAuthenticationMembershipProvider : MembershipProvider
    {
        public string ServiceUri { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = "ClientAuthenticationMembershipProvider";
            }

            if (config != null)
            {
                var serviceUri = config["serviceUri"];
                if (!string.IsNullOrEmpty(serviceUri))
                {
                    ServiceUri = serviceUri;
                }

                config.Remove("serviceUri");
            }

            base.Initialize(name, config);
        }

        public override bool ValidateUser(string username, string password)
        {
            var result = SignInServiceClient.Send(ServiceUri, "ValidateUser", username, password);
            var isValid = result != null && result.Type == JTokenType.Boolean && (bool) result;
            // On success this stub only keeps the name and password and leaves
            // Thread.CurrentPrincipal as it was, unlike the framework's provider, which sets it to
            // a ClientRolePrincipal for the signed-in user.
            if (isValid)
            {
                SignInServiceClient.SignedInUserName = username;
                SignInServiceClient.SignedInPassword = password;
            }

            return isValid;
        }

        public override string ApplicationName
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override bool EnablePasswordReset => throw new NotSupportedException();

        public override bool EnablePasswordRetrieval => throw new NotSupportedException();

        public override int MaxInvalidPasswordAttempts => throw new NotSupportedException();

        public override int MinRequiredNonAlphanumericCharacters => throw new NotSupportedException();

        public override int MinRequiredPasswordLength => throw new NotSupportedException();

        public override int PasswordAttemptWindow => throw new NotSupportedException();

        public override MembershipPasswordFormat PasswordFormat => throw new NotSupportedException();

        public override string PasswordStrengthRegularExpression => throw new NotSupportedException();

        public override bool RequiresQuestionAndAnswer => throw new NotSupportedException();

        public override bool RequiresUniqueEmail => throw new NotSupportedException();

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            throw new NotSupportedException();
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password,
            string newPasswordQuestion, string newPasswordAnswer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser CreateUser(string username, string password, string email,
            string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey,
            out MembershipCreateStatus status)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize,
            out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize,
            out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override int GetNumberOfUsersOnline()
        {
            throw new NotSupportedException();
        }

        public override string GetPassword(string username, string answer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            throw new NotSupportedException();
        }

        public override string GetUserNameByEmail(string email)
        {
            throw new NotSupportedException();
        }

        public override string ResetPassword(string username, string answer)
        {
            throw new NotSupportedException();
        }

        public override bool UnlockUser(string userName)
        {
            throw new NotSupportedException();
        }

        public override void UpdateUser(MembershipUser user)
        {
            throw new NotSupportedException();
        }
    }
}
