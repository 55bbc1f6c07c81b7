using _Microsoft.Android.Resource.Designer;

namespace TalteNor.Droid;

public class Resource : ResourceConstant
{
}
