using Microsoft.Extensions.DependencyInjection;
using TalteNor.Server;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class FavouriteTests
{
    readonly AppFixture app;

    public FavouriteTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void FavesListsTheUsersFavouritesAndOneIsOrderedAndAnotherDeleted()
    {
        // The demo user's favourites at State Street (the page opens on the current store).
        app.SignIn();
        app.ChooseStore(AppSteps.StateStreet);
        app.Home();
        app.Tap("Your favourite orders");
        var screen = app.WaitFor(s => s.Contains("=== FavPage ===") && s.Contains("MEDIUM FRIES"));
        Assert.Contains("BURGER COMBO", screen);
        Assert.Contains("CHEESEBURGER", screen);

        // Edit mode offers DELETE on each; the fries favourite goes, on the server too.
        app.Tap("EDIT MY FAVES");
        screen = app.Tap("DELETE", after: "MEDIUM FRIES");
        Assert.DoesNotContain("MEDIUM FRIES", screen);
        var favourites = app.Server.Services.GetRequiredService<ServerState>().Favorites;
        Assert.DoesNotContain(favourites, f => f.nlFavoriteCode == 4); // the seed's fries favourite
        app.Tap("DONE");

        // Tapping one opens the item as saved (with bacon) and adds it to the sack.
        app.Tap("FavItemControl", after: "Medium Iced Tea");
        app.Through("ADD TO ORDER");
        app.Tap("ADD TO ORDER");
        app.Through("=== FavPage ===");
        screen = app.OpenOrder();
        Assert.Contains("Cheeseburger", screen);
        Assert.Contains("Bacon", screen);

        // A combo favourite (Evanston's) opens with its drink from the shakes sub-group.
        app.ChooseStore(AppSteps.Evanston);
        app.Home();
        app.Tap("Your favourite orders");
        app.WaitFor(s => s.Contains("=== FavPage ===") && s.Contains("BURGER COMBO"));
        app.Tap("FavItemControl");
        Assert.Contains("Chocolate Milkshake", app.WaitFor(s => s.Contains("=== ComboPage ===") && s.Contains("Add a dessert")));
        app.Tap("Back");
    }
}
