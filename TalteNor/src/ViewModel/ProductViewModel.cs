/*
 * Drives the screen where one menu item is configured and then added to the current order or
 * edited in it. SetupViewModel must run first: it resets state from a ChangeMenuItemCommand, loads
 * the item's product modifiers and combo buttons, and picks the starting modifier through
 * LoadProductModifierChanged. That method in turn calls LoadModifier, which fetches the modifier's
 * groups and reapplies a modifier mask. The UI then changes modifiers, counts and instructions
 * through the commands, and AddItem sends the assembled NewOrderItemInfo to OrderingFunctions,
 * hands the returned order to the shared OrderViewModel and navigates back. Most steps toggle
 * IsBusy, which the command guards read, and report failures through the IDialog service instead
 * of throwing.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.ViewModel;

public class ProductViewModel : MobileViewModelBase
{
    public ProductViewModel()
    {
        this._orderingFunctions = new OrderingFunctions();
        // AddCmd has no can-execute guard; AddItem sets IsBusy itself, while the commands below
        // are disabled whenever IsBusy is true.
        this.AddCmd = new AsyncRelayCommand(AddItem);
        // Modifier count changes are handled entirely by Common on the CustomizeItem passed from
        // the view.
        this.AddModifierCmd = new RelayCommand<CustomizeItem>(Common.AddModifier, (CustomizeItem r) => !this.IsBusy);
        this.SubtractModifierCmd = new RelayCommand<CustomizeItem>(Common.SubtractModifier, (CustomizeItem r) => !this.IsBusy);
        // No mask is passed, so LoadProductModifierChanged rebuilds one from the current
        // ModifierGroups before switching.
        this.SelectedProductModifierChangedCmd = new AsyncRelayCommand<OnlineProductModifier>((OnlineProductModifier r) => this.LoadProductModifierChanged(r), (OnlineProductModifier r) => !this.IsBusy);
        this.ComboButtonSelectedCmd = new AsyncRelayCommand<OnlineWebSalesMenuItemButton>(ComboButtonSelected, (OnlineWebSalesMenuItemButton r) => !this.IsBusy);
     }

    #region Properties
    /// <summary>
    /// Performs the order calls, AddItemToOrder and ProcessButton, whose results carry the updated
    /// order.
    /// </summary>
    private readonly OrderingFunctions _orderingFunctions;
    #region Commands
    public AsyncRelayCommand<OnlineProductModifier> SelectedProductModifierChangedCmd { get; set; }
    
    public RelayCommand<CustomizeItem> AddModifierCmd { get; set; }
    
    public RelayCommand<CustomizeItem> SubtractModifierCmd { get; set; }

    public AsyncRelayCommand AddCmd { get; set; }
    
    public RelayCommand CancelCmd { get; set; }
    
    public AsyncRelayCommand<OnlineWebSalesMenuItemButton> ComboButtonSelectedCmd { get; set; }

    #endregion 
    public bool IsQtyReadOnly
    {
       get { return this._isQtyReadOnly; }
       set { this.SetProperty(ref this._isQtyReadOnly, value); }
    }

    private bool _isQtyReadOnly;

    public int RewardId
    {
        get { return this._rewardId; }
        set { this.SetProperty(ref this._rewardId, value); }
    }

    private int _rewardId;
    
    public RewardHolder RewardHolder
    {
       get { return this._rewardHolder; }
       set { this.SetProperty(ref this._rewardHolder, value); }
    }

    /// <summary>
    /// Set from the command in SetupViewModel; when it carries a reward, Quantity and RewardId
    /// start from it, and its offer data is sent as ExtraData unless an edited item supplies its
    /// own.
    /// </summary>
    private RewardHolder _rewardHolder;
    
    public OpenOrderItem OriginalItem
    {
       get { return this._originalItem; }
       set { this.SetProperty(ref this._originalItem, value); }
    }

    /// <summary>
    /// The order item under edit; its nlOrderItemNumber goes out as OriginalItemToDeleteCode, so 0
    /// is sent when OriginalItem is null.
    /// </summary>
    private OpenOrderItem _originalItem;

    public bool IsEdit
    {
       get { return this._isEdit; }
       set { this.SetProperty(ref this._isEdit, value); }
    }

    private bool _isEdit;
    
    public ObservableCollection<OnlineWebSalesMenuItemButton> ComboButtons
    {
       get { return this._comboButtons; }
       set { this.SetProperty(ref this._comboButtons, value); }
    }

    private ObservableCollection<OnlineWebSalesMenuItemButton> _comboButtons;
    
    public ObservableCollection<OnlineProductModifier> ProductModifiers
    {
       get { return this._productModifiers; }
       set { this.SetProperty(ref this._productModifiers, value); }
    }

    private ObservableCollection<OnlineProductModifier> _productModifiers;
    
    public OnlineProductModifier SelectedProductModifier
    {
       get { return this._selectedProductModifier; }
       set { this.SetProperty(ref this._selectedProductModifier, value); }
    }

    /// <summary>
    /// LoadProductModifierChanged compares against this to skip reloading the same modifier, which
    /// is why SetupViewModel nulls it before the first load.
    /// </summary>
    private OnlineProductModifier _selectedProductModifier;
    
    public int Quantity
    {
       get { return this._quantity; }
       set { this.SetProperty(ref this._quantity, value); }
    }

    private int _quantity;
    
    public string Instructions
    {
       get { return this._instructions; }
       set { this.SetProperty(ref this._instructions, value); }
    }

    private string _instructions;

    public string CurrentModifierMask
    {
       get { return this._currentModifierMask; }
       set { this.SetProperty(ref this._currentModifierMask, value); }
    }

    /// <summary>
    /// Mask used for the most recent load through LoadProductModifierChanged, either supplied by
    /// the caller or built from the previous groups.
    /// </summary>
    private string _currentModifierMask;

    public bool IsModifiable
    {
       get { return this._isModifiable; }
       set { this.SetProperty(ref this._isModifiable, value); }
    }

    private bool _isModifiable;
    
    public WebSalesMenuItem SelectedMenuItem
    {
       get { return this._selectedMenuItem; }
       set { this.SetProperty(ref this._selectedMenuItem, value); }
    }

    private WebSalesMenuItem _selectedMenuItem;
    
    public ObservableCollection<CustomizeGroup> ModifierGroups
    {
       get { return this._modifierGroups; }
       set { this.SetProperty(ref this._modifierGroups, value); }
    }

    /// <summary>
    /// Groups for the selected modifier; AddItem turns them into the ModifierMask sent with the
    /// item.
    /// </summary>
    private ObservableCollection<CustomizeGroup> _modifierGroups;
    
    #endregion Properties
    
    #region Functions

    /// <summary>
    /// Validates the choice, builds a NewOrderItemInfo from the selected menu item, modifier and
    /// groups, and sends it through OrderingFunctions. On success the shared OrderViewModel gets
    /// the returned order and the page navigates back; any exception is shown as a dialog.
    /// </summary>
    private async Task AddItem()
    {
        try
        {
            if (this.Quantity == 0)
                throw new Exception("You must supply a quantity");

            // Returns quietly, with no dialog and without touching IsBusy, when SetupViewModel has
            // not loaded any modifiers.
            if (this.ProductModifiers == null)
                return;
            
            this.IsBusy = true;

            // Falls back to the modifier flagged lDefaultProduct; LoadProductModifierChanged sets
            // that flag on each modifier it selects, and SetupViewModel clears every flag on load.
            if(SelectedProductModifier == null)
                SelectedProductModifier = this.ProductModifiers.FirstOrDefault((OnlineProductModifier q) => q.lDefaultProduct);

            if(SelectedProductModifier == null) 
                throw new Exception("Please select a product type");

            var item = new NewOrderItemInfo
            {
               ItemCode = this.SelectedMenuItem.nlItemCode,
               ItemType = this.SelectedMenuItem.nlItemType, 
               Quantity = this.Quantity,
               ParentItemCode =0,
               ProductModifierCode = this.SelectedProductModifier.nlWebModifierCode, 
               AdverbCode = 0, 
               AssociatedGroupCode = 0, 
               ContributePrice = false, 
               Instructions = this.Instructions, 
               OrderItemNumber = 0, 
               Mask = "", 
               ModifierMask = Common.GetModifierMask(this.ModifierGroups),
               WebProductCode = this.SelectedMenuItem.nlItemCode,
               WebMenuCode = this.SelectedMenuItem.nlRecordCode,
               WebMenuCode2 = this.SelectedMenuItem.WebMenuCode2,
               OriginalItemToDeleteCode = this.OriginalItem?.nlOrderItemNumber ?? 0,
               RewardId = this.RewardId,
               ExtraData = this.OriginalItem?.tExtraData ?? this.RewardHolder?.GetOfferExtraData()
            };
            
            var result = await _orderingFunctions.AddItemToOrder(item);
            
            if(result.HasError) 
                throw result.Error;

            // Without an added item the page stays open and the shared order view model is left
            // unchanged.
            if (result.ItemAdded == null)
            {
                this.IsBusy = false;
                return;
            }

            var orderVm = ServiceProvider.GetService<OrderViewModel>();
            
            orderVm.CurrentOrder = result.Order;

            // After an edit, OriginalItem points at the first item of the returned order; adding a
            // new item only clears the instructions.
            if (this.IsEdit)
            {
                this.OriginalItem = result.Order.OpenOrderItems.FirstOrDefault();
            }
            else
            {
                this.Instructions = "";
            }
            
            this.IsBusy = false;
            
            // Navigates back one page, or two when the reward holder is an offer, e.g. IsOffer
            // true gives GoBack(2).
            var back = 1;
            if ((this.RewardHolder?.IsOffer ?? false))
            {
                back = 2;
            }

            // With rewards shown and no reward attached to this item, the reward check runs after
            // navigating back; otherwise only the navigation happens.
            if (App.ShowRewards)
            {
                if (this.RewardHolder?.Reward == null)
                {
                    await ServiceProvider.GetService<IMobileNavigation>().GoBack(back);

                    await RewardFunctions.CheckForRewards(MobilePage.NONE);
                    return;
                }
            }

            await ServiceProvider.GetService<IMobileNavigation>().GoBack(back);
        }
        catch(Exception ex)
        {
            this.IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error Adding item",ex.Message, false);

            // A zero quantity is reset to 1 after the dialog; the match relies on the exact text
            // thrown above.
            if (ex.Message == "You must supply a quantity")
                this.Quantity = 1;
        }
    }

    /// <summary>
    /// Sends a combo button to OrderingFunctions.ProcessButton and publishes the returned order to
    /// the shared OrderViewModel; errors are shown in a dialog.
    /// </summary>
    public async Task ComboButtonSelected(OnlineWebSalesMenuItemButton button)
    {
        try
        {
            this.IsBusy = true;
            var result = await _orderingFunctions.ProcessButton(button);

            if (result.HasError)
                throw result.Error;

            var orderVm = ServiceProvider.GetService<OrderViewModel>();

            orderVm.CurrentOrder = result.Order;

            bool isPackageHeader = result.ItemAdded.lPackageHeader.HasValue ? result.ItemAdded.lPackageHeader.Value : false;

            this.IsBusy = false;
        }
        catch(Exception ex)
        {
            this.IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex,false);
        }
    }
    
    /// <summary>
    /// Prepares the view for a new item, a favorite or an edit, and returns false if loading
    /// failed, after showing the error. Quantity starts at the reward's quantity or 1, then is
    /// overridden by the favorite or edited item where those apply.
    /// </summary>
    public async Task<bool> SetupViewModel(ChangeMenuItemCommand item)
    {
        // Cleared before the try so that even a failed setup does not keep the previous edit
        // target.
        this.OriginalItem = null;
        
        try
        {
            this.IsBusy = true;
            
            this.RewardHolder = item.RewardHolder;
            this.RewardId = this.RewardHolder?.Reward?.WebRewardId ?? 0;
            this.IsEdit = item.CommandType == MenuItemCommandType.Edit;
            this.Quantity = this.RewardHolder?.Reward?.Quantity ?? 1;
            this.IsQtyReadOnly = Common.CheckIsQtyReadOnly(this.RewardHolder, item.Data);

            // Clearing the selected modifier keeps LoadProductModifierChanged from skipping the
            // first load as unchanged.
            this.ModifierGroups = null;
            this.SelectedProductModifier = null;
            ProductModifiers = null;
            
            this.SelectedMenuItem = item.MenuItem;
            this.Instructions = "";

            // Buttons with nlPLUCode -1 are excluded and the rest are shown in nlOrder order.
            this.ComboButtons = new ObservableCollection<OnlineWebSalesMenuItemButton>(this.SelectedMenuItem.OnlineWebSalesMenuItemButtons.Where((OnlineWebSalesMenuItemButton q) => q.nlPLUCode != -1).OrderBy((OnlineWebSalesMenuItemButton q) => q.nlOrder));

            var profductModifiersResult = await ServiceProvider.GetService<IDataSource>().LoadProductModifiers(this.SelectedMenuItem.nlItemCode, this.SelectedMenuItem.nlOutletCode);
            
            if (profductModifiersResult.HasError)
                throw profductModifiersResult.Error;

            var productModifiers =
                new ObservableCollection<OnlineProductModifier>(
                    profductModifiersResult.Results.OrderBy(q => q.nlOrder));

            // The starting modifier is the one flagged lDefaultProduct, else the first by nlOrder,
            // else null for an empty list.
            OnlineProductModifier defaultProduct = null;
            
            if (productModifiers.Any())
                defaultProduct =
                    productModifiers.FirstOrDefault(q => q.lDefaultProduct);
            
            defaultProduct ??= productModifiers.FirstOrDefault();

            // Flags are cleared so that the flag later marks only modifiers picked through
            // LoadProductModifierChanged.
            productModifiers.ForEach(q => { q.lDefaultProduct = false; });

            ProductModifiers = productModifiers;
            
            switch (item.CommandType)
            {
                case MenuItemCommandType.Favorite:

                    if (item.Data is OnlineFavorite fav)
                    {
                        // Only the top-level favorite item, with parent number 0, is used.
                        var favItem = fav.OnlineFavoriteItems.FirstOrDefault(q =>
                            q.nlParentOrderItemNumber == 0);

                        if (favItem != null)
                        {
                            this.Instructions = favItem.tInstructions;
                            this.Quantity = favItem.nsSalesQuantity;
                            
                            // With a modifier code of 0 no modifier is loaded, so
                            // SelectedProductModifier stays null until the user picks one.
                            if (favItem.nlWebModifierCode != 0)
                            {
                                // If no code matches, defaultProduct keeps its earlier value and
                                // is loaded with the favorite's mask instead.
                                foreach (var prod in this.ProductModifiers)
                                {
                                    if (prod.nlWebModifierCode == favItem.nlWebModifierCode)
                                    {
                                        defaultProduct = prod;
                                        break;
                                    }
                                }
                                
                                await LoadProductModifierChanged(defaultProduct, favItem.tModifierMask);
                            }
                        }
                    }

                    break;
                case MenuItemCommandType.Edit:
                    // Any Data that is not an OpenOrderItem leaves OriginalItem null and skips the
                    // rest of this case.
                    this.OriginalItem = item.Data as OpenOrderItem;

                    if (this.OriginalItem != null)
                    {
                        // The edited item's reward id replaces the one taken from the reward
                        // holder.
                        this.RewardId = this.OriginalItem.nlRewardId;
                        this.Instructions = this.OriginalItem.tOnlineInstructions;

                        if (this.OriginalItem.nlWebModifierCode != 0)
                        {
                            this.Instructions = this.OriginalItem.tOnlineInstructions;
                            // A null sales quantity becomes 1; any other value is truncated to
                            // int.
                            this.Quantity = (int)(this.OriginalItem.nsSalesQuantity ?? 1);
                            
                            foreach (var prod in this.ProductModifiers)
                            {
                                if (prod.nlWebModifierCode == this.OriginalItem.nlWebModifierCode)
                                {
                                    defaultProduct = prod;
                                    break;
                                }
                            }
                            
                            await LoadProductModifierChanged(defaultProduct, this.OriginalItem.tModifierMask);
                        }
                    }
                    break;
                default:

                    // New items load the default modifier with no mask; defaultProduct is null
                    // only when no modifiers were returned.
                    if (defaultProduct != null)
                        await LoadProductModifierChanged(defaultProduct);

                    break;
            }

            this.IsBusy = false;

            return true;
        }
        catch (Exception ex)
        {
            this.IsBusy = false;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            return false;
        }
    }

    /// <summary>
    /// Switches to another product modifier and loads its groups with either the given mask or one
    /// built from the current groups, so earlier selections are reapplied where the mask matches. A
    /// call with the already selected modifier, or with null, does nothing.
    /// </summary>
    public async Task LoadProductModifierChanged(OnlineProductModifier modifier, string mask = "")
    {
        if (this.SelectedProductModifier == modifier || modifier == null)
            return;

        if(string.IsNullOrEmpty(mask))
            this.CurrentModifierMask = Common.GetModifierMask(ModifierGroups);
        else
            this.CurrentModifierMask = mask;
        
        this.IsBusy = true;
        await LoadModifier(modifier, this.CurrentModifierMask);
        this.IsBusy = false;

        // The selection and the flag change even if LoadModifier reported an error, because that
        // method handles its own failures.
        modifier.lDefaultProduct = true;
        this.SelectedProductModifier = modifier;
     }

    /// <summary>
    /// Fetches the modifier groups for the product's outlet and PLU code and orders them by Order.
    /// When a mask is given, it marks selections from the mask before publishing the groups as
    /// ModifierGroups.
    /// </summary>
    private async Task LoadModifier(OnlineProductModifier item, string mask)
     {
         try
         {
             var result = await ServiceProvider.GetService<IDataSource>().GetModifiersByPluCodeBrasaTix(
                 item.nlOutletCode,
                 item.nlPLUCode,
                 true);
             
             if(result.HasError)
                 throw result.Error;

             // IsModifiable is false when the product has no modifier groups.
             this.IsModifiable = result.Results.Any();
             
             var groups = result.Results.OrderBy(q => q.Order).ToObservableCollection();
             
             if (!string.IsNullOrEmpty(mask))
                 Common.SelectedModifiersByMask(mask, groups);

             ModifierGroups = groups;
         }
         catch(Exception ex)
         {
             // On error ModifierGroups keeps its previous value and IsModifiable is not changed.
             this.IsBusy = false;
             await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
         }
     }

    public override void Cleanup()
    {
        base.Cleanup();
    }
    
    #endregion Functions
}
