/*
 * Pairs a data control with the section it belongs to.
 */
using Concevis.Windows.Controls.Db;
using EVSARA.Services.Interfaces;

namespace EVSARA.Services
{
    public class SectionDbControl
    {
        public IDbControl DbControl { get; set; }

        public SectionID SectionID { get; set; }
    }
}
