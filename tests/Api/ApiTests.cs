/*
 * Calls the API classes directly against a fresh TestServer, as the screens would, checking
 * listing, optimistic concurrency, loss of the server and sign-in refusal. RalsaRex is used for
 * reads and the connection check, and MbMaintenance for saves. Both are built from a user name, a
 * password, a number and the server's URI.
 */
using System;
using System.Linq;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Api
{
    /// <summary>The API library as the screens call it, against the server stand-in.</summary>
    public class ApiTests
    {
        [Fact]
        public void ListsTheServersRecords()
        {
            using (var server = new TestServer())
            {
                var states = new RalsaRex("admin", "admin123", 1, server.ApiUri).ListStates();

                // The seeded list holds 51 states, and Texas is among them and active.
                Assert.Equal(51, states.Count);
                Assert.Contains(states, s => s.StateAbbr == "TX" && s.IsActive);
            }
        }

        [Fact]
        public void SavingAStaleVersionAnswersTheConcurrencyCode()
        {
            using (var server = new TestServer())
            {
                var lookup = new RalsaRex("admin", "admin123", 1, server.ApiUri);
                var maintenance = new MbMaintenance("admin", "admin123", 1, server.ApiUri);
                var texasId = lookup.ListStates().Single(s => s.StateAbbr == "TX").StateId;
                var mine = lookup.GetState(texasId);
                // Both copies are read before either is saved, so they carry the same data
                // version.
                var theirs = lookup.GetState(texasId);

                theirs.StateName = "Texas (theirs)";
                // SaveState takes the record by ref. The first save succeeds and moves the stored
                // version on, which leaves the other copy stale.
                Assert.Equal(ProcessOrganizerErrorCode.Success, maintenance.SaveState(ref theirs));
                mine.StateName = "Texas (mine)";
                Assert.Equal(ProcessOrganizerErrorCode.ConcurrencyError, maintenance.SaveState(ref mine));

                Assert.Equal("Texas (theirs)", lookup.GetState(texasId).StateName);
            }
        }

        [Fact]
        public void AStoppedServerIsNotConnectedAndItsCallsFail()
        {
            // There is no using block here because the server is disposed partway through the
            // test.
            var server = new TestServer();
            var lookup = new RalsaRex("admin", "admin123", 1, server.ApiUri);
            Assert.True(RalsaRex.IsServerConnected(server.ApiUri));

            server.Dispose();

            Assert.False(RalsaRex.IsServerConnected(server.ApiUri));
            // The client object created while the server was up still fails once the server is
            // gone; any exception type is accepted.
            Assert.ThrowsAny<Exception>(() => lookup.ListStates());
        }

        [Fact]
        public void AWrongPasswordIsRefusedByTheServer()
        {
            using (var server = new TestServer())
            {
                // Any exception counts as the refusal, and its type is not checked.
                Assert.ThrowsAny<Exception>(() => new RalsaRex("admin", "wrong", 1, server.ApiUri).ListStates());
            }
        }
    }
}
