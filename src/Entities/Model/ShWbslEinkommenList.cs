using System;
using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// The dossier's incomes of the kinds of sh_wbsl_einkommen, by their kind (sh_einkommensart_id).
    /// </summary>
    public class ShWbslEinkommenList : Dictionary<int, CDbRow>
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
