// Stand-in for the vendor framework Concevis (controls): CHeaderBar, declared from its callers in src/.
using System.Drawing;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class CHeaderBar : Control
    {
        public Color BorderColor { get; set; }

        public AnchorStyles BorderSides { get; set; }

        public Color CustomGradientColorA { get; set; }

        public Color CustomGradientColorB { get; set; }

        public Image Image { get; set; }

        public RenderStyle Renderer { get; set; }
    }
}
