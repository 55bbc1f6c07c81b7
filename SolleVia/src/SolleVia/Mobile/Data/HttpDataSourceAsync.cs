using Newtonsoft.Json;
using TalteNor.CheetahLoyalty.Model;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Diagnostics;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Implements IDataSource over HTTP. Each public call first checks the network, then sends a
    /// request relative to the base URL given at construction. Failures come back as a result
    /// object with HasError set; they are not thrown.
    /// </summary>
    public class HttpDataSourceAsync : IDataSource
    {
        /// <summary>
        /// Thrown inside each call when the device reports no network, so the caller gets it as the
        /// formatted error text.
        /// </summary>
        private const string Nointernetmessage = "No internet connection is available. Try again later.";

        /// <summary>
        /// Read by GetNewClient each time a client is built, so turning it on or off affects only
        /// requests made afterwards. When true, each new client sends through its own
        /// DorverenClientHandler over the shared handler, and the timing text that wrapper produces
        /// is forwarded to OnDataCallFinishedEvent. When false, clients talk to the shared handler
        /// directly and no timing is measured at all.
        /// </summary>
        public bool IsDebugMode { get; set; }

        /// <summary>
        /// Last WAF token seen. It is refreshed from the WAF service each time a client is built,
        /// and it keeps its old value if the service returns null or empty.
        /// </summary>
        public string WafToken { get; set; }

        /// <summary>
        /// Sent as the User-Agent header on every request built by GetNewClient.
        /// </summary>
        private readonly string userAgent = "Mozilla/5.0 (Linux; Android 4.4.2; VF695 Build/KOT49H) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/30.0.0.0 Mobile Safari/537.36";

        /// <summary>
        /// One handler is shared by every HttpClient this class creates, so cookies and
        /// decompression settings persist across calls.
        /// </summary>
        private readonly HttpClientHandler _handler = new HttpClientHandler();

        /// <summary>
        /// Attached to the shared handler in the constructor. Cookies set by one response are
        /// therefore sent on later requests from this instance.
        /// </summary>
        private CookieContainer _cookieContainer = new CookieContainer();

        /// <summary>
        /// Asked at the start of each request path. A false answer throws before GetNewClient runs,
        /// so no token is requested from the WAF service, no client is built and nothing is sent.
        /// The throw lands in the call's own catch and becomes an error result carrying the
        /// no-internet text.
        /// </summary>
        private readonly INetworkConnection _networkConnection;

        /// <summary>
        /// Base address for every request. Paths such as talteNor/Data/GetOrder are relative, so
        /// HttpClient resolves them against this value by the usual URI rules: with a base ending
        /// in a slash the path is appended, and without one the last segment of the base is
        /// replaced. The text is parsed again each time a client is built.
        /// </summary>
        private readonly string _url;

        /// <summary>
        /// Raised only in debug mode. It fires once the logging handler reports the timing of a
        /// data call.
        /// </summary>
        public EventHandler<string> OnDataCallFinishedEvent;

        /// <summary>
        /// Null until SetWafService is called. While it is null, GetNewClient leaves WafToken as it
        /// is, so a token assigned through the public WafToken property is still sent. Once set,
        /// every client build asks this service for a fresh token first.
        /// </summary>
        private IWafService _wafService;

        /// <summary>
        /// The url must be absolute: GetNewClient builds its BaseAddress with UriKind.Absolute, so
        /// a relative value fails on the first request, not here.
        /// </summary>
        public HttpDataSourceAsync(string url, INetworkConnection networkConnection)
        {
            // Neither argument is checked here; both are only stored. A problem with them, such as
            // a null connection object or a URL that is not absolute, shows up inside the first
            // request, where the surrounding catch turns it into an error result instead of an
            // exception at construction time.
            _networkConnection = networkConnection;
            _url = url;

            // The cookie container must be attached before the handler sends its first request.
            // After that point HttpClientHandler no longer accepts property changes.
            _handler.CookieContainer = this._cookieContainer;
            // Some platforms do not support automatic decompression. Setting the property there
            // would throw, so it is set only when supported.
            if (_handler.SupportsAutomaticDecompression)
            {
                // With automatic decompression on, the handler advertises gzip and deflate in
                // Accept-Encoding and inflates a compressed body before ReadAsStringAsync reads
                // it. Every method below therefore parses plain JSON text and never sees
                // compressed bytes. The setting lives on the shared handler, so it covers every
                // client built later.
                _handler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            }
        }

        /// <summary>
        /// The WAF service may be set or replaced at any time. It is consulted only when the next
        /// client is built.
        /// </summary>
        public void SetWafService(IWafService wafService)
        {
            // Only the reference is stored; no token is fetched here. Replacing the service while
            // a request is in flight does not touch that request's client, which already has its
            // headers. A service whose GetToken throws makes the next call fail inside its try
            // block, so that call returns an error result.
            this._wafService = wafService;
        }

        /// <summary>
        /// Builds a fresh HttpClient on the shared handler, so every request gets the current WAF
        /// token and headers. timeoutSeconds defaults to 120 seconds. Passing null keeps
        /// HttpClient's own default timeout.
        /// </summary>
        private HttpClient GetNewClient(double? timeoutSeconds = 120, bool isJson = true)
        {
            // Asks for the token on every client build. An empty answer leaves the previous
            // WafToken in place, so one blank token does not drop the header.
            if (this._wafService != null)
            {
                // GetToken is called synchronously on every client build, on whatever thread the
                // data call runs, so the time it takes is added to each request before anything is
                // sent.
                var wTok = this._wafService.GetToken();
                if (!string.IsNullOrEmpty(wTok))
                {
                    this.WafToken = wTok;
                }
            }
            HttpClient newClient = null;

            // In debug mode the shared handler is wrapped so call timings can be reported through
            // OnDataCallFinishedEvent. Each client gets its own wrapper and its own subscription.
            if (this.IsDebugMode)
            {
                // The wrapper does not copy the shared handler. Cookies, decompression and
                // connections still come from _handler, and DorverenClientHandler only starts a
                // stopwatch before passing the request on and reports the elapsed milliseconds
                // once the response is back.
                var dorveren = new DorverenClientHandler(_handler);
                // The lambda reads OnDataCallFinishedEvent when the response arrives, not when the
                // client is built, so a subscriber added or removed in between sees the new state.
                // The sender passed on is this data source, not the wrapper, so subscribers cannot
                // tell which client produced a given timing line.
                dorveren.DataCallLogTimeEvent += (s, e) => { this.OnDataCallFinishedEvent?.Invoke(this, e); };

                newClient = new HttpClient(dorveren) { BaseAddress = new Uri(_url, UriKind.Absolute) };
            }
            else
            {
                // The base address is parsed here for each client. A null or relative _url makes
                // the Uri constructor throw at this point. Every caller builds its client inside
                // its try block, so that exception ends as an error result rather than escaping.
                newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
            }

            if (timeoutSeconds != null)
            {
                // Example: the default of 120 gives a limit of two minutes. A request still
                // waiting after that is cancelled by HttpClient, and the cancellation exception
                // reaches the caller's outer catch, so a slow server produces an error result
                // rather than an endless wait.
                newClient.Timeout = TimeSpan.FromSeconds(timeoutSeconds.Value);
            }
            // Accept is cleared first so that only application/json, added below when isJson is
            // true, is advertised.
            newClient.DefaultRequestHeaders.Accept.Clear();
            // Asks intermediaries not to serve cached responses. Menu, order and total data change
            // between calls.
            newClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue() { NoCache = true };
            // The header is added with DefaultRequestHeaders.Add, which parses the value. If
            // userAgent were changed to text that does not parse as product tokens, this line
            // would throw and every call would fail before sending.
            newClient.DefaultRequestHeaders.Add("User-Agent", this.userAgent);
            // The WAF header is added only when a token exists. Sending an empty value would be a
            // different request from omitting it.
            if (!string.IsNullOrEmpty(this.WafToken))
            {
                // Headers are fixed per client, so a token refreshed later reaches only clients
                // built afterwards. Because a fresh client is built for each request, each request
                // carries the newest non-empty token known at the moment its client is built.
                newClient.DefaultRequestHeaders.Add("x-aws-waf-token", this.WafToken);
            }

            // Every call in this file keeps the default of true, so each request here asks for
            // JSON. Passing false would leave no Accept value at all, because the list was cleared
            // earlier in this method.
            if (isJson)
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return newClient;
        }

        /// <summary>
        /// Always reports the order as open. The argument is not inspected and no request is made.
        /// </summary>
        public bool IsOrderStillOpen(OpenOrder currentOrder)
        {
            return true;
        }

        /// <summary>
        /// The install time is sent as local wall-clock text without an offset. Example:
        /// 2024-03-05T14:07:00.
        /// </summary>
        public async Task<LoadResult<OnlineWebReward>> GetWebRewards(string userId, DateTime installDateTime, int outletCode)
        {
            // userId is inserted as given, while the other two values are built here:
            // installDateTime with the invariant fixed pattern, and outletCode with int.ToString,
            // so an outlet of 1234 goes as 1234 with no grouping separator. GetResults then joins
            // them into the query, sends it, and returns the rewards list or an error result.
            var parameters = new Dictionary<string, string>
            {
                {"userId", userId},
                {"installDateTime", installDateTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)},
                {"outletCode", outletCode.ToString()}
            };

            return await GetResults<OnlineWebReward>("talteNor/Data/GetRewards", parameters);
        }

        /// <summary>
        /// No parameter dictionary is passed, so GetResults adds no '?' and the request path is
        /// exactly talteNor/Data/GetWebHomeScreenItems. The items come back in the order the server
        /// sends them; nothing is sorted or filtered on the device.
        /// </summary>
        public async Task<LoadResult<WebHomeScreenItem>> LoadHomeScreenItems()
        {
            return await GetResults<WebHomeScreenItem>("talteNor/Data/GetWebHomeScreenItems");
        }

        /// <summary>
        /// menuType is sent as its underlying integer, not its name. Renumbering the members of
        /// SolleViaMenuTypes would therefore change the value the server receives even though the
        /// code here stays the same.
        /// </summary>
        public async Task<LoadResult<WebSalesMenu>> LoadMenus(int outletCode, bool includeMenuItems, SolleViaMenuTypes menuType)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"menuType", ((int) menuType).ToString() }
            };

            return await GetResults<WebSalesMenu>("talteNor/Data/GetMenus", parameters);
        }

        /// <summary>
        /// outletCode and menuCode are plain integers and need no encoding. The returned
        /// WebSalesMenuItem list is not linked back to any menu object on the device; each item is
        /// exactly what the JSON describes.
        /// </summary>
        public async Task<LoadResult<WebSalesMenuItem>> LoadMenuItems(int outletCode, int menuCode)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"menuCode", menuCode.ToString()}
            };
            return await GetResults<WebSalesMenuItem>("talteNor/Data/GetMenusItems", parameters);
        }

        /// <summary>
        /// The deserialized items do not carry a link back to their order. This restores OpenOrder
        /// on every item of every order. A null sequence is ignored.
        /// </summary>
        private void AddOrderToCollection(IEnumerable<OpenOrder> orders)
        {
            // The null check lets callers pass a deserialized list straight in, even when the body
            // was the JSON literal null, without guarding it themselves.
            if (orders != null)
            {
                foreach (OpenOrder cOrder in orders)
                {
                    // Copies the loop variable into a local so each lambda captures its own order.
                    var order = cOrder;
                    // Assigning OpenOrder on every item overwrites any value the JSON carried, so
                    // after this call each item points at the order object whose list contains it.
                    // If the same item object were listed under two orders, the later order in the
                    // sequence wins.
                    OrderFunctions.ForEach(cOrder.OpenOrderItems, (q) => { q.OpenOrder = order; });
                }
            }
        }

        public async Task<LoadResult<OpenOrder>> LoadOrder(int ordernumber, int outletCode, DateTime tradingDate, bool refreshOrder)
        {
            // The trading date is formatted with the invariant culture and a 24-hour clock, so an
            // afternoon value at 2:07 PM is sent as T14:07:00. Milliseconds, DateTimeKind and any
            // offset are dropped, and the server receives the same text whatever the device
            // language is. The same pattern is used for the trading date in the fixed-format calls
            // below, apart from the few that use the default ToString.
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"tradingDate", tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)},
                {"OrderNumber", ordernumber.ToString()}
            };

            // The key here is OrderNumber with a capital O, while other calls use orderNumber; the
            // key text reaches the server exactly as written.
            var result = await GetResults<OpenOrder>("talteNor/Data/GetOrder", parameters);
            // The back-links are fixed only on success with at least one order. On error, Results
            // may be unset, and Any() is never reached because HasError is checked first.
            if (!result.HasError && result.Results.Any())
            {
                // On success Results comes from ToList in GetResults and is never null, so Any()
                // is a plain emptiness check. The orders handed on are the same objects this
                // method returns, so the caller receives them already re-linked.
                AddOrderToCollection(result.Results);
            }

            return result;
        }

        public async Task<LoadResult<OpenOrder>> NewOrderPost(NewOrderHelper orderHelper)
        {
            // Post serializes the helper as the request body with reference loops ignored and
            // DateTime values converted to UTC, so a local time on the helper arrives as the
            // matching UTC instant. The response is read as a list of orders.
            var result = await Post<OpenOrder, NewOrderHelper>("talteNor/Data/GetNewOrderPost", orderHelper);
            if (!result.HasError && result.Results.Any())
            {
                AddOrderToCollection(result.Results);
            }

            return result;
        }

        public async Task<LoadResult<OpenOrder>> NewOrder(int outletCode, int utcOffSet, int tableNumber, int queueNumber, string userId)
        {
            // utcOffSet is forwarded as the integer the caller gives; this method does no
            // time-zone arithmetic itself. tableNumber and queueNumber are sent even when zero, so
            // the server always receives all five keys.
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"utcOffSet", utcOffSet.ToString()},
                {"tableNumber", tableNumber.ToString()},
                {"queueNumber", queueNumber.ToString()},
                {"userId", userId.ToString()}
            };

            // A successful call with an empty list is returned as is, with HasError false and no
            // orders, so the absence of a new order is not treated as an error at this level. Only
            // non-empty results are re-linked.
            var result = await GetResults<OpenOrder>("talteNor/Data/GetNewOrder", parameters);
            if (!result.HasError && result.Results.Any())
            {
                AddOrderToCollection(result.Results);
            }

            return result;
        }

        /// <summary>
        /// The order's identity fields are written into info, overwriting whatever the caller set,
        /// so the new item is always posted against currentOrder.
        /// </summary>
        public async Task<LoadResult<OpenOrderItem>> NewOrderItem(OpenOrder currentOrder, NewOrderItemInfo info)
        {
            // info is the caller's object and is changed in place, so after this call the caller's
            // info carries currentOrder's number, outlet and trading date even if the request then
            // fails.
            info.OrderNumber = currentOrder.nlOrderNumber;
            info.OutletCode = currentOrder.nlOutletCode;
            info.TradingDate = currentOrder.dTradingDate;

            // Post returns the server's list without copying it. The linking, clearing and adding
            // below run only when there is no error and that list is non-empty; otherwise the
            // order's item list is left exactly as it was.
            var result = await Post<OpenOrderItem, NewOrderItemInfo>("talteNor/Data/GetNewOrderItemPost", info);
            if (!result.HasError && result.Results.Any())
            {
                // The items are linked to currentOrder before they are added, so every item in the
                // collection has its parent set.
                OrderFunctions.ForEach(result.Results, (q) => { q.OpenOrder = currentOrder; });

                // The server response replaces the order's item list entirely. The Clear must
                // happen before the adds, or stale items would stay beside the new ones.
                currentOrder.OpenOrderItems.Clear();

                // Example: a response holding items A, B and B again (equal under OpenOrderItem's
                // equality) leaves the order with A and B only. Items the order held before the
                // call are gone because of the Clear above, including any the response does not
                // mention.
                foreach (OpenOrderItem item in result.Results)
                {
                    // Skips duplicates within the response, as decided by OpenOrderItem's
                    // equality.
                    if (!currentOrder.OpenOrderItems.Contains(item))
                    {
                        currentOrder.OpenOrderItems.Add(item);
                    }
                }
            }

            return result;
        }

        public async Task<LoadResult<OnlineModifyingItem>> LoadModifyingItems(int salesItemCode, int outletCode)
        {
            // The item code goes under the key salesItem, not salesItemCode; the server receives
            // the key text exactly as written here, next to the outlet code.
            var parameters = new Dictionary<string, string>
            {
                {"salesItem", salesItemCode.ToString()},
                {"outletCode", outletCode.ToString()}
            };

            return await GetResults<OnlineModifyingItem>("talteNor/Data/GetOnlineModifyingItems", parameters);
        }

        public async Task<LoadResult<OnlineProductModifier>> LoadProductModifiers(int itemCode, int outletCode)
        {
            var parameters = new Dictionary<string, string>
            {
                {"itemCode", itemCode.ToString()},
                {"outletCode", outletCode.ToString()}
            };
            // The modifiers come back in the server's order as a flat list. This method neither
            // groups them nor links them to the item they belong to.
            return await GetResults<OnlineProductModifier>("talteNor/Data/GetOnlineProductModifiers", parameters);
        }

        /// <summary>
        /// productGroup is sent under the itemCode key to the same endpoint LoadProductModifiers
        /// uses. onlyWebItems is not sent.
        /// </summary>
        public async Task<LoadResult<OnlineProductModifier>> LoadProductModifiersByProductGroup(int outletCode, int productGroup, bool onlyWebItems)
        {
            var parameters = new Dictionary<string, string>
            {
                {"itemCode", productGroup.ToString()},
                {"outletCode", outletCode.ToString()}
            };
            return await GetResults<OnlineProductModifier>("talteNor/Data/GetOnlineProductModifiers", parameters);
        }

        public async Task<LoadResult<OnlineWebProductGroup>> LoadProductGroup(int itemCode, int outletCode)
        {
            // The method's itemCode argument is sent under the key webProductGroupCode, so the
            // server reads the number as a web product group code whatever the argument is called.
            var parameters = new Dictionary<string, string>
            {
                {"webProductGroupCode", itemCode.ToString()},
                {"outletCode", outletCode.ToString()}
            };

            return await GetResults<OnlineWebProductGroup>("talteNor/Data/GetOnlineWebProductGroups", parameters);
        }

        public async Task<LoadResult<OnlineWebSalesItemModifyingItem>> LoadSalesItemModifyingItems(int itemCode, int itemType, bool onlyWebItems, int outletCode)
        {
            // onlyWebItems goes through bool.ToString, which gives True or False with a capital
            // first letter, under the key webItemsOnly. itemType and itemCode are plain integers.
            var parameters = new Dictionary<string, string>
            {
                {"itemType", itemType.ToString()},
                {"itemCode", itemCode.ToString()},
                {"outletCode", outletCode.ToString()},
                {"webItemsOnly", onlyWebItems.ToString()}
            };
            return await GetResults<OnlineWebSalesItemModifyingItem>("talteNor/Data/GetOnlineWebSalesItemModifyingItem", parameters);
        }

        public async Task<LoadResult<OnlineBaseSalesItemGroup>> LoadBaseItemGroup(int itemCode)
        {
            // Only the item code is sent; no outlet code is part of this request, unlike most item
            // lookups in this class.
            var parameters = new Dictionary<string, string>
            {
                {"itemCode", itemCode.ToString()}
            };

            return await GetResults<OnlineBaseSalesItemGroup>("talteNor/Data/GetOnlineBaseSalesItemGroups", parameters);
        }

        public async Task<LoadResult<OpenOrder>> TotalOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"orderNumber", orderNumber.ToString()},
                {"tradingDate", tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}
            };

            // The server answers with OpenOrder objects built from its own data. The caller's
            // order objects are not changed by this call, so a screen holding an older OpenOrder
            // keeps the old values until it uses the returned one.
            var result = await GetResults<OpenOrder>("talteNor/Data/GetTotalOrder", parameters);
            if (!result.HasError && result.Results.Any())
            {
                AddOrderToCollection(result.Results);
            }

            return result;
        }

        public async Task<LoadResult<OpenOrder>> DeleteCoupons(OpenOrder order, DateTime selectedDateTime, string userId)
        {
            // Two timestamps are sent and both use the fixed invariant pattern: the order's
            // trading date and selectedDateTime. Each arrives as wall-clock text without a zone,
            // for example T09:05:00 for five past nine in the morning.
            var parameters = new Dictionary<string, string>
            {
                {"orderNumber", order.nlOrderNumber.ToString()},
                {"outletCode", order.nlOutletCode.ToString()},
                {"tradingDate", order.dTradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)},
                {"selectedDateTime", selectedDateTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)},
                {"userId", userId.ToString()}
            };

            var result = await GetResults<OpenOrder>("talteNor/Data/GetDeleteCoupon", parameters);
            if (!result.HasError && result.Results.Any())
            {
                AddOrderToCollection(result.Results);
            }

            return result;
        }

        public async Task<LoadResult<Outlet>> LoadOutlets(int outletCode)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()}
            };
            // Although a single outlet code is sent, the answer is read as a list. An empty array
            // from the server gives empty Results with HasError false, not an error.
            return await GetResults<Outlet>("talteNor/Data/GetOutlets", parameters);
        }

        public async Task<LoadResult<ReceiptInfo>> GetReceipt(int outletCode, int orderNumber, DateTime tradingDate)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"orderNumber", orderNumber.ToString()},
                {"tradingDate", tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}
            };
            // ReceiptInfo results are not passed to AddOrderToCollection, which handles only
            // OpenOrder sequences, so nothing in them is re-linked after deserialization.
            return await GetResults<ReceiptInfo>("talteNor/Data/GetReceiptAndPayment", parameters);
        }

        public async Task<LoadResult<OpenOrder>> LoadPreviousOrder(Guid userId, int outletCode, DateTime tradingDate)
        {
            // userId is a Guid, and Guid.ToString gives the 36-character hyphenated form with
            // lowercase hex digits, so the value needs no further encoding in the query.
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"tradingDate", tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)},
                {"userId", userId.ToString()}
            };

            var result = await GetResults<OpenOrder>("talteNor/Data/GetPreviousOrder", parameters);
            if (!result.HasError && result.Results.Any())
            {
                AddOrderToCollection(result.Results);
            }

            return result;
        }

        public async Task<LoadResult<OpenOrder>> LoadOpenOrdersWithSalesTimes(int outletCode, int orderNumber, DateTime tradingDate)
        {
            // Only the letter case of the orderNumber key differs from the LoadOrder request; the
            // key order and the values match.
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"tradingDate", tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)},
                {"orderNumber", orderNumber.ToString()}
            };

            // Same endpoint and parameters as LoadOrder, so the server cannot tell the two calls
            // apart.
            var result = await GetResults<OpenOrder>("talteNor/Data/GetOrder", parameters);
            if (!result.HasError && result.Results.Any())
            {
                AddOrderToCollection(result.Results);
            }

            return result;
        }

        public async Task<LoadResult<StoreClosedTime>> LoadStoreClosedTimes(int outletCode, DateTime scheduledDateTime, int salesAreaCode)
        {
            // scheduledDateTime is sent under the key orderDateTime and keeps its time of day, so
            // 9:30 PM goes as T21:30:00. salesAreaCode is sent as a plain integer after it.
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"orderDateTime", scheduledDateTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)},
                {"salesAreaCode", salesAreaCode.ToString()}
            };

            return await GetResults<StoreClosedTime>("talteNor/Data/GetStoreClosedTimes", parameters);
        }

        /// <summary>
        /// Returns false on any failure, including no network. A failed ping looks the same as a
        /// store that answered false.
        /// </summary>
        public async Task<bool> PingStore(int outletCode)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()}
            };
            // GetResult builds its own client here because none is passed, so the ping carries the
            // current WAF token like any other request.
            var result = await GetResult<bool>("talteNor/Data/GetPingStore", parameters);
            return result.Result;
        }

        /// <summary>
        /// On failure this returns the error message in place of a token. Callers cannot tell the
        /// two apart by type.
        /// </summary>
        public async Task<string> GetToken()
        {
            // The request carries the current WAF token through GetNewClient, but the string
            // returned is whatever the server sends in the body. WafToken itself is not changed by
            // this method.
            var result = await GetResult<string>("talteNor/Data/GetToken");
            if (result.HasError)
                return result.Error.Message;

            return result.Result;
        }

        /// <summary>
        /// A failure is turned into a response with Status -1 and the error message, so callers
        /// always receive an object.
        /// </summary>
        public async Task<BraintreePaymentResponse> MakeApplePayPayment(int outletCode, int orderNumber, DateTime tradingDate, string paymentMethod, string device)
        {
            // Unlike most values here, paymentMethod and device are escaped with
            // Uri.EscapeDataString, so characters such as '&', '=', '+' and spaces become %26,
            // %3D, %2B and %20 and cannot end the value early or add keys. GetResults and
            // GetResult insert values as given, so the escaping has to happen here.
            var parameters = new Dictionary<string, string>
            {
                {"outletCode", outletCode.ToString()},
                {"orderNumber", orderNumber.ToString()},
                {"tradingDate", tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)},
                {"paymentMethod", Uri.EscapeDataString(paymentMethod)},
                {"device", Uri.EscapeDataString(device)}
            };
            var result = await GetResult<BraintreePaymentResponse>("talteNor/Data/GetApplePayPayment2", parameters);
            if (result.HasError)
                return new BraintreePaymentResponse { Status = -1, Message = result.Error.Message };

            return result.Result;
        }

        /// <summary>
        /// The call methods below share one shape. An outer catch handles the network check and the
        /// send. An inner catch handles non-success status codes and deserialization errors. Both
        /// produce HasError results with the formatted exception.
        /// </summary>
        public async Task<LoadResult<OnlineWebReward>> LoadReward(int rewardId, int outletCode)
        {
            try
            {
                // The check comes before the client is built, so with no network neither the WAF
                // service nor the shared handler is touched. The exception thrown here skips the
                // inner try and lands in the outer catch.
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // The query is assembled by hand: every part but the last ends with '&', so the
                // final text needs no trimming, unlike the dictionary-built queries in GetResults.
                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetReward?");
                str.Append(string.Format("rewardId={0}&", rewardId));
                str.Append(string.Format("outletCode={0}", outletCode));

                // GetAsync completes for any HTTP status, including 404 and 500; only transport
                // failures and the timeout throw here, and those go to the outer catch. Status
                // handling happens in the inner block below.
                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // If the body is the JSON literal null, result is null and ToList throws.
                        // The inner catch then reports that as an error result.
                        var result = JsonConvert.DeserializeObject<List<OnlineWebReward>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<OnlineWebReward> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    // A non-success status is turned into an exception, so the inner catch builds
                    // the error result with the server's text.
                    string error = await Functions.GetError(content);
                    // The thrown message is "Error: " followed by the text GetError found. For
                    // example, a server message of Reward expired reaches ExceptionHelper as
                    // Error: Reward expired.
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    // Both catches build the same kind of result, so the only difference a caller
                    // can see between a transport failure and a server error is the message text.
                    return new LoadResult<OnlineWebReward> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OnlineWebReward> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> RedeemReward(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetRedeemRewards?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                // The date uses a custom format with no offset or zone, so the server reads it as
                // local time. Example: 2024-03-05T14:07:00.
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}", tradingDate));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // The body is read as a JSON boolean. A body Json.NET cannot convert to
                        // bool throws inside the inner try and becomes an error result, so a
                        // successful result always carries a parsed value.
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadIntResult> CloseOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetCloseOrder?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                // tradingDate is the last part here, so its format string carries no trailing '&'.
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}", tradingDate));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // The answer is a bare JSON integer placed in LoadIntResult.Result. This
                        // method gives no meaning to particular values, and a body that is not an
                        // integer ends in the inner catch.
                        var result = JsonConvert.DeserializeObject<int>(await content.Content.ReadAsStringAsync());
                        return new LoadIntResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadIntResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadIntResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<ClosedOrder>> LoadClosedOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetClosedOrder?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                str.Append(string.Format("orderNumber={0}", orderNumber));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<ClosedOrder>>(await content.Content.ReadAsStringAsync());
                        // ClosedOrder results are not passed through AddOrderToCollection, which
                        // accepts only OpenOrder sequences, so they come back exactly as
                        // deserialized.
                        return new LoadResult<ClosedOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<ClosedOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<ClosedOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<ClosedPayment>> LoadClosedPayment(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                // Same keys, formats and key order as LoadClosedOrder, with only the path
                // different, so the two lookups can be made with one set of arguments for the same
                // order.
                str.Append("talteNor/Data/GetClosedPayment?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                str.Append(string.Format("orderNumber={0}", orderNumber));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<ClosedPayment>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<ClosedPayment> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<ClosedPayment> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<ClosedPayment> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<PayPalTransaction>> LoadPaypalTransaction(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                // The same three order keys as the closed-order lookups identify the order, in the
                // same order: outlet, trading date, then number. The transactions are read as a
                // list.
                str.Append("talteNor/Data/GetPaypallTransaction?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                str.Append(string.Format("orderNumber={0}", orderNumber));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<PayPalTransaction>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<PayPalTransaction> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<PayPalTransaction> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<PayPalTransaction> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<WebPrepTime>> LoadPrepTime(decimal grossValue)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetPrepTime?");
                // The decimal is formatted with the invariant culture, so 12.5 is sent as 12.5
                // whatever the device's culture.
                str.Append(string.Format(CultureInfo.InvariantCulture, "grossValue={0}", grossValue));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // A list is read even though one amount is sent. An empty array from the
                        // server gives empty Results with HasError false, not an error.
                        var result = JsonConvert.DeserializeObject<List<WebPrepTime>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<WebPrepTime> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<WebPrepTime> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<WebPrepTime> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<SalesArea>> LoadSalesAreas()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                // No query string at all, so the StringBuilder holds only the path, and the
                // request carries just the headers GetNewClient sets and any cookies the shared
                // handler keeps.
                str.Append("talteNor/Data/GetSalesAreas");


                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<SalesArea>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<SalesArea> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<SalesArea> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<SalesArea> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<WebAdjustment>> LoadWebAdjustment(string couponCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetWebAdjustments?");
                str.Append(string.Format("couponCode={0}", couponCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<WebAdjustment>>(await content.Content.ReadAsStringAsync());
                        // An empty array from the server yields empty Results with HasError false,
                        // so a coupon code with no adjustments is reported as an error only when
                        // the server answers with a failure status and message.
                        return new LoadResult<WebAdjustment> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<WebAdjustment> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<WebAdjustment> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadIntResult> AddPromotion(int outletCode, int orderNumber, DateTime tradingDate, int referenceNumber, int webPromotionCode, string userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                // Six values travel in the query. The integers and the trading date are formatted
                // here, while userId, a string, is inserted as given and comes last, so its part
                // has no trailing '&'.
                str.Append("talteNor/Data/GetAddPromotion?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                str.Append(string.Format("referenceNumber={0}&", referenceNumber));
                str.Append(string.Format("webPromotionCode={0}&", webPromotionCode));
                str.Append(string.Format("userId={0}", userId));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<int>(await content.Content.ReadAsStringAsync());
                        return new LoadIntResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadIntResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadIntResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<StoreLocation>> LoadAllStores(int numberOfStoresToLoad)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetAllStores?");
                // numberOfStoresToLoad is only forwarded; no limit is applied on the device, so
                // Results holds however many stores the server sends.
                str.Append(string.Format("numberOfStoresToLoad={0}", numberOfStoresToLoad));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<StoreLocation>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<StoreLocation> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<StoreLocation>> LoadNearestStores(double latitude, double longitude, int maxNumberOfStoresToReturn)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetNearestStores?");
                // Latitude and longitude use the invariant number format, so the decimal
                // separator is a point whatever the device settings.
                str.Append(string.Format(CultureInfo.InvariantCulture, "latitude={0}&", latitude));
                str.Append(string.Format(CultureInfo.InvariantCulture, "longitude={0}&", longitude));
                // Example tail for latitude 10.5, longitude -20.25 and a limit of 5:
                // latitude=10.5&longitude=-20.25&maxNumberOfStoresToReturn=5. The limit is an int,
                // so for positive values its text does not change with culture.
                str.Append(string.Format("maxNumberOfStoresToReturn={0}", maxNumberOfStoresToReturn));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<StoreLocation>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<StoreLocation> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<StoreLocation>> LoadStoreByBeaconMajor(int majorId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetStoreByMajorId?");
                // Only the beacon's major value is sent, so every store the server matches to that
                // value comes back in Results; no minor value is sent to tell them apart.
                str.Append(string.Format("majorId={0}", majorId));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<StoreLocation>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<StoreLocation> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }

        }

        public async Task<LoadIntResult> CancelOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetCancelOrder?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}", tradingDate));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // CloseOrder and this call share the same query layout and both read a
                        // bare integer; only the path tells the server which action to take.
                        var result = JsonConvert.DeserializeObject<int>(await content.Content.ReadAsStringAsync());
                        return new LoadIntResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadIntResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadIntResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> DeleteOpenOrder(OpenOrder order, bool saveAfterDelete)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetDeleteOpenOrder?");
                // The keys here start with capitals (OutletCode, OrderNumber, TradingDate), unlike
                // the lowercase keys most calls use. All three values are read from the order
                // passed in.
                str.Append(string.Format("OutletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("OrderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "TradingDate={0:yyyy-MM-ddTHH:mm:ss}", order.dTradingDate));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // A Result of false with HasError false is the server's own answer and is
                        // distinct from a failed call, since every error path in this method sets
                        // HasError.
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> ReOrderFavorite(int favoriteCode, int outletCode, int utcOffSet)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetReOrderFavorite?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format("favoriteCode={0}&", favoriteCode));
                // utcOffSet is forwarded unchanged; this method does not read the device's time
                // zone.
                str.Append(string.Format("utcOffSet={0}", utcOffSet));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        string ntext = await content.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(ntext);
                        // The order back-links are restored before the result is returned, so
                        // callers see items linked to their orders.
                        AddOrderToCollection(result);
                        // ToList does not accept null, so unlike ReOrderClosedOrder a body of null
                        // is reported through the inner catch as an error, even though
                        // AddOrderToCollection has already let it pass.
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> ReOrderClosedOrderPost(ReOrderHelper helper)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetReOrderClosedOrderPost");

                // The client is built before the body is serialized, and both happen inside the
                // outer try, so an exception while serializing the helper comes back as an error
                // result.
                HttpClient httpForPost = this.GetNewClient();
                // Ignoring reference loops lets item-to-order back-links serialize without
                // throwing. Dates are written as UTC.
                HttpContent no = new StringContent(JsonConvert.SerializeObject(helper, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Utc }), Encoding.UTF8, "application/json");
                HttpResponseMessage content = await httpForPost.PostAsync(str.ToString(), no);
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(await content.Content.ReadAsStringAsync());
                        // Unlike the GET re-order calls, this path does not restore the item
                        // back-links.
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> ReOrderClosedOrder(int orderNumber, int outletCode, DateTime tradingDate, int currentOutlet, int utcOffSet)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetReOrderClosedOrder?");
                // Two outlet values go out: outletCode, grouped with the order number and trading
                // date, and currentOutletCode on its own key after them.
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                str.Append(string.Format("currentOutletCode={0}&", currentOutlet));
                str.Append(string.Format("utcOffSet={0}", utcOffSet));

                // Two minutes, which is the same as GetNewClient's default of 120 seconds.
                HttpResponseMessage content = await this.GetNewClient(TimeSpan.FromMinutes(2).TotalSeconds).GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(await content.Content.ReadAsStringAsync());
                        AddOrderToCollection(result);
                        // A null body is passed through as null Results instead of failing at
                        // ToList. AddOrderToCollection already tolerates null.
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result == null ? null : result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrderItem>> LoadOpenOrderItemPackageItem(int orderNumber, int outletCode, DateTime tradingDate, int orderItemNumber, int parentOrderItemNumber)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetOpenOrderItemPackageItem?");
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                str.Append(string.Format("orderItemNumber={0}&", orderItemNumber));
                // Five keys identify one package item: three for the order, then orderItemNumber
                // and parentOrderItemNumber, the last with no trailing '&'.
                str.Append(string.Format("parentOrderItemNumber={0}", parentOrderItemNumber));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OpenOrderItem>>(await content.Content.ReadAsStringAsync());
                        // Returned items are not linked to any OpenOrder here; their OpenOrder
                        // property holds only what the JSON carried.
                        return new LoadResult<OpenOrderItem> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrderItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OpenOrderItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OnlinePackageGroup>> LoadPackageGroups(int packageSalesItem, int associatedGroup, int outletCode, List<int> excludePackageGroups)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // Excluded groups are joined with '-'. Example: [3, 7, 12] becomes "3-7-12". A
                // null or empty list sends an empty value, and the key is still present.
                string ntext = "";
                if (excludePackageGroups != null && excludePackageGroups.Any())
                {
                    // ToArray only feeds string.Join. The list's own order is kept, so [7, 3]
                    // becomes "7-3", and duplicates stay, so [5, 5] gives "5-5".
                    ntext = string.Join("-", excludePackageGroups.Select(q => q.ToString()).ToArray());
                }

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetPackageGroups?");
                str.Append(string.Format("packageSalesItem={0}&", packageSalesItem));
                str.Append(string.Format("associatedGroup={0}&", associatedGroup));
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format("excludePackageGroups={0}", ntext));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OnlinePackageGroup>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<OnlinePackageGroup> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlinePackageGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OnlinePackageGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> DeleteFavorite(int favoriteCode, Guid userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetDeleteFavorite?");
                str.Append(string.Format("favoriteCode={0}&", favoriteCode));
                // userId is a Guid written in its hyphenated form, and favoriteCode is a plain
                // integer. The server's bool answer comes back in Result.
                str.Append(string.Format("userId={0}", userId.ToString()));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> AddOrderToFavorites(int orderNumber, int outletCode, DateTime tradingDate, Guid userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetAddOrderToFavorites?");
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                // The order is named by its number, outlet and trading date, and the user by a
                // Guid; the server's true or false answer is passed through in Result.
                str.Append(string.Format("userId={0}", userId.ToString()));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> AddOpenOrderItemToFavorites(int orderNumber, int outletCode, DateTime tradingDate, string userId, int orderItemNumber)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetAddOpenOrderItemToFavorites?");
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                // Here userId is a string inserted as given, while AddOrderToFavorites takes a
                // Guid. orderItemNumber comes last and selects one item of the order.
                str.Append(string.Format("userId={0}&", userId));
                str.Append(string.Format("orderItemNumber={0}", orderItemNumber));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<ClosedOrder>> LoadHistory(Guid userId, int outletCode, PagingInformation paging)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadHistory?");
                str.Append(string.Format("userId={0}&", userId.ToString()));
                str.Append(string.Format("outletCode={0}&", outletCode));
                // The paging start index is sent as skip and the page size as take. Example:
                // StartIndex 20 with PageSize 10 asks for rows 20 to 29.
                str.Append(string.Format("skip={0}&", paging.StartIndex));
                str.Append(string.Format("take={0}", paging.PageSize));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<ClosedOrder>>(await content.Content.ReadAsStringAsync());
                        // History rows come back as ClosedOrder objects and are not re-linked. A
                        // page past the end gives empty Results with HasError false if the server
                        // sends an empty array.
                        return new LoadResult<ClosedOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<ClosedOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<ClosedOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<ClosedOrder>> LoadHistoryCurrentOrders(Guid userId, PagingInformation paging)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadHistoryCurrentOrders?");
                str.Append(string.Format("userId={0}&", userId.ToString()));
                // Same skip and take paging keys as LoadHistory, but no outletCode is sent with
                // this request.
                str.Append(string.Format("skip={0}&", paging.StartIndex));
                str.Append(string.Format("take={0}", paging.PageSize));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<ClosedOrder>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<ClosedOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<ClosedOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<ClosedOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OnlineFavorite>> LoadHistoryFavorites(Guid userId, int outletCode, PagingInformation paging)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadHistoryFavorites?");
                str.Append(string.Format("userId={0}&", userId.ToString()));
                str.Append(string.Format("outletCode={0}&", outletCode));
                // Favorites use the same skip and take paging, so StartIndex 0 with PageSize 10
                // asks for the first ten entries.
                str.Append(string.Format("skip={0}&", paging.StartIndex));
                str.Append(string.Format("take={0}", paging.PageSize));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OnlineFavorite>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<OnlineFavorite> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlineFavorite> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OnlineFavorite> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }

        }

        public async Task<LoadResult<StoreLocation>> LoadFavoriteHeader(Guid userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadFavoriteHeader?");
                // Only the user's Guid is sent; the header rows come back as StoreLocation objects
                // in the server's order.
                str.Append(string.Format("userId={0}", userId.ToString()));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<StoreLocation>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<StoreLocation> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<StoreLocation>> LoadHistoryHeader(Guid userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadHistoryHeader?");
                // Same request shape as LoadFavoriteHeader, on the history path, and read into the
                // same StoreLocation type.
                str.Append(string.Format("userId={0}", userId.ToString()));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<StoreLocation>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<StoreLocation> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<WebFavoriteScreen>> LoadFavoriteSceenConfig()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                // No query values are sent, so the request carries only headers and cookies; the
                // configuration is read as a list of WebFavoriteScreen rows.
                str.Append("talteNor/Data/GetLoadFavoriteSceenConfig");

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<WebFavoriteScreen>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<WebFavoriteScreen> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<WebFavoriteScreen> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<WebFavoriteScreen> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<WebHistoryScreen>> LoadHistorySceenConfig()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                // Same request shape as LoadFavoriteSceenConfig, on its own path, with the rows
                // read as WebHistoryScreen.
                str.Append("talteNor/Data/GetLoadHistorySceenConfig");

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<WebHistoryScreen>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<WebHistoryScreen> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<WebHistoryScreen> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<WebHistoryScreen> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OnlineWebPackageProductModifier>> LoadPackageItemProductModifiers(OnlinePackageItem item)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadPackageItemProductModifiers?");
                str.Append(string.Format("associatedGroupCode={0}&", item.nlAssociatedGroupCode));
                str.Append(string.Format("outletCode={0}&", item.nlOutletCode));
                str.Append(string.Format("salesItemCode={0}&", item.nlSalesItemCode));
                str.Append(string.Format("webProductCode={0}&", item.nlWebProductCode));
                // All five values come from item, each formatted with its type's own ToString;
                // PackageGroupSalesItem comes last and has no trailing '&'.
                str.Append(string.Format("packageGroupSalesItem={0}", item.PackageGroupSalesItem));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OnlineWebPackageProductModifier>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<OnlineWebPackageProductModifier> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlineWebPackageProductModifier> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OnlineWebPackageProductModifier> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        /// <summary>
        /// An update is reported only when the first returned version is strictly greater than
        /// currentVersion. An empty list yields a null VersionInfo and no update.
        /// </summary>
        public async Task<CheckForUpdateResult> CheckForUpdate(int platformId, decimal currentVersion)
        {
            try
            {
                bool isUpdate = false;
                // isUpdate starts false, so every error path reports no update.
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetCheckForUpdate?");
                str.Append(string.Format("platformId={0}", platformId));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<WebVersion>>(await content.Content.ReadAsStringAsync());
                        // Only the first version in the list is compared. The list is not sorted
                        // here, so which entry counts is decided by the order the server sends.
                        var model = result.FirstOrDefault();
                        if (model != null)
                        {
                            // The comparison is numeric, not textual. Example: a device at 2.3
                            // sees an update when the server sends 2.4 and none when it sends 2.3;
                            // a server value of 2.10 against a device at 2.9 is no update, because
                            // 2.10 equals 2.1 as a number.
                            if (model.Version > currentVersion)
                            {
                                isUpdate = true;
                            }
                        }

                        // VersionInfo is filled even when no update is found, so a caller can show
                        // the server's version either way; it is null when the list is empty or
                        // its first entry is null.
                        return new CheckForUpdateResult
                        {
                            Error = null,
                            HasError = false,
                            VersionInfo = model,
                            IsUpdateAvailable = isUpdate
                        };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new CheckForUpdateResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                        IsUpdateAvailable = false
                    };
                }
            }

            catch (Exception ex)
            {
                return new CheckForUpdateResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex),
                    IsUpdateAvailable = false
                };
            }
        }

        public async Task<LoadResult<OpenOrderItem>> AddModifiersToParentItem(OpenOrder currentOrder, OpenOrderItem parentItem, string modifierMask)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetAddModifiersToParentItem?");
                str.Append(string.Format("orderNumber={0}&", currentOrder.nlOrderNumber));
                str.Append(string.Format("outletCode={0}&", currentOrder.nlOutletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", currentOrder.dTradingDate));
                // The order item number is sent as parentItemCode.
                str.Append(string.Format("parentItemCode={0}&", parentItem.nlOrderItemNumber));
                // modifierMask is inserted as given; the other four values come from currentOrder
                // and parentItem.
                str.Append(string.Format("modifierMask={0}", modifierMask));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OpenOrderItem>>(await content.Content.ReadAsStringAsync());
                        // Returned items are linked to currentOrder and appended without clearing,
                        // unlike NewOrderItem. Existing items stay and duplicates are skipped.
                        result.ForEach(q => q.OpenOrder = currentOrder);
                        foreach (var nItem in result)
                        {
                            if (!currentOrder.OpenOrderItems.Contains(nItem))
                            {
                                currentOrder.OpenOrderItems.Add(nItem);
                            }
                        }

                        // Results holds every item the server returned, including any already
                        // present in the order and therefore not added again.
                        return new LoadResult<OpenOrderItem> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrderItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OpenOrderItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OnlineUpSellItem>> LoadOnlineUpSellItems(int pluCode, int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadOnlineUpSellItems?");
                str.Append(string.Format("pluCode={0}&", pluCode));
                // The PLU code and the outlet together name the lookup, and the up-sell items come
                // back in the server's order.
                str.Append(string.Format("outletCode={0}", outletCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OnlineUpSellItem>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<OnlineUpSellItem> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlineUpSellItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OnlineUpSellItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OnlineModifyingItem>> LoadModifyingItemsByPluCode(int pluCode, int outletCode, bool onlyWebItems)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadModifyingItemsByPluCode?");
                str.Append(string.Format("pluCode={0}&", pluCode));
                str.Append(string.Format("outletCode={0}&", outletCode));
                // onlyWebItems is formatted by string.Format, which calls bool.ToString and gives
                // True or False.
                str.Append(string.Format("onlyWebItems={0}", onlyWebItems));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OnlineModifyingItem>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<OnlineModifyingItem> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlineModifyingItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OnlineModifyingItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> SendCarHopMessage()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                // No arguments are sent at all; the request carries only the headers GetNewClient
                // sets and any cookies the shared handler holds, and the answer is a bare boolean.
                str.Append("talteNor/Data/GetSendCarHopMessage");

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> SendOrderToSolleVia(int orderNumber, int outletCode, DateTime tradingDate, int paymentType)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetSendOrderToSolleVia?");
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                // The query ends with '&' after paymentType. Nothing here trims it, since only
                // GetResults and GetResult apply TrimEnd, so the server receives the text as
                // written.
                str.Append(string.Format("paymentType={0}&", paymentType));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OnlinePackageItem>> LoadPackageItemByProductGroup(OpenOrderItem item)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadPackageItemByProductGroup?");
                // The item's order item number is sent under the orderNumber key.
                str.Append(string.Format("orderNumber={0}&", item.nlOrderItemNumber));
                str.Append(string.Format("outletCode={0}&", item.nlOutletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", item.dTradingDate));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OnlinePackageItem>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<OnlinePackageItem> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlinePackageItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<OnlinePackageItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> LoadMenuItemCanBeModified(int itemType, int itemCode, bool filterByWebDisplay)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadMenuItemCanBeModified?");
                str.Append(string.Format("itemType={0}&", itemType));
                str.Append(string.Format("itemCode={0}&", itemCode));
                // filterByWebDisplay is formatted by string.Format as True or False and followed
                // by a trailing '&', which is sent as written.
                str.Append(string.Format("filterByWebDisplay={0}&", filterByWebDisplay));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadStringResult> LoadFileInformation()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetFileList");

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<string>>(await content.Content.ReadAsStringAsync());
                        // The server sends a list of strings and only the first is kept; an empty
                        // list gives a null Result with HasError false, so no file is distinct
                        // from a failed call.
                        return new LoadStringResult { Error = null, HasError = false, Result = result.FirstOrDefault() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadStringResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadStringResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<WebPackageDefaultModifier>> LoadPackageDefaultModifiers(int pluCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadPackageDefaultModifiers?");
                // Default modifiers are requested by PLU code alone, with no outlet, and come back
                // as a list.
                str.Append(string.Format("pluCode={0}", pluCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<WebPackageDefaultModifier>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<WebPackageDefaultModifier> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<WebPackageDefaultModifier> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<WebPackageDefaultModifier> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> TotalOrderExtraInfo(OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetTotalOrderExtraInfo?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                // userId is taken from order.nlOnlineID and deviceType from order.tDeviceType;
                // whatever those hold is sent, default values included.
                str.Append(string.Format("userId={0}&", order.nlOnlineID));
                str.Append(string.Format("deviceType={0}&", order.tDeviceType));
                // When there is no pickup time, the device's current local time is sent in its
                // place.
                str.Append(string.Format(CultureInfo.InvariantCulture, "scheduledDateTime={0:yyyy-MM-ddTHH:mm:ss}", order.dPickupDateTime ?? DateTime.Now));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        string ntext = await content.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(ntext);
                        // The returned orders are re-linked before the result is built. The order
                        // passed in is only read for its query values and is not modified.
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }

                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> TotalOrderExtraInfo2(OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetTotalOrderExtraInfo2?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                str.Append(string.Format("userId={0}&", order.nlOnlineID));
                str.Append(string.Format("deviceType={0}&", order.tDeviceType));
                str.Append(string.Format(CultureInfo.InvariantCulture, "scheduledDateTime={0:yyyy-MM-ddTHH:mm:ss}&", order.dPickupDateTime ?? DateTime.Now));
                // A missing delayed order time also falls back to the current local time.
                str.Append(string.Format(CultureInfo.InvariantCulture, "delayedOrderTime={0:yyyy-MM-ddTHH:mm:ss}&", order.dDelayedOrderTime ?? DateTime.Now));
                // Instructions are passed through OrderFunctions.EncodeString before they go into
                // the query. A null becomes an empty string first.
                str.Append(string.Format("extaInformation={0}", OrderFunctions.EncodeString(order.tInstructions ?? "")));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        string ntext = await content.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(ntext);
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }

                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> TotalOrderExtraInfo3(OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetTotalOrderExtraInfo3?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                str.Append(string.Format("userId={0}&", order.nlOnlineID));
                str.Append(string.Format("deviceType={0}&", order.tDeviceType));
                str.Append(string.Format(CultureInfo.InvariantCulture, "scheduledDateTime={0:yyyy-MM-ddTHH:mm:ss}&", order.dPickupDateTime ?? DateTime.Now));
                str.Append(string.Format(CultureInfo.InvariantCulture, "delayedOrderTime={0:yyyy-MM-ddTHH:mm:ss}&", order.dDelayedOrderTime ?? DateTime.Now));
                str.Append(string.Format("extaInformation={0}&", OrderFunctions.EncodeString(order.tInstructions ?? "")));
                // The first eight keys match TotalOrderExtraInfo2 exactly; isMobileExpress,
                // pickupAreaCode and pickupAreaExtraValue are appended after them, each formatted
                // with its own ToString.
                str.Append(string.Format("isMobileExpress={0}&", order.lMobileExpress));
                str.Append(string.Format("pickupAreaCode={0}&", order.nlPickupAreaCode));
                str.Append(string.Format("pickupAreaExtraValue={0}", order.nlPickupAreaExtraValue));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        string ntext = await content.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(ntext);
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }

                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> RemoveItem(OpenOrderItem item)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetRemoveItem?");
                str.Append(string.Format("outletCode={0}&", item.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", item.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", item.dTradingDate));
                // The item's own order number, outlet and trading date name the order, so the item
                // does not need its OpenOrder link set. The item number goes under the key
                // openOrderItem.
                str.Append(string.Format("openOrderItem={0}", item.nlOrderItemNumber));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(await content.Content.ReadAsStringAsync());
                        // The server answers with the order, whose items are re-linked here. The
                        // item passed in is not removed from any local collection by this method.
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> RemoveItems(OpenOrder order, List<OpenOrderItem> items)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // Item numbers are joined with '-'. Example: items 4 and 9 become "4-9". An empty
                // list sends an empty value.
                string ntext = string.Join("-", items.Select(q => q.nlOrderItemNumber.ToString()).ToList());
                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetRemoveItems?");
                // The order is named from order, not from the items; only each item's
                // nlOrderItemNumber is taken from the list.
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                str.Append(string.Format("Items={0}", ntext));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(await content.Content.ReadAsStringAsync());
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> ChangeOrderDestinationArea(OpenOrder order, int salesAreaCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetChangeOrderDestinationArea?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                // salesAreaCode is the only value sent besides the order's own three keys, and it
                // comes last.
                str.Append(string.Format("salesAreaCode={0}", salesAreaCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(await content.Content.ReadAsStringAsync());
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> SaveExtraInformation(OpenOrder order, string extraInformation)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetSaveExtraInformation?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                // The text goes through OrderFunctions.EncodeString before it is placed in the
                // query, as the instructions do in the totalling calls, so both paths apply the
                // same encoding to free text.
                str.Append(string.Format("extraInformation={0}", OrderFunctions.EncodeString(extraInformation)));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(await content.Content.ReadAsStringAsync());
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }

                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<CustomizeGroup>> GetModifiersByBaseItem(int itemCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetModifiersByBaseItem?");
                // One item code is sent; the modifiers come back as CustomizeGroup rows, each
                // returned as the server built it.
                str.Append(string.Format("itemCode={0}", itemCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<CustomizeGroup>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<CustomizeGroup> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<CustomizeGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<CustomizeGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<CustomizeGroup>> GetModifiersByPluCode(int outletCode, int pluCode, bool onlyWebItems)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetModifiersByPluCode?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format("pluCode={0}&", pluCode));
                // Key order here is outletCode, pluCode, then onlyWebItems, which is formatted as
                // True or False.
                str.Append(string.Format("onlyWebItems={0}", onlyWebItems));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<CustomizeGroup>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<CustomizeGroup> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<CustomizeGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<CustomizeGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadStringResult> LoadAllWebAdjustments(OpenOrder order, DateTime selectedDateTime)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetAllWebAdjustments?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                str.Append(string.Format(CultureInfo.InvariantCulture, "selectedDateTime={0:yyyy-MM-ddTHH:mm:ss}", selectedDateTime));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // The body is read as a JSON string, so the server has to send it quoted;
                        // the unquoted text becomes Result, and a bare unquoted body fails to
                        // parse and ends as an error result.
                        var result = JsonConvert.DeserializeObject<string>(await content.Content.ReadAsStringAsync());
                        return new LoadStringResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadStringResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadStringResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> AddBeaconEvent(string userId, string uuid, int major, int minor, DateTime eventDateTime, int orderNumber, int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetAddBeaconEvent?");
                str.Append(string.Format("userId={0}&", userId));
                // userId and uuid are inserted as given; major and minor are plain integers, and
                // eventDateTime uses the fixed invariant pattern, so the event time is sent as
                // wall-clock text.
                str.Append(string.Format("uuid={0}&", uuid));
                str.Append(string.Format("major={0}&", major));
                str.Append(string.Format("minor={0}&", minor));
                str.Append(string.Format(CultureInfo.InvariantCulture, "eventDateTime={0:yyyy-MM-ddTHH:mm:ss}&", eventDateTime));
                str.Append(string.Format("orderNumber={0}&", orderNumber));
                str.Append(string.Format("outletCode={0}", outletCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<WebCarouselItem>> LoadCarouselItem(int code)
        {
            // Goes through GetResults, so it shares the network check, the query building and the
            // error mapping with the other dictionary-built calls.
            var parameters = new Dictionary<string, string> {{"code", code.ToString()}};
            return await GetResults<WebCarouselItem>("talteNor/Data/GetWebCarouselItems", parameters);
        }

        public async Task<LoadResult<WebOrderTileItem>> LoadOrderTileItems()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                // No query values are sent; the tile items come back as a list in the server's
                // order.
                str.Append("talteNor/Data/GetWebOrderTileItems");

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<WebOrderTileItem>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<WebOrderTileItem> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<WebOrderTileItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<WebOrderTileItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<CustomizeGroup>> GetModifiersByBaseItemBrasaTix(int itemCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetModifiersByBaseItemBrasaTix?");
                // Same request shape as GetModifiersByBaseItem, only on a different path, and read
                // into the same CustomizeGroup type.
                str.Append(string.Format("itemCode={0}", itemCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<CustomizeGroup>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<CustomizeGroup> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<CustomizeGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<CustomizeGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<CustomizeGroup>> GetModifiersByPluCodeBrasaTix(int outletCode, int pluCode, bool onlyWebItems)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetModifiersByPluCodeBrasaTix?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format("pluCode={0}&", pluCode));
                // Same three keys and order as GetModifiersByPluCode, with onlyWebItems again sent
                // as True or False.
                str.Append(string.Format("onlyWebItems={0}", onlyWebItems));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<CustomizeGroup>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<CustomizeGroup> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<CustomizeGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<CustomizeGroup> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<WebSalesMenuItem>> LoadMenuItemByCode(int code, int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetLoadMenuItemByCode?");
                str.Append(string.Format("code={0}&", code));
                // Although one code is sent, the answer is read as a list of menu items.
                str.Append(string.Format("outletCode={0}", outletCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<WebSalesMenuItem>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<WebSalesMenuItem> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<WebSalesMenuItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<WebSalesMenuItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OnlineWebReward>> ValidateRewards(OpenOrder order, DateTime pickupDateTime)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetValidateRewards?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                // Both the trading date and pickupDateTime use the fixed invariant pattern; the
                // rewards come back as a list in the server's order.
                str.Append(string.Format(CultureInfo.InvariantCulture, "pickupDateTime={0:yyyy-MM-ddTHH:mm:ss}", pickupDateTime));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OnlineWebReward>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<OnlineWebReward> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlineWebReward> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OnlineWebReward> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadSingleResult<OpenOrder>> TotalOrderNew(OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/TotalOrderNew?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}", order.dTradingDate));

                HttpClient httpForPost = this.GetNewClient();
                // The order number and trading date travel in the query string, and the full order
                // travels in the body.
                HttpContent no = new StringContent(JsonConvert.SerializeObject(order, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Utc }), Encoding.UTF8, "application/json");

                HttpResponseMessage content = await httpForPost.PostAsync(str.ToString(), no);
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // The answer is a single OpenOrder, not a list, and it is not passed to
                        // AddOrderToCollection, so its items keep only the OpenOrder values the
                        // JSON carried.
                        var result = JsonConvert.DeserializeObject<OpenOrder>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<OpenOrder> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadSingleResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadSingleResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<OpenOrder>> LoadPackageItemsOrder(OpenOrder order, string message)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetPackageItemsOrder?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                // message is inserted as given and comes last; the returned orders are re-linked
                // before the result is built.
                str.Append(string.Format("message={0}", message));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(await content.Content.ReadAsStringAsync());
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<StoreLocation>> LoadStore(int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetStore?");
                str.Append(string.Format("outletCode={0}", outletCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // One outlet code is sent but the store is read as a list, so a single
                        // store ends up as the only entry in Results.
                        var result = JsonConvert.DeserializeObject<List<StoreLocation>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<StoreLocation> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }

                catch (Exception ex)
                {
                    return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadSingleResult<StoreLocation>> LoadStoreByBeacon(BeaconArgs args)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var str = new StringBuilder();
                str.Append("talteNor/Data/GetStoreByBeacon");

                HttpClient httpForPost = this.GetNewClient();
                // args is posted as JSON and the path carries no query, so everything the server
                // needs travels in the body; the answer is one StoreLocation.
                HttpContent no = new StringContent(JsonConvert.SerializeObject(args, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Utc }), Encoding.UTF8, "application/json");

                HttpResponseMessage content = await httpForPost.PostAsync(str.ToString(), no);
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<StoreLocation>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<StoreLocation> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadSingleResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadSingleResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadSingleResult<OpenOrder>> SaveOpenOrder(OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var str = new StringBuilder();
                str.Append("talteNor/Data/SaveOpenOrder");

                HttpClient httpForPost = this.GetNewClient();
                HttpContent no = new StringContent(
                    JsonConvert.SerializeObject(
                        order,
                        new JsonSerializerSettings() {
                            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                            DateTimeZoneHandling = DateTimeZoneHandling.Utc
                        }),
                    Encoding.UTF8,
                    "application/json");

                HttpResponseMessage content = await httpForPost.PostAsync(str.ToString(), no);
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // Result is the server's copy of the order. The order passed in is not
                        // updated from it, and no item back-links are restored.
                        var result = JsonConvert.DeserializeObject<OpenOrder>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<OpenOrder> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadSingleResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadSingleResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<DriveThruAutoDescription>> LoadAutoDescriptions()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetAutoDescriptions");

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // No query values are sent; the descriptions come back as a list.
                        var result = JsonConvert.DeserializeObject<List<DriveThruAutoDescription>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<DriveThruAutoDescription> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<DriveThruAutoDescription> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<DriveThruAutoDescription> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadSingleResult<WebRadiusMapping>> LoadRadiusMapping(int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetRadiusDetails?");
                str.Append(string.Format("outletCode={0}", outletCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // The answer is a single WebRadiusMapping object, so a JSON array here
                        // would fail to deserialize and end as an error result.
                        var result = JsonConvert.DeserializeObject<WebRadiusMapping>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<WebRadiusMapping> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadSingleResult<WebRadiusMapping> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<WebRadiusMapping> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadBoolResult> LoadNewsAndOffersAvailable(double latitude, double longitude)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetNewsAndOffersAvailable?");
                // Latitude and longitude use the invariant format, so the decimal separator is a
                // point; the bool answer is passed through in Result.
                str.Append(string.Format(CultureInfo.InvariantCulture, "latitude={0}&", latitude));
                str.Append(string.Format(CultureInfo.InvariantCulture, "longitude={0}", longitude));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadSingleResult<aspnetMembershipLoyalty>> SaveLoyalty(aspnetMembershipLoyalty loyalty)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var str = new StringBuilder();
                str.Append("talteNor/Data/SaveLoyalty");

                HttpClient httpForPost = this.GetNewClient();
                // The loyalty record goes as the POST body with the same serializer settings as
                // the other posts, and the server's copy comes back in Result.
                HttpContent no = new StringContent(JsonConvert.SerializeObject(loyalty, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Utc }), Encoding.UTF8, "application/json");

                HttpResponseMessage content = await httpForPost.PostAsync(str.ToString(), no);
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<aspnetMembershipLoyalty>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<aspnetMembershipLoyalty> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadSingleResult<aspnetMembershipLoyalty> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<aspnetMembershipLoyalty> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadSingleResult<WebSalesMenuItem>> LoadPlexureMenuItemByPlu(int pluCode, int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetPlexureMenuItemByPlu?");
                str.Append(string.Format("pluCode={0}&", pluCode));
                str.Append(string.Format("outletCode={0}", outletCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // The answer is a single WebSalesMenuItem, not a list. A body of JSON null
                        // gives a null Result with HasError false.
                        var result = JsonConvert.DeserializeObject<WebSalesMenuItem>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<WebSalesMenuItem> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadSingleResult<WebSalesMenuItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<WebSalesMenuItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<Online_NextNumber_Reservations>> LoadOnlineNextNumberReservations(int outletCode, DateTime tradingDate, int orderNumber)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetOnlineNextNumberReservations?");
                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                str.Append(string.Format("orderNumber={0}", orderNumber));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // Reservations are read as a list; the order is named by outlet, trading
                        // date and number, in that key order.
                        var result = JsonConvert.DeserializeObject<List<Online_NextNumber_Reservations>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<Online_NextNumber_Reservations> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<Online_NextNumber_Reservations> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<Online_NextNumber_Reservations> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadResult<CapacityManagmentSlots>> LoadCapacitySlots(int outletCode, DateTime tradingDate, OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetCapacitySlots?");
                // A null order is allowed: orderNumber is then sent as 0, so slots can be
                // requested before any order exists.
                int ordernumber = 0;
                if (order != null)
                {
                    ordernumber = order.nlOrderNumber;
                }

                str.Append(string.Format("outletCode={0}&", outletCode));
                str.Append(string.Format(CultureInfo.InvariantCulture, "tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                str.Append(string.Format("orderNumber={0}", ordernumber));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<CapacityManagmentSlots>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<CapacityManagmentSlots> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<CapacityManagmentSlots> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<CapacityManagmentSlots> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadSingleResult<Online_NextNumber_Reservations>> SaveCapacitySlot(Online_NextNumber_Reservations slot)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var str = new StringBuilder();
                str.Append("talteNor/Data/SaveCapacitySlots");

                HttpClient httpForPost = this.GetNewClient();
                HttpContent no = new StringContent(JsonConvert.SerializeObject(slot, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Utc }), Encoding.UTF8, "application/json");

                HttpResponseMessage content = await httpForPost.PostAsync(str.ToString(), no);
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // The saved reservation is returned in Result as the server sends it back.
                        var result = JsonConvert.DeserializeObject<Online_NextNumber_Reservations>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<Online_NextNumber_Reservations> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadSingleResult<Online_NextNumber_Reservations> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<Online_NextNumber_Reservations> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadSingleResult<int>> LoadStoreUtcOffset(int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/GetStoreUtcOffset?");
                str.Append(string.Format("outletCode={0}", outletCode));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // The offset is a bare JSON integer, and this method passes it through
                        // unchanged without converting its unit.
                        var result = JsonConvert.DeserializeObject<int>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<int> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadSingleResult<int> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadSingleResult<int> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<bool> KountInquiry(string deviceData, OpenOrder order)
        {
            try
            {
                // When a debugger is attached, this returns true without contacting the server.
                if (Debugger.IsAttached)
                {
                    return true;
                }

                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/KountInquiry?");
                // deviceData is inserted as given; the order's outlet and number are plain
                // integers.
                str.Append(string.Format("deviceData={0}&", deviceData));
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                // The trading date uses the default ToString, so its text follows the current
                // culture, unlike the fixed format used elsewhere.
                str.Append(string.Format("tradingDate={0}", order.dTradingDate));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return result;
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception)
                {
                    // Every failure, including no network, returns false. Callers cannot tell a
                    // failure from a negative answer.
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

        }

        public async Task<bool> KountUpdate(OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append("talteNor/Data/KountUpdate?");
                str.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                str.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                str.Append(string.Format("tradingDate={0}", order.dTradingDate));

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString());
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<bool>(await content.Content.ReadAsStringAsync());
                        return result;
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception)
                {
                    // Failures return false as in the inquiry call above, but there is no debugger
                    // shortcut here, so this request is sent even in a debug session.
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

        }

        public async Task<LoadResult<WebDeliveryAddress>> DeliveryAddresses(string userId)
        {
            // userId is inserted as given; GetResults builds the query and returns the addresses
            // as a list.
            var parameters = new Dictionary<string, string> { { "userId", userId } };
            return await GetResults<WebDeliveryAddress>("talteNor/Data/GetDeliveryAddresses", parameters);
        }

        public async Task<LoadSingleResult<bool>> DeleteAddress(string userId, int code)
        {
            var parameters = new Dictionary<string, string>
            {
                { "userId", userId },
                { "code", code.ToString()}
            };

            // GetResult's LoadSingleResult is returned unchanged, so HasError and Error reach the
            // caller, unlike PingStore, which keeps only the bool.
            var response = await GetResult<bool>("talteNor/Data/DeleteDeliveryAddress", parameters);
            return response;
        }

        public async Task<LoadSingleResult<WebDeliveryAddress>> SaveDeliveryAddress(WebDeliveryAddress item)
        {
            // The address is posted as JSON through PostSingleResult, and the server's copy comes
            // back as one object in Result.
            return await this.PostSingleResult<WebDeliveryAddress, WebDeliveryAddress>("talteNor/Data/SaveDeliveryAddress", item);
        }

        public async Task<LoadSingleResult<WebDeliveryPrepTimes>> DeliveryPrepTime(decimal value)
        {
            // The amount is always sent with two decimals. Example: 7.5 becomes "7.50". The
            // separator is a point whatever the current culture.
            var parameters = new Dictionary<string, string> { { "value", value.ToString("0.00", CultureInfo.InvariantCulture) } };
            // One WebDeliveryPrepTimes object comes back, not a list; the amount text is the only
            // value sent.
            return await GetResult<WebDeliveryPrepTimes>("talteNor/Data/GetDeliveryPrepTime", parameters);
        }

        public async Task<LoadSingleResult<WebDeliverySizes>> DeliverySize(decimal value)
        {
            // Same two-decimal rule as DeliveryPrepTime: 12 becomes 12.00 and 3.456 is rounded to
            // 3.46 before it is sent.
            var parameters = new Dictionary<string, string> { { "value", value.ToString("0.00", CultureInfo.InvariantCulture) } };
            return await GetResult<WebDeliverySizes>("talteNor/Data/GetDeliverySize", parameters);
        }

        public async Task<LoadSingleResult<bool>> DeleteWebDelivery(OpenOrder order)
        {
            // The lowercase keys and the culture-formatted trading date differ from the other
            // calls. The server receives exactly these strings.
            var parameters = new Dictionary<string, string>
            {
                {"outletcode", order.nlOutletCode.ToString()},
                {"ordernumber", order.nlOrderNumber.ToString()},
                {"tradingdate", order.dTradingDate.ToString()}
            };

            // The server's bool comes back in a LoadSingleResult with its error fields intact;
            // nothing is changed on the order object here.
            var result = await GetResult<bool>("talteNor/Data/DeleteWebDelivery", parameters);
            return result;
        }

        public async Task<LoadSingleResult<WebDeliveries>> Deliveries(OpenOrder order)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletcode", order.nlOutletCode.ToString()},
                {"ordernumber", order.nlOrderNumber.ToString()},
                {"tradingdate", order.dTradingDate.ToString()}
            };

            // Same keys and formats as DeleteWebDelivery; the deliveries come back as one
            // WebDeliveries object.
            var result = await GetResult<WebDeliveries>("talteNor/Data/GetWebDeliveries", parameters);
            return result;
        }

        public async Task<LoadSingleResult<WebDeliveries>> Deliveries(ClosedOrder order)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletcode", order.nlOutletCode.ToString()},
                {"ordernumber", order.nlOrderNumber.ToString()},
                {"tradingdate", order.dTradingDate.ToString()}
            };

            // Same request as the OpenOrder overload, built from a ClosedOrder, so a finished
            // order can be queried with the same keys.
            var result = await GetResult<WebDeliveries>("talteNor/Data/GetWebDeliveries", parameters);
            return result;
        }

        public async Task<LoadSingleResult<string>> GetDeliveryQuoteByAddressId(OpenOrder order, int addressId, DateTime? scheduledTime)
        {
            // A null scheduledTime sends an empty value, so the key is present but blank.
            // Otherwise the nullable's ToString gives the culture's default date text, which
            // EncodeString then processes; addressId also goes through EncodeString.
            var parameters = new Dictionary<string, string>
            {
                {"outletcode", order.nlOutletCode.ToString()},
                {"ordernumber", order.nlOrderNumber.ToString()},
                {"tradingdate", order.dTradingDate.ToString()},
                {"deliveryAddress", OrderFunctions.EncodeString(addressId.ToString())},
                {"scheduledTime", scheduledTime==null ? string.Empty : OrderFunctions.EncodeString(scheduledTime.ToString())}
            };

            var result = await GetResult<string>("talteNor/Data/GetDeliveryQuoteByAddressId", parameters);
            return result;
        }

        public async Task<LoadSingleResult<bool>> UpdateDeliveryQuoteType(OpenOrder order, bool isScheduled)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletcode", order.nlOutletCode.ToString()},
                {"ordernumber", order.nlOrderNumber.ToString()},
                {"tradingdate", order.dTradingDate.ToString()},
                {"isScheduled", isScheduled.ToString()}
            };

            // isScheduled goes through bool.ToString, so the server receives True or False.
            var result = await GetResult<bool>("talteNor/Data/UpdateDeliveryQuoteType", parameters);
            return result;
        }

        public async Task<LoadSingleResult<DeliveryConfig>> GetDeliveryConfig(int outletcode)
        {
            var parameters = new Dictionary<string, string>
            {
                {"outletcode", outletcode.ToString()}
            };

            // The key is lowercase outletcode, like the other delivery calls; the configuration
            // comes back as a single object.
            var result = await GetResult<DeliveryConfig>("talteNor/Data/GetDeliveryConfig", parameters);
            return result;
        }

        /// <summary>
        /// Builds "url?k1=v1&amp;k2=v2" from the dictionary and trims the final '&amp;'. With no
        /// parameters no '?' is added. Values are inserted as given, without encoding, so callers
        /// encode where needed.
        /// </summary>
        private async Task<LoadResult<T>> GetResults<T>(string url, Dictionary<string, string> parameters = null)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                // Example: url p with {a: 1, b: 2} builds p?a=1&b=2& and the TrimEnd on the send
                // line cuts it to p?a=1&b=2. A null dictionary makes parameters?.Count null, and
                // null > 0 is false, so no '?' is added.
                str.Append($"{url}{(parameters?.Count > 0 ? "?": "")}");
                if (parameters != null)
                    foreach (var parameter in parameters) str.Append($"{parameter.Key}={parameter.Value}&");

                HttpResponseMessage content = await this.GetNewClient().GetAsync(str.ToString().TrimEnd('&'));

                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        string data = await content.Content.ReadAsStringAsync();

                        // Every list request made through this helper takes at least 200 ms longer
                        // after the body is read.
                        await Task.Delay(200);

                        var result = JsonConvert.DeserializeObject<List<T>>(data);
                        // ToList copies the deserialized list, so the Results a caller gets is a
                        // new list, not the deserializer's instance.
                        return new LoadResult<T> { Error = null, HasError = false, Results = result.ToList() };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }

                catch (Exception ex)
                {
                    return new LoadResult<T> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<T> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        /// <summary>
        /// A caller may pass its own client. Otherwise a new one is built, which also picks up the
        /// current WAF token.
        /// </summary>
        public async Task<LoadSingleResult<T>> GetResult<T>(string url, Dictionary<string, string> parameters = null, HttpClient client = null)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder str = new StringBuilder();
                str.Append($"{url}{(parameters?.Count > 0 ? "?" : "")}");
                if (parameters != null)
                    foreach (var parameter in parameters) str.Append($"{parameter.Key}={parameter.Value}&");


                // A passed client is used as is: its headers, timeout and base address are the
                // caller's own, GetNewClient is not called, and no WAF token is fetched for this
                // request.
                if (client == null)
                {
                    client = this.GetNewClient();
                }

                HttpResponseMessage content = await client.GetAsync(str.ToString().TrimEnd('&'));
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        // The body is deserialized straight to T with no list wrapping, so T can
                        // be a scalar such as bool, int or string, or a single object.
                        var result = JsonConvert.DeserializeObject<T>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<T> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }

                catch (Exception ex)
                {
                    return new LoadSingleResult<T> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadSingleResult<T> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public async Task<LoadSingleResult<T>> PostSingleResult<T, U>(string url, U item)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var str = new StringBuilder();
                // url may already carry a query string, as the account calls at the end of this
                // class pass, and it is used unchanged as the POST target.
                str.Append(url);

                HttpClient httpForPost = this.GetNewClient();
                // The body uses the same settings as every other POST in this class: reference
                // loops are skipped and DateTime values are written as UTC.
                HttpContent no = new StringContent(JsonConvert.SerializeObject(item, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Utc }), Encoding.UTF8, "application/json");

                HttpResponseMessage content = await httpForPost.PostAsync(str.ToString(), no);
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<T>(await content.Content.ReadAsStringAsync());
                        return new LoadSingleResult<T> { Error = null, HasError = false, Result = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadSingleResult<T> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadSingleResult<T> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        /// <summary>
        /// Results are not copied with ToList, so a null body gives null Results with HasError
        /// false.
        /// </summary>
        public async Task<LoadResult<T>> Post<T, U>(string url, U item)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var str = new StringBuilder();
                str.Append(url);

                HttpClient httpForPost = this.GetNewClient();
                HttpContent no = new StringContent(JsonConvert.SerializeObject(item, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Utc }), Encoding.UTF8, "application/json");

                HttpResponseMessage content = await httpForPost.PostAsync(str.ToString(), no);
                try
                {
                    if (content.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<List<T>>(await content.Content.ReadAsStringAsync());
                        return new LoadResult<T> { Error = null, HasError = false, Results = result };
                    }

                    string error = await Functions.GetError(content);
                    throw new Exception("Error: " + error);
                }
                catch (Exception ex)
                {
                    return new LoadResult<T> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                }
            }

            catch (Exception ex)
            {
                return new LoadResult<T> { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
            }
        }

        public Task<LoadSingleResult<bool>> Cheetah_LoginUser(TalteNorUser user, int storeId, string deviceId, bool isApple, string deviceInfo, string appVersion)
        {
            // Query values are interpolated without encoding. Booleans render as True or False.
            var url = $"talteNor/Cheetah/LoginUserWithDeviceIdApple?storeId={storeId}&deviceId={deviceId}&isApple={isApple}&deviceInfo={deviceInfo}&appVersion={appVersion}";
            // The user object travels as the JSON body while storeId, deviceId and the other
            // device values ride in the query; Result holds the server's bool.
            return this.PostSingleResult<bool, TalteNorUser>(url, user);
        }

        /// <summary>
        /// dateOfBirth uses the default DateTime text, which follows the current culture.
        /// </summary>
        public Task<LoadSingleResult<bool>> Cheetah_RegisterUser(TalteNorUser user, DateTime dateOfBirth, int storeId, string deviceInfo, string appVersion, bool isApple)
        {
            var url = $"talteNor/Cheetah/RegisterUserNew?dateOfBirth={dateOfBirth}&storeId={storeId}&deviceInfo={deviceInfo}&appVersion={appVersion}&isApple={isApple}";
            return this.PostSingleResult<bool, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<bool>> Cheetah_DeleteUser(TalteNorUser user)
        {
            // No query at all: the user object in the body is the whole request, and the answer is
            // a bool.
            var url = $"talteNor/Cheetah/DeleteUser";
            return this.PostSingleResult<bool, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<string>> Cheetah_GetLoyaltyCard(TalteNorUser user)
        {
            var url = $"talteNor/Cheetah/GetLoyaltyCard";
            // Result is the body read as a JSON string, so the server's answer has to be quoted
            // text.
            return this.PostSingleResult<string, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<Offers>> Cheetah_GetOffers(TalteNorUser user, string placement)
        {
            // placement is appended with string concatenation; a null placement adds nothing,
            // leaving placement= with an empty value.
            var url = $"talteNor/Cheetah/GetOffers?placement=" + placement;
            return this.PostSingleResult<Offers, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<OfferDetail>> Cheetah_GetOffer(int offerID, bool isMobileDetail)
        {
            // isMobileDetail goes as True or False; GetResult builds the query from the dictionary
            // and trims the final '&'.
            var parameters = new Dictionary<string, string> { { "offerID", offerID.ToString() }, { "isMobileDetail", isMobileDetail.ToString() } };
            var url = $"talteNor/Cheetah/GetOffer";
            return this.GetResult<OfferDetail>(url, parameters);
        }

        public Task<LoadSingleResult<CreateOfferResponse>> Cheetah_CreateOfferResponse(TalteNorUser user, int offerID)
        {
            var url = $"talteNor/Cheetah/CreateOfferResponse?offerID={offerID}";
            // offerID is an int written into the query, the user goes in the body, and the
            // server's answer comes back as one CreateOfferResponse.
            return this.PostSingleResult<CreateOfferResponse, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<CheetahNotificationResponse>> Cheetah_RegisterDevice(string deviceId, string deviceToken)
        {
            var parameters = new Dictionary<string, string> { { "deviceId", deviceId }, { "deviceToken", deviceToken } };
            // Both values go in the query of a GET; no user body is sent with this call.
            var url = $"talteNor/Cheetah/RegisterDevice";
            return this.GetResult<CheetahNotificationResponse>(url, parameters);
        }

        public Task<LoadSingleResult<MetricsData>> Cheetah_GetLoyaltyMetrics(TalteNorUser user)
        {
            var url = $"talteNor/Cheetah/GetLoyaltyMetrics";
            // The metrics come back as a single MetricsData object for the user posted in the
            // body.
            return this.PostSingleResult<MetricsData, TalteNorUser>(url, user);
        }

        public Task<LoadResult<Challenge>> Cheetah_GetLoyaltyChallenges(TalteNorUser user)
        {
            var url = $"talteNor/Cheetah/GetLoyaltyChallenges";
            // Uses the list-returning Post, so Results holds the challenges; the three calls that
            // follow use the same pattern with their own element types.
            return this.Post<Challenge, TalteNorUser>(url, user);
        }

        public Task<LoadResult<ChallengeCategory>> Cheetah_GetLoyaltyChallengeCategories(TalteNorUser user)
        {
            var url = $"talteNor/Cheetah/GetLoyaltyChallengeCategories";
            return this.Post<ChallengeCategory, TalteNorUser>(url, user);
        }

        public Task<LoadResult<ChallengeResponse>> Cheetah_GetLoyaltyChallengeResponses(TalteNorUser user)
        {
            var url = $"talteNor/Cheetah/GetLoyaltyChallengeResponses";
            return this.Post<ChallengeResponse, TalteNorUser>(url, user);
        }

        public Task<LoadResult<OfferResponse>> Cheetah_GetOfferResponses(TalteNorUser user)
        {
            var url = $"talteNor/Cheetah/GetOfferResponses";
            return this.Post<OfferResponse, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<bool>> Cheetah_CancelOfferResponse(TalteNorUser user, string responseID)
        {
            // The '?' is part of the literal path, so responseID starts the query and is appended
            // as given.
            var url = "talteNor/Cheetah/CancelOfferResponse?responseID=" + responseID;
            return this.PostSingleResult<bool, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<MemberProfile>> Cheetah_GetMemberProfile(TalteNorUser user)
        {
            var url = "talteNor/Cheetah/GetMemberProfile";
            return this.PostSingleResult<MemberProfile, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<bool>> Cheetah_ClearNotifications(bool isApple)
        {
            // isApple interpolates as True or False. No dictionary is passed, so GetResult appends
            // nothing and the trim finds no '&' to remove.
            var url = $"talteNor/Cheetah/ClearNotificationsNew?isApple={isApple}";
            return this.GetResult<bool>(url);
        }

        public Task<LoadSingleResult<bool>> Cheetah_UpdateUserProfile(TalteNorUser user)
        {
            var url = "talteNor/Cheetah/UpdateUserProfile";
            return this.PostSingleResult<bool, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<bool>> Cheetah_NotificationTracking(TalteNorUser user, string notificationId, NotificationAction action)
        {
            // Any action other than Clicked is reported as delivered.
            string actionName = action == NotificationAction.Clicked ? "clicked" : "delivered";
            // Example: notificationId n1 with Clicked gives
            // NotificationTracking?notificationId=n1&action=clicked, and the user travels in the
            // body of the POST.
            var url = "talteNor/Cheetah/NotificationTracking?notificationId=" + notificationId + "&action=" + actionName;

            return this.PostSingleResult<bool, TalteNorUser>(url, user);
        }
    }
}
