using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace SolleVia.Mobile.Data
{
    public static class Functions
    {
        /// <summary>
        /// The error text of a failed response: the "message" (or "Message") field of a JSON error
        /// body, else the body itself, else the status code and reason.
        /// </summary>
        public static async Task<string> GetError(HttpResponseMessage response)
        {
            var body = response.Content == null ? "" : await response.Content.ReadAsStringAsync();
            if (!string.IsNullOrWhiteSpace(body))
            {
                try
                {
                    if (JToken.Parse(body) is JObject json)
                    {
                        var message = json["message"] ?? json["Message"];
                        if (message != null && message.Type == JTokenType.String)
                            return (string)message;
                    }
                }
                catch (Newtonsoft.Json.JsonException)
                {
                    // Not JSON: the body is the message.
                }

                return body.Trim().Trim('"');
            }

            return $"{(int)response.StatusCode} {response.ReasonPhrase}";
        }
    }
}
