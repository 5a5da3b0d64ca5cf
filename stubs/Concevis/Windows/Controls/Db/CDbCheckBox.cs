// Stand-in for the vendor framework Concevis (data-bound controls): CDbCheckBox, declared from its callers in src/.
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
            throw new NotImplementedException("CDbCheckBox.ValidateControl");
        }

        public virtual void UpdateControl()
        {
            throw new NotImplementedException("CDbCheckBox.UpdateControl");
        }

        public virtual bool UpdateData()
        {
            throw new NotImplementedException("CDbCheckBox.UpdateData");
        }

        public virtual bool IsModified()
        {
            throw new NotImplementedException("CDbCheckBox.IsModified");
        }
    }
}
