/*
 * Android renderers that give Xamarin.Forms entries, buttons and labels custom typefaces loaded
 * from the app's asset folder. The entry renderer centers text, selects it all on focus and uses
 * Gotham-Ultra. The Narrow Ultra pair uses Gotham-Black, or Gotham-Ultra for bold elements. The
 * Brandon pair uses GothamBook, or Gotham-Medium for bold. Both button renderers also re-set their
 * text whenever a child's drawable state changes. Every override catches its exceptions and writes
 * them to the console, leaving the control as far as it got.
 */
using System;
using Android.Content;
using TalteNor;
using TalteNor.Droid;
using Android.Widget;
using Android.Graphics;

namespace TalteNor.Droid
{
    public class DorverenEntryRenderer : Xamarin.Forms.Platform.Android.EntryRenderer
    {
        public DorverenEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            try
            {
                base.OnElementChanged(e);

                // Setup runs only on the first attach; when the renderer is reused for a new
                // element, the existing control keeps its settings.
                if (e.OldElement == null)
                {
                    EditText textView = Control;

                    // Focusing the field selects its text, so typing replaces the old value.
                    textView.SetSelectAllOnFocus(true);
                    // Center covers both axes, so the text sits in the middle horizontally and
                    // vertically.
                    textView.Gravity = Android.Views.GravityFlags.Center;
                    textView.Typeface = null;
                    textView.Typeface?.Dispose();
                    // The font file name must match an asset exactly.
                    textView.Typeface = Typeface.CreateFromAsset(Context.Assets, "Gotham-Ultra.otf");
                }
            }
            catch (Java.Lang.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }
    }
    public class NarrowUltraButtonRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer
    {
        public NarrowUltraButtonRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Runs when a child view's drawable state changes, for example when the button is pressed,
        /// and re-applies the text and multi-line mode each time.
        /// </summary>
        public override void ChildDrawableStateChanged(Android.Views.View child)
        {
            try
            {
                base.ChildDrawableStateChanged(child);

                // Assigning the same text back makes the TextView lay it out again.
                Control.Text = Control.Text;
                // Allows the caption to wrap over several lines instead of one.
                Control.SetSingleLine(false);
            }
            catch (Java.Lang.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Unlike the entry renderer, this runs on every element change, so the font is chosen
        /// again for each new element.
        /// </summary>
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            try
            {
                base.OnElementChanged(e);

                Android.Widget.TextView textView = Control;
                // Control can be null, so the font is changed only when a native view exists.
                if (textView != null)
                {
                    textView.Text = textView.Text;

                    textView.Typeface = null;
                    textView.Typeface?.Dispose();

                    var font = Typeface.CreateFromAsset(Context.Assets, "Gotham-Black.otf");
                    // The comparison is exact: Bold | Italic does not equal Bold, so such a button
                    // keeps Gotham-Black. With no new element, the Black font is kept too.
                    if (e.NewElement != null && e.NewElement.FontAttributes == Xamarin.Forms.FontAttributes.Bold)
                    {
                        font = Typeface.CreateFromAsset(Context.Assets, "Gotham-Ultra.otf");
                    }
                    textView.Typeface = font;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }
    }
    public class NarrowUltraLabelRenderer : Xamarin.Forms.Platform.Android.LabelRenderer
    {
        public NarrowUltraLabelRenderer(Context context) : base(context)
        {
        }
        /// <summary>
        /// Same font choice as the Narrow Ultra button renderer, applied to labels, without the
        /// drawable-state handling.
        /// </summary>
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Label> e)
        {
            try
            {

                base.OnElementChanged(e);
                Android.Widget.TextView textView = Control;

                if (textView != null)
                {
                    textView.Text = textView.Text;

                    textView.Typeface = null;
                    textView.Typeface?.Dispose();

                    var font = Typeface.CreateFromAsset(Context.Assets, "Gotham-Black.otf");
                    if (e.NewElement != null && e.NewElement.FontAttributes == Xamarin.Forms.FontAttributes.Bold)
                    {
                        font = Typeface.CreateFromAsset(Context.Assets, "Gotham-Ultra.otf");
                    }
                    textView.Typeface = font;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }
    }
    public class BrandonButtonRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer
    {
        public BrandonButtonRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Re-sets the text on drawable state changes but, unlike the Narrow Ultra button, leaves
        /// the single-line setting alone.
        /// </summary>
        public override void ChildDrawableStateChanged(Android.Views.View child)
        {
            try
            {
                base.ChildDrawableStateChanged(child);

                Control.Text = Control.Text;
            }
            catch (Java.Lang.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            try
            {
                base.OnElementChanged(e);

                Android.Widget.TextView textView = Control;
                if (textView != null)
                {
                    textView.Text = textView.Text;

                    textView.Typeface = null;
                    textView.Typeface?.Dispose();

                    // GothamBook is the regular face; Gotham-Medium replaces it only when
                    // FontAttributes is exactly Bold.
                    var font = Typeface.CreateFromAsset(Context.Assets, "GothamBook.otf");
                    if (e.NewElement != null && e.NewElement.FontAttributes == Xamarin.Forms.FontAttributes.Bold)
                    {
                        font = Typeface.CreateFromAsset(Context.Assets, "Gotham-Medium.otf");
                    }
                    textView.Typeface = font;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }
    }
    public class BrandonLabelRenderer : Xamarin.Forms.Platform.Android.LabelRenderer
    {
        public BrandonLabelRenderer(Context context) : base(context)
        {
        }
        /// <summary>
        /// Label counterpart of the Brandon button renderer, choosing between the same two fonts.
        /// </summary>
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Label> e)
        {
            try
            {

                base.OnElementChanged(e);
                Android.Widget.TextView textView = Control;

                if (textView != null)
                {
                    textView.Text = textView.Text;

                    textView.Typeface = null;
                    textView.Typeface?.Dispose();

                    var font = Typeface.CreateFromAsset(Context.Assets, "GothamBook.otf");
                    if (e.NewElement != null && e.NewElement.FontAttributes == Xamarin.Forms.FontAttributes.Bold)
                    {
                        font = Typeface.CreateFromAsset(Context.Assets, "Gotham-Medium.otf");
                    }
                    textView.Typeface = font;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }
    }
}
