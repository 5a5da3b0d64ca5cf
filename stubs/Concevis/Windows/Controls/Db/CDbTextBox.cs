// Stand-in for the vendor framework Concevis (data-bound controls): CDbTextBox, declared from its callers in src/.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class CDbTextBox : TextBox, IDbControl
    {
        public static Color s_DefaultReadOnlyBackColor = SystemColors.Control;

        public static bool StaticSelectTextOnEnter { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbValueBase DbValue { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ErrorState { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NoUserInput { get; set; }

        public Color NormalBackColor { get; set; }

        public Color ReadOnlyBackColor { get; set; }

        public bool SelectTextOnEnter { get; set; }

        public virtual bool ValidateControl()
        {
            throw new NotImplementedException("CDbTextBox.ValidateControl");
        }

        public virtual void UpdateControl()
        {
            throw new NotImplementedException("CDbTextBox.UpdateControl");
        }

        public virtual bool UpdateData()
        {
            throw new NotImplementedException("CDbTextBox.UpdateData");
        }

        public virtual bool IsModified()
        {
            throw new NotImplementedException("CDbTextBox.IsModified");
        }
    }
}
