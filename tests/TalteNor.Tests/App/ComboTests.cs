using Microsoft.Extensions.DependencyInjection;
using TalteNor.Server;
using TalteNor.ViewModel;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class ComboTests
{
    readonly AppFixture app;

    public ComboTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void AComboIsOrderedWithItsGroupChoices()
    {
        app.ChooseStore(AppSteps.Evanston);
        app.Tap("Burgers");
        app.Tap("Burger Combo");
        app.WaitFor(s => s.Contains("=== ComboPage ==="));

        // The burger as it comes, with an instruction for the kitchen.
        app.Tap("CHANGE", after: "Choose your burger");
        app.Tap("CONTINUE");
        app.Type("editor", "no salt");
        app.Tap("DONE");

        // Large fries, the side's size; the shakes are a drink sub-group of their own.
        app.Tap("CHANGE", after: "Choose your side");
        app.Tap("CONTINUE");
        app.Tap("Large");
        app.Tap("DONE");
        app.Tap("CHANGE", after: "Choose your drink");
        app.Tap("Shakes");
        app.WaitFor(s => s.Contains("Chocolate Milkshake") && !s.Contains("Medium Iced Tea"));
        app.Tap("GO BACK");

        // Another drink than the default, and the optional dessert: it goes on with nothing chosen, then
        // with the Apple Pie (which has no group sequence; it adds its price).
        app.Tap("+", after: "Medium Iced Tea");
        app.Tap("CONTINUE");
        app.Tap("DONE");
        app.Tap("CHANGE", after: "Add a dessert");
        app.Tap("CONTINUE");
        app.WaitFor(s => s.Contains("=== PackageCustomizePage ==="));
        app.Tap("DONE");
        app.Tap("CHANGE", after: "Add a dessert");
        app.Tap("+", after: "Apple Pie");
        app.Tap("CONTINUE");
        app.Tap("DONE");
        app.WaitFor(s => s.Contains("=== ComboPage ==="));
        app.Tap("ADD TO ORDER");
        app.Through("=== MenuItemPage ===");

        var combo = app.Service<OrderViewModel>().CurrentOrder.OpenOrderItems.Last(i => i.tCellDescription == "Burger Combo");
        Assert.Equal(new[] { "Classic Burger", "Large Fries", "Medium Iced Tea", "Apple Pie" }, combo.ChildItems.Select(i => i.tCellDescription));
        var order = app.Server.Services.GetRequiredService<ServerState>().Order(combo.nlOutletCode, combo.nlOrderNumber);
        Assert.Equal("no salt", order.Items.Single(i => i.nlParentOrderItemNumber == combo.nlOrderItemNumber && i.tCellDescription == "Classic Burger").tOnlineInstructions);
        Assert.Equal(8.99m + 1.99m, combo.ncNetTotal + combo.ChildItems.Sum(i => i.ncNetTotal));
    }
}
