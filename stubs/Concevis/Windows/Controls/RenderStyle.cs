// Stand-in for the vendor framework Concevis (controls): RenderStyle, the look of the shell's tool strips and bars, and
// CRenderStyleHelper, which turns a RenderStyle into a ToolStripRenderer and the colours of headers and bars.
using System.Drawing;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public enum RenderStyle
    {
        MicrosoftOfficeSystem = 0,
        Office2003 = 1,
        Office2007 = 2,
        Professional = 3,
        Custom = 4,
        VisualStudio2012 = 5
    }

    public static class CRenderStyleHelper
    {
        public static ToolStripRenderer GetToolStripRenderer(RenderStyle eRenderStyle)
        {
            switch (eRenderStyle)
            {
                case RenderStyle.MicrosoftOfficeSystem:
                    return new ToolStripSystemRenderer();
                case RenderStyle.Office2003:
                    return new ToolStripProfessionalRenderer(new COffice2003ColorTable());
                case RenderStyle.Office2007:
                    return new ToolStripProfessionalRenderer(new COffice2007ColorTable());
                case RenderStyle.VisualStudio2012:
                    return new ToolStripProfessionalRenderer(new CVisualStudio2012ColorTable()) { RoundedEdges = false };
                default:
                    return new ToolStripProfessionalRenderer();
            }
        }

        // colours of a header bar or an outlook-bar button: gradient top, gradient bottom, text
        public static void GetHeaderColors(RenderStyle eRenderStyle, out Color colorA, out Color colorB, out Color colorText)
        {
            switch (eRenderStyle)
            {
                case RenderStyle.Office2003:
                    colorA = Color.FromArgb(89, 135, 214);
                    colorB = Color.FromArgb(3, 56, 147);
                    colorText = Color.White;
                    break;
                case RenderStyle.Office2007:
                    colorA = Color.FromArgb(227, 239, 255);
                    colorB = Color.FromArgb(175, 210, 255);
                    colorText = Color.FromArgb(21, 66, 139);
                    break;
                case RenderStyle.VisualStudio2012:
                    colorA = Color.FromArgb(239, 239, 242);
                    colorB = Color.FromArgb(239, 239, 242);
                    colorText = Color.FromArgb(30, 30, 30);
                    break;
                default:
                    colorA = SystemColors.ControlLightLight;
                    colorB = SystemColors.Control;
                    colorText = SystemColors.ControlText;
                    break;
            }
        }

        // colours of a selected outlook-bar button: gradient top, gradient bottom
        public static void GetSelectedColors(RenderStyle eRenderStyle, out Color colorA, out Color colorB)
        {
            switch (eRenderStyle)
            {
                case RenderStyle.Office2003:
                case RenderStyle.Office2007:
                    colorA = Color.FromArgb(255, 217, 170);
                    colorB = Color.FromArgb(255, 187, 110);
                    break;
                case RenderStyle.VisualStudio2012:
                    colorA = Color.FromArgb(0, 122, 204);
                    colorB = Color.FromArgb(0, 122, 204);
                    break;
                default:
                    colorA = SystemColors.Highlight;
                    colorB = SystemColors.Highlight;
                    break;
            }
        }
    }

    internal class COffice2003ColorTable : ProfessionalColorTable
    {
        public override Color ToolStripGradientBegin { get { return Color.FromArgb(221, 236, 254); } }
        public override Color ToolStripGradientMiddle { get { return Color.FromArgb(202, 225, 252); } }
        public override Color ToolStripGradientEnd { get { return Color.FromArgb(123, 164, 224); } }
        public override Color ToolStripBorder { get { return Color.FromArgb(59, 97, 156); } }
        public override Color MenuStripGradientBegin { get { return Color.FromArgb(158, 190, 245); } }
        public override Color MenuStripGradientEnd { get { return Color.FromArgb(196, 218, 250); } }
        public override Color ButtonSelectedGradientBegin { get { return Color.FromArgb(255, 255, 222); } }
        public override Color ButtonSelectedGradientMiddle { get { return Color.FromArgb(255, 225, 172); } }
        public override Color ButtonSelectedGradientEnd { get { return Color.FromArgb(255, 203, 136); } }
        public override Color ButtonSelectedBorder { get { return Color.FromArgb(0, 0, 128); } }
        public override Color ButtonPressedGradientBegin { get { return Color.FromArgb(254, 128, 62); } }
        public override Color ButtonPressedGradientMiddle { get { return Color.FromArgb(255, 177, 109); } }
        public override Color ButtonPressedGradientEnd { get { return Color.FromArgb(255, 223, 154); } }
        public override Color ButtonCheckedGradientBegin { get { return Color.FromArgb(255, 223, 154); } }
        public override Color ButtonCheckedGradientEnd { get { return Color.FromArgb(255, 166, 76); } }
        public override Color StatusStripGradientBegin { get { return Color.FromArgb(158, 190, 245); } }
        public override Color StatusStripGradientEnd { get { return Color.FromArgb(196, 218, 250); } }
    }

    internal class COffice2007ColorTable : ProfessionalColorTable
    {
        public override Color ToolStripGradientBegin { get { return Color.FromArgb(227, 239, 255); } }
        public override Color ToolStripGradientMiddle { get { return Color.FromArgb(218, 234, 255); } }
        public override Color ToolStripGradientEnd { get { return Color.FromArgb(177, 211, 255); } }
        public override Color ToolStripBorder { get { return Color.FromArgb(111, 157, 217); } }
        public override Color MenuStripGradientBegin { get { return Color.FromArgb(191, 219, 255); } }
        public override Color MenuStripGradientEnd { get { return Color.FromArgb(191, 219, 255); } }
        public override Color ButtonSelectedGradientBegin { get { return Color.FromArgb(255, 252, 217); } }
        public override Color ButtonSelectedGradientMiddle { get { return Color.FromArgb(255, 230, 158); } }
        public override Color ButtonSelectedGradientEnd { get { return Color.FromArgb(255, 215, 103); } }
        public override Color ButtonSelectedBorder { get { return Color.FromArgb(194, 169, 120); } }
        public override Color ButtonPressedGradientBegin { get { return Color.FromArgb(248, 181, 106); } }
        public override Color ButtonPressedGradientMiddle { get { return Color.FromArgb(251, 140, 60); } }
        public override Color ButtonPressedGradientEnd { get { return Color.FromArgb(255, 208, 134); } }
        public override Color ButtonCheckedGradientBegin { get { return Color.FromArgb(255, 217, 170); } }
        public override Color ButtonCheckedGradientEnd { get { return Color.FromArgb(255, 187, 110); } }
        public override Color StatusStripGradientBegin { get { return Color.FromArgb(227, 239, 255); } }
        public override Color StatusStripGradientEnd { get { return Color.FromArgb(177, 211, 255); } }
    }

    internal class CVisualStudio2012ColorTable : ProfessionalColorTable
    {
        private static readonly Color s_Back = Color.FromArgb(239, 239, 242);
        private static readonly Color s_Hover = Color.FromArgb(254, 254, 254);
        private static readonly Color s_Pressed = Color.FromArgb(0, 122, 204);
        private static readonly Color s_Border = Color.FromArgb(204, 206, 219);

        public override Color ToolStripGradientBegin { get { return s_Back; } }
        public override Color ToolStripGradientMiddle { get { return s_Back; } }
        public override Color ToolStripGradientEnd { get { return s_Back; } }
        public override Color ToolStripBorder { get { return s_Back; } }
        public override Color MenuStripGradientBegin { get { return s_Back; } }
        public override Color MenuStripGradientEnd { get { return s_Back; } }
        public override Color ButtonSelectedGradientBegin { get { return s_Hover; } }
        public override Color ButtonSelectedGradientMiddle { get { return s_Hover; } }
        public override Color ButtonSelectedGradientEnd { get { return s_Hover; } }
        public override Color ButtonSelectedBorder { get { return s_Border; } }
        public override Color ButtonPressedGradientBegin { get { return s_Pressed; } }
        public override Color ButtonPressedGradientMiddle { get { return s_Pressed; } }
        public override Color ButtonPressedGradientEnd { get { return s_Pressed; } }
        public override Color ButtonCheckedGradientBegin { get { return s_Hover; } }
        public override Color ButtonCheckedGradientEnd { get { return s_Hover; } }
        public override Color ImageMarginGradientBegin { get { return s_Back; } }
        public override Color ImageMarginGradientMiddle { get { return s_Back; } }
        public override Color ImageMarginGradientEnd { get { return s_Back; } }
        public override Color StatusStripGradientBegin { get { return s_Back; } }
        public override Color StatusStripGradientEnd { get { return s_Back; } }
    }
}
