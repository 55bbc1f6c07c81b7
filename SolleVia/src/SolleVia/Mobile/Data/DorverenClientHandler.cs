using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Passes each request on to the inner handler and, when the answer is back, raises
    /// DataCallLogTimeEvent with the method, address, status and time taken.
    /// </summary>
    public class DorverenClientHandler : DelegatingHandler
    {
        public event EventHandler<string> DataCallLogTimeEvent;

        public DorverenClientHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var watch = Stopwatch.StartNew();
            var response = await base.SendAsync(request, cancellationToken);
            watch.Stop();
            DataCallLogTimeEvent?.Invoke(this, $"{request.Method} {request.RequestUri}: {(int)response.StatusCode} in {watch.ElapsedMilliseconds} ms");
            return response;
        }
    }
}
