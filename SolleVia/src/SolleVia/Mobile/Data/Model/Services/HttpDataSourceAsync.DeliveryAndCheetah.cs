/*
 * Wraps a remote JSON web API for delivery and loyalty operations, and returns every outcome as a
 * result object instead of throwing. The public endpoint methods only shape their inputs: they put
 * them in a parameter dictionary or an interpolated query string, then call one of four generic
 * helpers. GetResult and GetResults send GET requests and turn the dictionary into a query string.
 * PostSingleResult and Post send the item as a JSON body. Each helper first checks the injected
 * network connection, then sends the request through a new HttpClient that shares one handler and
 * one absolute base URL. Any exception or non-success status is folded into HasError and Error, so
 * callers must check HasError before they read Result or Results.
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
    public class HttpDataSourceAsync : IDataSource
    {
        #region Data

        /// <summary>
        /// Thrown inside each helper when the network check fails; the helper's own catch turns it
        /// into the Error of the returned result, so callers never see it as an exception.
        /// </summary>
        const string Nointernetmessage = "No internet connection is available. Try again later.";
        /// <summary>
        /// Asked once at the start of every helper; a false answer ends the call before any URL or
        /// HttpClient is built.
        /// </summary>
        readonly INetworkConnection _networkConnection;
        /// <summary>
        /// Used as the base address of every client, and the relative endpoint paths resolve
        /// against it; a value that is not an absolute URI makes the Uri constructor throw, which
        /// the outer catch reports as an error result.
        /// </summary>
        readonly string _url;
        /// <summary>
        /// Shared by all the short-lived HttpClient instances the helpers create, so settings made
        /// on this handler apply to every request.
        /// </summary>
        readonly HttpClientHandler _handler;

        #endregion

        public async Task<LoadSingleResult<WebDeliveryPrepTimes>> DeliveryPrepTime(Decimal value)
        {
            // "0.00" always gives two decimals and rounds the rest, so 12.345 becomes "12.35"; the
            // decimal separator follows the invariant culture.
            Dictionary<string, string> q = new Dictionary<string, string>() { { "value", value.ToString("0.00", CultureInfo.InvariantCulture) } };
            var weboutlets = await GetResult<WebDeliveryPrepTimes>("talteNor/Data/GetDeliveryPrepTime", q);
            return weboutlets;
        }

        public async Task<LoadSingleResult<WebDeliverySizes>> DeliverySize(Decimal value)
        {
            // Formats the value the same way as DeliveryPrepTime, for example 7.5 becomes "7.50",
            // before it is sent to the size endpoint.
            Dictionary<string, string> q = new Dictionary<string, string>() { { "value", value.ToString("0.00", CultureInfo.InvariantCulture) } };
            var weboutlets = await GetResult<WebDeliverySizes>("talteNor/Data/GetDeliverySize", q);
            return weboutlets;
        }

        public async Task<LoadSingleResult<bool>> DeleteWebDelivery(OpenOrder order)
        {
            // The three keys outletcode, ordernumber and tradingdate identify an order in most
            // delivery calls here; each value is the field's default ToString output, added to the
            // query without further encoding.
            Dictionary<string, string> q = new Dictionary<string, string>() { { "outletcode", order.nlOutletCode.ToString() }, { "ordernumber", order.nlOrderNumber.ToString() }, { "tradingdate", order.dTradingDate.ToString() } };
            var weboutlets = await GetResult<bool>("talteNor/Data/DeleteWebDelivery", q);
            return weboutlets;
        }

        public async Task<LoadSingleResult<WebDeliveries>> Deliveries(OpenOrder order)
        {
            Dictionary<string, string> q = new Dictionary<string, string>() { { "outletcode", order.nlOutletCode.ToString() }, { "ordernumber", order.nlOrderNumber.ToString() }, { "tradingdate", order.dTradingDate.ToString() } };
            var weboutlets = await GetResult<WebDeliveries>("talteNor/Data/GetWebDeliveries", q);
            return weboutlets;
        }

        /// <summary>
        /// Sends exactly the same three keys to the same endpoint as the OpenOrder overload, so
        /// open and closed orders reach the server in the same form.
        /// </summary>
        public async Task<LoadSingleResult<WebDeliveries>> Deliveries(ClosedOrder order)
        {
            Dictionary<string, string> q = new Dictionary<string, string>() { { "outletcode", order.nlOutletCode.ToString() }, { "ordernumber", order.nlOrderNumber.ToString() }, { "tradingdate", order.dTradingDate.ToString() } };
            var weboutlets = await GetResult<WebDeliveries>("talteNor/Data/GetWebDeliveries", q);
            return weboutlets;
        }

        public async Task<LoadSingleResult<string>> GetDeliveryQuoteByAddressId(OpenOrder order, int addressId, DateTime? scheduledTime)
        {
            // A null scheduledTime still adds the key with an empty value, giving
            // "...&scheduledTime=", and only the non-null case passes through
            // OrderFunctions.EncodeString; the address id is passed through it as well.
            Dictionary<string, string> q = new Dictionary<string, string>() { { "outletcode", order.nlOutletCode.ToString() }, { "ordernumber", order.nlOrderNumber.ToString() }, { "tradingdate", order.dTradingDate.ToString() }, { "deliveryAddress", OrderFunctions.EncodeString(addressId.ToString()) }, { "scheduledTime", (scheduledTime == null ? "" : OrderFunctions.EncodeString(scheduledTime.ToString())) } };
            var weboutlets = await GetResult<string>("talteNor/Data/GetDeliveryQuoteByAddressId", q);
            return weboutlets;
        }

        public async Task<LoadSingleResult<Boolean>> UpdateDeliveryQuoteType(OpenOrder order, Boolean isScheduled)
        {
            // bool.ToString yields "True" or "False", and that capitalised text is what the server
            // receives as isScheduled.
            Dictionary<string, string> q = new Dictionary<string, string>() { { "outletcode", order.nlOutletCode.ToString() }, { "ordernumber", order.nlOrderNumber.ToString() }, { "tradingdate", order.dTradingDate.ToString() }, { "isScheduled", isScheduled.ToString() } };
            var weboutlets = await GetResult<bool>("talteNor/Data/UpdateDeliveryQuoteType", q);
            return weboutlets;
        }

        public async Task<LoadSingleResult<DeliveryConfig>> GetDeliveryConfig(int outletcode)
        {
            Dictionary<string, string> q = new Dictionary<string, string>() { { "outletcode", outletcode.ToString() } };
            var weboutlets = await GetResult<DeliveryConfig>("talteNor/Data/GetDeliveryConfig", q);
            return weboutlets;
        }

        /// <summary>
        /// GET helper for endpoints that return a JSON array; the body is read as List&lt;T&gt; and
        /// copied into Results.
        /// </summary>
        async Task<LoadResult<T>> GetResults<T>(string url, Dictionary<string, string> parameters = null)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                StringBuilder builder = new StringBuilder();
                // The "?" is added only when at least one parameter exists, so a null or empty
                // dictionary leaves the path bare.
                builder.Append(url + ((parameters != null && parameters.Count > 0) ? "?" : ""));
                if (parameters != null)
                {
                    foreach (var parameter in parameters)
                    {
                        // Values are appended as given, so any escaping must already be done by
                        // the caller; with outletcode=5 and ordernumber=12 the builder holds
                        // "path?outletcode=5&ordernumber=12&".
                        builder.Append(parameter.Key + "=" + parameter.Value + "&");
                    }
                }

                HttpClient client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // TrimEnd('&') strips the separator left after the last pair, giving
                // "path?outletcode=5&ordernumber=12".
                response = await client.GetAsync(builder.ToString().TrimEnd('&'));
                // The inner try covers reading and parsing the response, while the outer one
                // covers the network check, client setup and the send itself; both build the same
                // error shape.
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // A body of JSON null deserializes to a null list, and the ToList call
                        // below then throws, which the inner catch reports as an error result.
                        var results = JsonConvert.DeserializeObject<List<T>>(await response.Content.ReadAsStringAsync());
                        LoadResult<T> webapplicationveryifyresponse = new LoadResult<T>() { Error = null, HasError = false, Results = results.ToList() };
                        return webapplicationveryifyresponse;
                    }
                    else
                    {
                        // The anonymous object is only a type template, so that a failure body is
                        // read as an object with a string "message" property.
                        var errorObj = new { message = "" };
                        // If the body cannot be parsed this way or has no object, the exception
                        // raised here goes to the same catch as the message exception below.
                        var errorMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), errorObj).message;
                        // Rethrowing the server's message lets the inner catch build the error
                        // result, so one path handles both parse failures and server errors.
                        throw new Exception(errorMessage);
                    }
                }
                catch (Exception ex)
                {
                    LoadResult<T> webapplicationveryifyresponse = new LoadResult<T>() { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                    return webapplicationveryifyresponse;
                }
            }
            catch (Exception ex)
            {
                LoadResult<T> webapplicationveryifyresponse = new LoadResult<T>() { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                return webapplicationveryifyresponse;
            }
        }

        /// <summary>
        /// Single-object counterpart of GetResults; it builds the query string the same way, and
        /// the endpoint wrappers above all go through it.
        /// </summary>
        public async Task<LoadSingleResult<T>> GetResult<T>(string url, Dictionary<string, string> parameters = null)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                StringBuilder builder = new StringBuilder();
                builder.Append(url + ((parameters != null && parameters.Count > 0) ? "?" : ""));
                if (parameters != null)
                {
                    foreach (var parameter in parameters)
                    {
                        builder.Append(parameter.Key + "=" + parameter.Value + "&");
                    }
                }
                HttpClient client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                response = await client.GetAsync(builder.ToString().TrimEnd('&'));
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // A JSON null body yields default(T), for example null for string or false
                        // for bool, and this is still returned as a success.
                        var results = JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
                        LoadSingleResult<T> webapplicationveryifyresponse = new LoadSingleResult<T>() { Error = null, HasError = false, Result = results };
                        return webapplicationveryifyresponse;
                    }
                    else
                    {
                        var errorObj = new { message = "" };
                        // Same failure handling as in GetResults: the server's "message" text
                        // becomes the Error once the catch below formats it.
                        var errorMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), errorObj).message;
                        throw new Exception(errorMessage);
                    }
                }
                catch (Exception ex)
                {
                    LoadSingleResult<T> webapplicationveryifyresponse = new LoadSingleResult<T>() { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                    return webapplicationveryifyresponse;
                }
            }
            catch (Exception ex)
            {
                LoadSingleResult<T> webapplicationveryifyresponse = new LoadSingleResult<T>() { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                return webapplicationveryifyresponse;
            }
        }

        /// <summary>
        /// POST helper for one returned object; the url is used as given, so any query string must
        /// already be in it, as the Cheetah wrappers do.
        /// </summary>
        public async Task<LoadSingleResult<T>> PostSingleResult<T, U>(string url, U item)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                StringBuilder builder = new StringBuilder();
                builder.Append(url);
                HttpClient client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // ReferenceLoopHandling.Ignore leaves out properties that would serialize an
                // object already being written, instead of failing, and DateTimeZoneHandling.Local
                // converts DateTime values to local time before they are written.
                StringContent stringContent = new StringContent(JsonConvert.SerializeObject(item, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Local }), Encoding.UTF8, "application/json");
                response = await client.PostAsync(builder.ToString(), stringContent);
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // As in GetResult, a JSON null response becomes default(T) inside a
                        // successful result.
                        var results = JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());

                        LoadSingleResult<T> webapplicationveryifyresponse = new LoadSingleResult<T>() { Error = null, HasError = false, Result = results };
                        return webapplicationveryifyresponse;
                    }
                    else
                    {
                        var errorObj = new { message = "" };
                        var errorMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), errorObj).message;
                        throw new Exception(errorMessage);
                    }
                }
                catch (Exception ex)
                {
                    LoadSingleResult<T> webapplicationveryifyresponse = new LoadSingleResult<T>() { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                    return webapplicationveryifyresponse;
                }
            }
            catch (Exception ex)
            {
                LoadSingleResult<T> webapplicationveryifyresponse = new LoadSingleResult<T>() { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                return webapplicationveryifyresponse;
            }
        }

        /// <summary>
        /// POST helper for endpoints that answer with a JSON array, using the same body
        /// serialization as PostSingleResult.
        /// </summary>
        public async Task<LoadResult<T>> Post<T, U>(string url, U item)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                {
                    throw new Exception(Nointernetmessage);
                }
                HttpResponseMessage response;
                StringBuilder builder = new StringBuilder();
                builder.Append(url);
                HttpClient client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                StringContent stringContent = new StringContent(JsonConvert.SerializeObject(item, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, DateTimeZoneHandling = DateTimeZoneHandling.Local }), Encoding.UTF8, "application/json");
                response = await client.PostAsync(builder.ToString(), stringContent);
                try
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var results = JsonConvert.DeserializeObject<List<T>>(await response.Content.ReadAsStringAsync());

                        // Unlike GetResults, the list is stored without ToList, so a JSON null
                        // body gives a successful result whose Results is null.
                        LoadResult<T> webapplicationveryifyresponse = new LoadResult<T>() { Error = null, HasError = false, Results = results };
                        return webapplicationveryifyresponse;
                    }
                    else
                    {
                        var errorObj = new { message = "" };
                        var errorMessage = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), errorObj).message;
                        throw new Exception(errorMessage);
                    }
                }
                catch (Exception ex)
                {
                    LoadResult<T> webapplicationveryifyresponse = new LoadResult<T>() { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                    return webapplicationveryifyresponse;
                }
            }
            catch (Exception ex)
            {
                LoadResult<T> webapplicationveryifyresponse = new LoadResult<T>() { HasError = true, Error = ExceptionHelper.GetFormattedException(ex) };
                return webapplicationveryifyresponse;
            }
        }

        /// <summary>
        /// storeId and deviceId are interpolated into the query string unencoded, and the user
        /// object goes in the JSON body.
        /// </summary>
        public Task<LoadSingleResult<Boolean>> Cheetah_LoginUser(TalteNorUser user, int storeId, string deviceId)
        {
            string url = $"talteNor/Cheetah/LoginUserWithDeviceId?storeId={storeId}&deviceId={deviceId}";
            return PostSingleResult<bool, TalteNorUser>(url, user);
        }
        public Task<LoadSingleResult<Boolean>> Cheetah_RegisterUser(TalteNorUser user, DateTime dateOfBirth, int storeId)
        {
            // dateOfBirth is interpolated with the current culture's default DateTime format, so
            // the text sent depends on the device's culture settings.
            string url = $"talteNor/Cheetah/RegisterUser?dateOfBirth={dateOfBirth}&storeId={storeId}";
            return PostSingleResult<bool, TalteNorUser>(url, user);
        }
        public Task<LoadSingleResult<Boolean>> Cheetah_DeleteUser(TalteNorUser user)
        {
            // No query string is used; the server identifies the user from the posted body alone.
            string url = $"talteNor/Cheetah/DeleteUser";
            return PostSingleResult<bool, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<string>> Cheetah_GetLoyaltyCard(TalteNorUser user)
        {
            string url = $"talteNor/Cheetah/GetLoyaltyCard";
            return PostSingleResult<string, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<TalteNor.CheetahLoyalty.Model.Offers>> Cheetah_GetOffers(TalteNorUser user, string placement)
        {
            // placement is inserted as given, so characters such as '&' or spaces are not escaped
            // before the request is sent.
            string url = $"talteNor/Cheetah/GetOffers?placement={placement}";
            return PostSingleResult<TalteNor.CheetahLoyalty.Model.Offers, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<TalteNor.CheetahLoyalty.Model.OfferDetail>> Cheetah_GetOffer(int offerID, bool isMobileDetail)
        {
            // Unlike the other Cheetah calls this one is a GET, so its parameters pass through the
            // dictionary-to-query path of GetResult; isMobileDetail becomes "True" or "False".
            Dictionary<string, string> paramaters = new Dictionary<string, string>() { { "offerID", $"{offerID}" }, { "isMobileDetail", $"{isMobileDetail}" } };
            string url = $"talteNor/Cheetah/GetOffer";
            return GetResult<TalteNor.CheetahLoyalty.Model.OfferDetail>(url, paramaters);
        }

        public Task<LoadSingleResult<TalteNor.CheetahLoyalty.Model.CreateOfferResponse>> Cheetah_CreateOfferResponse(TalteNorUser user, int offerID)
        {
            string url = $"talteNor/Cheetah/CreateOfferResponse?offerID={offerID}";
            return PostSingleResult<TalteNor.CheetahLoyalty.Model.CreateOfferResponse, TalteNorUser>(url, user);
        }

        public Task<LoadSingleResult<TalteNor.CheetahLoyalty.Model.CheetahNotificationResponse>> Cheetah_RegisterDevice(string deviceId, string deviceToken)
        {
            // Both values go through GetResult unencoded, so a token that contains '&' or '='
            // would change how the query string splits.
            Dictionary<string, string> paramaters = new Dictionary<string, string>() { { "deviceId", deviceId }, { "deviceToken", deviceToken } };
            string url = $"talteNor/Cheetah/RegisterDevice";
            return GetResult<TalteNor.CheetahLoyalty.Model.CheetahNotificationResponse>(url, paramaters);
        }
    }
}
