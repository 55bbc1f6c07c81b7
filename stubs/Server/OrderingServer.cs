// Stands in for the restaurant's ordering server: builds the stand-in as an ASP.NET Core app on 127.0.0.1
// serving the talteNor/Data and talteNor/Cheetah paths that the app's data layer calls, and no others.
using System.Net;

namespace TalteNor.Server;

public static class OrderingServer
{
    public const int DefaultPort = 5080;
    public const string PortVariable = "TALTENOR_SERVER_PORT";

    /// <summary>--port N, else TALTENOR_SERVER_PORT, else 5080.</summary>
    public static int PortSetting(string[] args)
    {
        var i = Array.IndexOf(args, "--port");
        var text = i >= 0 && i + 1 < args.Length ? args[i + 1] : Environment.GetEnvironmentVariable(PortVariable);
        return int.TryParse(text, out var port) ? port : DefaultPort;
    }

    /// <summary>
    /// The server, not yet started. port overrides the setting (0 picks a free port; read it from app.Urls
    /// after StartAsync); seedPath defaults to seed.json beside the server.
    /// </summary>
    public static WebApplication Build(string[] args, int? port = null, string seedPath = null)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        var listenPort = port ?? PortSetting(args);
        builder.WebHost.UseKestrel(o => o.Listen(IPAddress.Loopback, listenPort));
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);

        var seed = Seed.Load(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
        builder.Services.AddSingleton(new ServerState(seed));
        builder.Services.AddSingleton<Billing>();

        var app = builder.Build();
        app.Use(async (context, next) =>
        {
            try
            {
                await next();
            }
            catch (ApiException e)
            {
                await Api.WriteError(context, e.Status, e.Message);
            }
            catch (Exception e)
            {
                await Api.WriteError(context, 500, e.Message);
            }
        });

        StoreEndpoints.Map(app);
        MenuEndpoints.Map(app);
        OrderEndpoints.Map(app);
        HistoryEndpoints.Map(app);
        AccountEndpoints.Map(app);
        DeliveryEndpoints.Map(app);
        LoyaltyEndpoints.Map(app);
        return app;
    }
}
