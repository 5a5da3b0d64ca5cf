// Stand-in for the vendor framework Concevis (data layer): CDbQueryObject, declared from its callers in src/.

namespace Concevis.Data.Common
{
    public class CDbQueryObject
    {
    }
}
