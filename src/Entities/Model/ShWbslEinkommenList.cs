using System.Collections.Generic;
using System.Linq;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// The dossier's incomes of the kinds of sh_wbsl_einkommen, by their kind (sh_einkommensart_id).
    /// </summary>
    public class ShWbslEinkommenList : Dictionary<int, CDbRow>
    {
        // every income empty
        public void ResetEinkommen()
        {
            ChangeEinkommen(Keys.ToArray());
        }

        // the incomes of these kinds empty; true if one of them had an amount
        public bool ChangeEinkommen(int[] einkommensarten)
        {
            bool bChanged = false;
            foreach (int nEinkommensart in einkommensarten.Where(ContainsKey))
            {
                CDbValueBase betrag = this[nEinkommensart].GetDbValue("betrag");
                bChanged |= !betrag.IsNull;
                betrag.Value = null;
            }
            return bChanged;
        }

        // an income without amount gets 0
        public void SetDefaultForEmptyEinkommen()
        {
            foreach (CDbRow dbRow in Values.Where(r => r.GetDbValue("betrag").IsNull))
            {
                dbRow.GetDbValue("betrag").Value = 0.0;
            }
        }
    }
}
