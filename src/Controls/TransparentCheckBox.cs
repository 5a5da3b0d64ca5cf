/*
 * Derives from CheckBox without adding members and behaves as a plain CheckBox.
 */
using System.Windows.Forms;

namespace EVSARA.Controls
{
    public class TransparentCheckBox : CheckBox
    {
        public TransparentCheckBox()
        {
        }
    }
}
