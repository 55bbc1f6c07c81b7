/*
 * Adds items at Evanston through the menu pages and checks the results in OrderViewModel and
 * against the server. The first test covers a cheeseburger with onion removed and bacon added, the
 * linked Sides & Drinks menu and the fries button. The second covers a built burger whose bun,
 * patty and topping choices become child lines.
 */
using SolleVia.Mobile.Data;
using TalteNor.ViewModel;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class OrderingTests
{
    readonly AppFixture app;

    public OrderingTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public async Task AnItemWithAModifierChangeIsAddedAtTheServersPrice()
    {
        app.ChooseStore(AppSteps.Evanston);
        app.Tap("Burgers");
        app.WaitFor(s => s.Contains("Cheeseburger"));
        app.Tap("Cheeseburger");
        app.WaitFor(s => s.Contains("ADD TO ORDER"));
        app.Tap("-", after: "Onion");
        app.Tap("+", after: "Bacon");
        app.Tap("ADD TO ORDER");
        app.Through("=== MenuItemPage ===");

        var order = app.Service<OrderViewModel>().CurrentOrder;
        var burger = order.OpenOrderItems.Last(i => i.tCellDescription == "Cheeseburger");
        // The burger's own line keeps its base price; the bacon is priced on a child line of its
        // own.
        Assert.Equal(5.99m, burger.ncNetTotal);
        var bacon = burger.ChildItems.Single(i => i.tCellDescription.Contains("Bacon"));
        Assert.Equal(1.25m, bacon.ncNetTotal);

        // A separate data source asks the server to total the order for its trading date, and the
        // view model's subtotal and gross must match the server's figures.
        var server = await new HttpDataSourceAsync(app.Url, new DataLayer.ServerFixture.Online()).TotalOrder(order.nlOutletCode, order.nlOrderNumber, order.dTradingDate);
        var totals = server.Results.Single();
        var vm = app.Service<OrderViewModel>();
        Assert.Equal(totals.ncNetTotal, vm.SubTotal);
        Assert.Equal(totals.ncGrossTotal, vm.GrossTotal);
        // The sack shows the changes as ordered, each with its price.
        var screen = app.OpenOrder();
        // The sack formats the gross total with two decimals under its label, using the screen's
        // newline and indent.
        Assert.Contains($"TOTAL\n      ${totals.ncGrossTotal:0.00}", screen);
        Assert.Contains("NO Onion", screen);
        // A child's price is printed on the line under its description.
        Assert.Contains("ADD Bacon\n      1.25", screen);

        // Burgers link to Sides & Drinks; the Classic Burger's button adds medium fries.
        app.Command("back");
        app.Tap("VIEW LINKED MENU");
        app.WaitFor(s => s.Contains("Sides & Drinks") && s.Contains("[ Fries ]"));
        app.Command("back");
        app.Tap("Classic Burger");
        app.WaitFor(s => s.Contains("ADD MEDIUM FRIES"));
        app.Tap("ADD MEDIUM FRIES");
        app.WaitFor(s => s.Contains("=== MenuItemPage ==="));
        // ADD MEDIUM FRIES appends the fries as the newest open item.
        Assert.Equal("Medium Fries", app.Service<OrderViewModel>().CurrentOrder.OpenOrderItems.Last().tCellDescription);
    }

    [Fact]
    public void ABuiltBurgerIsOrderedWithTheChosenBunPattiesAndToppings()
    {
        app.ChooseStore(AppSteps.Evanston);
        app.Tap("Burgers");
        app.Tap("Build Your Burger");
        app.WaitFor(s => s.Contains("=== BaseItemPage ===") && s.Contains("Double Patty"));
        app.Tap("Sesame Bun");
        app.Tap("Double Patty");
        app.Tap("+", after: "Cheese");
        app.Tap("ADD TO ORDER");
        app.Through("=== MenuItemPage ===");

        // The lines under the burger are what differs from how it comes: the other bun and patty, and cheese.
        var order = app.Service<OrderViewModel>().CurrentOrder;
        var burger = order.OpenOrderItems.Last(i => i.tCellDescription == "Build Your Burger");
        var changes = order.OpenOrderItems.Where(i => i.nlParentOrderItemNumber == burger.nlOrderItemNumber)
            .Select(i => (i.tAdverbDescription, i.tCellDescription, i.ncNetTotal ?? 0));
        // Each replaced default yields a NO line and then an ADD line. Only the double patty and
        // cheese carry a price, 2.00 + 0.60 = 2.60 on top of the burger.
        Assert.Equal(new[] { ("NO", "Brioche Bun", 0m), ("ADD", "Sesame Bun", 0m), ("NO", "Single Patty", 0m), ("ADD", "Double Patty", 2.00m), ("ADD", "Cheese", 0.60m) }, changes);
    }
}
