using System;
using System.Collections.Generic;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// The dossier's features (sh_merkmal) by their id 1-48.
    /// </summary>
    public class ShMerkmalList : Dictionary<int, CDbRow>
    {
        public void DeleteGesamtvermoegen()
        {
            throw new NotImplementedException("ShMerkmalList.DeleteGesamtvermoegen");
        }
    }
}
