// Stand-in for Plugin.Geolocator (namespaces Plugin.Geolocator and Plugin.Geolocator.Abstractions): the device
// position and reverse geocoding. The Android stand-in has no location provider and no geocoder, so
// geolocation is reported unavailable, a position request fails with PositionUnavailable and a reverse lookup
// finds no address.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position()
        {
        }

        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class Address
    {
        public string CountryCode { get; set; }
        public string Locality { get; set; }
        public string SubLocality { get; set; }
    }

    public enum GeolocationError
    {
        PositionUnavailable,
        Unauthorized
    }

    public class GeolocationException : Exception
    {
        public GeolocationException(GeolocationError error)
            : base("A geolocation error occured: " + error)
        {
            Error = error;
        }

        public GeolocationError Error { get; }
    }

    public interface IGeolocator
    {
        /// <summary>Desired accuracy in metres.</summary>
        double DesiredAccuracy { get; set; }

        bool IsGeolocationAvailable { get; }

        bool IsGeolocationEnabled { get; }

        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);

        Task<IEnumerable<Address>> GetAddressesForPositionAsync(Position position, string mapKey = null);
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        static readonly Lazy<IGeolocator> implementation = new Lazy<IGeolocator>(() => new GeolocatorImplementation());

        public static IGeolocator Current => implementation.Value;
    }

    public class GeolocatorImplementation : IGeolocator
    {
        public double DesiredAccuracy { get; set; } = 100;

        /// <summary>
        /// This is always false in this stub, unlike the plugin, which reports whether the device
        /// has a location provider.
        /// </summary>
        public bool IsGeolocationAvailable => false;

        public bool IsGeolocationEnabled => false;

        public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            if (timeout.HasValue && timeout.Value <= TimeSpan.Zero)
                throw new ArgumentOutOfRangeException(nameof(timeout), "Timeout must be positive");
            // Every request that passes the timeout check fails here, whereas the plugin asks the
            // device's location providers for a fix.
            return Task.FromException<Position>(new GeolocationException(GeolocationError.PositionUnavailable));
        }

        public Task<IEnumerable<Address>> GetAddressesForPositionAsync(Position position, string mapKey = null)
        {
            if (position == null)
                throw new ArgumentNullException(nameof(position));
            // This is always an empty list in this stub, whereas the plugin looks up addresses
            // with Android's Geocoder.
            return Task.FromResult<IEnumerable<Address>>(new List<Address>());
        }
    }
}
