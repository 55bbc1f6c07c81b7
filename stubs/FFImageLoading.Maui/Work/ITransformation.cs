// Stand-in for FFImageLoading.Work.ITransformation (FFImageLoading.Maui package, not served here):
// a change applied to an image's pixels, given here as 8-bit RGBA bytes.
namespace FFImageLoading.Work;

public interface ITransformation
{
    string Key { get; }

    void Transform(byte[] rgba);
}
