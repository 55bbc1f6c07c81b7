/*
 * Treats the network as available only when Connectivity reports NetworkAccess.Internet.
 */
using SolleVia.Mobile.Data;

namespace TalteNor.Services
{
  public class NetworkService : INetworkConnection
  {
    public bool GetIsNetworkAvailable()
    {
      if (Connectivity.NetworkAccess == NetworkAccess.Internet)
        return true;

      return false;
    }
  }
}
