// A stand-in for the company's Process Organizer server (not the real server): the ProcessOrganizerErrorCode
// values it answers. They go out as the enum member's name, which the client's JSON reader turns into the enum
// whatever number it has; the API library's enum gives each of these names (with its aliases) one value.
namespace ProcessOrganizerServer
{
    public static class ErrorCodes
    {
        /// <summary>The save or change was done (alias of NoError, None, Ok, SaveSuccess...).</summary>
        public const string Success = "Success";

        /// <summary>The record changed since it was read: the DataVersion sent is stale (alias of ConcurrencyError,
        /// DataVersionError, SaveDataVersionError...).</summary>
        public const string Concurrency = "ConcurrencyError";

        /// <summary>The change was refused (no such record, wrong password...).</summary>
        public const string Fail = "Fail";
    }
}
