using TalteNor.ViewModel;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class StoreTests
{
    readonly AppFixture app;

    public StoreTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void LocationPageListsTheNearestStoresAndSelectingOneOpensItsMenu()
    {
        app.Home();
        app.Tap("Location Finder");
        var screen = app.WaitFor(s => s.Contains("SELECT CASTLE"));

        // Nearest first from the configured point in Chicago: State Street, Evanston, Milwaukee.
        var stateStreet = screen.IndexOf("120 N State St");
        var evanston = screen.IndexOf("1630 Sherman Ave");
        var milwaukee = screen.IndexOf("310 E Wells St");
        Assert.True(stateStreet >= 0 && stateStreet < evanston && evanston < milwaukee, screen);

        // Monument Circle takes no online orders: the app asks first. CANCEL keeps the store as it
        // was; OK chooses it and shows the store's message.
        var before = app.Service<OrderViewModel>().CurrentStore?.OutletCode;
        app.Tap("SELECT CASTLE", after: "45 Monument Cir");
        Assert.Contains("not accepting online orders", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("CANCEL", after: "dialog");
        Assert.Equal(before, app.Service<OrderViewModel>().CurrentStore?.OutletCode);
        app.Tap("SELECT CASTLE", after: "45 Monument Cir");
        app.Tap("OK", after: "dialog");
        Assert.Contains("Our kitchen is being refitted", app.Through("| Information"));
        app.Tap("OK", after: "dialog");
        app.Through("=== MenuPage ===");
        Assert.Equal(104, app.Service<OrderViewModel>().CurrentStore.OutletCode);
        app.Home();
        app.Tap("Location Finder");
        app.WaitFor(s => s.Contains("SELECT CASTLE"));

        // An address search lists the stores nearest to it: from Milwaukee, its own store first.
        app.Type("Search By Address", "Milwaukee, WI");
        app.Command($"enter {app.Number("Search By Address")}");
        screen = app.Screen();
        Assert.True(screen.IndexOf("310 E Wells St") is >= 0 and var wells && wells < screen.IndexOf("1630 Sherman Ave"), screen);

        app.Tap("SELECT CASTLE", after: "1630 Sherman Ave");
        screen = app.Through("=== MenuPage ===");

        Assert.Equal(102, app.Service<OrderViewModel>().CurrentStore.OutletCode);
        // Evanston's own menu joins the chain's.
        Assert.Contains("Breakfast", screen);
        Assert.Contains("Burgers", screen);
    }
}
