/*
 * Reports the network as available only when the device has internet access, not local or
 * constrained access.
 */
using SolleVia.Mobile.Data;
using Xamarin.Essentials;

namespace TalteNor.ViewModel.Services
{

    public class NetworkService : INetworkConnection
    {

        public bool GetIsNetworkAvailable()
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet){ return true; }
            return false;
        }
    }
}
