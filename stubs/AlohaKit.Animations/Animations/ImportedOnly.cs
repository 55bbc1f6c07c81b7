// Stand-in for the AlohaKit.Animations.Animations namespace (AlohaKit.Animations package, not
// served here), which the app imports but takes nothing from. A namespace exists only through a
// type in it, so it holds this internal, unused one.
namespace AlohaKit.Animations.Animations;

internal static class ImportedOnly
{
}
