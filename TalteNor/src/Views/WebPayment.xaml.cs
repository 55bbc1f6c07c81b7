using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;

namespace TalteNor.Views;

/// <summary>
/// The online payment of the current order (CheckoutViewModel.MakePayment navigates here when no
/// in-app payment service is registered). The payment watcher (IPaypalTimer) polls the server for
/// the order's payment; a payment found runs PayPalPaymentCompletedCmd, an error or time-out
/// PayPalPaymentErrorCmd, and cancelling PayPalPaymentCanceledCmd.
/// </summary>
public partial class WebPayment : MyBasePage, IDisposable
{
    private CheckoutViewModel _vm;
    private IPaypalTimer _paymentTimer;

    public WebPayment()
    {
        InitializeComponent();

        On<iOS>().SetUseSafeArea(true);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        NowToolbar.ShowBackOption = true;
        NowToolbar.ShowLocationOption = false;
        NowToolbar.ShowMenuOption = false;
        NowToolbar.ShowOrderOption = false;
        NowToolbar.ShowRewardOption = false;

        _vm = ServiceProvider.GetService<CheckoutViewModel>();
        BindingContext = _vm;

        _paymentTimer = ServiceProvider.GetService<IPaypalTimer>();
        if (_paymentTimer != null)
        {
            _paymentTimer.OnPaymentCompleted += PaymentTimer_OnPaymentCompleted;
            _paymentTimer.OnPaymentError += PaymentTimer_OnPaymentError;
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        var order = ServiceProvider.GetService<OrderViewModel>()?.CurrentOrder;
        if (_paymentTimer != null && order != null && !_paymentTimer.IsRunning)
        {
            _paymentTimer.WaitForPayment(order, ServiceProvider.GetService<IDataSource>());
        }
    }

    // A payment found or failed is handed on even while the checkout is busy.
    private void PaymentTimer_OnPaymentCompleted(object sender, PaypalCompleteEventArgs e)
    {
        Dispatcher.Dispatch(async () =>
        {
            if (_vm != null)
            {
                await _vm.PayPalPaymentCompletedCmd.ExecuteAsync(null);
            }
        });
    }

    private void PaymentTimer_OnPaymentError(object sender, PaypalErrorExceptionArgs e)
    {
        Dispatcher.Dispatch(async () =>
        {
            var message = e?.Error?.Message ?? "The payment failed";
            if (_vm != null)
            {
                await _vm.PayPalPaymentErrorCmd.ExecuteAsync(message);
            }
        });
    }

    /// <summary>
    /// The checkout is still busy when this page is made, so the cancel command is checked when
    /// tapped rather than bound. Back cancels as the CANCEL button does.
    /// </summary>
    private void BtnCancel_OnClicked(object sender, EventArgs e)
    {
        if (_vm != null && _vm.PayPalPaymentCanceledCmd.CanExecute(null))
        {
            _vm.PayPalPaymentCanceledCmd.Execute(null);
        }
    }

    protected override bool OnBackButtonPressed()
    {
        BtnCancel_OnClicked(this, EventArgs.Empty);
        return true;
    }

    public void Dispose()
    {
        try
        {
            if (_paymentTimer != null)
            {
                _paymentTimer.OnPaymentCompleted -= PaymentTimer_OnPaymentCompleted;
                _paymentTimer.OnPaymentError -= PaymentTimer_OnPaymentError;
                _paymentTimer.Stop();
                _paymentTimer = null;
            }

            _vm = null;
            BindingContext = null;
            NowToolbar.Dispose();
            Content = null;
        }
        catch (Exception)
        {
        }
    }
}
