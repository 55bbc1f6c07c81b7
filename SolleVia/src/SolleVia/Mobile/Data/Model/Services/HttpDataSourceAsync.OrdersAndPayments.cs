/*
 * Fetches and updates order, outlet, receipt, reward, store-hours and payment data from a web
 * server over HTTP GET. Each reply, or each failure, is turned into a result object rather than an
 * exception reaching the caller. Every method follows the same path: it checks the device network
 * through _networkConnection, builds a relative path with query parameters, and sends it through a
 * new HttpClient built on the class's shared _handler and _url. It then deserializes the JSON body
 * with Newtonsoft.Json. A non-success status becomes an exception carrying the server's message
 * field, and that exception, like any transport failure, is caught and folded into the return
 * value. Methods that receive OpenOrder lists also pass them to AddOrderToCollection before
 * returning them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Globalization;
using System.Threading.Tasks;

namespace SolleVia.Mobile.Data.Model.Services
{
    public partial class HttpDataSourceAsync : IDataSource
    {
        /// <summary>
        /// Asks the server for the base sales item groups of one item code. On success the
        /// LoadResult has HasError false and the deserialized list. On any failure, from a missing
        /// network to a malformed reply, HasError is true, Error holds
        /// ExceptionHelper.GetFormattedException output, and Results is not assigned, so callers
        /// must check HasError first.
        /// </summary>
        public async Task<LoadResult<OnlineBaseSalesItemGroup>> LoadBaseItemGroup(int itemCode)
        {
            // The outer try covers the network check, the client setup and the send. An offline
            // device, an unusable _url and a failed request all end in the outer catch, while
            // problems with the reply itself are handled by the inner try.
            try
            {
                // Checking first means no request is attempted while offline. The
                // Nointernetmessage text thrown here becomes the Error of the returned result
                // through the outer catch.
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                // Assigned only by GetAsync below; both the success branch and the error branch
                // read its body.
                HttpResponseMessage response;

                // The path is relative and resolves against the client's BaseAddress. For itemCode
                // 42 it becomes talteNor/Data/GetOnlineBaseSalesItemGroups?itemCode=42. Integer
                // values need no escaping, since they hold only digits and a possible minus sign.
                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetOnlineBaseSalesItemGroups?");
                relativePath.Append($"itemCode={itemCode}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                // Clearing before adding leaves exactly one Accept value on this client,
                // application/json, so the server is asked for JSON only.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // GetAsync throws only for transport problems such as an unreachable host, a
                // refused connection or a timeout. An HTTP error status comes back as an ordinary
                // response and is handled in the inner try.
                response = await client.GetAsync(relativePath.ToString());

                // The inner try covers reading and parsing the body, including the error branch. A
                // malformed success body, a malformed error body and the server's own error
                // message all become an error result in the catch below.
                try
                {
                    // IsSuccessStatusCode is true for status codes 200 through 299; redirects and
                    // errors go to the error branch.
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array of item groups. An empty array gives an
                        // empty Results list with HasError false. A body of JSON null yields null,
                        // and the ToList call below then throws, so the caller gets an error
                        // result instead.
                        var itemList = JsonConvert.DeserializeObject<List<OnlineBaseSalesItemGroup>>(content);

                        // ToList creates a new list from the deserialized one, so the caller owns
                        // the list it receives.
                        return new LoadResult<OnlineBaseSalesItemGroup>
                        {
                            Error = null,
                            HasError = false,
                            Results = itemList.ToList(),
                        };
                    }

                    // For a non-success status the body is read as an object with a message field,
                    // and that text becomes the exception message. If the body is not JSON, this
                    // parse throws first; either way the exception lands in the catch below.
                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);
                }
                catch (Exception ex)
                {
                    // Failures from parsing the reply or reported by the server are formatted the
                    // same way as the connection failures handled by the outer catch, so callers
                    // see a single error shape.
                    return new LoadResult<OnlineBaseSalesItemGroup>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }
            }
            catch (Exception exc)
            {
                // Reached only for failures before a response exists: no network, an invalid base
                // address or a failed send.
                return new LoadResult<OnlineBaseSalesItemGroup>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }

        /// <summary>
        /// Fetches the totals of one order, identified by outlet, order number and trading date, as
        /// a list of OpenOrder. The received orders are passed to AddOrderToCollection. Results and
        /// errors follow the same LoadResult pattern as LoadBaseItemGroup.
        /// </summary>
        public async Task<LoadResult<OpenOrder>> TotalOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetTotalOrder?");
                // Each parameter but the last ends with an ampersand, giving
                // outletCode=3&orderNumber=15&tradingDate=... for outlet 3 and order 15.
                relativePath.Append($"outletCode={outletCode}&");
                relativePath.Append($"orderNumber={orderNumber}&");
                // InvariantCulture keeps the colons in the pattern as colons whatever culture the
                // device uses, because ':' in a custom format stands for the culture's time
                // separator. The pattern gives second precision with a literal T, no fractional
                // seconds and no time zone or offset.
                relativePath.Append($"tradingDate={tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array of orders, even though one order is asked
                        // for; the whole list is returned.
                        var openOrder = JsonConvert.DeserializeObject<List<OpenOrder>>(content);

                        // This runs before the result is built. If it throws, the inner catch
                        // returns HasError true even though the server replied with success. A
                        // null list from a JSON null body reaches this call before the ToList
                        // below.
                        AddOrderToCollection(openOrder);

                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = openOrder.ToList(),
                        };
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }

        /// <summary>
        /// Sends an order's number, outlet and trading date, a selected time and a user id to
        /// GetDeleteCoupon. It returns the orders the server sends back, after passing them to
        /// AddOrderToCollection. The order argument must not be null: reading nlOrderNumber would
        /// throw, and the outer catch would turn that into an error result.
        /// </summary>
        public async Task<LoadResult<OpenOrder>> DeleteCoupons(OpenOrder order, DateTime selectedDateTime, string userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetDeleteCoupon?");
                relativePath.Append($"orderNumber={order.nlOrderNumber}&");
                relativePath.Append($"outletCode={order.nlOutletCode}&");
                // The trading date and the selected time use the same second-precision pattern
                // with a literal T as the other date parameters in this class.
                relativePath.Append($"tradingDate={order.dTradingDate:yyyy-MM-ddTHH:mm:ss}&");
                relativePath.Append($"selectedDateTime={selectedDateTime:yyyy-MM-ddTHH:mm:ss}&");
                // userId is put into the query exactly as given. The same holds for every other
                // string parameter in this class except paymentMethod and device.
                relativePath.Append($"userId={userId}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The reply is a JSON array of orders, handled like the one in TotalOrder.
                        var oderList = JsonConvert.DeserializeObject<List<OpenOrder>>(content);

                        // As in TotalOrder, an exception from AddOrderToCollection turns a
                        // successful reply into an error result.
                        AddOrderToCollection(oderList);

                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = oderList.ToList(),
                        };
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }

        /// <summary>
        /// Loads the details of one outlet as a list of Outlet items. The results are not passed to
        /// AddOrderToCollection.
        /// </summary>
        public async Task<LoadResult<Outlet>> LoadOutlets(int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetOutlets?");
                // The code does not check outletCode, so zero or negative values are sent as they
                // are and the server decides what they mean.
                relativePath.Append($"outletCode={outletCode}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // An empty array gives an empty Results list with HasError false, so a
                        // caller looking for one outlet must also check the count.
                        var osdetails = JsonConvert.DeserializeObject<List<Outlet>>(content);
                        return new LoadResult<Outlet>
                        {
                            Error = null,
                            HasError = false,
                            Results = osdetails.ToList(),
                        };
                    }

                    // Same error handling as LoadBaseItemGroup: the server's message field, or a
                    // parse failure, ends in the inner catch.
                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);

                }
                catch (Exception ex)
                {
                    return new LoadResult<Outlet>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }

            }

            catch (Exception exc)
            {
                return new LoadResult<Outlet>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }

        }


        /// <summary>
        /// Fetches receipt and payment information for one order from GetReceiptAndPayment and
        /// returns it as ReceiptInfo items.
        /// </summary>
        public async Task<LoadResult<ReceiptInfo>> GetReceipt(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetReceiptAndPayment?");
                relativePath.Append($"outletCode={outletCode}&");
                relativePath.Append($"orderNumber={orderNumber}&");
                // The trading date is the last parameter, so it carries no trailing ampersand.
                relativePath.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array; receipts and payments both arrive in this
                        // one list of ReceiptInfo.
                        var receipts = JsonConvert.DeserializeObject<List<ReceiptInfo>>(content);
                        return new LoadResult<ReceiptInfo>
                        {
                            Error = null,
                            HasError = false,
                            Results = receipts.ToList(),
                        };
                    }

                    // A non-success reply is handled the same way as in the other loaders.
                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);

                }
                catch (Exception ex)
                {
                    return new LoadResult<ReceiptInfo>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }

            }

            catch (Exception exc)
            {
                return new LoadResult<ReceiptInfo>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }

        }

        /// <summary>
        /// Fetches a user's previous order at one outlet for a trading date. The received orders
        /// are passed to AddOrderToCollection before they are returned.
        /// </summary>
        public async Task<LoadResult<OpenOrder>> LoadPreviousOrder(Guid userId, int outletCode, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetPreviousOrder?");
                relativePath.Append($"outletCode={outletCode}&");
                relativePath.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}&");
                // Here userId is a Guid, written in its default form of 32 hexadecimal digits in
                // hyphen-separated groups. Those characters need no escaping in a query string.
                relativePath.Append($"userId={userId}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // JSON null here would reach AddOrderToCollection as null before ToList
                        // throws.
                        var osdetails = JsonConvert.DeserializeObject<List<OpenOrder>>(content);

                        // Called before the result is built, as in TotalOrder, so its exceptions
                        // also end in the inner catch.
                        AddOrderToCollection(osdetails);

                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = osdetails.ToList(),
                        };
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);

                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }

            }

            catch (Exception exc)
            {
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }

        /// <summary>
        /// Loads one order by outlet, trading date and order number from GetOrder and passes the
        /// received orders to AddOrderToCollection. The request carries only these three
        /// parameters.
        /// </summary>
        public async Task<LoadResult<OpenOrder>> LoadOpenOrdersWithSalesTimes(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetOrder?");
                relativePath.Append($"outletCode={outletCode}&");
                relativePath.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}&");
                // The parameter order differs from TotalOrder; query parameters are matched by
                // name, so the order does not change what the server receives.
                relativePath.Append($"orderNumber={orderNumber}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The reply is a JSON array of OpenOrder, like the one from GetTotalOrder.
                        var openOrder = JsonConvert.DeserializeObject<List<OpenOrder>>(content);

                        // Same side effect and failure path as in TotalOrder.
                        AddOrderToCollection(openOrder);

                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = openOrder.ToList(),
                        };
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }

        /// <summary>
        /// Asks which closed times apply to an outlet and sales area at a given date and time,
        /// returning them as StoreClosedTime items. An empty list comes back as a successful result
        /// with no items.
        /// </summary>
        public async Task<LoadResult<StoreClosedTime>> LoadStoreClosedTimes(int outletCode, DateTime scheduledDateTime, int salesAreaCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetStoreClosedTimes?");
                relativePath.Append($"outletCode={outletCode}&");
                // The scheduledDateTime argument goes out under the query name orderDateTime, so
                // the server sees it as orderDateTime.
                relativePath.Append($"orderDateTime={scheduledDateTime:yyyy-MM-ddTHH:mm:ss}&");
                relativePath.Append($"salesAreaCode={salesAreaCode}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array of closed times.
                        var storeClosedTimes = JsonConvert.DeserializeObject<List<StoreClosedTime>>(content);

                        return new LoadResult<StoreClosedTime>
                        {
                            Error = null,
                            HasError = false,
                            Results = storeClosedTimes.ToList(),
                        };
                    }

                    // Server errors are reported as in the other loaders.
                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);
                }
                catch (Exception ex)
                {
                    return new LoadResult<StoreClosedTime>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }

            }

            catch (Exception exc)
            {
                return new LoadResult<StoreClosedTime>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }

        /// <summary>
        /// Reports whether the server answers that the outlet is reachable. Any failure returns
        /// false, so false covers a server answer of false, no network, a non-success status and an
        /// unparsable body alike. Callers cannot tell these cases apart from the return value.
        /// </summary>
        public async Task<bool> PingStore(int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetPingStore?");
                // Only the outlet code is sent.
                relativePath.Append($"outletCode={outletCode}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a bare JSON boolean, true or false.
                        var alive = JsonConvert.DeserializeObject<bool>(content);

                        return alive;
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);

                }
                catch (Exception)
                {
                    // Any failure in reading or parsing the reply, or an error status, ends here
                    // as false.
                    return false;
                }

            }

            catch (Exception)
            {
                // No network, a bad base address or a failed send also give false.
                return false;

            }
        }

        /// <summary>
        /// Requests a token from GetToken, with no query parameters, and returns it as a string. On
        /// any failure it returns an empty string, so an empty result means no token was obtained.
        /// </summary>
        public async Task<string> GetToken()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                // No question mark is appended, because this request has no parameters.
                relativePath.Append("talteNor/Data/GetToken");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON string with its quotes; Json.NET removes the
                        // quotes and unescapes the content, so "abc" in the body gives abc.
                        var authToken = JsonConvert.DeserializeObject<string>(content);

                        return authToken;
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);

                }
                catch (Exception)
                {
                    // An empty string marks a failure of the reply or its parsing.
                    string authToken = "";
                    return authToken;
                }

            }

            catch (Exception)
            {
                // The same empty-string result covers no network and transport failures, so the
                // two catch blocks cannot be told apart.
                string authToken = "";
                return authToken;

            }
        }

        /// <summary>
        /// Asks the server to take a payment for one order, sending the payment method and device
        /// strings, and returns the server's BraintreePaymentResponse. Failures come back as a
        /// response with Status -1 and the raw exception message, not in the ExceptionHelper format
        /// the LoadResult methods use.
        /// </summary>
        public async Task<BraintreePaymentResponse> MakeApplePayPayment(int outletCode, int orderNumber, DateTime tradingDate, string paymentMethod, string device)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetApplePayPayment2?");
                relativePath.Append($"outletCode={outletCode}&");
                relativePath.Append($"orderNumber={orderNumber}&");
                relativePath.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}&");
                // paymentMethod and device are escaped before they go into the query.
                relativePath.Append($"paymentMethod={Uri.EscapeDataString(paymentMethod ?? string.Empty)}&");
                // EscapeDataString percent-encodes every character outside the unreserved set, so
                // "a b&c" becomes a%20b%26c. Spaces, ampersands or equals signs in either value
                // therefore cannot split the query. A null value is sent as empty, giving device=
                // with nothing after it.
                relativePath.Append($"device={Uri.EscapeDataString(device ?? string.Empty)}");


                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // On success the whole body is one JSON object, returned as the server
                        // built it; its Status and Message are not inspected here.
                        var responseMessage = JsonConvert.DeserializeObject<BraintreePaymentResponse>(content);

                        return responseMessage;
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);

                }
                catch (Exception ex)
                {
                    // Status -1 marks a failure raised while handling the reply. Message holds
                    // only ex.Message, without the formatting applied elsewhere.
                    return new BraintreePaymentResponse() { Status = -1, Message = ex.Message };
                }

            }

            catch (Exception exc)
            {
                // No network, a bad base address or a failed send produce the same Status -1
                // shape.
                return new BraintreePaymentResponse() { Status = -1, Message = exc.Message };

            }
        }

        /// <summary>
        /// Loads the details of one reward at one outlet as a list of OnlineWebReward items.
        /// </summary>
        public async Task<LoadResult<OnlineWebReward>> LoadReward(int rewardId, int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetReward?");
                relativePath.Append($"rewardId={rewardId}&");
                // Only rewardId and outletCode are sent; no order or date goes with this request.
                relativePath.Append($"outletCode={outletCode}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array of rewards.
                        var rewardList = JsonConvert.DeserializeObject<List<OnlineWebReward>>(content);

                        return new LoadResult<OnlineWebReward>
                        {
                            Error = null,
                            HasError = false,
                            Results = rewardList.ToList(),
                        };
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);

                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlineWebReward>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }

            }

            catch (Exception exc)
            {
                return new LoadResult<OnlineWebReward>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }

        /// <summary>
        /// Asks the server to redeem rewards on one order and returns its boolean answer in a
        /// LoadBoolResult. On failure Result is not assigned, so HasError must be checked before
        /// Result is read.
        /// </summary>
        public async Task<LoadBoolResult> RedeemReward(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetRedeemRewards?");
                relativePath.Append($"outletCode={outletCode}&");
                relativePath.Append($"orderNumber={orderNumber}&");
                relativePath.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a bare JSON boolean. A successful false answer gives
                        // HasError false with Result false, which differs from a failure.
                        var result = JsonConvert.DeserializeObject<bool>(content);

                        return new LoadBoolResult
                        {
                            Error = null,
                            HasError = false,
                            Result = result,
                        };
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);

                }
                catch (Exception ex)
                {
                    return new LoadBoolResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }

            }

            catch (Exception exc)
            {
                return new LoadBoolResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }


        /// <summary>
        /// Asks the server to close one order and returns the integer it replies with in a
        /// LoadIntResult. This code does not interpret the number. On failure Result is not
        /// assigned, so HasError decides whether Result can be read.
        /// </summary>
        public async Task<LoadIntResult> CloseOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetCloseOrder?");
                relativePath.Append($"outletCode={outletCode}&");
                relativePath.Append($"orderNumber={orderNumber}&");
                relativePath.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a bare JSON integer; anything else makes the parse
                        // throw into the inner catch.
                        var result = JsonConvert.DeserializeObject<int>(content);

                        return new LoadIntResult
                        {
                            Error = null,
                            HasError = false,
                            Result = result,
                        };
                    }

                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);

                }
                catch (Exception ex)
                {
                    return new LoadIntResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }

            }

            catch (Exception exc)
            {
                return new LoadIntResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }

        /// <summary>
        /// Loads a closed order by outlet, trading date and order number as ClosedOrder items.
        /// Unlike the OpenOrder loaders, it does not call AddOrderToCollection.
        /// </summary>
        public async Task<LoadResult<ClosedOrder>> LoadClosedOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;

                var relativePath = new StringBuilder();
                relativePath.Append("talteNor/Data/GetClosedOrder?");
                relativePath.Append($"outletCode={outletCode}&");
                relativePath.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}&");
                relativePath.Append($"orderNumber={orderNumber}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync(relativePath.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        //Get the data from string
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array of closed orders. An empty array gives a
                        // successful result with no items, so a missing order is not reported as
                        // an error.
                        var closedOrder = JsonConvert.DeserializeObject<List<ClosedOrder>>(content);

                        return new LoadResult<ClosedOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = closedOrder.ToList(),
                        };
                    }

                    // Server errors are reported as in the other loaders.
                    var errMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" }).message;
                    throw new Exception(errMessage);
                }
                catch (Exception ex)
                {
                    return new LoadResult<ClosedOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<ClosedOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc),
                };
            }
        }
    }
}
