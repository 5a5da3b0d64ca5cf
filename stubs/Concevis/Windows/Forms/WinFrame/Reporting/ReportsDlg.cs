// Stand-in for the vendor framework Concevis (WinFrame reporting): ReportsDlg, the report dialog. It lists the reports
// of ReportFolder: each report is one SQL file (*.sql) whose comment lines "-- <sprache_id>: <title>" give its title in
// each language (a report without one for the user's language shows its file name). Ausführen runs the chosen report
// against the database (#sprache_id# stands for the user's language, passed as a parameter) and shows its rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls;

namespace Concevis.Windows.Forms.WinFrame.Reporting
{
    public class ReportsDlg : Form
    {
        private readonly ListBox m_listBoxReports = new ListBox { Dock = DockStyle.Left, Width = 280, IntegralHeight = false };
        private readonly DataGridView m_gridRows = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly Label m_labelStatus = new Label { Location = new Point(12, 14), AutoSize = true };

        public ReportsDlg()
        {
            Text = "Berichte";
            ClientSize = new Size(900, 520);
            StartPosition = FormStartPosition.CenterParent;
            Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button run = new Button { Text = "Ausführen", Size = new Size(90, 25), Location = new Point(bar.Width - 196, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Button close = new Button { Text = "Schliessen", DialogResult = DialogResult.Cancel, Size = new Size(90, 25), Location = new Point(bar.Width - 100, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            bar.Controls.AddRange(new Control[] { m_labelStatus, run, close });
            Controls.AddRange(new Control[] { m_gridRows, m_listBoxReports, bar });
            CancelButton = close;
            run.Click += (sender, e) => ShowReport();
            m_listBoxReports.DoubleClick += (sender, e) => ShowReport();
        }

        public string UserConfigKeyName { get; set; }

        public RenderStyle Renderer { get; set; }

        public CDbObjectFactory DbObjectFactory { get; set; }

        public CDbValueInt32 SpracheId { get; set; }

        public string ReportFolder { get; set; }

        public bool BerichtspracheAenderbar { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Directory.Exists(ReportFolder))
            {
                m_listBoxReports.DisplayMember = "Value";
                m_listBoxReports.ValueMember = "Key";
                m_listBoxReports.DataSource = Directory.GetFiles(ReportFolder, "*.sql")
                    .Select(s => new KeyValuePair<string, string>(s, ReportTitle(s))).OrderBy(r => r.Value).ToList();
            }
            m_labelStatus.Text = m_listBoxReports.Items.Count + " Berichte in " + ReportFolder;
        }

        // the rows of the report file's SQL
        public DataTable RunReport(string sFile)
        {
            string sSql = string.Join("\n", File.ReadAllLines(sFile).Where(s => !s.TrimStart().StartsWith("--")));
            using (DbCommand command = DbObjectFactory.CreateCommand(sSql.Replace("#sprache_id#", "@sprache_id")))
            using (command.Connection)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "sprache_id";
                parameter.Value = Convert.ToInt32(SpracheId.Value);
                command.Parameters.Add(parameter);
                DataTable table = new DataTable();
                DbObjectFactory.CreateDataAdapter(command).Fill(table);
                return table;
            }
        }

        private string ReportTitle(string sFile)
        {
            string sPrefix = "-- " + Convert.ToInt32(SpracheId.Value) + ":";
            string sLine = File.ReadLines(sFile).FirstOrDefault(s => s.StartsWith(sPrefix));
            return sLine == null ? Path.GetFileNameWithoutExtension(sFile) : sLine.Substring(sPrefix.Length).Trim();
        }

        private void ShowReport()
        {
            string sFile = m_listBoxReports.SelectedValue as string;
            if (sFile == null)
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                m_gridRows.DataSource = RunReport(sFile);
                m_gridRows.AutoResizeColumns();
                m_labelStatus.Text = m_listBoxReports.Text + ": " + m_gridRows.RowCount + " Zeilen";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
