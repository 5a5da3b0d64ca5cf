// Stand-in for the vendor framework Concevis (controls): CHeaderBar, a title bar with a gradient background in the
// colours of its RenderStyle (Custom: CustomGradientColorA/B), an optional image, its Text and a border on BorderSides.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class CHeaderBar : Control
    {
        private Color m_BorderColor = SystemColors.ControlDark;
        private AnchorStyles m_eBorderSides = AnchorStyles.None;
        private Color m_CustomGradientColorA = SystemColors.ControlLightLight;
        private Color m_CustomGradientColorB = SystemColors.Control;
        private Image m_Image;
        private RenderStyle m_eRenderer = RenderStyle.Professional;

        public CHeaderBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            Height = 24;
        }

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; Invalidate(); }
        }

        public AnchorStyles BorderSides
        {
            get { return m_eBorderSides; }
            set { m_eBorderSides = value; Invalidate(); }
        }

        public Color CustomGradientColorA
        {
            get { return m_CustomGradientColorA; }
            set { m_CustomGradientColorA = value; Invalidate(); }
        }

        public Color CustomGradientColorB
        {
            get { return m_CustomGradientColorB; }
            set { m_CustomGradientColorB = value; Invalidate(); }
        }

        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; Invalidate(); }
        }

        public RenderStyle Renderer
        {
            get { return m_eRenderer; }
            set { m_eRenderer = value; Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color colorA, colorB, colorText;
            CRenderStyleHelper.GetHeaderColors(m_eRenderer, out colorA, out colorB, out colorText);
            if (m_eRenderer == RenderStyle.Custom)
            {
                colorA = m_CustomGradientColorA;
                colorB = m_CustomGradientColorB;
            }
            Rectangle rect = ClientRectangle;
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, colorA, colorB, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, rect);
            }

            int nX = 4;
            if (m_Image != null)
            {
                int nSize = System.Math.Min(rect.Height - 4, 16);
                e.Graphics.DrawImage(m_Image, new Rectangle(nX, (rect.Height - nSize) / 2, nSize, nSize));
                nX += nSize + 4;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(nX, 0, rect.Width - nX, rect.Height), colorText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);

            CPanel.DrawBorder(e.Graphics, rect, m_BorderColor, m_eBorderSides);
        }
    }
}
