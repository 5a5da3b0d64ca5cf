/*
 * Database variant read from db_option; GetEvsaraDatabaseType returns 0 for neither.
 */
namespace EVSARA.Services.Administration
{
    public enum EVSARADatabaseType
    {
        Sozial = 1,
        Dalrivik = 2
    }
}
