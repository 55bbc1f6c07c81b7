/*
 * Sends order and menu requests as HTTP GET calls to endpoints under talteNor/Data on the service
 * at _url, and turns each JSON reply into a LoadResult, LoadBoolResult or LoadStringResult. Every
 * method follows the same steps: check connectivity, put the query string together from its
 * arguments or an order or item object, create an HttpClient over the shared _handler, ask for
 * JSON, send the GET, then parse either the payload or an error body that carries a message. Every
 * method catches exceptions and returns them as a result with HasError set and text from
 * ExceptionHelper.GetFormattedException, so callers check that flag instead of catching. The three
 * TotalOrderExtraInfo variants pass the orders they receive to AddOrderToCollection, and
 * AddModifiersToParentItem adds the returned items to the OpenOrder it was given, so these calls
 * change objects that the caller already holds. The shown code needs no particular order between
 * these calls.
 */
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;

namespace SolleVia.Mobile.Data.Model.Services
{
    public partial class HttpDataSourceAsync : IDataSource
    {
        /// <summary>
        /// 3. Total order extra information
        /// </summary>
        public async Task<LoadResult<OpenOrder>> TotalOrderExtraInfo3(OpenOrder order)
        {
            // The outer try covers the connectivity check, building the URL, setting up the client
            // and the GET itself. A refused connection or timeout from GetAsync therefore comes
            // back as an error result here, not as an exception the caller has to catch.
            try {
                // Connectivity is checked before any request is built. When there is no network,
                // the exception carrying Nointernetmessage goes straight to the outer catch, so
                // the caller gets that text as the Error with HasError set.
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // The path is relative with no leading slash, so HttpClient resolves it against
                // BaseAddress by standard URI rules. If the base lacks a trailing slash, its last
                // segment is replaced instead of being extended.
                builder.Append("talteNor/Data/GetTotalOrderExtraInfo3?");
                builder.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                builder.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                // Dates are written as a four-digit year, month and day, a literal T, and 24-hour
                // time to whole seconds. No fraction or offset is sent, so the server receives the
                // clock value the DateTime holds, whatever its kind.
                builder.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                builder.Append(string.Format("userId={0}&", order.nlOnlineID));
                builder.Append(string.Format("deviceType={0}&", order.tDeviceType));
                // When the order has no pickup time, the device's current local time at the moment
                // of this call is sent instead, so scheduledDateTime is always present. The
                // delayed time on the next line uses the same fallback.
                builder.Append(string.Format("scheduledDateTime={0:yyyy-MM-ddTHH:mm:ss}&", order.dPickupDateTime ?? DateTime.Now));
                builder.Append(string.Format("delayedOrderTime={0:yyyy-MM-ddTHH:mm:ss}&", order.dDelayedOrderTime ?? DateTime.Now));
                // A null instruction is replaced with an empty string so that
                // OrderFunctions.EncodeString always receives a string. This is the only value
                // that goes through that encoder; the others are inserted in their default string
                // form.
                builder.Append(string.Format("extaInformation={0}&", OrderFunctions.EncodeString(order.tInstructions ?? "")));
                builder.Append(string.Format("isMobileExpress={0}&", order.lMobileExpress));
                builder.Append(string.Format("pickupAreaCode={0}&", order.nlPickupAreaCode));
                // Each earlier parameter ends with an ampersand so the next one can be appended
                // directly. This last one has none, so the query ends cleanly after the pickup
                // area value.
                builder.Append(string.Format("pickupAreaExtraValue={0}", order.nlPickupAreaExtraValue));
                // A new HttpClient is created on every call but reuses the shared _handler, so
                // settings held by the handler apply here. Headers set below affect only this
                // client instance.
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                // Accept is cleared first so the request carries exactly one media type, JSON,
                // whatever the client started with.
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                // The inner try covers reading and parsing the reply. Both a failed parse on
                // success and the exception thrown on the error path end in the inner catch, which
                // builds the same error result as the outer one.
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array of orders. Any other shape makes
                        // DeserializeObject throw, and the inner catch turns that into the error
                        // result.
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(responseString);
                        // The orders are passed to AddOrderToCollection before the result is
                        // built, so that step has already run by the time the caller sees success.
                        AddOrderToCollection(result);
                        // ToList copies the orders into a new List for Results. The OpenOrder
                        // objects inside are the same instances that were passed to
                        // AddOrderToCollection.
                        return new LoadResult<OpenOrder> {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else {
                        // On a status outside the success range, the body is read as well, because
                        // the server's explanation is taken from it.
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The error body is read as JSON with a single message field, and any
                        // other fields are ignored. A body that is not JSON makes this parse
                        // throw, and that parse exception then becomes the error in place of the
                        // server's message.
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        // Throwing here, inside the inner try, sends the server's message through
                        // the inner catch. There ExceptionHelper.GetFormattedException turns it
                        // into the Error text.
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    // Results is not assigned on the failure path, so a caller must check HasError
                    // before reading it.
                    return new LoadResult<OpenOrder> {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                // Only failures that happen before the reply is handled reach this catch: no
                // network, a bad base URL, or an exception from GetAsync.
                return new LoadResult<OpenOrder> {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 4. Remove order item
        /// </summary>
        public async Task<LoadResult<OpenOrder>> RemoveItem(OpenOrderItem item)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // Removal is sent as a GET. The order is identified by outlet, order number and
                // trading date, all taken from the item itself, so the item must carry the keys of
                // its order.
                builder.Append("talteNor/Data/GetRemoveItem?");
                builder.Append(string.Format("outletCode={0}&", item.nlOutletCode));
                builder.Append(string.Format("orderNumber={0}&", item.nlOrderNumber));
                builder.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", item.dTradingDate));
                // The item's own number is sent as openOrderItem and is the last parameter, so it
                // has no trailing ampersand.
                builder.Append(string.Format("openOrderItem={0}", item.nlOrderItemNumber));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The reply is parsed as a list of orders, not items, and goes through
                        // AddOrderToCollection just as in the totals methods. The caller therefore
                        // gets the orders the server returns after the removal.
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(responseString);
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        // As in the other methods, the server's message is thrown so the inner
                        // catch formats it into Error.
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadResult<OpenOrder> {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                // A missing network or a failed request ends here with HasError set. Nothing is
                // changed on the item passed in.
                return new LoadResult<OpenOrder> {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 5. Add Modifiers to Parent item
        /// </summary>
        public async Task<LoadResult<OpenOrderItem>> AddModifiersToParentItem(OpenOrder currentOrder,OpenOrderItem parentItem,string modifierMask)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // The order keys come from currentOrder and the parent item from parentItem, so
                // the two must belong to the same order for the request to refer to a consistent
                // parent.
                builder.Append("talteNor/Data/GetAddModifiersToParentItem?");
                builder.Append(string.Format("orderNumber={0}&", currentOrder.nlOrderNumber));
                builder.Append(string.Format("outletCode={0}&", currentOrder.nlOutletCode));
                builder.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", currentOrder.dTradingDate));
                // parentItemCode takes the parent's order item number, the same value RemoveItem
                // sends as openOrderItem.
                builder.Append(string.Format("parentItemCode={0}&", parentItem.nlOrderItemNumber));
                // modifierMask is inserted exactly as given, without going through
                // OrderFunctions.EncodeString.
                builder.Append(string.Format("modifierMask={0}", modifierMask));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The reply is the list of order items the server created for the
                        // modifiers. A body holding the JSON literal null leaves newitems null, so
                        // the ForEach below throws and the order is left untouched.
                        var newitems= JsonConvert.DeserializeObject<List<OpenOrderItem>>(responseString);
                        // Each new item gets its back-reference to currentOrder before any of them
                        // is added. Every item that ends up in OpenOrderItems therefore already
                        // points to its order.
                        newitems.ForEach(newitem =>
                        {
                            newitem.OpenOrder = currentOrder;
                        });
                        foreach(var itm in newitems)
                        {
                            // Contains relies on OpenOrderItem's equality, so an item is skipped
                            // only if the order already holds one that compares equal. Under
                            // reference equality, freshly deserialized items never match and all
                            // of them are appended.
                            if(!currentOrder.OpenOrderItems.Contains(itm))
                                currentOrder.OpenOrderItems.Add(itm);
                        }
                        // Results lists every item the server returned, including any that were
                        // not added because the order already contained an equal one.
                        return new LoadResult<OpenOrderItem> {
                            Error = null,
                            HasError = false,
                            Results = newitems.ToList()
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    // The error result carries no items. The shown code changes currentOrder only
                    // after deserialization has succeeded.
                    return new LoadResult<OpenOrderItem> {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadResult<OpenOrderItem> {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 6. Load online upsell items
        /// </summary>
        public async Task<LoadResult<OnlineUpSellItem>> LoadOnlineUpSellItems(int pluCode,int outletCode)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // The upsell lookup is keyed by product code and outlet only. Both are ints, so
                // they appear in the query as plain digits.
                builder.Append("talteNor/Data/GetLoadOnlineUpSellItems?");
                builder.Append(string.Format("pluCode={0}&", pluCode));
                builder.Append(string.Format("outletCode={0}", outletCode));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // Upsell items are only returned to the caller. No shared collection or
                        // order object is touched.
                        var result = JsonConvert.DeserializeObject<List<OnlineUpSellItem>>(responseString);
                        // An empty JSON array gives an empty Results list with HasError false. A
                        // JSON null leaves result null, so ToList throws into the inner catch and
                        // the caller gets an error instead.
                        return new LoadResult<OnlineUpSellItem> {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadResult<OnlineUpSellItem> {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadResult<OnlineUpSellItem> {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 7. Load modifying items by plu code
        /// </summary>
        public async Task<LoadResult<OnlineModifyingItem>> LoadModifyingItemsByPluCode(int pluCode,int outletCode,bool onlyWebItems)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                builder.Append("talteNor/Data/GetLoadModifyingItemsByPluCode?");
                builder.Append(string.Format("pluCode={0}&", pluCode));
                builder.Append(string.Format("outletCode={0}&", outletCode));
                // onlyWebItems is formatted through bool.ToString, so the query carries True or
                // False with a capital first letter.
                builder.Append(string.Format("onlyWebItems={0}", onlyWebItems));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array of modifying items. As with the upsell
                        // call, an empty array is a success with no results.
                        var result = JsonConvert.DeserializeObject<List<OnlineModifyingItem>>(responseString);
                        return new LoadResult<OnlineModifyingItem> {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadResult<OnlineModifyingItem> {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadResult<OnlineModifyingItem> {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 8. Send CarHop message
        /// </summary>
        public async Task<LoadBoolResult> SendCarHopMessage()
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // This endpoint takes no parameters, so only the path is sent, with no question
                // mark and no order or outlet data.
                builder.Append("talteNor/Data/GetSendCarHopMessage");
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The body must be the JSON literal true or false. Result is the server's
                        // answer, while HasError reports only network, HTTP or parse failures, so
                        // false with HasError false is a valid reply.
                        var result = JsonConvert.DeserializeObject<bool>(responseString);
                        return new LoadBoolResult {
                            Error = null,
                            HasError = false,
                            Result = result
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    // Result is not assigned on the failure path, so it keeps the default of
                    // LoadBoolResult and means nothing unless HasError is false.
                    return new LoadBoolResult {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadBoolResult {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 9. Send order To SolleVia
        /// </summary>
        public async Task<LoadBoolResult> SendOrderToSolleVia(int orderNumber,int outletCode,DateTime tradingDate,int paymentType)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // All keys come from the method's arguments, not from an OpenOrder, so the caller
                // supplies the order number, outlet, trading date and payment type directly.
                builder.Append("talteNor/Data/GetSendOrderToSolleVia?");
                builder.Append(string.Format("orderNumber={0}&", orderNumber));
                builder.Append(string.Format("outletCode={0}&", outletCode));
                // The trading date uses the same second-precision pattern as the other methods, so
                // the time of day is kept.
                builder.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                builder.Append(string.Format("paymentType={0}&", paymentType));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON boolean. It is returned as Result, separate from
                        // HasError, which only marks a failed call.
                        var result = JsonConvert.DeserializeObject<bool>(responseString);
                        return new LoadBoolResult {
                            Error = null,
                            HasError = false,
                            Result = result
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadBoolResult {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadBoolResult {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 10. Load Package Item By Product Group
        /// </summary>
        public async Task<LoadResult<OnlinePackageItem>> LoadPackageItemByProductGroup(OpenOrderItem item)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // The package lookup is built entirely from fields of the given item.
                builder.Append("talteNor/Data/GetLoadPackageItemByProductGroup?");
                builder.Append(string.Format("orderNumber={0}&", item.nlOrderItemNumber));
                builder.Append(string.Format("outletCode={0}&", item.nlOutletCode));
                // The item's trading date is sent in the same pattern used for order keys
                // elsewhere in this class.
                builder.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", item.dTradingDate));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array of package items, and they are returned
                        // without being attached to the item or any order.
                        var result = JsonConvert.DeserializeObject<List<OnlinePackageItem>>(responseString);
                        return new LoadResult<OnlinePackageItem> {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadResult<OnlinePackageItem> {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadResult<OnlinePackageItem> {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 11. Check if item can be modified
        /// </summary>
        public async Task<LoadBoolResult> LoadMenuItemCanBeModified(int itemType,int itemCode,bool filterByWebDisplay)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                builder.Append("talteNor/Data/GetLoadMenuItemCanBeModified?");
                // itemType and itemCode are ints and are sent as plain digits.
                builder.Append(string.Format("itemType={0}&", itemType));
                builder.Append(string.Format("itemCode={0}&", itemCode));
                // filterByWebDisplay is formatted through bool.ToString, giving True or False.
                builder.Append(string.Format("filterByWebDisplay={0}&", filterByWebDisplay));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The server's boolean answer goes into Result. Callers must read HasError
                        // first, because a failed call also leaves Result false by default.
                        var result = JsonConvert.DeserializeObject<bool>(responseString);
                        return new LoadBoolResult {
                            Error = null,
                            HasError = false,
                            Result = result
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadBoolResult {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadBoolResult {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 12. Load file information
        /// </summary>
        public async Task<LoadStringResult> LoadFileInformation()
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // This endpoint takes no parameters, so only the path is sent.
                builder.Append("talteNor/Data/GetFileList");
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The body is a JSON array of strings, but only the first is kept. An
                        // empty array gives a null Result with HasError false, and a JSON null
                        // makes FirstOrDefault throw, which ends as an error result.
                        var result = JsonConvert.DeserializeObject<List<string>>(responseString);
                        return new LoadStringResult {
                            Error = null,
                            HasError = false,
                            Result = result.FirstOrDefault()
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadStringResult {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadStringResult {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 13. Load package default modifiers
        /// </summary>
        public async Task<LoadResult<WebPackageDefaultModifier>> LoadPackageDefaultModifiers(int pluCode)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                builder.Append("talteNor/Data/GetLoadPackageDefaultModifiers?");
                // The default modifiers are looked up by product code alone, with no outlet
                // parameter.
                builder.Append(string.Format("pluCode={0}", pluCode));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array of default modifiers. An empty array is a
                        // success with an empty Results list.
                        var result = JsonConvert.DeserializeObject<List<WebPackageDefaultModifier>>(responseString);
                        return new LoadResult<WebPackageDefaultModifier> {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadResult<WebPackageDefaultModifier> {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadResult<WebPackageDefaultModifier> {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 1. Total order extra information
        /// </summary>
        public async Task<LoadResult<OpenOrder>> TotalOrderExtraInfo(OpenOrder order)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // This is the shortest of the three totals requests: six parameters ending at
                // scheduledDateTime. TotalOrderExtraInfo2 adds the delayed time and instructions,
                // and TotalOrderExtraInfo3 adds the express flag and the two pickup area values.
                builder.Append("talteNor/Data/GetTotalOrderExtraInfo?");
                builder.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                builder.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                builder.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                builder.Append(string.Format("userId={0}&", order.nlOnlineID));
                builder.Append(string.Format("deviceType={0}&", order.tDeviceType));
                // A missing pickup time is replaced with the current local time. As the final
                // parameter it has no trailing ampersand.
                builder.Append(string.Format("scheduledDateTime={0:yyyy-MM-ddTHH:mm:ss}", order.dPickupDateTime ?? DateTime.Now));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(responseString);
                        // As in the other totals variants, the returned orders go through
                        // AddOrderToCollection before the caller receives them.
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadResult<OpenOrder> {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadResult<OpenOrder> {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// 2. Total order extra information
        /// </summary>
        public async Task<LoadResult<OpenOrder>> TotalOrderExtraInfo2(OpenOrder order)
        {
            try {
                if (!_networkConnection.GetIsNetworkAvailable()) {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                var builder = new StringBuilder();

                // This variant sends the same first six parameters as TotalOrderExtraInfo, plus
                // the delayed time and the encoded instructions.
                builder.Append("talteNor/Data/GetTotalOrderExtraInfo2?");
                builder.Append(string.Format("outletCode={0}&", order.nlOutletCode));
                builder.Append(string.Format("orderNumber={0}&", order.nlOrderNumber));
                builder.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", order.dTradingDate));
                builder.Append(string.Format("userId={0}&", order.nlOnlineID));
                builder.Append(string.Format("deviceType={0}&", order.tDeviceType));
                builder.Append(string.Format("scheduledDateTime={0:yyyy-MM-ddTHH:mm:ss}&", order.dPickupDateTime ?? DateTime.Now));
                // A missing delayed time falls back to the current local time, just as the pickup
                // time does on the line above.
                builder.Append(string.Format("delayedOrderTime={0:yyyy-MM-ddTHH:mm:ss}&", order.dDelayedOrderTime ?? DateTime.Now));
                // The instruction text is the last parameter here, so it has no trailing
                // ampersand. A null instruction is sent through EncodeString as an empty string.
                builder.Append(string.Format("extaInformation={0}", OrderFunctions.EncodeString(order.tInstructions ?? "")));
                var client = new HttpClient(_handler) {
                    BaseAddress = new Uri(_url, UriKind.Absolute)
                };
                // Add an Accept header for JSON format.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString());
                try {
                    if (response.IsSuccessStatusCode) {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var result = JsonConvert.DeserializeObject<List<OpenOrder>>(responseString);
                        // The orders returned go through AddOrderToCollection, matching the other
                        // two totals variants.
                        AddOrderToCollection(result);
                        return new LoadResult<OpenOrder> {
                            Error = null,
                            HasError = false,
                            Results = result.ToList()
                        };
                    }
                    else {
                        var responseString = await response.Content.ReadAsStringAsync();
                        var jsonError = JsonConvert.DeserializeAnonymousType(responseString, new {
                            message = ""
                        });
                        throw new Exception(jsonError.message);
                    }
                }
                catch (Exception ex) {
                    return new LoadResult<OpenOrder> {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex) {
                return new LoadResult<OpenOrder> {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }
    }
}
