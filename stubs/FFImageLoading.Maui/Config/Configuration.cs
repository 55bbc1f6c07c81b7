// Stand-in for FFImageLoading.Config.Configuration (FFImageLoading.Maui package, not served here):
// the settings image downloads use.
using System.Net.Http;

namespace FFImageLoading.Config;

public class Configuration
{
    public HttpClient? HttpClient { get; set; }

    // Seconds to wait for a response's headers.
    public int HttpHeadersTimeout { get; set; } = 15;
}
