// A stand-in for the company's Process Organizer server (not the real server): the sign-in and role service the
// membership and role providers ask (served on /auth and /roles), and the connection check.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>
        /// True when the user name and password (those of the request, or the two arguments when given) are a known
        /// user's; false for an unknown user or a wrong password, never an Error. A locked-out or unapproved user
        /// with the right password is valid here: the login screen tells them apart by GetUserComplete.
        /// </summary>
        [Operation(Anonymous = true)]
        public bool ValidateUser(string userName = null, string password = null)
        {
            var name = userName ?? UserName;
            var secret = userName != null ? password : Password;
            var member = FindMember(name);
            return member != null && member.Value<string>("Password") == secret;
        }

        /// <summary>
        /// The names of the roles the user holds: in the request's company when it names one, else in all the
        /// user's companies. An unknown user has none.
        /// </summary>
        [Operation(Anonymous = true)]
        public string[] GetRolesForUser(string userName = null)
        {
            var member = FindMember(userName ?? UserName);
            if (member == null) return new string[0];
            var userId = member.Value<string>("UserId");
            var companies = CompanyId > 0
                ? new[] { CompanyId }
                : Store.All(Tables.UserCompanies).Where(l => Is(l, "UserId", userId)).Select(l => l.Value<int>(Tables.CompanyProperty)).ToArray();
            return companies.SelectMany(c => RolesOfUser(userId, c)).Select(r => r.Value<string>("RoleName")).Distinct().ToArray();
        }

        [Operation(Anonymous = true)]
        public bool IsServerConnected()
        {
            return true;
        }

        /// <summary>Drops the server's cached sign-in of the caller: this server keeps none, so there is nothing to do.</summary>
        [Operation(Anonymous = true)]
        public bool ForceConnectionReset()
        {
            return true;
        }
    }
}
