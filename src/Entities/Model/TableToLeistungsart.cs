using System;

namespace EVSARA.Entities.Model
{
    public class TableToLeistungsart
    {
        public bool IsAllowedInContext(string sTableName, int? nShLeistungsartId)
        {
            throw new NotImplementedException("TableToLeistungsart.IsAllowedInContext");
        }
    }
}
