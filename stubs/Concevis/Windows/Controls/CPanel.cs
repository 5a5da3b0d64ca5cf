// Stand-in for the vendor framework Concevis (controls): CPanel, declared from its callers in src/.
using System.Drawing;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class CPanel : Panel
    {
        public Color BorderColor { get; set; }

        public AnchorStyles BorderSides { get; set; }

        public Color GradientColorA { get; set; }

        public Color GradientColorB { get; set; }
    }
}
