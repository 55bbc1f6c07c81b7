/*
 * True only when Connectivity reports internet access.
 */
namespace TalteNor
{
    public class NetworkFunctions
    {
        public static bool IsNetworkAvailable()
        {
            return Connectivity.NetworkAccess == NetworkAccess.Internet ? true : false;
        }
    }
}
