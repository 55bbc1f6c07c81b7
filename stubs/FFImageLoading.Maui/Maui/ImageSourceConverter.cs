// Stand-in for FFImageLoading.Maui.ImageSourceConverter (FFImageLoading.Maui package, not served
// here): turns a string into an image source, a web address into a UriImageSource and anything
// else into a file name.
using System;
using System.ComponentModel;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace FFImageLoading.Maui;

public class ImageSourceConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) =>
        sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

    public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value)
    {
        if (value is not string text)
            return base.ConvertFrom(context, culture, value);
        if (string.IsNullOrWhiteSpace(text))
            return null;
        return Uri.TryCreate(text, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            ? ImageSource.FromUri(uri)
            : ImageSource.FromFile(text);
    }
}
