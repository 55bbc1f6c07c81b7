/*
 * Async wrappers over the server's data endpoints for orders, stores, capacity slots, loyalty and
 * delivery addresses. Each method with its own body checks network availability first. It then
 * builds a relative path and query, sends a GET or a JSON POST through a new HttpClient over the
 * shared _handler, and deserializes the JSON reply with Newtonsoft.Json. A non-success status is
 * read as an object with a message field, and that text becomes the error. Those methods catch
 * every exception and report it in the returned result object, or as false for the two bool
 * methods; the last three methods hand their work to GetResults, GetResult and PostSingleResult.
 */
using SolleVia.Mobile.DataModel;
using SolleVia.Mobile.Model.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace SolleVia.Mobile.Data.Model.Services
{
    public partial class HttpDataSourceAsync : IDataSource
    {
        /// <summary>
        /// Fetches the package items for an existing order, keyed by the order's outlet code, order
        /// number and trading date, plus a free-text message. The reply is a list of OpenOrder,
        /// which is also passed to AddOrderToCollection before it is returned. A null order makes
        /// the first property read throw, and the outer catch turns that into an error result.
        /// </summary>
        public async Task<LoadResult<OpenOrder>> LoadPackageItemsOrder(OpenOrder order, string message)
        {  
            // The outer try covers work before any reply exists: the network check, building the
            // query, and the request itself. A failed send, such as a timeout or a refused
            // connection, lands here and becomes the same HasError shape as a server-reported
            // error.
            try
            {
                // Throwing rather than returning directly sends the no-network case through the
                // same catch and ExceptionHelper formatting as every other failure.
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/GetPackageItemsOrder?");
                builder.Append($"outletCode={order.nlOutletCode}&");
                builder.Append($"orderNumber={order.nlOrderNumber}&");
                // The fixed pattern gives the server a culture-independent timestamp with no zone
                // suffix, so the text does not depend on the device's regional settings.
                builder.Append($"tradingDate={order.dTradingDate:yyyy-MM-ddTHH:mm:ss}&");
                // A null message is sent as an empty value; any other text is percent-encoded, so
                // "a b&c" becomes "a%20b%26c" and cannot split into extra query parameters.
                builder.Append($"message={Uri.EscapeDataString(message ?? string.Empty)}");

                // The path is resolved against _url by standard relative URI rules. If the base
                // address does not end with a slash, its last segment is replaced by the path
                // rather than kept in front of it.
                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                // Clearing first leaves exactly one Accept entry, application/json, whatever
                // defaults the client starts with.
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());

                // The inner try covers reading and parsing the reply. Deserialization errors, the
                // rethrown server message, and exceptions from AddOrderToCollection all end up
                // here.
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // A body of the literal null deserializes to a null list. The ToList call
                        // below then throws, and this method reports it as an error rather than as
                        // an empty success.
                        var results = Newtonsoft.Json.JsonConvert.DeserializeObject<List<OpenOrder>>(await response.Content.ReadAsStringAsync());
                        // This call runs inside the inner try, so if it throws, a reply the server
                        // accepted is still reported to the caller as an error.
                        AddOrderToCollection(results);
                        return new LoadResult<OpenOrder> { Error = null, HasError = false, Results = results.ToList() };
                    }
                    // For a non-success status, the body is expected to be JSON with a message
                    // property. If the body is not JSON, the parse itself throws, and that parse
                    // error becomes the reported error instead.
                    var result = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    // Only the server's message text is kept; the status code is not carried into
                    // the exception.
                    throw new Exception(result.message);
                }
                catch (Exception e)
                {
                    // Both catch blocks build the same result, so a caller cannot tell a transport
                    // failure from a server-reported one except by the Error text.
                    return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Loads the store records for one outlet code. The server returns a JSON array, so the
        /// result is a list even though a single outlet is asked for.
        /// </summary>
        public async Task<LoadResult<StoreLocation>> LoadStore(int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/GetStore?");
                builder.Append($"outletCode={outletCode}");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var results = Newtonsoft.Json.JsonConvert.DeserializeObject<List<StoreLocation>>(await response.Content.ReadAsStringAsync());
                        // ToList copies the deserialized list into the Results list; a null body
                        // makes it throw, and the inner catch reports that as an error.
                        return new LoadResult<StoreLocation> { Error = null, HasError = false, Results = results.ToList() };
                    }
                    var result = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(result.message);
                }
                catch (Exception e)
                {
                    return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Looks up the store matching the beacon details in args. Unlike the GET lookups, the
        /// arguments travel as a JSON request body, and a single StoreLocation object is expected
        /// back.
        /// </summary>
        public async Task<LoadSingleResult<StoreLocation>> LoadStoreByBeacon(BeaconArgs args)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                // No query string is added here, because every input goes in the POST body.
                builder.Append("talteNor/Data/GetStoreByBeacon");
                
                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // ReferenceLoopHandling.Ignore skips a property that would point back to an object
                // already being written, so a cyclic object graph does not make serialization
                // throw. DateTimeZoneHandling.Unspecified writes DateTime values with no Z or
                // offset suffix.
                HttpContent content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(args, new Newtonsoft.Json.JsonSerializerSettings { ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore, DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Unspecified }), Encoding.UTF8, "application/json");
                var response = await hm.PostAsync(builder.ToString(), content);

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // A success body of the literal null gives a null Result while HasError
                        // stays false, so callers must check Result as well as HasError.
                        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<StoreLocation>(await response.Content.ReadAsStringAsync());
                        return new LoadSingleResult<StoreLocation> { Error = null, HasError = false, Result = result };
                    }
                    var exception = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(exception.message);
                }
                catch (Exception e)
                {
                    return new LoadSingleResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadSingleResult<StoreLocation> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Sends the whole order to the server as JSON and returns the order the server sends back.
        /// The callers' copy is not updated here, so any server-side changes exist only in the
        /// returned Result.
        /// </summary>
        public async Task<LoadSingleResult<OpenOrder>> SaveOpenOrder(OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/SaveOpenOrder");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // These are the same serializer settings as in the beacon lookup, so DateTime
                // fields such as the trading date are sent without zone conversion.
                HttpContent content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(order, new Newtonsoft.Json.JsonSerializerSettings { ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore, DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Unspecified }), Encoding.UTF8, "application/json");
                var response = await hm.PostAsync(builder.ToString(), content);

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<OpenOrder>(await response.Content.ReadAsStringAsync());
                        return new LoadSingleResult<OpenOrder> { Error = null, HasError = false, Result = result };
                    }
                    var exception = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(exception.message);
                }
                catch (Exception e)
                {
                    return new LoadSingleResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadSingleResult<OpenOrder> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Fetches the full list of drive-thru auto descriptions. The request takes no parameters,
        /// so every call asks the server for the same set.
        /// </summary>
        public async Task<LoadResult<DriveThruAutoDescription>> LoadAutoDescriptions()
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/GetAutoDescriptions");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The reply must be a JSON array; a single object or a null body fails
                        // here and comes back as an error result.
                        var results = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DriveThruAutoDescription>>(await response.Content.ReadAsStringAsync());
                        return new LoadResult<DriveThruAutoDescription> { Error = null, HasError = false, Results = results.ToList() };
                    }
                    var result = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(result.message);
                }
                catch (Exception e)
                {
                    return new LoadResult<DriveThruAutoDescription> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<DriveThruAutoDescription> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Loads the radius mapping for one outlet as a single object rather than a list.
        /// </summary>
        public async Task<LoadSingleResult<WebRadiusMapping>> LoadRadiusMapping(int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/GetRadiusDetails?");
                builder.Append($"outletCode={outletCode}");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // A success body of the literal null yields a null Result with HasError
                        // false.
                        var results = Newtonsoft.Json.JsonConvert.DeserializeObject<WebRadiusMapping>(await response.Content.ReadAsStringAsync());
                        return new LoadSingleResult<WebRadiusMapping> { Error = null, HasError = false, Result = results };
                    }
                    var result = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(result.message);
                }
                catch (Exception e)
                {
                    return new LoadSingleResult<WebRadiusMapping> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadSingleResult<WebRadiusMapping> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// The coordinates go into the query as written by invariant number formatting.
        /// </summary>
        public async Task<LoadBoolResult> LoadNewsAndOffersAvailable(double latitude, double longitude)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/GetNewsAndOffersAvailable?");
                // Invariant formatting always uses a dot as the decimal separator. In a culture
                // that writes 59,91, the value still goes out as latitude=59.91, which keeps the
                // query parseable.
                builder.Append(FormattableString.Invariant($"latitude={latitude}&"));
                builder.Append(FormattableString.Invariant($"longitude={longitude}"));

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The body must be a JSON boolean (true or false), which becomes Result.
                        var results = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(await response.Content.ReadAsStringAsync());
                        return new LoadBoolResult { Error = null, HasError = false, Result = results };
                    }
                    var result = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(result.message);
                }
                catch (Exception e)
                {
                    return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Lists the capacity slots for an outlet on a trading date. The optional order lets the
        /// server know which existing order is asking for slots.
        /// </summary>
        public async Task<LoadResult<CapacityManagmentSlots>> LoadCapacitySlots(int outletCode, DateTime tradingDate, OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/GetCapacitySlots?");
                // A null order is allowed here, unlike in the order-based lookups, and is sent as
                // order number 0. For example, outlet 12 with no order gives the query
                // outletCode=12&tradingDate=…&orderNumber=0.
                var orderNumber = 0;
                if (order != null)
                    orderNumber = order.nlOrderNumber;
                builder.Append($"outletCode={outletCode}&");
                builder.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}&");
                // This is the last parameter, so no trailing ampersand follows it.
                builder.Append($"orderNumber={orderNumber}");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var results = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CapacityManagmentSlots>>(await response.Content.ReadAsStringAsync());
                        return new LoadResult<CapacityManagmentSlots> { Error = null, HasError = false, Results = results.ToList() };
                    }
                    var result = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(result.message);
                }
                catch (Exception e)
                {
                    return new LoadResult<CapacityManagmentSlots> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<CapacityManagmentSlots> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Posts one reservation slot and returns the reservation the server stores. Note that the
        /// endpoint name SaveCapacitySlots is plural while the body is a single object.
        /// </summary>
        public async Task<LoadSingleResult<Online_NextNumber_Reservations>> SaveCapacitySlot(Online_NextNumber_Reservations slot)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/SaveCapacitySlots");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // The slot is serialized with the same loop and date settings as the other POST
                // calls in this class.
                HttpContent content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(slot, new Newtonsoft.Json.JsonSerializerSettings { ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore, DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Unspecified }), Encoding.UTF8, "application/json");
                var response = await hm.PostAsync(builder.ToString(), content);

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The returned reservation is what the caller should keep, since it is the
                        // server's version of the slot.
                        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<Online_NextNumber_Reservations>(await response.Content.ReadAsStringAsync());
                        return new LoadSingleResult<Online_NextNumber_Reservations> { Error = null, HasError = false, Result = result };
                    }
                    var exception = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(exception.message);
                }
                catch (Exception e)
                {
                    return new LoadSingleResult<Online_NextNumber_Reservations> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadSingleResult<Online_NextNumber_Reservations> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }
        
        /// <summary>
        /// Loads the next-number reservations for one order, identified by outlet code, trading
        /// date and order number. These are the same three keys that identify an order elsewhere in
        /// this class.
        /// </summary>
        public async Task<LoadResult<Online_NextNumber_Reservations>> LoadOnlineNextNumberReservations(int outletCode, DateTime tradingDate, int orderNumber)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/GetOnlineNextNumberReservations?");
                builder.Append($"outletCode={outletCode}&");
                builder.Append($"tradingDate={tradingDate:yyyy-MM-ddTHH:mm:ss}&");
                // The date in the query above uses the same fixed yyyy-MM-ddTHH:mm:ss pattern as
                // the other order lookups.
                builder.Append($"orderNumber={orderNumber}");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var results = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Online_NextNumber_Reservations>>(await response.Content.ReadAsStringAsync());
                        return new LoadResult<Online_NextNumber_Reservations> { Error = null, HasError = false, Results = results.ToList() };
                    }
                    var result = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(result.message);
                }
                catch (Exception e)
                {
                    return new LoadResult<Online_NextNumber_Reservations> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadResult<Online_NextNumber_Reservations> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Looks up one menu item by its PLU code within an outlet and returns it as a single
        /// WebSalesMenuItem.
        /// </summary>
        public async Task<LoadSingleResult<WebSalesMenuItem>> LoadPlexureMenuItemByPlu(int pluCode, int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/GetPlexureMenuItemByPlu?");
                builder.Append($"pluCode={pluCode}&");
                builder.Append($"outletCode={outletCode}");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // A success reply that holds JSON null gives a null Result without an
                        // error, for example when there is no match.
                        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<WebSalesMenuItem>(await response.Content.ReadAsStringAsync());
                        return new LoadSingleResult<WebSalesMenuItem> { Error = null, HasError = false, Result = result };
                    }
                    var exception = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(exception.message);
                }
                catch (Exception e)
                {
                    return new LoadSingleResult<WebSalesMenuItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadSingleResult<WebSalesMenuItem> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Posts a loyalty record as JSON and returns the record as the server sends it back.
        /// </summary>
        public async Task<LoadSingleResult<aspnetMembershipLoyalty>> SaveLoyalty(aspnetMembershipLoyalty loyalty)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/SaveLoyalty");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // The request body is UTF-8 JSON with a matching content type, built with the
                // shared settings.
                HttpContent content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(loyalty, new Newtonsoft.Json.JsonSerializerSettings { ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore, DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Unspecified }), Encoding.UTF8, "application/json");
                var response = await hm.PostAsync(builder.ToString(), content);

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<aspnetMembershipLoyalty>(await response.Content.ReadAsStringAsync());
                        return new LoadSingleResult<aspnetMembershipLoyalty> { Error = null, HasError = false, Result = result };
                    }
                    var exception = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(exception.message);
                }
                catch (Exception e)
                {
                    return new LoadSingleResult<aspnetMembershipLoyalty> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadSingleResult<aspnetMembershipLoyalty> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Fetches the store's UTC offset as a bare integer. The unit is whatever the server sends,
        /// and it is not converted here.
        /// </summary>
        public async Task<LoadSingleResult<int>> LoadStoreUtcOffset(int outletCode)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/GetStoreUtcOffset?");
                builder.Append($"outletCode={outletCode}");

                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());

                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The body must be a plain JSON number, such as 60. A fractional or
                        // non-numeric body fails to parse and is reported as an error.
                        var results = Newtonsoft.Json.JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
                        return new LoadSingleResult<int> { Error = null, HasError = false, Result = results };
                    }
                    var result = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(result.message);
                }
                catch (Exception e)
                {
                    return new LoadSingleResult<int> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
                }
            }
            catch (Exception e)
            {
                return new LoadSingleResult<int> { HasError = true, Error = ExceptionHelper.GetFormattedException(e) };
            }
        }

        /// <summary>
        /// Sends the device data together with the order's outlet code, order number and trading
        /// date, and returns the server's boolean answer.
        /// </summary>
        public async Task<bool> KountInquiry(string deviceData, OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/KountInquiry?");
                // The device data is appended to the query exactly as passed in.
                builder.Append($"deviceData={deviceData}&");
                builder.Append($"outletCode={order.nlOutletCode}&");
                builder.Append($"orderNumber={order.nlOrderNumber}&");
                // The trading date is written with plain interpolation, not the fixed pattern used
                // by the other order lookups.
                builder.Append($"tradingDate={order.dTradingDate}");
                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // Only a JSON boolean body is accepted; its value is returned as is.
                        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(await response.Content.ReadAsStringAsync());
                        return result;
                    }
                    var exception = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(exception.message);
                }
                catch (Exception)
                {
                    // Every failure collapses to false, including no network, a server error, or a
                    // bad body. A caller therefore cannot tell a false answer from a failed call.
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the order's outlet code, order number and trading date to the update endpoint and
        /// returns the server's boolean reply. Every failure is also reported as false.
        /// </summary>
        public async Task<bool> KountUpdate(OpenOrder order)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                var builder = new StringBuilder();
                builder.Append("talteNor/Data/KountUpdate?");
                builder.Append($"outletCode={order.nlOutletCode}&");
                builder.Append($"orderNumber={order.nlOrderNumber}&");
                // The trading date again uses plain interpolation, not the fixed pattern.
                builder.Append($"tradingDate={order.dTradingDate}");
                var hm = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                hm.DefaultRequestHeaders.Accept.Clear();
                hm.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var response = await hm.GetAsync(builder.ToString());
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(await response.Content.ReadAsStringAsync());
                        // True only when the server explicitly answers true.
                        return result;
                    }
                    var exception = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { message = string.Empty });
                    throw new Exception(exception.message);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the saved delivery addresses for a user. The user id is passed as a named value to
        /// GetResults rather than appended to a path by hand.
        /// </summary>
        public async Task<LoadResult<WebDeliveryAddress>> DeliveryAddresses(string userId)
        {
            var routeValues = new Dictionary<string, string>
            {
                {"userId",userId }
            };
            // The LoadResult and any error handling come from GetResults; this method adds nothing
            // beyond the endpoint path and the value map.
            return await GetResults<WebDeliveryAddress>("talteNor/Data/GetDeliveryAddresses", routeValues);
        }

        /// <summary>
        /// Deletes one delivery address, identified by the user id and the address code, and
        /// returns the server's boolean reply.
        /// </summary>
        public async Task<LoadSingleResult<bool>> DeleteAddress(string userId, int code)
        {
            // All values in the map are strings, so the integer code is converted with ToString,
            // which gives plain digits such as "42" for an int.
            var routeValues = new Dictionary<string, string>
            {
                {"userId",userId },
                {"code",code.ToString() }
            };
            return await GetResult<bool>("talteNor/Data/DeleteDeliveryAddress", routeValues);
        }

        /// <summary>
        /// Posts a delivery address and returns the server's version of it. Both the request body
        /// and the reply use the WebDeliveryAddress type.
        /// </summary>
        public async Task<LoadSingleResult<WebDeliveryAddress>> SaveDeliveryAddress(WebDeliveryAddress item)
        {
            // The two type arguments name the type sent and the type expected back; here they are
            // the same.
            return await PostSingleResult<WebDeliveryAddress, WebDeliveryAddress>("talteNor/Data/SaveDeliveryAddress", item);
        }
    }
}
