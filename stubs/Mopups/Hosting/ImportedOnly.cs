// Stand-in for the Mopups.Hosting namespace (Mopups package, not served here), which the Android
// head imports but takes nothing from. A namespace exists only through a type in it, so it holds
// this internal, unused one.
namespace Mopups.Hosting;

internal static class ImportedOnly
{
}
