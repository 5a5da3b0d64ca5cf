using System;
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;

namespace EVSARA.Services.Utils
{
    public static class ComboBoxQueryHelper
    {
        public static CDbQueryObject GetAufenthaltstatusQuery(CDbValueBase shLeistungsartId, bool bIsWbsl, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool isSorted, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetAufenthaltstatusQuery");
        }

        public static CDbQueryObject GetBrancheTableQuery(CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetBrancheTableQuery");
        }

        public static CDbQueryObject GetCodetableExQuery(string sView, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool isSorted, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetCodetableExQuery");
        }

        public static CDbQueryObject GetCodetableQuery(string sView, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetCodetableQuery");
        }

        public static CDbQueryObject GetCodetableQueryIntToString(string sView, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetCodetableQueryIntToString");
        }

        public static CDbQueryObject GetErwerbsituationQuery(CDbValueBase shLeistungsartId, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool isSorted, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetErwerbsituationQuery");
        }

        public static CDbQueryObject GetInstitutionQuery()
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetInstitutionQuery");
        }

        public static CDbQueryObject GetLAGCodetableQuery(string sView, CDbValueBase shLeistungsartId, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetLAGCodetableQuery");
        }

        public static CDbQueryObject GetLAKCodetableQuery(string sView, CDbValueBase shLeistungsartId, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetLAKCodetableQuery");
        }

        // Same query; callers name the fifth argument isSorted, which needs a second overload.
        public static CDbQueryObject GetLAKCodetableQuery(string sView, CDbValueBase shLeistungsartId, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool isSorted, CDbObjectFactory dbObjectFactory, CDbValueBase spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetLAKCodetableQuery");
        }

        public static CDbQueryObject GetMassnahmeGrundQuery(string sMassnahmeTypen, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetMassnahmeGrundQuery");
        }

        public static CDbQueryObject GetSozialarbeiterQuery(CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetSozialarbeiterQuery");
        }

        public static CDbQueryObject GetSubTypeDocQuery(CDbValueBase typeDoc, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetSubTypeDocQuery");
        }

        public static CDbQueryObject GetTypeDocQuery()
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetTypeDocQuery");
        }

        public static CDbQueryObject GetVersionQuery(CDbDialog.DbOperation eDbOperation, CDbValueBase shDossierId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetVersionQuery");
        }

        public static CDbQueryObject GetZustaendigkeitQuery(CDbDialog.DbOperation eDbOperation, CDbValueBase gemeindeId, CDbValueBase sozialleistungstraegerId, int? nJahr)
        {
            throw new NotImplementedException("ComboBoxQueryHelper.GetZustaendigkeitQuery");
        }
    }
}
