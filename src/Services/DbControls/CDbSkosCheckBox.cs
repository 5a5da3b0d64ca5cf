/*
 * Subclass of CDbCheckBox with no members of its own.
 */
using Concevis.Windows.Controls.Db;

namespace EVSARA.Services.DbControls
{
    public class CDbSkosCheckBox : CDbCheckBox
    {
    }
}
