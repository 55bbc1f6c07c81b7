/*
 * The whole layout is built in code: a white card with a fixed bold heading, the terms label
 * inside a scroll view at most 400 units high, and an OK button that pops the top Mopups popup.
 * TermsAndConditionsText reads and writes the label's text directly.
 */
using Mopups.Pages;
using Mopups.Services;

namespace TalteNor.Views;

/// <summary>
/// A popup with the terms and conditions of a loyalty offer, scrolled, with a button that closes it.
/// </summary>
public class TermsAndConditions : PopupPage
{
    /// <summary>
    /// With TextType.Html, the label renders the text as HTML markup instead of showing the tags as
    /// written.
    /// </summary>
    private readonly Label _text = new() { TextType = TextType.Html };

    public TermsAndConditions()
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
                Children =
                {
                    new Label { Text = "TERMS AND CONDITIONS", FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center },
                    new ScrollView { MaximumHeightRequest = 400, Content = _text },
                    ok
                }
            }
        };
    }

    public string TermsAndConditionsText
    {
        get => _text.Text;
        set => _text.Text = value;
    }
}
