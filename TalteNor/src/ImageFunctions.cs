/*
 * Downloads remote images into memory and builds the web address of an image under the app's
 * MobileImages folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace TalteNor
{
    public static class ImageFunctions
    {
        /// <summary>
        /// The client is disposed when the method returns; the returned stream holds the
        /// image in memory.
        /// </summary>
        public async static Task<Stream> GetImageStreamAsync(string url)
        {
            using(var http = new HttpClient())
            {
                return new MemoryStream(await http.GetByteArrayAsync(url));
            }
        }

        public static string FormatWebImageAddress(object value)
        {
            var imageValue = "";

            const string baseUrl = @"{0}MobileImages/";
            string parentFolderAddress = String.Format(baseUrl, App.WebUrl);

            if (value != null)
            {
                if (!String.IsNullOrEmpty(value.ToString()))
                {
                    imageValue = imageValue + value.ToString();
                }
            }

            // With a null or empty value, the result is just the folder address, App.WebUrl
            // followed by "MobileImages/".
            imageValue = parentFolderAddress + WebUtility.UrlEncode(imageValue);

            // UrlEncode writes spaces as "+", so they are swapped to "%20"; "my pic.png" becomes
            // "my%20pic.png". A literal "+" in the name has already been encoded as "%2B" and is
            // not affected.
            imageValue = imageValue.Replace("+", "%20");

            return imageValue;
        }
    }
}
