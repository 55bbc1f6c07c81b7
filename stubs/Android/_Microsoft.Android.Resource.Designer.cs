// Stands in for Android: _Microsoft.Android.Resource.Designer.ResourceConstant, which an Android
// build generates from the app's resources (their ids). The app has no Android resources here, so
// it holds none.
namespace _Microsoft.Android.Resource.Designer
{
	public partial class ResourceConstant
	{
	}
}
