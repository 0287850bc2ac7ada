// Stand-in for the GMap.NET map providers FrmBingMapWF.cs names (GMap.NET.MapProviders).
// It does: give one shared instance of each provider and keep the Bing client key set on it.
// It does not: reach Bing or any other tile server; no tile is ever loaded.

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        public abstract string Name { get; }
    }

    public class BingMapProvider : GMapProvider
    {
        public static readonly BingMapProvider Instance = new BingMapProvider();

        protected BingMapProvider()
        {
        }

        public string ClientKey { get; set; }

        public override string Name
        {
            get { return "BingMap"; }
        }
    }

    public class BingHybridMapProvider : BingMapProvider
    {
        public new static readonly BingHybridMapProvider Instance = new BingHybridMapProvider();

        private BingHybridMapProvider()
        {
        }

        public override string Name
        {
            get { return "BingHybridMap"; }
        }
    }
}
