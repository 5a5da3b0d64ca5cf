// Stand-in for the UPI person-register client library UPIQuery: the result of a person search.
using System.Collections.Generic;

namespace UPIQuery
{
    public interface ISearchPersonResult
    {
        UPISearchPersonResponseType SearchResult { get; }
        List<IUPIPerson> PersonList { get; }
        string RefusedReason { get; }
    }

    public class SearchPersonResult : ISearchPersonResult
    {
        public SearchPersonResult(UPISearchPersonResponseType searchResult)
        {
            SearchResult = searchResult;
            PersonList = new List<IUPIPerson>();
        }

        public UPISearchPersonResponseType SearchResult { get; set; }
        public List<IUPIPerson> PersonList { get; private set; }
        public string RefusedReason { get; set; }
    }
}
