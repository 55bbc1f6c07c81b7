namespace TalteNor.Interfaces
{
    /// <summary>
    /// Opens the app's page in the platform's store so the user can rate it.
    /// </summary>
    public interface IRating
    {
        void RateApp();
    }
}
