using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

// ReSharper disable CommentTypo

namespace TalteNor.ViewModel;

/// <summary>
/// Provides the view model for displaying and customizing the options of a base menu item, including quantity,
/// modifiers, and instructions.
/// </summary>
/// <remarks>BaseItemViewModel manages the available modifiers and their groupings for a base item, and exposes
/// properties for bi-directional data binding in the UI. It supports both adding new items and editing existing
/// ones. This class is typically used as the data context for pages or dialogs where users can select and customize
/// menu items before adding them to an order.</remarks>
public class BaseItemViewModel : MobileViewModelBase
{
    private readonly OrderingFunctions _orderingFunctions;

    /// <summary>
    /// Initializes a new instance of the BaseItemViewModel class.
    /// </summary>
    public BaseItemViewModel()
    {
        _orderingFunctions = new OrderingFunctions();

        AddCmd = new AsyncRelayCommand(AddItem, () => !IsBusy);
        AddModifierCmd = new RelayCommand<CustomizeItem>(Common.AddModifier, _ => !IsBusy);
        SubtractModifierCmd = new RelayCommand<CustomizeItem>(Common.SubtractModifier, _ => !IsBusy);
    }

    /// <summary>
    /// Gets or sets the command that is executed to add or increase the specified modifier.
    /// </summary>
    /// <remarks>The command is disabled while the view model is busy.</remarks>
    public RelayCommand<CustomizeItem> AddModifierCmd { get; set; }

    /// <summary>
    /// Gets or sets the command that is executed to remove or decrease the specified modifier.
    /// </summary>
    /// <remarks>The command is disabled while the view model is busy.</remarks>
    public RelayCommand<CustomizeItem> SubtractModifierCmd { get; set; }

    /// <summary>
    /// Gets or sets the command that is executed to add the item to the current order.
    /// </summary>
    /// <remarks>The command is disabled while the view model is busy.</remarks>
    public AsyncRelayCommand AddCmd { get; set; }

    /// <summary>
    /// Gets or sets a command that is executed to cancel the current operation.
    /// </summary>
    public RelayCommand CancelCmd { get; set; }

    private bool _isQtyReadOnly;
    /// <summary>
    /// Gets or sets a value indicating whether the quantity field is read-only.
    /// </summary>
    public bool IsQtyReadOnly
    {
        get => _isQtyReadOnly;
        set => SetProperty(ref _isQtyReadOnly, value);
    }


    private int _rewardId;
    /// <summary>
    /// Gets or sets the reward ID associated with the current state.
    /// </summary>
    public int RewardId
    {
        get => _rewardId;
        set => SetProperty(ref _rewardId, value);
    }


    private RewardHolder? _rewardHolder;
    /// <summary>
    /// Gets or sets the reward holder associated with this instance.
    /// </summary>
    public RewardHolder? RewardHolder
    {
        get => _rewardHolder;
        set => SetProperty(ref _rewardHolder, value);
    }


    private OpenOrderItem? _originalItem;
    /// <summary>
    /// Gets or sets the original unmodified <see cref="OpenOrderItem"/> instance.
    /// </summary>
    public OpenOrderItem? OriginalItem
    {
        get => _originalItem;
        set => SetProperty(ref _originalItem, value);
    }


    private bool _isEdit;
    /// <summary>
    /// Gets or sets a value indicating whether the item is in edit mode.
    /// </summary>
    /// <remarks>When <see langword="true"/>, the item is being edited; otherwise, the item is in a non-edit
    /// state. Changes to this property notify listeners of the update.</remarks>
    public bool IsEdit
    {
        get => _isEdit;
        set => SetProperty(ref _isEdit, value);
    }


    private ObservableCollection<OnlineBaseSalesItemGroup>? _baseItemGroups;
    /// <summary>
    /// Gets or sets the collection of base item groups associated with menu items.
    /// </summary>
    public ObservableCollection<OnlineBaseSalesItemGroup>? BaseItemGroups
    {
        get => _baseItemGroups;
        set => SetProperty(ref _baseItemGroups, value);
    }


    private int _quantity;
    /// <summary>
    /// Gets or sets the number of items to include in the operation.
    /// </summary>
    public int Quantity
    {
        get => _quantity;
        set => SetProperty(ref _quantity, value);
    }


    private string? _instructions;
    /// <summary>
    /// Gets or sets the instructions associated with the current operation.
    /// </summary>
    public string? Instructions
    {
        get => _instructions;
        set => SetProperty(ref _instructions, value);
    }


    private string? _currentModifierMask;
    /// <summary>
    /// Current modifier mask associated with this item, taken from the favorite or
    /// order item being loaded.
    /// </summary>
    public string? CurrentModifierMask
    {
        get => _currentModifierMask;
        set => SetProperty(ref _currentModifierMask, value);
    }


    private bool _isModifiable;
    /// <summary>
    /// Gets or sets a value indicating whether the item can be modified.
    /// </summary>
    /// <remarks>When <see langword="true"/>, the item allows modifications; otherwise, modification is
    /// prevented.</remarks>
    public bool IsModifiable
    {
        get => _isModifiable;
        set => SetProperty(ref _isModifiable, value);
    }


    private WebSalesMenuItem? _selectedMenuItem;
    /// <summary>
    /// Gets or sets the currently selected item in the menu.
    /// </summary>
    public WebSalesMenuItem? SelectedMenuItem
    {
        get => _selectedMenuItem;
        set => SetProperty(ref _selectedMenuItem, value);
    }


    private ObservableCollection<CustomizeGroup>? _modifierGroups;
    /// <summary>
    /// Gets or sets the collection of customize groups associated with modifiers.
    /// </summary>
    public ObservableCollection<CustomizeGroup>? ModifierGroups
    {
        get => _modifierGroups;
        set => SetProperty(ref _modifierGroups, value);
    }


    private async Task AddItem()
    {
        try
        {
            // A zero quantity is rejected before the busy flag is set; the catch block matches
            // this exact message to reset Quantity to 1, so the two strings must stay identical.
            if (Quantity == 0)
            {
                throw new Exception("You must supply a quantity");
            }

            IsBusy = true;
            NewOrderItemInfo newOrderItem = new NewOrderItemInfo
            {
                ItemCode = SelectedMenuItem!.nlItemCode,
                ItemType = SelectedMenuItem.nlItemType,
                Quantity = Quantity,
                ParentItemCode = 0,
                ProductModifierCode = 0,
                AdverbCode = 0,
                AssociatedGroupCode = 0,
                ContributePrice = false,
                Instructions = Instructions,
                OrderItemNumber = 0,
                Mask = Common.GetBaseItemMask(BaseItemGroups),
                ModifierMask = Common.GetBaseItemModifierMask(BaseItemGroups),
                WebProductCode = 0,
                WebMenuCode = SelectedMenuItem.nlRecordCode,
                WebMenuCode2 = SelectedMenuItem.WebMenuCode2,
            };

            // When editing, the number of the item being replaced is sent so the order swaps it
            // rather than adding a second copy; a new item sends 0.
            newOrderItem.OriginalItemToDeleteCode = OriginalItem?.nlOrderItemNumber ?? 0;

            newOrderItem.RewardId = RewardId;
            // Extra data from the item being edited takes precedence; the offer's extra data is
            // used only when there is no original item.
            newOrderItem.ExtraData = OriginalItem?.tExtraData ?? RewardHolder?.GetOfferExtraData();

            LoadOrderItemResult lResult = await _orderingFunctions.AddItemToOrder(newOrderItem);

            if (lResult.HasError)
            {
                throw lResult.Error!;
            }


            // A result without an added item is treated as a silent no-op: the busy flag is
            // cleared and the page stays open with no dialog.
            if (lResult.ItemAdded == null)
            {
                IsBusy = false;
                return;
            }

            // The shared order view model is updated before navigation so the previous page shows
            // the new order contents.
            ServiceProvider.GetService<OrderViewModel>().CurrentOrder = lResult.Order;

            if (IsEdit)
            {
                // In edit mode the original item is pointed at the first open item of the returned
                // order, so a later add replaces that entry.
                OriginalItem = lResult.Order!.OpenOrderItems!.FirstOrDefault();
            }
            else
            {
                // After a plain add the instructions are cleared so they do not carry over to the
                // next item.
                Instructions = "";
            }

            // The busy flag is cleared before navigation so the commands become usable again
            // whichever branch is taken.
            IsBusy = false;
            int backCount = 1;
            // An offer opens this screen one page deeper, so two pages are popped to return to
            // where the guest started.
            if (RewardHolder is { IsOffer: true })
            {
                backCount = 2;
            }

            if (App.ShowRewards)
            {
                // The reward check runs only when no reward is already being redeemed, and only
                // after navigating back, so its result appears on the previous page.
                if (RewardHolder?.Reward == null)
                {
                    await ServiceProvider.GetService<IMobileNavigation>().GoBack(backCount);
                    await RewardFunctions.CheckForRewards(MobilePage.NONE);
                }
                else
                {
                    await ServiceProvider.GetService<IMobileNavigation>().GoBack(backCount);
                }
            }
            else
            {
                await ServiceProvider.GetService<IMobileNavigation>().GoBack(backCount);
            }
        }
        catch (Exception e)
        {
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error Adding item", e.Message, false);
            // Compares against the literal text thrown above; any change to that message stops the
            // quantity reset from happening.
            if (e.Message == "You must supply a quantity")
            {
                Quantity = 1;
            }
        }
    }

    
    /// <summary>
    /// Sets up the view model for editing or viewing a menu item, including loading item details and modifier
    /// options.
    /// </summary>
    /// <remarks>This method resets the view model state and loads the selected menu item's details,
    /// including quantity, instructions, and base item groups. It must be called before displaying the menu item for
    /// editing or customization. The method sets the busy state while loading data and resets it upon completion.
    /// </remarks>
    /// <param name="item">The menu item command containing the data required to initialize the view model, including the selected menu item,
    /// reward holder, and command type. Cannot be null.</param>
    /// <returns>A task that represents the asynchronous operation. The task result is <see langword="true"/> if the view model
    /// is successfully set up; otherwise, <see langword="false"/> if an error occurs during data retrieval.</returns>
    public async Task<bool> SetupViewModel(ChangeMenuItemCommand item)
    {
        // Collections and the original item are cleared before loading so a failed load does not
        // leave data from the previously shown item.
        ModifierGroups = null;
        BaseItemGroups = null;
        OriginalItem = null;
        CurrentModifierMask = null;
        try
        {
            IsBusy = true;
            RewardHolder = item.RewardHolder;
            // A reward fixes both the reward id and the starting quantity; without one the id is 0
            // and the quantity starts at 1.
            RewardId = RewardHolder?.Reward?.WebRewardId ?? 0;
            IsEdit = item.CommandType == MenuItemCommandType.Edit;
            // These defaults can be overwritten below by a favourite or by the item being edited.
            Quantity = RewardHolder?.Reward?.Quantity ?? 1;
            IsQtyReadOnly = Common.CheckIsQtyReadOnly(RewardHolder, item.Data);
            SelectedMenuItem = item.MenuItem;
            Instructions = "";

            LoadResult<OnlineBaseSalesItemGroup> freshBaseItemGroups =
                await ServiceProvider.GetService<IDataSource>().LoadBaseItemGroup(SelectedMenuItem.nlItemCode);

            if (freshBaseItemGroups.HasError)
            {
                throw freshBaseItemGroups.Error!;
            }


            string baseItemMask = "";
            if (item.CommandType == MenuItemCommandType.Favorite)
            {
                if (item.Data is OnlineFavorite favorite)
                {
                    // Only the top-level favourite item, with no parent order item, supplies the
                    // quantity, instructions and masks.
                    OnlineFavoriteItem? favItem =
                        favorite.OnlineFavoriteItems!.FirstOrDefault(q => q.nlParentOrderItemNumber == 0);
                    if (favItem != null)
                    {
                        Instructions = favItem.tInstructions;
                        Quantity = favItem.nsSalesQuantity;
                        // The base item mask from the favourite or edited item drives which base
                        // options are preselected; it stays empty for a new item.
                        baseItemMask = favItem.tBaseItemMask!;
                        CurrentModifierMask = favItem.tModifierMask;
                    }
                }
            }


            if (item.CommandType == MenuItemCommandType.Edit)
            {
                OriginalItem = item.Data as OpenOrderItem;
                if (OriginalItem != null)
                {
                    RewardId = OriginalItem.nlRewardId;
                    Instructions = OriginalItem.tOnlineInstructions;
                    // A missing quantity on the edited item falls back to 1, and the stored value
                    // is cast down to int.
                    Quantity = (int)OriginalItem.nsSalesQuantity.GetValueOrDefault(1);
                    baseItemMask = OriginalItem.tBaseItemMask!;
                    CurrentModifierMask = OriginalItem.tModifierMask;
                }
            }

            // Groups are ordered by nlOrder so the display order and the mask selection below
            // follow the menu's defined sequence.
            BaseItemGroups =
                new ObservableCollection<OnlineBaseSalesItemGroup>(freshBaseItemGroups.Results.OrderBy(q => q.nlOrder));
            // Null masks are passed as empty strings.
            Common.SelectBaseItemModifierMask(BaseItemGroups, baseItemMask ?? "", CurrentModifierMask ?? "");
            IsBusy = false;
            return true;
        }
        catch (Exception e)
        {
            // Any failure during setup clears the busy flag and returns false so the caller can
            // decline to show the page.
            IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", e, false);
            return false;
        }
    }
}
