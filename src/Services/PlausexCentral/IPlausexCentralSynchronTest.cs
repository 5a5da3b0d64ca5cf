/*
 * ExecuteTest yields an eResult, with ErrorMessage as a read-only property beside it.
 */
using System.Threading.Tasks;

namespace EVSARA.Services.PlausexCentral
{
    public interface IPlausexCentralSynchronTest
    {
        string ErrorMessage { get; }

        Task<eResult> ExecuteTest();
    }
}
