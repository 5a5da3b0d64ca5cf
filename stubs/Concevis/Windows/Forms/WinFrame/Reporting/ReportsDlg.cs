// Stand-in for the vendor framework Concevis (WinFrame reporting): ReportsDlg, the report selection dialog, declared
// from its callers in src/.
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls;

namespace Concevis.Windows.Forms.WinFrame.Reporting
{
    public class ReportsDlg : Form
    {
        public string UserConfigKeyName { get; set; }

        public RenderStyle Renderer { get; set; }

        public CDbObjectFactory DbObjectFactory { get; set; }

        public CDbValueInt32 SpracheId { get; set; }

        public string ReportFolder { get; set; }

        public bool BerichtspracheAenderbar { get; set; }
    }
}
