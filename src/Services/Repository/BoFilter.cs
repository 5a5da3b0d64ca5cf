using System;
using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoFilter
    {
        public static Dictionary<string, Variable> GetFilterfarben(Dictionary<string, Variable> variableList, CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("BoFilter.GetFilterfarben");
        }
    }
}
