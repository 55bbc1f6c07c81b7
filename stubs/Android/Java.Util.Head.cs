// Stands in for Android: java.util.Locale.Default of Mono.Android, here the culture of this machine
// (English with no country, as Java has it, when the culture is the invariant one).
using System;
using System.Globalization;
using Android.Runtime;

namespace Java.Util
{
	public sealed partial class Locale
	{
		public Locale (string language, string country)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			Language = language;
			Country = country;
		}

		public string Language { get; } = "";

		public string Country { get; } = "";

		public static Locale Default
		{
			get {
				var c = CultureInfo.CurrentCulture;
				if (c.Name.Length == 0)
					return new Locale ("en", "");
				var dash = c.Name.IndexOf ('-');
				return new Locale (c.TwoLetterISOLanguageName, dash < 0 ? "" : c.Name.Substring (dash + 1));
			}
		}
	}
}
