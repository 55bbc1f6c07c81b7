using Mopups.Pages;
using Mopups.Services;
using TalteNor.CheetahLoyalty.Model;

namespace TalteNor.Views;

/// <summary>
/// A popup with a loyalty alert (an offer the loyalty service flags for the user): its heading, its
/// description and a button that closes it.
/// </summary>
public class AlertPage : PopupPage
{
    private readonly Label _heading = new() { FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
    private readonly Label _description = new() { HorizontalTextAlignment = TextAlignment.Center };

    public AlertPage()
    {
        var ok = new Button { Text = "OK" };
        ok.Clicked += async (s, e) => { await MopupService.Instance.PopAsync(); await ServiceProvider.GetService<TalteNor.ViewModel.RewardsViewModel>().DismissAlertCmd.ExecuteAsync(new TalteNor.Model.AlertResult { Offer = Alert, Result = true }); };
        Content = new Border
        {
            BackgroundColor = Colors.White,
            Padding = 20,
            Margin = 30,
            VerticalOptions = LayoutOptions.Center,
            Content = new VerticalStackLayout { Spacing = 15, Children = { _heading, _description, ok } }
        };
    }

    private Offer _alert;

    public Offer Alert
    {
        get => _alert;
        set
        {
            _alert = value;
            _heading.Text = value?.Heading;
            _description.Text = value?.Description;
        }
    }
}
