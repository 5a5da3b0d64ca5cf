using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Windows.Controls.Db;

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
                    SetBackColor((Control)sectionDbControl.DbControl, color);
                }
            }
            finally
            {
                sectionService.IsControlValueChangedFromBackColor = false;
            }
        }

        private static void SetBackColor(Control control, Color color)
        {
            if (control is CDbTextBox)
            {
                CDbTextBox textBox = (CDbTextBox)control;
                textBox.NormalBackColor = color.IsEmpty ? SystemColors.Window : color;
                if (!textBox.ErrorState && !textBox.ReadOnly)
                {
                    textBox.BackColor = textBox.NormalBackColor;
                }
            }
            else if (control is CDbComboBox)
            {
                CDbComboBox comboBox = (CDbComboBox)control;
                comboBox.NormalBackColor = color.IsEmpty ? SystemColors.Window : color;
                if (!comboBox.ErrorState)
                {
                    comboBox.BackColor = comboBox.NormalBackColor;
                }
            }
            else
            {
                control.BackColor = color;
            }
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
