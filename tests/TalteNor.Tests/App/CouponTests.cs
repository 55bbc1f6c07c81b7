/*
 * Adds two burgers at Evanston, tries three coupon codes at checkout and checks the dialog each
 * refused code raises. It then checks that the accepted code is applied both on the checkout
 * screen and in the server's record of the order.
 */
using Microsoft.Extensions.DependencyInjection;
using TalteNor.Server;
using TalteNor.ViewModel;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class CouponTests
{
    readonly AppFixture app;

    public CouponTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void ACouponUnderItsMinimumIsRefusedAndAnotherTakesItsAmountOff()
    {
        app.SignIn();
        app.ChooseStore(AppSteps.Evanston);
        app.AddItem("Burgers", "Classic Burger");
        app.Tap("Back");
        app.AddItem("Burgers", "Cheeseburger");
        app.OpenOrder();
        app.Tap("CHECKOUT");
        // Checkout opens only once the subtotal of the Classic Burger and the Cheeseburger shows
        // as $11.48, which is the amount each coupon below is judged against.
        app.WaitFor(s => s.Contains("=== CheckoutPage ===") && s.Contains("$11.48"));

        // The Fourth of July's $1 off is for a pickup on that day only.
        app.Type("Coupon code", "JULY4");
        app.Tap("[ ADD ]");
        Assert.Contains("This promotion is only available on Saturday 04, Jul, 2026", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("OK", after: "dialog");

        // Evanston's $5 off needs $15; $11.48 is refused.
        app.Type("Coupon code", "EVANSTON5");
        app.Tap("[ ADD ]");
        Assert.Contains("The minimum check value for use of this coupon is", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("OK", after: "dialog");

        app.Type("Coupon code", "SAVE2");
        app.Tap("[ ADD ]");
        app.WaitFor(s => s.Contains("Coupon added to order successfully"));
        app.Tap("OK", after: "dialog");
        var screen = app.WaitFor(s => s.Contains("DISCOUNT\n      $2.00"));
        var order = app.Service<OrderViewModel>().CurrentOrder;
        var record = app.Server.Services.GetRequiredService<ServerState>().Order(order.nlOutletCode, order.nlOrderNumber);
        // Assert.Single also proves that the two refused codes left no adjustment on the server,
        // and that SAVE2 left exactly one.
        Assert.Equal(2.00m, Assert.Single(record.Adjustments).ncAdjustValue);
        // The screen's total is formatted from the server's gross total with two decimals, so the
        // app and server agree after the discount.
        Assert.Contains($"TOTAL\n      ${record.Order.ncGrossTotal:0.00}", screen);
        // Worked: 11.48 - 2.00 = 9.48 net.
        Assert.Equal(11.48m - 2.00m, record.Order.ncNetTotal);
    }
}
