/*
 * Holds one v_antwort code value: nein is 2.
 */
namespace EVSARA.Entities.Model
{
    public static class CodetableConstants
    {
        public enum v_antwort
        {
            nein = 2
        }
    }
}
