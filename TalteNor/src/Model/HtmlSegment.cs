/*
 * Pairs a piece of text with an image value.
 */
namespace TalteNor.Model
{
    public class HtmlSegment
    {
        public string Text{ get; set; }
        public string Image { get; set; }
    }
}
