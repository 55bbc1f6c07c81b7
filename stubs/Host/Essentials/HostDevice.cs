// Stands in for what Android tells MAUI Essentials about the device and the app, which the plain
// net10.0 build of MAUI lacks: DeviceInfo (an Android phone: this host), AppInfo (the app's package
// and version, as the Android stand-in's package manager has them), DeviceDisplay (a phone-sized
// screen) and Connectivity (this machine is online); and the phone's locale (en-US) and time zone
// (the setting TALTENOR_TIME_ZONE, by default America/Chicago, where the default location is).
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content.PM;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;

namespace TalteNor.Host.Essentials;

public static class HostDevice
{
	public const string TimeZoneSetting = "TALTENOR_TIME_ZONE";

	/// <summary>
	/// The device's language and region, and its clock's time zone (an IANA name): the whole
	/// process runs in them, as the app on a phone does.
	/// </summary>
	public static void SetLocale(string? timeZone)
	{
		var zone = string.IsNullOrWhiteSpace(timeZone) ? "America/Chicago" : timeZone.Trim();
		if (!TimeZoneInfo.TryFindSystemTimeZoneById(zone, out _))
			throw new FormatException($"{TimeZoneSetting} must name a time zone, e.g. America/Chicago; it is \"{timeZone}\".");
		// .NET reads the local zone from TZ, once.
		Environment.SetEnvironmentVariable("TZ", zone);
		TimeZoneInfo.ClearCachedData();
		var culture = CultureInfo.GetCultureInfo("en-US");
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
		CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
	}
}

public sealed class HostDeviceInfo : IDeviceInfo
{
	public string Model => "TalteNor host";
	public string Manufacturer => "TalteNor";
	public string Name => Environment.MachineName;
	public string VersionString => "14";
	public Version Version => new(14, 0);
	public DevicePlatform Platform => DevicePlatform.Android;
	public DeviceIdiom Idiom => DeviceIdiom.Phone;
	public DeviceType DeviceType => DeviceType.Virtual;
}

public sealed class HostAppInfo : IAppInfo
{
	public string PackageName => PackageManager.AppPackageName;
	public string Name => "TalteNor";
	public string VersionString => PackageManager.AppVersionName ?? "1.0.0";
	public Version Version => Version.TryParse(VersionString, out var v) ? v : new Version(1, 0);
	public string BuildString => Version.Build < 0 ? "0" : Version.Build.ToString();
	public AppTheme RequestedTheme => AppTheme.Light;
	public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
	public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;

	public void ShowSettingsUI() => HostLog.Device("would open the app's settings screen");
}

public sealed class HostDeviceDisplay : IDeviceDisplay
{
	bool keepScreenOn;

	public bool KeepScreenOn
	{
		get => keepScreenOn;
		set => keepScreenOn = value;
	}

	// A common phone screen: 1080 x 2400 pixels at density 2.625 (about 411 x 914 points).
	public DisplayInfo MainDisplayInfo =>
		new(1080, 2400, 2.625, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);

	public event EventHandler<DisplayInfoChangedEventArgs>? MainDisplayInfoChanged
	{
		add { }
		remove { }
	}
}

public sealed class HostConnectivity : IConnectivity
{
	public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
	public NetworkAccess NetworkAccess => NetworkAccess.Internet;

	public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged
	{
		add { }
		remove { }
	}
}
