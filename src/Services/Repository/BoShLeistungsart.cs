/*
 * Answers questions about a kind of benefit (sh_leistungsart_id). Three methods query the
 * database: the kind's Leistungsfilter id, the short name of its Leistungsklasse, and whether two
 * kinds share a Leistungsklasse. The Is… predicates only compare the id with the constants and
 * arrays below and never touch the database. A null id makes every predicate false, and each
 * combined predicate is the OR of two single tests.
 */
using System;
using System.Linq;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The kinds of benefit (sh_leistungsart): their Leistungsfilter (which fields apply, their colours and tab jumps)
    /// and Leistungsklasse (sh_leistungsklasse). The kinds the code names by number: 1 WSH (economic social
    /// assistance), 40 refugees (Fluestat), 50 asylum (Asylstat); the WBSL kinds (further means-tested benefits)
    /// 23, 25 and 32 to 37, of which the copy rules pair 23 with 25 (MuBe, ALBV) and group 32-34 (KBH) and 35-37 (ZLZH).
    /// </summary>
    public static class BoShLeistungsart
    {
        /// <summary>
        /// s_naWbsl holds exactly MuBe, ALBV and the members of s_naKbh and s_naZlzh, so IsWbsl is
        /// true whenever IsALBV_MuBe or IsKbh_Zlzh is; a kind added to one of the groups stays
        /// outside WBSL unless it is added here too.
        /// </summary>
        private static readonly int[] s_naWbsl = { 23, 25, 32, 33, 34, 35, 36, 37 };
        private static readonly int[] s_naKbh = { 32, 33, 34 };
        private static readonly int[] s_naZlzh = { 35, 36, 37 };
        private const int c_nWsh = 1;
        private const int c_nMuBe = 23;
        private const int c_nAlbv = 25;
        private const int c_nFluestat = 40;
        private const int c_nAsylstat = 50;

        public static int? GetLeistungsfilterId(int nShLeistungsartId, CDbObjectFactory dbObjectFactory)
        {
            object value = DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT leistungsfilter_id FROM sh_leistungsart WHERE sh_leistungsart_id = @p0", nShLeistungsartId);
            // Null only when the query gives no value; any other value is converted to int.
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        // the short name of the kind's Leistungsklasse in the language; empty without a kind
        public static string GetLeistungsklasseAbkuerzung(int? nShLeistungsartId, int nSpracheId, CDbObjectFactory dbObjectFactory)
        {
            // The inner join needs both a Leistungsklasse on the kind and a short name for it in
            // this language. If either is missing, no row comes back and Convert.ToString yields
            // an empty string, with no fallback to German.
            object value = DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT b.abkuerzung FROM sh_leistungsart a JOIN sh_leistungsklasse_bez b ON b.sh_leistungsklasse_id = a.sh_leistungsklasse_id"
                + " WHERE a.sh_leistungsart_id = @p0 AND b.sprache_id = @p1", nShLeistungsartId, nSpracheId);
            return value == null ? string.Empty : Convert.ToString(value);
        }

        public static bool IsLeistungsklasseEqual(int? nShLeistungsartId1, int nShLeistungsartId2, CDbObjectFactory dbObjectFactory)
        {
            // Counts the distinct Leistungsklasse ids of the rows found, with NULL counted as 0,
            // and true means exactly one: both kinds in one class, both without a class, or the
            // same kind twice. Two kinds in different classes give 2, which is false. An id
            // without a row adds nothing, so one existing kind alone also gives 1, while two
            // missing kinds give 0, which is false.
            object value = DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT COUNT(DISTINCT ISNULL(sh_leistungsklasse_id, 0)) FROM sh_leistungsart WHERE sh_leistungsart_id IN (@p0, @p1)",
                nShLeistungsartId1, nShLeistungsartId2);
            return Convert.ToInt32(value) == 1;
        }

        public static bool IsALBV(int? nShLeistungsartId)
        {
            return nShLeistungsartId == c_nAlbv;
        }

        public static bool IsALBV_MuBe(int? nShLeistungsartId)
        {
            return IsALBV(nShLeistungsartId) || IsMuBe(nShLeistungsartId);
        }

        public static bool IsAsylstat(int? nShLeistungsartId)
        {
            return nShLeistungsartId == c_nAsylstat;
        }

        public static bool IsFluestat(int? nShLeistungsartId)
        {
            return nShLeistungsartId == c_nFluestat;
        }

        public static bool IsFluestat_Asylstat(int? nShLeistungsartId)
        {
            return IsFluestat(nShLeistungsartId) || IsAsylstat(nShLeistungsartId);
        }

        public static bool IsKbh(int? nShLeistungsartId)
        {
            return nShLeistungsartId.HasValue && s_naKbh.Contains(nShLeistungsartId.Value);
        }

        public static bool IsKbh_Zlzh(int? nShLeistungsartId)
        {
            return IsKbh(nShLeistungsartId) || IsZlzh(nShLeistungsartId);
        }

        public static bool IsMuBe(int? nShLeistungsartId)
        {
            return nShLeistungsartId == c_nMuBe;
        }

        public static bool IsWbsl(int? nShLeistungsartId)
        {
            return nShLeistungsartId.HasValue && s_naWbsl.Contains(nShLeistungsartId.Value);
        }

        public static bool IsWSH(int? nShLeistungsartId)
        {
            return nShLeistungsartId == c_nWsh;
        }

        public static bool IsZlzh(int? nShLeistungsartId)
        {
            return nShLeistungsartId.HasValue && s_naZlzh.Contains(nShLeistungsartId.Value);
        }
    }
}
