/*
 * Extends the database combo box so the user may either pick a listed item or type free text.
 * UpdateControl selects the item whose value matches DbValue, or else shows the value as text.
 * UpdateData writes back the selected item's value or the typed text. IsModified compares those
 * same two sources against DbValue.
 */
using System;
using System.ComponentModel;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;

namespace EVSARA.DbControls
{
    /// <summary>
    /// Summary description for CDbComboBoxEditable.
    /// </summary>
    public class CDbComboBoxEditable : CDbComboBox
    {
        private System.ComponentModel.IContainer components;

        public CDbComboBoxEditable() : base()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
		}

        #region Public Interface

        public override bool ValidateControl()
        {
            var bResult = true;

            if (Enabled && !NoUserInput)
            {
                // The control is valid when an item is selected or when the bound value accepts
                // null. Without a selection, typed text passes only for a nullable value.
                bResult = (SelectedIndex != -1) || DbValue.Nullable;

                ErrorState = !bResult;
            }

            return bResult;
        }

        public override void UpdateControl()
        {
            // Any earlier selection is cleared first, so a failed search does not leave a stale
            // item selected.
            SelectedItem = null;
            var bFound = false;

            if (!DbValue.IsNull)
            {
                foreach (CDbComboBoxItem zItem in Items)
                {
                    if (zItem.DbValue.ValueEquals(DbValue))
                    {
                        SelectedItem = zItem;
                        bFound = true;
                        break;
                    }
                }

                // No item matched, so the value is shown as typed text instead.
                if (!bFound)
                {
                    this.Text = DbValue.GetString();
                }
            }
            else
            {
                // A null value empties the text.
                this.Text = string.Empty;
            }
        }

        public override bool UpdateData()
        {
            var bResult = true;

            if (!NoUserInput)
            {
                // With no item selected, the typed text is the value.
                CDbComboBoxItem zItem = (CDbComboBoxItem)SelectedItem;
                if (zItem != null)
                {
                    try
                    {
                        DbValue.Value = zItem.DbValue.Value;
                    }
                    catch
                    {
                        bResult = false;
                    }
                }
                else
                {
                    try
                    {
                        // An empty text is stored as null. The catch reports a rejected assignment
                        // as a false result instead of throwing.
                        DbValue.Value = string.IsNullOrEmpty(this.Text) ? null : this.Text;
                    }
                    catch
                    {
                        bResult = false;
                    }
                }
            }

            return bResult;
        }

        public override bool IsModified()
        {
            var bModified = false;

            if (Enabled && !NoUserInput)
            {
                CDbComboBoxItem zItem = (CDbComboBoxItem) SelectedItem;
                if (zItem != null)
                {
                    bModified = !DbValue.ValueEquals(zItem.DbValue);
                }
                else
                {
                    // Compares the stored value's string form with the typed text, ordinal and
                    // case-sensitive.
                    bModified = !DbValue.GetString().Equals(this.Text);
                }
            }

            return bModified;
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
    }
}
