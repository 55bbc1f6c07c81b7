using System.Text.RegularExpressions;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class StartTests
{
    readonly AppFixture app;

    public StartTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void HomePageShowsTheServersHomeTiles()
    {
        app.Home();
        // The page builds its tiles from the server's answer once it appears.
        var tiles = new[] { "Order now", "Faves", "Order history", "Rewards", "carousel item" };
        app.WaitFor(s => tiles.All(s.Contains));

        // The carousel, a home item of its own, shows each of the server's entries in turn.
        var entries = new HashSet<string>();
        for (var i = 0; i < 6 && entries.Count < 3; i++) {
            entries.Add(Regex.Match(app.Screen(), @"carousel_\w+").Value);
            app.Tap("next ›");
        }
        Assert.Equal(new[] { "carousel_burgers", "carousel_combo", "carousel_rewards" }, entries.Order());

        // Its combo entry opens the combo at the chosen store. The carousel also moves on by
        // itself, so the entry is tapped in the same moment it is seen.
        app.ChooseStore(AppSteps.Evanston);
        app.Home();
        while (!app.Do(h => {
            var screen = h.Show();
            var combo = screen.Contains("carousel_combo");
            h.Execute($"tap {app.Number(combo ? "carousel_combo" : "next ›", screen: screen)}");
            return combo;
        })) { }
        Assert.Contains("Burger Combo", app.WaitFor(s => s.Contains("=== ComboPage ===")));
    }
}
