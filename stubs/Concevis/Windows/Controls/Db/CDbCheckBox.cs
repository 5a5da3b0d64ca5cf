// Stand-in for the vendor framework Concevis (data-bound controls): CDbCheckBox, a check box bound to one value (a
// boolean value, or a bit flag kept as an integer 0/1).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class CDbCheckBox : CheckBox, IDbControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbValueBase DbValue { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ErrorState { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NoUserInput { get; set; }

        public virtual bool ValidateControl()
        {
            ErrorState = false;
            return true;
        }

        public virtual void UpdateControl()
        {
            Checked = IsValueChecked();
            ErrorState = false;
        }

        public virtual bool UpdateData()
        {
            if (DbValue != null && !NoUserInput)
            {
                DbValue.Value = DbValue is CDbValueBoolean ? (object)Checked : (Checked ? 1 : 0);
            }
            return true;
        }

        public virtual bool IsModified()
        {
            return !NoUserInput && Enabled && Checked != IsValueChecked();
        }

        private bool IsValueChecked()
        {
            return DbValue != null && !DbValue.IsNull && (DbValue.Value is bool ? (bool)DbValue.Value : Convert.ToInt32(DbValue.Value) != 0);
        }
    }
}
