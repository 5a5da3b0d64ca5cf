// Stand-in for the vendor framework Concevis (data dialogs): CDbBrowseDialog, a CDbDialog on the rows of a CDbListView
// (each item's Tag is the row's CDbKey): it edits the selected row (DbKey, a copy of the row's key, so that the list keeps
// its keys) and pages through the list with the browse bar (first, previous, next, last); after a save it shows the
// saved row anew in the list and selects it.
using System;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;

namespace Concevis.Windows.Forms.Db
{
    public class CDbBrowseDialog : CDbDialog
    {
        protected Panel panelBrowseBar;
        protected Button buttonFirst;
        protected Button buttonPrev;
        protected Button buttonNext;
        protected Button buttonLast;
        protected Label labelPosition;
        protected Label labelBrowseSeparator;

        protected int m_nIndex = -1;

        public CDbBrowseDialog()
        {
            panelBrowseBar = new Panel();
            buttonFirst = new Button();
            buttonPrev = new Button();
            buttonNext = new Button();
            buttonLast = new Button();
            labelPosition = new Label();
            labelBrowseSeparator = new Label();

            buttonFirst.Name = "buttonFirst";
            buttonFirst.Text = "|<";
            buttonFirst.Bounds = new Rectangle(6, 5, 32, 23);
            buttonPrev.Name = "buttonPrev";
            buttonPrev.Text = "<";
            buttonPrev.Bounds = new Rectangle(40, 5, 32, 23);
            labelPosition.Name = "labelPosition";
            labelPosition.TextAlign = ContentAlignment.MiddleCenter;
            labelPosition.Bounds = new Rectangle(74, 5, 80, 23);
            buttonNext.Name = "buttonNext";
            buttonNext.Text = ">";
            buttonNext.Bounds = new Rectangle(156, 5, 32, 23);
            buttonLast.Name = "buttonLast";
            buttonLast.Text = ">|";
            buttonLast.Bounds = new Rectangle(190, 5, 32, 23);

            panelBrowseBar.Name = "panelBrowseBar";
            panelBrowseBar.Dock = DockStyle.Top;
            panelBrowseBar.Height = 33;
            panelBrowseBar.Controls.Add(buttonLast);
            panelBrowseBar.Controls.Add(buttonNext);
            panelBrowseBar.Controls.Add(labelPosition);
            panelBrowseBar.Controls.Add(buttonPrev);
            panelBrowseBar.Controls.Add(buttonFirst);

            labelBrowseSeparator.Name = "labelBrowseSeparator";
            labelBrowseSeparator.Dock = DockStyle.Top;
            labelBrowseSeparator.Height = 2;
            labelBrowseSeparator.BorderStyle = BorderStyle.Fixed3D;

            Controls.Add(labelBrowseSeparator);
            Controls.Add(panelBrowseBar);

            buttonFirst.Click += (sender, e) => MoveTo(0);
            buttonPrev.Click += (sender, e) => MoveTo(m_nIndex - 1);
            buttonNext.Click += (sender, e) =>
            {
                OnNextButtonClicked();
                MoveTo(m_nIndex + 1);
            };
            buttonLast.Click += (sender, e) => MoveTo(ItemCount - 1);
        }

        public CDbListView DbListView { get; set; }

        public CDbKey DbKey { get; set; }

        private int ItemCount
        {
            get { return DbListView == null ? 0 : DbListView.Items.Count; }
        }

        // an edit starts on the list's selected (else focused, else first) row
        protected override bool InitDialogData()
        {
            if (Operation != DbOperation.New && DbListView != null && DbKey == null && ItemCount > 0)
            {
                m_nIndex = DbListView.SelectedIndices.Count > 0 ? DbListView.SelectedIndices[0] : DbListView.FocusedItem != null ? DbListView.FocusedItem.Index : 0;
                DbKey = RowKey(m_nIndex);
            }
            bool bOk = base.InitDialogData();
            EnableBrowseButtons();
            DisplayPosition();
            return bOk;
        }

        protected virtual bool EditItem(int nIndex)
        {
            m_nIndex = nIndex;
            DbKey = RowKey(nIndex);
            DbListView.SelectedIndices.Clear();
            DbListView.Items[nIndex].Selected = true;
            DbListView.Items[nIndex].Focused = true;
            Operation = DbOperation.Edit;
            return InitDialogData();
        }

        // the dialog's own copy of the key of the list's row at nIndex
        private CDbKey RowKey(int nIndex)
        {
            CDbKey dbKey = new CDbKey();
            foreach (CDbValueBase dbValue in ((CDbKey)DbListView.Items[nIndex].Tag).DbValues)
            {
                dbKey.AddKeyElement(dbValue.Copy());
            }
            return dbKey;
        }

        // called when the next row is asked for, before the dialog moves to it
        protected virtual void OnNextButtonClicked()
        {
        }

        // leaves the current row (asking to save changes) and edits the row at nIndex
        private void MoveTo(int nIndex)
        {
            if (nIndex < 0 || nIndex >= ItemCount || (nIndex == m_nIndex && Operation != DbOperation.New))
            {
                return;
            }
            if (IsModified())
            {
                DialogResult dr = MessageBox.Show("Sollen die Änderungen gespeichert werden?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Cancel || (dr == DialogResult.Yes && !(SaveDb())))
                {
                    return;
                }
            }
            EditItem(nIndex);
        }

        protected void EnableBrowseButtons()
        {
            bool bEdit = Operation != DbOperation.New && DbListView != null && m_nIndex >= 0;
            buttonFirst.Enabled = bEdit && m_nIndex > 0;
            buttonPrev.Enabled = bEdit && m_nIndex > 0;
            buttonNext.Enabled = bEdit && m_nIndex < ItemCount - 1;
            buttonLast.Enabled = bEdit && m_nIndex < ItemCount - 1;
        }

        protected void DisplayPosition()
        {
            labelPosition.Text = Operation == DbOperation.New ? "Neu" : m_nIndex < 0 ? string.Empty : (m_nIndex + 1) + " / " + ItemCount;
        }

        // the saved row is shown anew in the list (its row is read again, a new row is added) and is selected
        protected override bool SaveDb()
        {
            bool bNew = Operation == DbOperation.New;
            bool bOk = base.SaveDb();
            if (bOk && DbListView != null)
            {
                if (bNew)
                {
                    AppendRow();
                }
                else
                {
                    UpdateRow(m_nIndex);
                }
            }
            return bOk;
        }

        // saves and shows the row again as it is stored
        protected override bool OnSaveAndEdit()
        {
            return SaveDb() && OnReloadDialog(DbOperation.Edit);
        }

        protected void UpdateRow(int nIndex)
        {
            ShowRow(nIndex);
        }

        protected void AppendRow()
        {
            ShowRow(-1);
        }

        private void ShowRow(int nIndex)
        {
            m_nIndex = DbListView.FillItem(DbObjectFactory, m_DbRow.DbKey, nIndex);
            DbKey = m_DbRow.DbKey;
            if (m_nIndex >= 0)
            {
                DbKey = RowKey(m_nIndex);
                DbListView.SelectedIndices.Clear();
                DbListView.Items[m_nIndex].Selected = true;
                DbListView.Items[m_nIndex].Focused = true;
            }
            EnableBrowseButtons();
            DisplayPosition();
        }
    }
}
