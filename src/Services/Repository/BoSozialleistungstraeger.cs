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

        public static int GetMaxSozialleistungstraegerId(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoSozialleistungstraeger.GetMaxSozialleistungstraegerId");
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
