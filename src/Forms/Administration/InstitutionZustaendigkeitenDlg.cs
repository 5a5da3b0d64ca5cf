/*
 * Lists the responsibilities of one sozialleistungstraeger in a sortable list and classifies the
 * result into UebernahmeStatus. Load sets the columns for the survey year, restores the saved
 * column settings, runs the query, and then picks the info text and state. FormClosing saves the
 * settings under the same key. FillData builds the query from the institution id and the current
 * language. In inactive-only mode it adds a filter for inactive municipalities or validity ranges
 * outside the survey year.
 */
using System;
using System.Windows.Forms;
using Concevis.Windows.Controls;
using EVSARA.Properties;
using EVSARA.ViewBindings;

namespace EVSARA.Forms.Administration
{
    public partial class InstitutionZustaendigkeitenDlg : Form
    {
        public enum State { eKeineZustaendigketenVorhanden, eKeineAktivenZustaendigkeiten, eTeilUebernahme, eUerbernahmeKomplett };

        private int m_nSozialleistungstraegerId;
        private bool m_bShowOnlyInactive;
        private int? m_nErhebungsjahr;

        public State UebernahmeStatus { get; set; }

        public InstitutionZustaendigkeitenDlg(int nSozialleistungstraegerId, bool bShowOnlyInactive, int? nErhebungsjahr)
        {
            m_nSozialleistungstraegerId = nSozialleistungstraegerId;
            m_bShowOnlyInactive = bShowOnlyInactive;
            m_nErhebungsjahr = nErhebungsjahr;

            InitializeComponent();
        }

        private void InstitutionZustaendigkeitenDlg_Load(object sender, EventArgs e)
        {
            dbListView.InitListViewColumns(ZustaendigkeitenInstitutionColumns.GetColumnDescriptor(m_nErhebungsjahr));
            dbListView.LoadSettings(Program.s_sUserConfigKeyName + "\\" + this.Name);

            FillData();

            // Decision table: normal mode with no rows gives eKeineZustaendigketenVorhanden.
            // Inactive mode with rows gives eTeilUebernahme. Inactive mode with no rows gives
            // eUerbernahmeKomplett. Normal mode with rows gives eKeineAktivenZustaendigkeiten.
            if (dbListView.Items.Count == 0 && m_bShowOnlyInactive == false)
            {
                lblInfoText.Text = Resources.IDS_ZUSTAENDIGKEITEN_NICHT_VORHANDEN;
                UebernahmeStatus = State.eKeineZustaendigketenVorhanden;
            }
            else if (m_bShowOnlyInactive == true)
            {
                if (dbListView.Items.Count > 0)
                {
                    lblInfoText.Text = Resources.IDS_ZUSTAENDIGKEITEN_KEINE_UEBERNAHME;
                    UebernahmeStatus = State.eTeilUebernahme;
                }
                else
                {
                    lblInfoText.Text = Resources.IDS_ZUSTAENDIGKEITEN_ALLE_WERDEN_UEBERNOMMEN;
                    // Clearing the flag before the second FillData drops the inactive filter, so
                    // the list then shows every responsibility of the institution.
                    m_bShowOnlyInactive = false;
                    UebernahmeStatus = State.eUerbernahmeKomplett;
                    FillData();
                }
            }
            else
            {
                lblInfoText.Text = Resources.IDS_ZUSTAENDIGKEITEN_NICHT_AKTIV;
                UebernahmeStatus = State.eKeineAktivenZustaendigkeiten;
            }
        }

        private void InstitutionZustaendigkeitenDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same key Load read from, so sorting and column layout persist between
            // openings.
            dbListView.SaveSettings(Program.s_sUserConfigKeyName + "\\" + this.Name);
        }

        private void FillData()
        {
            dbListView.DbTables = "v_sh_zustaendigkeit, sozialleistungstraeger, v_gemeinde, v_sh_leistungstyp, v_sh_leistungstyp_bez ";
            dbListView.DbWhereClause = string.Format(@"v_sh_leistungsart_bez.sprache_id = {0} AND sozialleistungstraeger.sozialleistungstraeger_id = {1}", Program.s_SpracheId.Value, m_nSozialleistungstraegerId);
            
            if (m_bShowOnlyInactive == true)
            {
                // A row counts as inactive if its municipality status is 'I', or if its validity
                // starts after or ends before the survey year. For survey year Y, a start year of
                // Y+1 or an end year of Y-1 qualifies.
                dbListView.DbWhereClause += string.Format(@" AND (v_gemeinde.gmf_status_id = 'I' OR ( year(v_sh_zustaendigkeit.dat_von) > {0} OR year(v_sh_zustaendigkeit.dat_bis) < {1})) ", m_nErhebungsjahr, m_nErhebungsjahr);
            }

            // The explicit JOINs bring in v_sh_leistungsart_bez, which the language condition in
            // the where clause refers to.
            dbListView.DbTables = " v_sh_zustaendigkeit  JOIN sozialleistungstraeger ON v_sh_zustaendigkeit.sozialleistungstraeger_id = sozialleistungstraeger.sozialleistungstraeger_id " +
                " JOIN v_gemeinde ON v_sh_zustaendigkeit.gemeinde_id = v_gemeinde.gemeinde_id " +
                " JOIN v_sh_leistungsart ON v_sh_zustaendigkeit.sh_leistungstyp_id = v_sh_leistungsart.sh_leistungsart_id " +
                " JOIN v_sh_leistungsart_bez ON v_sh_zustaendigkeit.sh_leistungstyp_id = v_sh_leistungsart_bez.sh_leistungsart_id ";

            // Runs the query through the program's db object factory and fills the list items.
            // Load reads Items.Count afterwards.
            dbListView.FillData(Program.s_dbObjectFactory);
        }
    }
}
