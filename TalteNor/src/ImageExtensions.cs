/*
 * Reads the stream behind an ImageSource, which must be a StreamImageSource or the cast throws; no
 * cancellation token is passed.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;

namespace TalteNor;

public static class ImageExtensions
{
    public static async Task<Stream> ConvertImageSourceToStreamAsync(this ImageSource imageSource)
    {
        // Extract Stream from StreamImageSource
        var imageStream = await ((StreamImageSource)imageSource).Stream(default!);
        return imageStream;
    }

}
