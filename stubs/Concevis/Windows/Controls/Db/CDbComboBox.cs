// Stand-in for the vendor framework Concevis (data-bound controls): CDbComboBox with its item class CDbComboBoxItem,
// declared from its callers in src/.
using System;
using System.ComponentModel;
using System.Drawing;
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
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbValueBase DbValue { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ErrorState { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NoUserInput { get; set; }

        public bool AllowDelete { get; set; }

        public Color NormalBackColor { get; set; }

        public string CurrentValueAsString
        {
            get { throw new NotImplementedException("CDbComboBox.CurrentValueAsString"); }
        }

        public CDbValueBase GetSelectedValue()
        {
            throw new NotImplementedException("CDbComboBox.GetSelectedValue");
        }

        public void SelectItem(CDbValueBase dbValue)
        {
            throw new NotImplementedException("CDbComboBox.SelectItem");
        }

        public virtual bool ValidateControl()
        {
            throw new NotImplementedException("CDbComboBox.ValidateControl");
        }

        public virtual void UpdateControl()
        {
            throw new NotImplementedException("CDbComboBox.UpdateControl");
        }

        public virtual bool UpdateData()
        {
            throw new NotImplementedException("CDbComboBox.UpdateData");
        }

        public virtual bool IsModified()
        {
            throw new NotImplementedException("CDbComboBox.IsModified");
        }
    }
}
