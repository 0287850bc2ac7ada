using Xunit;

// The screens keep the signed-in user and the server's address in static state (MbApplication,
// the program's configuration), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
