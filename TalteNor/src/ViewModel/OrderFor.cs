/*
 * Two view models for a mobile ordering app. SalesItemViewModel is prepared by SetupViewModel from
 * a ChangeMenuItemCommand: it loads the item's reward, quantity and modifier groups, and pre-fills
 * them from a favorite or from an existing order line. AddCmd then runs AddItem, which builds a
 * NewOrderItemInfo from that state and sends it through OrderingFunctions. It publishes the
 * returned order on the shared OrderViewModel and navigates back. SettingsViewModel copies values
 * between the static Settings store and bindable properties: it loads on construction and through
 * LoadSettingsCmd, and writes back through SaveSettingsCmd.
 */
using Microsoft.Maui.Controls;
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using ZXing.Common;
using ZXing.Net.Maui;
using ZXing.Net.Maui.Controls;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using SolleVia.Mobile.Data.Model.Client;
using System.Collections.ObjectModel;

namespace TalteNor.ViewModel
{
    /// <summary>
    /// Holds the state of the item-customization page. SetupViewModel must run before AddCmd,
    /// because AddItem reads SelectedMenuItem and ModifierGroups without null checks.
    /// </summary>
    public class SalesItemViewModel : MobileViewModelBase
    {
        /// <summary>
        /// Used only by AddItem to submit the built item to the order.
        /// </summary>
        private readonly Helpers.OrderingFunctions _orderingFunctions;

        public SalesItemViewModel()
        {
            _orderingFunctions = new Helpers.OrderingFunctions();

            // Each command's can-execute predicate returns false while IsBusy is set. The modifier
            // commands pass the tapped CustomizeItem straight to the shared Common helpers.
            AddCmd = new AsyncRelayCommand(AddItem, () => !IsBusy);
            AddModifierCmd = new RelayCommand<CustomizeItem>(Common.AddModifier, r => !IsBusy);
            SubtractModifierCmd = new RelayCommand<CustomizeItem>(Common.SubtractModifier, r => !IsBusy);
        }

        public RelayCommand<CustomizeItem>? AddModifierCmd { get; set; }
        public RelayCommand<CustomizeItem>? SubtractModifierCmd { get; set; }

        public AsyncRelayCommand? AddCmd { get; set; }

        public RelayCommand? CancelCmd { get; set; }

        /// <summary>
        /// Set in SetupViewModel by Common.CheckIsQtyReadOnly, from the reward holder and the
        /// command's Data.
        /// </summary>
        bool _isQtyReadOnly;
        public bool IsQtyReadOnly
        {
            get => _isQtyReadOnly;
            set
            {
                SetProperty(ref _isQtyReadOnly, value);
            }
        }

        /// <summary>
        /// 0 means no reward. SetupViewModel takes it from the reward's WebRewardId, and an Edit
        /// command then overwrites it with the original line's nlRewardId.
        /// </summary>
        int _rewardId = 0;
        public int RewardId
        {
            get => _rewardId;
            set
            {
                SetProperty(ref _rewardId, value);
            }
        }

        RewardHolder? _rewardHolder = null;
        public RewardHolder? RewardHolder
        {
            get => _rewardHolder;
            set
            {
                SetProperty(ref _rewardHolder, value);
            }
        }

        /// <summary>
        /// The order line being edited, or null when adding. AddItem sends its nlOrderItemNumber as
        /// OriginalItemToDeleteCode, and 0 when it is null.
        /// </summary>
        OpenOrderItem? _originalItem = null;
        public OpenOrderItem? OriginalItem
        {
            get => _originalItem;
            set
            {
                SetProperty(ref _originalItem, value);
            }
        }

        bool _isEdit;
        public bool IsEdit
        {
            get => _isEdit;
            set
            {
                SetProperty(ref _isEdit, value);
            }
        }

        /// <summary>
        /// AddItem rejects 0. SetupViewModel starts it at the reward's quantity or 1.
        /// </summary>
        int _quantity;
        public int Quantity
        {
            get => _quantity;
            set
            {
                SetProperty(ref _quantity, value);
            }
        }

        string _instructions;
        public string Instructions
        {
            get => _instructions;
            set
            {
                SetProperty(ref _instructions, value);
            }
        }

        string? _currentModifierMask;
        public string? CurrentModifierMask
        {
            get => _currentModifierMask;
            set
            {
                SetProperty(ref _currentModifierMask, value);
            }
        }

        /// <summary>
        /// True when the data source returned at least one modifier group for the item.
        /// </summary>
        bool _isModifiable;
        public bool IsModifiable
        {
            get => _isModifiable;
            set
            {
                SetProperty(ref _isModifiable, value);
            }
        }


        private WebSalesMenuItem _selectedMenuItem;
        public WebSalesMenuItem SelectedMenuItem
        {
            get => _selectedMenuItem;
            set
            {
                SetProperty(ref _selectedMenuItem, value);
            }
        }


        private ObservableCollection<CustomizeGroup> _modifierGroups;
        public ObservableCollection<CustomizeGroup> ModifierGroups
        {
            get => _modifierGroups;
            set
            {
                SetProperty(ref _modifierGroups, value);
            }
        }

        /// <summary>
        /// The selected item's buttons, without those whose nlPLUCode is -1 and sorted by nlOrder.
        /// </summary>
        private ObservableCollection<OnlineWebSalesMenuItemButton> _comboButtons;

        public ObservableCollection<OnlineWebSalesMenuItemButton> ComboButtons
        {
            get => _comboButtons;
            set
            {
                SetProperty(ref _comboButtons, value);
            }
        }

        /// <summary>
        /// Validates the quantity, submits the item, publishes the resulting order and pops one or
        /// two pages. Every failure, including errors returned by the ordering call, ends in the
        /// catch: it clears IsBusy and shows the message in a dialog.
        /// </summary>
        async Task AddItem()
        {
            try
            {
                // The catch block recognises this exact message text and resets Quantity to 1, so
                // the user can retry at once.
                if (Quantity == 0)
                    throw new Exception("You must supply a quantity");

                IsBusy = true;

                // Only the menu item codes, quantity, instructions and modifier mask vary. The
                // mask is rebuilt from whatever is currently selected in ModifierGroups.
                var newItem = new NewOrderItemInfo
                {
                    ItemCode = SelectedMenuItem.nlItemCode,
                    ItemType = SelectedMenuItem.nlItemType,
                    Quantity = Quantity,
                    ParentItemCode = 0,
                    ProductModifierCode = 0,
                    AdverbCode = 0,
                    AssociatedGroupCode = 0,
                    ContributePrice = false,
                    Instructions = Instructions,
                    OrderItemNumber = 0,
                    Mask = "",
                    ModifierMask = Common.GetModifierMask(ModifierGroups),
                    WebProductCode = 0,
                    WebMenuCode = SelectedMenuItem.nlRecordCode,
                    WebMenuCode2 = SelectedMenuItem.WebMenuCode2
                };
                newItem.OriginalItemToDeleteCode = OriginalItem?.nlOrderItemNumber ?? 0;
                newItem.RewardId = RewardId;
                // The original line's tExtraData wins. Reward offer data is used only when there
                // is no original item or its tExtraData is null.
                newItem.ExtraData = OriginalItem?.tExtraData ?? RewardHolder?.GetOfferExtraData();

                var d = await _orderingFunctions.AddItemToOrder(newItem);
                // Rethrowing sends a returned error through the same dialog path as local
                // exceptions.
                if (d.HasError) throw d.Error;

                // With no added item, the page stays open and no order is published.
                if (d.ItemAdded == null)
                {
                    IsBusy = false;
                    return;
                }

                // The shared OrderViewModel receives the server's updated order before any
                // navigation.
                ServiceProvider.GetService<OrderViewModel>()!.CurrentOrder = d.Order;

                // After an edit, OriginalItem points at the line that was just saved.
                // After an add, the instructions are cleared so a repeat add starts blank.
                if (IsEdit)
                    OriginalItem = d.ItemAdded;
                else
                    Instructions = "";


                if (d.ItemAdded.lPackageHeader == true)
                {
                    var newMsg = new OrderPackageMessage
                    {
                        PackageItem = d.ItemAdded,
                        ActionType = PackageActionType.Add
                    };

                    var res = await ServiceProvider.GetService<IDataSource>()!.RemoveItem(d.ItemAdded);
                    if (!res.HasError)
                    {
                        ServiceProvider.GetService<OrderViewModel>()!.CurrentOrder = res.Results.FirstOrDefault();
                    }

                    throw new NotImplementedException("Combos not yet implemented");
                }
                
                IsBusy = false;

                // Offers are reached through one extra page, so an offer pops two pages: with
                // RewardHolder.IsOffer true, popStack is 2, otherwise 1.
                var popStack = 1;
                if (RewardHolder != null && RewardHolder.IsOffer)
                    popStack = 2;

                // When rewards are enabled and no reward is attached, rewards are checked again
                // after going back. With a reward attached, or with rewards disabled, the method
                // only navigates.
                if (App.ShowRewards)
                {
                    if (RewardHolder?.Reward == null)
                    {
                        await ServiceProvider.GetService<IMobileNavigation>()!.GoBack(popStack);
                        await RewardFunctions.CheckForRewards(MobilePage.NONE);
                        return;
                    }
                }

                await ServiceProvider.GetService<IMobileNavigation>()!.GoBack(popStack);
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error Adding item", ex.Message, false);
                if (ex.Message == "You must supply a quantity")
                    Quantity = 1;
            }
        }

        /// <summary>
        /// Returns true once the page is ready. On any error it shows a dialog and returns false,
        /// leaving whatever state had already been set.
        /// </summary>
        public async Task<bool> SetupViewModel(ChangeMenuItemCommand item)
        {
            // Both are cleared first, so a failed load does not leave modifiers or an edit target
            // from the previous item.
            ModifierGroups = null!;
            OriginalItem = null;
            try
            {
                IsBusy = true;
                RewardHolder = item.RewardHolder;
                RewardId = RewardHolder?.Reward?.WebRewardId ?? 0;

                IsEdit = item.CommandType == MenuItemCommandType.Edit;
                // A reward's quantity overrides the default of 1. The Favorite and Edit branches
                // below may replace it again.
                Quantity = RewardHolder?.Reward?.Quantity ?? 1;

                IsQtyReadOnly = Common.CheckIsQtyReadOnly(RewardHolder, item.Data);

                SelectedMenuItem = item.MenuItem;
                Instructions = "";
                ComboButtons = new ObservableCollection<OnlineWebSalesMenuItemButton>(SelectedMenuItem.OnlineWebSalesMenuItemButtons
                    .Where(q => q.nlPLUCode != -1).OrderBy(q => q.nlOrder));

                // Modifier groups are fetched by the menu item's outlet and item code. An error
                // result is rethrown into the catch.
                var d2 = await ServiceProvider.GetService<IDataSource>()!.GetModifiersByPluCodeBrasaTix(
                    item.MenuItem.nlOutletCode, item.MenuItem.nlItemCode, true);
                if (d2.HasError)
                    throw d2.Error;

                IsModifiable = d2.Results.Any();
                ModifierGroups = OrderFunctions.ToObservableCollection(d2.Results.OrderBy(q => q.Order));
                // The pre-fill runs after ModifierGroups is assigned, because
                // SelectedModifiersByMask marks selections inside those loaded groups.
                switch (item.CommandType)
                {
                    case MenuItemCommandType.Favorite:
                    {
                        if (item.Data is OnlineFavorite fav)
                        {
                            // Picks the top-level favorite line, the one whose parent order item
                            // number is 0.
                            var favItem = fav.OnlineFavoriteItems?.FirstOrDefault(q =>
                                q.nlParentOrderItemNumber == 0);
                            Instructions = favItem!.tInstructions;
                            Quantity = favItem.nsSalesQuantity;
                            Common.SelectedModifiersByMask(favItem.tModifierMask, ModifierGroups);
                        }
                    }
                        break;

                    case MenuItemCommandType.Edit:
                    {
                        OriginalItem = item.Data as OpenOrderItem;
                        if (OriginalItem != null)
                        {
                            RewardId = OriginalItem.nlRewardId;
                            Instructions = OriginalItem.tOnlineInstructions;
                            // A null quantity becomes 1. The cast drops any fraction, so 2.7
                            // becomes 2.
                            Quantity = (int) (OriginalItem.nsSalesQuantity ?? 1d);
                            Common.SelectedModifiersByMask(OriginalItem.tModifierMask, ModifierGroups);
                        }
                    }
                        break;
                }

                IsBusy = false;
                return true;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ServiceProvider.GetService<IDialog>()!.ShowDialog("Error", ex, false);
                return false;
            }
        }
    }

    /// <summary>
    /// Exposes stored login and display preferences for editing. Values reach Settings only when
    /// SaveSettings runs.
    /// </summary>
    public class SettingsViewModel : MobileViewModelBase
    {
        private readonly IHelpInfo _helpInformation;
        private readonly IDialog _dialogService;

        public RelayCommand? SaveSettingsCmd { get; set; }

        public RelayCommand? LoadSettingsCmd { get; set; }


        /// <summary>
        /// Both version strings fall back to empty when the help service is null or returns null.
        /// </summary>
        public string ValralioVersion { get => _helpInformation?.GetValralioInfo() ?? ""; }
        public string Version { get => _helpInformation?.GetVersionInformation() ?? ""; }

        bool _disableGraphics;
        public bool DisableGraphics
        {
            get
            {
                return _disableGraphics;
            }
            set
            {
                SetProperty(ref _disableGraphics, value);
            }
        }


        bool _saveLoginInformation;
        public bool SaveLoginInformation
        {
            get => _saveLoginInformation;
            set
            {
                SetProperty(ref _saveLoginInformation, value);
            }
        }
        
        bool _autoLogin;
        public bool AutoLogin
        {
            get => _autoLogin;
            set
            {
                SetProperty(ref _autoLogin, value);
            }
        }

        string _userName;
        public string UserName
        {
            get => _userName;
            set
            {
                SetProperty(ref _userName, value);
            }
        }

        string _password;
        public string Password
        {
            get => _password;
            set
            {
                SetProperty(ref _password, value);
            }
        }

        /// <summary>
        /// Settings are loaded immediately, so bound controls show the stored values as soon as the
        /// page appears.
        /// </summary>
        public SettingsViewModel(IHelpInfo helpInfo, IDialog dialog)
        {
            _helpInformation = helpInfo;
            _dialogService = dialog;

            SaveSettingsCmd = new RelayCommand(SaveSettings, () => !IsBusy);
            LoadSettingsCmd = new RelayCommand(LoadSettings, () => !IsBusy);

            LoadSettings();
        }

        /// <summary>
        /// Discards any unsaved edits by reading every property back from Settings.
        /// </summary>
        public void LoadSettings()
        {
            UserName = Settings.UserName;
            Password = Settings.Password;
            DisableGraphics = Settings.DisableGraphics;
            SaveLoginInformation = Settings.SaveLoginInformation;
            AutoLogin = Settings.AutoLogin;
        }

        /// <summary>
        /// Writes all five properties back to Settings. An exception from any of these writes
        /// clears IsBusy and is shown in an error dialog, and the remaining writes are skipped.
        /// </summary>
        public async void SaveSettings()
        {
            IsBusy = true;
            try
            {
                Settings.SaveLoginInformation = SaveLoginInformation;
                Settings.AutoLogin = AutoLogin;
                Settings.DisableGraphics = DisableGraphics;
                Settings.UserName = UserName;
                Settings.Password = Password;

                IsBusy = false;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await _dialogService.ShowDialog("Error", ex, false);
            }
        }
    }
}
