using SolleVia.Mobile.Data.Model;
using TalteNor.Interfaces;

namespace TalteNor.Views;

/// <summary>
/// The modal NavigateToRewardModal shows for a reward the signed-in user can claim: the reward's
/// menu item (the item of its menu whose record code is RewardMenuItemId), its quantity and last
/// redemption date. DialogResult is true when the user takes it ("ADD TO ORDER"); PageClosedTask
/// completes when the modal closes, however it closes.
/// </summary>
public partial class RewardPage : ContentPage
{
    public bool DialogResult;

    public Task PageClosedTask => Tcs.Task;

    TaskCompletionSource<bool> Tcs { get; } = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

    OnlineWebReward _reward;

    public OnlineWebReward Reward
    {
        get => _reward;
        set
        {
            _reward = value;
            RewardItem = value?.WebSalesMenu?.WebSalesMenuItems?.FirstOrDefault(q => q.nlRecordCode == value.RewardMenuItemId);
            ImageUrl = string.IsNullOrEmpty(RewardItem?.tImageName) ? null : ImageFunctions.FormatWebImageAddress(RewardItem.tImageName);
            OnPropertyChanged();
            OnPropertyChanged(nameof(RewardItem));
            OnPropertyChanged(nameof(ImageUrl));
        }
    }

    public WebSalesMenuItem RewardItem { get; private set; }

    public string ImageUrl { get; private set; }

    public RewardPage()
    {
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this, false);
        BindingContext = this;
    }

    protected override void OnDisappearing()
    {
        Tcs.TrySetResult(DialogResult);
        base.OnDisappearing();
    }

    private async void AddToOrder_Clicked(object sender, EventArgs e)
    {
        DialogResult = true;
        await ServiceProvider.GetService<IMobileNavigation>().GoBack();
    }

    private async void NoThanks_Clicked(object sender, EventArgs e)
    {
        DialogResult = false;
        await ServiceProvider.GetService<IMobileNavigation>().GoBack();
    }

    protected override bool OnBackButtonPressed()
    {
        DialogResult = false;
        ServiceProvider.GetService<IMobileNavigation>().GoBack();
        return true;
    }
}
