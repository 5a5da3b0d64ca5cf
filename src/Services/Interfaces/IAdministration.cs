/*
 * Name checks for groups, users and rights, each given one name and answered as a bool.
 */
namespace EVSARA.Services.Interfaces
{
    public interface IAdministration
    {
        bool IsAdminGroupName(string sGruppenBez);

        bool IsAdminName(string sBenutzerBez);

        bool IsAdminRightName(string sRechtBez);

        bool IsReservedGroupName(string sGruppenBez);
    }
}
