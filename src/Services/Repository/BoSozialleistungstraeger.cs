using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoSozialleistungstraeger
    {
        public static bool DeleteShZustaendigkeit(CDbObjectFactory dbObjectFactory, int nSozialleistungstraegerId)
        {
            throw new NotImplementedException("BoSozialleistungstraeger.DeleteShZustaendigkeit");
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

        public static bool HasAktiveZustaendigkeiten(CDbObjectFactory dbObjectFactory, int nSozialleistungstraegerId, int nJahr)
        {
            throw new NotImplementedException("BoSozialleistungstraeger.HasAktiveZustaendigkeiten");
        }

        public static bool InsertShZustaendigkeit(CDbObjectFactory dbObjectFactory, int nSozialleistungstraegerId, int nJahr)
        {
            throw new NotImplementedException("BoSozialleistungstraeger.InsertShZustaendigkeit");
        }

        public static bool ShZustaendigkeitExists(CDbObjectFactory dbObjectFactory, int nSozialleistungstraegerId, int nGemeindeId)
        {
            throw new NotImplementedException("BoSozialleistungstraeger.ShZustaendigkeitExists");
        }
    }
}
