/*
 * Turns a value into a Color. A few names map to fixed colors, and any other text is parsed by
 * Color.FromArgb.
 */
namespace TalteNor
{
    public class ColorHelper
    {
        public static Color ConvertWebColor(object value)
        {
            try
            {
                // Null gives black, and so does any text that fails to parse, through the catch
                // below.
                if (value == null) return Colors.Black;
                // Names are compared in lower case, so "Blue" and "BLUE" match.
                switch (value.ToString().ToLower())
                {
                    case "blue":
                        return Color.FromArgb("#2b5fa2");
                    case "white":
                        // "white" returns black.
                        return Colors.Black;
                    case "magenta-blue":
                        return Color.FromArgb("#4c518e");
                    case "magenta":
                        return Color.FromArgb("#8c2b65");
                    case "black":
                        return Colors.Black;
                    default:
                        return Color.FromArgb(value.ToString());
                }
            }
            catch
            {
                return Colors.Black;
            }
        }
    }
}
