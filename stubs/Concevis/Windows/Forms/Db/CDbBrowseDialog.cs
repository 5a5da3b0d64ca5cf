// Stand-in for the vendor framework Concevis (data dialogs): CDbBrowseDialog, a CDbDialog that pages through the rows of
// a CDbListView, declared from its callers in src/.
using System;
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
            buttonPrev.Name = "buttonPrev";
            buttonNext.Name = "buttonNext";
            buttonLast.Name = "buttonLast";
            labelPosition.Name = "labelPosition";

            panelBrowseBar.Name = "panelBrowseBar";
            panelBrowseBar.Dock = DockStyle.Top;
            panelBrowseBar.Controls.Add(buttonLast);
            panelBrowseBar.Controls.Add(buttonNext);
            panelBrowseBar.Controls.Add(labelPosition);
            panelBrowseBar.Controls.Add(buttonPrev);
            panelBrowseBar.Controls.Add(buttonFirst);

            labelBrowseSeparator.Name = "labelBrowseSeparator";
            labelBrowseSeparator.Dock = DockStyle.Top;

            Controls.Add(labelBrowseSeparator);
            Controls.Add(panelBrowseBar);
        }

        public CDbListView DbListView { get; set; }

        public CDbKey DbKey { get; set; }

        protected virtual bool EditItem(int nIndex)
        {
            throw new NotImplementedException("CDbBrowseDialog.EditItem");
        }

        protected virtual void OnNextButtonClicked()
        {
            throw new NotImplementedException("CDbBrowseDialog.OnNextButtonClicked");
        }

        protected void EnableBrowseButtons()
        {
            throw new NotImplementedException("CDbBrowseDialog.EnableBrowseButtons");
        }

        protected void DisplayPosition()
        {
            throw new NotImplementedException("CDbBrowseDialog.DisplayPosition");
        }

        protected void UpdateRow(int nIndex)
        {
            throw new NotImplementedException("CDbBrowseDialog.UpdateRow");
        }

        protected void AppendRow()
        {
            throw new NotImplementedException("CDbBrowseDialog.AppendRow");
        }
    }
}
