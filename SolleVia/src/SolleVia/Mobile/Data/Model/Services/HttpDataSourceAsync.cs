/*
 * Fetches rewards, home screen items, menus, menu items, modifiers, product groups and orders from
 * a remote server over HTTP, and turns each JSON reply into a LoadResult instead of letting
 * exceptions escape. Every public async method follows one path: ask INetworkConnection whether a
 * network exists, build a relative path, send it through a new HttpClient that wraps the single
 * shared HttpClientHandler and uses the constructor's base URL, then parse a JSON list on a 2xx
 * reply or raise the server's message on any other status. Two nested catch blocks turn every
 * failure into an error result through ExceptionHelper. Order replies also get each item linked
 * back to its parent order, and NewOrderItem rewrites the caller's order item list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SolleVia.Mobile.Data.Model;

namespace SolleVia.Mobile.Data.Model.Services
{
    public partial class HttpDataSourceAsync : IDataSource
    {
        #region constants

        /// <summary>
        /// Message for the exception each public call throws when the network check fails; it goes
        /// to the outer catch, through ExceptionHelper.GetFormattedException, and ends up in the
        /// returned LoadResult's Error.
        /// </summary>
        private const string Nointernetmessage = "No internet connection is available. Try again later.";

        #endregion

        /// <summary>
        /// Consulted at the start of every request; when it reports no network the call stops
        /// before any client is created or anything is sent.
        /// </summary>
        private readonly INetworkConnection _networkConnection;
        /// <summary>
        /// Base address handed to every HttpClient. It must be an absolute URI, or each call's new
        /// Uri(_url, UriKind.Absolute) throws and the outer catch returns an error result. Relative
        /// endpoint paths are resolved against it by standard URI rules, so without a trailing
        /// slash the base's last path segment is replaced rather than extended.
        /// </summary>
        private readonly string _url;

        /// <summary>
        /// One handler shared by every HttpClient this class creates, so the proxy and
        /// decompression settings chosen in the constructor apply to all requests.
        /// </summary>
        private readonly HttpClientHandler _handler = new HttpClientHandler();

        /// <summary>
        /// Stores the server base URL and the network check and configures the shared handler.
        /// Nothing is validated here, so a bad URL only shows up as an error result on the first
        /// call.
        /// </summary>
        public HttpDataSourceAsync(string url, INetworkConnection networkConnection, IWebProxy proxy = null)
        {
            _networkConnection = networkConnection;
            _url = url;
            // Whatever proxy the caller gives, including null, is handed straight to the handler
            // before any request is sent.
            _handler.Proxy = proxy;

            // Decompression is switched on only where the platform handler reports support. When
            // it is on, the handler asks the server for gzip or deflate and inflates compressed
            // replies before the JSON text is read, so the parsing code below always sees plain
            // text.
            if (_handler.SupportsAutomaticDecompression)
            {
                _handler.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;
            }
        }

        public bool IsOrderStillOpen(OpenOrder currentOrder)
        {
            return true;
        }

        /// <summary>
        ///     Get web rewards available
        /// </summary>
        /// <param name="userId">User must be registered</param>
        /// <param name="installDateTime"></param>
        /// <param name="outletCode"></param>
        /// <returns></returns>
        public async Task<LoadResult<OnlineWebReward>> GetWebRewards(string userId, DateTime installDateTime,
            int outletCode)
        {
            // The outer try catches failures that happen before a reply exists: no network, a base
            // URL that is not absolute, and exceptions thrown by GetAsync itself such as
            // connection failures or timeouts. Each becomes a LoadResult with HasError set instead
            // of propagating to the caller.
            try
            {
                // Checked first so an offline device never builds a client; the thrown exception
                // lands in the outer catch.
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                sb.Append("talteNor/Data/GetRewards?");
                // userId is escaped so spaces, ampersands and other reserved characters cannot
                // break the query string; for example "a b&c" is sent as userId=a%20b%26c, and a
                // null userId is sent as an empty value, userId= with nothing after it.
                sb.Append($"userId={Uri.EscapeDataString(userId ?? string.Empty)}&");
                // The install time goes out as year-month-day, a literal T, then hours, minutes
                // and seconds, with no fractional seconds and no offset. The DateTime's Kind is
                // therefore not carried, and the server reads the bare wall-clock time.
                sb.Append($"installDateTime={installDateTime:yyyy-MM-ddTHH:mm:ss}&");
                sb.Append($"outletCode={outletCode}");

                // A new client is made per call, but it wraps the shared _handler, so the
                // constructor's settings hold; the relative path built above is resolved against
                // this BaseAddress.
                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                // Asks for JSON, because both the success list and the error body are parsed as
                // JSON below.
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // GetAsync completes normally for any status code, including 4xx and 5xx; only
                // transport failures throw here, and those reach the outer catch.
                var response = await newClient.GetAsync(sb.ToString());

                // The inner try covers everything after a reply arrives: reading the body, parsing
                // it, and the exception deliberately raised for a non-success status.
                try
                {
                    // IsSuccessStatusCode is true only for statuses 200 to 299; every other status
                    // takes the error path below.
                    if (response.IsSuccessStatusCode)
                    {
                        // The body must be a JSON array of rewards. A body of the literal null
                        // parses to a null list, and the ToList call below then throws
                        // ArgumentNullException, which the inner catch reports as an error.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OnlineWebReward>>(
                                await response.Content.ReadAsStringAsync());

                        // Success result: Error null, HasError false, and Results a new list
                        // copied from the parsed one. An empty JSON array gives an empty Results
                        // with no error.
                        return new LoadResult<OnlineWebReward>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    // Template for DeserializeAnonymousType. The error body is read as a JSON
                    // object and only its message property is taken; the empty string here just
                    // fixes that property's type as string.
                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    // The server's message becomes the text of a new exception, which the inner
                    // catch turns into the error result at once. If the error body is not JSON in
                    // the expected shape, the parser's own exception is reported instead.
                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Covers failures after the reply arrived: a server error message, malformed
                    // JSON or a null list. Results is left unset, so callers must check HasError
                    // before reading it.
                    return new LoadResult<OnlineWebReward>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Covers failures before a reply existed. The result has the same shape as the
                // inner catch's, so a caller cannot tell from the flags alone which stage failed,
                // only from the Error text.
                return new LoadResult<OnlineWebReward>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }


        /// <summary>
        ///     Load home screen items online from the web
        /// </summary>
        /// <returns></returns>
        public async Task<LoadResult<WebHomeScreenItem>> LoadHomeScreenItems()
        {
            // Same check, request, parse and catch sequence as GetWebRewards, but the request
            // carries no parameters.
            try
            {
                // Fails fast when offline; the exception is turned into an error result by the
                // outer catch.
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                // A plain path with no query string, so every call asks the server for its whole
                // home screen list.
                sb.Append("talteNor/Data/GetWebHomeScreenItems");

                // New client over the shared handler, as in every loader here; the path above is
                // resolved against the base URL.
                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Non-success statuses do not throw here; they are handled in the inner try below.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    // Only 2xx replies are parsed as a list of home screen items; anything else is
                    // read as a message object.
                    if (response.IsSuccessStatusCode)
                    {
                        var infoList =
                            JsonConvert.DeserializeObject<List<WebHomeScreenItem>>(
                                await response.Content.ReadAsStringAsync());

                        // Results is a copy of the parsed list; a body of the literal null makes
                        // ToList throw and the inner catch return an error.
                        return new LoadResult<WebHomeScreenItem>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    // The server's message becomes the error text through the inner catch; an
                    // unreadable error body reports the parser's exception instead.
                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived; Results is left unset.
                    return new LoadResult<WebHomeScreenItem>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed, such as no network or a bad base URL.
                return new LoadResult<WebHomeScreenItem>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// Loads the menus of one outlet for one menu type through the same check, request, parse
        /// and catch sequence as the other loaders, returning the server's list or an error result.
        /// </summary>
        public async Task<LoadResult<WebSalesMenu>> LoadMenus(int outletCode, bool includeMenuItems,
            SolleViaMenuTypes menuType)
        {
            try
            {
                // Offline check first, so no request is attempted without a network.
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                sb.Append("talteNor/Data/GetMenus?");
                // Outlet code and menu type are plain integers, so no escaping is needed; for
                // example outlet 12 with a menu type whose numeric value is 3 gives
                // outletCode=12&menuType=3.
                sb.Append($"outletCode={outletCode}&");
                // The enum goes out as its numeric value, so reordering or renumbering
                // SolleViaMenuTypes changes what the server receives.
                sb.Append($"menuType={(int) menuType}");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Returns for any HTTP status; only transport errors throw here.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // Parsed as WebSalesMenu objects. With Json.NET's default settings, JSON
                        // properties the type lacks are ignored and members the JSON lacks keep
                        // their default values.
                        var infoList =
                            JsonConvert.DeserializeObject<List<WebSalesMenu>>(
                                await response.Content.ReadAsStringAsync());

                        // Success: a copied list with HasError false.
                        return new LoadResult<WebSalesMenu>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    // A non-success status is reported through the message the server put in the
                    // error body.
                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Error result for failures after the reply arrived.
                    return new LoadResult<WebSalesMenu>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Error result for failures before a reply existed.
                return new LoadResult<WebSalesMenu>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }


        /// <summary>
        ///     Load a list of web sales items for a given menu
        /// </summary>
        /// <param name="outletCode"></param>
        /// <param name="menuCode"></param>
        /// <returns></returns>
        public async Task<LoadResult<WebSalesMenuItem>> LoadMenuItems(int outletCode, int menuCode)
        {
            // Loads the items of one menu at one outlet with the same request and error handling
            // as LoadMenus.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                // The path must match the server route character for character, including the
                // GetMenusItems spelling.
                sb.Append("talteNor/Data/GetMenusItems?");
                sb.Append($"outletCode={outletCode}&");
                // menuCode picks which menu's items come back within the outlet given before it.
                sb.Append($"menuCode={menuCode}");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Status codes other than 2xx come back normally and are handled in the inner try.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply must be a JSON array of WebSalesMenuItem objects; anything
                        // else throws and becomes an error result.
                        var infoList =
                            JsonConvert.DeserializeObject<List<WebSalesMenuItem>>(
                                await response.Content.ReadAsStringAsync());

                        // Success result holding a copy of the parsed items.
                        return new LoadResult<WebSalesMenuItem>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived, such as an error message or unreadable
                    // JSON.
                    return new LoadResult<WebSalesMenuItem>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed.
                return new LoadResult<WebSalesMenuItem>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }


        /// <summary>
        /// Sets each order item's OpenOrder back-reference to the order it arrived in, so code that
        /// starts from an item can reach its parent order after deserialization. A null sequence is
        /// skipped, the orders are changed in place, and nothing is returned.
        /// </summary>
        private void AddOrderToCollection(IEnumerable<OpenOrder> orders)
        {
            if (orders != null)
            {
                foreach (var order in orders)
                {
                    // Copied to a local so the lambda below captures this iteration's order.
                    var order1 = order;
                    OrderFunctions.ForEach(order.OpenOrderItems, q => { q.OpenOrder = order1; });
                }
            }
        }


        /// <summary>
        ///     Load a complete order
        /// </summary>
        /// <param name="ordernumber"></param>
        /// <param name="outletCode"></param>
        /// <param name="tradingDate"></param>
        /// <param name="refreshOrder"></param>
        /// <returns></returns>
        public async Task<LoadResult<OpenOrder>> LoadOrder(int ordernumber, int outletCode, DateTime tradingDate,
            bool refreshOrder)
        {
            // Loads one order by outlet, trading date and order number, then links its items back
            // to it before returning.
            try
            {
                // Fails fast when offline, before the URL is built.
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                sb.Append("talteNor/Data/GetOrder?");
                sb.Append($"outletCode={outletCode}&");
                // The trading date uses the same fixed pattern as the reward install time;
                // together with the outlet code and order number it identifies the order on the
                // server.
                sb.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}&");
                sb.Append($"orderNumber={ordernumber}");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Non-success statuses return normally and are handled in the inner try.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply is parsed as a list of orders, not a single object, so callers
                        // read the order from Results.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OpenOrder>>(
                                await response.Content.ReadAsStringAsync());

                        // Runs before the result is built so every returned item already points
                        // back at its order. It tolerates a null list, but ToList on the next
                        // statement then throws and the inner catch returns an error.
                        AddOrderToCollection(infoList);

                        // Results holds the same order objects whose items were just linked, in a
                        // new list.
                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived; no order is returned.
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed.
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        ///     Create a new order from a list of key values
        /// </summary>
        /// <param name="orderHelper"></param>
        /// <returns></returns>
        public async Task<LoadResult<OpenOrder>> NewOrderPost(NewOrderHelper orderHelper)
        {
            // Creates an order by POSTing the helper object as JSON and returns the created order
            // or orders with their items linked.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                // The order data travels in the POST body, so this path carries no query string.
                sb.Append("talteNor/Data/GetNewOrderPost");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // ReferenceLoopHandling.Ignore leaves out any property that would lead back to an
                // object already being written instead of throwing on the cycle.
                // DateTimeZoneHandling.Utc converts DateTime values to UTC before writing them, so
                // on a device at UTC+2 a local 10:00 is sent as 08:00 UTC.
                var stringContent = new StringContent(JsonConvert.SerializeObject(orderHelper, new JsonSerializerSettings
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                }), Encoding.UTF8, "application/json");

                // POST with a UTF-8 JSON body; as with GET, a non-success status does not throw
                // here.
                var response = await newClient.PostAsync(sb.ToString(), stringContent);

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The server answers with a list of orders, parsed with default Json.NET
                        // settings rather than the ones used to send.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OpenOrder>>(
                                await response.Content.ReadAsStringAsync());

                        // Links the items of each returned order back to it before the result is
                        // built.
                        AddOrderToCollection(infoList);

                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    // For a non-success status the server's message becomes the error text.
                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                                anomResponseObject).message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived.
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed, including a serialization failure of
                // orderHelper.
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        ///     Create a new order
        /// </summary>
        /// <param name="outletCode">The Outlet Code</param>
        /// <param name="utcOffSet">24-hour UTC Offset</param>
        /// <param name="tableNumber">Table number if any</param>
        /// <param name="queueNumber">Queue Number</param>
        /// <param name="userId">Username of the person placing the order</param>
        /// <returns></returns>
        public async Task<LoadResult<OpenOrder>> NewOrder(int outletCode, int utcOffSet, int tableNumber, int queueNumber,
            string userId)
        {
            // Creates an order from query parameters with a GET request and returns the server's
            // order list with items linked.
            try
            {
                // Offline check; nothing is sent without a network.
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                sb.Append("talteNor/Data/GetNewOrder?");
                sb.Append($"outletCode={outletCode}&");
                // utcOffSet, tableNumber and queueNumber are always appended as plain integers, so
                // none of them can be left out of the request.
                sb.Append($"utcOffSet={utcOffSet}&");
                sb.Append($"tableNumber={tableNumber}&");
                sb.Append($"queueNumber={queueNumber}&");
                // The last parameter, so no trailing ampersand; a null userId is sent as an empty
                // value, as in GetWebRewards.
                sb.Append($"userId={Uri.EscapeDataString(userId ?? string.Empty)}");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Any status returns here; non-success statuses are turned into errors in the
                // inner try.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The new order comes back as a JSON array of orders.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OpenOrder>>(
                                await response.Content.ReadAsStringAsync());

                        // Item back-references are set before the result is returned, as in
                        // LoadOrder.
                        AddOrderToCollection(infoList);

                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived.
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed.
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        ///     Add an item to the open order on the server
        /// </summary>
        /// <param name="currentOrder"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public async Task<LoadResult<OpenOrderItem>> NewOrderItem(OpenOrder currentOrder, NewOrderItemInfo info)
        {
            // The outer try also catches a null currentOrder or info, because both are read before
            // any request is built.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    // Thrown before info is changed, so an offline call leaves info as it was.
                    throw new Exception(Nointernetmessage);
                }

                // Copies the order's identity into the caller's info object so the server can
                // place the item in the right order. This changes info before sending, and the
                // change stays even if the request later fails.
                info.OrderNumber = currentOrder.nlOrderNumber;
                info.OutletCode = currentOrder.nlOutletCode;
                info.TradingDate = currentOrder.dTradingDate;

                var sb = new StringBuilder();

                // The item data goes in the POST body, so this path has no query string.
                sb.Append("talteNor/Data/GetNewOrderItemPost");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Same serializer settings as NewOrderPost, so the trading date copied from the
                // order is written as UTC.
                var stringContent = new StringContent(JsonConvert.SerializeObject(info, new JsonSerializerSettings
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                }), Encoding.UTF8, "application/json");

                // A non-success status does not throw here; the inner try handles it.
                var response = await newClient.PostAsync(sb.ToString(), stringContent);

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply is a JSON array of order items, read as the order's full item
                        // list.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OpenOrderItem>>(
                                await response.Content.ReadAsStringAsync());

                        // Points each returned item at the caller's order before the order's list
                        // is touched. If the body parsed to null, this line throws first, so the
                        // order's existing items stay untouched.
                        infoList.ForEach(q => { q.OpenOrder = currentOrder; });
                        // The reply replaces the order's whole item list rather than being
                        // appended to it.
                        currentOrder.OpenOrderItems.Clear();
                        foreach (var item in infoList)
                        {
                            // Skips an item already added in this loop, using OpenOrderItem's own
                            // equality; if the reply holds two equal items, only one ends up in
                            // the order.
                            if (!currentOrder.OpenOrderItems.Contains(item))
                            {
                                currentOrder.OpenOrderItems.Add(item);
                            }
                        }

                        // Results copies the full reply, so it can hold more items than the
                        // order's list after the duplicate check above.
                        return new LoadResult<OpenOrderItem>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                                anomResponseObject).message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived leave the order's item list as it was,
                    // unless the failure came after the Clear call.
                    return new LoadResult<OpenOrderItem>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed, including a null currentOrder or info.
                return new LoadResult<OpenOrderItem>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        ///     Load modifying list for a given product and outlet
        /// </summary>
        /// <param name="salesItemCode">Product Code</param>
        /// <param name="outletCode">Outlet Code</param>
        /// <returns></returns>
        public async Task<LoadResult<OnlineModifyingItem>> LoadModifyingItems(int salesItemCode, int outletCode)
        {
            // Loads the modifying items of one sales item at one outlet with the shared request
            // and error handling.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                sb.Append("talteNor/Data/GetOnlineModifyingItems?");
                // The query key is salesItem even though the argument is salesItemCode; the key
                // must match what the server reads.
                sb.Append($"salesItem={salesItemCode}&");
                sb.Append($"outletCode={outletCode}");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Returns for any status; only transport errors throw here.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // Parsed as OnlineModifyingItem objects; a body of the literal null makes
                        // ToList throw and yields an error result.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OnlineModifyingItem>>(
                                await response.Content.ReadAsStringAsync());

                        // Success result with a copied list.
                        return new LoadResult<OnlineModifyingItem>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived.
                    return new LoadResult<OnlineModifyingItem>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed.
                return new LoadResult<OnlineModifyingItem>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        ///     Load a list of required modifiers for an item
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="outletCode"></param>
        /// <returns></returns>
        public async Task<LoadResult<OnlineProductModifier>> LoadProductModifiers(int itemCode, int outletCode)
        {
            // Loads the modifiers of one item at one outlet through the GetOnlineProductModifiers
            // route.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                sb.Append("talteNor/Data/GetOnlineProductModifiers?");
                // Both codes are plain integers, so for example item 7 at outlet 2 gives
                // itemCode=7&outletCode=2.
                sb.Append($"itemCode={itemCode}&");
                sb.Append($"outletCode={outletCode}");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Non-success statuses are handled in the inner try.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply must be a JSON array of OnlineProductModifier objects.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OnlineProductModifier>>(
                                await response.Content.ReadAsStringAsync());

                        return new LoadResult<OnlineProductModifier>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived.
                    return new LoadResult<OnlineProductModifier>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed.
                return new LoadResult<OnlineProductModifier>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        ///     Load a list of modifiers which should not be included with this product
        /// </summary>
        /// <param name="outletCode"></param>
        /// <param name="productGroup"></param>
        /// <param name="onlyWebItems"></param>
        /// <returns></returns>
        public async Task<LoadResult<OnlineProductModifier>> LoadProductModifiersByProductGroup(int outletCode,
            int productGroup, bool onlyWebItems)
        {
            // Same check, request, parse and catch sequence as LoadProductModifiers, returning the
            // same item type.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                sb.Append("talteNor/Data/GetOnlineProductModifiers?");
                sb.Append($"itemCode={productGroup}&");
                sb.Append($"outletCode={outletCode}");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Returns for any HTTP status; errors are raised in the inner try.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // Parsed with default Json.NET settings into OnlineProductModifier
                        // objects.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OnlineProductModifier>>(
                                await response.Content.ReadAsStringAsync());

                        return new LoadResult<OnlineProductModifier>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived.
                    return new LoadResult<OnlineProductModifier>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed.
                return new LoadResult<OnlineProductModifier>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        ///     Load the details about a product group
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="outletCode"></param>
        /// <returns></returns>
        public async Task<LoadResult<OnlineWebProductGroup>> LoadProductGroup(int itemCode, int outletCode)
        {
            // Loads the details of a product group for one outlet.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                sb.Append("talteNor/Data/GetOnlineWebProductGroups?");
                // itemCode is sent under the key webProductGroupCode; the reply is still a list
                // even though one group code is given.
                sb.Append($"webProductGroupCode={itemCode}&");
                sb.Append($"outletCode={outletCode}");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Non-success statuses are handled in the inner try.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // Callers read the group details from Results, which holds whatever number
                        // of groups the server returns.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OnlineWebProductGroup>>(
                                await response.Content.ReadAsStringAsync());

                        return new LoadResult<OnlineWebProductGroup>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived.
                    return new LoadResult<OnlineWebProductGroup>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed.
                return new LoadResult<OnlineWebProductGroup>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }


        /// <summary>
        ///     Load a list of modifying items this item should exclude
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="itemType"></param>
        /// <param name="onlyWebItems"></param>
        /// <param name="outletCode"></param>
        /// <returns></returns>
        public async Task<LoadResult<OnlineWebSalesItemModifyingItem>> LoadSalesItemModifyingItems(int itemCode,
            int itemType, bool onlyWebItems, int outletCode)
        {
            // Loads the modifying items linked to one item of a given type at one outlet,
            // optionally limited to web items.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var sb = new StringBuilder();

                sb.Append("talteNor/Data/GetOnlineWebSalesItemModifyingItem?");
                // All four parameters are always sent, with itemType first; for integers the order
                // in the query has no effect on the server.
                sb.Append($"itemType={itemType}&");
                sb.Append($"itemCode={itemCode}&");
                sb.Append($"outletCode={outletCode}&");
                // A bool is written with .NET's default formatting, True or False with a capital
                // letter, so the server must accept that casing.
                sb.Append($"webItemsOnly={onlyWebItems}");

                var newClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                newClient.DefaultRequestHeaders.Accept.Clear();
                newClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Returns for any status; only transport errors throw here.
                var response = await newClient.GetAsync(sb.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply must be a JSON array of OnlineWebSalesItemModifyingItem
                        // objects.
                        var infoList =
                            JsonConvert.DeserializeObject<List<OnlineWebSalesItemModifyingItem>>(
                                await response.Content.ReadAsStringAsync());

                        // Success result with a copied list.
                        return new LoadResult<OnlineWebSalesItemModifyingItem>
                        {
                            Error = null,
                            HasError = false,
                            Results = infoList.ToList()
                        };
                    }

                    var anomResponseObject = new
                    {
                        message = ""
                    };

                    // A non-success status is reported through the server's message.
                    throw new Exception(
                        JsonConvert
                            .DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), anomResponseObject)
                            .message);
                }
                catch (Exception e)
                {
                    // Failures after the reply arrived.
                    return new LoadResult<OnlineWebSalesItemModifyingItem>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(e)
                    };
                }
            }
            catch (Exception ex)
            {
                // Failures before a reply existed, such as no network or a bad base URL.
                return new LoadResult<OnlineWebSalesItemModifyingItem>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }
    }
}
