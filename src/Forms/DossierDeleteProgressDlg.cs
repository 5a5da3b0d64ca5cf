/*
 * Deletes a batch of dossiers inside one database transaction on a background worker while showing
 * progress. The constructor opens a connection and begins the transaction, and Load starts the
 * worker. DoDossiersLoeschen then walks every key, posting status text and progress steps back to
 * the form. RunWorkerCompleted commits when every delete succeeded and otherwise rolls back, so
 * the batch is removed whole or not at all. It then closes the connection and the dialog.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace EVSARA.Forms
{
    public partial class DossierDeleteProgressDlg : Form
    {
        /// <summary>
        /// Throws on an empty key list, before any connection is opened. The progress bar runs from
        /// 1 to the key count, one step per deleted dossier. The connection and transaction stay
        /// open until RunWorkerCompleted ends them.
        /// </summary>
        public DossierDeleteProgressDlg(List<Concevis.Data.Common.CDbKey> keys)
        {
            InitializeComponent();

            // Without a control box the dialog offers no close button. It ends through Cancel,
            // Escape or the worker finishing.
            this.ControlBox = false;
            this.m_keys = keys;
            if (keys.Count == 0)
            {
                throw new System.Exception("Keys are empty");
            }

            // Progressbars initialisieren
            progressBarDossierLoeschen.Minimum = 1;
            progressBarDossierLoeschen.Maximum = keys.Count;
            progressBarDossierLoeschen.Value = 1;
            progressBarDossierLoeschen.Step = 1;

            // Connection und Transaction initialisieren
            m_dbConnection = Program.s_dbObjectFactory.CreateConnection();
            m_dbConnection.Open();
            m_dbTransaction = m_dbConnection.BeginTransaction();
        }

        #region Methodes
        /// <summary>
        /// Runs on the worker thread; each key holds the owner id at value 0 and the dossier id at
        /// value 1. Any stop sets e.Cancel and returns false: a cancel request, an unknown dossier,
        /// a failed statement or an exception. RunWorkerCompleted then rolls back every delete
        /// already made in this transaction. Returns true only after all keys were processed.
        /// </summary>
        private bool DoDossiersLoeschen(DoWorkEventArgs e, DbTransaction dbTransaction)
        {
            try
            {
                int nCurrentDossierIndex = 0;
                int nRowsAffected = 0;
                
                // Dossiers loeschen
                foreach (Concevis.Data.Common.CDbKey key in m_keys)
                {
                    // Checked once per key, so a cancel takes effect before the next dossier
                    // rather than during a statement.
                    if (this.backgroundWorkerDossierLoeschen.CancellationPending)
                    {
                        e.Cancel = true;
                        return false;
                    }

                    // Datensatz löschen
                    int nOwnerId = (int)key.GetDbValue(0).Value;
                    int nDossierId = (int)key.GetDbValue(1).Value; 
                    string sDelete = String.Empty;

                    // Status-Info
                    int nDossiernummer = EVSARA.Services.Repository.BoDossier.GetDossiernummerByDossierId(nOwnerId, nDossierId, Program.s_dbObjectFactory, dbTransaction);
                    // Labels may only be changed on the UI thread, so the status text is posted
                    // there with BeginInvoke; the worker does not wait for it.
                    Action MyDelegate = () => { this.labelDossierStatus.Text = String.Format(Properties.Resources.IDS_DOSSIER_LOESCHEN_DOSSIER_STATUS, nCurrentDossierIndex, nDossiernummer, m_keys.Count); };
                    this.BeginInvoke(MyDelegate);

                    // -1 means no dossier number was found for the key, and the whole batch is
                    // abandoned.
                    if (nDossiernummer == -1)
                    {
                        Concevis.Diagnostics.CTrace.TraceError(Properties.Resources.IDS_EMPTY_RESULTSET);
                        e.Cancel = true;
                        return false;
                    }

                    // Dossier loeschen
                    if (nDossierId == 0)
                    {
                        // nonShowObject
                        sDelete = Services.Repository.SqlStatementsDossier.DeleteShDossier(nOwnerId);
                    }
                    else
                    {
                        // showObject
                        sDelete = Services.Repository.SqlStatementsDossier.DeleteShDossier(nOwnerId, nDossierId);
                    }

                    if (!Concevis.Data.Common.CDbHelper.ExecuteNonQuery(m_dbTransaction, sDelete, ref nRowsAffected))
                    {
                        e.Cancel = true;
                        return false;
                    }

                    // Status-Info
                    this.backgroundWorkerDossierLoeschen.ReportProgress(++nCurrentDossierIndex);
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                Concevis.Diagnostics.CTrace.TraceException(ex.StackTrace, ex.Message, String.Empty);
                return false;
            }

            return true;
        }
        #endregion
        #region Event handlers
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.backgroundWorkerDossierLoeschen.CancelAsync();
        }

        private void DossierDeleteProgressDlg_Load(object sender, EventArgs e)
        {
            backgroundWorkerDossierLoeschen.RunWorkerAsync();
        }

        private void backgroundWorkerDossierLoeschen_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the worker thread's UI culture from the language id so resource strings
            // formatted in DoDossiersLoeschen match it: 2 gives French, any other value German.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(((int)Program.s_SpracheId.Value == 2) ? "fr" : "de");

            e.Result = DoDossiersLoeschen(e, this.m_dbTransaction);
        }

        private void backgroundWorkerDossierLoeschen_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBarDossierLoeschen.PerformStep();
        }

        /// <summary>
        /// e.Result must not be read for a cancelled run, so e.Cancelled is tested first. By the
        /// time this handler runs the worker no longer reports busy, so the Close call below passes
        /// the closing guard.
        /// </summary>
        private void backgroundWorkerDossierLoeschen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                // Benutzerabbruch
                m_dbTransaction.Rollback();
                m_dbConnection.Close();
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                if ((bool)e.Result)
                {
                    m_dbTransaction.Commit();
                    m_dbConnection.Close();
                }
                else
                {
                    m_dbTransaction.Rollback();
                    m_dbConnection.Close();
                }

                this.DialogResult = DialogResult.OK;
            }

            this.Close();
        }

        private void DossierDeleteProgressDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel only asks the worker to stop; the dialog closes when it has rolled back.
            e.Cancel = this.backgroundWorkerDossierLoeschen.IsBusy;
        }
        #endregion
        #region Fields
        /// <summary>
        /// m_keys is read by the worker for every dossier. The connection and transaction are
        /// created in the constructor and finished only in RunWorkerCompleted.
        /// </summary>
        private List<Concevis.Data.Common.CDbKey> m_keys;
        private DbConnection m_dbConnection;
        private DbTransaction m_dbTransaction;
        #endregion
    }
}
