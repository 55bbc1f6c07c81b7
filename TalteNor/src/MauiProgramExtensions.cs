/*
 * Sets up app start-up by registering the App class, its services, view models and fonts with the
 * MAUI builder. UseSharedMauiApp chains the two registration methods and the font setup on one
 * builder. RegisterServices builds a few objects itself, not through the container, so that
 * several registrations share them: one NetworkService backs every network-using service, one
 * HttpDataSourceAsync backs both IDataSource and CheetahService, and one NavigationPage is used by
 * both NavigationService and App.NavPage. App.DataServiceUrl is read while the services are
 * registered, so the constructors receive the value it holds at that moment.
 */
using CommunityToolkit.Maui.ApplicationModel;
using Microsoft.Extensions.DependencyInjection;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Services;
using TalteNor.Services.TalteNor.Services;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor;

public static class MauiProgramExtensions
{
    /// <summary>
    /// The shared part of the app's start: the App, its services and view models, and the fonts
    /// the XAML names (files not shipped fall back to the platform font).
    /// </summary>
    public static MauiAppBuilder UseSharedMauiApp(this MauiAppBuilder builder)
    {
        builder.UseMauiApp<App>()
            .RegisterServices()
            .RegisterViewModels()
            .ConfigureFonts(fonts =>
            {
                // The second argument is the alias that XAML uses as FontFamily; the first is the
                // font file name.
                fonts.AddFont("GothamBook.otf", "GothamBook");
                fonts.AddFont("GothamBlack.otf", "GothamBlack");
                fonts.AddFont("GothamMedium.otf", "GothamMedium");
                fonts.AddFont("GothamUltra.otf", "GothamUltra");
            });
        return builder;
    }

    public static MauiAppBuilder RegisterServices(this MauiAppBuilder mauiAppBuilder)
    {
        // Created once, up front, so that INetworkConnection and the membership, authentication
        // and data services all resolve to this same object.
        var networkService = new NetworkService();
        var kountInformation = new KountInformation();

        // Built by the container the first time IPaypalTimer is requested, then reused.
        mauiAppBuilder.Services.AddSingleton<IPaypalTimer, PaypalService>();
        
        mauiAppBuilder.Services.AddSingleton<INetworkConnection>(o => networkService);

        // Built here instead of by the container so that the same instance is returned for
        // IDataSource and passed into CheetahService.
        HttpDataSourceAsync dataservice = new(App.DataServiceUrl, networkService);
        
        // The factory runs on first resolve, so the membership service is created lazily, but it
        // still gets the shared network service.
        mauiAppBuilder.Services.AddSingleton<IMembershipServiceAsync>(o =>  new MembershipServiceAsync(App.DataServiceUrl, networkService));
        // Unlike the membership service, this is built immediately and registered as a ready
        // instance.
        AuthenticationDataSourceAsync authService = new AuthenticationDataSourceAsync(App.DataServiceUrl, networkService);
        mauiAppBuilder.Services.AddSingleton<IAuthenticationServiceAsync>(authService);
        
        mauiAppBuilder.Services.AddSingleton<IDataSource>(o => dataservice);

        mauiAppBuilder.Services.AddSingleton<CheetahService>(o => new CheetahService(dataservice));
        
        mauiAppBuilder.Services.AddSingleton<IDialog, DialogService>();
        mauiAppBuilder.Services.AddSingleton<KountInformation>(o => kountInformation);
        // The helper starts with an empty DeliveryConfig until something assigns another one.
        mauiAppBuilder.Services.AddSingleton<DeliveryHelper>(q => new DeliveryHelper
        {
            DeliveryConfig = new DeliveryConfig()
        });
        // The configuration the helper holds now (DeliveryViewModel replaces it per store).
        mauiAppBuilder.Services.AddTransient<DeliveryConfig>(q => q.GetService<DeliveryHelper>().DeliveryConfig);
        
        // Registering Badge.Default behind IBadge lets callers ask the container for badge access
        // instead of using the static default.
        mauiAppBuilder.Services.AddSingleton<IBadge>(q => Badge.Default);

        // The same page object is handed to NavigationService and stored on App.NavPage, so the
        // app and the navigation service use one navigation stack.
        NavigationPage navPage = new NavigationPage();
        mauiAppBuilder.Services.AddSingleton<IMobileNavigation>(o => new NavigationService(navPage));
        App.NavPage = navPage;
        
        return mauiAppBuilder;
    }

    /// <summary>
    /// The screen models are singletons, so state such as the current order and user persists
    /// across page visits; the account and registration forms are made per page, so each opens on
    /// the user signed in then, or empty.
    /// </summary>
    public static MauiAppBuilder RegisterViewModels(this MauiAppBuilder mauiAppBuilder)
    {
        mauiAppBuilder.Services.AddTransient<AccountViewModel>();
        mauiAppBuilder.Services.AddSingleton<AuthenticationViewModel>();
        mauiAppBuilder.Services.AddSingleton<BaseItemViewModel>();
        mauiAppBuilder.Services.AddSingleton<CheckoutViewModel>();
        mauiAppBuilder.Services.AddSingleton<ComboViewModel>();
        mauiAppBuilder.Services.AddSingleton<DeliveryViewModel>();
        mauiAppBuilder.Services.AddSingleton<FavsViewModel>();
        mauiAppBuilder.Services.AddSingleton<HistoryViewModel>();
        mauiAppBuilder.Services.AddSingleton<HomeViewModel>();
        mauiAppBuilder.Services.AddSingleton<LocationViewModel>();
        mauiAppBuilder.Services.AddSingleton<MenuViewModel>();
        mauiAppBuilder.Services.AddSingleton<OrderViewModel>();
        mauiAppBuilder.Services.AddSingleton<ProductViewModel>();
        mauiAppBuilder.Services.AddSingleton<ReceiptViewModel>();
        mauiAppBuilder.Services.AddTransient<RegistrationViewModel>();
        mauiAppBuilder.Services.AddSingleton<SalesItemViewModel>();
        mauiAppBuilder.Services.AddSingleton<SettingsViewModel>();
        mauiAppBuilder.Services.AddSingleton<NotificationViewModel>();
        mauiAppBuilder.Services.AddSingleton<RewardsViewModel>();

        return mauiAppBuilder;
    }
}
