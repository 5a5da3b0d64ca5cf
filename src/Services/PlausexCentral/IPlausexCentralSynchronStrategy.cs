/*
 * The same ExecutePlausis signature as the asynchronous strategy, without StopTimers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EVSARA.Entities.Model;

namespace EVSARA.Services.PlausexCentral
{
    public interface IPlausexCentralSynchronStrategy
    {
        Task<eResult> ExecutePlausis(List<ShDossierEx> dossiers);
    }
}
