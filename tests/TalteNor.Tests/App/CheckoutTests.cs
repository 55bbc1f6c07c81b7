using Com.Inforrsd.Braintree443library;
using Microsoft.Extensions.DependencyInjection;
using TalteNor.Server;
using TalteNor.ViewModel;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class CheckoutTests
{
    readonly AppFixture app;

    public CheckoutTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void AnUnpaidPaymentLeavesTheOrderOpenAndAPaidOneClosesItWithAReceipt()
    {
        app.SignIn();
        app.ChooseStore(AppSteps.Evanston);
        app.AddItem("Burgers", "Cheeseburger");
        app.Tap("Back");
        app.AddItem("Breakfast", "Hash Brown");
        var order = app.Service<OrderViewModel>().CurrentOrder;
        var orders = app.Server.Services.GetRequiredService<ServerState>();

        // Hash browns are sold until 10:30: for a pickup at noon tomorrow (Evanston is open all day) the checkout removes it.
        app.OpenOrder();
        app.Tap("CHECKOUT");
        app.ToCheckout();
        app.PickUpAt(DateTime.Today.AddDays(1).AddHours(12));
        app.Tap("CONTINUE");
        Assert.Contains("Unavailable Items Selected", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("OK", after: "dialog");
        app.WaitFor(s => !s.Contains("Hash Brown"));
        Assert.DoesNotContain(orders.Order(order.nlOutletCode, order.nlOrderNumber).Items, i => i.tCellDescription == "Hash Brown");
        app.ContinueToPayment();

        // The billing stand-in answers unpaid: the app says so and the order stays open.
        var screen = app.Tap("PAY NOW");
        Assert.Contains("Payment", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("OK");
        Assert.Equal(order.nlOrderNumber, app.Service<OrderViewModel>().CurrentOrder.nlOrderNumber);
        Assert.False(orders.Order(order.nlOutletCode, order.nlOrderNumber).Closed);

        app.Billing.TakePayments = true;
        try {
            BraintreeWrapper.PayNextForTest("test-nonce");
            app.Tap("PAY NOW");
            screen = app.WaitFor(s => s.Contains("=== ReceiptPage ==="));
        } finally {
            app.Billing.TakePayments = false;
        }
        Assert.Contains("Cheeseburger", screen);
        Assert.True(orders.Order(order.nlOutletCode, order.nlOrderNumber).Closed);
        Assert.Null(app.Service<OrderViewModel>().CurrentOrder);
    }

    [Fact]
    public void ASmallOrderPaidAtTheStoreIsClosed()
    {
        // State Street takes cash for orders up to $5. The user is not signed in: CHECKOUT asks
        // them to, and then goes on to the checkout with the same order.
        app.SignOut();
        app.ChooseStore(AppSteps.StateStreet);
        var sizes = app.AddItem("Sides & Drinks", "Fries");
        Assert.Contains("Small Fries", sizes);
        Assert.Contains("Large Fries", sizes);
        var order = app.Service<OrderViewModel>().CurrentOrder;
        app.OpenOrder();
        app.Tap("CHECKOUT");
        app.LogIn();
        app.ToCheckout();
        app.Type("editor", "Extra napkins");
        app.ContinueToPayment();
        Assert.Equal(order.nlOrderNumber, app.Service<OrderViewModel>().CurrentOrder.nlOrderNumber);
        app.Tap("PAY AT");
        var screen = app.Through("=== ReceiptPage ===");

        Assert.Contains("Fries", screen);
        var record = app.Server.Services.GetRequiredService<ServerState>().Order(order.nlOutletCode, order.nlOrderNumber);
        Assert.True(record.Closed);
        Assert.Equal("Extra napkins", record.Order.tInstructions);
    }

    [Fact]
    public void AStoreWithAnApexSiteAsksForTheMobileNumberBeforePaying()
    {
        app.SignIn();
        app.ChooseStore(AppSteps.Milwaukee);
        app.AddItem("Sides & Drinks", "Fries");
        // Milwaukee is not open all day: the pickup is one its hours allow, within the 24 hours in which the number is asked.
        app.ToPayment(app.OpenPickupTime(AppSteps.Milwaukee));
        app.Tap("PAY NOW");
        app.WaitFor(s => s.Contains("=== PhoneNumberPage ===") && s.Contains("Mobile Number\": 3"));
        app.Type("Mobile Number", "");
        app.Tap("SAVE");
        Assert.Contains("You must provide a mobile phone number", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("OK");

        // Cancelled, the number is asked again at the next PAY NOW, and nothing is paid meanwhile.
        app.Tap("CANCEL");
        app.WaitFor(s => s.Contains("=== CheckoutPaymentPage ===") && !s.Contains("PhoneNumberPage"));
        app.Tap("PAY NOW");
        app.WaitFor(s => s.Contains("=== PhoneNumberPage ==="));

        // The new number is saved and the payment goes on (the billing stand-in answers unpaid).
        app.Type("Mobile Number", "4145550123");
        app.Tap("SAVE");
        Assert.Contains("Payment", app.WaitFor(s => s.Contains("=== CheckoutPaymentPage ===") && s.Contains("dialog")));
        app.Tap("OK");
        var user = app.Server.Services.GetRequiredService<ServerState>().FindUser("demo@taltenor.example").User;
        Assert.Equal("4145550123", user.MobileNumber);
    }
}
