// Stand-in for the vendor framework Concevis (controls): CPanel, a panel with a vertical gradient background
// (GradientColorA to GradientColorB) and a border on BorderSides.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class CPanel : Panel
    {
        private Color m_BorderColor = SystemColors.ControlDark;
        private AnchorStyles m_eBorderSides = AnchorStyles.None;
        private Color m_GradientColorA = Color.Empty;
        private Color m_GradientColorB = Color.Empty;

        public CPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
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

        public Color GradientColorA
        {
            get { return m_GradientColorA; }
            set { m_GradientColorA = value; Invalidate(); }
        }

        public Color GradientColorB
        {
            get { return m_GradientColorB; }
            set { m_GradientColorB = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            if (m_GradientColorA.IsEmpty || m_GradientColorB.IsEmpty || rect.Width <= 0 || rect.Height <= 0)
            {
                base.OnPaintBackground(e);
            }
            else
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, m_GradientColorA, m_GradientColorB, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
            DrawBorder(e.Graphics, rect, m_BorderColor, m_eBorderSides);
        }

        internal static void DrawBorder(Graphics graphics, Rectangle rect, Color color, AnchorStyles eSides)
        {
            using (Pen pen = new Pen(color))
            {
                if ((eSides & AnchorStyles.Top) != 0)
                {
                    graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                }
                if ((eSides & AnchorStyles.Bottom) != 0)
                {
                    graphics.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                }
                if ((eSides & AnchorStyles.Left) != 0)
                {
                    graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
                }
                if ((eSides & AnchorStyles.Right) != 0)
                {
                    graphics.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                }
            }
        }
    }
}
