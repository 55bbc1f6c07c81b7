/*
 * Shows a home-screen ordering tile whose image name is picked from a bound collection of order
 * tile items, along with a store address and a change-store button. Whenever a non-null collection
 * is assigned, the item whose time window contains the current time wins, and the first
 * default-flagged item is the fallback. The address area and change button bind to an
 * OrderViewModel resolved from ServiceProvider, while everything else binds to the control itself.
 * Clicking raises HomeItemPressed with the bound Item, and tapping the change button plays a short
 * animation before navigating to the location page.
 */
using SolleVia.Mobile.Data.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using System.Collections.ObjectModel;
using static TalteNor.Controls.HomeOrderingControl;

namespace TalteNor.Controls;

public partial class HomeOrderingControl
{
    readonly TapGestureRecognizer _t = new TapGestureRecognizer();
    public HomeOrderingControl()
    {
        InitializeComponent();
        // The control is its own binding context, so XAML bindings resolve to CurrentImageName and
        // Item; the next two lines then rebind the address and button subtrees to the view model.
        BindingContext = this;
        AddressHolder.BindingContext = ServiceProvider.GetService<OrderViewModel>();
        BtnChange.BindingContext = ServiceProvider.GetService<OrderViewModel>();
        // Selection also reruns from AdditionalItemsPropertyChanged each time a non-null
        // collection is assigned later.
        SelectCurrentImage();
    }  
    private async void SelectCurrentImage()
    {
        try
        {
            if (AddtionalItems is not null)
            {
#nullable enable

                // This is only a fallback candidate; a time-matched item found next takes
                // priority.
                var image = AddtionalItems.FirstOrDefault(q => q.lDefault);

                // Extentions.TimeBetween is checked against each item's dStartTime and dEndTime
                // with the current time. If nothing matches and no default exists,
                // CurrentImageName keeps its previous value.
                var selImage = AddtionalItems.FirstOrDefault(item => Extentions.TimeBetween(DateTime.Now, item.dStartTime, item.dEndTime));
                if (selImage is not null)
                {
                    CurrentImageName = selImage.tImageName;
                }
                else if(image is not null)
                {
                    CurrentImageName = image.tImageName;
                }
#nullable disable
            }

        }
        catch (Exception ex)
        {
            // The method is async void, so errors are shown through IDialog here instead of
            // reaching the caller.
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
        }
    }
    public event EventHandler<WebHomeScreenItem> HomeItemPressed;
    public static readonly BindableProperty CurrentImageNameProperty = BindableProperty.Create(nameof(CurrentImageName),
                                                                                                           typeof(string),
                                                                                                           typeof(HomeOrderingControl));

    public string CurrentImageName
    {
        get => (string)GetValue(CurrentImageNameProperty);
        set => SetValue(CurrentImageNameProperty, value);
    }
    public static readonly BindableProperty ItemProperty = BindableProperty.Create(nameof(Item),
                                                                                                           typeof(WebHomeScreenItem),
                                                                                                           typeof(HomeOrderingControl));

    public WebHomeScreenItem Item
    {
        get => (WebHomeScreenItem)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }
    public void SetSize(double width, double height)
    {
        // Dispatching keeps the size writes on the UI thread, so SetSize can be called from any
        // thread. The image's DownsampleWidth also follows the width.
        Dispatcher.Dispatch(() =>
        {
            HeightRequest = height;
            WidthRequest = width;

            ItemImage.HeightRequest = height;
            ItemImage.WidthRequest = width;
            ItemImage.DownsampleWidth = width;
            AddressHolder.WidthRequest = width;
            StackHolder.WidthRequest = width;
            GridHolder.WidthRequest = width;
        });

    }
    private static void AdditionalItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (HomeOrderingControl)bindable;
        // Assigning null leaves the current image in place. Items added to an already-assigned
        // collection do not trigger this callback, because it only fires when the property itself
        // is set.
        if (control is not null && newValue is not null)
        {
            control.SelectCurrentImage();
        }
    }

    public static readonly BindableProperty AddtionalItemsProperty = BindableProperty.Create(nameof(AddtionalItems),
                                                                                                 typeof(ObservableCollection<WebOrderTileItem>),
                                                                                                 typeof(HomeOrderingControl),
                                                                                                 propertyChanged: AdditionalItemsPropertyChanged);

    public ObservableCollection<WebOrderTileItem> AddtionalItems
    {
        get => (ObservableCollection<WebOrderTileItem>)GetValue(AddtionalItemsProperty);
        set => SetValue(AddtionalItemsProperty, value);
    }
    private void T_Tapped(object sender, TappedEventArgs e)
    {
      
    }
    private void B_Clicked(object sender, EventArgs e)
    {
        ProcessHomePressed(Item);
    }
    private void ProcessHomePressed(WebHomeScreenItem item)
    {
        // The current Item property value is sent to subscribers.
        HomeItemPressed?.Invoke(this, Item);
    }

    private async void ChangeStore_OnTapped(object sender, TappedEventArgs e)
    {
        // Taps are ignored while a ScaleTo animation runs, so taps cannot stack animations or
        // navigations. The button shrinks to half size and back, 50 ms each, before navigating.
        if (!BtnChange.AnimationIsRunning("ScaleTo"))
        {
            await BtnChange.ScaleTo(0.5, 50, Easing.CubicInOut);
            await BtnChange.ScaleTo(1, 50, Easing.Linear);
            await ServiceProvider.GetService<Interfaces.IMobileNavigation>().NavigateTo(Interfaces.MobilePage.LocationPage);
        }
    }
}
