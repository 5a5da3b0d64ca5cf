using System;
using Concevis.Data.Common;

namespace EVSARA.Services.Utils
{
    public static class LabelQueryHelper
    {
        public static string GetBezeichnung(string sView, CDbValueBase dbValue, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("LabelQueryHelper.GetBezeichnung");
        }

        public static string GetBezeichnung(string sView, CDbValueBase dbValue, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory, int? nJahr)
        {
            throw new NotImplementedException("LabelQueryHelper.GetBezeichnung");
        }

        public static string GetCode(string sView, CDbValueBase dbValue, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("LabelQueryHelper.GetCode");
        }

        public static int? GetIdByCode(string sView, string sCode, CDbObjectFactory dbObjectFactory, int? nCurrentId)
        {
            throw new NotImplementedException("LabelQueryHelper.GetIdByCode");
        }

        public static int? GetIdByCode(string sView, string sCode, CDbObjectFactory dbObjectFactory, int? nCurrentId, int? nJahr)
        {
            throw new NotImplementedException("LabelQueryHelper.GetIdByCode");
        }
    }
}
