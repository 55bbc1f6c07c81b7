/*
 * Sends requests to a web service under the talteNor/Data path for closed payments, PayPal
 * transactions, prep times, sales areas, coupon adjustments, promotions, store lookups, and
 * cancelling, deleting and reordering orders. Each reply becomes a LoadResult, LoadIntResult or
 * LoadBoolResult. Every method follows the same sequence: it checks the network through
 * _networkConnection, builds a relative URI, creates an HttpClient over the shared _handler with
 * _url as base address, sends the request and deserializes the JSON body with Json.NET. Exceptions
 * raised inside a method are caught and returned as a result with HasError set and Error filled by
 * ExceptionHelper.GetFormattedException. ReOrderFavorite and ReOrderClosedOrder also hand the
 * orders they receive to AddOrderToCollection before returning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using SolleVia.Mobile.Data.Model.Models.StoreLocator;

namespace SolleVia.Mobile.Data.Model.Services
{
    public partial class HttpDataSourceAsync : IDataSource
    {
        /// <summary>
        /// Loads the closed payment rows for one order, which is identified by outlet, order number
        /// and trading date. On success Results holds a new list copied from the deserialized
        /// reply, and Error is null. On any failure HasError is true and Results is left unset, so
        /// callers must check HasError before reading Results.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<ClosedPayment>> LoadClosedPayment(int outletCode, int orderNumber, 
            DateTime tradingDate)
        {
            // The outer try covers the steps before a response exists: the network check, building
            // the URI and client, and the send itself.
            try
            {
                // Failing fast here means no request is attempted offline. The thrown message
                // reaches the caller as the formatted Error through the outer catch.
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // The path is relative with no leading slash. Query pairs are joined with '&', and
                // only the last pair has no trailing separator.
                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetClosedPayment?");
                uri.Append(string.Format("outletCode={0}&", outletCode));
                // The trading date is sent as year-month-day, a 'T', then 24-hour time to whole
                // seconds. Fractional seconds and any time-zone information are dropped, so the
                // server sees the wall-clock value as it is.
                uri.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                uri.Append(string.Format("orderNumber={0}", orderNumber));

                // A new HttpClient is built per call around the shared _handler. Header and
                // timeout settings on it therefore affect only this request.
                var httpClient = new HttpClient(_handler);
                // The relative path is resolved against _url by standard URI rules. The last path
                // segment of _url is kept only if _url ends with a slash; otherwise that segment
                // is replaced.
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                // Clearing first guarantees the request advertises exactly one accepted media
                // type, application/json.
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // A failed connection or a timeout makes GetAsync throw, which lands in the outer
                // catch. A non-success status code does not throw and is handled below.
                var response = await httpClient.GetAsync(uri.ToString());
                // The inner try covers reading and deserializing the body and the exception thrown
                // deliberately for error statuses.
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // If the body is the JSON literal null, results is null and ToList throws.
                        // The inner catch then turns that into an error result instead of an empty
                        // list.
                        var results = JsonConvert.DeserializeObject<List<ClosedPayment>>(await response.Content.ReadAsStringAsync());

                        return new LoadResult<ClosedPayment>
                                   {
                                       Error = null,
                                       HasError = false,
                                       Results = results.ToList()
                                   };
                    }
                    else
                    {
                        // Error bodies are expected to be a JSON object with a message property,
                        // read through an anonymous template. A body without that property yields
                        // a null message. A body that is not JSON makes the deserializer throw,
                        // and that exception is caught below just the same.
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        // Throwing moves the server's message into the inner catch, so both error
                        // paths build their result in one place. With a null message the exception
                        // carries the framework's default text instead.
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    // This catch and the outer one produce identical results. The only difference
                    // is which stage failed.
                    return new LoadResult<ClosedPayment>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                // Reached for the offline case, for URI or client setup errors, and for send
                // failures such as timeouts.
                return new LoadResult<ClosedPayment>
                           {
                               HasError = true,
                               Error = ExceptionHelper.GetFormattedException(ex)
                           };
            }
        }
        /// <summary>
        /// Sends the same outlet, trading date and order number query as LoadClosedPayment to a
        /// different endpoint and returns PayPalTransaction rows. Success, failure and the
        /// Results-unset-on-error rule match LoadClosedPayment.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<PayPalTransaction>> LoadPaypalTransaction(int outletCode, int orderNumber, 
            DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                // The endpoint name is spelled with a double 'l', and requests must use it exactly
                // as written here.
                uri.Append("talteNor/Data/GetPaypallTransaction?");
                uri.Append(string.Format("outletCode={0}&", outletCode));
                // This uses the same date format as LoadClosedPayment, so a server expecting one
                // format for both endpoints gets identical strings.
                uri.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                uri.Append(string.Format("orderNumber={0}", orderNumber));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // A JSON null body again makes ToList throw, and the inner catch reports
                        // it as an error.
                        var results = JsonConvert.DeserializeObject<List<PayPalTransaction>>(await response.Content.ReadAsStringAsync());

                        return new LoadResult<PayPalTransaction>
                        {
                            Error = null,
                            HasError = false,
                            Results = results.ToList()
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadResult<PayPalTransaction>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<PayPalTransaction>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }
        /// <summary>
        /// Asks the server for preparation time data for an order of the given gross value and
        /// returns the WebPrepTime rows it sends back.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<WebPrepTime>> LoadPrepTime(decimal grossValue)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // Unlike the integer parameters elsewhere, the decimal here is formatted with an
                // explicit culture, because a decimal separator would otherwise follow the device
                // settings.
                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetPrepTime?");
                // string.Format writes the decimal using the invariant culture and keeps its scale.
                // For example, 12.50m is sent as "12.50" whatever the device culture is.
                uri.Append(string.Format(CultureInfo.InvariantCulture, "grossValue={0}", grossValue));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply is read as a list even though the query describes a single
                        // value, so callers must handle zero or several rows.
                        var results = JsonConvert.DeserializeObject<List<WebPrepTime>>(await response.Content.ReadAsStringAsync());

                        return new LoadResult<WebPrepTime>
                        {
                            Error = null,
                            HasError = false,
                            Results = results.ToList()
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadResult<WebPrepTime>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<WebPrepTime>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }
        /// <summary>
        /// Loads every sales area. It takes no parameters and sends a plain GET with no query
        /// string.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<SalesArea>> LoadSalesAreas()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                // There are no query parameters, so the path has no '?'.
                uri.Append("talteNor/Data/GetSalesAreas");

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // A JSON null body throws at ToList, and the inner catch reports it as an
                        // error. An empty JSON array yields an empty Results list with HasError
                        // false.
                        var results = JsonConvert.DeserializeObject<List<SalesArea>>(await response.Content.ReadAsStringAsync());

                        return new LoadResult<SalesArea>
                        {
                            Error = null,
                            HasError = false,
                            Results = results.ToList()
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadResult<SalesArea>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<SalesArea>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }
        /// <summary>
        /// Looks up the web adjustments that match a coupon code and returns them as WebAdjustment
        /// rows.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<WebAdjustment>> LoadWebAdjustment(string couponCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetWebAdjustments?");
                // The coupon code is inserted as given with no escaping, so characters such as '&'
                // or '#' change how the query is read. A null code formats as an empty value,
                // which sends "couponCode=".
                uri.Append(string.Format("couponCode={0}", couponCode));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // An unknown coupon reaches the caller only in whatever form the server
                        // reports it, either an empty list or an error status with a message.
                        var results = JsonConvert.DeserializeObject<List<WebAdjustment>>(await response.Content.ReadAsStringAsync());

                        return new LoadResult<WebAdjustment>
                        {
                            Error = null,
                            HasError = false,
                            Results = results.ToList()
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadResult<WebAdjustment>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<WebAdjustment>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// Asks the server to add a web promotion to an existing order, identified by outlet, order
        /// number and trading date, and returns the integer the server sends back in Result. This
        /// is a GET even though it changes server state, so every call sends its values in the
        /// query string.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadIntResult> AddPromotion(int outletCode, int orderNumber, 
            DateTime tradingDate, int referenceNumber, int webPromotionCode, string userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // The six query parameters are written in a fixed order, each followed by '&'
                // except the last.
                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetAddPromotion?");
                uri.Append(string.Format("outletCode={0}&", outletCode));
                uri.Append(string.Format("orderNumber={0}&", orderNumber));
                uri.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                uri.Append(string.Format("referenceNumber={0}&", referenceNumber));
                uri.Append(string.Format("webPromotionCode={0}&", webPromotionCode));
                // userId goes last and is inserted unescaped. A null value sends an empty userId.
                uri.Append(string.Format("userId={0}", userId));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // On success the body must be a single JSON value convertible to int. A
                        // JSON array or object makes the deserializer throw, and the inner catch
                        // reports it.
                        var results = JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());

                        // On the error paths Result keeps the int default of zero, so HasError,
                        // not Result, tells success from failure.
                        return new LoadIntResult
                        {
                            Error = null,
                            HasError = false,
                            Result = results
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadIntResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadIntResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }

        }

        /// <summary>
        /// Loads up to the requested number of store locations. The count is passed through
        /// unchanged, and its limits and the meaning of zero are decided by the server.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<StoreLocation>> LoadAllStores(int numberOfStoresToLoad)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetAllStores?");
                // The integer is formatted with the current culture. Plain integers carry no
                // separators, so the text is the same digits in any culture.
                uri.Append(string.Format("numberOfStoresToLoad={0}", numberOfStoresToLoad));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply is deserialized into StoreLocation objects from the store
                        // locator models namespace. Rows are copied into a new list for Results.
                        var results = JsonConvert.DeserializeObject<List<StoreLocation>>(await response.Content.ReadAsStringAsync());

                        return new LoadResult<StoreLocation>
                        {
                            Error = null,
                            HasError = false,
                            Results = results.ToList()
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadResult<StoreLocation>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<StoreLocation>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// Asks for the stores nearest to a coordinate, capped at maxNumberOfStoresToReturn, and
        /// returns them as StoreLocation rows in the order the server sends them.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<StoreLocation>> LoadNearestStores(double latitude, double longitude, 
            int maxNumberOfStoresToReturn)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetNearestStores?");
                // Latitude and longitude are formatted with the invariant culture, in the same way
                // as the gross value in LoadPrepTime.
                uri.Append(string.Format(CultureInfo.InvariantCulture, "latitude={0}&", latitude));
                // With the invariant culture a longitude of -0.12 is sent as "-0.12". Under a
                // comma-decimal culture it would otherwise become "-0,12".
                uri.Append(string.Format(CultureInfo.InvariantCulture, "longitude={0}&", longitude));
                // The count is an integer, so it needs no explicit culture.
                uri.Append(string.Format("maxNumberOfStoresToReturn={0}", maxNumberOfStoresToReturn));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var results = JsonConvert.DeserializeObject<List<StoreLocation>>(await response.Content.ReadAsStringAsync());

                        return new LoadResult<StoreLocation>
                        {
                            Error = null,
                            HasError = false,
                            Results = results.ToList()
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadResult<StoreLocation>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<StoreLocation>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// Looks up stores by a beacon major identifier. The reply is a list, so callers must
        /// handle zero or several stores for one id.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<StoreLocation>> LoadStoreByBeaconMajor(int majorId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetStoreByMajorId?");
                // majorId is the only query parameter.
                uri.Append(string.Format("majorId={0}", majorId));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // A JSON null body throws at ToList and becomes an error result. An empty
                        // array gives an empty Results list with no error.
                        var results = JsonConvert.DeserializeObject<List<StoreLocation>>(await response.Content.ReadAsStringAsync());

                        return new LoadResult<StoreLocation>
                        {
                            Error = null,
                            HasError = false,
                            Results = results.ToList()
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadResult<StoreLocation>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<StoreLocation>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// Asks the server to cancel the order identified by outlet, order number and trading date,
        /// and returns the server's integer reply in Result.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadIntResult> CancelOrder(int outletCode, int orderNumber, 
            DateTime tradingDate)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetCancelOrder?");
                uri.Append(string.Format("outletCode={0}&", outletCode));
                uri.Append(string.Format("orderNumber={0}&", orderNumber));
                // The trading date is the last pair, so it has no trailing '&'. It uses the same
                // format as the other date parameters in this class.
                uri.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}", tradingDate));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The body must be a single JSON value convertible to int. On the error
                        // paths Result stays zero.
                        var results = JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());

                        return new LoadIntResult
                        {
                            Error = null,
                            HasError = false,
                            Result = results
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadIntResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadIntResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }


        /// <summary>
        /// Asks the server to delete the open order whose outlet, order number and trading date are
        /// read from the given OpenOrder. Result carries the boolean the server returns. A null
        /// order makes the field access throw inside the outer try, so the caller gets an error
        /// result rather than an exception.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadBoolResult> DeleteOpenOrder(OpenOrder order, bool saveAfterDelete)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetDeleteOpenOrder?");
                // The query keys here start with capital letters, unlike the other methods, and
                // are sent exactly as written.
                uri.Append(string.Format("OutletCode={0}&", order.nlOutletCode));
                uri.Append(string.Format("OrderNumber={0}&", order.nlOrderNumber));
                // The order's own trading date is formatted the same way as the DateTime
                // parameters in the other methods.
                uri.Append(string.Format("TradingDate={0:yyyy-MM-ddTHH:mm:ss}", order.dTradingDate));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // On success the body must be a JSON boolean or a value Json.NET can
                        // convert to one. On the error paths Result stays false, so only HasError
                        // tells a failed call from a false reply.
                        var results = JsonConvert.DeserializeObject<bool>(await response.Content.ReadAsStringAsync());

                        return new LoadBoolResult
                        {
                            Error = null,
                            HasError = false,
                            Result = results
                        };

                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadBoolResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadBoolResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }


        /// <summary>
        /// Asks the server to rebuild a saved favorite as a new order at the given outlet. It
        /// returns the resulting OpenOrder rows and also records them through AddOrderToCollection.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<OpenOrder>> ReOrderFavorite(int favoriteCode,
            int outletCode,
            int utcOffSet)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetReOrderFavorite?");
                uri.Append(string.Format("outletCode={0}&", outletCode));
                uri.Append(string.Format("favoriteCode={0}&", favoriteCode));
                // The UTC offset is sent as a plain integer. Its unit is whatever the server
                // expects; this method does no conversion.
                uri.Append(string.Format("utcOffSet={0}", utcOffSet));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The deserialized orders go to AddOrderToCollection before the result is
                        // built. If that call or the ToList below throws, for example on a JSON
                        // null body, the inner catch returns an error even though the server has
                        // already created the order.
                        var results = JsonConvert.DeserializeObject<List<OpenOrder>>(await response.Content.ReadAsStringAsync());

                        //Add to the Repo
                        AddOrderToCollection(results);

                        // Results is a separate list copied from the one passed to
                        // AddOrderToCollection.
                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = results.ToList()
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }

        }

        /// <summary>
        /// Reorders a closed order by POSTing the whole ReOrderHelper as JSON rather than query
        /// parameters, and returns the OpenOrder rows the server replies with. Unlike the other two
        /// reorder methods, it does not pass the orders to AddOrderToCollection.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<OpenOrder>> ReOrderClosedOrderPost(ReOrderHelper helper)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                // The data goes in the request body, so the path has no query string.
                uri.Append("talteNor/Data/GetReOrderClosedOrderPost");

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // ReferenceLoopHandling.Ignore drops properties that would loop back to an object
                // already being written, instead of throwing. DateTimeZoneHandling.Unspecified
                // writes DateTime values without a zone designator. The body is sent as UTF-8 with
                // content type application/json.
                var content = new StringContent(JsonConvert.SerializeObject(helper,
                                                                          Formatting.None,
                                                                          new JsonSerializerSettings
                                                                              {
                                                                                  ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                                                                                  DateTimeZoneHandling = DateTimeZoneHandling.Unspecified
                                                                              }), Encoding.UTF8,
                                                                              "application/json");


                // Serialization happens before this send and inside the outer try, so a serializer
                // failure is reported through the outer catch.
                var response = await httpClient.PostAsync(uri.ToString(), content);

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply is read as a list of orders, the same shape as the GET reorder
                        // methods.
                        var results =
                            JsonConvert.DeserializeObject<List<OpenOrder>>(
                                await response.Content.ReadAsStringAsync());

                        // The deserialized list is used directly without copying. A JSON null body
                        // therefore yields Results null with HasError false, rather than an
                        // exception.
                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = results
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }
        }

        /// <summary>
        /// Reorders a past order, identified by its outlet, order number and trading date, into the
        /// outlet given as currentOutlet. It records the new orders through AddOrderToCollection
        /// and returns them. It is the only method here that raises the client timeout.
        /// </summary>
        public async System.Threading.Tasks.Task<LoadResult<OpenOrder>> ReOrderClosedOrder(int orderNumber,
            int outletCode,
            DateTime tradingDate,
            int currentOutlet,
            int utcOffSet)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var uri = new StringBuilder();
                uri.Append("talteNor/Data/GetReOrderClosedOrder?");
                uri.Append(string.Format("orderNumber={0}&", orderNumber));
                uri.Append(string.Format("outletCode={0}&", outletCode));
                uri.Append(string.Format("tradingDate={0:yyyy-MM-ddTHH:mm:ss}&", tradingDate));
                // The parameter currentOutlet is sent under the key currentOutletCode.
                uri.Append(string.Format("currentOutletCode={0}&", currentOutlet));
                uri.Append(string.Format("utcOffSet={0}", utcOffSet));

                var httpClient = new HttpClient(_handler);
                httpClient.BaseAddress = new Uri(_url, UriKind.Absolute);
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // The timeout is two minutes, longer than the HttpClient default of 100 seconds
                // that the other methods keep. If it runs out, GetAsync throws a cancellation
                // exception, which the outer catch returns as an error.
                httpClient.Timeout = TimeSpan.FromMinutes(2);

                // The body is only read after the status check, so an error status never reaches
                // the list deserializer.
                var response = await httpClient.GetAsync(uri.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The list, possibly null when the body is the JSON literal null, is
                        // passed to AddOrderToCollection before the result is built. An exception
                        // from that call is reported by the inner catch.
                        var results =
                            JsonConvert.DeserializeObject<List<OpenOrder>>(
                                await response.Content.ReadAsStringAsync());

                        //Add to the Repo
                        AddOrderToCollection(results);

                        // Unlike ReOrderFavorite, a null list is passed through as a null Results
                        // instead of throwing at ToList, and HasError stays false.
                        return new LoadResult<OpenOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = (results != null ? results.ToList() : null)
                        };
                    }
                    else
                    {
                        var error = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = "" });
                        throw new System.Exception(error.message);
                    }
                }

                catch (Exception ex)
                {
                    // Reached for deserialization errors, for exceptions from AddOrderToCollection
                    // and for the exception carrying the server's error message.
                    return new LoadResult<OpenOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception ex)
            {
                // Reached when offline, on setup errors, and when the send fails or exceeds the
                // two-minute timeout.
                return new LoadResult<OpenOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(ex)
                };
            }

        }

    }
}
