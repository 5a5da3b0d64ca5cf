// Stand-in for the UPI person-register client library UPIQuery: a person from the register, declared from its callers in src/.
namespace UPIQuery
{
    public interface IUPIPerson
    {
    }
}
