/*
 * Binds a check box to a numeric stored value: the value is converted to an integer and then to a
 * boolean, so the box shows checked for any nonzero number.
 */
using System;
using System.ComponentModel;
using Concevis.Windows.Controls.Db;

namespace EVSARA.DbControls
{
    /// <summary>
    /// Summary description for CDbCheckValueString.
    /// </summary>
    public class CDbCheckValueString : CDbCheckBox
	{
		private System.ComponentModel.IContainer components;

		public CDbCheckValueString() : base()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
		}

		public override void UpdateControl()
		{
            // A stored 0 unchecks the box; 1 or any other nonzero number checks it.
            Checked = Convert.ToBoolean(Convert.ToInt32(DbValue.Value));
		}

		public override bool IsModified()
		{
			var bModified = false;

			// A disabled or input-locked box never reports a change.
			if (Enabled && !NoUserInput)
			{
                bModified = (Checked != Convert.ToBoolean(Convert.ToInt32(DbValue.Value)));
			}

			return bModified;
        }

		#region Component Designer generated code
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
