/*
 * Checks that data-layer calls return results marked as errors, instead of throwing, when nothing
 * listens at the server address.
 */
using System.Net;
using System.Net.Sockets;
using SolleVia.Mobile.Data;
using Xunit;

namespace TalteNor.Tests.DataLayer;

public class UnreachableServerTests
{
    [Fact]
    public async Task A_server_that_does_not_answer_gives_error_results()
    {
        // Asking for port 0 lets the system pick a free loopback port. Stopping the listener
        // leaves a URL on which nothing answers.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
        listener.Stop();

        // Online always reports the network as available, so the calls really try to connect and
        // fail.
        var data = new HttpDataSourceAsync(url, new ServerFixture.Online());
        Assert.True((await data.LoadNearestStores(41.88, -87.63, 5)).HasError);
        Assert.True((await data.CloseOrder(101, 1001, DateTime.Today)).HasError);
        Assert.True((await new AuthenticationDataSourceAsync(url, new ServerFixture.Online()).Login("pat@example.com", "x")).HasError);
    }
}
