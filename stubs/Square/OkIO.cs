// Stands in for the OkIO Java binding (Square.OkIO): the buffered source that Com names. An
// empty shell: there is no Java VM to read from.
using Android.Runtime;
using Java.Interop;

namespace Square.OkIO
{
	[Register ("okio/BufferedSource", "", "")]
	public partial interface IBufferedSource : IJavaObject, IJavaPeerable
	{
	}
}
