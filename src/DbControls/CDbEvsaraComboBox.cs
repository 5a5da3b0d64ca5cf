/*
 * Binds a combo box's selected item to its DbValue: IsModified compares the two and UpdateData
 * writes the selection back. Two switches sit on top of the base behaviour.
 * ForceUpdatableWithNoUserInputSet lets both methods act even when NoUserInput is set.
 * AllowMouseWheelScrolling decides whether the wheel may change the selection.
 */
using System.Windows.Forms;

using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using Concevis.Diagnostics;
using Concevis.Windows.Forms.Db;

namespace EVSARA.DbControls
{
	public class CDbEvsaraComboBox : CDbComboBox
	{
		/// <summary>
		/// The field defaults to false, matching the DefaultValue attribute.
		/// </summary>
		private bool m_bAllowMouseWheelScrolling = false;
		/// <summary>
		/// When true, the NoUserInput check in IsModified and UpdateData is bypassed, so a
		/// selection set by code is still compared and written back.
		/// </summary>
		private bool m_bForceUpdatableWithNoUserInputSet = false;

		private bool m_bHasDefaultFilterValue = false;

		#region public properties
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("Determines whether mouse wheel scrolling is allowed")]
		[System.ComponentModel.DefaultValue(false)]
		public bool AllowMouseWheelScrolling
		{
			get { return m_bAllowMouseWheelScrolling;} 
			set { m_bAllowMouseWheelScrolling = value;} 
		}

		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Description("Forces to be updatable when no user input set")]
		[System.ComponentModel.DefaultValue(false)]
		public bool ForceUpdatableWithNoUserInputSet
		{
			get { return m_bForceUpdatableWithNoUserInputSet;} 
			set {m_bForceUpdatableWithNoUserInputSet = value;} 
		}

		public bool HasDefaultFilterValue
		{
			get { return m_bHasDefaultFilterValue; }
			set { m_bHasDefaultFilterValue = value; }
		}
		#endregion

		public CDbEvsaraComboBox() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void InitializeComponent()
		{
            this.SuspendLayout();
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.CDbEvsaraComboBox_MouseWheel);
            this.ResumeLayout(false);
		}

		public override bool IsModified()
		{
			bool bIsModified = false;

			// This reduces to Enabled && (!NoUserInput || ForceUpdatableWithNoUserInputSet), so a
			// disabled box never reports a change.
			if((Enabled && !NoUserInput) || (ForceUpdatableWithNoUserInputSet && Enabled) )
			{
				CDbComboBoxItem item = (CDbComboBoxItem)SelectedItem;
				// No selection counts as a change only if a stored value exists, which matches
				// UpdateData writing null in that case.
				if(item == null)
					bIsModified = DbValue.Value != null;
				else
					bIsModified = !DbValue.ValueEquals(item.DbValue);
			}

			return bIsModified;
		}

		public override bool UpdateData()
		{
			bool bResult = true;

			// Unlike IsModified, this does not check Enabled, so a disabled box still writes its
			// selection.
			if(!NoUserInput || ForceUpdatableWithNoUserInputSet)
			{
				CDbComboBoxItem item = (CDbComboBoxItem)SelectedItem;
				if(item != null)
				{
					try
					{
						DbValue.Value = item.DbValue.Value;
					}
					catch
					{
						// A value the DbValue refuses is reported as false and the exception goes
						// no further.
						bResult = false;
					}
				}
				else
				{
					try
					{
						DbValue.Value = null;
					}
					catch
					{
						bResult = false;
					}
				}
			}
			
			return bResult;
		}
		#region private functions
		private void CDbEvsaraComboBox_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Marking the wheel event handled stops the base control from moving the selection;
            // the args are cast to HandledMouseEventArgs, the type WinForms passes for wheel
            // events.
            if (!AllowMouseWheelScrolling)
                ((System.Windows.Forms.HandledMouseEventArgs)e).Handled = true;
		}
		#endregion
	}
}
