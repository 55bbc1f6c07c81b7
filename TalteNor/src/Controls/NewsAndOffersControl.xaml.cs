/*
 * Shows a tappable loyalty tile whose image depends on the signed-in user's loyalty flag, and
 * raises NewsAndOffersPressed with the bound Item after a short fade animation. The image is
 * chosen when the control is built and again whenever a LoginChangedMessage arrives through the
 * weak-reference messenger. The constructor registers for that message and Dispose unregisters it.
 */
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.ViewModel;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls
{
    public partial class NewsAndOffersControl : Grid, IDisposable, IRecipient<LoginChangedMessage>
    {
        public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create("ImageUrl", typeof(string), typeof(NewsAndOffersControl), "");
        public static readonly BindableProperty ItemProperty = BindableProperty.Create("Item", typeof(WebHomeScreenItem), typeof(NewsAndOffersControl));

        TapGestureRecognizer tapped = new TapGestureRecognizer();

        public NewsAndOffersControl()
        {
            try
            {
                InitializeComponent();
                // Bindings in the XAML resolve ImageUrl and Item against the control itself.
                BindingContext = this;

                tapped.Tapped += Tapped_Tapped;
                tileImage.GestureRecognizers.Add(tapped);

                // Sets the image for the login state at construction; later changes come through
                // Receive.
                CheckSettings();

                WeakReferenceMessenger.Default.Register<LoginChangedMessage>(this);
            }
            catch (Exception ex)
            {
            }
        }

        public void SetSize(double width, double height)
        {
            try
            {
                // The size is applied on the dispatcher, so this can be called from a thread other
                // than the UI thread.
                Dispatcher.Dispatch(() =>
                {
                    HeightRequest = height;
                    WidthRequest = width;
                });
            }
            catch (Exception ex)
            {
            }
        }

        public string ImageUrl
        {
            get { return (string)GetValue(ImageUrlProperty); }
            set { SetValue(ImageUrlProperty, value); }
        }

        public WebHomeScreenItem Item
        {
            get { return (WebHomeScreenItem)GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }

        public event EventHandler<WebHomeScreenItem> NewsAndOffersPressed;

        void CheckSettings()
        {
            try
            {
                AuthenticationViewModel vm = ServiceProvider.GetService<AuthenticationViewModel>();
                // Each link of the chain is null-checked; any missing piece, or lAllowLoyalty
                // being false, selects the first image.
                if (vm != null && vm.IsAuthenticated && vm.CurrentUser != null &&
                    vm.CurrentUser.Loyalty != null && vm.CurrentUser.Loyalty.lAllowLoyalty)
                {
                    tileImage.Source = ImageSource.FromFile("loyalty_home_2.png");
                }
                else
                {
                    tileImage.Source = ImageSource.FromFile("loyalty_home_1.png");
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void Tapped_Tapped(object sender, TappedEventArgs e)
        {
            ProcessHomePressed(Item);
        }

        async void ProcessHomePressed(WebHomeScreenItem item)
        {
            // Taps while a fade is still running are ignored, so rapid tapping raises the event
            // only once per animation cycle.
            if (!this.AnimationIsRunning("FadeTo"))
            {
                await this.FadeTo(0.2, 100);
                await this.FadeTo(1, 100);
                // Reads the Item property after both fades, so it passes the value bound at that
                // moment, not the item argument.
                NewsAndOffersPressed?.Invoke(this, Item);
            }
        }

        public void Receive(LoginChangedMessage message)
        {
            try
            {
                // Messages may arrive on another thread, so the image update is dispatched to the
                // UI.
                Dispatcher.Dispatch(() =>
                {
                    CheckSettings();
                });
            }
            catch (Exception ex)
            {
            }
        }

        public void Dispose()
        {
            try
            {
                // Removes every registration for this control, so login changes stop reaching
                // Receive.
                WeakReferenceMessenger.Default.UnregisterAll(this);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
