using System;
using System.Collections.Generic;

namespace EVSARA.Entities.Model
{
    public class HhPersonList : List<HhPerson>
    {
        public void ResetAhvNr()
        {
            throw new NotImplementedException("HhPersonList.ResetAhvNr");
        }
    }
}
