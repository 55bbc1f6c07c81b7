/*
 * An Entry set to the GothamUltra font at construction; nothing here overrides later changes.
 */
namespace TalteNor.Controls
{
    public class InfoEntry : Microsoft.Maui.Controls.Entry
    {
        public InfoEntry()
        {
            try
            {
                this.FontFamily = "GothamUltra";
            }
            catch
            {
            }
        }
    }
}
