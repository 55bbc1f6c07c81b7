using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using SolleVia.Mobile.Data;
using TalteNor.Server;
using Xunit;

namespace TalteNor.Tests.DataLayer;

/// <summary>
/// The ordering server stand-in, started in this process on a free loopback port, and the data layer's
/// sources pointed at it as the app points them at App.DataServiceUrl.
/// </summary>
public sealed class ServerFixture : IAsyncLifetime
{
    public WebApplication Server { get; private set; }
    public string Url { get; private set; }

    /// <summary>The billing stand-in of this server: only a test sets it to take payments.</summary>
    public Billing Billing => Server.Services.GetRequiredService<Billing>();

    public async Task InitializeAsync()
    {
        Server = OrderingServer.Build(Array.Empty<string>(), port: 0);
        await Server.StartAsync();
        Url = Server.Urls.Single().TrimEnd('/') + "/";
    }

    public async Task DisposeAsync()
    {
        await Server.StopAsync();
        await Server.DisposeAsync();
    }

    public HttpDataSourceAsync Data() => new(Url, new Online());
    public MembershipServiceAsync Membership() => new(Url, new Online());
    public AuthenticationDataSourceAsync Authentication() => new(Url, new Online());

    public sealed class Online : INetworkConnection
    {
        public bool GetIsNetworkAvailable() => true;
    }
}

[CollectionDefinition("ordering server")]
public class ServerCollection : ICollectionFixture<ServerFixture>
{
}
