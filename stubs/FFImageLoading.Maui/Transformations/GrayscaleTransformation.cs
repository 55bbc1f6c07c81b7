// Stand-in for FFImageLoading.Transformations.GrayscaleTransformation (FFImageLoading.Maui package,
// not served here): turns each pixel grey by its luminance, keeping its alpha.
using System;
using FFImageLoading.Work;

namespace FFImageLoading.Transformations;

public class GrayscaleTransformation : ITransformation
{
    public string Key => nameof(GrayscaleTransformation);

    public void Transform(byte[] rgba)
    {
        ArgumentNullException.ThrowIfNull(rgba);
        for (var i = 0; i + 3 < rgba.Length; i += 4)
        {
            var grey = (byte)Math.Round(0.299 * rgba[i] + 0.587 * rgba[i + 1] + 0.114 * rgba[i + 2]);
            rgba[i] = rgba[i + 1] = rgba[i + 2] = grey;
        }
    }
}
