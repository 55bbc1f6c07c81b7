/*
 * Defines the messenger message types and the reward check that runs before navigating to a page.
 * CheckForRewards finds the current store and signed-in user through ServiceProvider. It fetches
 * web rewards for that user and outlet, and if the first reward is not already in the basket at
 * its full quantity, it shows a reward modal. When the modal is accepted, it opens the reward's
 * menu item through MenuViewModel with the reward attached. In most other cases it navigates to
 * the requested page instead. The static _reward and _nextPage are overwritten on each call.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor;

public class RefreshOrder : ValueChangedMessage<bool>
{
    public RefreshOrder(bool value) : base(value)
    {
    }
}
public class OutletChangedMessage : ValueChangedMessage<StoreLocation>
{
    public OutletChangedMessage(StoreLocation value) : base(value)
    {
    }
}

public class DeleteOrderMessage : ValueChangedMessage<bool>
{
    public DeleteOrderMessage(bool value) : base(value)
    {
    }
}

public class OfferRedeemedMessage : ValueChangedMessage<int>
{
    public OfferRedeemedMessage(int value) : base(value)
    {
    }
}

public class RewardFunctions
{
    static OnlineWebReward _reward;
    static MobilePage _nextPage;

    /// <summary>
    /// Returns true only when the reward's menu item was opened. If no reward is shown, or the
    /// reward has no menu items, it navigates to page unless page is NONE. It returns false in
    /// those cases, and also when no menu item matches and on any error.
    /// </summary>
    public static async Task<bool> CheckForRewards(MobilePage page)
    {
        try
        {
            _nextPage = page;
            bool exit = false;
            
            var store = ServiceProvider.GetService<OrderViewModel>().CurrentStore;
            // An OutletCode of 0 is treated the same as having no store.
            if (store == null || store.OutletCode == 0 || ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser == null)
            {
                exit = true;
            }

            if (!exit && !ServiceProvider.GetService<AuthenticationViewModel>().IsAuthenticated)
            {
                exit = true;
            }
            
            // check for and offer rewards to logged in customer
            if (!exit)
            {
                var rewardResult =  await ServiceProvider.GetService<IDataSource>().GetWebRewards(ServiceProvider.GetService<AuthenticationViewModel>().CurrentUser.OnlineID.ToString(), App.ApplicationInstalledDate,  store.OutletCode);

                if (rewardResult.HasError)
                {
                    // Rethrown so that the catch block shows it in a dialog and the method returns
                    // false.
                    throw rewardResult.Error;
                }

                // An empty or null result skips the offer, and _reward then becomes null.
                if (rewardResult.Results == null || rewardResult.Results.Any() == false )
                {
                    exit = true;
                }

                _reward = rewardResult.Results?.FirstOrDefault();
                if (_reward != null)
                {
                    // check if customer already has one of those rewards in the current basket
                    var currentOrder = ServiceProvider.GetService<OrderViewModel>().CurrentOrder;
                    
                    if (currentOrder != null)
                    {
                        // Example: the reward's Quantity is 1 and one basket line carries this
                        // reward id with quantity 1, so the sum is 1, 1 >= 1, and the reward is
                        // not offered again.
                        var qtyCount = currentOrder.OpenOrderItems.Where(q => q.nlRewardId == _reward.WebRewardId).Sum(q => q.nsSalesQuantity);
                        if (qtyCount >= _reward.Quantity)
                        {
                            exit = true;
                        }
                    }
                }
            }

            var displayedReward = false;
            if (!exit)
            {
                // Cleared before the modal opens, whatever the user then chooses.
                App.ShowRewards = false;
                // If the modal reports that nothing was shown or taken, control falls back to
                // navigating to _nextPage.
                displayedReward = await ServiceProvider.GetService<IMobileNavigation>().NavigateToRewardModal(_reward);
            }

            if (!displayedReward)
            {
                if (_nextPage != MobilePage.NONE)
                {
                    await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(_nextPage);
                    return false;
                }

                return false;
            }

            // If menu items exist but none matches RewardMenuItemId, the method returns false
            // without navigating anywhere.
            if (_reward?.WebSalesMenu?.WebSalesMenuItems != null)
            {
                var rewardItem = _reward?.WebSalesMenu?.WebSalesMenuItems
                    .FirstOrDefault(q => q.nlRecordCode == _reward.RewardMenuItemId);

                if (rewardItem != null)
                {
                    // The RewardHolder carries the reward along with the selected item, so the
                    // item is added as this reward rather than as a plain menu selection.
                    await ServiceProvider.GetService<MenuViewModel>().MenuItemSelectedCmd.ExecuteAsync(new ChangeMenuItemCommand
                    {
                        MenuItem = rewardItem,
                        CommandType = MenuItemCommandType.Normal,
                        RewardHolder = new RewardHolder
                        {
                           Reward  = _reward
                        }
                    });

                    return true;
                }
            }
            else
            {
                if (_nextPage != MobilePage.NONE)
                {
                    await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(_nextPage);
                    return false;
                }

                return false;
            }

            return false;
        }
        catch (Exception ex)
        {
            // The error path shows the dialog only and does not navigate to _nextPage.
            await ServiceProvider.GetService<TalteNor.ViewModel.Interfaces.IDialog>()
                .ShowDialog("Error", ex, false);
            return false;
        }
    }
}
