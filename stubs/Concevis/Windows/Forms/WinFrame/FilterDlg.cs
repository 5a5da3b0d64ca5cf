// Stand-in for the vendor framework Concevis (WinFrame shell): FilterDlg, the filter search of a topic. It lists the
// stored filters of the topic's filter class (c_filter / c_filter_bez in the user's language, the class by
// c_filter_klasse.topic_name), asks for the values of the #name# placeholders in the chosen filter's SQL and hands
// back its FROM and WHERE text and a display text; DrillDown: filter within the rows shown (offered when set before).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;

namespace Concevis.Windows.Forms.WinFrame
{
    public class FilterDlg : Form
    {
        public class Filter
        {
            public string SqlFrom { get; set; }

            public string SqlWhere { get; set; }
        }

        public class FilterInfo
        {
            public string FilterAnzeige { get; set; }
        }

        private class StoredFilter
        {
            public int FilterId;
            public string Bezeichnung;
            public string SqlFrom;
            public string SqlWhere;

            public override string ToString()
            {
                return Bezeichnung;
            }
        }

        private static readonly Regex s_Placeholder = new Regex("#([A-Za-z0-9_]+)#");

        private readonly CDbObjectFactory m_dbObjectFactory;
        private readonly string m_sTopicName;
        private readonly string m_sSettingsKeyName;
        private readonly CHeaderBar m_HeaderBar;
        private readonly ListBox m_ListBoxFilter;
        private readonly Panel m_PanelParameter;
        private readonly CheckBox m_CheckBoxDrillDown;
        private readonly Dictionary<string, TextBox> m_Parameters = new Dictionary<string, TextBox>();
        private Filter m_Filter;
        private FilterInfo m_FilterInfo;

        public FilterDlg(CDbObjectFactory dbObjectFactory, string sTopicName, string sUserConfigKeyName)
        {
            m_dbObjectFactory = dbObjectFactory;
            m_sTopicName = sTopicName;
            m_sSettingsKeyName = sUserConfigKeyName + "\\FilterDlg\\" + sTopicName;

            Text = "Filtersuche";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 360);

            m_HeaderBar = new CHeaderBar() { Text = "Gespeicherte Filter: " + sTopicName, Location = new Point(0, 0), Size = new Size(420, 24) };
            m_ListBoxFilter = new ListBox() { Location = new Point(10, 32), Size = new Size(400, 160), IntegralHeight = false };
            m_ListBoxFilter.SelectedIndexChanged += (sender, e) => ShowParameters();
            m_ListBoxFilter.DoubleClick += (sender, e) => { if (m_ListBoxFilter.SelectedItem != null) ButtonOk_Click(sender, e); };
            m_PanelParameter = new Panel() { Location = new Point(10, 200), Size = new Size(400, 90), AutoScroll = true };
            m_CheckBoxDrillDown = new CheckBox() { Text = "Innerhalb der angezeigten Zeilen suchen", Location = new Point(10, 296), AutoSize = true };
            Button buttonOk = new Button() { Text = "OK", Location = new Point(254, 326), Width = 75 };
            buttonOk.Click += ButtonOk_Click;
            Button buttonCancel = new Button() { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(335, 326), Width = 75 };
            Controls.AddRange(new Control[] { m_HeaderBar, m_ListBoxFilter, m_PanelParameter, m_CheckBoxDrillDown, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public RenderStyle Renderer
        {
            get { return m_HeaderBar.Renderer; }
            set { m_HeaderBar.Renderer = value; }
        }

        public CDbValueInt32 SpracheId { get; set; }

        // before ShowDialog: whether filtering within the shown rows is possible; after OK: whether the user chose it
        public bool DrillDown { get; set; }

        public Filter GetFilter()
        {
            return m_Filter;
        }

        public FilterInfo GetFilterInfo()
        {
            return m_FilterInfo;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_CheckBoxDrillDown.Enabled = DrillDown;
            m_CheckBoxDrillDown.Checked = false;
            m_ListBoxFilter.Items.AddRange(ReadFilters().ToArray());
            int nLastFilterId = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, m_sSettingsKeyName, "FilterId", -1);
            m_ListBoxFilter.SelectedItem = m_ListBoxFilter.Items.Cast<StoredFilter>().FirstOrDefault(f => f.FilterId == nLastFilterId);
        }

        private int Sprache()
        {
            return SpracheId != null && SpracheId.Value != null ? Convert.ToInt32(SpracheId.Value) : CDbListView.SpracheId;
        }

        private List<StoredFilter> ReadFilters()
        {
            List<StoredFilter> filters = new List<StoredFilter>();
            string sSql = "SELECT c_filter.filter_id, c_filter_bez.bezeichnung, c_filter.sql_from, c_filter.sql_where FROM c_filter " +
                "JOIN c_filter_klasse ON c_filter_klasse.filter_klasse_id = c_filter.filter_klasse_id " +
                "JOIN c_filter_bez ON c_filter_bez.filter_id = c_filter.filter_id AND c_filter_bez.sprache_id = @sprache_id " +
                "WHERE c_filter_klasse.topic_name = @topic_name ORDER BY c_filter_bez.bezeichnung";
            using (DbCommand command = m_dbObjectFactory.CreateCommand(sSql))
            using (command.Connection)
            {
                AddParameter(command, "sprache_id", Sprache());
                AddParameter(command, "topic_name", m_sTopicName);
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        filters.Add(new StoredFilter
                        {
                            FilterId = reader.GetInt32(0),
                            Bezeichnung = reader.GetString(1),
                            SqlFrom = reader.IsDBNull(2) ? string.Empty : reader.GetString(2),
                            SqlWhere = reader.IsDBNull(3) ? string.Empty : reader.GetString(3)
                        });
                    }
                }
            }
            return filters;
        }

        // one input for every placeholder of the chosen filter but the language; the last values are offered again
        private void ShowParameters()
        {
            m_PanelParameter.Controls.Clear();
            m_Parameters.Clear();
            StoredFilter filter = m_ListBoxFilter.SelectedItem as StoredFilter;
            if (filter == null)
            {
                return;
            }
            foreach (string sName in s_Placeholder.Matches(filter.SqlFrom + " " + filter.SqlWhere).Cast<Match>().Select(m => m.Groups[1].Value).Distinct())
            {
                if (sName == "sprache_id")
                {
                    continue;
                }
                int nTop = 4 + 28 * m_Parameters.Count;
                TextBox textBox = new TextBox() { Location = new Point(140, nTop), Width = 120, Text = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.User, m_sSettingsKeyName, "Parameter_" + sName) };
                m_PanelParameter.Controls.Add(new Label() { Text = Caption(sName) + ":", Location = new Point(0, nTop + 3), AutoSize = true });
                m_PanelParameter.Controls.Add(textBox);
                m_Parameters.Add(sName, textBox);
            }
        }

        // "benutzer_nr" -> "Benutzer nr"
        private static string Caption(string sName)
        {
            string sCaption = sName.Replace('_', ' ');
            return char.ToUpper(sCaption[0]) + sCaption.Substring(1);
        }

        // the values are numbers (they go into the SQL text of the filter stack, which has no parameters)
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            StoredFilter filter = m_ListBoxFilter.SelectedItem as StoredFilter;
            if (filter == null)
            {
                MessageBox.Show(this, "Bitte einen Filter auswählen.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string sFrom = filter.SqlFrom.Replace("#sprache_id#", Sprache().ToString());
            string sWhere = filter.SqlWhere.Replace("#sprache_id#", Sprache().ToString());
            List<string> saValues = new List<string>();
            foreach (KeyValuePair<string, TextBox> parameter in m_Parameters)
            {
                long nValue;
                if (!long.TryParse(parameter.Value.Text.Trim(), out nValue))
                {
                    MessageBox.Show(this, string.Format("Bitte für \"{0}\" eine Zahl eingeben.", Caption(parameter.Key)), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    parameter.Value.Focus();
                    return;
                }
                sFrom = sFrom.Replace("#" + parameter.Key + "#", nValue.ToString());
                sWhere = sWhere.Replace("#" + parameter.Key + "#", nValue.ToString());
                saValues.Add(Caption(parameter.Key) + " " + nValue);
                CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.User, m_sSettingsKeyName, "Parameter_" + parameter.Key, nValue.ToString());
            }
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, m_sSettingsKeyName, "FilterId", filter.FilterId);

            // the callers append " AND ..." to the where clause
            m_Filter = new Filter { SqlFrom = sFrom, SqlWhere = sWhere.TrimEnd() + " " };
            m_FilterInfo = new FilterInfo { FilterAnzeige = filter.Bezeichnung + (saValues.Count == 0 ? string.Empty : " (" + string.Join(", ", saValues) + ")") };
            DrillDown = m_CheckBoxDrillDown.Enabled && m_CheckBoxDrillDown.Checked;
            DialogResult = DialogResult.OK;
        }

        private static void AddParameter(DbCommand command, string sName, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = sName;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
