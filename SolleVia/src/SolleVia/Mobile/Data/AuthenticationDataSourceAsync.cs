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
    /// <summary>
    /// Signs users in against the ordering server and keeps their account, over the same
    /// talteNor/Data paths as MembershipServiceAsync: GET requests with the values in the query
    /// string, POST with a JSON body for a whole user. The server holds no session: a signed-in
    /// user is the TalteNorUser that Login returned, so Logout sends nothing.
    /// </summary>
    public class AuthenticationDataSourceAsync : IAuthenticationServiceAsync
    {
        private const string Nointernetmessage = "No internet connection is available. Try again later.";

        private readonly INetworkConnection _networkConnection;
        private readonly string _url;
        private readonly HttpClientHandler _handler = new HttpClientHandler();
        private IWafService _wafService;

        /// <param name="url">The absolute base address of the data service.</param>
        public AuthenticationDataSourceAsync(string url, INetworkConnection networkConnection)
        {
            _url = url;
            _networkConnection = networkConnection;

            if (_handler.SupportsAutomaticDecompression)
            {
                _handler.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;
            }
        }

        public void SetWafService(IWafService wafService)
        {
            _wafService = wafService;
        }

        /// <summary>
        /// The server answers with the user's account; a wrong user name or password is an error
        /// response whose message is shown to the user.
        /// </summary>
        public async Task<LoginResult> Login(string userName, string password)
        {
            try
            {
                var query = $"talteNor/Data/GetLoginUser?userName={WebUtility.UrlEncode(userName)}&password={WebUtility.UrlEncode(password)}";
                var user = await Get<TalteNorUser>(query);
                if (user == null)
                    throw new Exception("The user name or password is not correct.");

                return new LoginResult { HasError = false, IsAuthenticated = true, User = user };
            }
            catch (Exception exc)
            {
                return new LoginResult { HasError = true, IsAuthenticated = false, Error = ExceptionHelper.GetFormattedException(exc) };
            }
        }

        public Task<LoginResult> Logout()
        {
            return Task.FromResult(new LoginResult { HasError = false, IsAuthenticated = false, User = null });
        }

        public Task<LoadBoolResult> DoesUserExist(string emailAddress)
        {
            return GetBool($"talteNor/Data/GetDoesUserExist?emailAddress={WebUtility.UrlEncode(emailAddress)}");
        }

        /// <summary>
        /// Saves the account fields of user over the stored ones; the user is found by OnlineID.
        /// </summary>
        public async Task<LoadBoolResult> SaveUser(TalteNorUser user)
        {
            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(user,
                    new JsonSerializerSettings
                    {
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    }), Encoding.UTF8, "application/json");

                var response = await Send(client => client.PostAsync("talteNor/Data/GetSaveUser", content));
                return new LoadBoolResult { HasError = false, Result = JsonConvert.DeserializeObject<bool>(response) };
            }
            catch (Exception exc)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(exc) };
            }
        }

        /// <summary>
        /// A password that does not match comes back as an error, so a caller that stops on
        /// HasError goes no further.
        /// </summary>
        public async Task<LoadBoolResult> ValidatePassword(string userName, string password)
        {
            var result = await GetBool($"talteNor/Data/GetValidatePassword?userName={WebUtility.UrlEncode(userName)}&password={WebUtility.UrlEncode(password)}");
            if (!result.HasError && !result.Result)
            {
                result.HasError = true;
                result.Error = new Exception("The password is not correct.");
            }

            return result;
        }

        /// <summary>
        /// Result is true once the account is gone; the password must be the account's own.
        /// </summary>
        public Task<LoadBoolResult> DeleteUser(string userName, string password)
        {
            return GetBool($"talteNor/Data/GetDeleteUser?userName={WebUtility.UrlEncode(userName)}&password={WebUtility.UrlEncode(password)}");
        }

        private async Task<LoadBoolResult> GetBool(string query)
        {
            try
            {
                return new LoadBoolResult { HasError = false, Result = await Get<bool>(query) };
            }
            catch (Exception exc)
            {
                return new LoadBoolResult { HasError = true, Error = ExceptionHelper.GetFormattedException(exc) };
            }
        }

        private async Task<T> Get<T>(string query)
        {
            var body = await Send(client => client.GetAsync(query));
            return JsonConvert.DeserializeObject<T>(body);
        }

        /// <summary>
        /// Sends one request on a new client and gives back the body of a successful answer. A
        /// failed one throws with the server's message.
        /// </summary>
        private async Task<string> Send(Func<HttpClient, Task<HttpResponseMessage>> request)
        {
            if (!_networkConnection.GetIsNetworkAvailable())
                throw new Exception(Nointernetmessage);

            var client = new HttpClient(_handler, false) { BaseAddress = new Uri(_url, UriKind.Absolute) };
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            var wafToken = _wafService?.GetToken();
            if (!string.IsNullOrEmpty(wafToken))
                client.DefaultRequestHeaders.Add("x-aws-waf-token", wafToken);

            HttpResponseMessage response = await request(client);
            if (!response.IsSuccessStatusCode)
                throw new Exception(await Functions.GetError(response));

            return await response.Content.ReadAsStringAsync();
        }
    }
}
