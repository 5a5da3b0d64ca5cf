using System;
using System.Collections.Generic;

namespace EVSARA.Entities.Model
{
    public class AntragstellerEinkommenList : List<AntragstellerEinkommen>
    {
        public AntragstellerEinkommen GetErwerbseinkommen()
        {
            throw new NotImplementedException("AntragstellerEinkommenList.GetErwerbseinkommen");
        }
    }
}
