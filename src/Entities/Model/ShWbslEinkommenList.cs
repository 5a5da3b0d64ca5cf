using System;

namespace EVSARA.Entities.Model
{
    public class ShWbslEinkommenList
    {
        public void ResetEinkommen()
        {
            throw new NotImplementedException("ShWbslEinkommenList.ResetEinkommen");
        }

        public bool ChangeEinkommen(int[] einkommensarten)
        {
            throw new NotImplementedException("ShWbslEinkommenList.ChangeEinkommen");
        }

        public void SetDefaultForEmptyEinkommen()
        {
            throw new NotImplementedException("ShWbslEinkommenList.SetDefaultForEmptyEinkommen");
        }
    }
}
