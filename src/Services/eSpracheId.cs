/*
 * Holds the French language id as a shared sprache_id value.
 */
using Concevis.Data.Common;

namespace EVSARA.Services
{
    public static class eSpracheId
    {
        public static readonly CDbValueInt32 Francais = new CDbValueInt32("sprache_id", 2);
    }
}
