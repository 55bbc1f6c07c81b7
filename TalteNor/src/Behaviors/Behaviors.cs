/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace TalteNor.Behaviors
{
    public class Behaviors
    {
        public Behaviors()
        {
        }
    }
}
