// Stand-in for the UPI person-register client library UPIQuery: the outcome of a person search, declared from its callers in src/.
namespace UPIQuery
{
    public enum UPISearchPersonResponseType
    {
        NoSearchCriteria = 0,
        NO_SEARCH_CRITERIA = NoSearchCriteria,
        NO_SEARCH_DATA_FOUND = NoSearchCriteria,
        RegistryNotSearched = NoSearchCriteria,

        OK = 1,
        PERSON_FOUND = OK,
        RESULTS_FOUND = OK,
        ExactlyOnePersonFound = OK,

        MultiplePersonsFound = 2,
        MULTIPLE_PERSONS_FOUND = MultiplePersonsFound,
        MULTIPLE_RESULTS_FOUND = MultiplePersonsFound,
        SeveralPersonsFound = MultiplePersonsFound,

        NoPersonFound = 3,
        NO_PERSON_FOUND = NoPersonFound,
        NO_RESULTS_FOUND = NoPersonFound,
        PersonNotFound = NoPersonFound,

        Refused = 4,
        REFUSED = Refused,
        ABUSIVE_SEARCH = Refused,
        ExceptionalCriteria = Refused,

        ERHEBUNGSJAHR_FEHLT = 5
    }
}
