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
        var tiles = new[] { "Order now", "Faves", "Order history", "Rewards" };
        app.WaitFor(s => tiles.All(s.Contains));
    }
}
