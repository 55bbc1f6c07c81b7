/*
 * Checks what follows once an order is closed: the closed order, its receipt, the user's history,
 * and a re-order into another store. It also checks that a card payment is refused or taken
 * according to the shared server's Billing.TakePayments switch. Both tests run against the server
 * shared by the "ordering server" collection. They build their orders through Steps.
 */
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using Xunit;

namespace TalteNor.Tests.DataLayer;

[Collection("ordering server")]
public class ClosingTests(ServerFixture server)
{
    [Fact]
    public async Task A_closed_order_shows_in_the_history_the_closed_order_and_the_receipt()
    {
        var data = server.Data();
        var user = await Steps.SignedInUser(server, "closing@example.com");
        var order = await Steps.NewOrder(data, 101, user);
        await Steps.Add(data, order, 1001);

        // A Result of 0 from CloseOrder is taken as success here, as a Status of 0 is for the
        // payment below.
        Assert.Equal(0, (await data.CloseOrder(101, order.nlOrderNumber, order.dTradingDate)).Result);

        var closed = (await data.LoadClosedOrder(101, order.nlOrderNumber, order.dTradingDate)).Results.Single();
        Assert.Equal("Classic Burger", closed.ClosedOrderItems.Single().tSalesDescription);
        var receipt = (await data.GetReceipt(101, order.nlOrderNumber, order.dTradingDate)).Results.Single();
        Assert.Contains("Classic Burger", receipt.ReceiptText);
        Assert.StartsWith("To pay at the store", receipt.PaymentText);

        // History is paged from StartIndex 0 with room for ten, and this user has closed only this
        // order, so Single holds.
        var history = await data.LoadHistory(user.OnlineID, 0, new PagingInformation { StartIndex = 0, PageSize = 10 });
        Assert.Equal(order.nlOrderNumber, history.Results.Single().nlOrderNumber);
        Assert.Equal(101, (await data.LoadHistoryHeader(user.OnlineID)).Results.Single().OutletCode);

        // Re-ordering the closed order from outlet 101 into current outlet 102 should give a new
        // open order at 102 with the same item, so the number differs and the outlet is 102.
        var again = await data.ReOrderClosedOrderPost(new ReOrderHelper { orderNumber = order.nlOrderNumber, outletCode = 101, currentOutlet = 102 });
        var reorder = again.Results.Single();
        Assert.NotEqual(order.nlOrderNumber, reorder.nlOrderNumber);
        Assert.Equal((102, "Classic Burger"), (reorder.nlOutletCode, reorder.OpenOrderItems.Single().tCellDescription));
    }

    [Fact]
    public async Task The_billing_stand_in_leaves_the_order_unpaid_unless_the_test_sets_it_to_pay()
    {
        var data = server.Data();
        var order = await Steps.NewOrder(data, 101);
        await Steps.Add(data, order, 1002);

        // While TakePayments is off, the payment comes back with a nonzero status and the order
        // stays open, so loading it as a closed order is an error.
        var refused = await data.MakeApplePayPayment(101, order.nlOrderNumber, order.dTradingDate, "nonce", "device");
        Assert.NotEqual(0, refused.Status);
        Assert.True((await data.LoadClosedOrder(101, order.nlOrderNumber, order.dTradingDate)).HasError);

        // The switch is on the server that the whole collection shares, so the finally turns it
        // off again even when the assertion fails; otherwise later tests would have payments
        // taken.
        server.Billing.TakePayments = true;
        try
        {
            var paid = await data.MakeApplePayPayment(101, order.nlOrderNumber, order.dTradingDate, "nonce", "device");
            Assert.Equal(0, paid.Status);
        }
        finally
        {
            server.Billing.TakePayments = false;
        }
        // Once paid, the order has exactly one closed payment, and the receipt reports a card
        // payment instead of pay-at-store.
        Assert.Single((await data.LoadClosedPayment(101, order.nlOrderNumber, order.dTradingDate)).Results);
        Assert.StartsWith("Paid by card", (await data.GetReceipt(101, order.nlOrderNumber, order.dTradingDate)).Results.Single().PaymentText);
    }
}
