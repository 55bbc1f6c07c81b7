using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Java.Util;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Location = Android.Locations.Location;




namespace TalteNor.Droid
{

    /// <summary>
    /// Gathers location, system and fingerprint fields into one form-encoded POST for the Kount
    /// collector.
    /// </summary>
    public class KountCollection
    {
        private Dictionary<string, string> postData;


		private Activity _activity;

        /// <summary>
        /// Collects data for user's geolocation, session id and device fingerprint
        /// </summary>
        /// <param name="sessionID">Kount session id</param>
        /// <param name="isSandbox">Set to true to use Kount's development environment</param>
        public async Task<bool> Collect( Activity activity, string sessionID, bool isSandbox)
        {
            try
            {
                _activity = activity;
                //Start the stop watch for calculating the time taken for performing data collection
                DateTime startTime = DateTime.Now;

                // Recreated per call; every field is added with Add, so adding a key twice in one
                // run throws and drops the rest of that step.
                postData = new Dictionary<string, string>();

                //Retrieve different data components and store it in postData
                await GetLocation();
                GetSystemData();
                GetFingerprint();

                postData.Add("elapsed", DateTime.Now.Subtract(startTime).TotalMilliseconds.ToString());
                postData.Add("st", "A");
                postData.Add("sv", "4.2.3");

                string collectorURL = isSandbox ?
                   "https://tst.kaptcha.com/m.html" :
                   "https://ssl.kaptcha.com/m.html";

                //Append the merchant ID and the session ID to the POST data
                string data = $"m={WebUtility.UrlEncode("YOUR_KOUNT_MERCHANT_ID")}";
                // A null sessionID encodes as an empty value rather than failing.
                data += $"&s={WebUtility.UrlEncode(sessionID)}";

                //Append the collected data to the POST data
                postData.ToList().ForEach(d => data += "&" + WebUtility.UrlEncode(d.Key) + "=" + WebUtility.UrlEncode(d.Value));
                //Getting the request object
                var request = (HttpWebRequest)WebRequest.Create(collectorURL);
                request.Method = "POST";

                //Getting the bytes of the POST data
                var dataBytes = Encoding.UTF8.GetBytes(data);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = dataBytes.Length;


                using (var requestStream = request.GetRequestStream())
                {
                    //Writing the POST data as a part of the request
                    requestStream.Write(dataBytes, 0, dataBytes.Length);
                }

                //Executing the request and getting the response object
                var resp = (HttpWebResponse)request.GetResponse();
                // Only HTTP 200 counts as success; non-2xx statuses throw in GetResponse and reach
                // the catch, which returns false.
                return resp.StatusCode == HttpStatusCode.OK;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Collects different Geolocation data
        /// </summary>
        public async Task GetLocation()
        {
            // Each collector swallows its own errors, so one failing source never stops the POST;
            // its fields are simply absent.
            try
            {
                DateTime startTime = DateTime.Now;
                //Get the Unix epoch
                var origin = DateTime.Parse("1970-1-1");
                //Current time in seconds since the epoch
                postData.Add("ltm", DateTime.Now.Subtract(origin).TotalSeconds.ToString());

                //Request the device location
                var location = await Geolocation.GetLocationAsync();

                //Calculate the time taken for collecting location
                postData.Add("location_et", DateTime.Now.Subtract(startTime).TotalMilliseconds.ToString());

                //Latitude and longitude
                postData.Add("lat", location.Latitude.ToString(CultureInfo.InvariantCulture));
                // A null location throws here, which skips the rest of this method, so reverse
                // geocoding is never attempted.
                postData.Add("lon", location.Longitude.ToString(CultureInfo.InvariantCulture));

                //Performing Reverse Geolocation to get the location details like city, state, country, etc.,
                DateTime geoStart = DateTime.Now;
                // Inner try keeps lat and lon in the post even if geocoding fails.
                try
                {
                    var placemarks = await Geocoding.GetPlacemarksAsync(location.Latitude, location.Longitude);

                    var res = placemarks?.FirstOrDefault();

                    if (res != null)
                    {
                        postData.Add("city", res.Locality);
                        postData.Add("region", res.AdminArea);
                        postData.Add("country", res.CountryName);
                        postData.Add("iso_country_code", res.CountryCode);
                        postData.Add("postal_code", res.PostalCode);
                        // Falls back to SubLocality when no street name is known; both may be
                        // null.
                        if (!string.IsNullOrEmpty(res.Thoroughfare))
                        {
                            postData.Add("street", res.Thoroughfare);
                        }
                        else
                        {
                            postData.Add("street", res.SubLocality);

                        }
                    }
                    postData.Add("geocoding_et", DateTime.Now.Subtract(geoStart).TotalMilliseconds.ToString());
                }
                catch { }

            }
            catch { }
        }

        /// <summary>
        /// Collects the device fingerprint data
        /// </summary>
        public void GetFingerprint()
        {
			try
			{
                Dictionary<string, string> cookies = new Dictionary<string, string>();

                var fpStart = DateTime.Now;

                //Get the Android ID and hash and store it in JSON
                var id = Settings.Secure.GetString(_activity.ContentResolver, Settings.Secure.AndroidId);
                // The raw Android ID is never sent, only its SHA-256 hash with an "ANDROID_ID"
                // prefix.
                if (id != null && !string.IsNullOrEmpty(id))
                {
                    cookies.Add("ANDROID_ID", ComputeSha256Hash("ANDROID_ID" + id));
                }

                int odcElapsed;
                //Get the previously stored cookie data
                string odcData = ReadCookies(out odcElapsed);

                //Get the UID cookie value if available
                string uid = null;
                if (odcData != null && odcData.Contains("UID"))
                {
                    // Expects the JSON saved earlier, e.g. {"ANDROID_ID":"..","UID":"abc"}:
                    // skipping 3 characters after UID passes the closing quote, colon and opening
                    // quote, leaving abc.
                    int startIndex = odcData.IndexOf("UID") + "UID".Length + 3;
                    int endIndex = odcData.IndexOf('"', startIndex);
                    uid = odcData.Substring(startIndex, endIndex - startIndex);
                }

                //Creata a unique UID if UID is not available in the cookie
                if (uid == null)
                {
                    // A new random UID is created only when none was stored; it is saved below, so
                    // later runs send the same one.
                    uid = ComputeSha256Hash("UID" + System.Guid.NewGuid().ToString());
                }

                //Add the UID to the cookie data
                cookies.Add("UID", uid);
                //Serialize the dictionary in JSON
                var newData = JsonConvert.SerializeObject(cookies);
                //Add the serialized values to the POST data
                postData.Add("dc", newData);
                //Get the elapsed time for collecting fingerprint
                var fpElapsed = DateTime.Now.Subtract(fpStart).TotalMilliseconds.ToString();
                //Track the collection time for fingerprint
                postData.Add("dc_et", DateTime.Now.Subtract(fpStart).TotalMilliseconds.ToString());
                //Track the fingerprint collection time
                postData.Add("fingerprint_et", (fpElapsed + odcElapsed.ToString()).ToString());

                //Add the previous cookie data if available
                if (odcData != null)
                    postData.Add("odc", odcData);

                //Get the cookie store
                ISharedPreferences appcookies = _activity.GetSharedPreferences("k_prefs", FileCreationMode.Private);

                //Insert the new data to the cookies
                ISharedPreferencesEditor editor = appcookies.Edit();
                // Stored as the next run's "odc", giving the collector the previous fingerprint.
                editor.PutString("lic", newData);
                editor.Apply();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Reads the cookies
        /// </summary>
        /// <returns>The cookies.</returns>
        string ReadCookies(out int elapsed)
        {
            // Also records "odc_et", so it may run only once per Collect call.
            var odcStart = DateTime.Now;

            //Get the cookie store
            ISharedPreferences appcookies = _activity. GetSharedPreferences("k_prefs", FileCreationMode.Private);


            if (appcookies != null)
            {
                elapsed = (int)DateTime.Now.Subtract(odcStart).TotalMilliseconds;
                postData.Add("odc_et", elapsed.ToString());
                return appcookies.GetString("lic", null);
            }

            elapsed = (int)DateTime.Now.Subtract(odcStart).TotalMilliseconds;
            postData.Add("odc_et", elapsed.ToString());

            return null;
        }

        /// <summary>
        /// Converts the given string to Hash string
        /// </summary>
        /// <returns>The sha256 hash.</returns>
        /// <param name="rawData">Raw data.</param>
        string ComputeSha256Hash(string rawData)
        {
            // Create a SHA256   
            using (SHA256 sha256Hash = SHA256.Create())
            {
                // ComputeHash - returns byte array  
                byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));

                // Convert byte array to a string   
                StringBuilder builder = new StringBuilder();
                // Lower-case hex with two characters per byte, giving 64 characters for SHA-256.
                for (int i = 0; i < bytes.Length; i++)
                {
                    builder.Append(bytes[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Gets the various system attributes
        /// </summary>
        public void GetSystemData()
        {
            try
            {
                DateTime startTime = DateTime.Now;
                var origin = DateTime.Parse("1970-1-1");
                DateTime eStart = DateTime.Now;
                // Epoch milliseconds from UtcNow, whereas "ltm" above uses local time, so the two
                // differ by the UTC offset.
                postData.Add("e", DateTime.UtcNow.Subtract(origin).TotalMilliseconds.ToString());
                postData.Add("e_et", DateTime.Now.Subtract(eStart).TotalMilliseconds.ToString());


                DateTime mdlStart = DateTime.Now;
                postData.Add("mdl", Build.Fingerprint);
                postData.Add("mdl_et", DateTime.Now.Subtract(startTime).TotalMilliseconds.ToString());


                DateTime osStart = DateTime.Now;
                postData.Add("os", Build.VERSION.Release);
                postData.Add("os_et", DateTime.Now.Subtract(osStart).TotalMilliseconds.ToString());

                DateTime lnStart = DateTime.Now;
                string locale = Java.Util.Locale.Default.Language + "-" + Java.Util.Locale.Default.Country;
                postData.Add("ln", locale);
                postData.Add("ln_et", DateTime.Now.Subtract(lnStart).TotalMilliseconds.ToString());

                DateTime t0Start = DateTime.Now;
                // Minutes with the sign flipped, so UTC+2 gives -120.
                postData.Add("t0", (-TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes).ToString());
                postData.Add("t0_et", DateTime.Now.Subtract(t0Start).TotalMilliseconds.ToString());


                DateTime tfStart = DateTime.Now;
                // A February and an August date from the same year give the zone's winter and
                // summer offsets; when they differ, the zone observes daylight saving.
                postData.Add("tf", (-TimeZoneInfo.Local.GetUtcOffset(DateTime.Parse("2007-2-1")).TotalMinutes).ToString());
                postData.Add("tf_et", DateTime.Now.Subtract(tfStart).TotalMilliseconds.ToString());

                DateTime taStart = DateTime.Now;
                postData.Add("ta", (-TimeZoneInfo.Local.GetUtcOffset(DateTime.Parse("2007-8-1")).TotalMinutes).ToString());
                postData.Add("ta_et", DateTime.Now.Subtract(taStart).TotalMilliseconds.ToString());

                postData.Add("fst", "false");


                postData.Add("system_et", DateTime.Now.Subtract(startTime).TotalMilliseconds.ToString());
            }
            catch { }
        }
    }
}
