namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Asked by the data services before every request; false makes the call fail with a
    /// no-connection error instead of sending.
    /// </summary>
    public interface INetworkConnection
    {
        bool GetIsNetworkAvailable();
    }
}
