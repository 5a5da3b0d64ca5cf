/*
 * GotoControl asks the implementer to go to the control for the given varno, and returns a bool.
 */
namespace EVSARA.FormHelpers.PlausiSprung
{
    public interface IPlausiSprung
    {
        bool GotoControl(string sVarno);
    }
}
