/*
 * Page whose constructor only builds the controls declared in its XAML markup.
 */
namespace TalteNor.Views
{
    public partial class Testing : ContentPage
    {
        public Testing()
        {
            InitializeComponent();
        }
    }
}
