/*
 * Adds an HttpClient extension that streams a URI's response into a new file. FileMode.CreateNew
 * throws IOException if the file already exists, and both streams are disposed.
 */
using Microsoft.Maui.Platform;
using Microsoft.Maui;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace TalteNor.Helpers
{
    public static class HttpClientUtils
    {
        public static async Task DownloadFileTaskAsync(this HttpClient client, Uri uri, string FileName)
        {
            using (var s = await client.GetStreamAsync(uri))
            {
                using (var fs = new FileStream(FileName, FileMode.CreateNew))
                {
                    await s.CopyToAsync(fs);
                }
            }
        }
    }
}
