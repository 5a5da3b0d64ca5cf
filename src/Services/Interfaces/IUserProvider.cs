/*
 * One check of a user name and password pair, answered as a bool.
 */
namespace EVSARA.Services.Interfaces
{
    public interface IUserProvider
    {
        bool CheckBenutzer(string sBenutzer, string sPasswort);
    }
}
