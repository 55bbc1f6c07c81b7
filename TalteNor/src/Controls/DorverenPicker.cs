/*
 * A Picker subclass that adds nothing; its constructor is empty.
 */
using Microsoft.Maui.Controls;

namespace TalteNor.Controls
{
    public class DorverenPicker : Microsoft.Maui.Controls.Picker
    {
        public DorverenPicker()
        {


        }
    }
}
