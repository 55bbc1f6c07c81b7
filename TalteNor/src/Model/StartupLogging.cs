/*
 * Carries a single startup log string.
 */
namespace TalteNor.Model
{
    public class StartupLogging
    {
        public string Log { get; set; }
    }
}
