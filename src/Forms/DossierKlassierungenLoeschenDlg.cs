/*
 * Lists dossier versions from a query built from a year and three check boxes, then deletes every
 * listed dossier in one database transaction on a background worker. Start validates the year,
 * refills the list, takes all its keys and passes them to the worker. DoWork opens the connection
 * and transaction, and DoKlassierungenLoeschen deletes one dossier per key while reporting
 * progress. RunWorkerCompleted then commits on success, or rolls back on cancellation, failure or
 * error. The connection, the transaction and the count are kept in fields so that the worker and
 * the UI thread can both reach them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using EVSARA.DbControls;
using EVSARA.Properties;
using EVSARA.Services.Repository;
using EVSARA.ViewBindings;

namespace EVSARA.Forms
{
    /// <summary>
    /// Dialog: Alle Dossiers selektieren, welche gelöscht werden sollen
    /// </summary>
    public partial class DossierKlassierungenLoeschenDlg : Form
    {
        /// <summary>
        /// FROM part of the list view query, built once in InitListViews: each dossier row is
        /// joined with its address for the same version.
        /// </summary>
        private string m_sDefaultTables           = string.Empty;
        /// <summary>
        /// Base filter with a #sprache_id# placeholder, which FillData replaces with the current
        /// language id on every query.
        /// </summary>
        private string m_sDefaultWhereClause      = string.Empty;
        
        /// <summary>
        /// Opened in DoWork on the worker thread and committed or rolled back and closed in
        /// RunWorkerCompleted on the UI thread.
        /// </summary>
        private DbConnection m_dbConnection = null;
        private DbTransaction m_dbTransaction = null;
        /// <summary>
        /// Number of keys handed to the worker. RunWorkerCompleted reads it to choose between the
        /// confirmation and the "none found" message.
        /// </summary>
        private int m_nAnzKlassierungen = 0;

        /// <summary>
        /// Year bound to textBoxJahr. It starts two below the current year.
        /// </summary>
        private CDbValueInt32 m_dbJahr = new CDbValueInt32(string.Empty, DateTime.Today.Year-2);
        
        public DossierKlassierungenLoeschenDlg()
        {
            InitializeComponent();
            InitProgressBar();
            InitListViews();
            // Binds the value before UpdateControl so that the box shows the default year.
            textBoxJahr.DbValue = m_dbJahr;
            textBoxJahr.UpdateControl();
        }

        private void InitListViews()
        {
            // Overrides the EnableSorting = true set in the designer.
            dbListViewKlassierungen.EnableSorting = false;
            this.dbListViewKlassierungen.InitListViewColumns(KlassierungenColumns.ColumnDescriptor);

            m_sDefaultTables =
              "sh_dossier" +
              "  INNER JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id AND sh_dossier_adresse.version = sh_dossier.version" +
              "  INNER JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id" +
              "  LEFT OUTER JOIN v_gemeinde ON v_gemeinde.gemeinde_id = sh_dossier.gemeinde_id" +
              "  LEFT OUTER JOIN v_sh_leistungsart_bez ON v_sh_leistungsart_bez.sh_leistungsart_id = sh_dossier.sh_leistungsart_id" +
              "  LEFT OUTER JOIN v_neubezuegerrecord_bez ON v_neubezuegerrecord_bez.neubezuegerrecord_id = sh_dossier.b_neubezuegerrecord" +
              "  LEFT OUTER JOIN benutzer ON benutzer.benutzer_nr = sh_dossier.mut_usr" +
              "  LEFT OUTER JOIN record_locking ON record_locking.id1 = sh_dossier.sh_dossier_id AND record_locking.id2 = sh_dossier.version" +
              "  LEFT OUTER JOIN v_sh_leistungsart ON v_sh_leistungsart.sh_leistungsart_id = sh_dossier.sh_leistungsart_id" +
              "  LEFT OUTER JOIN v_sh_leistungsklasse ON v_sh_leistungsklasse.sh_leistungsklasse_id = v_sh_leistungsart.sh_leistungsklasse_id ";


            m_sDefaultWhereClause =
            "(v_sh_leistungsart_bez.sprache_id IS NULL OR v_sh_leistungsart_bez.sprache_id = #sprache_id#)" + 
            " AND (v_neubezuegerrecord_bez.sprache_id IS NULL OR v_neubezuegerrecord_bez.sprache_id = #sprache_id#) ";

            // Column settings are loaded under the same key that FormClosing saves to.
            dbListViewKlassierungen.LoadSettings(Program.s_sUserConfigKeyName + "\\" + this.Name);

        }

        private void FillData()
        {
            // Query data and fill listview
            this.dbListViewKlassierungen.DbTables = this.m_sDefaultTables;
            // Reassigned from the base clause on each call, so filters from earlier searches do
            // not pile up.
            this.dbListViewKlassierungen.DbWhereClause = this.m_sDefaultWhereClause;

            // Sprache berücksichtigen
            this.dbListViewKlassierungen.DbWhereClause = this.dbListViewKlassierungen.DbWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());


            var sPeriodeClause = string.Empty;
            if (checkBoxAnfangszustaende.Checked || checkBoxFreiwillig.Checked || checkBoxStichtage.Checked)
            {
                // Eingegebenes Jahr in integer
                var nJahr = (int)this.textBoxJahr.DbValue.Value;
                // Version 0 is excluded from every filtered search.
                this.dbListViewKlassierungen.DbWhereClause +=
                    "AND (sh_dossier.version != 0) ";

                // With integer division this compares the low four digits times 100 plus the
                // higher digits. For example, version 122022 gives 2022*100+12 = 202212, which is
                // below 202300 for year 2022 and is kept. Version 132023 gives 202313 and is
                // dropped.
                this.dbListViewKlassierungen.DbWhereClause +=
                    String.Format(
                    "AND (sh_dossier.version - (sh_dossier.version / 10000) * 10000) * 100 + (sh_dossier.version / 10000) < {0} * 100 ", nJahr+1);


                // This parenthesis is closed at the end of FillData. Because at least one box is
                // checked, sPeriodeClause is never empty inside it.
                this.dbListViewKlassierungen.DbWhereClause += String.Format("AND (" );

                if (checkBoxAnfangszustaende.Checked)
                {
                    // Versions whose digits above the low four are zero.
                    sPeriodeClause = "(sh_dossier.version < 10000) ";
                }


                // Versions from 10000 up to below 130000, so the higher digits are 1 to 12. "OR "
                // is only prepended when a term already exists.
                if (checkBoxFreiwillig.Checked)
                {
                    for (int nmonat = 1; nmonat <= 12; nmonat++)
                    {
                        if (sPeriodeClause.Length > 0)
                        {
                            sPeriodeClause += "OR ";
                        }
                        sPeriodeClause +=
                            "(sh_dossier.version >= 10000 AND sh_dossier.version < 130000) ";
                    }
                }

                // Versions whose higher digits are 13 or more.
                if (checkBoxStichtage.Checked)
                {
                    if (sPeriodeClause.Length > 0)
                    {
                        sPeriodeClause += "OR ";
                    }
                    sPeriodeClause +=
                        "(sh_dossier.version >= 130000)";
                }
            }
            else
            {
                // With no box checked, the year filter and its opening parenthesis are skipped.
                // This term carries its own "AND ((" and allows only negative versions.
                sPeriodeClause = "AND ((sh_dossier.version < 0) ";
            }

            this.dbListViewKlassierungen.DbWhereClause +=
                    sPeriodeClause + ")";



            dbListViewKlassierungen.FillData(Program.s_dbObjectFactory);
        }

        /// <summary>
        /// Maximum is set per run in DoKlassierungenLoeschen. This resets the bar at construction
        /// and on cancel.
        /// </summary>
        private void InitProgressBar()
        {
            this.progressBar1.Minimum = 1;
            this.progressBar1.Value = 1;
            this.progressBar1.Step = 1;
        }

        /// <summary>
        /// Runs on the worker thread. It returns false on a failed delete or an exception. It sets
        /// e.Cancel on every early exit, so RunWorkerCompleted rolls the transaction back.
        /// </summary>
        private bool DoKlassierungenLoeschen(DoWorkEventArgs e, DbTransaction dbTransaction)
        {
            // Optimistische Einstellung
            var fReturn = true;
            this.m_nAnzKlassierungen = 0;

            try
            {
                var nCurrentDossierIndex = 0;
                var keys = (List<CDbKey>)e.Argument;

                // An empty list still returns true. This leads to a commit of an empty transaction
                // and the "none found" message.
                if (keys.Count == 0)
                {
                    // Controls belong to the UI thread, so updates from the worker are queued
                    // there with BeginInvoke.
                    this.BeginInvoke(new Action(() =>
                    {
                        this.labelInfo.Text = Properties.Resources.IDS_KLASSIERUNGEN_KEINE_KLASSIERUNGEN_GEFUNDEN;
                    }));
                }
                else
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        this.progressBar1.Maximum = keys.Count;
                    }));
                    this.m_nAnzKlassierungen = keys.Count;
                }

                foreach (var key in keys)
                {
                    var id1 = (int)key.GetDbValue(0).Value;
                    var id2 = (int)key.GetDbValue(1).Value;

                    // Checked before each delete. Breaking here leaves fReturn true, but e.Cancel
                    // makes RunWorkerCompleted take the rollback branch, which also undoes the
                    // dossiers already deleted.
                    if (this.backgroundWorkerKlassierungenLoeschen.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // Dossier löschen
                    if (!BoDossier.DeleteDossier(id1, id2, Program.s_dbObjectFactory, dbTransaction))
                    {
                        // Stops at the first dossier that fails, so none of this run's deletions
                        // are committed.
                        e.Cancel = true;
                        return false;
                    }

                    nCurrentDossierIndex++;
                    this.BeginInvoke(new Action(() =>
                    {
                        this.labelProgress.Text = string.Format(Resources.IDS_DOSSIER_OPERATION_PROGRESS, nCurrentDossierIndex, keys.Count);
                    }));

                    // Raises ProgressChanged on the UI thread, which advances the bar by one step.
                    backgroundWorkerKlassierungenLoeschen.ReportProgress(nCurrentDossierIndex);
                   
                }
            }
            catch (Exception ex)
            {
                // The exception is caught here, so e.Error stays null. The cancel flag alone makes
                // RunWorkerCompleted roll back.
                e.Cancel = true;
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                return false;
            }
            return fReturn;
        }


        #region IMPLEMENTATION OF EVENT HANDLER

        private void buttonSuchen_Click(object sender, EventArgs e)
        {
            // FillData reads the year from DbValue, so it runs only after ValidateControl and
            // UpdateData both succeed.
            if (this.textBoxJahr.ValidateControl() == false)
            {
                return;
            }

            if (!this.textBoxJahr.UpdateData())
            {
                return;
            }

            FillData();
        }

        /// <summary>
        /// The worker stops only at its next cancellation check. The rollback then happens in
        /// RunWorkerCompleted, which enables Close and Start again.
        /// </summary>
        private void buttonWorkCancel_Click(object sender, EventArgs e)
        {
            backgroundWorkerKlassierungenLoeschen.CancelAsync();

            buttonClose.Enabled = false;
            buttonWorkStart.Enabled = false;
            buttonWorkCancel.Enabled = false;
            InitProgressBar();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (this.textBoxJahr.ValidateControl() == false)
            {
                return;
            }

            if (this.textBoxJahr.UpdateData() == false)
            {
                return;
            }

            // Stricter than the text box's own 1753–9999 range: deleting requires a year from 2000
            // up to the current one, while searching does not.
            if ((int)this.textBoxJahr.DbValue.Value > DateTime.Today.Year ||
                (int)this.textBoxJahr.DbValue.Value < 2000)
            {
                this.textBoxJahr.ErrorState = true;
                this.labelInfo.Text = Resources.IDS_KLASSIERUNGEN_LOESCHEN_INVALID_JAHR;
                return;
            }


            labelInfo.Text = string.Empty;
            buttonClose.Enabled = false;
            buttonWorkStart.Enabled = false;
            buttonWorkCancel.Enabled = true;

            // Runs synchronously with the current boxes and year. Exactly the rows it loads become
            // the deletion set.
            FillData();

            // Alle Einträge markieren
            this.dbListViewKlassierungen.SelectAllItems();

            // Copies the keys into a list before the worker starts, so that the worker never
            // touches the list view.
            var dbKeys = dbListViewKlassierungen.SelectedKeys.ToList();

            this.dbListViewKlassierungen.SelectedItems.Clear();

            this.backgroundWorkerKlassierungenLoeschen.RunWorkerAsync(dbKeys);
        }

        private void backgroundWorkerKlassierungenLoeschen_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the worker thread's UI culture to French for language id 2 and to German for
            // any other id.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((int)((CDbValueBase)Program.s_SpracheId).Value == 2 ? "fr" : "de");

            // Cleared first, so that a failure in Open or BeginTransaction does not leave a
            // previous run's transaction for RunWorkerCompleted to roll back.
            this.m_dbTransaction = null;
            this.m_dbConnection = Program.s_dbObjectFactory.CreateConnection();
            this.m_dbConnection.Open();

            // Create a new transaction
            this.m_dbTransaction = m_dbConnection.BeginTransaction();

            e.Result = DoKlassierungenLoeschen(e, this.m_dbTransaction);
        }

        private void backgroundWorkerKlassierungenLoeschen_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.PerformStep();
        }

        private void backgroundWorkerKlassierungenLoeschen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error and Cancelled are tested before e.Result is read, because BackgroundWorker
            // throws on reading Result after an error or cancellation.
            if (e.Error != null || e.Cancelled)
            {
                if (this.m_dbTransaction != null)
                {
                    this.m_dbTransaction.Rollback();
                }
                if (this.m_dbConnection != null)
                {
                    this.m_dbConnection.Close();
                }
            }
            else if ((bool)e.Result)
            {
                // Transaktion weg
                this.m_dbTransaction.Commit();
                // connection schliessen
                this.m_dbConnection.Close();

                if (this.m_nAnzKlassierungen > 0)
                {
                    labelInfo.Text = String.Format(Resources.IDS_KLASSIERUNGEN_LOESCHEN_CONFIRMED, this.m_nAnzKlassierungen);      
                }
                else
                {
                    labelInfo.Text = Resources.IDS_KLASSIERUNGEN_KEINE_KLASSIERUNGEN_GEFUNDEN;
                }
            }
            else
            {
                // A false result means a delete failed, so all of this run's deletions are
                // discarded.
                this.m_dbTransaction.Rollback();
                this.m_dbConnection.Close();
            }

            // Runs after every branch and restores the buttons that Start or Cancel disabled.
            buttonClose.Enabled = true;
            buttonWorkStart.Enabled = true;
            buttonWorkCancel.Enabled = false;
        }

        private void DossierKlassierungenLoeschenDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the column settings that InitListViews loaded.
            this.dbListViewKlassierungen.SaveSettings(Program.s_sUserConfigKeyName + "\\" + this.Name);
        }
        #endregion
    }
}
