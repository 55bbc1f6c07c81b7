using System.Threading.Tasks;
using SolleVia.Mobile.Data.Model;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Signing in and out and keeping the signed-in user's account. Failures, a wrong password
    /// among them, come back in HasError and Error, not as exceptions.
    /// </summary>
    public interface IAuthenticationServiceAsync
    {
        Task<LoginResult> Login(string userName, string password);

        Task<LoginResult> Logout();

        Task<LoadBoolResult> DoesUserExist(string emailAddress);

        Task<LoadBoolResult> SaveUser(TalteNorUser user);

        Task<LoadBoolResult> ValidatePassword(string userName, string password);

        Task<LoadBoolResult> DeleteUser(string userName, string password);

        void SetWafService(IWafService wafService);
    }
}
