using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows.Forms.Db;
using EVSARA.Properties;
using EVSARA.Services.Repository;

namespace EVSARA.Forms
{
    /// <summary>
    /// Search over the code table of its SuchenType. Id is read as the text to search for (callers pass the current
    /// code); after OK, Id, Code and Bezeichnung hold the chosen row. Rows valid in Erhebungsjahr are listed (all
    /// years when it is null); the year can be changed in the dialog and is read back by the callers. GeschlechtId
    /// chooses the male or female name of an occupation; in Edit the current row is listed even if it is inactive.
    /// For a postcode, Id is its plz_id and Bezeichnung its place; for a dossier, Code is its sh_dossier_id and Id its
    /// version.
    /// </summary>
    public partial class SuchenDlg : Form
    {
        // the rows of the query: id, code, bezeichnung, further columns
        private readonly List<string[]> m_Rows = new List<string[]>();

        // the rows are those of Erhebungsjahr
        private bool m_bJahr;

        public SuchenDlg()
        {
            InitializeComponent();
        }

        public SuchenType SuchenType { get; set; }

        public CDbDialog.DbOperation DbOperation { get; set; }

        public string Id { get; set; }

        public string Code { get; set; }

        public string Bezeichnung { get; set; }

        public int? Erhebungsjahr { get; set; }

        public CDbValueInt32 GeschlechtId { get; set; }

        private void SuchenDlg_Load(object sender, EventArgs e)
        {
            m_bJahr = Erhebungsjahr.HasValue && SuchenType != SuchenType.eSuchenBeruf && SuchenType != SuchenType.eSuchenDossier;
            labelErhebungsjahr.Visible = m_bJahr;
            numericErhebungsjahr.Visible = m_bJahr;
            if (m_bJahr)
            {
                numericErhebungsjahr.Value = Math.Max(numericErhebungsjahr.Minimum, Math.Min(numericErhebungsjahr.Maximum, Erhebungsjahr.Value));
                numericErhebungsjahr.ValueChanged += numericErhebungsjahr_ValueChanged;
            }

            string[] saHeaders = GetHeaders();
            if (saHeaders != null)
            {
                columnHeaderCode.Text = saHeaders[0];
                columnHeaderBezeichnung.Text = saHeaders[1];
                for (int i = 2; i < saHeaders.Length; i++)
                {
                    listViewErgebnis.Columns.Add(saHeaders[i], columnHeaderCode.Width);
                }
            }

            textBoxSuchen.Text = Id ?? string.Empty;
            QueryRows();
            textBoxSuchen.Select();
        }

        private void numericErhebungsjahr_ValueChanged(object sender, EventArgs e)
        {
            Erhebungsjahr = Convert.ToInt32(numericErhebungsjahr.Value);
            QueryRows();
        }

        private void textBoxSuchen_TextChanged(object sender, EventArgs e)
        {
            FillList();
        }

        private void listViewErgebnis_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = listViewErgebnis.SelectedItems.Count == 1;
        }

        private void listViewErgebnis_DoubleClick(object sender, EventArgs e)
        {
            if (listViewErgebnis.SelectedItems.Count == 1)
            {
                buttonOK.PerformClick();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string[] row = (string[])listViewErgebnis.SelectedItems[0].Tag;
            Id = row[0];
            Code = row[1];
            Bezeichnung = row[2];
        }

        // the rows of the type for the year, read once per year
        private void QueryRows()
        {
            m_Rows.Clear();
            using (DbCommand command = DbCommandHelper.Command(Program.s_dbObjectFactory, null, GetSelectCommand(),
                m_bJahr ? Erhebungsjahr : null, Program.s_SpracheId.Value,
                GeschlechtId == null ? null : GeschlechtId.Value, DbOperation == CDbDialog.DbOperation.Edit ? Id : null))
            using (command.Connection)
            {
                try
                {
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string[] row = new string[reader.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                            {
                                row[i] = reader.IsDBNull(i) ? string.Empty : Convert.ToString(reader.GetValue(i));
                            }
                            m_Rows.Add(row);
                        }
                    }
                }
                catch (DbException ex)
                {
                    CTrace.TraceException(ex.StackTrace, ex.Message, command.CommandText);
                }
            }
            FillList();
        }

        // the rows whose code starts with the search text or whose name or further column contains it; the row of that
        // very code selected
        private void FillList()
        {
            string sSuchen = textBoxSuchen.Text.Trim();
            ListViewItem selectedItem = null;
            listViewErgebnis.BeginUpdate();
            listViewErgebnis.Items.Clear();
            foreach (string[] row in m_Rows)
            {
                if (sSuchen.Length == 0 || row[1].StartsWith(sSuchen, StringComparison.CurrentCultureIgnoreCase)
                    || row.Skip(2).Any(sText => sText.IndexOf(sSuchen, StringComparison.CurrentCultureIgnoreCase) >= 0))
                {
                    ListViewItem item = new ListViewItem(row[1]) { Tag = row };
                    for (int i = 2; i < row.Length; i++)
                    {
                        item.SubItems.Add(row[i]);
                    }
                    listViewErgebnis.Items.Add(item);
                    if (selectedItem == null || (string.Equals(row[1], sSuchen, StringComparison.CurrentCultureIgnoreCase) && selectedItem.Text != row[1]))
                    {
                        selectedItem = item;
                    }
                }
            }
            listViewErgebnis.EndUpdate();
            if (selectedItem != null)
            {
                selectedItem.Selected = true;
                selectedItem.EnsureVisible();
            }
            buttonOK.Enabled = listViewErgebnis.SelectedItems.Count == 1;
        }

        // column headers of code, name and further columns; null keeps those of the layout
        private string[] GetHeaders()
        {
            switch (SuchenType)
            {
                case SuchenType.eSuchenPlz:
                case SuchenType.eSuchenPlz2:
                    return new[] { Resources.IDS_PLZ, Resources.IDS_ORT, Resources.IDS_GEMEINDE };
                case SuchenType.eSuchenGemeinde:
                    return new[] { Resources.IDS_NUMMER, Resources.IDS_GEMEINDE };
                case SuchenType.eSuchenInstitution:
                case SuchenType.eSuchenInstitutionShZustaendigkeit:
                    return new[] { Resources.IDS_INSTITUTION_NR, Resources.IDS_INSTITUTION, Resources.IDS_ORT };
                case SuchenType.eSuchenDossier:
                    return new[] { Resources.IDS_DOSSIER_ID, Resources.IDS_NAME, Resources.IDS_DOSSIERNUMMER, Resources.IDS_JAHR, Resources.IDS_VERSION };
                default:
                    return null;
            }
        }

        // id, code, bezeichnung[, further columns] for the year @p0 (null: all years), language @p1, sex @p2; the code @p3
        // is listed even if inactive
        private string GetSelectCommand()
        {
            const string sGueltig = " AND (CAST(@p0 AS INT) IS NULL OR ((t.dat_von IS NULL OR year(t.dat_von) <= @p0) AND (t.dat_bis IS NULL OR year(t.dat_bis) >= @p0)))";
            const string sAktiv = " AND (t.b_aktiv = 1 OR t.code = @p3)";
            switch (SuchenType)
            {
                case SuchenType.eSuchenPlz:
                case SuchenType.eSuchenPlz2:
                    string sPlz = "SELECT t.plz_id, t.plz, t.ort, g.name FROM plz t LEFT JOIN gemeinde g ON g.gemeinde_id = t.gemeinde_id WHERE 1 = 1" + sGueltig;
                    if (SuchenType == SuchenType.eSuchenPlz2)
                    {
                        // "weiss nicht": postcode -1, named like the unknown country
                        sPlz += " UNION ALL SELECT -1, '-1', bezeichnung, NULL FROM land_bez WHERE land_id = 8999 AND sprache_id = @p1";
                    }
                    return sPlz + " ORDER BY 2, 3";
                case SuchenType.eSuchenLand:
                    return "SELECT t.land_id, t.code, b.bezeichnung FROM land t JOIN land_bez b ON b.land_id = t.land_id AND b.sprache_id = @p1 WHERE 1 = 1" + sAktiv + sGueltig + " ORDER BY t.sortierung, 3";
                case SuchenType.eSuchenKanton:
                    return "SELECT t.kanton_land_id, t.code, b.bezeichnung FROM v_kanton_land t JOIN v_kanton_land_bez b ON b.kanton_land_id = t.kanton_land_id AND b.sprache_id = @p1 WHERE 1 = 1" + sAktiv + sGueltig + " ORDER BY CASE WHEN t.kanton_land_id < 8000 THEN 0 ELSE 1 END, 3";
                case SuchenType.eSuchenBeruf:
                    return "SELECT t.beruf_id, t.beruf_id, COALESCE(CASE CAST(@p2 AS INT) WHEN 1 THEN b.bezeichnung_m WHEN 2 THEN b.bezeichnung_w END, b.bezeichnung) FROM beruf t JOIN beruf_bez b ON b.beruf_id = t.beruf_id AND b.sprache_id = @p1 WHERE (t.b_aktiv = 1 OR t.beruf_id = @p3) ORDER BY t.sortierung, 3";
                case SuchenType.eSuchenGemeinde:
                    return "SELECT t.gemeinde_id, CAST(t.gemeinde_id AS VARCHAR(10)), t.name FROM gemeinde t WHERE (t.gmf_status_id = 'A' OR CAST(t.gemeinde_id AS VARCHAR(10)) = @p3)" + sGueltig + " ORDER BY t.name";
                case SuchenType.eSuchenInstitution:
                case SuchenType.eSuchenInstitutionShZustaendigkeit:
                    string sInstitution = "SELECT t.sozialleistungstraeger_id, CAST(t.sozialleistungstraeger_id AS VARCHAR(10)), t.name1, t.ort FROM sozialleistungstraeger t WHERE 1 = 1" + sGueltig;
                    if (SuchenType == SuchenType.eSuchenInstitutionShZustaendigkeit)
                    {
                        sInstitution += " AND EXISTS (SELECT 1 FROM v_sh_zustaendigkeit z WHERE z.sozialleistungstraeger_id = t.sozialleistungstraeger_id)";
                    }
                    return sInstitution + " ORDER BY t.name1";
                default:
                    return "SELECT d.version, CAST(d.sh_dossier_id AS VARCHAR(10)), ISNULL(a.nachname, '') + ' ' + ISNULL(a.vorname, ''), d.dossiernummer, d.jahr, d.version"
                        + " FROM sh_dossier d LEFT JOIN sh_dossier_adresse da ON da.sh_dossier_id = d.sh_dossier_id AND da.version = d.version"
                        + " LEFT JOIN adresse a ON a.adresse_id = da.adresse_id ORDER BY d.dossiernummer, d.version";
            }
        }
    }
}
