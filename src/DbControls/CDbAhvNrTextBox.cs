/*
 * Edits an AHV number as eleven digits. Reading Text strips the group separators, and assigning
 * Text inserts them again when exactly eleven characters are given. MaxLength is pinned to 14,
 * which is eleven digits plus three separators.
 */
using System;
using System.Globalization;

namespace EVSARA.DbControls
{
    /// <summary>
    /// Text box for AHV numbers.
    /// </summary>
    public class CDbAhvNrTextBox : CDbMaskedTextBox
    {
        private const Int32 m_cnMaxNumerics = 11;
        private const Int32 m_cnMaxSeperators = 3;
        /// <summary>
        /// The invariant culture's decimal separator, a period, serves as the separator between
        /// digit blocks.
        /// </summary>
        private readonly String m_csGroupSeparator = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;


        public CDbAhvNrTextBox()
        {
            MaxLength = 14;
        }

        public override string Text
        {
            get
            {
                return GetDecodedText();
            }

            set
            {
                base.Text = EncodeText(value);
            }
        }

        public override int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                // The assigned value is ignored, so MaxLength stays 14 however it is set.
                base.MaxLength = 14;
            }
        }

        private String EncodeText(string sValue)
        {
            var sEncodedText = sValue;

            if (sValue.Length == m_cnMaxNumerics)
            {
                sEncodedText = sValue.Substring(0, 3) + m_csGroupSeparator + sValue.Substring(3, 2) + m_csGroupSeparator + sValue.Substring(5, 3) + m_csGroupSeparator + sValue.Substring(8, 3);
            }

            return sEncodedText;
        }

        private String GetDecodedText()
        {
            var sText = base.Text.Replace(m_csGroupSeparator, "");

            // Anything beyond eleven characters left after removing separators is cut off.
            if (sText.Length > m_cnMaxNumerics)
            {
                sText = sText.Substring(0, m_cnMaxNumerics);
            }

            return sText;
        }
    }
}
