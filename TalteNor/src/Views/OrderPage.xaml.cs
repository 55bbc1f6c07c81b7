using System.ComponentModel;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Views;

/// <summary>
/// The order panel of the flyout, bound to the shared OrderViewModel: the lines of the current
/// order with their totals, removing a line (in edit mode, which the root page ends when the flyout
/// closes), deleting the order, and checkout. A delivery order goes to checkout through its
/// delivery address; any other order goes to the checkout page. The root page makes it once and
/// keeps it.
/// </summary>
public partial class OrderPage : ContentView, IDisposable
{
    OrderViewModel _vm;

    public OrderPage()
    {
        InitializeComponent();
        _vm = ServiceProvider.GetService<OrderViewModel>();
        _vm.PropertyChanged += Vm_PropertyChanged;
        BindingContext = _vm;
        ShowOrder();
    }

    private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(OrderViewModel.CurrentOrder) || e.PropertyName == nameof(OrderViewModel.IsEditMode))
            Dispatcher.Dispatch(ShowOrder);
    }

    void ShowOrder()
    {
        var lines = _vm?.CurrentOrder?.OpenOrderItems?.Where(q => (q.nlParentOrderItemNumber ?? 0) == 0).ToList() ?? new List<OpenOrderItem>();
        BindableLayout.SetItemsSource(OrderItems, lines);
        EmptyLabel.IsVisible = lines.Count == 0;
        TotalsHolder.IsVisible = lines.Count > 0;
        EditButton.Text = _vm != null && _vm.IsEditMode ? "DONE" : "EDIT";
        EditButton.IsVisible = lines.Count > 0;
    }

    /// <summary>
    /// Called each time the root page shows the panel.
    /// </summary>
    public void ResetFocus()
    {
        ShowOrder();
        ScrollContainer.ScrollToAsync(0, 0, false);
    }

    private void Edit_Clicked(object sender, EventArgs e)
    {
        _vm.IsEditMode = !_vm.IsEditMode;
    }

    private async void Remove_Clicked(object sender, EventArgs e)
    {
        if ((sender as BindableObject)?.BindingContext is not OpenOrderItem item || _vm.IsBusy)
            return;

        try
        {
            _vm.IsBusy = true;
            var result = await ServiceProvider.GetService<IDataSource>().RemoveItem(item);
            if (result.HasError)
                throw result.Error;

            _vm.CurrentOrder = result.Results.FirstOrDefault();
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
        finally
        {
            _vm.IsBusy = false;
        }
    }

    private async void Checkout_Clicked(object sender, EventArgs e)
    {
        var page = _vm.MobileOrderType == (int)MobileOrderTypes.Delivery ? MobilePage.DeliveryAddressPage : MobilePage.CheckoutPage;
        // The checkout needs a user: one who is not signed in signs in first and then goes on to it.
        if (!ServiceProvider.GetService<AuthenticationViewModel>().IsAuthenticated)
        {
            App.AfterLoginGoToPage = page;
            page = MobilePage.LoginPage;
        }
        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(page);
    }

    public void Dispose()
    {
        if (_vm != null)
        {
            _vm.PropertyChanged -= Vm_PropertyChanged;
            _vm = null;
        }

        BindingContext = null;
    }
}
