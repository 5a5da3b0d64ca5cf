/*
 * Takes a dossier list to an awaited eResult; StopTimers is a separate void call without
 * parameters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EVSARA.Entities.Model;

namespace EVSARA.Services.PlausexCentral
{
    public interface IPlausexCentralAsynchronStrategy
    {
        Task<eResult> ExecutePlausis(List<ShDossierEx> dossiers);

        void StopTimers();
    }
}
