/*
 * A masked box for a 13-digit number that keeps only the digits but shows them in groups of
 * 3-4-4-2, separated by the invariant culture's decimal separator, a period. The Text setter
 * inserts the separators and the getter strips them, so base validation and saving see bare
 * digits. ValidateControl then asks the database whether the number is valid, and OnValidating
 * keeps focus in the box while it is not.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using Concevis.Data.Common;
using EVSARA.Services.Repository;
using EVSARA.Properties;

namespace EVSARA.DbControls
{
    public class CDbSozialVersNrTextBox : CDbMaskedTextBox
    {
        private const int m_cnMaxNumerics = 13;
        private const int m_cnMaxSeperators = 3;

        private readonly string m_csGroupSeparator = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;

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
            get => base.MaxLength;

            // The assigned value is ignored, and the limit is always 16: 13 digits plus 3
            // separators.
            set => base.MaxLength = (m_cnMaxNumerics + m_cnMaxSeperators);
        }
    
        public CDbSozialVersNrTextBox()
        {
            MaxLength = m_cnMaxNumerics + m_cnMaxSeperators;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            e.Cancel = !ValidateControl();
        }

        public override bool ValidateControl()
        {
            bool bResult = base.ValidateControl();

            if (!string.IsNullOrWhiteSpace(Text))
            {
                bool? isValid = null;

                // The check applies only when the query succeeds; a false or null answer marks the
                // box red and shows a message.
                if (CDbHelper.ExecuteScalar(Program.s_dbObjectFactory, SqlStatements.GetVersicherungsnummerValidateCommand(Program.s_dbObjectFactory, Text), ref isValid))
                {
                    if (isValid != true)
                    {
                        bResult = false;
                        ErrorState = true;
                        MessageBox.Show(Resources.IDS_DOSSIER_VERSICHERUNGSNUMMER_INVALID, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

            return bResult;
        }

        private string EncodeText(string sValue)
        {
            string sResultValue = sValue;

            // Only exactly 13 characters are grouped, e.g. "7561234567897" becomes
            // "756.1234.5678.97"; other lengths are shown unchanged.
            if (sValue.Length == m_cnMaxNumerics)
            {
                sResultValue = sValue.Substring(0, 3) + m_csGroupSeparator +
                    sValue.Substring(3, 4) + m_csGroupSeparator +
                    sValue.Substring(7, 4) + m_csGroupSeparator +
                    sValue.Substring(11, 2);
            }

            return sResultValue;
        }

        private string GetDecodedText()
        {
            string sResultValue = base.Text.Replace(m_csGroupSeparator, "");

            // After the separators are stripped, anything past 13 characters is cut off.
            if (sResultValue.Length > m_cnMaxNumerics)
                sResultValue = sResultValue.Substring(0, CDbSozialVersNrTextBox.m_cnMaxNumerics);

            return sResultValue;
        }
    }
}
