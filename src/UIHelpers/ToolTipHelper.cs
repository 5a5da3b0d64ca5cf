/*
 * Builds the tooltip text for a data-bound control from its Variable and attaches it. The text
 * holds the tag, each Leistungsfilter's colour, and the activity and filter rules, with their
 * value placeholders replaced by parameter names. Date controls get the tooltip on their inner
 * text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Concevis.Windows.Controls.Db;
using EVSARA.DbControls;
using EVSARA.Services;

namespace EVSARA.UIHelpers
{
    internal static class ToolTipHelper
    {
        internal static void SetToolTip(Control control, string sTag, Variable variable)
        {
            string sToolTip = sTag;
            string sFarben = "\nFilterfarben:\n";
            foreach (KeyValuePair<int, Variable.FilterValue> pair in variable.FilterValues)
            {
                sFarben += "Leistungfilter " + pair.Key.ToString() + ": " + pair.Value.ToString() + "\n";
            }
            sToolTip += sFarben;
            if (variable.Aktivregel.Length > 0)
            {
                string sActivRule = variable.Aktivregel;
                for (int i = 0; i < variable.AktivParameterList.Count; i++)
                {
                    // Example: rule "values[0] > 5" with AktivParameterList[0] = "ALTER" becomes
                    // "{ALTER} > 5"; "values[1]" does not match inside "values[10]" because the
                    // closing bracket differs.
                    sActivRule = sActivRule.Replace(string.Format("values[{0}]", i), "{" + variable.AktivParameterList[i] + "}");
                }

                sToolTip += "\nAktivregel:\n" + sActivRule;
            }
            if (variable.Filterregel.Length > 0)
            {
                string sFilterRule = variable.Filterregel;
                for (int i = 0; i < variable.FilterParameterList.Count; i++)
                {
                    sFilterRule = sFilterRule.Replace(string.Format("values[{0}]", i), "{" + variable.FilterParameterList[i] + "}");
                }

                sToolTip += "\nFilterregel:\n" + sFilterRule;
            }
            ToolTip toolTip = new ToolTip();
            // 32767 ms is the longest display time the ToolTip accepts.
            toolTip.AutoPopDelay = 32767;
            // The cast throws if the control does not implement IDbControl; the date controls are
            // looked up by child name, so those inner text boxes must exist.
            IDbControl dbControl = (IDbControl)control;
            if (dbControl is CDbFormattedDateControl)
            {
                toolTip.SetToolTip(control.Controls["tbFormattedDate"], sToolTip);
            }
            else if (dbControl is CDbDateControl)
            {
                toolTip.SetToolTip(control.Controls["tbDate"], sToolTip);
            }
            else
            {
                toolTip.SetToolTip(control, sToolTip);
            }
        }       
    }
}
