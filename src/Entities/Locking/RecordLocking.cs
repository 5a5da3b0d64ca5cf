/*
 * Pairs an application user name with a database user name.
 */
namespace EVSARA.Entities.Locking
{
    public class RecordLocking
    {
        public string Username { get; set; }
        public string DbUsername { get; set; }
    }
}
