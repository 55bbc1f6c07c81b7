// Stand-in for ZXing.Net.Maui.BarcodeFormat (ZXing.Net.Maui package, not served here): the kinds
// of barcode, of those the served ZXing.Net can write.
namespace ZXing.Net.Maui;

public enum BarcodeFormat
{
    Aztec,
    Codabar,
    Code39,
    Code93,
    Code128,
    DataMatrix,
    Ean8,
    Ean13,
    Itf,
    Pdf417,
    QrCode,
    UpcA,
    UpcE,
}
