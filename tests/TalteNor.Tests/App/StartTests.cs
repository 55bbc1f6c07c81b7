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
        var screen = app.Home();
        Assert.Contains("Order now", screen);
        Assert.Contains("Faves", screen);
        Assert.Contains("Order history", screen);
        Assert.Contains("Rewards", screen);
    }
}
