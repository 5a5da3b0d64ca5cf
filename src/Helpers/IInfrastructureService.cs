/*
 * Declares an asynchronous infrastructure check that reports its result as a string.
 */
using System.Threading.Tasks;

namespace EVSARA.Helpers
{
    public interface IInfrastructureService
    {
        Task<string> CheckInfrastructure();
    }

}
