using System.Windows.Input;
using TalteNor.Classes;
using TalteNor.ViewModels;
using SolleVia.Mobile.Data.Model.Client;

namespace TalteNor.Views;

public partial class FavPage : MyBasePage, IDisposable
{
    double heightReason;
    FavListViewModel vm;

    public FavPage()
    {
        InitializeComponent();
        // vm holds the same view model as _viewModel, typed as FavListViewModel.
        _viewModel = new FavListViewModel();
        vm = (FavListViewModel) this._viewModel;

        BackgroundColor = Colors.White;

    }

    /// <summary>
    /// Caps the height of the list's ScrollView. On a tablet the cap is the device height divided
    /// by 2.5, so a height of 1000 gives 400. On other devices the cap is the list's own
    /// HeightRequest. OrderList's parent must be a ScrollView, or the casts below throw.
    /// </summary>
    private void OrderListOnPropertyValidationChanged(object sender, object e)
    {
        double contentMaxheight;
        if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
        {
            contentMaxheight = DeviceHelper.getDeviceHeight() / 2.5;
        }
        else
        {
            contentMaxheight = OrderList.HeightRequest;
        }

        if (OrderList.Height > contentMaxheight)
            ((ScrollView)OrderList.Parent).HeightRequest = contentMaxheight;
        else
            ((ScrollView)OrderList.Parent).HeightRequest = OrderList.Height;
    }

    private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        chooseOutlet();
    }

    private void OutletPickerTapped(object sender, TappedEventArgs e)
    {
        chooseOutlet();
    }

    private async void chooseOutlet()
    {
        // The store picker opens only when the page is not in edit mode.
        if (vm.IsEdit == false)
        {
            // Show search view
            var popup = new SearchFavStorePage(vm.BrandOutletSearchCmd);
            await Mopups.Services.MopupService.Instance.PushAsync(popup);
        }
    }

    private async void EditFavesTapped(object sender, TappedEventArgs e)
    {
        try
        {
            // The first tap enters edit mode. The second tap saves the edits, leaves edit mode,
            // waits 500 ms and then resets the toggles.
            if (_vmFav.IsEdit == false)
            {
                _vmFav.IsEdit = true;
            }
            else
            {
                _vmFav.EditFavorites();
                _vmFav.IsEdit = false;
                await Task.Delay(500);

                setToggleButton();
            }

            // This runs after either branch, so the label always matches the new IsEdit value.
            UpdateEditLabel();
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
        }
    }

    private void UpdateEditLabel()
    {
        LblFavEdit.Text = this._vmFav.IsEdit
            ? this._viewModel.GetTranslatedText(Literal.save_chanages)
            : this._viewModel.GetTranslatedText(Literal.edit_my_faves);
    }

    /// <summary>
    /// When onResume back, always back to the first page
    /// </summary>
    private void updateFavorites()
    {
        _iPage = 1;

        UpdatePageButtonState();

        // Clearing and then restoring the same context makes every binding evaluate again.
        BindingContext = null;
        BindingContext = _viewModel;
    }

    void setToggleButton()
    {
        // Each child of GridComboHolder must be a Grid whose first child is a ListView. Otherwise
        // the casts throw.
        foreach (Grid child in GridComboHolder.Children)
        {
            ListView riListView = (ListView)child.Children[0];

            if (_vmFav.ListLoyalty.Count == 115)
            {
                var stacklayout = (StackLayout)riListView.ItemsSource;
                var layoutOption1 = (Grid)stacklayout.Children[0];
                var checkbox1 = layoutOption1.Children[0];

                // IsToggled is set through reflection, so any control type that has that property
                // works. If the property is missing, GetProperty returns null and SetValue throws.
                checkbox1.GetType().GetProperty("IsToggled").SetValue(checkbox1, true);

                var layoutOption2 = (Grid)stacklayout.Children[1];
                var checkbox2 = layoutOption2.Children[0];

                checkbox2.GetType().GetProperty("IsToggled").SetValue(checkbox2, true);

                var layoutOption3 = (Grid)stacklayout.Children[2];
                var checkbox3 = layoutOption3.Children[0];

                checkbox3.GetType().GetProperty("IsToggled").SetValue(checkbox3, true);
            }
            else
            {
                var stacklayout = (StackLayout)riListView.ItemsSource;
                var layoutOption = (Grid)stacklayout.Children[0];
                var checkbox = layoutOption.Children[0];

                checkbox.GetType().GetProperty("IsToggled").SetValue(checkbox, true);
            }
        }
    }

    /// <summary>
    /// Gets the gest view for the widget value.
    /// </summary>
    private View getWidgetGestView(string widgetType)
    {
        // widgetType is compared exactly and with case sensitivity. Any unmatched value returns
        // null.
        if (widgetType == "Radio Button")
        {
            return new View
            {
                Margin = new Thickness(3, 0, 3, 0),
                BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#00416f"),
                WidthRequest = 26,
                HeightRequest = 26,
                ScaleX = 0.8,
                ScaleY = 0.8
            };
        }
        else if (widgetType == "Check Box")
        {
            return new View
            {
                Margin = new Thickness(3, 0, 3, 0),
                WidthRequest = 20,
                HeightRequest = 20
            };
        }
        else if (widgetType == "Round Radio Button" || widgetType == "Toggle Button")
        {
            return new View
            {
                Margin = new Thickness(3, 0, 3, 0),
                BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#00416f"),
                WidthRequest = 26,
                HeightRequest = 26,
                ScaleX = 0.8,
                ScaleY = 0.8
            };
        }

        return null;
    }

    private async void BtnViewFullMenu_OnClicked(object sender, EventArgs e)
    {
        // The height is read before the fade and written back as HeightRequest, so the list keeps
        // its size while it is hidden and the page loads.
        double validheight = OrderList.Height;
        await OrderList.FadeTo(0, 500);
        OrderList.HeightRequest = validheight;
        // A zero duration restores full opacity at once, without a visible fade-in.
        await OrderList.FadeTo(1, 0);

        // Button is given a black border when it is tapped. Giving it some time to highlight that it has been pressed.
        await Task.Delay(200);

        // The overlay is shown before OnFavoriteClicked runs, so the page is covered while the
        // menu loads.
        ShowLoading();

        OnFavoriteClicked(false);
    }

    /// <summary>
    /// This shows a loading indicator the whole screen.
    /// </summary>
    private void ShowLoading()
    {
        MainPageHolder.IsVisible = false;
        MenuViewIsBusy.IsVisible = true;
    }

    /// <summary>
    /// This hides a loading indicator the whole screen.
    /// </summary>
    private void HideLoading()
    {
        MainPageHolder.IsVisible = true;
        MenuViewIsBusy.IsVisible = false;
    }

    /// <summary>
    /// This identifies if the whole page is busy.
    /// </summary>
    public override bool IsBusy()
    {
        // Busy state is read from the overlay's visibility, so ShowLoading and HideLoading are
        // what control it.
        return MenuViewIsBusy.IsVisible;
    }

    private void PreviousTapped(object sender, TappedEventArgs e)
    {
        // There is no lower bound here. Paging back relies on LblPrevious being hidden once _iPage
        // is 1.
        _iPage -= 1;

        UpdatePageButtonState();

        NowToolbar.HideSearchToolbar();
    }

    /// <summary>
    /// Updates the page button state.
    /// </summary>
    void UpdatePageButtonState()
    {
        LblPrevious.IsVisible = _iPage > 1;
        // Next shows only when there is more than one page and the current page is not the last.
        // With 3 pages it shows on page 2 and hides on page 3.
        LblNext.IsVisible = OrderStack.Count > 1 && _iPage != OrderStack.Count;
    }

    /// <summary>
    /// When the previous button tapped.
    /// </summary>
    private void _vm_OnPreviousButtonTapped(object sender, EventArgs e)
    {
        _iPage -= 1;

        UpdatePageButtonState();
    }

    /// <summary>
    /// When the next page is trigerred from the view model.
    /// </summary>
    private void _vm_OnNextPageTriggered(object sender, EventArgs e)
    {
        // Null event args are passed because NextTapped never reads them.
        NextTapped(sender, null);
    }

    private void NextTapped(object sender, TappedEventArgs e)
    {
        // This stops at the last page, so tapping Next never moves _iPage past OrderStack.Count.
        if (OrderStack.Count == _iPage)
        {
            return;
        }

        _iPage += 1;

        UpdatePageButtonState();

        NowToolbar.HideSearchToolbar();
    }

    /// <summary>
    /// When start view tapped changed.
    /// </summary>
    private void onStartScan()
    {
        this._vmFav.TriggerEdit();
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
    }
}

#region ConvertBindableProperty

/// <summary>
/// Converter for the tap gestures of the fav and edit.
/// </summary>
public class FavChooseStoreConverter : BindableObject, IValueConverter
{
    /// <summary>
    /// TapCommand is a bindable property so it can be set from XAML bindings.
    /// </summary>
    public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(
        nameof(TapCommand),
        typeof(ICommand),
        typeof(FavChooseStoreConverter),
        null);

    public ICommand TapCommand
    {
        get { return (ICommand)GetValue(TapCommandProperty); }
        set { SetValue(TapCommandProperty, value); }
    }

    public static readonly BindableProperty IsEditProperty = BindableProperty.Create(
nameof(IsEdit),
typeof(bool),
typeof(FavChooseStoreConverter),
defaultValue: false);

    public bool IsEdit
    {
        get { return (bool)GetValue(IsEditProperty); }
        set { SetValue(IsEditProperty, value); }
    }

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is bool)
        {
            var val = (bool)value;

            if (val && this.TapCommand != null)
            {
                new TapGestureRecognizer
                { Command = this.TapCommand };
            }
        }

        return null;
    }

    /// <summary>
    /// The value passes back unchanged.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return value;
    }
}
#endregion
