/*
 * Shows the member's rewards card and barcode in a side menu, along with loyalty and non-loyalty
 * sections. The constructor gets the rewards and authentication view models from the service
 * provider, then listens for rewards property changes. The card and barcode areas bind to the
 * rewards view model, and the two loyalty sections bind to the authentication view model. Whenever
 * MemberProfile changes, the barcode is rebuilt from the card id. Menu items and the close button
 * hide the flyout through App.RootPage.IsPresented, and Dispose removes the subscription, so it
 * should be called when the view is discarded.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using TalteNor.ViewModel.Interfaces;
using TalteNor.ViewModel;
using ZXing.Net.Maui;
using System.ComponentModel;
using Mopups.Services;

namespace TalteNor.Views
{
    public partial class LoyaltyMenuPage : ContentView, IDisposable
    {
        /// <summary>
        /// One-way bindable flag that defaults to false.
        /// </summary>
        public static readonly BindableProperty LoyaltyEnabledProperty = BindableProperty.Create("LoyaltyEnabled", typeof(bool), typeof(LoyaltyMenuPage), false, BindingMode.OneWay);
        
        public LoyaltyMenuPage()
        {
            try
            {
                InitializeComponent();

                NavigationPage.SetHasNavigationBar(this, false);
                Focus();

                // If either lookup returns null, the subscription below throws, the rest of the
                // setup is skipped, and an error dialog is shown instead.
                RewardsViewModel = ServiceProvider.GetService<RewardsViewModel>();
                AuthViewModel = ServiceProvider.GetService<AuthenticationViewModel>();

                // Listen for rewards data updates to regenerate barcode
                RewardsViewModel.PropertyChanged += RewardsViewModel_PropertyChanged;

                // Bind rewards card UI to RewardsViewModel
                controlHolder.BindingContext = RewardsViewModel;
                barcodeHolder.BindingContext = RewardsViewModel;

                // Bind loyalty sections to AuthenticationViewModel (source of truth)
                ctrlLoyalty.BindingContext = AuthViewModel;
                ctrlNoLoyalty.BindingContext = AuthViewModel;

                // The scroll container binds to the view itself so its bindings can read
                // LoyaltyEnabled and both view-model properties.
                ScrollContainer.BindingContext = this;

                // Covers a profile that was already loaded before any change notification could
                // arrive.
                SetupBarcode();
            }
            catch (Exception ex) 
            { 
                ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false); 
            }
        }
        
        private void SetupBarcode()
        {
            try
            {
                // Without a card id the previous barcode value is kept, and any exception is
                // swallowed so a barcode failure cannot break the page.
                if (RewardsViewModel?.MemberProfile?.CardId != null && barcodeGenerator != null) 
                { 
                    barcodeGenerator.Value = RewardsViewModel?.MemberProfile?.CardId ?? ""; 
                }
            }
            catch { }
        }
        
        private void RewardsViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Only MemberProfile changes regenerate the barcode, and all other rewards
                // properties are ignored.
                if (e.PropertyName == nameof(RewardsViewModel.MemberProfile))
                {
                    SetupBarcode();
                }
            }
            catch (Exception) 
            {
            }
        }
        
        public RewardsViewModel RewardsViewModel { get; set; }
        public AuthenticationViewModel AuthViewModel { get; set; }

        public bool LoyaltyEnabled
        {
            get => (bool)GetValue(LoyaltyEnabledProperty);
            set => SetValue(LoyaltyEnabledProperty, value);
        }

        private async void CloseWindowOnTapped(object? sender, TappedEventArgs e)
        {
            try
            {
                // Disabling the button stops repeated taps during the animation, and the
                // running-animation check is a second guard. The button is re-enabled on both the
                // normal and the error path.
                closeWindow.IsEnabled = false;

                if (!closeWindow.AnimationIsRunning("ScaleTo"))
                {
                    await closeWindow.ScaleTo(0.5, 50, Easing.CubicInOut);
                    await closeWindow.ScaleTo(1, 50, Easing.Linear);

                    // Closes the flyout only when it is open.
                    if (App.RootPage.IsPresented)
                        App.RootPage.IsPresented = false;
                }

                closeWindow.IsEnabled = true;
            }
            catch (Exception ex)
            {
                closeWindow.IsEnabled = true;
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }

        /// <summary>
        /// Only detaches the event handler and does not release either view model.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Unsubscribe from events to prevent memory leaks
                if (RewardsViewModel != null)
                {
                    RewardsViewModel.PropertyChanged -= RewardsViewModel_PropertyChanged;
                }
            }
            catch (Exception ex)
            {
                ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }

        public void ResetFocus() { }

        /// <summary>
        /// Matches the exact, case-sensitive label text of the clicked item to a command. An
        /// unknown label runs nothing but still closes the flyout.
        /// </summary>
        private async void UserMenuControl_ItemClicked(object sender, string e)
        {
            try
            {
                switch (e)
                {
                    case "MY QUESTS":
                        await RewardsViewModel.ShowAllQuestsCmd.ExecuteAsync(null);
                        break;
                    case "MY REWARDS":
                        await RewardsViewModel.ShowAllRewardsCmd.ExecuteAsync(null);
                        break;
                    case "EXCLUSIVE OFFERS":
                        await RewardsViewModel.ShowAllOffersCmd.ExecuteAsync(null);
                        break;
                    case "FAQ":
                        await ServiceProvider.GetService<Interfaces.IMobileNavigation>().OpenWebPage(new Uri("https://www.burgerchain.example/rewards#faq"));
                        break;
                }
                
                // Runs after the chosen command has been awaited, so the flyout closes only when
                // that command finishes without throwing.
                App.RootPage.IsPresented = false;
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }

        private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
        {
            try
            {
                // The chained assignment also writes the card id to the inline barcode, keeping it
                // in step with the popup. A missing profile gives an empty string.
                var popup = new BarcodePopup
                {
                    Barcode = barcodeGenerator.Value = RewardsViewModel?.MemberProfile?.CardId ?? ""
                };

                // Pushes the popup through the dispatcher so it opens on the UI thread, and any
                // failure is silently ignored.
                await Dispatcher.DispatchAsync(async () =>
                {
                    await MopupService.Instance.PushAsync(popup);
                });
            }
            catch (Exception)
            {
            }
        }
    }
}
