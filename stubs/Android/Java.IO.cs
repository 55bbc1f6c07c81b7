// Stands in for Android: the java.io interfaces of Mono.Android that the bindings name.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	[Register ("java/io/Closeable", "", "")]
	public partial interface ICloseable : IJavaObject, IJavaPeerable
	{
		void Close ();
	}

	[Register ("java/io/Serializable", "", "")]
	public partial interface ISerializable : IJavaObject, IJavaPeerable
	{
	}
}
