// Stand-in for FFImageLoading.Helpers.ServiceHelper (FFImageLoading.Maui package, not served here):
// looks a service up in the running MAUI app's services; default when there is none.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;

namespace FFImageLoading.Helpers;

public static class ServiceHelper
{
    public static T? GetService<T>() where T : class =>
        IPlatformApplication.Current?.Services?.GetService<T>();
}
