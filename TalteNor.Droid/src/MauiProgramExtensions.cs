/*
 * Extension methods used by MauiProgram. ConfigureServices registers the Android implementations
 * of the app's interfaces as singletons, plus a WebView handler. LifeCycleEvents hooks activity
 * creation so the payment service gets the activity it calls into.
 */
using Android.OS;

using AndroidX.Activity;
using AndroidX.AppCompat.App;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.LifecycleEvents;

using Mopups.Hosting;

using TalteNor.Droid.Services;
using TalteNor.Interfaces;
using TalteNor.ViewModel.Interfaces;

using SolleVia.Mobile.Data;

namespace TalteNor.Droid;

public static class MauiProgramExtensions
{
    public static MauiAppBuilder ConfigureServices(this MauiAppBuilder mauiAppBuilder)
    {

        mauiAppBuilder.Services.AddSingleton<ILogging, LoggingService>();
        mauiAppBuilder.Services.AddSingleton<IPdfViewer, PdfViewerService>();
        mauiAppBuilder.Services.AddSingleton<IAlert, AlertService>();
        mauiAppBuilder.Services.AddSingleton<IKeyboardService, KeyboardService>();

            // Created through a factory; the instance has no activity until the OnCreate hook
            // below calls Init.
            mauiAppBuilder.Services.AddSingleton<IBrainTreePay>(o => new BraintreeService { });
            mauiAppBuilder.Services.AddSingleton<IWafService, WafService>();
            mauiAppBuilder.Services.AddSingleton<IRating, RatingService>();
            mauiAppBuilder.Services.AddSingleton<IDeviceHelper, DeviceHelperService>();
            mauiAppBuilder.Services.AddSingleton<IHelpInfo, HelpService>();
            // Beacons through AltBeacon's BeaconManager, which needs the application's context.
            mauiAppBuilder.Services.AddSingleton<IBeaconInformation>(o => new AndroidAltBeacons(MauiApplication.Current));
            // Every WebView is rendered by AutoSizingWebViewHandler instead of the default
            // handler.
            mauiAppBuilder.ConfigureMauiHandlers(handlers => handlers.AddHandler(typeof(Microsoft.Maui.Controls.WebView), typeof(AutoSizingWebViewHandler)));
        return mauiAppBuilder;
    }
    public static MauiAppBuilder LifeCycleEvents(this MauiAppBuilder mauiAppBuilder)
    {
        mauiAppBuilder.ConfigureLifecycleEvents(lifecycle =>
        {
            _ = lifecycle.AddAndroid(android =>
            {
                _ = android.OnCreate((q, b) =>
                {
                    // Init runs only when MainActivity is created and the payment service is
                    // registered. Each recreation of MainActivity calls Init again, which replaces
                    // the stored activity.
                    if (q is MainActivity && ServiceProvider.IsServiceRegistered<IBrainTreePay>())
                    {
                               ServiceProvider.GetService<IBrainTreePay>().Init(Platform.CurrentActivity);
                    }
                });
            });

        });


        return mauiAppBuilder;
    }   
}
