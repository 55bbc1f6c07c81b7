/*
 * Holds one item's quantity, description and price as display text.
 */
namespace TalteNor
{
    public class FormattedItem
    {
        public String Quantity {
            get;
            set;
        }
        public String Description {
            get;
            set;
        }
        public String Price {
            get;
            set;
        }
    }
}
