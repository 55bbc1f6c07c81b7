// Stand-in for FFImageLoading.ImageService (FFImageLoading.Maui package, not served here):
// Instance holds the configuration that Initialize last gave it.
using System;
using FFImageLoading.Config;

namespace FFImageLoading;

public class ImageService : IImageService
{
    public static ImageService Instance { get; } = new ImageService();

    public Configuration Config { get; private set; } = new Configuration();

    public void Initialize(Configuration configuration)
    {
        ArgumentNullException.ThrowIfNull(configuration);
        Config = configuration;
    }
}
