/*
 * Adds and removes lines on the order held by the shared OrderViewModel, using the data source for
 * each server call. AddItemToOrder is the central path: when no order exists yet it may run a
 * capacity check, posts a new order, stores it on the view model and may record device data, then
 * adds the item and broadcasts an ItemAddToCheckMessage. The delivery fee, tip and menu-button
 * helpers fill a NewOrderItemInfo and go through it, while AddPackageItems follows a similar path
 * for a package message. The add methods return failures as a result with HasError set; the fee,
 * tip, delete and closed-hours methods throw them.
 */
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;

namespace TalteNor.Helpers;

public class OrderingFunctions
{
    readonly OrderViewModel _orderVm;
    private readonly IDataSource _dataSource;
    private readonly KountInformation _kount;
    private readonly IDialog _dialog;

    /// <summary>
    /// Dependencies are resolved once, here, and reused by every call; of these fields, only _kount
    /// is null-checked before use.
    /// </summary>
    public OrderingFunctions()
    {
        this._orderVm = ServiceProvider.Current.GetService<OrderViewModel>();
        this._dataSource = ServiceProvider.Current.GetService<IDataSource>();
        this._kount = ServiceProvider.Current.GetService<KountInformation>();
        this._dialog = ServiceProvider.Current.GetService<IDialog>();
    }

    /// <summary>
    /// Adds one delivery-charge line for the given PLU at quantity 1 with no open price.
    /// CurrentOrder is replaced only when an item was actually added. For example, when the
    /// capacity check declines a new order, ItemAdded is null and nothing changes. Errors from
    /// AddItemToOrder are rethrown.
    /// </summary>
    public async Task AddDeliveryFeeOrder(int pluCode)
    {

        var info = new NewOrderItemInfo
        {
            ItemCode = pluCode,
            ItemType = 50,
            Quantity = 1,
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
            WebMenuCode = 0,
            WebMenuCode2 = 0,
            OriginalItemToDeleteCode = 0,
            RewardId = 0,
            ExtraData = "",
            OpenPrice = 0,
            OrderItemType = OrderItemType.DeliveryCharge
        };

        var results = await AddItemToOrder(info);
        if (results.HasError)
        {
            throw results.Error;
        }
        if (results.ItemAdded == null)
        {
            return;
        }

        _orderVm.CurrentOrder = results.Order;
    }

    /// <summary>
    /// Collects tip lines, delivery-fee lines or both from the current order and removes them in a
    /// single RemoveItems call. Nothing is collected unless a DeliveryHelper is registered and its
    /// config has a non-zero sales item for that kind. CurrentOrder is read without a null check,
    /// so it must be set whenever a flag leads into a lookup.
    /// </summary>
    public async Task DeleteSpecialItems(bool deleteTip, bool deleteDeliveryCharge = false)
    {

        DeliveryConfig del = null;
        if (ServiceProvider.IsServiceRegistered<DeliveryHelper>())
        {
            del = ServiceProvider.GetService<DeliveryHelper>().DeliveryConfig;
        }

        List<OpenOrderItem> itemsToDelete = new List<OpenOrderItem>();

        if (del != null && del.DeliveryTipSalesItem != 0 && deleteTip)
        {
            // Lines are matched by sales item number first. Only when none match does it fall back
            // to descriptions containing "UBER", a case-sensitive ordinal check.
            var deliveryTip = _orderVm.CurrentOrder.OpenOrderItems.Where(q => q.nlSalesItem == del.DeliveryTipSalesItem).ToList();
            if (deliveryTip == null || !deliveryTip.Any())
            {
                deliveryTip = _orderVm.CurrentOrder.OpenOrderItems.Where(q => q.tCellDescription.Contains("UBER")).ToList();
            }

            deliveryTip.ForEach(q =>
            {
                itemsToDelete.Add(q);
            });
        }

        if (del != null && del.DeliveryFeeSalesItem != 0 && deleteDeliveryCharge)
        {
            // Same two-step match as the tip, with "DELIVERY" as the fallback description text.
            var deliveryfee = _orderVm.CurrentOrder.OpenOrderItems.Where(q => q.nlSalesItem == del.DeliveryFeeSalesItem).ToList();
            if (deliveryfee == null || !deliveryfee.Any())
            {
                deliveryfee = _orderVm.CurrentOrder.OpenOrderItems.Where(q => q.tCellDescription.Contains("DELIVERY")).ToList();
            }

            deliveryfee.ForEach(q =>
            {
                itemsToDelete.Add(q);

            });
        }

        // When nothing matched, RemoveItems is skipped and CurrentOrder stays untouched. Otherwise
        // CurrentOrder becomes the first returned order, which is null if the call returned none.
        if (itemsToDelete.Any())
        {
            var results = await _dataSource.RemoveItems(_orderVm.CurrentOrder, itemsToDelete);
            if (results.HasError)
            {
                throw results.Error;
            }

            _orderVm.CurrentOrder = results.Results.FirstOrDefault();
        }
    }

    /// <summary>
    /// Same path as the delivery fee, but the tip amount goes in OpenPrice and the line is typed as
    /// a tip. For example, AddTip(plu, 2.50m) adds one line at quantity 1 with open price 2.50.
    /// </summary>
    public async Task AddTip(int pluCode, decimal tipvalue)
    {
        var info = new NewOrderItemInfo
        {
            ItemCode = pluCode,
            ItemType = 50,
            Quantity = 1,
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
            WebMenuCode = 0,
            WebMenuCode2 = 0,
            OriginalItemToDeleteCode = 0,
            RewardId = 0,
            ExtraData = "",
            OpenPrice = tipvalue,
            OrderItemType = OrderItemType.Tip
        };

        var results = await AddItemToOrder(info);
        if (results.HasError)
        {
            throw results.Error;
        }
        if (results.ItemAdded == null)
        {
            return;
        }

        _orderVm.CurrentOrder = results.Order;
    }
    /// <summary>
    /// Adds one unit of the button's PLU, and fields not set here keep their NewOrderItemInfo
    /// defaults. Unlike the fee and tip helpers, it hands back the LoadOrderItemResult as is,
    /// errors included, and does not itself assign results.Order to CurrentOrder.
    /// </summary>
    public async Task<LoadOrderItemResult> ProcessButton(OnlineWebSalesMenuItemButton button)
    {
        try
        {

            var info = new NewOrderItemInfo
            {
                ItemType = 50,
                ItemCode = button.nlPLUCode,
                Quantity = 1,
                ParentItemCode = 0,
                ProductModifierCode = 0,
                AdverbCode = 0,
                AssociatedGroupCode = 0,
                ContributePrice = false,
                Instructions = "",
                OrderItemNumber = 0,
                Mask = "",
                ModifierMask = "",
                WebProductCode = 0
            };

            return await AddItemToOrder(info);
        }
        catch (Exception e)
        {
            return new LoadOrderItemResult
            {
                HasError = true,
                Error = e
            };
        }
    }

    /// <summary>
    /// Returns an empty string when the data source reports no closed period for the outlet at the
    /// pickup time; otherwise it returns a message naming one closed window. Data source errors are
    /// rethrown to the caller.
    /// </summary>
    public async Task<string> CheckForClosedStoreHours(StoreLocation store, DateTime pickupTime)
    {


        try
        {
            var closedTimeQuery = await _dataSource.LoadStoreClosedTimes(store.OutletCode, pickupTime, 0);
            if (closedTimeQuery.HasError)
            {
                throw closedTimeQuery.Error;
            }

            var message = "";
            if (closedTimeQuery.Results.Any() && closedTimeQuery.Results.Any())
            {
                // Only the period with the highest lOverride value is used, even when several come
                // back.
                var closed = closedTimeQuery.Results.OrderByDescending(q => q.lOverride).FirstOrDefault();
                if (closed != null)
                {
                    // The times are formatted with the current culture. In an English culture, a
                    // 2:00 PM to 3:00 PM closure gives "2:00 PM - 3:00 PM" plus a line break,
                    // placed below the prefix and two new lines.
                    message += $"{closed.dClosedStart.ToString("h:mm tt")} - {closed.dClosedEnd.ToString("h:mm tt")}\r\n";
                }
            }

            if (!string.IsNullOrEmpty(message))
            {
                message = "This store is closed during the time you have selected Closed Hours" + Environment.NewLine + Environment.NewLine + message;
            }


            return message;

        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Creates the order first when none exists, then adds the item described by info. The
    /// signed-in user's OnlineID, or an empty string when no user is authenticated, is stamped on
    /// both the new order and the item. Any exception is caught and returned as HasError with Error
    /// set, so callers must inspect the result rather than catch.
    /// </summary>
    public async Task<LoadOrderItemResult> AddItemToOrder(NewOrderItemInfo info)
    {
        try
        {
            var authInfoVm = ServiceProvider.Current.GetService<AuthenticationViewModel>();
            var user = "";
            if (authInfoVm != null && authInfoVm.IsAuthenticated)
            {
                user = authInfoVm.CurrentUser.OnlineID.ToString();
            }

            if (_orderVm.CurrentOrder == null)
            {
                //new order
                _orderVm.CapacityOrderHelper = null;
                // Capacity is checked only when the store has capacity management on and a
                // positive order quantity. CapacityOrderHelper was cleared just above, so a new
                // order never carries a slot from an earlier one.
                if (this._orderVm.CurrentStore != null && this._orderVm.CurrentStore.lCapacityManagement &&
                     this._orderVm.CurrentStore.nlCapacityManagementOrdersQty > 0)
                {
                    var pryany = new CapacityManagement();

                    var result = await pryany.ProcessCapcityManagment(false, this._orderVm.CurrentStore, this._orderVm.CurrentOrder);
                    // When the check fails, no order is created and CurrentOrder is still null.
                    // The result then carries no error and no item, the same shape the fee and tip
                    // helpers treat as nothing added.
                    if (!result.Result)
                    {
                        return new LoadOrderItemResult
                        {
                            HasError = false,
                            ItemAdded = null,
                            Order = _orderVm.CurrentOrder
                        };
                    }

                    // A successful check must supply PickupDateTime, since .Value throws on null
                    // and that ends up as an error result. The time is stored in UTC and sent with
                    // the new order.
                    this._orderVm.CapacityOrderHelper = new CapacityOrderHelper
                    {
                        OutletCode = _orderVm.CurrentStore.OutletCode,
                        PickupDateTime = result.PickupDateTime.Value.ToUniversalTime()
                    };
                }

                // CurrentStore is read without a null check, so it must be set before the first
                // item is added. The UTC offset is taken from the device clock at posting time.
                var results = await _dataSource.NewOrderPost(new NewOrderHelper
                {
                    OutletCode = _orderVm.CurrentStore.OutletCode,
                    UtcOffset = Common.GetUtcOffSet(DateTime.Now),
                    QueueNumber = 0,
                    TableNumber = 0,
                    UserId = user,
                    CapacityOrder = _orderVm.CapacityOrderHelper
                });
                if (results.HasError)
                {
                    throw results.Error;
                }

                // The first returned order becomes current. When _kount is present, the block
                // below reads its nlOrderNumber, so an empty result fails there and comes back as
                // an error.
                _orderVm.CurrentOrder = results.Results.FirstOrDefault();
                App.ShowRewards = true;

                //setup Kount
                if (_kount != null && _kount.LastOrderNoChecked != _orderVm.CurrentOrder.nlOrderNumber)
                {
                    // Device data is gathered once per new order number: Reset runs for each new
                    // number, and if DeviceData is then empty, the payment service supplies it. On
                    // Android a generated session id is used as the data; on other platforms the
                    // data is requested directly. LastOrderNoChecked is updated and saved only
                    // inside that branch.
                    DorverenHelper.DorverenDebug("Entered Kount Checking", true);
                    _kount.Reset();
                    if (string.IsNullOrEmpty(_kount.DeviceData))
                    {
                        if (ServiceProvider.IsServiceRegistered<IBrainTreePay>())
                        {
                            var brain = ServiceProvider.GetService<IBrainTreePay>();
                            if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                brain.GenerateSessionId();
                                _kount.DeviceData = brain.SessionId;
                                await brain.SetDeviceData();
                            }
                            else
                            {
                                _kount.DeviceData = await brain.GetDeviceData();
                            }

                            _kount.LastOrderNoChecked = _orderVm.CurrentOrder.nlOrderNumber;
                            _kount.Save();
                        }
                    }

                    DorverenHelper.DorverenDebug("Kount Device Data = " + _kount.DeviceData, true);
                }
            }

            info.UserId = user;
            // info.UserId is overwritten here, so any value the caller set is replaced by the
            // current user.
            var loadresult = await _dataSource.NewOrderItem(_orderVm.CurrentOrder, info);

            if (loadresult.HasError)
            {
                throw loadresult.Error;
            }

            // The message carries the first returned line, or null when none came back. ItemAdded
            // below is instead the line with the latest dAddedSystemDate.
            var item = loadresult.Results.FirstOrDefault();

            WeakReferenceMessenger.Default.Send(new ItemAddToCheckMessage(item));

            // Order is the view model's CurrentOrder; NewOrderItem's returned lines supply only
            // ItemAdded.
            return new LoadOrderItemResult
            {
                HasError = false,
                Order = this._orderVm.CurrentOrder,
                ItemAdded = loadresult.Results.OrderByDescending(q => q.dAddedSystemDate).FirstOrDefault()
            };

        }
        catch (Exception e)
        {
            return new LoadOrderItemResult
            {
                HasError = true,
                Error = e
            };
        }
    }

    /// <summary>
    /// Loads the package described by message into the order. When it creates the order, it runs no
    /// capacity check and records no device data, and it reuses any CapacityOrderHelper already on
    /// the view model. Errors are returned as a result, not thrown.
    /// </summary>
    public async Task<LoadOrderItemResult> AddPackageItems(string message)
    {
        try
        {

            var authInfoVm = ServiceProvider.GetService<AuthenticationViewModel>();
            var user = "";
            if (authInfoVm != null && authInfoVm.IsAuthenticated)
            {
                user = authInfoVm.CurrentUser.OnlineID.ToString();
            }

            if (_orderVm.CurrentOrder == null)
            {
                //new order
                var results = await _dataSource.NewOrderPost(new NewOrderHelper
                {
                    OutletCode = _orderVm.CurrentStore.OutletCode,
                    UtcOffset = Common.GetUtcOffSet(DateTime.Now),
                    QueueNumber = 0,
                    TableNumber = 0,
                    UserId = user,
                    CapacityOrder = _orderVm.CapacityOrderHelper
                });
                if (results.HasError)
                {
                    throw results.Error;
                }

                _orderVm.CurrentOrder = results.Results.FirstOrDefault();
                App.ShowRewards = true;

            }

            var loadresult = await _dataSource.LoadPackageItemsOrder(_orderVm.CurrentOrder, message);

            if (loadresult.HasError)
            {
                throw loadresult.Error;
            }

            // CurrentOrder is replaced even when the result is empty. That leaves it null and
            // returns a result with neither order nor item.
            _orderVm.CurrentOrder = loadresult.Results.FirstOrDefault();

            if (_orderVm.CurrentOrder != null)
            {
                var item = _orderVm.CurrentOrder.OpenOrderItems.OrderByDescending(q => q.nlOrderItemNumber).FirstOrDefault();
                WeakReferenceMessenger.Default.Send(new ItemAddToCheckMessage(item));

                return new LoadOrderItemResult
                {
                    HasError = false,
                    Order = this._orderVm.CurrentOrder,
                    ItemAdded = item
                };

            }
            return new LoadOrderItemResult
            {
                HasError = false,
                Order = this._orderVm.CurrentOrder,
                ItemAdded = null
            };


        }
        catch (Exception e)
        {
            return new LoadOrderItemResult
            {
                HasError = true,
                Error = e
            };
        }
    }
}
