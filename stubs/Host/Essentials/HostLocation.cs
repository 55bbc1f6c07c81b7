// Stands in for Android's location services behind MAUI Essentials, which the plain net10.0 build
// of MAUI lacks. The device stands where the setting TALTENOR_LOCATION ("lat,lon") says, by default
// in Chicago (41.8781,-87.6298). There is no geocoder here (Android's needs its network service):
// an address finds no location and a location no placemark.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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

public sealed class HostGeocoding : IGeocoding
{
	public Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude)
	{
		HostLog.Device($"no geocoder: no placemark for {latitude.ToString(CultureInfo.InvariantCulture)},{longitude.ToString(CultureInfo.InvariantCulture)}");
		return Task.FromResult(Enumerable.Empty<Placemark>());
	}

	public Task<IEnumerable<Location>> GetLocationsAsync(string address)
	{
		HostLog.Device($"no geocoder: no location for \"{address}\"");
		return Task.FromResult(Enumerable.Empty<Location>());
	}
}
