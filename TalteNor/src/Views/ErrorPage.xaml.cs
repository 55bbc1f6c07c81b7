using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalteNor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ErrorPage : MyBasePage
    {
        /// <summary>
        /// Bindable so the XAML can bind to it; it defaults to an empty string until the
        /// constructor assigns it.
        /// </summary>
        public static readonly BindableProperty ErrorTextProperty =
            BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(ErrorPage), string.Empty);

        public ErrorPage(string errorMessage)
        {
            try
            {
                ErrorText = errorMessage;
					
                InitializeComponent();
                // Makes the page its own binding source, so XAML bindings resolve against
                // ErrorText.
                BindingContext = this;

            }
            catch (Exception e)
            {
                // If InitializeComponent throws, ErrorText is replaced by the caught exception's
                // FullMessage text, and BindingContext stays unset.
                ErrorText = e.FullMessage();
            }
        }

        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }
    }
}
