// Stand-in for the vendor framework Concevis (WinFrame shell): UCSubNavigationPanelToolStrip, the command tool strip of
// a topic in the navigation panel: one button per command (separators between), clicked (DoubleClickOnly: double
// clicked) to send the command to the topic's work panel.
using System;
using System.Windows.Forms;
using Concevis.Windows.Controls;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCSubNavigationPanelToolStrip : UserControl
    {
        private readonly ToolStrip m_ToolStrip;
        private CNavigationDescriptor m_NavigationDescriptor;

        public UCSubNavigationPanelToolStrip()
        {
            m_ToolStrip = new ToolStrip();
            m_ToolStrip.Name = "toolStripSubNavigation";
            m_ToolStrip.Dock = DockStyle.Fill;
            m_ToolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            m_ToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            m_ToolStrip.ImageScalingSize = new System.Drawing.Size(16, 16);
            Controls.Add(m_ToolStrip);
        }

        public ToolStrip ToolStrip
        {
            get { return m_ToolStrip; }
        }

        public RenderStyle Renderer
        {
            set { m_ToolStrip.Renderer = CRenderStyleHelper.GetToolStripRenderer(value); }
        }

        // (re)builds the buttons from the topic's commands
        public void InitToolbarCommands(CNavigationDescriptor navigationDescriptor)
        {
            m_NavigationDescriptor = navigationDescriptor;
            m_ToolStrip.SuspendLayout();
            m_ToolStrip.Items.Clear();
            foreach (CNavigationCommandDescriptor command in navigationDescriptor.Commands)
            {
                ToolStripItem item;
                if (command.CommandType == CNavigationCommandDescriptor.NavigationCommandType.Separator)
                {
                    item = new ToolStripSeparator();
                }
                else
                {
                    ToolStripButton button = new ToolStripButton(command.CommandTitle, command.Image);
                    button.Name = command.CommandName;
                    button.Tag = command;
                    button.ToolTipText = command.CommandTitle;
                    button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    button.TextImageRelation = TextImageRelation.ImageBeforeText;
                    button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    button.Enabled = command.Enabled;
                    if (command.ButtonCommandType == CNavigationCommandDescriptor.NavigationButtonCommandType.DoubleClickOnly)
                    {
                        button.DoubleClickEnabled = true;
                        button.DoubleClick += OnCommandButton;
                    }
                    else
                    {
                        button.Click += OnCommandButton;
                    }
                    item = button;
                }
                command.ToolStripItem = item;
                m_ToolStrip.Items.Add(item);
            }
            m_ToolStrip.ResumeLayout();
        }

        private void OnCommandButton(object sender, EventArgs e)
        {
            CNavigationCommandDescriptor command = (CNavigationCommandDescriptor)((ToolStripItem)sender).Tag;
            if (m_NavigationDescriptor != null && m_NavigationDescriptor.NavigationPanel != null && m_NavigationDescriptor.NavigationPanel.ParentSplitContainer != null)
            {
                m_NavigationDescriptor.NavigationPanel.ParentSplitContainer.OnWorkPanelCommand(m_NavigationDescriptor.TopicName, command.CommandName);
            }
        }
    }
}
