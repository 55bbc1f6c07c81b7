/*
 * Shell subclass whose constructor builds its content from the paired XAML markup.
 */
namespace TalteNor
{
    public partial class AppShell : global::Microsoft.Maui.Controls.Shell
    {
        public AppShell()
        {
            this.InitializeComponent();
        }
    }
}
