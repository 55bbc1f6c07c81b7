using System.Threading.Tasks;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using TalteNor.Model;

namespace TalteNor.Interfaces
{
    /// <summary>
    /// The curbside pickup service: the customer and the order of a closed curbside check, with
    /// the car the customer arrives in.
    /// </summary>
    public interface IFlyBuy
    {
        Task<LoadBoolResult> CreateCustomer(TalteNorUser user, ClosedOrder order, CarInformation carInfo);

        Task<LoadBoolResult> CreateOrder(WebRadiusMapping site, TalteNorUser user, ClosedOrder order, CarInformation carInfo);
    }
}
