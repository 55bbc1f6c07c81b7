/*
 * Sends membership requests to a remote data service over HTTP and turns each reply into a
 * ChangePasswordResult: password change, password reset, sending details, a user-existence check
 * and registration. Each public operation first checks the injected network connection and builds
 * a relative path. It then creates an HttpClient rooted at the stored base address, sets a JSON
 * Accept header, adds the optional WAF token and sends the request. A success status has its body
 * read as a JSON boolean into Result. A failure status, and any exception raised along the way, is
 * caught and returned as a result with HasError set. Registration alone posts a JSON body and uses
 * the shared handler.
 */
using Newtonsoft.Json;
using SolleVia.Mobile.Data.Model;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace SolleVia.Mobile.Data
{
    public class MembershipServiceAsync : IMembershipServiceAsync
    {
        #region Constructor and Fields
        // Member variables
        private readonly INetworkConnection _networkConnection;
        /// <summary>
        /// Parsed with UriKind.Absolute on every call, so a value that is not an absolute URI fails
        /// inside each operation and comes back as an error result rather than failing in the
        /// constructor.
        /// </summary>
        private readonly string _url;
        /// <summary>
        /// Only RegisterUser passes this handler to its clients, so only registration gets the
        /// decompression set up in the constructor; the other operations build clients with default
        /// handlers.
        /// </summary>
        private readonly HttpClientHandler _handler = new HttpClientHandler();
        /// <summary>
        /// Thrown when the device reports no network; the catch in each operation turns it into the
        /// result's Error.
        /// </summary>
        private const string Nointernetmessage = "No internet connection is available. Try again later.";
        /// <summary>
        /// Stays null until SetWafService is called; AddWafToken copes with that.
        /// </summary>
        private IWafService _wafService;

        /// <summary>
        /// Initializes a new instance of the <see cref="MembershipServiceAsync"/> class.
        /// </summary>
        /// <param name="dataUriAddress">The base address of the data service.</param>
        public MembershipServiceAsync(string dataUriAddress, INetworkConnection connection)
        {
            _url = dataUriAddress;
            _networkConnection = connection;

            // Deflate and GZip are requested only where the handler reports support; otherwise the
            // handler keeps its default and responses are read as they arrive.
            if (_handler.SupportsAutomaticDecompression)
            {
                _handler.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;
            }
        }
        #endregion

        #region IMembership Implementation
        /// <summary>
        /// Every request made after this carries the service's current token as x-aws-waf-token.
        /// </summary>
        public void SetWafService(IWafService wafService)
        {
            // The token is read when each request's client is set up, so a replacement service
            // takes effect from the next request onward.
            _wafService = wafService;
        }

        private void AddWafToken(HttpClient client)
        {
            // With no service the null-conditional gives a null token; a null or empty token means
            // the header is left off and the request still goes out.
            var token = _wafService?.GetToken();
            if (!string.IsNullOrEmpty(token))
                client.DefaultRequestHeaders.Add("x-aws-waf-token", token);
        }

        public Task<ChangePasswordResult> UserChangePassword(ChangePasswordRequest request)
        {
            // Adapts the request object by copying only the user name into a new user; the two
            // passwords are passed through unchanged as separate arguments.
            return UserChangePassword(new TalteNorUser { Name = request.UserName }, request.OldPassword, request.NewPassword);
        }

        public async Task<ChangePasswordResult> UserChangePassword(TalteNorUser user, string oldPassword, string newPassword)
        {
            try
            {
                // Checked before any client is created, so an offline call makes no request and
                // goes straight to the catch.
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // Build Query string...

                StringBuilder query = new StringBuilder();
                query.Append("talteNor/Data/GetUserChangePassword?");
                query.Append(String.Format("userName={0}&", WebUtility.UrlEncode(user.Name)));
                // Single quotes in each password are doubled before URL encoding, so O'k reaches
                // the server as O''k. A null password makes Replace throw a
                // NullReferenceException, which is caught and returned as an error.
                query.Append(String.Format("oldPassword={0}&", WebUtility.UrlEncode(oldPassword.Replace("'", "''"))));
                query.Append(String.Format("newPassword={0}", WebUtility.UrlEncode(newPassword.Replace("'", "''"))));

                // Do the async invoke..
                var client = new HttpClient { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Every call makes a fresh client, so the token header is added exactly once per
                // request.
                AddWafToken(client);
                HttpResponseMessage response = await client.GetAsync(query.ToString());

                if (response.IsSuccessStatusCode)
                {
                    // Success
                    string strJsonContent = await response.Content.ReadAsStringAsync();
                    // The body must be a JSON boolean. For example, true gives Result true, and
                    // false gives Result false with HasError false, so a false answer is a normal
                    // reply, not a failure. Any other body makes the deserializer throw, which
                    // ends in the catch.
                    var result = JsonConvert.DeserializeObject<bool>(strJsonContent);
                    return new ChangePasswordResult
                    {
                        Error = null,
                        HasError = false,
                        Result = result
                    };
                }
                else
                {
                    // Request Failure
                    var strJsonContent = await response.Content.ReadAsStringAsync();
                    // The error body is read as a JSON object with a message property, and that
                    // text becomes the thrown exception's message. A body that is not valid JSON
                    // throws during parsing and still lands in the catch below.
                    var errorMessage = JsonConvert.DeserializeAnonymousType(strJsonContent, new { message = "" });
                    throw new Exception(errorMessage.message);
                }
            }
            catch (Exception exc)
            {
                // Offline, a bad base address, an error status and a parse failure all end here
                // with HasError true. Result is never set here and keeps its default value.
                return new ChangePasswordResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>
        /// Sends only the URL-encoded user name as a query string; the success and failure handling
        /// matches the password change.
        /// </summary>
        public async Task<ChangePasswordResult> UserResetPassword(TalteNorUser user)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // Build Query string...

                StringBuilder query = new StringBuilder();
                query.Append("talteNor/Data/GetUserResetPassword?");
                query.Append(String.Format("userName={0}", WebUtility.UrlEncode(user.Name)));
               
                // Do the async invoke..
                var client = new HttpClient { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                AddWafToken(client);
                HttpResponseMessage response = await client.GetAsync(query.ToString());

                if (response.IsSuccessStatusCode)
                {
                    // Success
                    string strJsonContent = await response.Content.ReadAsStringAsync();
                    var result = JsonConvert.DeserializeObject<bool>(strJsonContent);
                    return new ChangePasswordResult
                    {
                        Error = null,
                        HasError = false,
                        Result = result
                    };
                }
                else
                {
                    // Request Failure
                    var strJsonContent = await response.Content.ReadAsStringAsync();
                    var errorMessage = JsonConvert.DeserializeAnonymousType(strJsonContent, new { message = "" });
                    throw new Exception(errorMessage.message);
                }
            }
            catch (Exception exc)
            {
                return new ChangePasswordResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>
        /// Keyed by e-mail address instead of user name; the server's boolean answer is passed back
        /// in Result.
        /// </summary>
        public async Task<ChangePasswordResult> SendDetails(string emailAddress)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // Build Query string...

                StringBuilder query = new StringBuilder();
                query.Append("talteNor/Data/GetSendDetails?");
                query.Append(String.Format("emailAddress={0}", WebUtility.UrlEncode(emailAddress)));

                // Do the async invoke..
                var client = new HttpClient { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                AddWafToken(client);
                HttpResponseMessage response = await client.GetAsync(query.ToString());

                if (response.IsSuccessStatusCode)
                {
                    // Success
                    string strJsonContent = await response.Content.ReadAsStringAsync();
                    var result = JsonConvert.DeserializeObject<bool>(strJsonContent);
                    return new ChangePasswordResult
                    {
                        Error = null,
                        HasError = false,
                        Result = result
                    };
                }
                else
                {
                    // Request Failure
                    var strJsonContent = await response.Content.ReadAsStringAsync();
                    var errorMessage = JsonConvert.DeserializeAnonymousType(strJsonContent, new { message = "" });
                    throw new Exception(errorMessage.message);
                }
            }
            catch (Exception exc)
            {
                return new ChangePasswordResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>
        /// The existence answer comes back in Result, so callers must check HasError before reading
        /// a false as a real answer.
        /// </summary>
        public async Task<ChangePasswordResult> DoesUserExist(string emailAddress)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                // Build Query string...

                StringBuilder query = new StringBuilder();
                query.Append("talteNor/Data/GetDoesUserExist?");
                query.Append(String.Format("emailAddress={0}", WebUtility.UrlEncode(emailAddress)));

                // Do the async invoke..
                var client = new HttpClient { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                AddWafToken(client);
                HttpResponseMessage response = await client.GetAsync(query.ToString());

                if (response.IsSuccessStatusCode)
                {
                    // Success
                    string strJsonContent = await response.Content.ReadAsStringAsync();
                    var result = JsonConvert.DeserializeObject<bool>(strJsonContent);
                    return new ChangePasswordResult
                    {
                        Error = null,
                        HasError = false,
                        Result = result
                    };
                }
                else
                {
                    // Request Failure
                    var strJsonContent = await response.Content.ReadAsStringAsync();
                    var errorMessage = JsonConvert.DeserializeAnonymousType(strJsonContent, new { message = "" });
                    throw new Exception(errorMessage.message);
                }
            }
            catch (Exception exc)
            {
                return new ChangePasswordResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        /// <summary>
        /// Unlike the other operations, sends its data as a POST body with no query string.
        /// </summary>
        public async Task<ChangePasswordResult> RegisterUser(TalteNorRegistration registration)
        {
            try
            {
                if (!_networkConnection.GetIsNetworkAvailable())
                    throw new Exception(Nointernetmessage);

                StringBuilder query = new StringBuilder();
                query.Append("talteNor/Data/GetRegisterUserNew");

                // Do the async invoke..
                var client = new HttpClient(_handler) { BaseAddress = new Uri(_url, UriKind.Absolute) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                AddWafToken(client);
                // ReferenceLoopHandling.Ignore skips properties that would loop back to an object
                // already being written instead of throwing. DateTimeZoneHandling.Unspecified
                // writes DateTime values without a time-zone designator. The body is sent as UTF-8
                // JSON.
                var content = new StringContent(JsonConvert.SerializeObject(registration, 
                    new JsonSerializerSettings
                    {
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Unspecified
                    }), Encoding.UTF8, "application/json");
                HttpResponseMessage response = await client.PostAsync(query.ToString(), content);

                if (response.IsSuccessStatusCode)
                {
                    // Success
                    var strJsonContent = await response.Content.ReadAsStringAsync();
                    // Registration success is likewise a bare JSON boolean in the body, copied
                    // into Result.
                    var result = JsonConvert.DeserializeObject<bool>(strJsonContent);
                    return new ChangePasswordResult
                    {
                        Error = null,
                        HasError = false,
                        Result = result
                    };
                }
                else
                {
                    // Request Failure
                    var strJsonContent = await response.Content.ReadAsStringAsync();
                    // Same error-body contract as the other operations: an object whose message
                    // text becomes the Error.
                    var errorMessage = JsonConvert.DeserializeAnonymousType(strJsonContent, new { message = "" });
                    throw new Exception(errorMessage.message);
                }
            }
            catch (Exception exc)
            {
                return new ChangePasswordResult
                {
                    HasError = true,
                    Error = ExceptionHelper.GetFormattedException(exc)
                };
            }
        }

        #endregion
    }
}
