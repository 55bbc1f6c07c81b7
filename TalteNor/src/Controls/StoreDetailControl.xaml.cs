/*
 * Shows one store location inside a Grid and turns taps into host events or device actions.
 * Assigning Store runs StorePropertyChanged, which sets the accessibility names and hints on the
 * child controls. RefreshScreen makes that callback run again for the same store. The constructor
 * points most child layouts' bindings at the control itself and one holder at the shared
 * OrderViewModel. Select and change taps raise StoreSelectedPressed and ChangeStorePressed, while
 * phone, directions and hours taps act directly.
 */
using TalteNor.Helpers;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;
using System.Net;

namespace TalteNor.Controls;

public partial class StoreDetailControl : Grid
{
    public static readonly BindableProperty BaseIndexProperty = BindableProperty.Create("BaseIndex", typeof(int), typeof(StoreDetailControl), default(int), BindingMode.OneWay, null, null);
    public int BaseIndex
    {
        get { return (int)GetValue(BaseIndexProperty); }
        set { SetValue(BaseIndexProperty, value); }
    }
    public event EventHandler<StoreLocation> StoreSelectedPressed;
    public event EventHandler ChangeStorePressed;

    /// <summary>
    /// The change callback is registered here, so every new Store value rebuilds the accessibility
    /// text.
    /// </summary>
    public static readonly BindableProperty StoreProperty = BindableProperty.Create("Store", typeof(StoreLocation), typeof(StoreDetailControl), default(StoreLocation), BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(StorePropertyChanged), null, null, null);
    public StoreLocation Store
    {
        get { return (StoreLocation)GetValue(StoreProperty); }
        set { SetValue(StoreProperty, value); }
    }

    /// <summary>
    /// A null store is skipped, so the hints from the previous store stay in place. Any exception
    /// is logged instead of being thrown into the binding system.
    /// </summary>
    private static void StorePropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        try
        {
            var storeDetailControl = bindable as StoreDetailControl;
            if (storeDetailControl != null)
            {
                var newStore = newValue as StoreLocation;
                if (newStore != null)
                {
                    // The distance is rounded to two decimals, so 3.456 becomes "3.46" in a hint
                    // such as "…, 3.46 Miles To Store".
                    var miles = newStore.Miles.ToString("0.00");
                    // The grid itself is taken out of the accessible tree, and each named child
                    // below is put into it.
                    AutomationProperties.SetIsInAccessibleTree(storeDetailControl, false);
                    AutomationProperties.SetName(storeDetailControl, "Store Information");
                    SemanticProperties.SetHint(storeDetailControl, newStore.FullAddress + ", " + miles + " Miles To Store");

                    AutomationProperties.SetIsInAccessibleTree(storeDetailControl.storeAddressCtrl, true);
                    SemanticProperties.SetHint(storeDetailControl.storeAddressCtrl, newStore.FullAddress);

                    AutomationProperties.SetIsInAccessibleTree(storeDetailControl.StoreMilesCtrl, true);
                    AutomationProperties.SetIsInAccessibleTree(storeDetailControl.StoreDirectionsCtrl, true);
                    // The fixed button text is followed by shared helper text from
                    // AccessibilityFunctions.
                    SemanticProperties.SetHint(storeDetailControl.StoreDirectionsCtrl, "To Store Button" + AccessibilityFunctions.GetAccessibilityHelp(1));

                    AutomationProperties.SetIsInAccessibleTree(storeDetailControl.SelectCastleButtonCtrl, true);

                    AutomationProperties.SetIsInAccessibleTree(storeDetailControl.StorePhoneNumberCtrl, true);
                    SemanticProperties.SetHint(storeDetailControl.StorePhoneNumberCtrl, "Phone Store");

                    AutomationProperties.SetIsInAccessibleTree(storeDetailControl.StoreOpeningHoursHolderCtrl, true);
                    SemanticProperties.SetHint(storeDetailControl.StoreOpeningHoursHolderCtrl, "Show Opening Hours For Store");
                }
            }
        }
        catch (Exception ex)
        {
            DorverenHelper.DorverenDebug("StoreDetailControl Error: " + ex.Message, true);
        }
    }

    public static readonly BindableProperty IsUserScreenProperty = BindableProperty.Create("IsUserScreen", typeof(bool), typeof(StoreDetailControl), false, BindingMode.OneWay, null, null, null, null, null);
    public bool IsUserScreen
    {
        get { return (bool)GetValue(IsUserScreenProperty); }
        set { SetValue(IsUserScreenProperty, value); }
    }

    public StoreDetailControl()
    {
        InitializeComponent();
        // With these contexts, XAML bindings in these layouts resolve against this control's own
        // bindable properties.
        TopLayout.BindingContext = this;
        NoStoreLayout.BindingContext = this;
        ChangeCastleCtrl.BindingContext = this;
        SelectCastleButtonCtrl.BindingContext = this;
        grdMobileExpressHolder.BindingContext = ServiceProvider.GetService<OrderViewModel>();
    }

    public void RefreshScreen()
    {
        // Setting the same instance again would not count as a change. Passing through null makes
        // the second assignment run the callback with the current store. The callback ignores the
        // null pass.
        var storeCopy = Store;
        Store = null;
        Store = storeCopy;
    }

    public void Refresh()
    {
        // This only asks the layout to measure again and does not reapply Store.
        InvalidateMeasure();
    }

    private void Button_OnClicked(object sender, EventArgs e)
    {
        // The button stays disabled only while the handlers run synchronously. An async handler
        // gives control back at its first await, and the button is enabled again then.
        SelectCastleButtonCtrl.IsEnabled = false;
        this.StoreSelectedPressed?.Invoke(this, Store);
        SelectCastleButtonCtrl.IsEnabled = true;
    }


    private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        // The arrow icon follows the hours panel: "up.png" while it is shown, "down.png" while it
        // is hidden.
        GrdHours.IsVisible = !GrdHours.IsVisible;
        ImageUpDown.Source = GrdHours.IsVisible ? "up.png" : "down.png";
    }

    private async void PhoneStore_OnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            if (Store is null)
            {
                return;
            }

            if (PhoneDialer.IsSupported == false)
            {
                // The error is thrown so the catch below shows its message in the dialog.
                throw new Exception("Sorry, your device does not appear to be a support making phone calls");
            }

            PhoneDialer.Open(Store.PhoneNumber);
        }
        catch (Exception exception)
        {
            var dialog = ServiceProvider.GetService<IDialog>();
            await dialog.ShowDialog("Error", exception.Message, false);
        }
    }

    private async void ChangeCastlePressed(object sender, EventArgs e)
    {
        // A sender of another type makes this cast throw, so the null check below only covers a
        // null sender.
        var label = (BrandonLabel)sender;

        if (label == null)
        {
            return;
        }

        // The fade dims to 0.2 and returns to 1, taking 100 ms each way. It is skipped if a fade
        // is already running, but the event is raised in either case.
        if (!label.AnimationIsRunning("FadeTo"))
        {
            await label.FadeTo(0.2, 100);
            await label.FadeTo(1, 100);
        }

        ChangeStorePressed?.Invoke(this, new EventArgs());
    }

    private async void Directions_OnTapped(object sender, TappedEventArgs e)
    {
        var label = (BrandonLabel)sender;

        if (label != null)
        {
            // A tap made while a fade is still running returns before any map opens, so repeated
            // taps open maps only once.
            if (!label.AnimationIsRunning("FadeTo"))
            {
                await label.FadeTo(0.2, 100);
                await label.FadeTo(1, 100);
            }
            else
            {
                return;
            }
        }

        // Each platform gets its own maps URI with the address encoded, and any other platform
        // opens nothing. UrlEncode writes spaces as '+', while EscapeDataString writes them as
        // "%20".
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            await Launcher.OpenAsync($"http://maps.apple.com/?q={WebUtility.UrlEncode(Store.FullAddress)}");
        }

        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            await Launcher.OpenAsync($"geo:0,0?q={WebUtility.UrlEncode(Store.FullAddress)}");
        }

        if (DeviceInfo.Platform == DevicePlatform.WinUI)
        {
            await Launcher.OpenAsync($"bingmaps:?where={Uri.EscapeDataString(Store.FullAddress)}");
        }
    }
}
