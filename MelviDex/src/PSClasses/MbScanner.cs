namespace MelviDex.PSClasses
{
    /// <summary>
    /// The registration the TWAIN scanner library is given before it opens (TwainEnvironment
    /// .Register). The stand-in library needs no licence: the data is empty.
    /// </summary>
    public static class MbScanner
    {
        public const string RegData = "";
    }
}
