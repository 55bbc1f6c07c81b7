/*
 * A MAUI tile view for a WebHomeScreenItem that chooses the image name to show from its
 * AddtionalItems collection whenever that collection is assigned. Clicking the tile's button
 * raises HomeItemPressed with the current Item. Tapping the store-locator image pulses it, then
 * navigates to the location page. The constructor resolves OrderViewModel and binds controlHolder
 * to the control itself, so the XAML reads these bindable properties directly. Any error is
 * reported through the IDialog service.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Maui.Controls;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls.LoyaltyControls;

public partial class LoyaltyTile : ContentView
{
	public LoyaltyTile()
	{
		try
		{
			InitializeComponent();
			OrderVm = ServiceProvider.GetService<OrderViewModel>();
			// Pointing controlHolder at the control lets its inner elements bind to Item,
			// CurrentImageName and OrderVm instead of the page's context.
			controlHolder.BindingContext = this;
        }
		catch (Exception ex)
		{
			ServiceProvider.GetService<IDialog>().ShowDialog("InitializeComponent Error", ex);
		}
    }

	public event EventHandler<WebHomeScreenItem> HomeItemPressed;

    public static readonly BindableProperty ItemProperty =
	BindableProperty.Create("Item", typeof(WebHomeScreenItem), typeof(LoyaltyTile), null, BindingMode.OneWay, null);

	public WebHomeScreenItem Item
	{
		get => (WebHomeScreenItem)GetValue(ItemProperty);
		set => SetValue(ItemProperty, value);
	}

	public static readonly BindableProperty CurrentImageNameProperty =
	BindableProperty.Create("CurrentImageName", typeof(string), typeof(LoyaltyTile), null, BindingMode.OneWay, null);

	public string CurrentImageName
	{
		get => (string)GetValue(CurrentImageNameProperty);
		set => SetValue(CurrentImageNameProperty, value);
	}

	public static readonly BindableProperty AddtionalItemsProperty =
		BindableProperty.Create("AddtionalItems", typeof(ObservableCollection<WebOrderTileItem>), typeof(LoyaltyTile), null, BindingMode.OneWay,
		propertyChanged: AdditionalItemsPropertyChanged);

	/// <summary>
	/// This fires only when the property is assigned a new collection, so adding or removing items
	/// in an existing collection does not reselect the image.
	/// </summary>
	private static void AdditionalItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
	{
		LoyaltyTile thisControl = bindable as LoyaltyTile;

		if (thisControl is not null && newValue is not null)
		{
			thisControl?.SelectCurrentImage();
		}
	}

	public ObservableCollection<WebOrderTileItem> AddtionalItems
	{
		get => (ObservableCollection<WebOrderTileItem>)GetValue(AddtionalItemsProperty);
		set => SetValue(AddtionalItemsProperty, value);
	}

	public void SetSize(double width, double height)
	{
		Dispatcher.Dispatch(() =>
		{
			this.WidthRequest = width;
			ctrlImage.WidthRequest = width;
		});
    }

    Animation animation = new Animation();

	private async void SelectCurrentImage()
	{
		try
		{
            if (AddtionalItems is not null && AddtionalItems.Any())
			{
				WebOrderTileItem defaultItem = AddtionalItems.FirstOrDefault(q => q.lDefault);
				// This takes the first item for which Extentions.TimeBetween returns true for the
				// current time.
				WebOrderTileItem modeItem = AddtionalItems.FirstOrDefault(item => Extentions.TimeBetween(DateTime.Now, item.dStartTime, item.dEndTime));

                // A time-window match wins over the default. With a default item and a second item
                // whose window holds the current time, the second item's image is used. If neither
                // matches, CurrentImageName keeps its previous value.
                if (modeItem is not null)
				{
					CurrentImageName = modeItem.tImageName;
				}
				else if(defaultItem is not null)
				{
					CurrentImageName = defaultItem.tImageName;
				}
			}
		}
		catch (Exception ex)
		{
			await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
		}
		
    }

    private async void NarrowUltraButton_Clicked(object sender, EventArgs e)
    {
		try
		{
            HomeItemPressed?.Invoke(this, Item);
        }
		catch (Exception ex)
		{
			await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
		}
    }

    public OrderViewModel OrderVm { get; set; }

    private async void StoreLocation_Tapped(object sender, TappedEventArgs e)
    {
		try
		{
            // The guard stops repeated taps during the pulse from starting the animation and
            // navigation again.
            if (!imgStoreLocator.AnimationIsRunning("ScaleTo"))
            {
                // The image shrinks to half size over 50 ms, then returns to full size over 50 ms
                // before navigating.
                await imgStoreLocator.ScaleTo(0.5,50, Easing.CubicInOut);
                await imgStoreLocator.ScaleTo(1,50, Easing.Linear);

                await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(Interfaces.MobilePage.LocationPage);
            }
        }
		catch (Exception ex)
		{
			await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
		}
    }
}
