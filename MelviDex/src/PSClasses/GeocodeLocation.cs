namespace MelviDex.PSClasses
{
    /// <summary>A place on the map in degrees (WGS 84).</summary>
    public class GeocodeLocation
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
