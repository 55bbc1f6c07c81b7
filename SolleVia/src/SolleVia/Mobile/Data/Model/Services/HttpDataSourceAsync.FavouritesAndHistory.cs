/*
 * Loads and changes order favourites, order history, package data and screen settings through a
 * remote web service, and checks whether a newer app version exists. Each method first asks
 * _networkConnection whether a network is available. It then builds a relative path with a query
 * string under talteNor/Data and sends a single GET with a fresh HttpClient that shares _handler
 * and uses _url as its base address. The JSON reply is parsed with Newtonsoft.Json into a result
 * wrapper. No method throws: every failure comes back as a result with HasError set and a message
 * from ExceptionHelper. The methods share no other state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace SolleVia.Mobile.Data.Model.Services
{
    public partial class HttpDataSourceAsync : IDataSource
    {
        #region TalteNor 3 additions

        /// <summary>
        /// Fetches the package item rows for one item of an open order. The order is found by order
        /// number, outlet code and trading date, and the item by its own number plus its parent
        /// item number; all five values go into the query string. On success Results holds the
        /// parsed rows. On any failure HasError is set and Results is not assigned.
        /// </summary>
        public async Task<LoadResult<OpenOrderItem>> LoadOpenOrderItemPackageItem(int orderNumber, int outletCode, DateTime tradingDate, int orderItemNumber, int parentOrderItemNumber)
        {
            // The outer try covers everything up to and including the request. A missing network,
            // an invalid _url (the Uri constructor throws) or a transport failure inside GetAsync
            // all end in the outer catch.
            try
            {
                // Checking first means no client is built and no request is sent when it cannot
                // succeed. Throwing Nointernetmessage sends that text through the same error
                // formatting as every other failure.
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetOpenOrderItemPackageItem?");
                // Each name=value pair except the last ends with '&', so the pair order and the
                // separators must be kept in step. A new parameter added after the last one needs
                // an '&' added to the pair before it.
                url.Append($"orderNumber={orderNumber}&");
                url.Append($"outletCode={outletCode}&");
                // The date goes out without a time zone or offset, so the service reads it as a
                // local wall-clock time. The invariant culture is used, so ':' and the Gregorian
                // calendar apply whatever the device culture. For example, 5 March 2024 at 14:30
                // becomes 2024-03-05T14:30:00.
                url.Append($"tradingDate={tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}&");
                url.Append($"orderItemNumber={orderItemNumber}&");
                // The last pair carries no trailing '&'.
                url.Append($"parentOrderItemNumber={parentOrderItemNumber}");

                // Each call builds its own HttpClient on the shared _handler, so the BaseAddress
                // and Accept header set here affect only this request.
                var client = new HttpClient(_handler) {BaseAddress = new Uri(_url, UriKind.Absolute)};

                // Asks for JSON, the only format that either parse below can read.
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                // Any HTTP status, including 4xx and 5xx, completes normally here. Only
                // transport-level failures throw, and those go to the outer catch.
                response = await client.GetAsync($"{url}");

                // The inner try covers reading and parsing the body. A malformed body on either
                // the success path or the error path is therefore returned as an error result and
                // does not escape.
                try
                {
                    // True only for status codes 200 to 299.
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        // The body must be a JSON array. An empty array "[]" gives an empty result
                        // with no error. A literal null body makes items null, so ToList throws
                        // and the inner catch reports it.
                        var items = JsonConvert.DeserializeObject<List<OpenOrderItem>>(content);

                        return new LoadResult<OpenOrderItem>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    // For a non-success code the body is read as an object with a "message" field,
                    // so {"message":"Order not found"} becomes an Exception with that text. A
                    // non-JSON body makes this parse throw. An empty body parses to null, so
                    // reading .message throws. An object without "message" gives a null message,
                    // and Exception then uses its default text. All of these end in the inner
                    // catch.
                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    // Both catches build the same error shape, so callers can tell a parse failure
                    // from a network failure only by the formatted text.
                    return new LoadResult<OpenOrderItem>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception e)
            {
                // Reached when there is no network, when the URL or client setup fails, or when
                // GetAsync throws.
                return new LoadResult<OpenOrderItem>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Fetches the groups of a package sales item for an outlet and associated group, with an
        /// optional list of group numbers to leave out. Request, parsing and error handling follow
        /// LoadOpenOrderItemPackageItem.
        /// </summary>
        public async Task<LoadResult<OnlinePackageGroup>> LoadPackageGroups(int packageSalesItem, int associatedGroup, int outletCode, List<int> excludePackageGroups)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                // Stays empty when the list is null or has no items. The request then carries
                // "excludePackageGroups=" with no value rather than leaving the parameter out.
                var cron = "";
                if (excludePackageGroups != null && excludePackageGroups.Any())
                {
                    // Numbers are joined with '-' instead of commas, so [3, 7, 12] becomes
                    // "3-7-12" and a single item gives "3" with no separator. Duplicates and order
                    // pass through unchanged.
                    cron = string.Join("-", excludePackageGroups.Select(u => u.ToString()).ToArray());
                }
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetPackageGroups?");
                url.Append($"packageSalesItem={packageSalesItem}&");
                url.Append($"associatedGroup={associatedGroup}&");
                url.Append($"outletCode={outletCode}&");
                url.Append($"excludePackageGroups={cron}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                // The query string is already complete in the builder, so interpolating it
                // produces the full relative URI.
                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        // Expects a JSON array of groups. An empty array means nothing matched and
                        // is not an error.
                        var items = JsonConvert.DeserializeObject<List<OnlinePackageGroup>>(content);

                        return new LoadResult<OnlinePackageGroup>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    // Error bodies are read the same way as in LoadOpenOrderItemPackageItem, so
                    // the service's "message" text becomes the error shown to callers.
                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlinePackageGroup>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<OnlinePackageGroup>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Asks the service to remove one favourite of a user and returns the service's true or
        /// false in Result. The call is a GET even though it changes data, so both arguments travel
        /// in the query string.
        /// </summary>
        public async Task<LoadBoolResult> DeleteFavorite(int favoriteCode, Guid userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetDeleteFavorite?");
                url.Append($"favoriteCode={favoriteCode}&");
                // Guid.ToString() with no format gives the 36-character form of 32 hex digits in
                // groups of 8-4-4-4-12, joined by hyphens.
                url.Append($"userId={userId.ToString()}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        // A successful body must be a bare JSON boolean. An object or array makes
                        // the parse throw, and the inner catch returns an error. HasError false
                        // with Result false therefore means the service answered false, not that
                        // the call failed.
                        var item = JsonConvert.DeserializeObject<bool>(content);

                        return new LoadBoolResult
                        {
                            Error = null,
                            HasError = false,
                            Result = item
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    // Result is not assigned on either error path, so callers must read HasError
                    // before Result.
                    return new LoadBoolResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception e)
            {
                return new LoadBoolResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Asks the service to store a whole order, found by order number, outlet code and trading
        /// date, as a favourite of the user. Returns the service's boolean answer in Result.
        /// </summary>
        public async Task<LoadBoolResult> AddOrderToFavorites(int orderNumber, int outletCode, DateTime tradingDate, Guid userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetAddOrderToFavorites?");
                url.Append($"orderNumber={orderNumber}&");
                url.Append($"outletCode={outletCode}&");
                // Uses the same invariant-culture format without an offset as the package item
                // lookup, so an order is named by the same three keys in both requests.
                url.Append($"tradingDate={tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}&");
                url.Append($"userId={userId.ToString()}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        // As in DeleteFavorite, the body must be a bare JSON boolean, and any
                        // other shape becomes an error result.
                        var items = JsonConvert.DeserializeObject<bool>(content);

                        return new LoadBoolResult
                        {
                            Error = null,
                            HasError = false,
                            Result = items
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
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
            catch (Exception e)
            {
                return new LoadBoolResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Like AddOrderToFavorites but for a single item of an open order, named by
        /// orderItemNumber. Here the user id arrives as a string instead of a Guid.
        /// </summary>
        public async Task<LoadBoolResult> AddOpenOrderItemToFavorites(int orderNumber, int outletCode, DateTime tradingDate, string userId, int orderItemNumber)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetAddOpenOrderItemToFavorites?");
                url.Append($"orderNumber={orderNumber}&");
                url.Append($"outletCode={outletCode}&");
                url.Append($"tradingDate={tradingDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)}&");
                // The string is appended as given, with no URL encoding. A caller must pass plain
                // text such as a Guid's string, because an '&', '=' or space would change how the
                // query string splits.
                url.Append($"userId={userId}&");
                // The last pair carries no trailing '&'.
                url.Append($"orderItemNumber={orderItemNumber}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        // Result holds the service's true or false. Check HasError first, because
                        // an error result leaves Result unassigned.
                        var items = JsonConvert.DeserializeObject<bool>(content);

                        return new LoadBoolResult
                        {
                            Error = null,
                            HasError = false,
                            Result = items
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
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
            catch (Exception e)
            {
                return new LoadBoolResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Loads one page of a user's closed orders for one outlet. The caller chooses the page
        /// through paging.
        /// </summary>
        public async Task<LoadResult<ClosedOrder>> LoadHistory(Guid userId, int outletCode, PagingInformation paging)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetLoadHistory?");
                url.Append($"userId={userId.ToString()}&");
                url.Append($"outletCode={outletCode}&");
                // StartIndex maps to skip and PageSize to take, so StartIndex 20 and PageSize 10
                // send skip=20&take=10. A null paging object throws here, and the outer catch
                // turns that into an error result.
                url.Append($"skip={paging.StartIndex}&");
                url.Append($"take={paging.PageSize}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        // An empty array comes back as an empty Results list with HasError false.
                        // Callers see the end of the data that way, not as an error.
                        var items = JsonConvert.DeserializeObject<List<ClosedOrder>>(content);

                        return new LoadResult<ClosedOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    return new LoadResult<ClosedOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<ClosedOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Uses the same page shape and result type as LoadHistory, but the request carries no
        /// outlet code, only the user and the paging values.
        /// </summary>
        public async Task<LoadResult<ClosedOrder>> LoadHistoryCurrentOrders(Guid userId, PagingInformation paging)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetLoadHistoryCurrentOrders?");
                url.Append($"userId={userId.ToString()}&");
                // Same skip and take mapping as LoadHistory.
                url.Append($"skip={paging.StartIndex}&");
                url.Append($"take={paging.PageSize}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        var items = JsonConvert.DeserializeObject<List<ClosedOrder>>(content);

                        return new LoadResult<ClosedOrder>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    return new LoadResult<ClosedOrder>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<ClosedOrder>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Loads one page of a user's favourites for one outlet with the same skip and take mapping
        /// as LoadHistory. The items come back as OnlineFavorite instead of ClosedOrder.
        /// </summary>
        public async Task<LoadResult<OnlineFavorite>> LoadHistoryFavorites(Guid userId, int outletCode, PagingInformation paging)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetLoadHistoryFavorites?");
                url.Append($"userId={userId.ToString()}&");
                url.Append($"outletCode={outletCode}&");
                // A null paging object fails here, inside the outer try, and is returned as an
                // error.
                url.Append($"skip={paging.StartIndex}&");
                url.Append($"take={paging.PageSize}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        var items = JsonConvert.DeserializeObject<List<OnlineFavorite>>(content);

                        return new LoadResult<OnlineFavorite>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlineFavorite>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<OnlineFavorite>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Fetches the StoreLocation list for a user's favourites header. Only the user id is sent.
        /// </summary>
        public async Task<LoadResult<StoreLocation>> LoadFavoriteHeader(Guid userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetLoadFavoriteHeader?");
                url.Append($"userId={userId.ToString()}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        // Expects a JSON array. A single object rather than an array makes the
                        // parse throw, and the result is then an error.
                        var items = JsonConvert.DeserializeObject<List<StoreLocation>>(content);

                        return new LoadResult<StoreLocation>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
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
            catch (Exception e)
            {
                return new LoadResult<StoreLocation>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Same request shape as LoadFavoriteHeader but against the history header endpoint, and it
        /// returns the same StoreLocation type.
        /// </summary>
        public async Task<LoadResult<StoreLocation>> LoadHistoryHeader(Guid userId)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetLoadHistoryHeader?");
                url.Append($"userId={userId.ToString()}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        var items = JsonConvert.DeserializeObject<List<StoreLocation>>(content);

                        return new LoadResult<StoreLocation>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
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
            catch (Exception e)
            {
                return new LoadResult<StoreLocation>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        /// <summary>
        /// Fetches the favourites screen settings. The method takes no arguments, so the reply does
        /// not depend on user or outlet.
        /// </summary>
        public async Task<LoadResult<WebFavoriteScreen>> LoadFavoriteSceenConfig()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                // No parameters follow, so the path ends without '?'.
                url.Append("talteNor/Data/GetLoadFavoriteSceenConfig");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        var items = JsonConvert.DeserializeObject<List<WebFavoriteScreen>>(content);

                        return new LoadResult<WebFavoriteScreen>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    return new LoadResult<WebFavoriteScreen>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<WebFavoriteScreen>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }
        /// <summary>
        /// The history-screen counterpart of LoadFavoriteSceenConfig, with the same request without
        /// arguments and the same error handling.
        /// </summary>
        public async Task<LoadResult<WebHistoryScreen>> LoadHistorySceenConfig()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                // No query string, as in LoadFavoriteSceenConfig.
                url.Append("talteNor/Data/GetLoadHistorySceenConfig");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        var items = JsonConvert.DeserializeObject<List<WebHistoryScreen>>(content);

                        return new LoadResult<WebHistoryScreen>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    return new LoadResult<WebHistoryScreen>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<WebHistoryScreen>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }

        #endregion

        /// <summary>
        /// Fetches the product modifiers of one package item. All five query values are read from
        /// the item itself.
        /// </summary>
        public async Task<LoadResult<OnlineWebPackageProductModifier>> LoadPackageItemProductModifiers(OnlinePackageItem item)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetLoadPackageItemProductModifiers?");
                // A null item throws on this first field read. The read is inside the outer try,
                // so it comes back as an error result. The item's fields go out under different
                // query names, for example nlSalesItemCode is sent as salesItemCode.
                url.Append($"associatedGroupCode={item.nlAssociatedGroupCode}&");
                url.Append($"outletCode={item.nlOutletCode}&");
                url.Append($"salesItemCode={item.nlSalesItemCode}&");
                url.Append($"webProductCode={item.nlWebProductCode}&");
                // PackageGroupSalesItem is the last pair, so it carries no '&'.
                url.Append($"packageGroupSalesItem={item.PackageGroupSalesItem}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        // Expects a JSON array of modifiers. An empty array gives an empty result
                        // with no error.
                        var items =  JsonConvert.DeserializeObject<List<OnlineWebPackageProductModifier>>(content);

                        return new LoadResult<OnlineWebPackageProductModifier>
                        {
                            Error = null,
                            HasError = false,
                            Results = items.ToList()
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    return new LoadResult<OnlineWebPackageProductModifier>
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex)
                    };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<OnlineWebPackageProductModifier>
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e)
                };
            }
        }
        /// <summary>
        /// Asks the service for the version records of a platform and reports whether the first
        /// record is newer than currentVersion. Only platformId is sent; the comparison is done
        /// here.
        /// </summary>
        public async Task<CheckForUpdateResult> CheckForUpdate(int platformId, decimal currentVersion)
        {
            try
            {
                // Starts false, so a missing record or one that is not newer leaves no update
                // flagged.
                var isUpdate = false;
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }

                HttpResponseMessage response;
                var url = new StringBuilder();
                url.Append("talteNor/Data/GetCheckForUpdate?");
                url.Append($"platformId={platformId}");

                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };

                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                response = await client.GetAsync($"{url}");

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        // Only the first record counts, in the order the service sends them. An
                        // empty array gives null. A JSON null body makes FirstOrDefault throw on a
                        // null source, and the inner catch turns that into an error.
                        var item = JsonConvert.DeserializeObject<List<WebVersion>>(content).FirstOrDefault();

                        // The test is strictly greater than: a server version of 3 against a
                        // current version of 2 sets the flag, while an equal 2 does not.
                        if (item != null && (item.Version > currentVersion))
                        {
                            isUpdate = true;
                        }

                        // With an empty array the result has HasError false, IsUpdateAvailable
                        // false and VersionInfo null, so callers must allow for a null
                        // VersionInfo.
                        return new CheckForUpdateResult
                        {
                            Error = null,
                            HasError = false,
                            VersionInfo = item,
                            IsUpdateAvailable = isUpdate
                        };
                    }

                    throw new Exception(
                        JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(),
                            new { message = "" }).message);
                }
                catch (Exception ex)
                {
                    // IsUpdateAvailable is set to false explicitly on both error paths, and
                    // VersionInfo is left unassigned.
                    return new CheckForUpdateResult
                    {
                        HasError = true,
                        Error = ExceptionHelper.GetFormattedException(ex),
                        IsUpdateAvailable = false
                    };
                }
            }
            catch (Exception e)
            {
                return new CheckForUpdateResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(e),
                    IsUpdateAvailable = false
                };
            }
        }
    }
}
