/*
 * A List of income rows with a lookup by kind.
 */
using System.Collections.Generic;
using System.Linq;

namespace EVSARA.Entities.Model
{
    public class AntragstellerEinkommenList : List<AntragstellerEinkommen>
    {
        // the applicant's earned income (kind 1)
        public AntragstellerEinkommen GetErwerbseinkommen()
        {
            // Yields null when no row has kind 1; with several, the first wins.
            return this.FirstOrDefault(e => e.EinkommensartId == 1);
        }
    }
}
