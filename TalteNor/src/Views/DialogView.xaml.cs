/*
 * A dialog-style page that exposes its title, message and the text of its two answer buttons as
 * bindable properties. The page is its own binding context, so setting one of these properties
 * updates any element bound to it. Callers are expected to assign these strings after
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalteNor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DialogView : ContentPage
    {
        public DialogView()
        {
            InitializeComponent();
            // Being its own binding context lets bindings without an explicit source resolve
            // against the properties below; setting it after InitializeComponent makes bindings
            // created there re-evaluate.
            this.BindingContext = this;
        }

        /// <summary>
        /// The value lives in the bindable-property store, so the setter raises change notification
        /// for bound elements; the message and title default to an empty string.
        /// </summary>
        public static readonly BindableProperty DialogMessageProperty =
            BindableProperty.Create(nameof(DialogMessage), typeof(string),
                typeof(DialogView), "");
        public string DialogMessage
        {
            get { return (string)GetValue(DialogMessageProperty); }
            set { SetValue(DialogMessageProperty, value); }
        }

        public static readonly BindableProperty DialogTitleProperty =
            BindableProperty.Create(nameof(DialogTitle), typeof(string),
                typeof(DialogView), "");
        public string DialogTitle
        {
            get { return (string)GetValue(DialogTitleProperty); }
            set { SetValue(DialogTitleProperty, value); }
        }

        /// <summary>
        /// The two button labels default to "YES" and "NO" until a caller assigns other text.
        /// </summary>
        public static readonly BindableProperty DialogYesTextProperty =
            BindableProperty.Create(nameof(DialogYesText), typeof(string),
                typeof(DialogView), "YES");
        public string DialogYesText
        {
            get { return (string)GetValue(DialogYesTextProperty); }
            set { SetValue(DialogYesTextProperty, value); }
        }

        public static readonly BindableProperty DialogNoTextProperty =
            BindableProperty.Create(nameof(DialogNoText), typeof(string),
                typeof(DialogView), "NO");
        public string DialogNoText
        {
            get { return (string)GetValue(DialogNoTextProperty); }
            set { SetValue(DialogNoTextProperty, value); }
        }
    }
}
