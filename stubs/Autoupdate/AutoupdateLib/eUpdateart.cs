// Stand-in for the autoupdate library AutoupdateLib: the update kind, declared from its callers in src/.
namespace AutoupdateLib
{
    public enum eUpdateart
    {
        eProgramupdate = 1,
        eProgramm = eProgramupdate,
        eDatenbankupdate = 2,
        eData = eDatenbankupdate
    }
}
