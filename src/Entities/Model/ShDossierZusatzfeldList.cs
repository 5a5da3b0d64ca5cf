/*
 * Wraps a settable list of ShDossierZusatzfeld rows.
 */
using System.Collections.Generic;

namespace EVSARA.Entities.Model
{
    public class ShDossierZusatzfeldList
    {
        public List<ShDossierZusatzfeld> ShDossierZusatzFeld { get; set; }
    }
}
