/*
 * Runs the ordering flow for a package (combo) menu item. SetupViewModel must run first: it loads
 * the item's package groups, sorts each group's items into product sub-groups, then pre-fills
 * selections from a favorite, from an order line being edited, or from each group's auto-order or
 * default item. The user then edits one group at a time: SetupGroupForEdit feeds the selection
 * page, and ContinuePackageModification checks the group's minimum and opens the customize page.
 * AddItem checks every group against its minimum, then ProcessPackage writes the parent order line
 * and sends all chosen children in one batch. PackageGroups and SelectedPackageItems are the
 * shared state, matched on group sequence.
 */
using CommunityToolkit.Mvvm.Input;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TalteNor.ViewModel
{
    public class ComboViewModel : MobileViewModelBase
    {
		#region Fields

		private readonly OrderingFunctions _orderingFunctions;
		private int _rewardId;
		private RewardHolder _rewardHolder;
		private bool _isDrillDown;
		private bool _ssAutomated;
		private OpenOrderItem _originalItem;
		private bool _isEdit;
		private bool _isQtyReadOnly;
		private SelectedPackageInfo _selectedPackageInfo;
		/// <summary>
		/// Holds one entry per package group, found by Sequence equal to the group's niSequence.
		/// Every builder and AddItem look entries up this way and create a missing one before using
		/// it.
		/// </summary>
		private ObservableCollection<SelectedPackageInfo> _selectedPackageItems = new ObservableCollection<SelectedPackageInfo>();
		private ObservableCollection<object> _currentItems;
		private string _quantityMessage;
		private int _quantity;
		private int _minQuantity;
		private int _maxQuantity;
		private int _groupSelectedQuantity;
		private ObservableCollection<OnlinePackageGroup> _packageGroups;
		private OnlinePackageGroup _selectedGroup;
		private WebSalesMenuItem _selectedMenuItem;

		#endregion

		#region Constructors

		public ComboViewModel()
        {
			_orderingFunctions = new OrderingFunctions();
			// Starts at one package. SetupViewModel later replaces this with the reward quantity
			// when a reward is present.
			Quantity = 1;

			// Every command's CanExecute is false while IsBusy, so the UI cannot start a second
			// step while one is running.
			EditCmd = new CommunityToolkit.Mvvm.Input.AsyncRelayCommand<OnlinePackageGroup>(SetupGroupForEdit, r => !IsBusy);
			ChangeGroupCmd = new CommunityToolkit.Mvvm.Input.RelayCommand<IEnumerable<OnlinePackageItem>>(ChangeGroup, r => !IsBusy);
			GoBackCmd = new CommunityToolkit.Mvvm.Input.RelayCommand(GoBack, () => !IsBusy);
			ContinueCmd = new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(ContinuePackageModification, () => !IsBusy);
			AddCmd = new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(AddItem, () => !IsBusy);
			// IsAutomated is true when AddItem stopped at a group that was short of its minimum.
			// Running AddItem again continues the check through the remaining groups and may
			// finish the order.
			UpdateCmd = new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(async () =>
			{
				IsBusy = true;
				if (IsAutomated)
					await AddItem();

				IsBusy = false;
				// An overridden group, or one that is not an auto item, went through the selection
				// page and then the customize page, so two pages are popped. An auto-item group
				// skipped straight to the customize page, so one page is popped.
				await ServiceProvider.GetService<IMobileNavigation>().GoBack(SelectedGroup.IsOverride ? 2 : SelectedGroup.IsAutoItem ? 1 : 2);
			});
		}

        #endregion

        #region RelayCommands

		public CommunityToolkit.Mvvm.Input.AsyncRelayCommand AddCmd { get; set; }
		public CommunityToolkit.Mvvm.Input.AsyncRelayCommand<OnlinePackageGroup> EditCmd { get; set; }
		public CommunityToolkit.Mvvm.Input.RelayCommand<IEnumerable<OnlinePackageItem>> ChangeGroupCmd { get; set; }
		public CommunityToolkit.Mvvm.Input.RelayCommand GoBackCmd { get; set; }
		public CommunityToolkit.Mvvm.Input.AsyncRelayCommand ContinueCmd { get; set; }
		public CommunityToolkit.Mvvm.Input.AsyncRelayCommand UpdateCmd { get; set; }

        #endregion

        #region Properties

		/// <summary>
		/// Sent with the parent line in ProcessPackage. It comes from the reward, or from the order
		/// line when editing.
		/// </summary>
		public int RewardId
		{
			get => _rewardId;
			set => SetProperty(ref _rewardId, value);
		}
		public RewardHolder RewardHolder
		{
			get => _rewardHolder;
			set => SetProperty(ref _rewardHolder, value);
		}
		public bool IsDrillDown
		{
			get => _isDrillDown;
			set => SetProperty(ref _isDrillDown, value);
		}
		/// <summary>
		/// Set by AddItem when it sends the user to a short group. ProcessPackage clears it.
		/// </summary>
		public bool IsAutomated
		{
			get => _ssAutomated;
			set => SetProperty(ref _ssAutomated, value);
		}
		/// <summary>
		/// The order line being edited. Its order item number becomes OriginalItemToDeleteCode, so
		/// adding the package replaces that line.
		/// </summary>
		public OpenOrderItem OriginalItem 
		{ 
			get => _originalItem; 
			set => SetProperty(ref _originalItem, value); 
		}
		public bool IsEdit
		{
			get => _isEdit;
			set => SetProperty(ref _isEdit, value);
		}
		public bool IsQtyReadOnly
		{
			get => _isQtyReadOnly;
			set => SetProperty(ref _isQtyReadOnly, value);
		}
		/// <summary>
		/// The group entry the customize page works on, set by ContinuePackageModification.
		/// </summary>
		public SelectedPackageInfo SelectedPackageInfo
		{
			get => _selectedPackageInfo;
			set => SetProperty(ref _selectedPackageInfo, value);
		}
		public ObservableCollection<SelectedPackageInfo> SelectedPackageItems
		{
			get => _selectedPackageItems;
			set => SetProperty(ref _selectedPackageItems, value);
		}
		/// <summary>
		/// What the selection page lists: either the selected group's top-level PackageObjects or
		/// the items of one drilled-down sub-group.
		/// </summary>
		public ObservableCollection<object> CurrentItems 
		{ 
			get => _currentItems; 
			set => SetProperty(ref _currentItems, value); 
		}
		public string QuantityMessage
		{
			get => _quantityMessage;
			set => SetProperty(ref _quantityMessage, value);
		}
		public int Quantity
		{
			get => _quantity;
			set => SetProperty(ref _quantity, value);
		}
		/// <summary>
		/// The setter reads SelectedGroup to build the message, so SelectedGroup must be assigned
		/// first. SetupGroupForEdit assigns it before setting this property.
		/// </summary>
		public int MinQuantity
		{
			get => _minQuantity;
			set 
			{ 
				SetProperty(ref _minQuantity, value);
				QuantityMessage = $"YOU HAVE SELECTED {GroupSelectedQuantity} OF {MinQuantity} {SelectedGroup.tAssociatedGroupDescription}"; 
			}
		}
		public int MaxQuantity
		{
			get => _maxQuantity;
			set => SetProperty(ref _maxQuantity, value);
		}
		/// <summary>
		/// Because SetupGroupForEdit sets this after MinQuantity, the message left in place is this
		/// shorter form without the group description.
		/// </summary>
		public int GroupSelectedQuantity
		{
			get => _groupSelectedQuantity;
			set 
			{ 
				SetProperty(ref _groupSelectedQuantity, value);
				QuantityMessage = $"YOU HAVE SELECTED {GroupSelectedQuantity} OF {MinQuantity}"; 
			}
		}
		public ObservableCollection<OnlinePackageGroup> PackageGroups
		{
			get => _packageGroups;
			set => SetProperty(ref _packageGroups, value);
		}
		public OnlinePackageGroup SelectedGroup
		{
			get => _selectedGroup;
			set => SetProperty(ref _selectedGroup, value);
		}
		public WebSalesMenuItem SelectedMenuItem
		{
			get => _selectedMenuItem;
			set => SetProperty(ref _selectedMenuItem, value);
		}

        #endregion

        #region Methods

		/// <summary>
		/// For each group, it collects the favorite's items whose nlPackageGroup equals the group's
		/// nlAssociatedGroupCode. Each one is matched by PLU against the group's items, and failing
		/// that, against a modifier of one of the group's items.
		/// </summary>
		private void BuildSelectedGroupByFavItem(OnlineFavorite fav)
		{
			if (fav == null)
				return;

			foreach(var g in PackageGroups)
			{
				var pItem = SelectedPackageItems.FirstOrDefault(q => q.Sequence == g.niSequence);
				if (pItem == null)
				{
					pItem = new SelectedPackageInfo
					{
						Sequence = g.niSequence,
						SelectedItems = new ObservableCollection<OnlinePackageItem>(),
						Group = g 
					};

					SelectedPackageItems.Add(pItem);
				}

				var list = fav.OnlineFavoriteItems.Where(q => q.nlPackageGroup == g.nlAssociatedGroupCode).ToList();
                foreach (var child in list)
                {
					// Searches the group's direct items first and then the items inside product
					// sub-groups; the first PLU match wins.
					var pItem2 = g.PackageObjects.OfType<OnlinePackageItem>().Concat(g.PackageObjects.OfType<PackageProductGroup>().SelectMany(q => q.Items)).FirstOrDefault(q => q.nlPLUCode == child.nlWebMenuCode2);
					var parentItem = fav.OnlineFavoriteItems.FirstOrDefault(q => q.nlOrderItemNumber == child.nlParentOrderItemNumber);

					// Favorite child quantities are totals for all packages, so they are divided
					// by the parent's sales quantity. For example, a parent of 2 and a child of 4
					// give 2 per package, and 3 over 2 gives 1.
					int multiplier = 1;
					if (parentItem != null && parentItem.nsSalesQuantity > 1)
						multiplier = parentItem.nsSalesQuantity;
					
					if (pItem2 != null)
                    {
						pItem2.ModifierMask = child.tModifierMask;
						pItem2.Quantity = multiplier > 1 ? (int)(child.nsSalesQuantity / multiplier) : child.nsSalesQuantity;
						pItem.SelectedItems.Add(pItem2);
                    } else
                    {
						// Matches the PLU as a modifier instead. It marks that modifier as the
						// only default, which ProcessPackage later reads as the
						// ProductModifierCode. Only the first item with a matching modifier is
						// used.
						foreach(var item in g.OnlinePackageItems)
                        {
							var modifier = item.OnlineWebPackageProductModifiers.FirstOrDefault(q => q.nlPLUCode == child.nlWebMenuCode2);
							if (modifier != null)
                            {
								item.OnlineWebPackageProductModifiers.ForEach(q => q.lDefaultProduct = false);
								modifier.lDefaultProduct = true;

								item.ModifierMask = child.tModifierMask;
								item.Quantity = multiplier > 1 ? (int)(child.nsSalesQuantity / multiplier) : child.nsSalesQuantity;
								item.Instructions = child.tInstructions;
								pItem.SelectedItems.Add(item);
                                break;
                            }
                        }
                    }					
                }
			}
		}
		/// <summary>
		/// Works like the favorite builder, but takes its children from the edited order line's
		/// ChildItems and its instructions from tOnlineInstructions.
		/// </summary>
		private void BuildSelectedGroupByOriginalItem()
		{
			if (OriginalItem == null)
				return;

			foreach (var g in PackageGroups)
			{
				var pItem = SelectedPackageItems.FirstOrDefault(q => q.Sequence == g.niSequence);
				if (pItem == null)
				{
					pItem = new SelectedPackageInfo
					{
						Sequence = g.niSequence,
						SelectedItems = new ObservableCollection<OnlinePackageItem>(),
						Group = g
					};

					SelectedPackageItems.Add(pItem);
				}

				var list = OriginalItem.ChildItems.Where(q => q.nlPackageGroup == g.nlAssociatedGroupCode).ToList();
				foreach (var child in list)
				{
					var pItem2 = g.PackageObjects.OfType<OnlinePackageItem>().Concat(g.PackageObjects.OfType<PackageProductGroup>().SelectMany(q => q.Items)).FirstOrDefault(q => q.nlPLUCode == child.nlWebMenuCode2);

					if (pItem2 != null)
					{
						pItem2.ModifierMask = child.tModifierMask;
						pItem2.Instructions = child.tOnlineInstructions;
						// A child without a quantity leaves the item at the zero set by
						// SetupViewModel. Otherwise the count is per package, for example 6 over a
						// parent of 3 gives 2.
						if (child.nsSalesQuantity.HasValue)
							pItem2.Quantity = (int)(child.nsSalesQuantity / OriginalItem.nsSalesQuantity).Value;
						pItem.SelectedItems.Add(pItem2);
					}
					else
					{
						foreach (var item in g.OnlinePackageItems)
						{
							var modifier = item.OnlineWebPackageProductModifiers.FirstOrDefault(q => q.nlPLUCode == child.nlWebMenuCode2);
							if (modifier != null)
							{
								item.OnlineWebPackageProductModifiers.ForEach(q => q.lDefaultProduct = false);
								modifier.lDefaultProduct = true;

								item.ModifierMask = child.tModifierMask;
								item.Instructions = child.tOnlineInstructions;
								if (child.nsSalesQuantity.HasValue)
									item.Quantity = (int)(child.nsSalesQuantity / OriginalItem.nsSalesQuantity).Value;
								pItem.SelectedItems.Add(item);
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Only groups that have no selected items yet receive a default. The auto-order item is
		/// preferred; otherwise it is the item whose PLU, or one of whose modifiers' PLU, equals
		/// nlDefaultPLUcode.
		/// </summary>
		private void BuildSelectedGroups()
		{
			foreach(var g in PackageGroups)
            {
				var pItem = SelectedPackageItems.FirstOrDefault(q => q.Sequence == g.niSequence);
				var autoItem = g.OnlinePackageItems.FirstOrDefault(q => q.lAutoOrder);
				
				if (pItem == null || !pItem.SelectedItems.Any())
				{
					if (pItem == null)
                    {
						pItem = new SelectedPackageInfo
						{
							Sequence = g.niSequence,
							SelectedItems = new ObservableCollection<OnlinePackageItem>(),
							Group = g
						};

						SelectedPackageItems.Add(pItem);
					}

					// A group with neither an auto-order item nor a default PLU stays empty.
					// AddItem will later open it if its minimum is above zero.
					if (autoItem != null || g.nlDefaultPLUcode != 0)
                    {
						OnlinePackageItem item = null;
						if (autoItem == null)
                        {
                            // Only a direct PLU match ends this scan. A modifier match ends just
                            // the inner loop, so later items are still checked.
                            foreach(var d in g.OnlinePackageItems.ToList())
                            {
								if (d.nlPLUCode == g.nlDefaultPLUcode)
                                {
									item = d;
									break;
								}
								else if (d.OnlineWebPackageProductModifiers != null)
								{
									foreach (var m in d.OnlineWebPackageProductModifiers)
									{
										if (m.nlPLUCode == g.nlDefaultPLUcode)
										{
											d.OnlineWebPackageProductModifiers.ForEach(q => q.lDefaultProduct = false);
											m.lDefaultProduct = true;
											item = d;
											break;
										}
									}
								}
							}
                        } else
                        {
							// Ensures the auto item has exactly one default modifier. It keeps an
							// existing default, otherwise picks the modifier with the item's own
							// PLU, and otherwise picks the first modifier; the list is known to be
							// non-empty here.
							if (autoItem.OnlineWebPackageProductModifiers != null && autoItem.OnlineWebPackageProductModifiers.Any())
                            {
								var selectedItem = autoItem.OnlineWebPackageProductModifiers.FirstOrDefault(q => q.lDefaultProduct);
								if (selectedItem == null)
                                {
									autoItem.OnlineWebPackageProductModifiers.ForEach(q => q.lDefaultProduct = false);
									selectedItem = autoItem.OnlineWebPackageProductModifiers.FirstOrDefault(q => q.nlPLUCode == autoItem.nlPLUCode);
                                    if (selectedItem != null)
									    selectedItem.lDefaultProduct = true;
                                    else
                                    {
										autoItem.OnlineWebPackageProductModifiers.FirstOrDefault().lDefaultProduct = true;
                                    }
                                }
                            }

							item = autoItem;
						}

						if (item != null)
						{
							// The default fills the group's whole minimum. nlDefaultSalesItem
							// records the choice so SetupGroupForEdit can find it again.
							item.Quantity = (int)g.niMinimumSelections;
							pItem.SelectedItems.Add(item);
							g.nlDefaultSalesItem = item.nlSalesItemCode;
						}
					}
				}
			}
		}
		/// <summary>
		/// Repeats the default fill for any still-empty group, then checks minimums group by group.
		/// Unlike BuildSelectedGroups, it neither picks an auto item's modifier nor records
		/// nlDefaultSalesItem.
		/// </summary>
		private async Task AddItem()
		{
			try
			{
				// A zero quantity is rejected by throwing. The catch recognises this message and
				// resets Quantity to 1.
				if (Quantity == 0)
					throw new Exception("You must supply a quantity");

				IsBusy = true;

				foreach (var g in PackageGroups)
				{
					var pItem = SelectedPackageItems.FirstOrDefault(q => q.Sequence == g.niSequence);
					var autoItem = g.OnlinePackageItems.FirstOrDefault(q => q.lAutoOrder);

					if (pItem == null || !pItem.SelectedItems.Any())
					{
						if (pItem == null)
						{
							pItem = new SelectedPackageInfo
							{
								Sequence = g.niSequence,
								SelectedItems = new ObservableCollection<OnlinePackageItem>(),
								Group = g
							};

							SelectedPackageItems.Add(pItem);
						}

						if (autoItem != null || g.nlDefaultPLUcode != 0)
						{
							OnlinePackageItem item = null;
							if (autoItem == null)
							{
								foreach (var d in g.OnlinePackageItems.ToList())
								{
									if (d.nlPLUCode == g.nlDefaultPLUcode)
									{
										item = d;
										break;
									}
									else if (d.OnlineWebPackageProductModifiers != null)
									{
										foreach (var m in d.OnlineWebPackageProductModifiers)
										{
											if (m.nlPLUCode == g.nlDefaultPLUcode)
											{
												d.OnlineWebPackageProductModifiers.ForEach(q => q.lDefaultProduct = false);
												m.lDefaultProduct = true;
												item = d;
												break;
											}
										}
									}
								}
							}
							else
							{
								item = autoItem;
							}

							if (item != null)
							{
								item.Quantity = (int)g.niMinimumSelections;
								pItem.SelectedItems.Add(item);
							}
						}
					}

					// Each group must total at least its minimum selections (the selection page
					// allows up to the maximum). The first group short of it opens that group for
					// editing with IsAutomated set, so UpdateCmd later calls AddItem again. No
					// order lines are written until every group has its minimum.
					if (pItem.SelectedItems.Sum(q => q.Quantity) < g.niMinimumSelections)
					{
						IsAutomated = true;
						SelectedGroup = g;

						await SetupGroupForEdit(g);
						IsBusy = false;
						return;
					}
				}

				// Reached only when every group met its minimum.
				await ProcessPackage();
				IsBusy = false;
			} catch (Exception ex)
			{
				IsBusy = false;
				await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);

				if (ex.Message == "You must supply a quantity")
					Quantity = 1;
			}
		}
		/// <summary>
		/// Adds the parent package line first, because each child line needs that line's order item
		/// number as ParentItemCode.
		/// </summary>
		public async Task ProcessPackage()
		{
			IsBusy = true;
			IsAutomated = false;
			OpenOrderItem packageItem = null;
			try
			{
				var info = new NewOrderItemInfo
				{
					ItemCode = SelectedMenuItem.nlItemCode,
					ItemType = SelectedMenuItem.nlItemType,
					Quantity = Quantity,
					ParentItemCode = 0,
					ProductModifierCode = 0,
					AdverbCode = 0,
					AssociatedGroupCode = 0,
					ContributePrice = false,
					Instructions = "",
					OrderItemNumber = 0,
					Mask = "",
					ModifierMask = "",
					WebProductCode = 0,
					WebMenuCode = SelectedMenuItem.nlRecordCode,                          
					WebMenuCode2 = SelectedMenuItem.WebMenuCode2,
					OriginalItemToDeleteCode = OriginalItem?.nlOrderItemNumber ?? 0,
					RewardId = RewardId,
					ExtraData = OriginalItem?.tExtraData ?? RewardHolder?.GetOfferExtraData()
				};

				var result = await _orderingFunctions.AddItemToOrder(info);
				if (result.HasError)
					throw result.Error;

                // When the data layer reports no error but returns no line, the method ends
                // quietly without adding children or navigating.
                if (result.ItemAdded == null)
                {
					IsBusy = false;
					return;
				}

                // During an edit, OriginalItem becomes the line just added, so a retry replaces
                // it.
                if (IsEdit)
					OriginalItem = result.ItemAdded;

				ServiceProvider.GetService<OrderViewModel>().CurrentOrder = result.Order;

				packageItem = result.ItemAdded;

				// The parent's stored quantity, or 1 when it has none. Each child's per-package
				// count is multiplied by it.
				int quantity = int.Parse((packageItem.nsSalesQuantity ?? 1).ToString());

				var itemsToProcess = new List<NewOrderItemInfo>();

				foreach (var spi in SelectedPackageItems)
				{
					var group = PackageGroups.FirstOrDefault(q => q.niSequence == spi.Sequence);
					foreach (var item in spi.SelectedItems)
					{
						var modifier = item.OnlineWebPackageProductModifiers.FirstOrDefault(q => q.lDefaultProduct);
						// Item type 50 is used for a plain item and 51 for a web product. Quantity
						// is per package times the parent quantity, for example 2 × 3 packages =
						// 6, which reverses the division done by the builders.
						var info2 = new NewOrderItemInfo
						{
							ItemType = item.nlWebProductCode == 0 ? (short)50 : (short)51,
							ItemCode = item.nlPLUCode,
							Quantity = item.Quantity * quantity,
							ParentItemCode = packageItem.nlOrderItemNumber,                      
							ProductModifierCode = modifier?.nlWebModifierCode ?? 0,                       
							AdverbCode = 0,
							AssociatedGroupCode = group.nlAssociatedGroupCode,
							ContributePrice = group.lContributePrice,
							Instructions = item.Instructions,                        
							OrderItemNumber = 0,
							Mask = "",
							ModifierMask = item.ModifierMask,
							WebProductCode = item.nlWebProductCode,
							UpSellItem = null,
							ItemGettingUpSold = null,
							WebMenuCode2 = item.GetPluCode(),
							
						};

						itemsToProcess.Add(info2);
					}
				}

				// All child lines are serialised together and sent in a single call.
				string itemsXml = Common.GetPackageItemsString(itemsToProcess);
				var packageResult = await _orderingFunctions.AddPackageItems(itemsXml);
				if (packageResult.HasError)
					throw packageResult.Error;

				// An offer reward adds one more page to the navigation stack, so two pages are
				// popped instead of one.
				int pageOffset = 1;
				if (RewardHolder != null && RewardHolder.IsOffer)
					pageOffset = 2;

                if (App.ShowRewards)
                {
                    // The rewards check runs only when rewards are shown and no reward is already
                    // attached to this package.
                    if (RewardHolder?.Reward == null)
                    {					
						await ServiceProvider.GetService<IMobileNavigation>().GoBack(pageOffset);
						await RewardFunctions.CheckForRewards(MobilePage.NONE);
					}
					else
						await ServiceProvider.GetService<IMobileNavigation>().GoBack(pageOffset);
				} else
					await ServiceProvider.GetService<IMobileNavigation>().GoBack(pageOffset);

				IsBusy = false;
			} catch (Exception ex)
			{
				IsBusy = false;

				// Removes the parent line if it was already added, so a failed child batch does
				// not leave a package without its contents. If the failure came before the parent
				// existed, packageItem is null and nothing is removed.
				await DeleteParent(packageItem);
				await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
			}
		}
		/// <summary>
		/// Removes the line and makes the first returned order current. Its own errors are shown in
		/// a separate dialog, so the caller's dialog still appears.
		/// </summary>
		private async Task DeleteParent(OpenOrderItem packageItem)
		{
			try
			{
				if (packageItem != null)
				{
					var result2 = await ServiceProvider.GetService<IDataSource>().RemoveItem(packageItem);
					if (result2.HasError)
						throw result2.Error;

					ServiceProvider.GetService<OrderViewModel>().CurrentOrder = result2.Results.FirstOrDefault();
				}
			}
			catch (Exception ex2)
			{
				await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex2, false);
			}
		}

		/// <summary>
		/// Gathers every item in the selected group with a positive quantity, from direct items and
		/// from sub-groups. The total must reach MinQuantity; for example, a minimum of 2 with
		/// counts 1 and 0 totals 1 and is refused.
		/// </summary>
		private async Task ContinuePackageModification()
		{
			try
			{
				IsBusy = true;

				var items = new List<OnlinePackageItem>();
				SelectedGroup.PackageObjects.OfType<OnlinePackageItem>().Where(q => q.Quantity > 0).ToList().ForEach(q => items.Add(q));
				SelectedGroup.PackageObjects.OfType<PackageProductGroup>().SelectMany(q => q.Items).Where(q => q.Quantity > 0).ToList().ForEach(q => items.Add(q));

				if (items.Sum(q => q.Quantity) < MinQuantity)
				{
					IsBusy = false;
					await ServiceProvider.GetService<IDialog>().ShowDialog("Error", "You have not selected the minimum requirement", false);
					return;
				}

				var pItem = SelectedPackageItems.FirstOrDefault(q => q.Sequence == SelectedGroup.niSequence);
				if (pItem == null)
				{
					pItem = new SelectedPackageInfo
					{
						Sequence = SelectedGroup.niSequence,
						SelectedItems = new ObservableCollection<OnlinePackageItem>(),
						Group = SelectedGroup
					};

					SelectedPackageItems.Add(pItem);
				}

				// Replaces the group's selection wholesale, so items set back to zero are dropped.
				// Only the first item is opened expanded on the customize page.
				pItem.SelectedItems = new ObservableCollection<OnlinePackageItem>(items);
				pItem.SelectedItems.ForEach(q => q.IsDefaultExpanded = false);
				pItem.SelectedItems.FirstOrDefault()?.IsDefaultExpanded = true;

				SelectedPackageInfo = pItem;

				IsBusy = false;
				await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.PackageCustomizePage);
			}
			catch (Exception ex)
			{
				IsBusy = false;
				await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
			}
		}
		/// <summary>
		/// Leaves drill-down mode and shows the group's top-level objects again.
		/// </summary>
		private void GoBack()
		{
			CurrentItems = SelectedGroup.PackageObjects;
			IsDrillDown = false;
		}
		/// <summary>
		/// Drills into one sub-group, listing its items ordered by nlOrder.
		/// </summary>
		private void ChangeGroup(IEnumerable<OnlinePackageItem> items)
		{
			if (items == null) return;

			IsBusy = true;

			IsDrillDown = true;
			List<object> results = new List<object>();
			items.OrderBy(q => q.nlOrder).ToList().ForEach(q => results.Add(q));

			CurrentItems = new ObservableCollection<object>(results);
			IsBusy = false;
		}
		/// <summary>
		/// SelectedGroup is assigned before MinQuantity because the MinQuantity setter reads it.
		/// </summary>
		private async Task SetupGroupForEdit(OnlinePackageGroup group)
		{
			try
			{
				if (group == null)
					return;

				IsBusy = true;

				IsDrillDown = false;
				SelectedGroup = group;

				CurrentItems = SelectedGroup.PackageObjects;
				MinQuantity = group.niMinimumSelections;
				MaxQuantity = group.niMaximumSelections;

				GroupSelectedQuantity = group.OnlinePackageItems.Sum(q => q.Quantity);

				// Counts the selection across direct items and sub-group items, unlike
				// GroupSelectedQuantity, which counts only OnlinePackageItems.
				int selectedQuantity = SelectedGroup.PackageObjects.OfType<OnlinePackageItem>().Sum(q => q.Quantity);
				selectedQuantity += SelectedGroup.PackageObjects.OfType<PackageProductGroup>().SelectMany(q => q.Items).Sum(q => q.Quantity);

				// When nothing is selected yet and the group allows more than one, the recorded
				// default item receives the whole maximum. For example, with a maximum of 3 it
				// gets 3.
				var item = CurrentItems.OfType<OnlinePackageItem>().Where(q => q.nlSalesItemCode == SelectedGroup.nlDefaultSalesItem).FirstOrDefault();
				if (item != null && selectedQuantity == 0 && MaxQuantity > 1)
					item.Quantity = MaxQuantity - selectedQuantity;

				if (item == null)
                {
					var item2 = CurrentItems.OfType<PackageProductGroup>().SelectMany(q => q.Items).Where(q => q.nlSalesItemCode == SelectedGroup.nlDefaultSalesItem).FirstOrDefault();
					if (item2 != null && selectedQuantity == 0 && MaxQuantity > 1)
						item2.Quantity = MaxQuantity - selectedQuantity;
				}

				// An auto-item group that already has a selection and is not overridden skips the
				// selection page and goes straight to the customize step. Otherwise the group is
				// marked overridden, so it shows the selection page from then on and UpdateCmd
				// pops two pages.
				if (!group.IsOverride && group.IsAutoItem && selectedQuantity > 0)
					await ContinueCmd.ExecuteAsync(null);
				else
				{
					if (!group.IsOverride && group.IsAutoItem)
						group.IsOverride = true;

					IsBusy = false;
					await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.ComboSelectionPage);
				}

				IsBusy = false;
			} catch (Exception ex)
			{
				IsBusy = false;
				await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
			}
		}

		/// <summary>
		/// Clears everything from any previous use before loading, so no selection carries over
		/// between menu items.
		/// </summary>
		public async Task SetupViewModel(ChangeMenuItemCommand item)
		{
			OriginalItem = null;
			
			try
			{
				IsBusy = true;

				RewardHolder = item.RewardHolder;
				RewardId = RewardHolder?.Reward?.WebRewardId ?? 0;
				IsEdit = item.CommandType == MenuItemCommandType.Edit;
				Quantity = RewardHolder?.Reward?.Quantity ?? 1;
				// Decided from the reward and the command's data.
				IsQtyReadOnly = Common.CheckIsQtyReadOnly(RewardHolder, item.Data);

				SelectedPackageInfo = null;
				SelectedPackageItems = new ObservableCollection<SelectedPackageInfo>();
				CurrentItems = null;
				SelectedMenuItem = null;
				PackageGroups = null;
				SelectedGroup = null;

                SelectedMenuItem = item.MenuItem;
                var result = await ServiceProvider.GetService<IDataSource>().LoadPackageGroups(SelectedMenuItem.PackageSalesItem, 0, SelectedMenuItem.nlOutletCode);
				if (result.HasError)
					throw result.Error;

				// Groups are kept in sequence order, which AddItem follows when it looks for the
				// first group short of its minimum.
				PackageGroups = new ObservableCollection<OnlinePackageGroup>(result.Results.OrderBy(q => q.niSequence));

				// Every item starts unselected; the pre-fill step below sets the counts.
				foreach (var glr in PackageGroups.SelectMany(g => g.OnlinePackageItems))
					glr.Quantity = 0;

				foreach (var g in PackageGroups)
				{
					foreach (var pItem in g.OnlinePackageItems)
					{
						// Items are collected into product sub-groups by their group description.
						// Each sub-group takes the lowest group sequence among its items as its
						// order; items without one do not count.
						var group = g.PackageObjects.OfType<PackageProductGroup>().FirstOrDefault(q => q.GroupDescription == pItem.tGroupDescription);
						if (group == null)
						{
							group = new PackageProductGroup { GroupDescription = pItem.tGroupDescription, Order = pItem.nlGroupSequence ?? int.MaxValue };

							g.PackageObjects.Add(group);
						}

						if (group != null)
						{
							if (pItem.nlGroupSequence < group.Order && pItem.nlGroupSequence != null)
								group.Order = pItem.nlGroupSequence.Value;
						}

						// With product grouping suppressed, a web product is replaced by one plain
						// item per modifier. Each takes the modifier's PLU, the modifier's
						// description (or the modifier name followed by the item name), and the
						// modifier's image (or the item's).
						if (g.lSuppressProductGrouping && pItem.nlWebProductCode != 0)
						{
							foreach (var m in pItem.OnlineWebPackageProductModifiers)
							{
								var item2 = new OnlinePackageItem
								{
									nlAssociatedGroupCode = pItem.nlAssociatedGroupCode,
									nlOutletCode = pItem.nlOutletCode,
									PackageGroupSalesItem = pItem.PackageGroupSalesItem,
									nlSalesItemCode = pItem.nlSalesItemCode,
									nlWebProductCode = 0,
									nlGroupSequence = pItem.nlGroupSequence,
									lAutoOrder = false,
									tSalesDescription = string.IsNullOrEmpty(m.tSalesDescription) ? $"{m.tWebModifierDescription} {pItem.tSalesDescription}" : m.tSalesDescription,
									tImageName = string.IsNullOrEmpty(m.tImageName) ? pItem.tImageName : m.tImageName,
									nlPLUCode = m.nlPLUCode,
									nlWebProductGroupCode = 0,
									tGroupDescription = pItem.tGroupDescription,
									nlOrder = pItem.nlOrder
								};

								group?.Items.Add(item2);
							}

							continue;
						}
						group?.Items.Add(pItem);
					}

					// The sub-group described as "Other" is dissolved, and its items appear
					// directly at the group's top level.
					var otherPgi = g.PackageObjects.OfType<PackageProductGroup>().FirstOrDefault(q => q.GroupDescription == "Other");
					if (otherPgi != null)
					{
						foreach (var groupItem in otherPgi.Items)
							g.PackageObjects.Add(groupItem);

						g.PackageObjects.Remove(otherPgi);
					}
				}


				// A favorite or an edited line fills the selections from its children; any other
				// command falls back to the group defaults.
				switch (item.CommandType)
				{
					case MenuItemCommandType.Favorite:
						var fav = item.Data as OnlineFavorite;
						BuildSelectedGroupByFavItem(fav);
						break;
					case MenuItemCommandType.Edit:
						OriginalItem = (item.Data as OpenOrderItem);
                        // When editing, the reward comes from the order line itself, replacing the
                        // one taken from the reward holder.
                        RewardId = OriginalItem.nlRewardId;
						BuildSelectedGroupByOriginalItem();                        
						break;
					default:
						BuildSelectedGroups();
						break;
				}

				IsBusy = false;
			} catch (Exception ex)
            {
				IsBusy = false;
				await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
			}
		}
		/// <summary>
		/// Lets outside code raise change notification for any property name, for example after
		/// changing objects held by this view model.
		/// </summary>
		public void UpdatePropertyChanged(string property)
		{
			OnPropertyChanged(property);
		}

		#endregion
	}
}
