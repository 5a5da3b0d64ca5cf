// Stand-in for the vendor framework Concevis (WinFrame shell): UCWorkPanelBase, the base of all work panels (topics):
// shown in the work-panel side of a CWinFrameSplitContainer when its topic is selected; initialized (OnInitialize)
// when first activated; receives the commands of its topic through OnWorkPanelCommand.
using System.ComponentModel;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCWorkPanelBase : UserControl
    {
        private CDbObjectFactory m_DbObjectFactory;
        private RenderStyle m_eRenderer = RenderStyle.Professional;
        private bool m_bInitialized;

        public string TopicName { get; set; }

        public string UserConfigKeyName { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbObjectFactory DbObjectFactory
        {
            get { return m_DbObjectFactory; }
            set
            {
                bool bChanged = value != m_DbObjectFactory;
                m_DbObjectFactory = value;
                if (bChanged)
                {
                    OnDbObjectFactoryChanged();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbValueInt32 SpracheId { get; set; }

        public RenderStyle Renderer
        {
            get { return m_eRenderer; }
            set
            {
                m_eRenderer = value;
                OnRendererChanged();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CWinFrameSplitContainer ParentSplitContainer { get; set; }

        // true once OnInitialize ran
        protected bool IsInitialized
        {
            get { return m_bInitialized; }
        }

        // the topic's set-up (columns, commands); runs once, at the first activation
        protected virtual void OnInitialize()
        {
        }

        // a command of this panel's topic (or one sent to the shown panel); the base panel has none
        public virtual void OnWorkPanelCommand(string sTopicName, string sCommandName)
        {
        }

        // the panel is being shown
        public virtual void OnActivateWorkPanel()
        {
            if (!m_bInitialized)
            {
                m_bInitialized = true;
                OnInitialize();
            }
            OnSetTitle();
        }

        // the panel is about to be hidden; false keeps it shown
        public virtual bool OnDeactivatingWorkPanel()
        {
            return true;
        }

        // sets the panel's header text; the base panel has no header
        public virtual void OnSetTitle()
        {
        }

        // reloads the lists of the topic or sub-topic named sTopicName, if this panel shows it
        public virtual void RefreshTopic(string sTopicName)
        {
        }

        // the panel's own layout (list columns) under the given key
        public virtual void LoadSettings(string sUserConfigKeyName)
        {
        }

        public virtual void SaveSettings(string sUserConfigKeyName)
        {
        }

        protected virtual void OnDbObjectFactoryChanged()
        {
        }

        protected virtual void OnRendererChanged()
        {
        }
    }
}
