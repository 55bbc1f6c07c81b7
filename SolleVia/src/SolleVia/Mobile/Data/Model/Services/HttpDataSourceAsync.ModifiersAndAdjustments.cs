///-------------------------------------------------------------------------------------------------
// file:	HttpDataSourceAsync.cs
//
// summary:	Http data source asynchronous class
///-------------------------------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SolleVia.Mobile.Data.Services;
using System.Text;


namespace SolleVia.Mobile.Data.Model.Services
{
    /// <summary>   HTTP Data Source (asynchronous). </summary>
    public partial class HttpDataSourceAsync : IDataSource
    {
        /// <summary>   Removes the items described by order. </summary>
        ///
        /// <param name="order">    The order. </param>
        /// <param name="items">    The items. </param>
        ///
        /// <returns>   The items. </returns>
        public async Task<LoadResult<OpenOrder>> RemoveItems(OpenOrder order, List<OpenOrderItem> items)
        {
            // The two nested try blocks separate failures by stage. The outer block covers the
            // network check, URL building and sending the request. The inner block covers reading
            // and interpreting the response. Both turn any exception into a LoadResult with
            // HasError set and Error formatted by ExceptionHelper, so this method returns instead
            // of throwing and callers must test HasError.
            try
            {
                // The check runs before anything is built, so an offline device fails without a
                // request being sent. The thrown exception reaches the outer catch and comes back
                // as an error result carrying Nointernetmessage.
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                // Order item numbers are joined with dashes into one query value. For example,
                // items numbered 3, 7 and 12 give "3-7-12". An empty list gives an empty string,
                // and the request is still sent with "Items=". A null list or a null element
                // throws here and is reported by the outer catch.
                String itemsString = String.Join("-", items.Select(q => q.nlOrderItemNumber.ToString()).ToList());

                // The relative path and query are built by hand. Every value is interpolated as it
                // stands, so each one must already be valid inside a query string. The numeric
                // codes and the fixed date pattern used here are.
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetRemoveItems?");
                url.Append($"outletCode={order.nlOutletCode}&");
                url.Append($"orderNumber={order.nlOrderNumber}&");
                // The quoted colons in the pattern are literal, so the time separator stays ":"
                // whatever the current culture is. No fractional seconds and no time zone are
                // written. A time of 9:05:07 appears as "T09:05:07" after the date part.
                url.Append($"tradingDate={order.dTradingDate:yyyy-MM-ddTHH':'mm':'ss}&");
                url.Append($"Items={itemsString}");

                // A new HttpClient is created on each call over the shared _handler. The relative
                // path is resolved against BaseAddress. By standard Uri rules, if _url does not
                // end with a slash, its last path segment is replaced rather than extended.
                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                // The default Accept list is cleared first so that JSON is the only media type the
                // request asks for.
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // A transport failure or timeout here surfaces as an exception in the outer catch,
                // not the inner one.
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    // Only a 2xx status takes the success branch. Any other status is read as a
                    // server-reported error.
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // The server answers with a JSON array of orders, even though a single
                        // order was changed.
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(responseData);

                        // The returned orders go to AddOrderToCollection before the result is
                        // built. If that call throws, the inner catch reports an error even though
                        // the server has already applied the removal.
                        AddOrderToCollection(result);

                        // ToList copies the deserialized list into Results, and Error is
                        // explicitly null on success.
                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        // For a failing status, the body is expected to be a JSON object whose
                        // "message" property holds the server's text. The anonymous template
                        // declares only that property, so any other properties in the body are
                        // ignored.
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // Throwing the server's message lets the inner catch below build the error
                        // result. If the body is not JSON, DeserializeAnonymousType throws first,
                        // and that parse error is reported instead.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    // Failures after a response has arrived end up here: reading the body,
                    // deserializing it, updating the collection, or a server message. All of them
                    // give the same error result shape.
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                // This is reached for failures before any response exists. Examples are no
                // network, a null order or items list, an invalid base address, or a request that
                // could not be sent.
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Change order destination area. </summary>
        ///
        /// <param name="order">            The order. </param>
        /// <param name="salesAreaCode">    Area of the sales. </param>
        ///
        /// <returns>   The asynchronous result that yields an OpenOrder. </returns>
        public async Task<LoadResult<OpenOrder>> ChangeOrderDestinationArea(OpenOrder order, int salesAreaCode)
        {
            // Follows the same request, response and error pattern as RemoveItems. It sends the
            // order's identity plus the target sales area code as query values.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                // Outlet code, order number and trading date together identify the order on the
                // server. All three are read from the passed order, so a null order throws while
                // the URL is built and is reported by the outer catch.
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetChangeOrderDestinationArea?");
                url.Append($"outletCode={order.nlOutletCode}&");
                url.Append($"orderNumber={order.nlOrderNumber}&");
                url.Append($"tradingDate={order.dTradingDate:yyyy-MM-ddTHH':'mm':'ss}&");
                // salesAreaCode is sent exactly as given. No range or existence check is made on
                // this side, so an unknown code is left for the server to reject.
                url.Append($"salesAreaCode={salesAreaCode}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // The change is requested with a GET, like the other order-changing calls in this
                // class. Only TotalOrderNew uses POST.
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // The response is the order list after the change, deserialized the same
                        // way as for item removal.
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(responseData);

                        // As in RemoveItems, the returned orders update the local collection
                        // before success is reported. A failure in that step turns the whole call
                        // into an error result.
                        AddOrderToCollection(result);

                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // A non-success status becomes an exception carrying the server's
                        // "message" text. The catch below converts it into an error result.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    // Reports errors raised while reading or interpreting the response.
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                // Reports errors raised before a response was received.
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Saves an extra information. </summary>
        ///
        /// <param name="order">            The order. </param>
        /// <param name="extraInformation"> Information describing the extra. </param>
        ///
        /// <returns>   The asynchronous result that yields an OpenOrder. </returns>
        public async Task<LoadResult<OpenOrder>> SaveExtraInformation(OpenOrder order, string extraInformation)
        {
            // Same pattern as the other order-changing calls. This is the only one whose free-text
            // argument passes through an encoding step before it is placed in the URL.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                url.Append("talteNor/Data/GetSaveExtraInformation?");
                url.Append($"outletCode={order.nlOutletCode}&");
                url.Append($"orderNumber={order.nlOrderNumber}&");
                url.Append($"tradingDate={order.dTradingDate:yyyy-MM-ddTHH':'mm':'ss}&");
                // extraInformation is arbitrary text, so it goes through
                // OrderFunctions.EncodeString before entering the query. The numeric and date
                // values above are inserted directly.
                url.Append($"extraInformation={OrderFunctions.EncodeString(extraInformation)}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // The text travels in the query string of a GET request rather than in a body, so
                // its encoded length adds directly to the URL length.
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(responseData);

                        // The orders returned after saving replace or update the local copies
                        // through AddOrderToCollection, as in the other order-changing calls.
                        AddOrderToCollection(result);

                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // The server's "message" text becomes the Error of the result through the
                        // catch below.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                // Covers a null order, no network and request failures, all reported the same way.
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Gets a modifiers by base item. </summary>
        ///
        /// <param name="itemCode"> The item code. </param>
        ///
        /// <returns>   The asynchronous result that yields the result of a CustomizeGroup. </returns>
        public async Task<LoadResult<CustomizeGroup>> GetModifiersByBaseItem(int itemCode)
        {
            // Fetches the customization groups for one item code. Unlike the order methods, the
            // results are returned as they are, and no local collection is updated.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                url.Append("talteNor/Data/GetModifiersByBaseItem?");
                // itemCode is the only query value and is sent as a plain integer.
                url.Append($"itemCode={itemCode}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // The body must be a JSON array of CustomizeGroup objects. An empty array
                        // gives a successful result with an empty Results list, not an error.
                        var result = JsonConvert.DeserializeObject<List<CustomizeGroup>>(responseData);
                        return new LoadResult<CustomizeGroup>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // Non-success responses use the same "message" convention as every other
                        // call in this class.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadResult<CustomizeGroup>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                // Errors before a response, such as no network or a failed request, are reported
                // here.
                return new LoadResult<CustomizeGroup>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Gets a modifiers by plu code. </summary>
        ///
        /// <param name="outletCode">   The outlet code. </param>
        /// <param name="pluCode">      The plu code. </param>
        /// <param name="onlyWebItems"> True to only web items, false to not. </param>
        ///
        /// <returns>   The asynchronous result that yields the modifiers by plu code. </returns>
        public async Task<LoadResult<CustomizeGroup>> GetModifiersByPluCode(int outletCode, int pluCode, bool onlyWebItems)
        {
            // Works like GetModifiersByBaseItem, but the lookup is keyed by outlet and PLU code
            // and can be narrowed with onlyWebItems.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                url.Append("talteNor/Data/GetModifiersByPluCode?");
                url.Append($"outletCode={outletCode}&");
                url.Append($"pluCode={pluCode}&");
                // A bool is interpolated through its ToString, so the value is sent as "True" or
                // "False" with a capital first letter.
                url.Append($"onlyWebItems={onlyWebItems}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // The response shape is the same CustomizeGroup array as the item-code
                        // lookup, so callers can handle both results alike.
                        var result = JsonConvert.DeserializeObject<List<CustomizeGroup>>(responseData);
                        return new LoadResult<CustomizeGroup>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // The server's error text is carried into Error through the catch below.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadResult<CustomizeGroup>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<CustomizeGroup>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Load all web adjustments. </summary>
        ///
        /// <param name="order">            The order. </param>
        /// <param name="selectedDateTime"> Date/Time of the selected. </param>
        ///
        /// <returns>   All web adjustments. </returns>
        public async Task<LoadStringResult> LoadAllWebAdjustments(OpenOrder order, DateTime selectedDateTime)
        {
            // Unlike the list loaders, this call returns one string in a LoadStringResult. The
            // server sends that string as a JSON string value.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                url.Append("talteNor/Data/GetAllWebAdjustments?");
                url.Append($"outletCode={order.nlOutletCode}&");
                url.Append($"orderNumber={order.nlOrderNumber}&");
                url.Append($"tradingDate={order.dTradingDate:yyyy-MM-ddTHH':'mm':'ss}&");
                // selectedDateTime uses the same culture-independent pattern as the trading date.
                // The DateTime Kind is not written into the text, so a local and a UTC value with
                // equal fields are sent identically.
                url.Append($"selectedDateTime={selectedDateTime:yyyy-MM-ddTHH':'mm':'ss}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // Deserializing as string requires the body to be a JSON string literal,
                        // whose quotes and escapes are removed. A body of null gives a null Result
                        // while HasError is still false.
                        var result = JsonConvert.DeserializeObject<string>(responseData);
                        // The single value goes in Result, not in a Results list as with the
                        // LoadResult methods.
                        return new LoadStringResult
                        {
                            Error = null,
                            HasError = false,
                            Result = result
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // A failing status is reported through the server's "message" property, as
                        // elsewhere.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadStringResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadStringResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Adds a beacon event. </summary>
        ///
        /// <param name="userId">           Identifier for the user. </param>
        /// <param name="uuid">             Universally unique identifier. </param>
        /// <param name="major">            The major. </param>
        /// <param name="minor">            The minor. </param>
        /// <param name="eventDateTime">    Date/Time of the event. </param>
        /// <param name="orderNumber">      Number of the order. </param>
        /// <param name="outletCode">       The outlet code. </param>
        ///
        /// <returns>   The asynchronous result that yields a LoadBoolResult. </returns>
        public async Task<LoadBoolResult> AddBeaconEvent(string userId, string uuid, int major, int minor, DateTime eventDateTime, int orderNumber, int outletCode)
        {
            // Reports one beacon event with the user, beacon identifiers, event time and order
            // context. The server's boolean answer is returned in a LoadBoolResult.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                url.Append("talteNor/Data/GetAddBeaconEvent?");
                // userId and uuid are strings but do not pass through EncodeString, so callers
                // must supply values that are already valid inside a query string.
                url.Append($"userId={userId}&");
                url.Append($"uuid={uuid}&");
                // major and minor are sent as plain integers alongside the uuid.
                url.Append($"major={major}&");
                url.Append($"minor={minor}&");
                // The event time uses the same second-precision, zone-free pattern as the order
                // dates.
                url.Append($"eventDateTime={eventDateTime:yyyy-MM-ddTHH':'mm':'ss}&");
                url.Append($"orderNumber={orderNumber}&");
                // The order number and outlet code are passed separately here rather than taken
                // from an OpenOrder, so the call can be made without an order object.
                url.Append($"outletCode={outletCode}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // The body must be a JSON true or false. A result with HasError false and
                        // Result false means the call worked but the server answered false, which
                        // callers must tell apart from a failure.
                        var result = JsonConvert.DeserializeObject<Boolean>(responseData);
                        return new LoadBoolResult
                        {
                            Error = null,
                            HasError = false,
                            Result = result
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    // On failure Result keeps its default value, so callers must check HasError
                    // before reading Result.
                    return new LoadBoolResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadBoolResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Loads a carousel item. </summary>
        ///
        /// <param name="code"> The code to load. </param>
        ///
        /// <returns>   The asynchronous result that yields the carousel item. </returns>
        public async Task<LoadResult<WebCarouselItem>> LoadCarouselItem(int code)
        {
            // Despite the singular name, the server returns a list, and all of it is passed back
            // in Results.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                url.Append("talteNor/Data/GetWebCarouselItems?");
                // code is the only query value.
                url.Append($"code={code}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // Each array element becomes one WebCarouselItem. An empty array is a
                        // successful, empty result.
                        var result = JsonConvert.DeserializeObject<List<WebCarouselItem>>(responseData);
                        return new LoadResult<WebCarouselItem>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadResult<WebCarouselItem>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<WebCarouselItem>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Loads an order tile item. </summary>
        ///
        /// <returns>   The asynchronous result that yields an order tile item. </returns>
        public async Task<LoadResult<WebOrderTileItem>> LoadOrderTileItems()
        {
            // Takes no arguments, and the request has no query string.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                // No "?" is appended because there are no parameters to follow it.
                url.Append("talteNor/Data/GetWebOrderTileItems");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // The whole tile list comes back in one response, deserialized as an array
                        // of WebOrderTileItem.
                        var result = JsonConvert.DeserializeObject<List<WebOrderTileItem>>(responseData);
                        return new LoadResult<WebOrderTileItem>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // Server errors use the same "message" convention as every other call
                        // here.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadResult<WebOrderTileItem>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<WebOrderTileItem>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }
        #region brasatix

        /// <summary>   Gets a modifiers by base item brasatix. </summary>
        ///
        /// <param name="itemCode"> The item code. </param>
        ///
        /// <returns>   The asynchronous result that yields the result of a CustomizeGroup. </returns>
        public async Task<LoadResult<CustomizeGroup>> GetModifiersByBaseItemBrasaTix(int itemCode)
        {
            // Returns the same LoadResult of CustomizeGroup shape, with the same two-stage error
            // handling as the other loaders.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                // This uses a separate BrasaTix endpoint with the same parameters and response
                // shape as GetModifiersByBaseItem. Only the path differs.
                url.Append("talteNor/Data/GetModifiersByBaseItemBrasaTix?");
                url.Append($"itemCode={itemCode}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // A successful response is deserialized exactly as in
                        // GetModifiersByBaseItem, so callers can treat both results alike.
                        var result = JsonConvert.DeserializeObject<List<CustomizeGroup>>(responseData);
                        return new LoadResult<CustomizeGroup>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadResult<CustomizeGroup>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<CustomizeGroup>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Gets a modifiers by plu code. </summary>
        ///
        /// <param name="outletCode">   The outlet code. </param>
        /// <param name="pluCode">      The plu code. </param>
        /// <param name="onlyWebItems"> True to only web items, false to not. </param>
        ///
        /// <returns>   The asynchronous result that yields the modifiers by plu code. </returns>
        public async Task<LoadResult<CustomizeGroup>> GetModifiersByPluCodeBrasaTix(int outletCode, int pluCode, bool onlyWebItems)
        {
            // Uses the same parameters, result type and error handling as GetModifiersByPluCode.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                // This is the BrasaTix counterpart of GetModifiersByPluCode. onlyWebItems is sent
                // with the same capitalized "True" or "False" form.
                url.Append("talteNor/Data/GetModifiersByPluCodeBrasaTix?");
                url.Append($"outletCode={outletCode}&");
                url.Append($"pluCode={pluCode}&");
                url.Append($"onlyWebItems={onlyWebItems}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // The CustomizeGroup array is returned without touching local state.
                        var result = JsonConvert.DeserializeObject<List<CustomizeGroup>>(responseData);
                        return new LoadResult<CustomizeGroup>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadResult<CustomizeGroup>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<CustomizeGroup>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }
        /// <summary>   Loads a menu item. </summary>
        ///
        /// <param name="code">         The code to load. </param>
        /// <param name="outletCode">   The outlet code. </param>
        ///
        /// <returns>   The async result that yields the LoadResult. </returns>
        public async Task<LoadResult<WebSalesMenuItem>> LoadMenuItemByCode(int code, int outletCode)
        {
            // Fetches menu items for one code within one outlet. The result is a list of
            // WebSalesMenuItem, even though a single code is requested.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                url.Append("talteNor/Data/GetLoadMenuItemByCode?");
                url.Append($"code={code}&");
                // outletCode is the last value, so no "&" follows it.
                url.Append($"outletCode={outletCode}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // An empty array is returned as a successful result with no items, so
                        // callers must check Results for a missing item.
                        var result = JsonConvert.DeserializeObject<List<WebSalesMenuItem>>(responseData);
                        return new LoadResult<WebSalesMenuItem>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // The server's "message" text becomes the Error of the returned result.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadResult<WebSalesMenuItem>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<WebSalesMenuItem>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }
        #endregion

        /// <summary>   Validates the rewards described by order. </summary>
        ///
        /// <param name="order">            The order. </param>
        /// <param name="pickupDateTime">   Date/Time of the pickup. </param>
        ///
        /// <returns>   The asynchronous result that yields the rewards. </returns>
        public async Task<LoadResult<OnlineWebReward>> ValidateRewards(OpenOrder order, DateTime pickupDateTime)
        {
            // Sends the order identity and a pickup time, and returns the OnlineWebReward entries
            // the server produces. No local state is changed.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                url.Append("talteNor/Data/GetValidateRewards?");
                url.Append($"outletCode={order.nlOutletCode}&");
                url.Append($"orderNumber={order.nlOrderNumber}&");
                url.Append($"tradingDate={order.dTradingDate:yyyy-MM-ddTHH':'mm':'ss}&");
                // The pickup time uses the same seconds-precision, zone-free pattern as the
                // trading date.
                url.Append($"pickupDateTime={pickupDateTime:yyyy-MM-ddTHH':'mm':'ss}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var httpResponse = await httpClient.GetAsync(url.ToString());

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // The body must be a JSON array of OnlineWebReward objects. An empty array
                        // is a successful result with empty Results.
                        var result = JsonConvert.DeserializeObject<List<OnlineWebReward>>(responseData);
                        return new LoadResult<OnlineWebReward>
                        {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // A failing status carries the server's "message" into the error result.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    return new LoadResult<OnlineWebReward>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                return new LoadResult<OnlineWebReward>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>   Totals the order new. </summary>
        ///
        /// <param name="order">    The order. </param>
        ///
        /// <returns>   The total order new. </returns>
        public async Task<LoadSingleResult<OpenOrder>> TotalOrderNew(OpenOrder order)
        {
            // The only method here that sends a request body. The whole order is posted as JSON
            // while the query repeats its identity, and one OpenOrder comes back in a
            // LoadSingleResult.
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                var url = new StringBuilder();
                url.Append("talteNor/Data/TotalOrderNew?");
                url.Append($"outletCode={order.nlOutletCode}&");
                url.Append($"orderNumber={order.nlOrderNumber}&");
                // The trading date is the last query value, so no "&" follows it. The same order's
                // fields also appear inside the posted body.
                url.Append($"tradingDate={order.dTradingDate:yyyy-MM-ddTHH':'mm':'ss}");

                var httpClient = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // ReferenceLoopHandling.Ignore makes the serializer skip a property that points
                // back to an object already being written, instead of throwing on the cycle.
                // DateTimeZoneHandling.Unspecified writes DateTime values with no offset and no
                // conversion to UTC or local time. The content is UTF-8 with an application/json
                // content type.
                var contentJson = new StringContent(JsonConvert.SerializeObject(order, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Unspecified }), Encoding.UTF8, "application/json");
                // This is a POST rather than the GET used elsewhere. Transport failures are still
                // caught by the outer catch.
                var httpResponse = await httpClient.PostAsync(url.ToString(), contentJson);                

                try
                {
                    if (httpResponse.IsSuccessStatusCode)
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        // A single OpenOrder object is expected, not an array. Unlike RemoveItems
                        // and the other order-changing calls, the returned order is not passed to
                        // AddOrderToCollection, so the caller decides whether to keep it.
                        var result = JsonConvert.DeserializeObject<OpenOrder>(responseData);
                        // The totalled order goes in Result. Error is null and HasError is false
                        // only on this path.
                        return new LoadSingleResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Result = result
                        };
                    }
                    else
                    {
                        var responseData = await httpResponse.Content.ReadAsStringAsync();
                        var serverExceptions = JsonConvert.DeserializeAnonymousType(responseData, new { message = "" });
                        // Server-side errors still arrive as a JSON "message" and are converted by
                        // the catch below.
                        throw new Exception(serverExceptions.message);
                    }
                }
                catch (Exception exc)
                {
                    // Failures after the response arrived, such as a body that does not parse as
                    // an OpenOrder, leave Result unset.
                    return new LoadSingleResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(exc)
                    };
                }
            }
            catch (Exception exc)
            {
                // Serialization errors from building the body are also reported here, because the
                // StringContent is created inside the outer try.
                return new LoadSingleResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }
    }
}
