// Stands in for Android's storage behind MAUI Essentials, which the plain net10.0 build of MAUI
// lacks: Preferences (Android's shared preferences), SecureStorage (the Android keystore) and
// FileSystem (the app's cache and data folders). A phone keeps them from one start to the next: they
// live in the device's folder, which the setting TALTENOR_DEVICE_FOLDER names (by default
// taltenor-host/<package> under the machine's temporary folder), preferences and secure storage each
// in a file there (the secure storage's file is not encrypted: there is no keystore here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;

namespace TalteNor.Host.Essentials;

public static class HostStorage
{
	public const string Setting = "TALTENOR_DEVICE_FOLDER";

	/// <summary>The device's folder: the setting's, or one under the temporary folder.</summary>
	public static string DeviceFolder(string packageName)
	{
		var setting = Environment.GetEnvironmentVariable(Setting);
		var folder = string.IsNullOrWhiteSpace(setting) ? Path.Combine(Path.GetTempPath(), "taltenor-host", packageName) : setting;
		Directory.CreateDirectory(folder);
		return folder;
	}

	/// <summary>What a file of the device holds, or an empty store when it has none yet.</summary>
	public static T Load<T>(string file) where T : new() =>
		File.Exists(file) ? JsonSerializer.Deserialize<T>(File.ReadAllText(file)) ?? new T() : new T();

	public static void Save<T>(string file, T values) => File.WriteAllText(file, JsonSerializer.Serialize(values));
}

public sealed class HostPreferences : IPreferences
{
	// By shared name and key, each value as invariant text (a date and time as its round-trip form).
	readonly Dictionary<string, Dictionary<string, string>> stores;
	readonly string file;

	public HostPreferences(string file)
	{
		this.file = file;
		stores = HostStorage.Load<Dictionary<string, Dictionary<string, string>>>(file);
	}

	Dictionary<string, string> Store(string? sharedName)
	{
		var name = sharedName ?? "";
		if (!stores.TryGetValue(name, out var store))
			stores[name] = store = new Dictionary<string, string>();
		return store;
	}

	public bool ContainsKey(string key, string? sharedName = null)
	{
		lock (stores)
			return Store(sharedName).ContainsKey(key);
	}

	public void Remove(string key, string? sharedName = null)
	{
		lock (stores) {
			Store(sharedName).Remove(key);
			HostStorage.Save(file, stores);
		}
	}

	public void Clear(string? sharedName = null)
	{
		lock (stores) {
			Store(sharedName).Clear();
			HostStorage.Save(file, stores);
		}
	}

	public void Set<T>(string key, T value, string? sharedName = null)
	{
		lock (stores) {
			// As on Android, setting null removes the key.
			if (value is null)
				Store(sharedName).Remove(key);
			else
				Store(sharedName)[key] = value is DateTime time ? time.ToString("O", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture)!;
			HostStorage.Save(file, stores);
		}
	}

	public T Get<T>(string key, T defaultValue, string? sharedName = null)
	{
		string? value;
		lock (stores)
			if (!Store(sharedName).TryGetValue(key, out value))
				return defaultValue;
		var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
		if (type == typeof(DateTime))
			return (T)(object)DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
		return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}
}

public sealed class HostSecureStorage : ISecureStorage
{
	readonly Dictionary<string, string> values;
	readonly string file;

	public HostSecureStorage(string file)
	{
		this.file = file;
		values = HostStorage.Load<Dictionary<string, string>>(file);
	}

	public Task<string?> GetAsync(string key)
	{
		lock (values)
			return Task.FromResult(values.TryGetValue(key, out var v) ? v : null);
	}

	public Task SetAsync(string key, string value)
	{
		ArgumentNullException.ThrowIfNull(value);
		lock (values) {
			values[key] = value;
			HostStorage.Save(file, values);
		}
		return Task.CompletedTask;
	}

	public bool Remove(string key)
	{
		lock (values) {
			var removed = values.Remove(key);
			HostStorage.Save(file, values);
			return removed;
		}
	}

	public void RemoveAll()
	{
		lock (values) {
			values.Clear();
			HostStorage.Save(file, values);
		}
	}
}

public sealed class HostFileSystem : IFileSystem
{
	readonly string root;

	public HostFileSystem(string deviceFolder)
	{
		root = deviceFolder;
	}

	public string CacheDirectory => Folder("cache");

	public string AppDataDirectory => Folder("files");

	// The app ships no package files (Android's assets) to this host.
	public Task<Stream> OpenAppPackageFileAsync(string filename) =>
		Task.FromException<Stream>(new FileNotFoundException("The app has no package file of this name.", filename));

	public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(false);

	string Folder(string name)
	{
		var dir = Path.Combine(root, name);
		Directory.CreateDirectory(dir);
		return dir;
	}
}
