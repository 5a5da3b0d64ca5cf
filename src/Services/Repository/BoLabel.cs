using System;
using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoLabel
    {
        public static Dictionary<string, string> GetLabelList(CDbObjectFactory dbObjectFactory, int nSpracheId)
        {
            throw new NotImplementedException("BoLabel.GetLabelList");
        }
    }
}
