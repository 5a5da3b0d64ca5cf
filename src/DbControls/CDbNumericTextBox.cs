/*
 * A data-bound text box for numbers. OnKeyPress filters keys using the current culture's
 * separators, and ValidateControl adds length and range checks to the base validation. OnLeave and
 * UpdateControl rewrite the text through SetFormattedText, so a value is shown the same way
 * whether it was typed or loaded. ForceUpdatableWithNoUserInputSet lets IsModified and UpdateData
 * act even when NoUserInput is set.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Linq;

using Concevis.Windows.Controls.Db;
using System.Threading;

namespace EVSARA.DbControls
{
    public class CDbNumericTextBox : CDbTextBox
    {
        private bool m_bAllowSeparator = true;
        private bool m_bForceUpdatableWithNoUserInputSet = false;

        private int m_nMinLength = 0;
        /// <summary>
        /// Null means no lower or upper limit; ValidateControl checks a bound only when it is set.
        /// </summary>
        private int? m_nMinValue = null;
        private int? m_nMaxValue = null;

        #region public declarations

        [Category("Appearance")]
        [Description("Determines whether separator is allowed")]
        [DefaultValue(true)]
        public bool AllowSeparator
        {
            get { return m_bAllowSeparator; }
            set { m_bAllowSeparator = value; }
        }

        [Category("Behavior")]
        [Description("Specifies the minimum length of characters that needs to be entered into the edit control")]
        [DefaultValue(true)]
        public int MinLength
        {
            get { return m_nMinLength; }
            set { m_nMinLength = value; }
        }

        [Category("Behavior")]
        [Description("Specifies the minimum value that needs to be entered into the edit control")]
        [DefaultValue(true)]
        public int? MinValue
        {
            get { return m_nMinValue; }
            set { m_nMinValue = value; }
        }

        [Category("Behavior")]
        [Description("Specifies the maximum value that needs to be entered into the edit control")]
        [DefaultValue(true)]
        public int? MaxValue
        {
            get { return m_nMaxValue; }
            set { m_nMaxValue = value; }
        }

        [Category("Behavior")]
        [Description("Forces to be updatable when no user input set")]
        [DefaultValue(false)]
        public bool ForceUpdatableWithNoUserInputSet
        {
            get { return m_bForceUpdatableWithNoUserInputSet; }
            set { m_bForceUpdatableWithNoUserInputSet = value; }
        }
        #endregion

        #region constructor
        public CDbNumericTextBox()
        {
        }
        #endregion

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            NumberFormatInfo Info = Thread.CurrentThread.CurrentCulture.NumberFormat;
            string sSeperator = Info.NumberDecimalSeparator;
            string sGroupSeperator = Info.NumberGroupSeparator;

            base.OnKeyPress(e);

            // With MinValue null the comparison is false, so a minus sign is allowed then; a
            // second minus is always rejected.
            if ((MinValue >= 0 && e.KeyChar.Equals('-')) || (e.KeyChar.Equals('-') && (Text.IndexOf('-') > -1)))
				e.Handled = true;

			// Letters and other symbols are rejected; digits, control keys, minus and both
			// separators pass this step.
			if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
				if ((!e.KeyChar.Equals('-')) && (!sSeperator.Contains(e.KeyChar)) && (!sGroupSeperator.Contains(e.KeyChar)))
					e.Handled = true;

			// Only one decimal separator is allowed. Example: in a culture using ",", typing ","
			// into "12,5" is refused.
			if (sSeperator.Contains(e.KeyChar))
                if ((Text.IndexOf(sSeperator) > -1) || (!AllowSeparator))
					e.Handled = true;

			if (sSeperator.Contains(e.KeyChar) && !AllowSeparator)
				e.Handled = true;
		}

        public override void UpdateControl()
		{
            SetFormattedText(DbValue.GetString());
		}

        public override bool ValidateControl()
		{
            bool bResult = base.ValidateControl();

			if( bResult &&
				!ReadOnly &&
                Enabled &&
				!NoUserInput)
			{
				// Empty text is valid for a nullable value. Otherwise it goes on to the MinLength
				// check, and with MinLength 0 it keeps the base result, because "" does not parse.
				if(DbValue.Nullable && Text == String.Empty)
				{
					bResult = true;
					ErrorState = false;
				}
				else if(Text.Length < MinLength)
				{
					bResult = false;
					ErrorState = true;
				}
				else
				{
					double dResult;
#pragma warning disable
					// Text that does not parse skips the range checks and keeps the base result.
					// Example: with MinValue 10, "7" fails and "12" passes.
					if(double.TryParse(Text, out dResult))
#pragma warning restore 
					{
                        if (MinValue != null && dResult < MinValue)
						{
							bResult = false;
							ErrorState = true;
						}

                        if (MaxValue != null && dResult > MaxValue)
						{
							bResult = false;
							ErrorState = true;
						}
					}
				}
			}

			return bResult;
		}

		protected override void OnLeave(System.EventArgs e)
		{
            base.OnLeave(e);
            SetFormattedText(Text);
		}

        public override bool IsModified()
        {
            bool bIsModified = false;

            if((!ReadOnly && Enabled && !NoUserInput) || (ForceUpdatableWithNoUserInputSet && Enabled) )
            {
				double dResult;
#pragma warning disable
				// The comparison is numeric, so a grouped display such as "1,000.00" equals a
				// stored 1000. The box's Modified flag, set by user edits, still makes the result
				// true.
				if(double.TryParse(Text, out dResult))
#pragma warning restore 
				{
					bIsModified = Convert.ToDouble(DbValue.Value) != dResult;
				}
				else
					bIsModified = DbValue.GetString() != Text;

				bIsModified = bIsModified || Modified;
            }

            return bIsModified;
        }

        public override bool UpdateData()
        {
            bool bResult = true;

            if(!NoUserInput || ForceUpdatableWithNoUserInputSet)
            {
                try
                {
                    // The displayed text is passed as is, group separators included.
                    DbValue.SetString(Text);
                }
                catch
                {
                    bResult = false;
                }
            }

            return bResult;
        }

		private void SetFormattedText(string sValue)
		{
			double dResult;
#pragma warning disable
			// NumberStyles.Any accepts group separators, signs and currency symbols, and text that
			// fails becomes empty. "N" shows groups and two decimals and "F0" shows none, so in
			// en-US 1234.7 becomes "1,234.70" or "1235".
			if(double.TryParse(sValue, NumberStyles.Any, CultureInfo.CurrentCulture, out dResult))
#pragma warning restore
			{
                if(AllowSeparator)
                    Text = dResult.ToString("N");
                else
                    Text = dResult.ToString("F0");
			}
			else
				Text = String.Empty;
		}
    }
}
