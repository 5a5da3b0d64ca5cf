using System;
using System.Collections.Generic;
using EVSARA.Services;

namespace EVSARA.Entities.Model
{
    public class UePersonList : List<UePersonEx>
    {
        public bool WeitereUEEinkommen { get; set; }

        public void ResetAufenthaltstatus()
        {
            throw new NotImplementedException("UePersonList.ResetAufenthaltstatus");
        }

        public void ResetInChSeitJahr()
        {
            throw new NotImplementedException("UePersonList.ResetInChSeitJahr");
        }

        public void ResetAusbildung()
        {
            throw new NotImplementedException("UePersonList.ResetAusbildung");
        }

        public void ResetErwerbsituation()
        {
            throw new NotImplementedException("UePersonList.ResetErwerbsituation");
        }

        public void ResetBeschaeftigungsgrad()
        {
            throw new NotImplementedException("UePersonList.ResetBeschaeftigungsgrad");
        }
    }
}
