// Stand-in for the vendor framework Concevis (controls): COutlookBar and COutlookBarButton, the navigation bar of
// UCNavigationPanel: one large button per topic, stacked; a click raises ButtonClicked, the selected button is
// highlighted in the colours of the RenderStyle.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Concevis.Windows.Controls
{
    public class COutlookBar : Control
    {
        private const int c_nButtonHeight = 32;
        private readonly List<COutlookBarButton> m_Buttons = new List<COutlookBarButton>();
        private readonly ToolTip m_ToolTip = new ToolTip();
        private COutlookBarButton m_SelectedButton;
        private COutlookBarButton m_HotButton;
        private RenderStyle m_eRenderer = RenderStyle.Professional;

        public COutlookBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        }

        public event EventHandler<COutlookBarButtonEventArgs> ButtonClicked;

        public IList<COutlookBarButton> Buttons
        {
            get { return m_Buttons.AsReadOnly(); }
        }

        public COutlookBarButton SelectedButton
        {
            get { return m_SelectedButton; }
            set { m_SelectedButton = value; Invalidate(); }
        }

        public RenderStyle Renderer
        {
            get { return m_eRenderer; }
            set { m_eRenderer = value; Invalidate(); }
        }

        public void AddButton(COutlookBarButton button)
        {
            m_Buttons.Add(button);
            Invalidate();
        }

        public void RemoveAllButtons()
        {
            m_Buttons.Clear();
            m_SelectedButton = null;
            m_HotButton = null;
            Height = 0;
            Invalidate();
        }

        // shows every button at full size
        public void ExpandOutlookBar()
        {
            Height = m_Buttons.Count * c_nButtonHeight + 1;
            Invalidate();
        }

        private COutlookBarButton ButtonAt(Point pt)
        {
            int nIndex = pt.Y / c_nButtonHeight;
            return pt.Y >= 0 && nIndex < m_Buttons.Count ? m_Buttons[nIndex] : null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            COutlookBarButton button = ButtonAt(e.Location);
            if (button != m_HotButton)
            {
                m_HotButton = button;
                m_ToolTip.SetToolTip(this, button == null ? null : button.ToolTipText);
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_HotButton = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            COutlookBarButton button = ButtonAt(e.Location);
            if (button != null && e.Button == MouseButtons.Left && ButtonClicked != null)
            {
                ButtonClicked(this, new COutlookBarButtonEventArgs(button));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color colorA, colorB, colorText, colorSelA, colorSelB;
            CRenderStyleHelper.GetHeaderColors(m_eRenderer, out colorA, out colorB, out colorText);
            CRenderStyleHelper.GetSelectedColors(m_eRenderer, out colorSelA, out colorSelB);
            e.Graphics.Clear(colorB);
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                for (int i = 0; i < m_Buttons.Count; i++)
                {
                    COutlookBarButton button = m_Buttons[i];
                    Rectangle rect = new Rectangle(0, i * c_nButtonHeight, Width, c_nButtonHeight);
                    bool bSelected = button == m_SelectedButton;
                    using (LinearGradientBrush brush = new LinearGradientBrush(rect, bSelected ? colorSelA : colorA, bSelected ? colorSelB : colorB, LinearGradientMode.Vertical))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                    if (button == m_HotButton && !bSelected)
                    {
                        using (Brush brush = new SolidBrush(Color.FromArgb(40, colorSelA)))
                        {
                            e.Graphics.FillRectangle(brush, rect);
                        }
                    }
                    int nX = 8;
                    if (button.Image != null)
                    {
                        e.Graphics.DrawImage(button.Image, new Rectangle(nX, rect.Top + (c_nButtonHeight - 24) / 2, 24, 24));
                    }
                    nX += 32;
                    Color textColor = colorText;
                    if (bSelected)
                    {
                        textColor = m_eRenderer == RenderStyle.Office2003 || m_eRenderer == RenderStyle.Office2007 ? Color.Black
                            : m_eRenderer == RenderStyle.VisualStudio2012 ? Color.White : SystemColors.HighlightText;
                    }
                    TextRenderer.DrawText(e.Graphics, button.Text, Font, new Rectangle(nX, rect.Top, Width - nX, c_nButtonHeight), textColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                    e.Graphics.DrawLine(pen, 0, rect.Top, Width, rect.Top);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_ToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class COutlookBarButton
    {
        public COutlookBarButton()
        {
        }

        public COutlookBarButton(string sText, Image image)
        {
            Text = sText;
            Image = image;
        }

        public string Text { get; set; }

        public string ToolTipText { get; set; }

        public Image Image { get; set; }

        public object Tag { get; set; }
    }

    public class COutlookBarButtonEventArgs : EventArgs
    {
        public COutlookBarButtonEventArgs(COutlookBarButton button)
        {
            Button = button;
        }

        public COutlookBarButton Button { get; private set; }
    }
}
