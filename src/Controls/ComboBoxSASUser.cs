using System;
using System.Windows.Forms;

namespace EVSARA.Controls
{
    public class ComboBoxSASUser : ComboBox
    {
        public ComboBoxSASUser()
        {
        }

        public void QueryItemsSAS()
        {
            throw new NotImplementedException("ComboBoxSASUser.QueryItemsSAS");
        }
    }
}
