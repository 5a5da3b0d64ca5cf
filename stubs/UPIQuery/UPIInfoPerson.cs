// Stand-in for the UPI person-register client library UPIQuery: the answer to a lookup by insurance number, declared from its callers in src/.
namespace UPIQuery
{
    public class UPIInfoPerson : IUPIPerson
    {
        public bool Accepted { get; set; }
        public string RefusedReason { get; set; }
    }
}
