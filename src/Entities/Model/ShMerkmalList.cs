using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// The dossier's features (sh_merkmal) by their id 1-48.
    /// </summary>
    public class ShMerkmalList : Dictionary<int, CDbRow>
    {
        // the features of the assets (Vermögen gemäss SKOS-Richtlinien, 41-44): not ticked
        public void DeleteGesamtvermoegen()
        {
            for (int nMerkmalId = 41; nMerkmalId <= 44; nMerkmalId++)
            {
                this[nMerkmalId].GetDbValue("wert").Value = null;
            }
        }
    }
}
