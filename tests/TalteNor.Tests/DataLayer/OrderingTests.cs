/*
 * Drives open orders through item pricing, modifiers, totals, a coupon, item removal, combo lines
 * and deletion, checking the amounts the server returns. The tests read new lines from
 * order.OpenOrderItems right after Steps.Add. That shows NewOrderItem updates the order it is
 * given, so later calls see the lines already added.
 */
using Newtonsoft.Json;
using SolleVia.Mobile.Data.Model;
using Xunit;

namespace TalteNor.Tests.DataLayer;

[Collection("ordering server")]
public class OrderingTests(ServerFixture server)
{
    [Fact]
    public async Task Items_are_priced_with_their_modifiers_and_totalled_with_coupon_and_tax()
    {
        var data = server.Data();
        var order = await Steps.NewOrder(data, 101);
        // One digit per modifier as the app sends them: lettuce, tomato, onion, pickles, bacon, cheese;
        // ketchup, mayo, BBQ sauce.
        await Steps.Add(data, order, 1002, modifierMask: "110111100");
        // The burger is the line with no parent; its modifiers hang under it as ChildItems.
        var burger = order.OpenOrderItems.Single(i => i.nlParentOrderItemNumber == 0);
        Assert.Equal(new[] { ("NO", "Onion"), ("ADD", "Bacon") }, burger.ChildItems.Select(c => (c.tAdverbDescription, c.tCellDescription)));
        // This add uses type 51 with a web product code and a size code instead of a PLU, so the
        // fries come in the size 202 names.
        var fries = await data.NewOrderItem(order, new NewOrderItemInfo { ItemType = 51, ItemCode = 20, WebProductCode = 20, ProductModifierCode = 202, Quantity = 2 });
        Assert.Equal(4.58m, fries.Results.Single(i => i.tCellDescription == "Medium Fries").ncSalesTotal);

        // 5.99 + 1.25 bacon + 2 x 2.29 = 11.82, with Chicago's 10.25% tax.
        var total = await Steps.Total(data, order);
        // The tax is 11.82 x 10.25% = 1.21155, rounded to 1.21, giving a gross of 13.03.
        Assert.Equal((11.82m, 1.21m, 13.03m), (total.ncNetTotal.Value, total.ncTotalTaxValue.Value, total.ncGrossTotal.Value));

        var coupon = (await data.LoadWebAdjustment("save2")).Results.Single();
        var added = await data.AddPromotion(101, order.nlOrderNumber, order.dTradingDate, coupon.nlReferenceNumber, coupon.nlWebPromotionalCode, "");
        // A Result above 0 counts as the coupon being accepted.
        Assert.True(added.Result > 0, added.Error?.Message);
        total = await Steps.Total(data, order);
        // The coupon takes 2.00 off the net. The tax is then worked on the lower net: 9.82 x
        // 10.25% = 1.00655, rounded to 1.01, for a gross of 10.83.
        Assert.Equal((9.82m, 1.01m, 10.83m), (total.ncNetTotal.Value, total.ncTotalTaxValue.Value, total.ncGrossTotal.Value));

        var removed = (await data.RemoveItem(burger)).Results.Single();
        // Removing the burger also takes away its NO Onion and ADD Bacon lines, leaving only the
        // fries.
        Assert.Equal(new[] { "Medium Fries" }, removed.OpenOrderItems.Select(i => i.tCellDescription));
    }

    [Fact]
    public async Task The_users_open_order_is_found_again_until_it_is_deleted()
    {
        var data = server.Data();
        var user = await Steps.SignedInUser(server, "again@example.com");
        var order = await Steps.NewOrder(data, 101, user);
        // LoadPreviousOrder finds the user's open order at that outlet and trading date.
        Assert.Equal(order.nlOrderNumber, (await data.LoadPreviousOrder(user.OnlineID, 101, order.dTradingDate)).Results.Single().nlOrderNumber);

        Assert.True((await data.DeleteOpenOrder(order, false)).Result);
        // After deletion, both lookups return empty results rather than errors.
        Assert.Empty((await data.LoadOrder(order.nlOrderNumber, 101, order.dTradingDate, true)).Results);
        Assert.Empty((await data.LoadPreviousOrder(user.OnlineID, 101, order.dTradingDate)).Results);
    }

    [Fact]
    public async Task A_combo_takes_its_lines_under_the_package_line()
    {
        var data = server.Data();
        var order = await Steps.NewOrder(data, 101);
        await Steps.Add(data, order, 3001);
        var package = order.OpenOrderItems.Single(i => i.lPackageHeader == true);
        // Each combo line names the package header as its parent and the group it fills. Only a
        // line that sets ContributePrice adds to the price.
        NewOrderItemInfo Line(int plu, int group, bool addsPrice = false) =>
            new() { ItemType = 50, ItemCode = plu, Quantity = 1, ParentItemCode = package.nlOrderItemNumber, AssociatedGroupCode = group, ContributePrice = addsPrice };
        // The lines go to the server as one JSON array.
        var message = JsonConvert.SerializeObject(new[] { Line(1001, 301), Line(2002, 302), Line(2202, 303), Line(4001, 304, true) });

        var combo = (await data.LoadPackageItemsOrder(order, message)).Results.Single();
        Assert.Equal(4, combo.OpenOrderItems.Count(i => i.nlParentOrderItemNumber == package.nlOrderItemNumber));
        // The net is the package's 8.99 plus 1.99 from the single line that contributes its price.
        Assert.Equal(8.99m + 1.99m, combo.ncNetTotal);
    }
}
