/*
 * Builds order line items (delivery fees, open-price tips, menu buttons and package items) and
 * sends them to the data source, creating the order first when the order view model has none.
 * Every add goes through AddItemToOrder or AddPackageItems, and both write the order they receive
 * back into the shared OrderViewModel.CurrentOrder. For a new order, AddItemToOrder may first run
 * capacity management and may collect device data through the _kount object. Failures become a
 * LoadOrderItemResult with HasError set. AddDeliveryFeeOrder and AddTip rethrow those errors to
 * their callers.
 */
using GalaSoft.MvvmLight.Ioc;
using TalteNor.Views;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Essentials;

namespace TalteNor
{
    /// <summary>
    /// Holds no order state of its own, so several instances resolved from the container share the
    /// same current order through the view model singleton.
    /// </summary>
    public class OrderingFunctions
    {
        private readonly IDataSource _dataSource;
        /// <summary>
        /// Device data is kept here so that it is gathered once per order number rather than once
        /// per item added.
        /// </summary>
        private readonly KountInformation _kount;
        private readonly ViewModel.Interfaces.IDialog _dialog;
        private readonly ViewModel.OrderViewModel _orderVm;

        /// <summary>
        /// Each dependency is resolved from SimpleIoc.Default, so these types must be registered
        /// before an instance is constructed.
        /// </summary>
        public OrderingFunctions()
        {
            _orderVm = SimpleIoc.Default.GetInstance<ViewModel.OrderViewModel>();
            _dataSource = SimpleIoc.Default.GetInstance<IDataSource>();
            _kount = SimpleIoc.Default.GetInstance<KountInformation>();
            _dialog = SimpleIoc.Default.GetInstance<ViewModel.Interfaces.IDialog>();
        }


        /// <summary>
        /// Adds the delivery fee sales item as a delivery item with quantity 1. The price is left
        /// to the data source, because OpenPrice stays 0.
        /// </summary>
        public async Task AddDeliveryFeeOrder(int pluCode)
        {
            // Add to Check
            NewOrderItemInfo info = new NewOrderItemInfo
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
                OrderItemType = SolleVia.Mobile.Data.Model.OrderItemType.DeliveryItem
            };


            // AddItemToOrder never throws; it returns its error in the result, and that error is
            // rethrown here.
            LoadOrderItemResult result = await AddItemToOrder(info);
            if (result.HasError)
            {
                throw result.Error;
            }

            // ItemAdded is null when the capacity dialog was declined, and the current order is
            // then left as it was.
            if (result.ItemAdded == null) return;

            _orderVm.CurrentOrder = result.Order;
        }

        /// <summary>
        /// Removes the tip line, the delivery fee line or both from the current order. The sales
        /// item codes come from an optional DeliveryConfig.
        /// </summary>
        public async Task DeleteSpecialItems(bool deleteTip, bool deleteDeliveryCharge)
        {
            DeliveryConfig delCfg = null;
            // DeliveryConfig is checked with IsRegistered before it is resolved. When it is
            // absent, nothing is deleted.
            if (SimpleIoc.Default.IsRegistered<DeliveryConfig>())
                delCfg = SimpleIoc.Default.GetInstance<DeliveryConfig>();

            List<OpenOrderItem> itemsToDelete = new List<OpenOrderItem>();

            // A configured code of 0 turns that kind of line off. For example, with
            // DeliveryTipSalesItem = 900 and deleteTip true, every open item whose nlSalesItem is
            // 900 is queued for deletion, including duplicates.
            if (delCfg != null && delCfg.DeliveryTipSalesItem != 0 && deleteTip)
                _orderVm.CurrentOrder.OpenOrderItems.Where(q => q.nlSalesItem == delCfg.DeliveryTipSalesItem).ToList().ForEach(q => itemsToDelete.Add(q));

            if (delCfg != null && delCfg.DeliveryFeeSalesItem != 0 && deleteDeliveryCharge)
                _orderVm.CurrentOrder.OpenOrderItems.Where(q => q.nlSalesItem == delCfg.DeliveryFeeSalesItem).ToList().ForEach(q => itemsToDelete.Add(q));

            // The data source is only called when at least one matching line was found, so an
            // order with no special lines is left untouched.
            if (itemsToDelete.Any())
            {
                var result = await SimpleIoc.Default.GetInstance<IDataSource>().RemoveItems(_orderVm.CurrentOrder, itemsToDelete);
                if (result.HasError)
                {
                    throw result.Error;
                }
                // The data source returns the updated order, and its first result replaces the
                // current order.
                _orderVm.CurrentOrder = result.Results.FirstOrDefault();
            }
        }

        /// <summary>
        /// Adds a tip as an open item. The amount goes through OpenPrice, unlike the delivery fee,
        /// which relies on the item's own price.
        /// </summary>
        public async Task AddTip(int pluCode, decimal tipvalue)
        {
            // Add to Check
            NewOrderItemInfo info = new NewOrderItemInfo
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
                OrderItemType = SolleVia.Mobile.Data.Model.OrderItemType.OpenItem
            };

           

            LoadOrderItemResult result = await AddItemToOrder(info);
            if (result.HasError)
            {
                throw result.Error;
            }

            if (result.ItemAdded == null) return;

            _orderVm.CurrentOrder = result.Order;
        }


        /// <summary>
        /// Turns a menu button's PLU code into a single-quantity add. Any exception from building
        /// the request or adding the item is returned as an error result instead of being thrown.
        /// </summary>
        public async Task<LoadOrderItemResult> ProcessButton(OnlineWebSalesMenuItemButton button)
        {
            try
            {
                //Add to Check
                NewOrderItemInfo info = new NewOrderItemInfo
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
                    WebProductCode = 0,
                };

               
                return await AddItemToOrder(info);
            }
            catch (Exception ex)
            {
                return new LoadOrderItemResult { HasError = true, Error = ex };
            }
        }

        /// <summary>
        /// Check for closed hours
        /// </summary>
        /// <param name="store">Store Info</param>
        /// <param name="pickupTime">Pickup/Wait Time</param>
        /// <returns>Error Message if Store is currently closed</returns>
        public async Task<string> CheckForClosedStoreHours(StoreLocation store, DateTime pickupTime)
        {
            // Returns an empty string when nothing is closed at pickupTime. A non-empty message
            // means the caller should treat the store as closed.
            try
            {
                var result = await SimpleIoc.Default.GetInstance<IDataSource>().LoadStoreClosedTimes(store.OutletCode, pickupTime, 0);
                if (result.HasError)
                {
                    throw result.Error;
                }

                string message = "";
                if (result.Results.Any() && result.Results.Any())
                {
                    // Only one closed range is reported: the entry with the highest lOverride
                    // value sorts first. A range from 14:00 to 15:00 is written as "2:00 PM - 3:00
                    // PM" followed by a line break.
                    var closedTime = result.Results.OrderByDescending(q => q.lOverride).FirstOrDefault();
                    if (closedTime != null)
                        message += string.Format("{0} - {1}\r\n", closedTime.dClosedStart.ToString("h:mm tt"), closedTime.dClosedEnd.ToString("h:mm tt"));
                }

                // The heading is added only when a range was found, so the empty string still
                // means the store is open.
                if (!String.IsNullOrEmpty(message))
                    message = "This store is closed during the time you have selected Closed Hours" + Environment.NewLine + Environment.NewLine + message;

                return message;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Central add path. It makes sure an order exists, adds one item through the data source,
        /// announces it with ItemAddToCheckMessage, and returns the order and the newest item.
        /// Every exception is caught and returned in the result.
        /// </summary>
        public async Task<LoadOrderItemResult> AddItemToOrder(NewOrderItemInfo info)
        {
            try
            {
                var auth = SimpleIoc.Default.GetInstance<ViewModel.AuthenticationViewModel>();

                // An anonymous or unauthenticated user is sent as an empty user id, both on order
                // creation and on the item.
                string user = "";
                if (auth != null)
                {
                    if (auth.IsAuthenticated)
                        user = auth.CurrentUser.OnlineID.ToString();
                }

                // Capacity management, order creation and device data collection run only for the
                // first item of an order.
                if (_orderVm.CurrentOrder == null)
                {
                    //Process Capacity Management
                    _orderVm.CapacityOrderHelper = null;

                    // Capacity management applies only when the store enables it with an order
                    // quantity above zero. Otherwise CapacityOrderHelper stays null and the order
                    // is created without a slot.
                    if (_orderVm.CurrentStore != null && _orderVm.CurrentStore.lCapacityManagement && _orderVm.CurrentStore.nlCapacityManagementOrdersQty > 0)
                    {
                        var cm = new CapacityManagement();

                        PickupDialogResult dl;

                        // The current order is still null here, because no order exists yet.
                        dl = await cm.ProcessCapcityManagment(false, _orderVm.CurrentStore, _orderVm.CurrentOrder);

                        // A declined dialog returns a result without an error, without an item and
                        // without creating an order.
                        if (!dl.Result)
                        {
                            return new LoadOrderItemResult
                            {
                                HasError = false,
                                ItemAdded = null,
                                Order = _orderVm.CurrentOrder
                            };
                        }

                        // The chosen pickup time is converted to UTC before it is stored with the
                        // outlet code, and it then travels with the new order request.
                        _orderVm.CapacityOrderHelper = new CapacityOrderHelper
                        {
                            OutletCode = _orderVm.CurrentStore.OutletCode,
                            PickupDateTime = dl.PickupDateTime.Value.ToUniversalTime()
                        };
                    }

                    // The UTC offset is taken from the device's local time now, not from the
                    // pickup time.
                    var result2 = await _dataSource.NewOrderPost(new NewOrderHelper { OutletCode = _orderVm.CurrentStore.OutletCode, UtcOffset = Common.GetUtcOffSet(DateTime.Now), QueueNumber = 0, TableNumber = 0, UserId = user, CapacityOrder = _orderVm.CapacityOrderHelper });

                    if (result2.HasError)
                    {
                        throw result2.Error;
                    }

                    _orderVm.CurrentOrder = result2.Results.FirstOrDefault();

                    // Set as soon as an order is created, whichever add path created it.
                    App.ShowRewards = true;

                    // Device data is gathered again only when the order number differs from
                    // LastOrderNoChecked, so later items of the same order skip this block.
                    if (_kount != null && _kount.LastOrderNoChecked != _orderVm.CurrentOrder.nlOrderNumber)
                    {
                        DorverenHelper.DorverenDebug("Entered Kount Checking", true);
                        // Reset runs before the emptiness check, so whether device data is fetched
                        // depends on what Reset leaves in DeviceData.
                        _kount.Reset();

                        //Get Kount device data
                        if (String.IsNullOrEmpty(_kount.DeviceData))
                        {
                            IBrainTreePay app = SimpleIoc.Default.GetInstance<IBrainTreePay>();

                            // On Android a session id is generated and stored as the device data
                            // before SetDeviceData is awaited. Other platforms get the data back
                            // from GetDeviceData.
                            if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                app.GenerateSessionId();
                                _kount.DeviceData = app.SessionId;
                                await app.SetDeviceData();
                            }
                            else
                            {
                                _kount.DeviceData = await app.GetDeviceData();
                            }

                            // Save is called only after new device data has been obtained.
                            _kount.Save();
                        }
                        DorverenHelper.DorverenDebug("Kount Device Data = " + _kount.DeviceData, true);
                    }

                }

                //Add Item
                info.UserId = user;
                var result = await _dataSource.NewOrderItem(_orderVm.CurrentOrder, info);
                if (result.HasError)
                {
                    throw result.Error;
                }

                // The message carries the first returned item, while the result below picks the
                // item with the latest dAddedSystemDate. These can differ when several items come
                // back.
                Messaging.ItemAddToCheckMessage.Send(result.Results.FirstOrDefault());

                return new LoadOrderItemResult
                {
                    HasError = false,
                    Order = _orderVm.CurrentOrder,
                    ItemAdded = result.Results.OrderByDescending(q => q.dAddedSystemDate).FirstOrDefault()
                };
            }
            catch (Exception ex)
            {
                return new LoadOrderItemResult { HasError = true, Error = ex };
            }
        }

        /// <summary>
        /// Adds package items described by the message string. Unlike AddItemToOrder, it creates a
        /// missing order without capacity management or device data, and passes whatever
        /// CapacityOrderHelper is already set.
        /// </summary>
        public async Task<LoadOrderItemResult> AddPackageItems(string message)
        {
            try
            {
                var auth = SimpleIoc.Default.GetInstance<ViewModel.AuthenticationViewModel>();

                string user = "";
                if (auth != null)
                {
                    if (auth.IsAuthenticated)
                        user = auth.CurrentUser.OnlineID.ToString();
                }

                if (_orderVm.CurrentOrder == null)
                {
                    var result2 = await _dataSource.NewOrderPost(new NewOrderHelper { OutletCode = _orderVm.CurrentStore.OutletCode, UtcOffset = Common.GetUtcOffSet(DateTime.Now), QueueNumber = 0, TableNumber = 0, UserId = user, CapacityOrder = _orderVm.CapacityOrderHelper });

                    if (result2.HasError)
                    {
                        throw result2.Error;
                    }

                    _orderVm.CurrentOrder = result2.Results.FirstOrDefault();

                    App.ShowRewards = true;
                }

                //Add Item
                var result = await _dataSource.LoadPackageItemsOrder(_orderVm.CurrentOrder, message);
                if (result.HasError)
                {
                    throw result.Error;
                }

                // The data source returns the whole updated order, which replaces the current
                // order. It may be null if nothing came back.
                _orderVm.CurrentOrder = result.Results.FirstOrDefault();

                if (_orderVm.CurrentOrder != null)
                {
                    // The added item is taken to be the one with the highest nlOrderItemNumber.
                    // For existing numbers 1, 2 and 5, item 5 is reported and announced.
                    var itemAdded = _orderVm.CurrentOrder.OpenOrderItems.OrderByDescending(q => q.nlOrderItemNumber).FirstOrDefault();

                    Messaging.ItemAddToCheckMessage.Send(itemAdded);

                    return new LoadOrderItemResult
                    {
                        HasError = false,
                        Order = _orderVm.CurrentOrder,
                        ItemAdded = itemAdded
                    };
                }

                // Reached only when the data source returned no order. The view model's current
                // order is then null as well.
                return new LoadOrderItemResult
                {
                    HasError = false,
                    Order = _orderVm.CurrentOrder,
                    ItemAdded = null,
                };
            }
            catch (Exception ex)
            {
                return new LoadOrderItemResult { HasError = true, Error = ex };
            }
        }
    }
}
