using Microsoft.Extensions.DependencyInjection;
using TalteNor.Server;
using TalteNor.ViewModel;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class HistoryTests
{
    readonly AppFixture app;

    public HistoryTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void AClosedOrderIsListedInHistoryAndRepeatingItOpensANewOrderWithItsItems()
    {
        app.SignIn();
        app.ChooseStore(AppSteps.StateStreet);
        app.AddItem("Sides & Drinks", "Fries");
        var closed = app.Service<OrderViewModel>().CurrentOrder;
        app.ToPayment();
        app.Tap("PAY AT");
        app.Through("=== ReceiptPage ===");

        app.Home();
        app.Tap("Your past orders");
        var screen = app.WaitFor(s => s.Contains("=== HistoryPage ===") && s.Contains("REPEAT THIS ORDER"));
        Assert.Contains("Medium Fries", screen);

        app.Tap("REPEAT THIS ORDER");
        screen = app.Through("YOUR ORDER");
        var order = app.Service<OrderViewModel>().CurrentOrder;
        Assert.NotEqual(closed.nlOrderNumber, order.nlOrderNumber);
        Assert.Contains("Medium Fries", screen);
        var state = app.Server.Services.GetRequiredService<ServerState>();
        Assert.False(state.Order(order.nlOutletCode, order.nlOrderNumber).Closed);
    }
}
