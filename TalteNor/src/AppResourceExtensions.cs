namespace TalteNor;

/// <summary>
/// Reads the application's resources (the app-wide styles of SharedObjects) by key.
/// </summary>
public static class AppResourceExtensions
{
    /// <summary>
    /// The resource under key as a T; default when there is no application or no such key.
    /// </summary>
    public static T GetResource<T>(string key)
    {
        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) && value is T resource
            ? resource
            : default;
    }
}
