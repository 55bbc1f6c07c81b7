// Stands in for Android's runtime permissions behind MAUI Essentials' Permissions, which the plain
// net10.0 build of MAUI lacks: the user of this device grants every permission the app asks for.
// Essentials has no hook to install permissions through (Permissions.CheckStatusAsync<T> makes a
// new T and asks it), so the host patches the four members of Permissions.BasePlatformPermission,
// which every platform permission inherits, with Harmony.
using System.Threading.Tasks;
using HarmonyLib;
using Microsoft.Maui.ApplicationModel;

namespace TalteNor.Host.Essentials;

public static class HostPermissions
{
	public static void Install()
	{
		var harmony = new Harmony("TalteNor.Host.Permissions");
		var platform = typeof(Permissions.BasePlatformPermission);
		harmony.Patch(platform.GetMethod(nameof(Permissions.BasePlatformPermission.CheckStatusAsync)),
			prefix: new HarmonyMethod(typeof(HostPermissions), nameof(Granted)));
		harmony.Patch(platform.GetMethod(nameof(Permissions.BasePlatformPermission.RequestAsync)),
			prefix: new HarmonyMethod(typeof(HostPermissions), nameof(Granted)));
		harmony.Patch(platform.GetMethod(nameof(Permissions.BasePlatformPermission.EnsureDeclared)),
			prefix: new HarmonyMethod(typeof(HostPermissions), nameof(Declared)));
		harmony.Patch(platform.GetMethod(nameof(Permissions.BasePlatformPermission.ShouldShowRationale)),
			prefix: new HarmonyMethod(typeof(HostPermissions), nameof(NoRationale)));
	}

	// A Harmony prefix that returns false skips the original method; __result is its result.
	static bool Granted(ref Task<PermissionStatus> __result)
	{
		__result = Task.FromResult(PermissionStatus.Granted);
		return false;
	}

	static bool Declared() => false;

	static bool NoRationale(ref bool __result)
	{
		__result = false;
		return false;
	}
}
