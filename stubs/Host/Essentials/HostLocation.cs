// Stands in for Android's location services behind MAUI Essentials, which the plain net10.0 build
// of MAUI lacks. The device stands where the setting TALTENOR_LOCATION ("lat,lon") says, by default
// in Chicago (41.8781,-87.6298). Android's geocoder is a network service that can't be had here:
// HostGeocoding stands in for it with the places of a data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Devices.Sensors;

namespace TalteNor.Host.Essentials;

public sealed class HostGeolocation : IGeolocation
{
	public const string Setting = "TALTENOR_LOCATION";

	readonly double latitude;
	readonly double longitude;

	public HostGeolocation(string? setting)
	{
		(latitude, longitude) = (41.8781, -87.6298);
		if (string.IsNullOrWhiteSpace(setting))
			return;
		var parts = setting.Split(',');
		if (parts.Length != 2
			|| !double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
			|| !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var lon)
			|| lat is < -90 or > 90 || lon is < -180 or > 180)
			throw new FormatException($"{Setting} must be \"latitude,longitude\" in degrees, e.g. 41.8781,-87.6298; it is \"{setting}\".");
		(latitude, longitude) = (lat, lon);
	}

	public bool IsListeningForeground { get; private set; }

	public bool IsEnabled => true;

	public event EventHandler<GeolocationLocationChangedEventArgs>? LocationChanged;

	public event EventHandler<GeolocationListeningFailedEventArgs>? ListeningFailed
	{
		add { }
		remove { }
	}

	Location Here() => new(latitude, longitude) { Accuracy = 10, Timestamp = DateTimeOffset.UtcNow };

	public Task<Location?> GetLastKnownLocationAsync() => Task.FromResult<Location?>(Here());

	public Task<Location?> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken)
	{
		cancelToken.ThrowIfCancellationRequested();
		return Task.FromResult<Location?>(Here());
	}

	public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request)
	{
		if (IsListeningForeground)
			throw new InvalidOperationException("Already listening to location changes.");
		IsListeningForeground = true;
		// The device does not move: the one fix there is comes at once.
		LocationChanged?.Invoke(this, new GeolocationLocationChangedEventArgs(Here()));
		return Task.FromResult(true);
	}

	public void StopListeningForeground() => IsListeningForeground = false;
}

/// <summary>
/// The phone's geocoder, from the places in places.tsv beside the host: an address is found when it is
/// (or ends in) a known city, "city, state" or a ZIP code, case-insensitive; a location's placemark is the
/// nearest place within a few miles. Anything else finds nothing, as a geocoder does for what it does not know.
/// </summary>
public sealed class HostGeocoding : IGeocoding
{
	const double NearMiles = 5;

	readonly List<(string City, string State, string Zip, Location Location)> places;

	public HostGeocoding(string placesFile)
	{
		places = File.ReadLines(placesFile)
			.Where(l => l.Length > 0 && !l.StartsWith('#'))
			.Select(l => l.Split('\t'))
			.Select(f => (f[0], f[1], f[2], new Location(double.Parse(f[3], CultureInfo.InvariantCulture), double.Parse(f[4], CultureInfo.InvariantCulture))))
			.ToList();
	}

	public Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude)
	{
		var here = new Location(latitude, longitude);
		var (nearest, miles) = places.Select(p => (Place: p, Miles: Location.CalculateDistance(here, p.Location, DistanceUnits.Miles))).MinBy(p => p.Miles);
		if (miles > NearMiles) {
			HostLog.Device($"the geocoder knows no place near {latitude.ToString(CultureInfo.InvariantCulture)},{longitude.ToString(CultureInfo.InvariantCulture)}");
			return Task.FromResult(Enumerable.Empty<Placemark>());
		}
		return Task.FromResult<IEnumerable<Placemark>>(new[] { new Placemark {
			Location = here, Locality = nearest.City, AdminArea = nearest.State, PostalCode = nearest.Zip, CountryName = "United States", CountryCode = "US",
		} });
	}

	public Task<IEnumerable<Location>> GetLocationsAsync(string address)
	{
		var parts = address.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
		var zips = Regex.Matches(address, @"\b\d{5}\b").Select(m => m.Value).ToList();
		bool Named(string city, string state, int i) => parts[i].Equals(city, StringComparison.OrdinalIgnoreCase)
			&& (i == parts.Length - 1 || parts[i + 1].StartsWith(state, StringComparison.OrdinalIgnoreCase));
		var found = places.Where(p => zips.Contains(p.Zip)).ToList();
		if (found.Count == 0)
			found = places.Where(p => Enumerable.Range(0, parts.Length).Any(i => Named(p.City, p.State, i))).ToList();
		if (found.Count == 0)
			HostLog.Device($"the geocoder knows no place in \"{address}\"");
		return Task.FromResult(found.Select(p => new Location(p.Location.Latitude, p.Location.Longitude)));
	}
}
