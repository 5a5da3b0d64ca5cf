/*
 * Shared constants; the country id is a string, not a number.
 */
namespace EVSARA.Services
{
    public static class StaticVariables
    {
        public const string WeissNichtLandId = "8999";
    }
}
