// Stands in for Android: the android.graphics types of Mono.Android that the Android head (TalteNor.Droid)
// calls. A color is its ARGB value; a bitmap keeps the encoded bytes it was made from, since
// nothing draws it here.
using System;
using System.Globalization;
using Android.Runtime;

namespace Android.Graphics
{
	public partial struct Color
	{
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public static Color Transparent => new Color (0);

		public int ToArgb () => argb;

		/// <summary>Parses #RRGGBB or #AARRGGBB; anything else is refused, as Android does.</summary>
		public static Color ParseColor (string colorString)
		{
			if (colorString != null && colorString.StartsWith ("#", StringComparison.Ordinal) &&
			    (colorString.Length == 7 || colorString.Length == 9) &&
			    uint.TryParse (colorString.AsSpan (1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v))
				return new Color ((int) (colorString.Length == 7 ? v | 0xFF000000 : v));
			throw new ArgumentException ("Unknown color", nameof (colorString));
		}
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed partial class Bitmap : Java.Lang.Object
	{
		internal Bitmap (byte[] encoded)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			Encoded = encoded;
		}

		/// <summary>The encoded image bytes the bitmap was made from.</summary>
		public byte[] Encoded { get; }
	}

	[Register ("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
	public partial class BitmapFactory : Java.Lang.Object
	{
		/// <summary>Null for no bytes, as on Android; otherwise a bitmap holding the bytes, undecoded.</summary>
		public static Bitmap? DecodeByteArray (byte[]? data, int offset, int length)
		{
			if (data == null || length <= 0)
				return null;
			return new Bitmap (data.AsSpan (offset, length).ToArray ());
		}
	}
}
