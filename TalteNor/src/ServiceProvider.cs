#nullable enable
using Microsoft.Extensions.DependencyInjection;

namespace TalteNor;

public static class ServiceProvider 
{
    public static bool IsServiceRegistered<TService>()
    {
        return Current != null && Current.GetService<TService>() != null;
    }

    public static TService GetService<TService>()
    {
        return Current.GetService<TService>();
    }

    public static IServiceProvider? Current =>
#if WINDOWS10_0_17763_0_OR_GREATER
        MauiWinUIApplication.Current.Services;
#elif ANDROID
        MauiApplication.Current.Services;
#elif IOS || MACCATALYST
        MauiUIApplicationDelegate.Current.Services;
#else
        IPlatformApplication.Current!.Services;
#endif
}
