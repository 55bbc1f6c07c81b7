/*
 * A Picker subclass that adds no members or behaviour.
 */
using Xamarin.Forms;

namespace TalteNor
{
    public class DorverenPicker : Picker
    {
        public DorverenPicker()
        {
        }
    }
}
