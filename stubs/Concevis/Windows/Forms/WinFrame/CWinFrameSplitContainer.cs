// Stand-in for the vendor framework Concevis (WinFrame shell): CWinFrameSplitContainer, the main window's split between
// navigation panel and work panel, declared from its callers in src/.
using System;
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

        public Color BorderColor { get; set; }

        public RenderStyle Renderer { get; set; }

        public string UserConfigKeyName { get; set; }

        public FramePanelOrder PanelOrder { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UCNavigationPanel NavigationPanel { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UCWorkPanelBase WorkPanel { get; set; }

        public object GetProperty(string sName, object defaultValue)
        {
            throw new NotImplementedException("CWinFrameSplitContainer.GetProperty");
        }

        public void SetProperty(string sName, object value)
        {
            throw new NotImplementedException("CWinFrameSplitContainer.SetProperty");
        }

        public void LoadSettings()
        {
            throw new NotImplementedException("CWinFrameSplitContainer.LoadSettings");
        }

        public void SaveSettings()
        {
            throw new NotImplementedException("CWinFrameSplitContainer.SaveSettings");
        }

        public void OnWorkPanelCommand(string sTopicName, string sCommandName)
        {
            throw new NotImplementedException("CWinFrameSplitContainer.OnWorkPanelCommand");
        }

        public bool OnDeactivatingWorkPanel()
        {
            throw new NotImplementedException("CWinFrameSplitContainer.OnDeactivatingWorkPanel");
        }
    }
}
