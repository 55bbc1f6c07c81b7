/*
 * Declares each call the app makes to the ordering server as one member, so callers can be written
 * against this interface. Nearly all members are asynchronous and wrap their data in LoadResult,
 * LoadSingleResult, LoadBoolResult, LoadIntResult, LoadStringResult or CheckForUpdateResult. A few
 * members instead return a bare bool, string or payment response. Orders already on the server are
 * named by outlet code, order number and trading date together, while other calls take the whole
 * OpenOrder. GetResult, PostSingleResult and Post take the address as an argument instead of
 * fixing it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using SolleVia.Mobile.Data.Model;
using TalteNor.CheetahLoyalty.Model;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// The ordering server as the app sees it: the public surface of HttpDataSourceAsync, which
    /// holds what each call sends and where. Failures come back in the result's HasError and Error,
    /// not as exceptions.
    /// </summary>
    public interface IDataSource
    {
        bool IsDebugMode { get; set; }

        /// <summary>
        /// WafToken and SetWafService are both ways to supply a WAF token. In
        /// AuthenticationDataSourceAsync, the service passed to SetWafService is asked for a token
        /// on every request, and a non-empty token is sent as the x-aws-waf-token header.
        /// </summary>
        string WafToken { get; set; }

        void SetWafService(IWafService wafService);
        /// <summary>
        /// This is the only member that returns without a Task, so the caller gets the answer at
        /// once, with no HasError or Error beside it.
        /// </summary>
        bool IsOrderStillOpen(OpenOrder currentOrder);
        /// <summary>
        /// userId is a string here and in NewOrder, DeleteCoupons, AddPromotion,
        /// AddOpenOrderItemToFavorites and DeliveryAddresses. It is a Guid in LoadPreviousOrder,
        /// DeleteFavorite, AddOrderToFavorites and the history and header loads, so a caller
        /// holding one form must convert it for the other.
        /// </summary>
        Task<LoadResult<OnlineWebReward>> GetWebRewards(string userId, DateTime installDateTime, int outletCode);
        Task<LoadResult<WebHomeScreenItem>> LoadHomeScreenItems();
        Task<LoadResult<WebSalesMenu>> LoadMenus(int outletCode, bool includeMenuItems, SolleViaMenuTypes menuType);
        Task<LoadResult<WebSalesMenuItem>> LoadMenuItems(int outletCode, int menuCode);
        /// <summary>
        /// An order is named by outlet code, order number and trading date, and all three must come
        /// from the same order. LoadOrder, ReOrderClosedOrder, LoadOpenOrderItemPackageItem,
        /// AddOrderToFavorites and SendOrderToSolleVia take the order number first, while the
        /// others take the outlet code first. Both are ints, so a swapped pair still compiles.
        /// </summary>
        Task<LoadResult<OpenOrder>> LoadOrder(int ordernumber, int outletCode, DateTime tradingDate, bool refreshOrder);
        Task<LoadResult<OpenOrder>> NewOrderPost(NewOrderHelper orderHelper);
        Task<LoadResult<OpenOrder>> NewOrder(int outletCode, int utcOffSet, int tableNumber, int queueNumber, string userId);
        Task<LoadResult<OpenOrderItem>> NewOrderItem(OpenOrder currentOrder, NewOrderItemInfo info);
        Task<LoadResult<OnlineModifyingItem>> LoadModifyingItems(int salesItemCode, int outletCode);
        Task<LoadResult<OnlineProductModifier>> LoadProductModifiers(int itemCode, int outletCode);
        Task<LoadResult<OnlineProductModifier>> LoadProductModifiersByProductGroup(int outletCode, int productGroup, bool onlyWebItems);
        Task<LoadResult<OnlineWebProductGroup>> LoadProductGroup(int itemCode, int outletCode);
        Task<LoadResult<OnlineWebSalesItemModifyingItem>> LoadSalesItemModifyingItems(int itemCode, int itemType, bool onlyWebItems, int outletCode);
        Task<LoadResult<OnlineBaseSalesItemGroup>> LoadBaseItemGroup(int itemCode);
        Task<LoadResult<OpenOrder>> TotalOrder(int outletCode, int orderNumber, DateTime tradingDate);
        Task<LoadResult<OpenOrder>> DeleteCoupons(OpenOrder order, DateTime selectedDateTime, string userId);
        Task<LoadResult<Outlet>> LoadOutlets(int outletCode);
        Task<LoadResult<ReceiptInfo>> GetReceipt(int outletCode, int orderNumber, DateTime tradingDate);
        Task<LoadResult<OpenOrder>> LoadPreviousOrder(Guid userId, int outletCode, DateTime tradingDate);
        Task<LoadResult<OpenOrder>> LoadOpenOrdersWithSalesTimes(int outletCode, int orderNumber, DateTime tradingDate);
        Task<LoadResult<StoreClosedTime>> LoadStoreClosedTimes(int outletCode, DateTime scheduledDateTime, int salesAreaCode);
        /// <summary>
        /// This returns Task&lt;bool&gt; rather than a result wrapper, so the caller sees only the
        /// bool, with no HasError or Error.
        /// </summary>
        Task<bool> PingStore(int outletCode);
        Task<string> GetToken();
        Task<BraintreePaymentResponse> MakeApplePayPayment(int outletCode, int orderNumber, DateTime tradingDate, string paymentMethod, string device);
        Task<LoadResult<OnlineWebReward>> LoadReward(int rewardId, int outletCode);
        Task<LoadBoolResult> RedeemReward(int outletCode, int orderNumber, DateTime tradingDate);
        Task<LoadIntResult> CloseOrder(int outletCode, int orderNumber, DateTime tradingDate);
        Task<LoadResult<ClosedOrder>> LoadClosedOrder(int outletCode, int orderNumber, DateTime tradingDate);
        Task<LoadResult<ClosedPayment>> LoadClosedPayment(int outletCode, int orderNumber, DateTime tradingDate);
        Task<LoadResult<PayPalTransaction>> LoadPaypalTransaction(int outletCode, int orderNumber, DateTime tradingDate);
        Task<LoadResult<WebPrepTime>> LoadPrepTime(decimal grossValue);
        Task<LoadResult<SalesArea>> LoadSalesAreas();
        Task<LoadResult<WebAdjustment>> LoadWebAdjustment(string couponCode);
        Task<LoadIntResult> AddPromotion(int outletCode, int orderNumber, DateTime tradingDate, int referenceNumber, int webPromotionCode, string userId);
        Task<LoadResult<StoreLocation>> LoadAllStores(int numberOfStoresToLoad);
        Task<LoadResult<StoreLocation>> LoadNearestStores(double latitude, double longitude, int maxNumberOfStoresToReturn);
        Task<LoadResult<StoreLocation>> LoadStoreByBeaconMajor(int majorId);
        Task<LoadIntResult> CancelOrder(int outletCode, int orderNumber, DateTime tradingDate);
        Task<LoadBoolResult> DeleteOpenOrder(OpenOrder order, bool saveAfterDelete);
        Task<LoadResult<OpenOrder>> ReOrderFavorite(int favoriteCode, int outletCode, int utcOffSet);
        Task<LoadResult<OpenOrder>> ReOrderClosedOrderPost(ReOrderHelper helper);
        Task<LoadResult<OpenOrder>> ReOrderClosedOrder(int orderNumber, int outletCode, DateTime tradingDate, int currentOutlet, int utcOffSet);
        Task<LoadResult<OpenOrderItem>> LoadOpenOrderItemPackageItem(int orderNumber, int outletCode, DateTime tradingDate, int orderItemNumber, int parentOrderItemNumber);
        /// <summary>
        /// excludePackageGroups may be left out. A call made through IDataSource takes this default
        /// from the interface, whatever default the implementing class declares.
        /// </summary>
        Task<LoadResult<OnlinePackageGroup>> LoadPackageGroups(int packageSalesItem, int associatedGroup, int outletCode, List<int> excludePackageGroups = null);
        Task<LoadBoolResult> DeleteFavorite(int favoriteCode, Guid userId);
        Task<LoadBoolResult> AddOrderToFavorites(int orderNumber, int outletCode, DateTime tradingDate, Guid userId);
        Task<LoadBoolResult> AddOpenOrderItemToFavorites(int orderNumber, int outletCode, DateTime tradingDate, string userId, int orderItemNumber);
        Task<LoadResult<ClosedOrder>> LoadHistory(Guid userId, int outletCode, PagingInformation paging);
        Task<LoadResult<ClosedOrder>> LoadHistoryCurrentOrders(Guid userId, PagingInformation paging);
        Task<LoadResult<OnlineFavorite>> LoadHistoryFavorites(Guid userId, int outletCode, PagingInformation paging);
        Task<LoadResult<StoreLocation>> LoadFavoriteHeader(Guid userId);
        Task<LoadResult<StoreLocation>> LoadHistoryHeader(Guid userId);
        Task<LoadResult<WebFavoriteScreen>> LoadFavoriteSceenConfig();
        Task<LoadResult<WebHistoryScreen>> LoadHistorySceenConfig();
        Task<LoadResult<OnlineWebPackageProductModifier>> LoadPackageItemProductModifiers(OnlinePackageItem item);
        /// <summary>
        /// currentVersion is a decimal, and trailing zeros do not change its value: 1.10 equals
        /// 1.1, so those two version numbers cannot be told apart here.
        /// </summary>
        Task<CheckForUpdateResult> CheckForUpdate(int platformId, decimal currentVersion);
        Task<LoadResult<OpenOrderItem>> AddModifiersToParentItem(OpenOrder currentOrder, OpenOrderItem parentItem, string modifierMask);
        Task<LoadResult<OnlineUpSellItem>> LoadOnlineUpSellItems(int pluCode, int outletCode);
        Task<LoadResult<OnlineModifyingItem>> LoadModifyingItemsByPluCode(int pluCode, int outletCode, bool onlyWebItems);
        Task<LoadBoolResult> SendCarHopMessage();
        Task<LoadBoolResult> SendOrderToSolleVia(int orderNumber, int outletCode, DateTime tradingDate, int paymentType);
        Task<LoadResult<OnlinePackageItem>> LoadPackageItemByProductGroup(OpenOrderItem item);
        Task<LoadBoolResult> LoadMenuItemCanBeModified(int itemType, int itemCode, bool filterByWebDisplay);
        Task<LoadStringResult> LoadFileInformation();
        Task<LoadResult<WebPackageDefaultModifier>> LoadPackageDefaultModifiers(int pluCode);
        /// <summary>
        /// The three TotalOrderExtraInfo members take and return the same types, so the compiler
        /// cannot catch a call to the wrong one.
        /// </summary>
        Task<LoadResult<OpenOrder>> TotalOrderExtraInfo(OpenOrder order);
        Task<LoadResult<OpenOrder>> TotalOrderExtraInfo2(OpenOrder order);
        Task<LoadResult<OpenOrder>> TotalOrderExtraInfo3(OpenOrder order);
        Task<LoadResult<OpenOrder>> RemoveItem(OpenOrderItem item);
        Task<LoadResult<OpenOrder>> RemoveItems(OpenOrder order, List<OpenOrderItem> items);
        Task<LoadResult<OpenOrder>> ChangeOrderDestinationArea(OpenOrder order, int salesAreaCode);
        Task<LoadResult<OpenOrder>> SaveExtraInformation(OpenOrder order, string extraInformation);
        Task<LoadResult<CustomizeGroup>> GetModifiersByBaseItem(int itemCode);
        Task<LoadResult<CustomizeGroup>> GetModifiersByPluCode(int outletCode, int pluCode, bool onlyWebItems);
        Task<LoadStringResult> LoadAllWebAdjustments(OpenOrder order, DateTime selectedDateTime);
        Task<LoadBoolResult> AddBeaconEvent(string userId, string uuid, int major, int minor, DateTime eventDateTime, int orderNumber, int outletCode);
        Task<LoadResult<WebCarouselItem>> LoadCarouselItem(int code);
        Task<LoadResult<WebOrderTileItem>> LoadOrderTileItems();
        Task<LoadResult<CustomizeGroup>> GetModifiersByBaseItemBrasaTix(int itemCode);
        /// <summary>
        /// Unlike GetModifiersByPluCode, this member gives onlyWebItems a default of true. C# takes
        /// the default from the type the call is made through, so a call through IDataSource gets
        /// true even if the implementing class declares another value.
        /// </summary>
        Task<LoadResult<CustomizeGroup>> GetModifiersByPluCodeBrasaTix(int outletCode, int pluCode, bool onlyWebItems = true);
        Task<LoadResult<WebSalesMenuItem>> LoadMenuItemByCode(int code, int outletCode);
        Task<LoadResult<OnlineWebReward>> ValidateRewards(OpenOrder order, DateTime pickupDateTime);
        Task<LoadSingleResult<OpenOrder>> TotalOrderNew(OpenOrder order);
        Task<LoadResult<OpenOrder>> LoadPackageItemsOrder(OpenOrder order, string message);
        Task<LoadResult<StoreLocation>> LoadStore(int outletCode);
        Task<LoadSingleResult<StoreLocation>> LoadStoreByBeacon(BeaconArgs args);
        Task<LoadSingleResult<OpenOrder>> SaveOpenOrder(OpenOrder order);
        Task<LoadResult<DriveThruAutoDescription>> LoadAutoDescriptions();
        Task<LoadSingleResult<WebRadiusMapping>> LoadRadiusMapping(int outletCode);
        Task<LoadBoolResult> LoadNewsAndOffersAvailable(double latitude, double longitude);
        Task<LoadSingleResult<aspnetMembershipLoyalty>> SaveLoyalty(aspnetMembershipLoyalty loyalty);
        Task<LoadSingleResult<WebSalesMenuItem>> LoadPlexureMenuItemByPlu(int pluCode, int outletCode);
        Task<LoadResult<Online_NextNumber_Reservations>> LoadOnlineNextNumberReservations(int outletCode, DateTime tradingDate, int orderNumber);
        Task<LoadResult<CapacityManagmentSlots>> LoadCapacitySlots(int outletCode, DateTime tradingDate, OpenOrder order);
        Task<LoadSingleResult<Online_NextNumber_Reservations>> SaveCapacitySlot(Online_NextNumber_Reservations slot);
        Task<LoadSingleResult<int>> LoadStoreUtcOffset(int outletCode);
        /// <summary>
        /// Like PingStore, this returns a plain bool, so no error detail reaches the caller.
        /// </summary>
        Task<bool> KountInquiry(string deviceData, OpenOrder order);
        Task<bool> KountUpdate(OpenOrder order);
        Task<LoadResult<WebDeliveryAddress>> DeliveryAddresses(string userId);
        Task<LoadSingleResult<bool>> DeleteAddress(string userId, int code);
        Task<LoadSingleResult<WebDeliveryAddress>> SaveDeliveryAddress(WebDeliveryAddress item);
        Task<LoadSingleResult<WebDeliveryPrepTimes>> DeliveryPrepTime(decimal value);
        Task<LoadSingleResult<WebDeliverySizes>> DeliverySize(decimal value);
        Task<LoadSingleResult<bool>> DeleteWebDelivery(OpenOrder order);
        Task<LoadSingleResult<WebDeliveries>> Deliveries(OpenOrder order);
        /// <summary>
        /// The overload is picked from the argument's compile-time type: an order held as OpenOrder
        /// goes to the first Deliveries overload and a ClosedOrder to this one.
        /// </summary>
        Task<LoadSingleResult<WebDeliveries>> Deliveries(ClosedOrder order);
        /// <summary>
        /// scheduledTime is nullable but has no default, so every caller must pass it, null
        /// included.
        /// </summary>
        Task<LoadSingleResult<string>> GetDeliveryQuoteByAddressId(OpenOrder order, int addressId, DateTime? scheduledTime);
        Task<LoadSingleResult<bool>> UpdateDeliveryQuoteType(OpenOrder order, bool isScheduled);
        Task<LoadSingleResult<DeliveryConfig>> GetDeliveryConfig(int outletcode);
        /// <summary>
        /// parameters and client may both be left out, so a call can pass only the url.
        /// </summary>
        Task<LoadSingleResult<T>> GetResult<T>(string url, Dictionary<string, string> parameters = null, HttpClient client = null);
        /// <summary>
        /// U is the type of the item sent and T the type read back. PostSingleResult returns
        /// LoadSingleResult&lt;T&gt;, and Post returns LoadResult&lt;T&gt;.
        /// </summary>
        Task<LoadSingleResult<T>> PostSingleResult<T, U>(string url, U item);
        Task<LoadResult<T>> Post<T, U>(string url, U item);
        /// <summary>
        /// The members from here down use types from TalteNor.CheetahLoyalty.Model, and most take a
        /// TalteNorUser, the type that Login returns in LoginResult.User.
        /// </summary>
        Task<LoadSingleResult<bool>> Cheetah_LoginUser(TalteNorUser user, int storeId, string deviceId, bool isApple, string deviceInfo, string appVersion);
        /// <summary>
        /// This takes storeId, deviceInfo, appVersion and isApple like Cheetah_LoginUser, but in
        /// another order: isApple comes last and there is no deviceId. deviceInfo and appVersion
        /// are both strings, so a swapped pair still compiles.
        /// </summary>
        Task<LoadSingleResult<bool>> Cheetah_RegisterUser(TalteNorUser user, DateTime dateOfBirth, int storeId, string deviceInfo, string appVersion, bool isApple);
        Task<LoadSingleResult<bool>> Cheetah_DeleteUser(TalteNorUser user);
        Task<LoadSingleResult<string>> Cheetah_GetLoyaltyCard(TalteNorUser user);
        Task<LoadSingleResult<Offers>> Cheetah_GetOffers(TalteNorUser user, string placement);
        /// <summary>
        /// Cheetah_GetOffer, Cheetah_RegisterDevice and Cheetah_ClearNotifications take no
        /// TalteNorUser. An offer is named by an int offerID, while Cheetah_CancelOfferResponse
        /// names a response by a string responseID.
        /// </summary>
        Task<LoadSingleResult<OfferDetail>> Cheetah_GetOffer(int offerID, bool isMobileDetail);
        Task<LoadSingleResult<CreateOfferResponse>> Cheetah_CreateOfferResponse(TalteNorUser user, int offerID);
        Task<LoadSingleResult<CheetahNotificationResponse>> Cheetah_RegisterDevice(string deviceId, string deviceToken);
        Task<LoadSingleResult<MetricsData>> Cheetah_GetLoyaltyMetrics(TalteNorUser user);
        Task<LoadResult<Challenge>> Cheetah_GetLoyaltyChallenges(TalteNorUser user);
        Task<LoadResult<ChallengeCategory>> Cheetah_GetLoyaltyChallengeCategories(TalteNorUser user);
        Task<LoadResult<ChallengeResponse>> Cheetah_GetLoyaltyChallengeResponses(TalteNorUser user);
        Task<LoadResult<OfferResponse>> Cheetah_GetOfferResponses(TalteNorUser user);
        Task<LoadSingleResult<bool>> Cheetah_CancelOfferResponse(TalteNorUser user, string responseID);
        Task<LoadSingleResult<MemberProfile>> Cheetah_GetMemberProfile(TalteNorUser user);
        Task<LoadSingleResult<bool>> Cheetah_ClearNotifications(bool isApple);
        Task<LoadSingleResult<bool>> Cheetah_UpdateUserProfile(TalteNorUser user);
        Task<LoadSingleResult<bool>> Cheetah_NotificationTracking(TalteNorUser user, string notificationId, NotificationAction action);
    }
}
