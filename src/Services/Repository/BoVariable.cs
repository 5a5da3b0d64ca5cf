using System;
using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoVariable
    {
        public static Dictionary<string, Variable> GetVariableList(CDbObjectFactory dbObjectFactory, int nSpracheId)
        {
            throw new NotImplementedException("BoVariable.GetVariableList");
        }
    }
}
