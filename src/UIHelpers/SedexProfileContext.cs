
/*
 * Picks between the default Sedex profile (0) and a second one (1).
 */
namespace EVSARA.UIHelpers
{
    public enum SedexProfileContext
    {
        DefaultProfile = 0,
        SecondProfile = 1
    }

}
