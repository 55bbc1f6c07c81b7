/*
 * Drives the checkout payment screen, offering Apple Pay, a second online payment button and
 * pay-at-store, all backed by a CheckoutViewModel taken from ServiceProvider. The constructor and
 * OnAppearing decide whether the Apple Pay stack is shown, size the payment buttons and set
 * accessibility hints. The Apple Pay and PayPal handlers first call CheckDeliveryQuoteStillValid,
 * which can abort the payment and navigate back. Each handler uses its own pressed flag as a
 * re-entry guard and clears the view model's IsBusy in a finally block.
 */
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using NavigationPage = Microsoft.Maui.Controls.NavigationPage;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using Page = Microsoft.Maui.Controls.Page;

namespace TalteNor.Views;

public partial class CheckoutPaymentPage : MyBasePage, IDisposable
{
    /// <summary>
    /// Checkout state and payment commands; also the page's main BindingContext.
    /// </summary>
    private CheckoutViewModel? _vm;

    /// <summary>
    /// Supplies MobileOrderType, totals and tip, and is the binding context of the delivery
    /// control.
    /// </summary>
    private OrderViewModel? _orderVm;

    /// <summary>
    /// Holds the current delivery quote whose expiry is checked before online payment.
    /// </summary>
    private DeliveryViewModel? _del;

    /// <summary>
    /// Its AllowPay flag is one of the conditions for showing Apple Pay.
    /// </summary>
    private KountInformation? _kount;

    /// <summary>
    /// Set while an Apple Pay attempt is running so repeated taps are ignored until it finishes or
    /// fails.
    /// </summary>
    private bool _payApplePressed;

    private bool _payAtStorePressed;

    private bool _payPallPressed;

    public CheckoutPaymentPage()
    {
        try
        {
            InitializeComponent();

            On<iOS>().SetUseSafeArea(true);

            On<iOS>().SetLargeTitleDisplay(LargeTitleDisplayMode.Always);

            NavigationPage.SetHasNavigationBar(this, false);

            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption = false;
            NowToolbar.ShowMenuOption = false;
            NowToolbar.ShowOrderOption = false;
            NowToolbar.ShowRewardOption = false;

            // Each view model comes from ServiceProvider, so the page shares the same state as
            // other screens that resolve the same instances.
            _vm = ServiceProvider.GetService<CheckoutViewModel>();

            _orderVm = ServiceProvider.GetService<OrderViewModel>();

            _del = ServiceProvider.GetService<DeliveryViewModel>();

            _kount = ServiceProvider.GetService<KountInformation>();

            ctrlDelivery.BindingContext = _orderVm;

            BindingContext = _vm;

            ImgPayPall.BindingContext = _vm;

            if (_vm != null)
            {
                // Visibility is decided here once, then re-evaluated in OnAppearing and whenever
                // the checkbox or its tap area changes.
                CheckAppleStatus();
            }
            
            Focus();
        }
        catch (Exception ex)
        {
            ServiceProvider.GetService<IDialog>()?.ShowDialog("Error", ex);
        }
    }

    /// <summary>
    /// Shows the Apple Pay stack and its "or" holder only if the platform is not Android, the view
    /// model reports Apple Pay support and KountInformation allows payment; for MobileOrderType 4
    /// or 5 the chkAllowUber box must also be checked. For example, an order of type 5 with the box
    /// unchecked hides both, even on a supporting iOS device.
    /// </summary>
    private void CheckAppleStatus()
    {
        var status = false;
        if (_kount != null && _kount.AllowPay)
        {
            status = true;
        }

        if (DeviceInfo.Platform == DevicePlatform.Android || !_vm.IsApplePaySupported || !status || ((_orderVm.MobileOrderType == 4 || _orderVm.MobileOrderType == 5) && !chkAllowUber.IsChecked))
        {
            StackApple.IsVisible = false;
            AppleOrHolder.IsVisible = false;
        }
        else
        {
            StackApple.IsVisible = true;
            AppleOrHolder.IsVisible = true;
        }
    }

    /// <summary>
    /// Drops the view model, binding context, toolbar and content so the page stops holding them;
    /// any exception during teardown is swallowed.
    /// </summary>
    public void Dispose()
    {
        try
        {
            _vm = null;
            BindingContext = null;
            NowToolbar.Dispose();
            Content = null;
        }
        catch (Exception)
        {
        }
    }

    protected override void OnAppearing()
    {
        try
        {
            // On tablets the Apple Pay stack is enlarged; a laid-out height of 40 gives a request
            // of 88.
            if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                StackApple.HeightRequest = StackApple.Height * 2.2;

            }

            // The other payment buttons are given StackApple's current height so the options line
            // up.
            ImgApple.HeightRequest = StackApple.Height;

            ImgPayPall.HeightRequest = StackApple.Height;

            PayAtStoreButton.HeightRequest = StackApple.Height;

            if (_vm != null)
            {
                CheckAppleStatus();
            }

            // When Apple Pay is supported the other button is labelled as the alternative;
            // otherwise it becomes the main pay button.
            if (_vm != null && _vm.IsApplePaySupported)
            {
                ImgPayPall.Text = @"PAY ANOTHER WAY";
            }
            else
            {
                ImgPayPall.Text = @"PAY NOW";
            }

            // Screen readers get the pickup date and time and the store address and sales area as
            // hints on their holders.
            var scheduleInfo = $"Pickup Date {_vm.ScheduleDateTime.ToString("dddd, MMMM, dd")} Pickup Time {_vm.ScheduleDateTime.ToString("h:mm tt")}";

            AutomationProperties.SetIsInAccessibleTree(PickupDateTimeHolder, true);

            SemanticProperties.SetHint(PickupDateTimeHolder, scheduleInfo);

            var locationInfo = $"Selected Castle {_vm.AddressLine1} {_vm.AddressLine2} Pickup Location {_vm.SelectedSalesArea}";

            AutomationProperties.SetIsInAccessibleTree(StoreHolder, true);

            SemanticProperties.SetHint(StoreHolder, locationInfo);

            base.OnAppearing();
        }
        catch (Exception)
        {
        }
        
    }

    /// <summary>
    /// Always returns true, so the platform never pops the page itself; the page navigates back
    /// through IMobileNavigation only when no busy state or payment is in progress.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        if (_vm != null)
        {
            if (_vm.IsBusy || _vm.PaymentInProgress)
            {

            }
            else
            {
                Dispatcher.Dispatch(async () =>
                {
                    await ServiceProvider.GetService<IMobileNavigation>()?.GoBack();
                });
            }
        }

        return true;
    }

    /// <summary>
    /// Runs only when no Apple Pay attempt, busy state or payment is in progress, and only if the
    /// delivery quote is still valid; it then plays a press animation, recalculates totals and
    /// executes ApplePayCmd.
    /// </summary>
    private async void PayAppleTapped(object sender, TappedEventArgs e)
    {
        try
        {
            if (!_payApplePressed)
            {
                if (_vm.IsBusy || _vm.PaymentInProgress)
                {

                }
                else
                {
                    {
                        _payApplePressed = true;

                        if (_vm is not null)
                        {
                            if (await CheckDeliveryQuoteStillValid())
                            {
                                if (_vm.ApplePayCmd.CanExecute(null) && !StackApple.AnimationIsRunning(nameof(Microsoft.Maui.Controls.ViewExtensions.ScaleTo)))
                                {
                                    // Shrinking to half size and back over two 50 ms steps gives
                                    // tap feedback; the check above skips the payment while that
                                    // animation is already running.
                                    await StackApple.ScaleTo(0.5, 50, Easing.CubicInOut);
                                    await StackApple.ScaleTo(1, 50, Easing.Linear);

                                    _orderVm?.CalculateTotals();
                                    // Give time for binding to finish
                                    await Task.Delay(700);

                                    await _vm.ApplePayCmd.ExecuteAsync(null);
                                }
                            }
                        }

                        _payApplePressed = false;
                    }
                }

            }
        }
        catch (Exception ex)
        {
            // Resetting here lets the user retry after a failure, because the normal reset is
            // skipped when an exception is thrown.
            _payApplePressed = false;

            await ServiceProvider.GetService<IDialog>()?.ShowDialog("Error", ex);
        }
        finally
        {
            if (_vm is not null)
            {
                _vm.IsBusy = false;
            }
        }
    }

    /// <summary>
    /// Pay-at-store skips the quote check and animates whichever button raised the event before
    /// executing PayAtStoreCmd.
    /// </summary>
    private async void Button_OnClicked(object sender, EventArgs e)
    {
        try
        {
            if (!_payAtStorePressed)
            {
                _payAtStorePressed = true;

                if (_vm is not null)
                {
                    if (_vm.PayAtStoreCmd.CanExecute(null) && sender is Button b && !b.AnimationIsRunning(nameof(Microsoft.Maui.Controls.ViewExtensions.ScaleTo)))
                    {
                        await b.ScaleTo(0.5, 50, Easing.CubicInOut);
                        await b.ScaleTo(1, 50, Easing.Linear);
                        await _vm.PayAtStoreCmd.ExecuteAsync(null);
                    }
                }
                _payAtStorePressed = false;
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>()?.ShowDialog("Error", ex);

            _payAtStorePressed = false;
        }
        finally
        {
            if (_vm is not null)
            {
                _vm.IsBusy = false;
            }
        }
    }

    /// <summary>
    /// Returns false to stop a payment. For order types 4 and 5, a quote whose UTC expiry is in the
    /// past triggers a dialog, deletes the web delivery and goes back three pages. Otherwise a
    /// non-zero tip is re-applied through AddTipCmd so the payment uses the current tip. Any
    /// exception also yields false.
    /// </summary>
    private async Task<bool> CheckDeliveryQuoteStillValid()
    {
        try
        {
            _vm.IsBusy = true;

            // The tip control stays disabled during the check so the tip cannot change while it is
            // being re-applied; the finally block re-enables it.
            tipControl.IsEnabled = false;

            if (_vm.OrderType == 4 || _vm.OrderType == 5)
            {
                if (_del != null && _del.CurrentQuote != null)
                {
                    if (_del.CurrentQuote.dQuoteExpires.HasValue)
                    {
                        if (_del.CurrentQuote.dQuoteExpires.Value < DateTime.UtcNow)
                        {
                            await ServiceProvider.GetService<IDialog>()?.ShowDialog("Quote Expired", "Sorry, your delivery quote has expired, please step through the process again.");

                            await _del.DeleteWebDeliveryCmd.ExecuteAsync(null);

                            await ServiceProvider.GetService<IMobileNavigation>()?.GoBack(3);

                            return false;
                        }
                    }
                }

                // Check tip is current


                if (_orderVm.TipTotal != decimal.Zero)
                {
                    await _vm.AddTipCmd.ExecuteAsync(null);
                }
            }

            return true;
        }
        catch (Exception e)
        {
            return false;
        }
        finally
        {
            tipControl.IsEnabled = true;

            _vm.IsBusy = false;
        }
    }

    /// <summary>
    /// Follows the Apple Pay path without animation or totals recalculation: guard flag, quote
    /// check, then PayPalPaymentCmd if it can execute.
    /// </summary>
    private async void ImgPayPall_OnClicked(object? sender, EventArgs e)
    {
        try
        {
            if (!_payPallPressed)
            {
                if (_vm.IsBusy || _vm.PaymentInProgress)
                {

                }
                else
                {
                    _payPallPressed = true;

                    if (_vm is not null)
                    {
                        if (await CheckDeliveryQuoteStillValid())
                        {
                            if (_vm.PayPalPaymentCmd.CanExecute(null))
                            {
                                await _vm.PayPalPaymentCmd.ExecuteAsync(null);
                            }
                        }
                    }

                    _payPallPressed = false;
                }

            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>()?.ShowDialog("Error", ex);

            _payPallPressed = false;
        }
        finally
        {
            if (null != _vm)
            {
                _vm.IsBusy = false;
            }
        }
    }
    
    /// <summary>
    /// Opens the delivery partner's privacy notice through the app's navigation service.
    /// </summary>
    private async void PrivacyPolicy_Clicked(object? sender, EventArgs e)
    {
        await ServiceProvider.GetService<IMobileNavigation>()?.OpenWebPage(new Uri("https://www.uber.com/legal/en/document/?name=privacy-notice&country=united-states&lang=en"));
    }

    /// <summary>
    /// Checking or unchecking the box can change whether Apple Pay is allowed for order types 4 and
    /// 5.
    /// </summary>
    private void chkAllowUber_OnCheckChanged(object? sender, bool e)
    {
        CheckAppleStatus();
    }

    /// <summary>
    /// Tapping the label area re-runs the same visibility check as the checkbox.
    /// </summary>
    private void TapGestureRecognizer_Tapped(object? sender, TappedEventArgs e)
    {
        CheckAppleStatus();
    }
}
