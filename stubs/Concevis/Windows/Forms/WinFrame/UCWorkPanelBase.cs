// Stand-in for the vendor framework Concevis (WinFrame shell): UCWorkPanelBase, the base of all work panels (topics),
// declared from its callers in src/.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCWorkPanelBase : UserControl
    {
        public string TopicName { get; set; }

        public string UserConfigKeyName { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbObjectFactory DbObjectFactory { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbValueInt32 SpracheId { get; set; }

        public RenderStyle Renderer { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CWinFrameSplitContainer ParentSplitContainer { get; set; }

        protected virtual void OnInitialize()
        {
            throw new NotImplementedException("UCWorkPanelBase.OnInitialize");
        }

        public virtual void OnWorkPanelCommand(string sTopicName, string sCommandName)
        {
            throw new NotImplementedException("UCWorkPanelBase.OnWorkPanelCommand");
        }

        public virtual void OnActivateWorkPanel()
        {
            throw new NotImplementedException("UCWorkPanelBase.OnActivateWorkPanel");
        }

        public virtual bool OnDeactivatingWorkPanel()
        {
            throw new NotImplementedException("UCWorkPanelBase.OnDeactivatingWorkPanel");
        }

        public virtual void OnSetTitle()
        {
            throw new NotImplementedException("UCWorkPanelBase.OnSetTitle");
        }
    }
}
