using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Windows.Controls.Db;
using EVSARA.DbControls;

namespace EVSARA.Services
{
    /// <summary>
    /// A variable of the data catalogue (str_datenkatalog) as the dossier editor shows it: its caption, the controls
    /// bound to it in the sections, and its filter colour per Leistungsfilter (str_filterfarbe).
    /// </summary>
    public class Variable
    {
        // the colours of the data catalogue: rot must be answered, rotgelb must be answered where it applies, grau
        // does not apply, tuerkisgrau is asked of new recipients only
        public enum FilterValue
        {
            rot,
            rotgelb,
            grau,
            tuerkisgrau
        }

        public string Bezeichnung { get; set; }

        public string Value { get; set; }

        public List<SectionDbControl> SectionDbControlList { get; set; } = new List<SectionDbControl>();

        public Dictionary<int, FilterValue> FilterValues { get; set; } = new Dictionary<int, FilterValue>();

        public string Aktivregel { get; set; } = string.Empty;

        public List<string> AktivParameterList { get; set; } = new List<string>();

        public string Filterregel { get; set; } = string.Empty;

        public List<string> FilterParameterList { get; set; } = new List<string>();

        /// <summary>
        /// The field number of a control's tag: without the part after ';', a member's number as "p"
        /// ("V11.3.211;x" gives "V11.p.211").
        /// </summary>
        public static string TransformFeldnr(string sFeldnr)
        {
            string[] saParts = sFeldnr.Split(';')[0].Split('.');
            int nPerson;
            if (saParts.Length == 3 && int.TryParse(saParts[1], out nPerson))
            {
                saParts[1] = "p";
            }
            return string.Join(".", saParts);
        }

        /// <summary>
        /// Colours the variable's controls by its filter colour for the Leistungsfilter; a control without one keeps
        /// the normal colour. A colour for new recipients shows as grau for the others.
        /// </summary>
        public void SetBackColor(int nLeistungsfilter, Dictionary<string, Variable> variableList, string sTag, SectionService sectionService, bool bIsNeubezueger)
        {
            Color color = Color.Empty;
            FilterValue filterValue;
            if (FilterValues.TryGetValue(nLeistungsfilter, out filterValue))
            {
                if (filterValue == FilterValue.tuerkisgrau && !bIsNeubezueger)
                {
                    filterValue = FilterValue.grau;
                }
                color = GetColor(filterValue);
            }

            sectionService.IsControlValueChangedFromBackColor = true;
            try
            {
                foreach (SectionDbControl sectionDbControl in SectionDbControlList)
                {
                    SetBackColor(sectionDbControl.DbControl, color);
                }
            }
            finally
            {
                sectionService.IsControlValueChangedFromBackColor = false;
            }
        }

        // the control's normal colour; shown at once unless the control shows an error
        private static void SetBackColor(IDbControl dbControl, Color color)
        {
            Color normalColor = color.IsEmpty ? SystemColors.Window : color;
            if (dbControl is CDbTextBox)
            {
                ((CDbTextBox)dbControl).NormalBackColor = normalColor;
            }
            else if (dbControl is CDbComboBox)
            {
                ((CDbComboBox)dbControl).NormalBackColor = normalColor;
            }
            else if (dbControl is CDbMaskedTextBox)
            {
                ((CDbMaskedTextBox)dbControl).NormalBackColor = normalColor;
            }
            else if (dbControl is CDbDateControl)
            {
                ((CDbDateControl)dbControl).NormalBackColor = normalColor;
            }
            else
            {
                ((Control)dbControl).BackColor = color;
                return;
            }
            dbControl.ErrorState = dbControl.ErrorState;
        }

        private static Color GetColor(FilterValue filterValue)
        {
            switch (filterValue)
            {
                case FilterValue.rot:
                    return Color.FromArgb(255, 230, 230);
                case FilterValue.rotgelb:
                    return Color.FromArgb(255, 240, 200);
                case FilterValue.grau:
                    return Color.FromArgb(220, 220, 220);
                default:
                    return Color.FromArgb(204, 255, 204);
            }
        }
    }
}
