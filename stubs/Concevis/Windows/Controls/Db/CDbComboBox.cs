// Stand-in for the vendor framework Concevis (data-bound controls): CDbComboBox with its item class CDbComboBoxItem
// (a value and its text): a choice list bound to one value; the selected item's value is written into it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class CDbComboBox : CDbBaseComboBoxControl, IDbControl
    {
        public class CDbComboBoxItem
        {
            private readonly string m_sText;

            public CDbComboBoxItem(CDbValueBase dbValue, string sText)
            {
                DbValue = dbValue;
                m_sText = sText;
            }

            public CDbValueBase DbValue { get; set; }

            public override string ToString()
            {
                return m_sText;
            }
        }

        private object m_ShownItem;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbValueBase DbValue { get; set; }

        private bool m_bErrorState;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ErrorState
        {
            get { return m_bErrorState; }
            set
            {
                m_bErrorState = value;
                BackColor = value ? CDbTextBox.s_ErrorBackColor : NormalBackColor.IsEmpty ? SystemColors.Window : NormalBackColor;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NoUserInput { get; set; }

        public bool AllowDelete { get; set; }

        public Color NormalBackColor { get; set; }

        // the selected item's value as text ("1"); empty if none is selected
        public string CurrentValueAsString
        {
            get { return GetSelectedValue() == null ? string.Empty : GetSelectedValue().GetString(); }
        }

        // an owner-drawn list draws its items' texts on the list's colours
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        // the value of the selected item; null if none is selected
        public CDbValueBase GetSelectedValue()
        {
            CDbComboBoxItem item = SelectedItem as CDbComboBoxItem;
            return item == null ? null : item.DbValue;
        }

        // selects the item with this value; none if no item has it
        public void SelectItem(CDbValueBase dbValue)
        {
            int nIndex = -1;
            for (int i = 0; i < Items.Count && dbValue != null && !dbValue.IsNull; i++)
            {
                CDbComboBoxItem item = Items[i] as CDbComboBoxItem;
                if (item != null && item.DbValue != null && Equals(item.DbValue.Value, dbValue.Value))
                {
                    nIndex = i;
                    break;
                }
            }
            SelectedIndex = nIndex;
        }

        // a value that may not be empty needs a choice
        public virtual bool ValidateControl()
        {
            bool bOk = NoUserInput || DbValue == null || DbValue.Nullable || GetSelectedValue() != null;
            ErrorState = !bOk;
            return bOk;
        }

        public virtual void UpdateControl()
        {
            SelectItem(DbValue);
            m_ShownItem = SelectedItem;
            ErrorState = false;
        }

        public virtual bool UpdateData()
        {
            if (DbValue != null && !NoUserInput)
            {
                CDbValueBase selectedValue = GetSelectedValue();
                DbValue.Value = selectedValue == null ? null : selectedValue.Value;
            }
            return true;
        }

        public virtual bool IsModified()
        {
            return !NoUserInput && SelectedItem != m_ShownItem;
        }
    }
}
