// Stands in for the Android build of MAUI Essentials: installs the host's implementations of the
// Essentials the app uses, through the library's own internal default-setting hooks
// (Preferences.SetDefault, DeviceInfo.SetCurrent, MainThread.SetCustomImplementation, ...), as the
// platform build has them built in. Permissions has no such hook (HostPermissions).
using System;
using System.IO;
using System.Reflection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace TalteNor.Host.Essentials;

public static class HostEssentials
{
	/// <summary>
	/// Installs the dispatcher (the calling thread becomes the UI thread) and the Essentials.
	/// Call before the MauiApp is built.
	/// </summary>
	public static HostDispatcher Install()
	{
		var dispatcher = new HostDispatcher();
		DispatcherProvider.SetCurrent(new HostDispatcherProvider(dispatcher));
		Hook(typeof(MainThread), "SetCustomImplementation",
			new Func<bool>(() => dispatcher.IsUiThread), new Action<Action>(a => dispatcher.Dispatch(a)));

		HostDevice.SetLocale(Environment.GetEnvironmentVariable(HostDevice.TimeZoneSetting));
		var appInfo = new HostAppInfo();
		Hook(typeof(AppInfo), "SetCurrent", appInfo);
		Hook(typeof(DeviceInfo), "SetCurrent", new HostDeviceInfo());
		Hook(typeof(DeviceDisplay), "SetCurrent", new HostDeviceDisplay());
		Hook(typeof(Connectivity), "SetCurrent", new HostConnectivity());
		var folder = HostStorage.DeviceFolder(appInfo.PackageName);
		Hook(typeof(Preferences), "SetDefault", new HostPreferences(Path.Combine(folder, "preferences.json")));
		Hook(typeof(SecureStorage), "SetDefault", new HostSecureStorage(Path.Combine(folder, "secure-storage.json")));
		Hook(typeof(FileSystem), "SetCurrent", new HostFileSystem(folder));
		Hook(typeof(Geolocation), "SetDefault", new HostGeolocation(Environment.GetEnvironmentVariable(HostGeolocation.Setting)));
		Hook(typeof(Geocoding), "SetCurrent", new HostGeocoding(Path.Combine(AppContext.BaseDirectory, "places.tsv")));
		Hook(typeof(Launcher), "SetDefault", new HostLauncher());
		Hook(typeof(PhoneDialer), "SetDefault", new HostPhoneDialer());
		Hook(typeof(Email), "SetDefault", new HostEmail());
		HostPermissions.Install();
		// Not an Essential, but a platform service of the same kind: named font sizes.
		HostFontNamedSizes.Install();
		return dispatcher;
	}

	static void Hook(Type type, string name, params object[] args)
	{
		var method = type.GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
			?? throw new MissingMethodException(type.FullName, name);
		method.Invoke(null, args);
	}
}
