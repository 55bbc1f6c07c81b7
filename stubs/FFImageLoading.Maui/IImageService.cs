// Stand-in for FFImageLoading.IImageService (FFImageLoading.Maui package, not served here): the
// image service and the configuration it runs with.
using FFImageLoading.Config;

namespace FFImageLoading;

public interface IImageService
{
    Configuration Config { get; }

    void Initialize(Configuration configuration);
}
