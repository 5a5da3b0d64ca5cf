/*
 * Binds a check box to a value stored as "1" for checked; any other value, or null, shows
 * unchecked, and IsModified compares against the same rule.
 */
using Concevis.Windows.Controls.Db;

namespace EVSARA.DbControls
{
	internal class CDbMerkmalCheckBox : CDbCheckBox
	{
        public override void UpdateControl()
		{
            Checked = GetCheckedValue();
		}

        public override bool IsModified()
		{
			bool bIsModified = false;

            if (Enabled && !NoUserInput)
                bIsModified = Checked == GetCheckedValue() ? false : true;

			return bIsModified;
		}

        private bool GetCheckedValue()
        {
            bool isChecked = false;

            if (DbValue.Value != null)
                isChecked = DbValue.Value.ToString() == "1" ? true : false;

            return isChecked;
        }
    }
}
