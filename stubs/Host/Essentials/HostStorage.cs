// Stands in for Android's storage behind MAUI Essentials, which the plain net10.0 build of MAUI
// lacks: Preferences (Android's shared preferences), SecureStorage (the Android keystore) and
// FileSystem (the app's cache and data folders). The device is new at each start: preferences and
// secure storage live in memory for the run; the folders are under the machine's temporary folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;

namespace TalteNor.Host.Essentials;

public sealed class HostPreferences : IPreferences
{
	readonly Dictionary<string, Dictionary<string, object?>> stores = new();

	Dictionary<string, object?> Store(string? sharedName)
	{
		var name = sharedName ?? "";
		if (!stores.TryGetValue(name, out var store))
			stores[name] = store = new Dictionary<string, object?>();
		return store;
	}

	public bool ContainsKey(string key, string? sharedName = null)
	{
		lock (stores)
			return Store(sharedName).ContainsKey(key);
	}

	public void Remove(string key, string? sharedName = null)
	{
		lock (stores)
			Store(sharedName).Remove(key);
	}

	public void Clear(string? sharedName = null)
	{
		lock (stores)
			Store(sharedName).Clear();
	}

	public void Set<T>(string key, T value, string? sharedName = null)
	{
		lock (stores) {
			// As on Android, setting null removes the key.
			if (value is null)
				Store(sharedName).Remove(key);
			else
				Store(sharedName)[key] = value;
		}
	}

	public T Get<T>(string key, T defaultValue, string? sharedName = null)
	{
		object? value;
		lock (stores)
			if (!Store(sharedName).TryGetValue(key, out value) || value is null)
				return defaultValue;
		if (value is T typed)
			return typed;
		return (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), CultureInfo.InvariantCulture);
	}
}

public sealed class HostSecureStorage : ISecureStorage
{
	readonly Dictionary<string, string> values = new();

	public Task<string?> GetAsync(string key)
	{
		lock (values)
			return Task.FromResult(values.TryGetValue(key, out var v) ? v : null);
	}

	public Task SetAsync(string key, string value)
	{
		ArgumentNullException.ThrowIfNull(value);
		lock (values)
			values[key] = value;
		return Task.CompletedTask;
	}

	public bool Remove(string key)
	{
		lock (values)
			return values.Remove(key);
	}

	public void RemoveAll()
	{
		lock (values)
			values.Clear();
	}
}

public sealed class HostFileSystem : IFileSystem
{
	readonly string root;

	public HostFileSystem(string packageName)
	{
		root = Path.Combine(Path.GetTempPath(), "taltenor-host", packageName);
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
