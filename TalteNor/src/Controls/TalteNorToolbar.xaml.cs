/*
 * Implements a top toolbar grid whose buttons open popout menus, go back, open the location page
 * or go home, and whose look follows the current order. It uses itself as its binding context,
 * takes the shared OrderViewModel from the service provider, and derives the toolbar color, the
 * location button's visibility and a sack item count from that order. After construction it
 * listens on the weak-reference messenger: an order type change recolors the toolbar and a refresh
 * recounts the items, and both are handed to the UI dispatcher. Dispose unregisters those messages
 * and clears the bindings and children.
 */
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls;

public partial class TalteNorToolbar : Grid, IDisposable, IRecipient<OrderTypeChanged>, IRecipient<RefreshOrder>
{
    private readonly TapGestureRecognizer itemtapped;
    /// <summary>
    /// Set while a tap is being handled, so taps that arrive during the scale animation or an
    /// awaited navigation are dropped instead of starting a second action.
    /// </summary>
    private bool _isProcessing;
    private OrderViewModel _order;

    /// <summary>
    /// Two-way bindable count shown in LblQty; each change re-runs the font sizing in
    /// QuantityPropertyChanged.
    /// </summary>
    public static readonly BindableProperty QuantityProperty
         = BindableProperty.Create("Quantity",
                                   typeof(int),
                                   typeof(TalteNorToolbar), 0,
                                   BindingMode.TwoWay,
                                   null, QuantityPropertyChanged);


    private static void QuantityPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (TalteNorToolbar)bindable;
        if (control == null)
        {
            return;
        }
        // Font steps down as the count gains digits, e.g. on a phone 50 gives 12, 150 gives 10 and
        // 1200 gives 8; each later check overrides the earlier one, so the thresholds must stay in
        // ascending order.
        var temp = (int)newValue;
        control.LblQty.FontSize = DeviceInfo.Idiom == DeviceIdiom.Phone ? 12 : 14;
        if (temp > 99)
        {
            control.LblQty.FontSize = DeviceInfo.Idiom == DeviceIdiom.Phone ? 10 : 12;

        }
        if (temp > 999)
        {
            control.LblQty.FontSize = DeviceInfo.Idiom == DeviceIdiom.Phone ? 8 : 10;
        }
        control.ChangeEllipleLayout();

    }

    /// <summary>
    /// Starting size for the round quantity holder; the constructor replaces it on iOS, Android and
    /// WinUI, and any other platform keeps this value.
    /// </summary>
    private readonly double _qtySize = DeviceInfo.Idiom == DeviceIdiom.Tablet ? 35 : 22;

    /// <summary>
    /// When true, tapped buttons skip the scale animation and the logo no longer navigates home.
    /// </summary>
    public static readonly BindableProperty DisableCastleOptionProperty = BindableProperty.Create(
        nameof(DisableCastleOption),
        typeof(bool),
        typeof(TalteNorToolbar), defaultValue: false, defaultBindingMode: BindingMode.TwoWay, propertyChanging:null,
        defaultValueCreator:null, coerceValue: null, propertyChanged:null);

    public static readonly BindableProperty ShowBackOptionProperty = BindableProperty.Create(
        nameof(ShowBackOption),
        typeof(bool),
        typeof(TalteNorToolbar), defaultValue: true, defaultBindingMode: BindingMode.TwoWay,propertyChanging:null,
        defaultValueCreator:null, coerceValue: null, propertyChanged:null);

    public static readonly BindableProperty ShowLocationOptionProperty = BindableProperty.Create(
        nameof(ShowLocationOption),
        typeof(bool),
        typeof(TalteNorToolbar), defaultValue: true, defaultBindingMode: BindingMode.TwoWay,propertyChanging:null,
        defaultValueCreator:null, coerceValue: null, propertyChanged:null);

    public static readonly BindableProperty ShowOrderOptionProperty = BindableProperty.Create(
        nameof(ShowOrderOption),
        typeof(bool),
        typeof(TalteNorToolbar), defaultValue: true, defaultBindingMode: BindingMode.TwoWay,propertyChanging:null,
        defaultValueCreator:null, coerceValue: null, propertyChanged:null);

    public static readonly BindableProperty ShowMenuOptionProperty = BindableProperty.Create(
        nameof(ShowMenuOption),
        typeof(bool),
        typeof(TalteNorToolbar), defaultValue: true, defaultBindingMode: BindingMode.TwoWay,propertyChanging:null,
        defaultValueCreator:null, coerceValue: null, propertyChanged:null);

    public static readonly BindableProperty ShowRewardOptionProperty = BindableProperty.Create(
        nameof(ShowRewardOption),
        typeof(bool),
        typeof(TalteNorToolbar), defaultValue: true, defaultBindingMode: BindingMode.TwoWay,propertyChanging:null,
        defaultValueCreator:null, coerceValue: null, propertyChanged:null);

    /// <summary>
    /// Background color chosen by ChangeOrderStatus from the order type; white unless the order is
    /// one of the mobile types.
    /// </summary>
    public static readonly BindableProperty ToolbarBackColorProperty = BindableProperty.Create(
        nameof(ToolbarBackColor),
        typeof(Color),
        typeof(TalteNorToolbar), defaultValue: Colors.White, defaultBindingMode: BindingMode.TwoWay,propertyChanging:null,
        defaultValueCreator:null, coerceValue: null, propertyChanged:null);

    public int Quantity
    {
        get => (int)GetValue(QuantityProperty);
        set => SetValue(QuantityProperty, value);
    }

    public bool DisableCastleOption
    {
        get => (bool)GetValue(DisableCastleOptionProperty);
        set => SetValue(DisableCastleOptionProperty, value);
    }

    /// <summary>
    /// Bindings and XAML values go through SetValue directly, so the accessibility update in these
    /// setters runs only when code assigns the property, as ChangeOrderStatus does for
    /// ShowLocationOption.
    /// </summary>
    public bool ShowBackOption
    {
        get => (bool)GetValue(ShowBackOptionProperty);
        set
        {
            SetValue(ShowBackOptionProperty, value);
            if (value)
            {
                AutomationProperties.SetIsInAccessibleTree(OptionArrow, true);
                AutomationProperties.SetName(OptionArrow, "Back");
            }
            else
            {
                AutomationProperties.SetIsInAccessibleTree(OptionArrow, false);
            }
        }
    }

    public bool ShowLocationOption
    {
        get => (bool)GetValue(ShowLocationOptionProperty);
        set
        {
            SetValue(ShowLocationOptionProperty, value);
            if (value)
            {
                AutomationProperties.SetIsInAccessibleTree(OptionLocation, true);
                AutomationProperties.SetName(OptionLocation, "Location Finder");
            }
            else
            {
                AutomationProperties.SetIsInAccessibleTree(OptionLocation, false);
            }
        }
    }

    public bool ShowOrderOption
    {
        get => (bool)GetValue(ShowOrderOptionProperty);
        set
        {
            SetValue(ShowOrderOptionProperty, value);
            if (value)
            {
                AutomationProperties.SetIsInAccessibleTree(GridSackHolder, true);
                AutomationProperties.SetName(GridSackHolder, "Goto Sack");
            }
            else
            {
                AutomationProperties.SetIsInAccessibleTree(GridSackHolder, false);
            }
        }
    }

    public bool ShowMenuOption
    {
        get => (bool)GetValue(ShowMenuOptionProperty);
        set
        {
            SetValue(ShowMenuOptionProperty, value);
            if (value)
            {
                AutomationProperties.SetIsInAccessibleTree(OptionMenu, true);
                AutomationProperties.SetName(OptionMenu, "Slide out menu");
            }
            else
            {
                AutomationProperties.SetIsInAccessibleTree(OptionMenu, false);
            }
        }
    }

    public bool ShowRewardOption
    {
        get => (bool)GetValue(ShowRewardOptionProperty);
        set
        {
            SetValue(ShowRewardOptionProperty, value);
            if (value)
            {
                AutomationProperties.SetIsInAccessibleTree(OptionRewards, true);
                AutomationProperties.SetName(OptionRewards, "Slide out craver menu");
            }
            else
            {
                AutomationProperties.SetIsInAccessibleTree(OptionRewards, false);
            }
        }
    }

    public Color ToolbarBackColor
    {
        get => (Color)GetValue(ToolbarBackColorProperty);
        set => SetValue(ToolbarBackColorProperty, value);
    }

    public TalteNorToolbar()
    {
        InitializeComponent();

        // Pointing the context at the control lets the XAML bind to the Show* flags,
        // ToolbarBackColor and Quantity.
        BindingContext = this;
        _order = ServiceProvider.GetService<OrderViewModel>();
        // The express holder shows order data, so it binds to the order view model rather than to
        // the control.
        grdMobileExpressHolder.BindingContext = _order;
        GridSackHolder.BindingContext = _order;

        // Tablets get a taller first row to fit their larger buttons.
        if (DeviceInfo.Idiom == DeviceIdiom.Tablet) RowDefinitions[0].Height = 50;

        if (DeviceInfo.Platform == DevicePlatform.iOS)
            _qtySize = DeviceInfo.Idiom == DeviceIdiom.Tablet ? 35 : 22;

        if (DeviceInfo.Platform == DevicePlatform.Android)
            _qtySize = DeviceInfo.Idiom == DeviceIdiom.Tablet ? 50 : 30;

        if (DeviceInfo.Platform == DevicePlatform.WinUI)
            _qtySize = DeviceInfo.Idiom == DeviceIdiom.Tablet ? 50 : 30;


    

        // Width and height are set to the same value so the quantity holder stays square.
        QtyHolder.WidthRequest = _qtySize;
        QtyHolder.HeightRequest = _qtySize;


        OptionSack.BindingContext = this;
        OptionArrow.BindingContext = this;
        OptionRewards.BindingContext = this;
        OptionLogo.BindingContext = this;
        OptionMenu.BindingContext = this;
        OptionSack.BindingContext = this;
        OptionLocation.BindingContext = this;
        // This replaces the order view model context assigned to GridSackHolder above, so from
        // here on it binds to the control's own properties.
        GridSackHolder.BindingContext = this;
        LblQty.BindingContext = this;
        LblQty.FontSize = DeviceInfo.Idiom == DeviceIdiom.Phone ? 12 : 14;
        // The handler forwards every tap as if OptionSack had been tapped.
        itemtapped = new TapGestureRecognizer();
        itemtapped.Tapped += Itemtapped_Tapped;

        // Initial state is built before registering for messages: colors and location visibility
        // from the current order type, when an order view model exists, then the item count.
        ChangeEllipleLayout();
        if (_order != null) ChangeOrderStatus(_order.MobileOrderType);
        GetQuantity();


        // Weak registration does not keep the toolbar alive; Dispose still unregisters so a
        // disposed control stops reacting.
        WeakReferenceMessenger.Default.Register<OrderTypeChanged>(this);
        WeakReferenceMessenger.Default.Register<RefreshOrder>(this);

    }

    /// <summary>
    /// Resets the express views and the single-row layout first, so each call starts clean. Any
    /// positive type hides the location button and zero or a negative value shows it; the two
    /// Mobileway types turn light blue, show txtMobileExpress and stretch mainGrid over two rows;
    /// MobileExpress turns red; anything else is white.
    /// </summary>
    private void ChangeOrderStatus(int r)
    {
        grdExpressText.IsVisible = false;
        txtMobileExpress.IsVisible = false;
        Grid.SetRowSpan(mainGrid, 1);

        if (r > 0)
        {
            ShowLocationOption = false;
        }
        else
        {
            ShowLocationOption = true;
        }
        switch (r)
        {
            case 0:
                ToolbarBackColor = Colors.White;
                break;
            case (int)OrderType.Mobileway:
            case (int)OrderType.mobileawayexpress:
                ToolbarBackColor = Colors.LightBlue;
                    txtMobileExpress.IsVisible = true;
                Grid.SetRowSpan(mainGrid, 2);

                break;

            case (int)OrderType.MobileExpress:
                ToolbarBackColor = Colors.Red;
                break;
            default:
                ToolbarBackColor = Colors.White;
                break;
        }
        grdMobileExpressHolder.BindingContext = _order;
    }

    private void Itemtapped_Tapped(object sender, TappedEventArgs e)
    {
        // The original sender is only wrapped in the event args; the handler acts on OptionSack,
        // which it casts to ImageButton.
        TapGestureRecognizer_OnTapped(OptionSack, new TappedEventArgs(sender));
    }

    private void ExtraTapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        TapGestureRecognizer_OnTapped(OptionSack, new TappedEventArgs(sender));
    }

    /// <summary>
    /// Single handler for all toolbar buttons, told apart by comparing the sender with each named
    /// button. Returning early while an animation is running still passes through finally, so
    /// _isProcessing is always reset. Errors from animation, messaging or navigation are shown in
    /// an error dialog.
    /// </summary>
    private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
    {
        if (_isProcessing)
        {
            return;
        }
        try
        {
            _isProcessing = true;
            var nav = ServiceProvider.GetService<IMobileNavigation>();
            var item = (ImageButton)sender;
            if (!DisableCastleOption)
            {
                if (item.AnimationIsRunning("ScaleTo"))
                {
                    return;
                }
                // Grows to twice the size quickly, then settles back, giving tap feedback before
                // the action runs.
                await item.ScaleTo(2, 100, Easing.CubicInOut);
                await item.ScaleTo(1, 50, Easing.Linear);
            }

            if (item == OptionMenu)
            {
                WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.UserMenu, true, true)));
            }
            if (item == OptionRewards)
            {
                WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.Loyalty, true, true)));
            }
            if (item == OptionArrow)
            {
                try
                {
                    // Back is only sent when there is a page to leave: more than one page on the
                    // navigation stack or at least one modal open; any failure here is ignored so
                    // it never reaches the error dialog.
                    if (nav.NavigationStack.Count() > 1 || nav.ModalStackCount > 0)
                        nav.CurrentPage.SendBackButtonPressed();
                }
                catch
                {
                }
            }
            if (item == OptionLocation)
            {
                await nav.NavigateTo(MobilePage.LocationPage);
            }
            if (item == OptionSack)
            {
                WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.OrderPage, true, true)));
            }
            if (item == OptionLogo && !DisableCastleOption)
            {
                await nav.GoToMenuOrHome();
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
        finally
        {
            _isProcessing = false;
        }
    }

    /// <summary>
    /// Counts the sack items of the current order: only top-level lines (parent number 0) are
    /// summed, and the delivery fee and tip sales items are left out when a DeliveryHelper is
    /// registered. A missing sales item counts as 0 and a missing quantity adds 0. Example:
    /// top-level lines of 2 and 3 plus a fee line of 1 and a child line of 4 give 5. No order or no
    /// open items gives 0.
    /// </summary>
    private void GetQuantity()
    {
        var order = ServiceProvider.GetService<OrderViewModel>().CurrentOrder;
       

        var qty = 0;
        List<int> ignoreItem=new List<int>();
        var delConfig = ServiceProvider.IsServiceRegistered<DeliveryHelper>()
            ? ServiceProvider.GetService<DeliveryHelper>().DeliveryConfig
            : null;
        if (delConfig != null)
            ignoreItem=new List<int> { delConfig.DeliveryFeeSalesItem, delConfig.DeliveryTipSalesItem };

        if (order != null && order.OpenOrderItems != null)
            qty = int.Parse(order.OpenOrderItems.Where(q => q.nlParentOrderItemNumber == 0
                && !ignoreItem.Contains(q.nlSalesItem??0)).Sum(q => q.nsSalesQuantity ?? 0).ToString());
        Quantity = qty;
    }
    private void ChangeEllipleLayout()
    {
    }
    /// <summary>
    /// Unregisters messages, detaches the tap handler and drops the bindings and child views; any
    /// exception during this teardown is ignored.
    /// </summary>
    public void Dispose()
    {
        try
        {
            WeakReferenceMessenger.Default.UnregisterAll(this);
            _order = null;
            itemtapped.Tapped -= Itemtapped_Tapped;
            BindingContext = null;
            grdMobileExpressHolder.BindingContext = null;
            GridSackHolder.BindingContext = null;
            Children.Clear();

        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// The messenger calls this on the sender's thread, so the UI changes are dispatched to the
    /// control's dispatcher.
    /// </summary>
    public void Receive(OrderTypeChanged message)
    {
        Dispatcher.Dispatch(() =>
        {
            ChangeOrderStatus(message.Value);
        });

    }

    /// <summary>
    /// Recounts on the UI thread, since setting Quantity changes LblQty.
    /// </summary>
    public void Receive(RefreshOrder message)
    {
        Dispatcher.Dispatch(() =>
        {
            GetQuantity();
        });
    }
}
