/*
 * An authentication flag and call, plus two awaited lookups that each take a language id and a
 * CDbObjectFactory: a search from an entity and an optional year, and one by an insurance number
 * string.
 */
using System.Threading.Tasks;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using UPIQuery;

namespace EVSARA.Services.Interfaces
{
    public interface IUpi
    {
        bool IsAuthenticated { get; }

        bool Authenticate();

        Task<ISearchPersonResult> SearchPersons(CEntityBase entity, CDbValueInt32 spracheId, int? nJahr, CDbObjectFactory dbObjectFactory);

        Task<UPIInfoPerson> GetInfoPerson(string sVersichertennummer, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory);
    }
}
