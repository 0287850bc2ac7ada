/*
 * Tests MbGeocodeUtility's handling of WKT points: a point parses into a location and formats back
 * into the same text, and anything else parses to null.
 */
using MelviDex.PSClasses;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.PSClasses
{
    public class MbGeocodeUtilityTests
    {
        [Fact]
        public void AWktPointReadsLongitudeFirstAndWritesBackTheSame()
        {
            // The input has spaces around it, and its X value is the longitude and its Y value the
            // latitude.
            var location = MbGeocodeUtility.DecodeWktPoint(" POINT (-97.7431 30.2672) ");

            Assert.Equal(30.2672, location.Latitude);
            Assert.Equal(-97.7431, location.Longitude);
            // The formatted text has no padding, so the spaces were dropped when parsing.
            Assert.Equal("POINT (-97.7431 30.2672)", MbGeocodeUtility.GeocodePointStr(location));
        }

        [Fact]
        public void TextThatIsNotAPointReadsAsNoLocation()
        {
            // Null input, a non-point geometry and a non-numeric coordinate each give null rather
            // than an exception.
            Assert.Null(MbGeocodeUtility.DecodeWktPoint(null));
            Assert.Null(MbGeocodeUtility.DecodeWktPoint("LINESTRING (1 2, 3 4)"));
            Assert.Null(MbGeocodeUtility.DecodeWktPoint("POINT (-97.7 north)"));
        }
    }
}
