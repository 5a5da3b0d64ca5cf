using System;
using System.Collections.Generic;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services.Repository
{
    public static class BoSektion
    {
        public static Dictionary<int, Sektion> GetSektionList(CDbObjectFactory dbObjectFactory, int nSpracheId)
        {
            throw new NotImplementedException("BoSektion.GetSektionList");
        }
    }
}
