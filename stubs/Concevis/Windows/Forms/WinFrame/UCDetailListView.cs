// Stand-in for the vendor framework Concevis (WinFrame shell): UCDetailListView, a CDbListView with its own command
// tool strip for use inside dialogs: set up (OnInitialize) and filled (OnRefresh) when it is first shown; a double click
// or the Edit button edits the selected row (OnEdit); the column layout is kept under a registry key.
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

            listViewDetails.DoubleClick += (sender, e) => OnEdit();
            toolStripButtonEdit.Click += (sender, e) => OnEdit();
        }

        public string TopicName { get; set; }

        public string UserConfigKeyName { get; set; }

        protected void InitListViewColumns(CColumnDescriptorEx[] columnDescriptors)
        {
            listViewDetails.InitListViewColumns(columnDescriptors);
        }

        public void LoadSettings(string sUserConfigKeyName)
        {
            listViewDetails.LoadSettings(sUserConfigKeyName);
        }

        public void SaveSettings(string sUserConfigKeyName)
        {
            if (listViewDetails.Columns.Count > 0)
            {
                listViewDetails.SaveSettings(sUserConfigKeyName);
            }
        }

        // the list's set-up (columns, query)
        protected virtual void OnInitialize()
        {
        }

        // the list was (re)filled
        protected virtual void OnRefresh()
        {
        }

        protected virtual void OnEdit()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                OnInitialize();
                OnRefresh();
            }
        }
    }
}
