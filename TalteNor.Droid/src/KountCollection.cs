/*
 * Gathers device, locale, time-zone and location signals, plus a hashed identifier kept across
 * runs, into a key/value map and posts it as a URL-encoded form for one session. Collect is the
 * entry point: it stores the activity and creates a fresh map, then runs GetLocation,
 * GetSystemData and GetFingerprint in that order. Each step adds its own keys and swallows its own
 * errors, so a failed step only leaves its keys out. Most values are paired with an *_et key
 * holding that step's time in milliseconds.
 */
using Android.App;
using Android.Content;
using Android.Provider;
using Newtonsoft.Json;
using System.Linq;
using System.Security.Cryptography;

namespace TalteNor.Droid
{
    public class KountCollection
    {
        /// <summary>
        /// Created by Collect; before that it is null, so the Get* methods called on their own fail
        /// on their first Add and silently give up.
        /// </summary>
        private Dictionary<string, string>? postData;
        private Activity _activity;

        /// <summary>
        /// Returns true only on an HTTP 200 answer. Any exception, including the WebException that
        /// GetResponse throws for error statuses, yields false. isSandbox picks the test or the
        /// production endpoint.
        /// </summary>
        public async Task<bool> Collect(Activity activity, string sessionID, bool isSandbox)
        {
            try
            {
                _activity = activity;
                DateTime startTime = DateTime.Now;
                // A new map on each call keeps Dictionary.Add from throwing on keys left by an
                // earlier Collect.
                postData = new Dictionary<string, string>();
                await GetLocation();
                GetSystemData();
                GetFingerprint();
                postData.Add("elapsed", (DateTime.Now - startTime).TotalMilliseconds.ToString());
                postData.Add("st", "A");
                postData.Add("sv", "4.2.3");
                string url = isSandbox ? "https://tst.kaptcha.com/m.html" : "https://ssl.kaptcha.com/m.html";
                // The body is m and s followed by every map entry, with each key and value
                // URL-encoded; for example, a session id "ab c" is sent as s=ab+c.
                string strpostData = "m=" + System.Net.WebUtility.UrlEncode("YOUR_KOUNT_MERCHANT_ID");
                strpostData += "&s=" + System.Net.WebUtility.UrlEncode(sessionID);
                postData.ToList().ForEach(d => strpostData += "&" + System.Net.WebUtility.UrlEncode(d.Key) + "=" + System.Net.WebUtility.UrlEncode(d.Value));
                var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.Method = "POST";
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(strpostData);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = bytes.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
              return (request.GetResponse() as System.Net.HttpWebResponse).StatusCode == System.Net.HttpStatusCode.OK;

            }
            catch (Exception)
            {
                return false; 
            }
         

        }


        /// <summary>
        /// Adds ltm (seconds since the epoch on the local clock), then waits for a position and
        /// adds its fix time and lat/lon. Reverse geocoding has its own try, so a failure there
        /// keeps lat/lon. A failure before that, including a null location, stops the method with
        /// only the keys added so far.
        /// </summary>
        public async Task GetLocation()
        {

            try
            {
                DateTime startTime = DateTime.Now;
                DateTime initTime = DateTime.Parse("1970-1-1");
                postData.Add("ltm", (DateTime.Now - initTime).TotalSeconds.ToString());
               var location = await Geolocation.Default.GetLocationAsync();
                postData.Add("location_et", (DateTime.Now - startTime).TotalMilliseconds.ToString());
                // Invariant culture keeps a dot as the decimal separator, so 59.91 is never sent
                // as 59,91.
                postData.Add("lat", location.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
                postData.Add("lon", location.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture));
                DateTime geoStart = DateTime.Now;
                try
                {
                    var place = (await Geocoding.Default.GetPlacemarksAsync(location.Latitude, location.Longitude))?.FirstOrDefault();
                    if (place != null)
                    {
                        postData.Add("city", place.Locality);

                        postData.Add("region", place.AdminArea);
                        postData.Add("country", place.CountryName);
                        postData.Add("iso_country_code", place.CountryCode);
                        postData.Add("postal_code", place.PostalCode);
                        if (!string.IsNullOrEmpty(place.Thoroughfare))
                        {
                            postData.Add("street", place.Thoroughfare);
                        }
                        else
                        {
                            // Used when Thoroughfare is null or empty.
                            postData.Add("street", place.SubLocality);
                        }
                    }
                    // Added even when no placemark was found.
                    postData.Add("geocoding_et", (DateTime.Now - geoStart).TotalMilliseconds.ToString());
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Builds dc as JSON holding the SHA-256 of the ANDROID_ID (prefixed with its own name) and
        /// a UID. It posts this together with the previously stored JSON as odc, then saves the new
        /// JSON under lic so the next run reuses the same UID.
        /// </summary>
        public void GetFingerprint()
        {
            try
            {
                var dc = new Dictionary<string, string>();
                DateTime dcStart = DateTime.Now;
                var id = Android.Provider.Settings.Secure.GetString(_activity.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                if (id != null && !string.IsNullOrEmpty(id))
                {
                    dc.Add("ANDROID_ID", ComputeSha256Hash("ANDROID_ID" + id));
                }
                int elapsed;
                string? oldJson = ReadCookies(out elapsed);
                string? uid = null;
                if (oldJson != null && oldJson.Contains("UID"))
                {
                    // In stored JSON such as {"UID":"9f3a"}, IndexOf finds the U; +3 skips UID and
                    // another +3 skips the three characters ":" to land on 9, and the next quote
                    // ends the value.
                    var idIndex = oldJson.IndexOf("UID") + 3 + 3;
                    var endIndex = oldJson.IndexOf('"', idIndex);
                    uid = oldJson.Substring(idIndex, endIndex - idIndex);
                }
                if (uid == null)
                {
                    // With no stored UID, a new one is the hex SHA-256 of "UID" plus a fresh GUID.
                    uid = ComputeSha256Hash("UID" + Guid.NewGuid().ToString());
                }
                dc.Add("UID", uid);
                var json = JsonConvert.SerializeObject(dc);
                postData.Add("dc", json);
                var dc_et = (DateTime.Now - dcStart).TotalMilliseconds.ToString();
                postData.Add("dc_et", (DateTime.Now - dcStart).TotalMilliseconds.ToString());
                postData.Add("fingerprint_et", (dc_et + elapsed.ToString()).ToString());
                if (oldJson != null)
                {
                    postData.Add("odc", oldJson);
                }
                var prefs = _activity.GetSharedPreferences("k_prefs", 0);
                var writer = prefs.Edit();
                writer.PutString("lic", json);
                writer.Apply();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Returns the JSON saved under lic by an earlier GetFingerprint, or null if there is none.
        /// On both paths it adds odc_et, the read time in whole milliseconds (the int cast drops
        /// the fraction), and returns the same value through elapsed.
        /// </summary>
        private string? ReadCookies(out int elapsed)
        {
            DateTime startTime = DateTime.Now;
            var prefs = _activity.GetSharedPreferences("k_prefs", FileCreationMode.Private);
            if (prefs != null)
            {
                elapsed = (int)(DateTime.Now - startTime).TotalMilliseconds;
                postData.Add("odc_et", elapsed.ToString());
                return prefs.GetString("lic", null);
            }
            elapsed = (int)(DateTime.Now - startTime).TotalMilliseconds;
            postData.Add("odc_et", elapsed.ToString());
            return null;
        }
        /// <summary>
        /// The 32 hash bytes become 64 lowercase hex characters, two per byte through the x2
        /// format; byte 10, for example, gives 0a.
        /// </summary>
        private string ComputeSha256Hash(string rawData)
        {
            using (SHA256 sha256Hash = SHA256.Create())
            {

                byte[] bytes = sha256Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(rawData));
                var builder = new System.Text.StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    builder.Append(bytes[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Adds epoch milliseconds (e), the build fingerprint (mdl), the OS release (os) and the
        /// language-country pair (ln, for example en-US), each with its timing key.
        /// </summary>
        public void GetSystemData()
        {
            try
            {
                DateTime startTime = DateTime.Now;
                DateTime initTime = DateTime.Parse("1970-1-1");
                postData.Add("e", (DateTime.UtcNow - initTime).TotalMilliseconds.ToString());
                postData.Add("e_et", (DateTime.Now - startTime).TotalMilliseconds.ToString());
                DateTime eventTimeStart = DateTime.Now;
                string mdl = Android.OS.Build.Fingerprint;
                postData.Add("mdl", mdl);
                postData.Add("mdl_et", (DateTime.Now - startTime).TotalMilliseconds.ToString());
                DateTime osTimeStart = DateTime.Now;
                string os = Android.OS.Build.VERSION.Release;
                postData.Add("os", os);
                postData.Add("os_et", (DateTime.Now - osTimeStart).TotalMilliseconds.ToString());
                DateTime lanTime = DateTime.Now;
                string language = Java.Util.Locale.Default.Language + "-" + Java.Util.Locale.Default.Country;
                postData.Add("ln", language);
                postData.Add("ln_et", (DateTime.Now - lanTime).TotalMilliseconds.ToString());

                DateTime timeZone0 = DateTime.Now;
                // Offsets are negated and given in minutes: a zone at UTC+2 has an offset of +120
                // and is sent as -120.
                postData.Add("t0", (System.TimeZoneInfo.Local.GetUtcOffset(System.DateTime.Now) * -1.0).TotalMinutes + "");
                postData.Add("t0_et", (DateTime.Now - timeZone0).TotalMilliseconds.ToString());

                DateTime timeZoneFTime = DateTime.Now;
                // tf and ta measure the same offset at two fixed moments months apart, so a zone
                // with daylight saving yields two different values.
                postData.Add("tf", (System.TimeZoneInfo.Local.GetUtcOffset(DateTime.Parse("2007-02-01 00:00:00")) * -1.0).TotalMinutes + "");
                postData.Add("tf_et", (DateTime.Now - timeZoneFTime).TotalMilliseconds.ToString());

                DateTime timeZoneATime = DateTime.Now;
                postData.Add("ta", (System.TimeZoneInfo.Local.GetUtcOffset(DateTime.Parse("2007-8-1")) * -1.0).TotalMinutes + "");
                postData.Add("ta_et", (DateTime.Now - timeZoneATime).TotalMilliseconds.ToString());
                postData.Add("fst", "false");
                postData.Add("system_et", (DateTime.Now - startTime).TotalMilliseconds.ToString());
            }
            catch (Exception)
            {
            }

        }

    }
}
