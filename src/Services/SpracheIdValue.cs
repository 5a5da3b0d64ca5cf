/*
 * Nested enum of language ids numbered 1 to 3, none at 0.
 */
namespace EVSARA.Services
{
    public class SpracheIdValue
    {
        public enum __Enum
        {
            Deutsch = 1,
            Französisch = 2,
            Italienisch = 3
        }
    }
}
