namespace TalteNor.ViewModel;

using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Helpers;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// The shared state of the order being built: the chosen store and order type, the open order as
/// the server last returned it, its totals, and the debug and crash logs the debug page shows.
/// Registered as a singleton, so every page and view model sees the same order. The order and the
/// store are also kept in Settings, so an open order can be found again after a restart.
/// </summary>
public class OrderViewModel : MobileViewModelBase, IRecipient<DebugMessage>
{
    readonly IDataSource _data;

    public OrderViewModel()
    {
        _data = ServiceProvider.GetService<IDataSource>();

        DeleteOrderCmd = new AsyncRelayCommand<bool>(DeleteOrder, r => !IsBusy);

        try
        {
            _currentStore = Settings.Outlet;
        }
        catch (Exception ex)
        {
            DorverenHelper.DorverenDebug(ex);
        }

        WeakReferenceMessenger.Default.Register(this);
    }

    /// <summary>
    /// Deletes the open order on the server and then resets this view model. The parameter is
    /// passed to IDataSource.DeleteOpenOrder as saveAfterDelete.
    /// </summary>
    public AsyncRelayCommand<bool> DeleteOrderCmd { get; set; }

    private OpenOrder _currentOrder;

    /// <summary>
    /// Every assignment counts, even of the same instance: adding an item changes the lines of the
    /// order in place and hands the same order back. Each one saves the order, recomputes the
    /// totals and tells the toolbar to recount its quantity.
    /// </summary>
    public OpenOrder CurrentOrder
    {
        get => _currentOrder;
        set
        {
            _currentOrder = value;
            OnPropertyChanged();
            try
            {
                Settings.CurrentOrder = value;
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex);
            }
            CalculateTotals();
            WeakReferenceMessenger.Default.Send(new RefreshOrder(true));
        }
    }

    private StoreLocation _currentStore;

    public StoreLocation CurrentStore
    {
        get => _currentStore;
        set
        {
            SetProperty(ref _currentStore, value);
            try
            {
                Settings.Outlet = value;
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex);
            }
        }
    }

    private int _mobileOrderType;

    /// <summary>
    /// A MobileOrderTypes value (or an OrderType one, which shares the numbers). The toolbar
    /// changes its colours on OrderTypeChanged.
    /// </summary>
    public int MobileOrderType
    {
        get => _mobileOrderType;
        set
        {
            SetProperty(ref _mobileOrderType, value);
            WeakReferenceMessenger.Default.Send(new OrderTypeChanged(value));
        }
    }

    private CapacityOrderHelper _capacityOrderHelper;

    /// <summary>
    /// The pickup slot a new order takes at a store with capacity management; null otherwise.
    /// </summary>
    public CapacityOrderHelper CapacityOrderHelper
    {
        get => _capacityOrderHelper;
        set => SetProperty(ref _capacityOrderHelper, value);
    }

    private CurrentValralioItem _currentValralioOffer;

    /// <summary>
    /// The offer or advert the user opened, read by the detail page it navigates to.
    /// </summary>
    public CurrentValralioItem CurrentValralioOffer
    {
        get => _currentValralioOffer;
        set => SetProperty(ref _currentValralioOffer, value);
    }

    private bool _isEditMode;

    public bool IsEditMode
    {
        get => _isEditMode;
        set => SetProperty(ref _isEditMode, value);
    }

    private bool _isPrevoiusOrderBeenChecked;

    /// <summary>
    /// Set when CheckForPreviousOrder runs, cleared when the order is reset, so the home page
    /// looks for an open order once after each start or finished order.
    /// </summary>
    public bool IsPrevoiusOrderBeenChecked
    {
        get => _isPrevoiusOrderBeenChecked;
        set => SetProperty(ref _isPrevoiusOrderBeenChecked, value);
    }

    /// <summary>
    /// Order item numbers of the current order's lines already saved as favourites.
    /// </summary>
    public List<int> ItemsAddedToFavs { get; } = new List<int>();

    private string _debugErrors = "";

    /// <summary>
    /// Every DebugMessage sent since the start, one to a line.
    /// </summary>
    public string DebugErrors
    {
        get => _debugErrors;
        set => SetProperty(ref _debugErrors, value);
    }

    private string _crashLog = "";

    public string CrashLog
    {
        get => _crashLog;
        set => SetProperty(ref _crashLog, value);
    }

    #region Totals

    private decimal _tipTotal;

    /// <summary>
    /// The delivery tip the user chose (bound two-way to the tip control). The checkout adds it to
    /// the order as a tip line; OrderTotal counts it in either way.
    /// </summary>
    public decimal TipTotal
    {
        get => _tipTotal;
        set
        {
            if (SetProperty(ref _tipTotal, value))
                CalculateTotals();
        }
    }

    private decimal _subTotal;

    /// <summary>
    /// The lines before tax, leaving out the delivery fee and tip lines.
    /// </summary>
    public decimal SubTotal
    {
        get => _subTotal;
        set => SetProperty(ref _subTotal, value);
    }

    private decimal _deliveryTotalNet;

    /// <summary>
    /// The delivery fee lines before tax.
    /// </summary>
    public decimal DeliveryTotalNet
    {
        get => _deliveryTotalNet;
        set => SetProperty(ref _deliveryTotalNet, value);
    }

    private decimal _taxTotal;

    /// <summary>
    /// Tax of every line but the tip lines.
    /// </summary>
    public decimal TaxTotal
    {
        get => _taxTotal;
        set => SetProperty(ref _taxTotal, value);
    }

    private decimal _taxTotalWithTipTax;

    public decimal TaxTotalWithTipTax
    {
        get => _taxTotalWithTipTax;
        set => SetProperty(ref _taxTotalWithTipTax, value);
    }

    private decimal _discountTotal;

    /// <summary>
    /// What the order's adjustments (coupons, rewards) take off, as a positive amount.
    /// </summary>
    public decimal DiscountTotal
    {
        get => _discountTotal;
        set => SetProperty(ref _discountTotal, value);
    }

    private decimal _orderTotal;

    /// <summary>
    /// GrossTotal with the tip and its tax.
    /// </summary>
    public decimal OrderTotal
    {
        get => _orderTotal;
        set => SetProperty(ref _orderTotal, value);
    }

    private decimal _grossTotal;

    /// <summary>
    /// SubTotal plus the delivery fee and the tax, less the discount. Set last by
    /// CalculateTotals, so a listener to it reads the other totals already set.
    /// </summary>
    public decimal GrossTotal
    {
        get => _grossTotal;
        set => SetProperty(ref _grossTotal, value);
    }

    /// <summary>
    /// Totals the current order from its lines and adjustments: a line's ncNetTotal is its amount
    /// before tax and ncGrossTotal with tax; the delivery fee and tip lines are told apart by the
    /// sales items of the store's delivery configuration. With no order every total is zero.
    /// </summary>
    public void CalculateTotals()
    {
        var lines = CurrentOrder?.OpenOrderItems?.Where(q => q != null).ToList() ?? new List<OpenOrderItem>();
        var config = ServiceProvider.IsServiceRegistered<DeliveryHelper>()
            ? ServiceProvider.GetService<DeliveryHelper>().DeliveryConfig
            : null;

        bool IsFee(OpenOrderItem q) => config != null && config.DeliveryFeeSalesItem != 0 && q.nlSalesItem == config.DeliveryFeeSalesItem;
        bool IsTip(OpenOrderItem q) => config != null && config.DeliveryTipSalesItem != 0 && q.nlSalesItem == config.DeliveryTipSalesItem;
        decimal Net(OpenOrderItem q) => q.ncNetTotal ?? 0;
        decimal Tax(OpenOrderItem q) => (q.ncGrossTotal ?? Net(q)) - Net(q);

        var tipTax = lines.Where(IsTip).Sum(Tax);

        SubTotal = lines.Where(q => !IsFee(q) && !IsTip(q)).Sum(Net);
        DeliveryTotalNet = lines.Where(IsFee).Sum(Net);
        TaxTotal = lines.Where(q => !IsTip(q)).Sum(Tax);
        TaxTotalWithTipTax = TaxTotal + tipTax;
        DiscountTotal = CurrentOrder?.OpenAdjustmentsTrackings?.Where(q => q != null).Sum(q => Math.Abs(q.ncAdjustValue ?? 0)) ?? 0;

        var gross = SubTotal + DeliveryTotalNet + TaxTotal - DiscountTotal;
        OrderTotal = gross + TipTotal + tipTax;
        GrossTotal = gross;
    }

    #endregion

    public void RaisePropertyChanged(string propertyName)
    {
        OnPropertyChanged(propertyName);
    }

    /// <summary>
    /// Forgets the current order and what belongs to it (capacity slot, tip, favourite marks).
    /// Nothing is sent to the server: it is used once the order is closed or replaced.
    /// </summary>
    public void ResetOrder()
    {
        CapacityOrderHelper = null;
        ItemsAddedToFavs.Clear();
        TipTotal = 0;
        CurrentOrder = null;
        IsPrevoiusOrderBeenChecked = false;
    }

    /// <summary>
    /// The order is dropped here even if the server delete fails; DeleteOrderMessage is sent only
    /// on success, so redeemed offers are released only then.
    /// </summary>
    private async Task DeleteOrder(bool saveAfterDelete)
    {
        try
        {
            IsBusy = true;
            if (CurrentOrder != null)
            {
                var result = await _data.DeleteOpenOrder(CurrentOrder, saveAfterDelete);
                if (result.HasError)
                {
                    IsBusy = false;
                    await ServiceProvider.GetService<IDialog>().ShowDialog("Error Deleting Current Order", result.Error.Message, false);
                }
                else
                {
                    WeakReferenceMessenger.Default.Send(new DeleteOrderMessage(true));
                }
            }
            ResetOrder();
        }
        catch (Exception ex)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Run by checkout before it reads the order: reloads the order from the server, and resets
    /// this view model when the order is gone or no longer open, so checkout finds no order.
    /// </summary>
    public async Task Init()
    {
        if (CurrentOrder == null)
            return;

        var result = await _data.LoadOrder(CurrentOrder.nlOrderNumber, CurrentOrder.nlOutletCode, CurrentOrder.dTradingDate, true);
        if (result.HasError)
            throw result.Error;

        var order = result.Results?.FirstOrDefault();
        if (!IsOpen(order))
        {
            ResetOrder();
            return;
        }

        CurrentOrder = order;
    }

    /// <summary>
    /// Looks once for an open order to carry on with at the current store: first the order saved
    /// on this device, then the signed-in user's open order for today. A saved order that is gone,
    /// closed or of another store is forgotten. Failures are only logged.
    /// </summary>
    public async Task CheckForPreviousOrder()
    {
        try
        {
            IsPrevoiusOrderBeenChecked = true;
            if (CurrentOrder != null || CurrentStore == null)
                return;

            OpenOrder saved = null;
            try
            {
                saved = Settings.CurrentOrder;
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex);
            }

            OpenOrder previous = null;
            if (saved != null && saved.nlOutletCode == CurrentStore.OutletCode)
            {
                var result = await _data.LoadOrder(saved.nlOrderNumber, saved.nlOutletCode, saved.dTradingDate, true);
                if (!result.HasError)
                    previous = result.Results?.FirstOrDefault();
            }

            var auth = ServiceProvider.GetService<AuthenticationViewModel>();
            if (!IsOpen(previous) && auth != null && auth.IsAuthenticated && auth.CurrentUser != null)
            {
                var result = await _data.LoadPreviousOrder(auth.CurrentUser.OnlineID, CurrentStore.OutletCode, DateTime.Today);
                if (result.HasError)
                    throw result.Error;
                previous = result.Results?.FirstOrDefault();
            }

            if (IsOpen(previous) && previous.nlOutletCode == CurrentStore.OutletCode)
                CurrentOrder = previous;
            else if (saved != null)
                CurrentOrder = null;
        }
        catch (Exception ex)
        {
            DorverenHelper.DorverenDebug(ex);
        }
    }

    bool IsOpen(OpenOrder order)
    {
        return order != null && order.dClosedDate == null && _data.IsOrderStillOpen(order);
    }

    /// <summary>
    /// Takes the pickup slot the capacity check settled on (UTC) into the order's reservation and
    /// into CapacityOrderHelper. The reservation reaches the server with the order when checkout
    /// next saves it (SaveOpenOrder), which it does after every capacity check.
    /// </summary>
    public void UpdateCapacityData(DateTime pickupDateTime, bool isExpired)
    {
        if (CurrentOrder == null)
            return;

        CapacityOrderHelper = new CapacityOrderHelper
        {
            OutletCode = CurrentStore?.OutletCode ?? CurrentOrder.nlOutletCode,
            PickupDateTime = pickupDateTime
        };

        var reservation = CurrentOrder.OnlineReservation ?? new Online_NextNumber_Reservations
        {
            nlOutletCode = CurrentOrder.nlOutletCode,
            nlOrderNumber = CurrentOrder.nlOrderNumber,
            dTradingDate = CurrentOrder.dTradingDate
        };
        reservation.dPickupDateTime = pickupDateTime;
        reservation.lExpired = isExpired;
        CurrentOrder.OnlineReservation = reservation;
    }

    public void Receive(DebugMessage message)
    {
        DebugErrors += message.Value + Environment.NewLine;
    }
}
