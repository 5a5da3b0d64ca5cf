// Stand-in for the vendor framework Concevis (WinFrame shell): CWinFrameSplitContainer, the main window's split between
// the navigation panel and the work panel of the selected topic: panel order (navigation first or work panel first),
// orientation and splitter of SplitContainer (the navigation side keeps its size), the renderer of every bar and tool strip, a bag of layout properties
// shared with the work panels, the work panels' layouts under UserConfigKeyName, and the delivery of topic commands.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Windows.Controls;

namespace Concevis.Windows.Forms.WinFrame
{
    public class CWinFrameSplitContainer : SplitContainer
    {
        public enum FramePanelOrder
        {
            Nav = 0,
            WorkPanel = 1
        }

        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();
        private FramePanelOrder m_ePanelOrder = FramePanelOrder.Nav;
        private RenderStyle m_eRenderer = RenderStyle.Professional;
        private UCNavigationPanel m_NavigationPanel;
        private UCWorkPanelBase m_WorkPanel;
        private int m_nPendingSplitterDistance = -1;

        public CWinFrameSplitContainer()
        {
            // the navigation keeps its width when the window is resized
            FixedPanel = FixedPanel.Panel1;
        }

        public Color BorderColor { get; set; }

        // a distance set while the container is still too small for it (as the designer sets it) is kept and applied
        // once the container is large enough
        public new int SplitterDistance
        {
            get { return m_nPendingSplitterDistance >= 0 ? m_nPendingSplitterDistance : base.SplitterDistance; }
            set
            {
                base.SplitterDistance = value;
                m_nPendingSplitterDistance = base.SplitterDistance == value ? -1 : value;
            }
        }

        public RenderStyle Renderer
        {
            get { return m_eRenderer; }
            set
            {
                m_eRenderer = value;
                if (m_NavigationPanel != null)
                {
                    m_NavigationPanel.Renderer = value;
                }
                if (m_WorkPanel != null)
                {
                    m_WorkPanel.Renderer = value;
                }
            }
        }

        public string UserConfigKeyName { get; set; }

        public FramePanelOrder PanelOrder
        {
            get { return m_ePanelOrder; }
            set
            {
                if (value != m_ePanelOrder)
                {
                    // the navigation keeps its size on the other side
                    int nTotal = Orientation == Orientation.Vertical ? Width : Height;
                    int nDistance = nTotal - SplitterDistance - SplitterWidth;
                    m_ePanelOrder = value;
                    if (nDistance > 0)
                    {
                        SplitterDistance = nDistance;
                    }
                    FixedPanel = value == FramePanelOrder.Nav ? FixedPanel.Panel1 : FixedPanel.Panel2;
                    Place(m_NavigationPanel, NavigationHost);
                    Place(m_WorkPanel, WorkPanelHost);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UCNavigationPanel NavigationPanel
        {
            get { return m_NavigationPanel; }
            set
            {
                if (m_NavigationPanel != null)
                {
                    m_NavigationPanel.Parent = null;
                }
                m_NavigationPanel = value;
                if (value != null)
                {
                    value.ParentSplitContainer = this;
                    value.Renderer = m_eRenderer;
                    Place(value, NavigationHost);
                }
            }
        }

        // the shown work panel
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UCWorkPanelBase WorkPanel
        {
            get { return m_WorkPanel; }
            set
            {
                if (m_WorkPanel != null && m_WorkPanel != value)
                {
                    m_WorkPanel.Parent = null;
                }
                m_WorkPanel = value;
                if (value != null)
                {
                    value.ParentSplitContainer = this;
                    value.Renderer = m_eRenderer;
                    Place(value, WorkPanelHost);
                }
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            int nTotal = Orientation == Orientation.Vertical ? Width : Height;
            if (m_nPendingSplitterDistance >= 0 && m_nPendingSplitterDistance <= nTotal - Panel2MinSize - SplitterWidth)
            {
                SplitterDistance = m_nPendingSplitterDistance;
            }
        }

        private SplitterPanel NavigationHost
        {
            get { return m_ePanelOrder == FramePanelOrder.Nav ? Panel1 : Panel2; }
        }

        private SplitterPanel WorkPanelHost
        {
            get { return m_ePanelOrder == FramePanelOrder.Nav ? Panel2 : Panel1; }
        }

        private static void Place(Control control, SplitterPanel host)
        {
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                if (control.Parent != host)
                {
                    host.Controls.Add(control);
                }
            }
        }

        public object GetProperty(string sName, object defaultValue)
        {
            object value;
            return m_Properties.TryGetValue(sName, out value) ? value : defaultValue;
        }

        public void SetProperty(string sName, object value)
        {
            m_Properties[sName] = value;
        }

        // the layouts of the topics' work panels
        public void LoadSettings()
        {
            foreach (UCWorkPanelBase workPanel in WorkPanels())
            {
                workPanel.LoadSettings(UserConfigKeyName);
            }
        }

        public void SaveSettings()
        {
            foreach (UCWorkPanelBase workPanel in WorkPanels())
            {
                workPanel.SaveSettings(UserConfigKeyName);
            }
        }

        // delivers a command to the work panel of the topic
        public void OnWorkPanelCommand(string sTopicName, string sCommandName)
        {
            CNavigationDescriptor navigationDescriptor = m_NavigationPanel == null ? null : m_NavigationPanel.GetNavigationDescriptor(sTopicName);
            if (navigationDescriptor != null)
            {
                navigationDescriptor.WorkPanel.OnWorkPanelCommand(sTopicName, sCommandName);
            }
        }

        // asks the shown work panel whether it may go
        public bool OnDeactivatingWorkPanel()
        {
            return m_WorkPanel == null || m_WorkPanel.OnDeactivatingWorkPanel();
        }

        private IEnumerable<UCWorkPanelBase> WorkPanels()
        {
            if (m_NavigationPanel != null)
            {
                foreach (CNavigationDescriptor navigationDescriptor in m_NavigationPanel.NavigationDescriptors)
                {
                    yield return navigationDescriptor.WorkPanel;
                }
            }
        }
    }
}
