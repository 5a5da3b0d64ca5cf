using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// The applicant's work situations (antragsteller_erwerbsit), by their place 1-4.
    /// </summary>
    public class AntragstellerErwerbsitList : Dictionary<int, CDbRow>
    {
        // the first place gets the work situation
        public void ChangeErwerbsituation(int nErwerbsituationId)
        {
            this[1].GetDbValue("erwerbsituation_id").Value = nErwerbsituationId;
        }

        public void ResetErwerbsituation()
        {
            foreach (int nIndex in Keys)
            {
                ResetErwerbsituation(nIndex);
            }
        }

        public void ResetErwerbsituation(int nIndex)
        {
            this[nIndex].GetDbValue("erwerbsituation_id").Value = null;
        }
    }
}
