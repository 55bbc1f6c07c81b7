/*
 * A home-screen tile shows loyalty rewards state and handles the taps on it. The constructor loads
 * the XAML and registers with the weak-reference messenger. It binds the tile's own properties and
 * the points tracker, then seeds User and LoyaltyEnabled from the authentication view model. Later
 * LoginLoyaltyChangedMessage deliveries refresh those same two properties through Receive. Taps go
 * three ways: ProcessClick raises NewsAndOffersPressed only while loyalty is enabled, another tap
 * runs the sign-up command, and a third opens a web page. Dispose removes the messenger
 * registration.
 */
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls.LoyaltyControls;

public partial class RewardsHomePageTile : ContentView, IRecipient<LoginLoyaltyChangedMessage>, IDisposable
{
    /// <summary>
    /// Defaults to false, so ProcessClick ignores taps until GetUser or a received message sets it
    /// to true.
    /// </summary>
    public static readonly BindableProperty LoyaltyEnabledProperty =
        BindableProperty.Create(nameof(LoyaltyEnabled), typeof(bool), typeof(RewardsHomePageTile), false,
            BindingMode.OneWay);

    public static readonly BindableProperty UserProperty = BindableProperty.Create(nameof(User),
        typeof(TalteNorUser), typeof(RewardsHomePageTile), null, BindingMode.OneWay);


    public static readonly BindableProperty ItemProperty = BindableProperty.Create(nameof(Item),
        typeof(WebHomeScreenItem), typeof(RewardsHomePageTile), null, BindingMode.OneWay);

    public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(nameof(ImageUrl), typeof(string),
        typeof(RewardsHomePageTile), "", BindingMode.OneWay);

    private readonly TapGestureRecognizer _t = new();

    public RewardsHomePageTile()
    {
        try
        {
            // Must run first, because controlHolder and ctrlPointsTracker are created by the XAML
            // and are used below.
            InitializeComponent();

            // From here Receive runs for each LoginLoyaltyChangedMessage until Dispose unregisters
            // this instance.
            WeakReferenceMessenger.Default.Register(this);

            // The container binds to the tile itself, so the XAML can read LoyaltyEnabled, User,
            // Item and ImageUrl, while the points tracker binds to the resolved view model.
            controlHolder.BindingContext = this;
            RewardsViewModel = ServiceProvider.GetService<RewardsViewModel>();
            ctrlPointsTracker.BindingContext = RewardsViewModel;
            GetUser();
        }
        catch (Exception ex)
        {
            // Any failure above is shown in a dialog instead of being thrown, so construction
            // still completes and RewardsViewModel may be left null.
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    public RewardsViewModel RewardsViewModel { get; private set; }

    public event EventHandler<WebHomeScreenItem> NewsAndOffersPressed;

    public bool LoyaltyEnabled
    {
        get => (bool)GetValue(LoyaltyEnabledProperty);
        set => SetValue(LoyaltyEnabledProperty, value);
    }

    public TalteNorUser User
    {
        get => (TalteNorUser)GetValue(UserProperty);
        set => SetValue(UserProperty, value);
    }

    public WebHomeScreenItem Item
    {
        get => (WebHomeScreenItem)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }

    public string ImageUrl
    {
        get => (string)GetValue(ImageUrlProperty);
        set => SetValue(ImageUrlProperty, value);
    }

    public void SetSize(double width, double height)
    {
        try
        {
            // The width is set on the dispatcher so callers on any thread can resize the tile.
            // Errors inside the callback go to the debug helper because they occur after this
            // method has returned.
            Dispatcher.Dispatch(() =>
            {
                try
                {
                    WidthRequest = width;
                }
                catch (Exception ex)
                {
                    DorverenHelper.DorverenDebug(ex, true);
                }
            });
        }
        catch (Exception ex)
        {
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        await ProcessClick();
    }

    private async Task ProcessClick()
    {
        try
        {
            // When loyalty is off the tap does nothing, not even the animation. Otherwise the
            // button shrinks to 70% over 100 ms, handlers receive the current Item (possibly
            // null), and the button scales back to full size.
            if (LoyaltyEnabled)
            {
                await btnCraverNation.ScaleTo(0.7, 100);
                NewsAndOffersPressed?.Invoke(this, Item);
                await btnCraverNation.ScaleTo(1, 100);
            }
        }
        catch (System.Exception ex)
        {
            await ServiceProvider.GetService<IDialog>()
                .ShowDialog("Error", ex, false);
        }
    }


    public void Receive(LoginLoyaltyChangedMessage message)
    {
        try
        {
            // The user is read again from the authentication view model, and only the loyalty flag
            // comes from the message value.
            User = ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser;
            LoyaltyEnabled = message.Value;
        }
        catch (Exception ex)
        {
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }


    /// <summary>
    /// Seeds the same two properties that Receive updates, so a tile created after login already
    /// shows the current state.
    /// </summary>
    private void GetUser()
    {
        try
        {
            var auth = ServiceProvider.GetService<AuthenticationViewModel>();
            User = auth.CurrentUser;

            LoyaltyEnabled = auth.IsLoyaltyLoggedIn;
        }
        catch (Exception ex)
        {
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }

    private async void CraveNationButton_Clicked(object sender, EventArgs e)
    {
        await ProcessClick();
    }

    public void Dispose()
    {
        WeakReferenceMessenger.Default.UnregisterAll(this);
    }

    private async void TapGestureRecognizer_Tapped_1(object sender, TappedEventArgs e)
    {
        try
        {
            // Runs the view model's sign-up command with no parameter and waits for it to finish,
            // so any error it throws reaches the dialog.
            await RewardsViewModel.SignUpCmd.ExecuteAsync(null);
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>()
                .ShowDialog("Error", ex, false);
        }
    }

    private async void TapGestureRecognizer_Tapped_2(object sender, TappedEventArgs e)
    {
        try
        {
            // Opens the rewards FAQ page through the app's navigation service.
            await ServiceProvider.GetService<IMobileNavigation>()
                .OpenWebPage(new Uri("https://www.restaurant.example/rewards#faq"));
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>()
                .ShowDialog("Error", ex, false);
        }
    }
}
