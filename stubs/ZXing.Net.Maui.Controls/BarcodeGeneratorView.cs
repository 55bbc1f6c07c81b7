// Stand-in for ZXing.Net.Maui.Controls.BarcodeGeneratorView (ZXing.Net.Maui.Controls package, not
// served here): a view that draws Value as a barcode of Format. With no renderer here it encodes
// the value with the served ZXing.Net and holds the result in Matrix (null while there is no value
// or the value cannot be written in that format), for whatever draws the screen.
using System;
using Microsoft.Maui.Controls;
using ZXing.Common;

namespace ZXing.Net.Maui.Controls;

public class BarcodeGeneratorView : View
{
    public static readonly BindableProperty FormatProperty =
        BindableProperty.Create(nameof(Format), typeof(BarcodeFormat), typeof(BarcodeGeneratorView), BarcodeFormat.QrCode,
            propertyChanged: (b, _, _) => ((BarcodeGeneratorView)b).Encode());

    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(string), typeof(BarcodeGeneratorView), null,
            propertyChanged: (b, _, _) => ((BarcodeGeneratorView)b).Encode());

    public BarcodeFormat Format
    {
        get => (BarcodeFormat)GetValue(FormatProperty);
        set => SetValue(FormatProperty, value);
    }

    public string? Value
    {
        get => (string?)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public BitMatrix? Matrix { get; private set; }

    void Encode()
    {
        if (string.IsNullOrEmpty(Value))
        {
            Matrix = null;
            return;
        }
        try
        {
            // Width and height 0 give the code at its smallest size, one cell per module.
            Matrix = new MultiFormatWriter().encode(Value, ToZXing(Format), 0, 0);
        }
        catch (Exception e) when (e is ArgumentException or WriterException)
        {
            Matrix = null;
        }
    }

    static global::ZXing.BarcodeFormat ToZXing(BarcodeFormat format) => format switch
    {
        BarcodeFormat.Aztec => global::ZXing.BarcodeFormat.AZTEC,
        BarcodeFormat.Codabar => global::ZXing.BarcodeFormat.CODABAR,
        BarcodeFormat.Code39 => global::ZXing.BarcodeFormat.CODE_39,
        BarcodeFormat.Code93 => global::ZXing.BarcodeFormat.CODE_93,
        BarcodeFormat.Code128 => global::ZXing.BarcodeFormat.CODE_128,
        BarcodeFormat.DataMatrix => global::ZXing.BarcodeFormat.DATA_MATRIX,
        BarcodeFormat.Ean8 => global::ZXing.BarcodeFormat.EAN_8,
        BarcodeFormat.Ean13 => global::ZXing.BarcodeFormat.EAN_13,
        BarcodeFormat.Itf => global::ZXing.BarcodeFormat.ITF,
        BarcodeFormat.Pdf417 => global::ZXing.BarcodeFormat.PDF_417,
        BarcodeFormat.UpcA => global::ZXing.BarcodeFormat.UPC_A,
        BarcodeFormat.UpcE => global::ZXing.BarcodeFormat.UPC_E,
        _ => global::ZXing.BarcodeFormat.QR_CODE,
    };
}
