/*
 * Computes great-circle distances between coordinates, first in statute miles and then scaled by a
 * unit factor. UnitOfLength holds fixed multipliers from miles, and GPSLocation carries a position
 * plus accuracy, source, altitude and time zone values.
 */
using System;
using Jalvevan.Server.Config.Generated;
using System.Globalization;

namespace Jalvevan.Store.DataModel {
    /// <summary>
    /// Each instance is a multiplier that converts statute miles into its unit; the private
    /// constructor limits the set to these three.
    /// </summary>
    public class UnitOfLength
    {
	    /// <summary>
	    /// One statute mile is 1.609344 km.
	    /// </summary>
	    public static UnitOfLength Kilometers = new UnitOfLength(1.609344);
	    public static UnitOfLength NauticalMiles = new UnitOfLength(0.8684);
	    public static UnitOfLength Miles = new UnitOfLength(1);

	    private readonly double _fromMilesFactor;

	    private UnitOfLength(double fromMilesFactor)
	    {
		    _fromMilesFactor = fromMilesFactor;
	    }

	    public double ConvertFromMiles(double input)
	    {
		    return input*_fromMilesFactor;
	    }
    }

    public class GPSLocation {
        public double latitude { get; set; }

        public double longitude { get; set; }

        public double accuracy { get; set; }

        public int locationSrc { get; set; }

        public double altitude { get; set; }

        public string timezone_id { get; set; }

        public int timezone_offset { get; set; }

        /** Convert a server settings entry into a Location object */
        public static GPSLocation FromServer(settingsServersServer server) {
            // Only latitude and longitude are filled; the invariant culture makes "52.5" parse the
            // same under every locale, and the other fields stay at their defaults.
            return new GPSLocation() {
                latitude = double.Parse(server.lat, CultureInfo.InvariantCulture),
                longitude = double.Parse(server.lon, CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Measures from this location and returns statute miles.
        /// </summary>
        public double DistanceTo(GPSLocation targetCoordinates)
        {
	        return DistanceTo(this, targetCoordinates, UnitOfLength.Miles);
        }

        /// <summary>
        /// Uses the spherical law of cosines. The three-argument form reads only its arguments and
        /// never this instance.
        /// </summary>
        public double DistanceTo(GPSLocation baseCoordinates, GPSLocation targetCoordinates, UnitOfLength unitOfLength)
        {
	        // Converts degrees to radians, as Math.Sin and Math.Cos expect.
	        var baseRad = Math.PI * baseCoordinates.latitude / 180;
	        var targetRad = Math.PI * targetCoordinates.latitude / 180;
	        var theta = baseCoordinates.longitude - targetCoordinates.longitude;
	        var thetaRad = Math.PI * theta / 180;

	        double dist =
		        Math.Sin(baseRad) * Math.Sin(targetRad) + Math.Cos(baseRad) *
		        Math.Cos(targetRad) * Math.Cos(thetaRad);
	        // Rounding can push dist a little past 1 for identical points, where Acos would return
	        // NaN, so it is capped at 1.
	        dist = Math.Acos(Math.Min(dist, 1));

	        // Turns the central angle from radians back into degrees.
	        dist = dist * 180 / Math.PI;
	        // One degree of arc is 60 nautical miles, and each nautical mile is 1.1515 statute
	        // miles. For example, one degree along the equator gives 69.09 miles, or about 111.19
	        // km.
	        dist = dist * 60 * 1.1515;

	        return unitOfLength.ConvertFromMiles(dist);
        }
    }

    
}
