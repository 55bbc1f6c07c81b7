using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class DeviceTests
{
    readonly AppFixture app;

    public DeviceTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void APushMessageIsShownAsANotificationWithItsTitleAndText()
    {
        app.Home();
        // The app (NotificationViewModel, MainActivity) posts a status-bar notification from the push data.
        app.Command("notify {\"message\":\"Two for one today\",\"extra_json\":\"{\\\"Title\\\":\\\"Castle deal\\\",\\\"OfferId\\\":1}\"}");
        var screen = app.WaitFor(s => s.Contains("notification:"));
        Assert.Contains("Castle deal", screen);
        Assert.Contains("Two for one today", screen);
    }
}
