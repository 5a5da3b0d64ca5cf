using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    /// <summary>
    /// The institutions (sozialleistungstraeger) and their municipalities: the master data's assignments
    /// (v_sh_zustaendigkeit, with benefit type and period) and those that this installation took over or added
    /// (sh_zustaendigkeit). An assignment is active in a survey year when its municipality is active ('A') and its
    /// period holds that year.
    /// </summary>
    public static class BoSozialleistungstraeger
    {
        private const string c_sAktivImJahr = " v_gemeinde.gmf_status_id = 'A' AND (z.dat_von IS NULL OR year(z.dat_von) <= @p1) AND (z.dat_bis IS NULL OR year(z.dat_bis) >= @p1) ";

        /// <summary>
        /// Removes all assignments of the institution from this installation.
        /// </summary>
        public static bool DeleteShZustaendigkeit(CDbObjectFactory dbObjectFactory, int nSozialleistungstraegerId)
        {
            return BoAdmin.TryExecute(dbObjectFactory, null, "DELETE FROM sh_zustaendigkeit WHERE sozialleistungstraeger_id = @p0", nSozialleistungstraegerId) > 0;
        }

        /// <summary>
        /// The highest sozialleistungstraeger_id; 999999 when there is none or the query fails.
        /// </summary>
        public static int GetMaxSozialleistungstraegerId(CDbObjectFactory dbObjectFactory)
        {
            int nMaxId = 999999;
            CDbHelper.ExecuteScalar(dbObjectFactory, "SELECT MAX(sozialleistungstraeger_id) FROM sozialleistungstraeger", ref nMaxId);
            return nMaxId;
        }

        /// <summary>
        /// True if the master data hold an assignment of the institution that is active in the year.
        /// </summary>
        public static bool HasAktiveZustaendigkeiten(CDbObjectFactory dbObjectFactory, int nSozialleistungstraegerId, int nJahr)
        {
            return Convert.ToInt32(DbCommandHelper.Scalar(dbObjectFactory, null,
                "SELECT COUNT(*) FROM v_sh_zustaendigkeit z JOIN v_gemeinde ON v_gemeinde.gemeinde_id = z.gemeinde_id " +
                "WHERE z.sozialleistungstraeger_id = @p0 AND" + c_sAktivImJahr, nSozialleistungstraegerId, nJahr)) > 0;
        }

        /// <summary>
        /// Takes the institution's assignments that are active in the year over from the master data, with their
        /// benefit type and period, unless this installation has them already.
        /// </summary>
        public static bool InsertShZustaendigkeit(CDbObjectFactory dbObjectFactory, int nSozialleistungstraegerId, int nJahr)
        {
            return BoAdmin.TryExecute(dbObjectFactory, null,
                "INSERT INTO sh_zustaendigkeit (sh_zustaendigkeit_id, sozialleistungstraeger_id, gemeinde_id, sh_leistungstyp_id, dat_von, dat_bis, ins_dat, mut_dat, mut_usr) " +
                "SELECT next_key('sh_zustaendigkeit'), z.sozialleistungstraeger_id, z.gemeinde_id, z.sh_leistungstyp_id, z.dat_von, z.dat_bis, localtimestamp(3), localtimestamp(3), @p2 " +
                "FROM v_sh_zustaendigkeit z JOIN v_gemeinde ON v_gemeinde.gemeinde_id = z.gemeinde_id " +
                "WHERE z.sozialleistungstraeger_id = @p0 AND" + c_sAktivImJahr +
                "AND NOT EXISTS (SELECT 1 FROM sh_zustaendigkeit s WHERE s.sozialleistungstraeger_id = z.sozialleistungstraeger_id AND s.gemeinde_id = z.gemeinde_id " +
                "AND s.sh_leistungstyp_id = z.sh_leistungstyp_id AND s.dat_von IS NOT DISTINCT FROM z.dat_von)",
                nSozialleistungstraegerId, nJahr, Program.s_dbConnectedBenutzerNr.Value).HasValue;
        }

        /// <summary>
        /// True if this installation has the municipality assigned to the institution already.
        /// </summary>
        public static bool ShZustaendigkeitExists(CDbObjectFactory dbObjectFactory, int nSozialleistungstraegerId, int nGemeindeId)
        {
            return Convert.ToInt32(DbCommandHelper.Scalar(dbObjectFactory, null,
                "SELECT COUNT(*) FROM sh_zustaendigkeit WHERE sozialleistungstraeger_id = @p0 AND gemeinde_id = @p1", nSozialleistungstraegerId, nGemeindeId)) > 0;
        }
    }
}
