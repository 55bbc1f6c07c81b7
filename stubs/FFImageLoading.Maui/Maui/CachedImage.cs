// Stand-in for FFImageLoading.Maui.CachedImage (FFImageLoading.Maui package, not served here): an
// Image (Source, Aspect) that also carries how long its download may be cached, the
// transformations to apply to it and the width to decode it at. No image pipeline runs here, so
// they are kept for one.
using System;
using System.Collections.Generic;
using FFImageLoading.Work;
using Microsoft.Maui.Controls;

namespace FFImageLoading.Maui;

public class CachedImage : Image
{
    public TimeSpan? CacheDuration { get; set; }

    public List<ITransformation> Transformations { get; set; } = new();

    public double DownsampleWidth { get; set; }
}
