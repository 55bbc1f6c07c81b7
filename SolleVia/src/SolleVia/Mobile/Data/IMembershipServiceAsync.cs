using System.Threading.Tasks;
using SolleVia.Mobile.Data.Model;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Account requests that need no signed-in user: registration, password change and sending a
    /// user their login details. Failures come back in HasError and Error.
    /// </summary>
    public interface IMembershipServiceAsync
    {
        Task<ChangePasswordResult> UserChangePassword(ChangePasswordRequest request);

        Task<ChangePasswordResult> SendDetails(string emailAddress);

        Task<ChangePasswordResult> RegisterUser(TalteNorRegistration registration);

        void SetWafService(IWafService wafService);
    }
}
