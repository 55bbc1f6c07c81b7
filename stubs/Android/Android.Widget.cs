// Stands in for Android: android.widget.TextView of Mono.Android, which the Android head (TalteNor.Droid)
// gives a text highlight color.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : Android.Views.View
	{
		public TextView (Context? context)
			: base (context)
		{
		}

		public int HighlightColor { get; private set; }

		public virtual void SetHighlightColor (Color color)
		{
			HighlightColor = color.ToArgb ();
		}
	}
}
