using Mopups.Pages;
using Mopups.Services;

namespace TalteNor.Views;

/// <summary>
/// A popup with a header and a block of text to read (the help panel's error log), scrolled, with
/// a button that closes it.
/// </summary>
public class PopupWindow : PopupPage
{
    private readonly Label _header = new() { FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
    private readonly Label _information = new();

    public PopupWindow()
    {
        var ok = new Button { Text = "OK" };
        ok.Clicked += async (s, e) => await MopupService.Instance.PopAsync();
        Content = new Border
        {
            BackgroundColor = Colors.White,
            Padding = 20,
            Margin = 30,
            VerticalOptions = LayoutOptions.Center,
            Content = new VerticalStackLayout
            {
                Spacing = 15,
                Children = { _header, new ScrollView { MaximumHeightRequest = 400, Content = _information }, ok }
            }
        };
    }

    public string Header
    {
        get => _header.Text;
        set => _header.Text = value;
    }

    public string Information
    {
        get => _information.Text;
        set => _information.Text = value;
    }
}
