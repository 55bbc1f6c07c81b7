using Mopups.Pages;
using Mopups.Services;
using ZXing.Net.Maui;
using ZXing.Net.Maui.Controls;

namespace TalteNor.Views;

/// <summary>
/// A popup with the member's loyalty card id, large, as a barcode and as text, to be scanned at
/// the till; a tap anywhere on it closes it.
/// </summary>
public class BarcodePopup : PopupPage
{
    private readonly BarcodeGeneratorView _barcode = new() { Format = BarcodeFormat.Code128, HeightRequest = 200, WidthRequest = 300 };
    private readonly Label _text = new() { HorizontalTextAlignment = TextAlignment.Center };

    public BarcodePopup()
    {
        var close = new TapGestureRecognizer();
        close.Tapped += async (s, e) => await MopupService.Instance.PopAsync();
        Content = new Border
        {
            BackgroundColor = Colors.White,
            Padding = 20,
            Margin = 30,
            VerticalOptions = LayoutOptions.Center,
            GestureRecognizers = { close },
            Content = new VerticalStackLayout { Spacing = 15, Children = { _barcode, _text } }
        };
    }

    public string Barcode
    {
        get => _barcode.Value;
        set
        {
            _barcode.Value = value;
            _text.Text = value;
        }
    }
}
