// Stand-in for the UPI person-register client library UPIQuery: the result of a person search, declared from its callers in src/.
using System.Collections.Generic;

namespace UPIQuery
{
    public interface ISearchPersonResult
    {
        UPISearchPersonResponseType SearchResult { get; }
        List<IUPIPerson> PersonList { get; }
        string RefusedReason { get; }
    }
}
