// Stand-in for the vendor framework Concevis (data-bound controls): CDbBaseComboBoxControl, the base of CDbComboBox,
// declared from its callers in src/.
using System;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class CDbBaseComboBoxControl : ComboBox
    {
        public void QueryItems(CDbObjectFactory dbObjectFactory, CDbQueryObject queryObject)
        {
            throw new NotImplementedException("CDbBaseComboBoxControl.QueryItems");
        }
    }
}
