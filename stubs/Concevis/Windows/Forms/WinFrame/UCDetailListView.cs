// Stand-in for the vendor framework Concevis (WinFrame shell): UCDetailListView, a CDbListView with its own command
// tool strip for use inside dialogs, declared from its callers in src/.
using System;
using System.Windows.Forms;
using Concevis.Windows.Controls.Db;

namespace Concevis.Windows.Forms.WinFrame
{
    public class UCDetailListView : UserControl
    {
        protected CDbListView listViewDetails;
        protected ToolStrip toolStripCommands;
        protected ToolStripButton toolStripButtonNew;
        protected ToolStripButton toolStripButtonEdit;
        protected ToolStripButton toolStripButtonDelete;
        protected ToolStripSplitButton toolStripSplitButtonGroupBy;

        public UCDetailListView()
        {
            listViewDetails = new CDbListView();
            listViewDetails.Name = "listViewDetails";
            listViewDetails.Dock = DockStyle.Fill;
            listViewDetails.View = View.Details;

            toolStripButtonNew = new ToolStripButton();
            toolStripButtonNew.Name = "toolStripButtonNew";
            toolStripButtonEdit = new ToolStripButton();
            toolStripButtonEdit.Name = "toolStripButtonEdit";
            toolStripButtonDelete = new ToolStripButton();
            toolStripButtonDelete.Name = "toolStripButtonDelete";
            toolStripSplitButtonGroupBy = new ToolStripSplitButton();
            toolStripSplitButtonGroupBy.Name = "toolStripSplitButtonGroupBy";

            toolStripCommands = new ToolStrip();
            toolStripCommands.Name = "toolStripCommands";
            toolStripCommands.Dock = DockStyle.Top;
            toolStripCommands.Items.Add(toolStripButtonNew);
            toolStripCommands.Items.Add(toolStripButtonEdit);
            toolStripCommands.Items.Add(toolStripButtonDelete);
            toolStripCommands.Items.Add(new ToolStripSeparator());
            toolStripCommands.Items.Add(toolStripSplitButtonGroupBy);
            toolStripCommands.Items.Add(new ToolStripSeparator());

            Controls.Add(listViewDetails);
            Controls.Add(toolStripCommands);
        }

        public string TopicName { get; set; }

        public string UserConfigKeyName { get; set; }

        protected void InitListViewColumns(CColumnDescriptorEx[] columnDescriptors)
        {
            throw new NotImplementedException("UCDetailListView.InitListViewColumns");
        }

        public void LoadSettings(string sUserConfigKeyName)
        {
            throw new NotImplementedException("UCDetailListView.LoadSettings");
        }

        public void SaveSettings(string sUserConfigKeyName)
        {
            throw new NotImplementedException("UCDetailListView.SaveSettings");
        }

        protected virtual void OnInitialize()
        {
            throw new NotImplementedException("UCDetailListView.OnInitialize");
        }

        protected virtual void OnRefresh()
        {
            throw new NotImplementedException("UCDetailListView.OnRefresh");
        }

        protected virtual void OnEdit()
        {
            throw new NotImplementedException("UCDetailListView.OnEdit");
        }
    }
}
