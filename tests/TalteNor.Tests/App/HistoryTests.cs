/*
 * Places and pays at the store for a fries order at State Street, then repeats it from the order
 * history. It checks that the repeat is a new order, open on the server and holding the same item.
 */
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
        // Backed out of, the pickup time question is asked again at the next ADD TO ORDER.
        app.Tap("Sides & Drinks");
        app.Tap("Fries");
        app.WaitFor(s => s.Contains("ADD TO ORDER"));
        app.Tap("ADD TO ORDER");
        app.WaitFor(s => s.Contains("Choose Your Crave Time"));
        // The back command dismisses the crave-time question without answering it, and waiting for
        // the dialog to close keeps the next tap off it.
        app.Command("back");
        app.WaitFor(s => !s.Contains("dialog"));
        app.Tap("ADD TO ORDER");
        app.Through("=== MenuItemPage ===");
        // Kept before payment so its number can be compared with the repeat's.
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
        // Repeating must open a new order, not reopen the closed one.
        Assert.NotEqual(closed.nlOrderNumber, order.nlOrderNumber);
        Assert.Contains("Medium Fries", screen);
        var state = app.Server.Services.GetRequiredService<ServerState>();
        // The repeated order exists on the server and is still open.
        Assert.False(state.Order(order.nlOutletCode, order.nlOrderNumber).Closed);
    }
}
