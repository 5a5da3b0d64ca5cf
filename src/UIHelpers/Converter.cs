/*
 * Parses the text box with any number style in the current thread culture. The amount is returned
 * both as the result and through the out value, and text that cannot be parsed gives 0 for both.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace EVSARA.UIHelpers
{
    public static class Converter
    {
        public static Double ParseBetrag(TextBox c, out Double betrag)
        {
            if (Double.TryParse(c.Text, NumberStyles.Any, Thread.CurrentThread.CurrentCulture, out betrag))
            {
                return betrag;
            }
            return 0;
        }
    }
}
