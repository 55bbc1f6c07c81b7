// Stands in for Android: the android.bluetooth classes of Mono.Android that the code names.
// Empty shells: the bindings only pass them to and from Java, which is not here.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Bluetooth
{
	[Register ("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
	public sealed partial class BluetoothAdapter : Java.Lang.Object
	{
		internal BluetoothAdapter (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register ("android/bluetooth/BluetoothAdapter$LeScanCallback", "", "")]
		public partial interface ILeScanCallback : IJavaObject, IJavaPeerable
		{
		}
	}

	[Register ("android/bluetooth/BluetoothDevice", DoNotGenerateAcw = true)]
	public sealed partial class BluetoothDevice : Java.Lang.Object
	{
		internal BluetoothDevice (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
