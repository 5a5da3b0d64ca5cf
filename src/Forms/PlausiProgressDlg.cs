/*
 * Runs the plausibility checks for a list of dossier keys on a background worker, all inside one
 * database transaction that the constructor opens and shares with the worker thread. Loading the
 * form starts the worker. For each key it looks up the dossier number and mutation user, shows the
 * dossier in the label, runs the checks and steps the progress bar. When the worker finishes, the
 * transaction is committed only if the run was not cancelled and returned true; otherwise it is
 * rolled back. The cancel button only requests cancellation, and the loop checks for it before
 * each dossier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Plausibilisierung;
using EVSARA.Services.Repository;

namespace EVSARA.Forms
{
    public partial class PlausiProgressDlg : Form
    {
        private List<CDbKey> m_keys;
        private DbConnection m_dbConnection;
        private DbTransaction m_dbTransaction;

        public PlausiProgressDlg(List<CDbKey> keys)
        {
            InitializeComponent();

            ControlBox = false;

            m_keys = keys;

            // The check comes before the connection is opened, so an empty list leaves no open
            // connection behind.
            if (keys.Count == 0)
            {
                throw new Exception("Keys are empty");
            }

            // The bar counts dossiers, not percent: it starts at 1 and each report adds one step,
            // so with 3 keys it reaches its maximum after two checked dossiers and stays clamped
            // there.
            progressBarPlausi.Minimum = 1;
            progressBarPlausi.Maximum = keys.Count;
            progressBarPlausi.Value = 1;
            progressBarPlausi.Step = 1;

            m_dbConnection = Program.s_dbObjectFactory.CreateConnection();
            m_dbConnection.Open();
            m_dbTransaction = m_dbConnection.BeginTransaction();
        }

        /// <summary>
        /// Returns true once every key has been processed; each failure path sets e.Cancel and
        /// returns false, which the completion handler turns into a rollback.
        /// </summary>
        private bool DoPlausibilisieren(DoWorkEventArgs e, DbTransaction dbTransaction)
        {
            try
            {
                PlausiService plausiService = new PlausiService(Program.s_dbObjectFactory, dbTransaction);

                int nCount = 0;

                foreach (CDbKey kDossierId in m_keys)
                {
                    if (backgroundWorkerPlausi.CancellationPending)
                    {
                        e.Cancel = true;
                        return false;
                    }
                    
                    // Part 0 of the key is the dossier id and part 1 its version; a value that is
                    // not a boxed int throws here and ends the run through the catch below.
                    int nDossierNr = (int)kDossierId.GetDbValue(0).Value;
                    int nVersion = (int)kDossierId.GetDbValue(1).Value;

                    int nDossiernummer = BoDossier.GetDossiernummerByDossierId(nDossierNr, nVersion, Program.s_dbObjectFactory, dbTransaction);

                    // -1 means no dossier row was found, and one missing dossier aborts the whole
                    // run.
                    if (nDossiernummer == -1)
                    {
                        CTrace.TraceError(Resources.IDS_EMPTY_RESULTSET);
                        e.Cancel = true;
                        return false;
                    }

                    int? nMutUser = BoDossier.GetMutUser(nDossierNr, nVersion, Program.s_dbObjectFactory);

                    // Controls must be updated on the UI thread; BeginInvoke queues the update
                    // without waiting, and because nDossiernummer is declared inside the loop each
                    // queued delegate shows its own number.
                    BeginInvoke((Action)delegate()
                    {
                        labelDossierStatus.Text = string.Format(Resources.IDS_PLAUSIBLISIERUNG_DOSSIER_STATUS, nDossiernummer);
                    });

                    // Dossiers without a mutation user are skipped without checks and without
                    // advancing the bar.
                    if (nMutUser.HasValue)
                    {
                        if (!plausiService.ExecutePlausis(nMutUser.Value, nDossierNr, nVersion))
                        {
                            e.Cancel = true;
                            return false;
                        }

                        nCount++;

                        // The count is passed as the percentage argument, but the handler ignores
                        // it and just steps the bar.
                        backgroundWorkerPlausi.ReportProgress(nCount);
                    }
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
                return false;
            }

            return true;
        }

        private void backgroundWorkerPlausi_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the worker thread's UI culture to French or German from the program's language,
            // so resource strings read on this thread come in that language.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(Program.s_SpracheId == eSpracheId.Francais ? "fr" : "de");
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            e.Result = DoPlausibilisieren(e, m_dbTransaction);
        }

        private void backgroundWorkerPlausi_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarPlausi.PerformStep();
        }

        private void backgroundWorkerPlausi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Must be tested before e.Result, because BackgroundWorker throws when Result is read
            // after a cancelled run.
            if (e.Cancelled)
            {
                m_dbTransaction.Rollback();
                m_dbConnection.Close();
                DialogResult = DialogResult.Cancel;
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
                // OK is returned whenever the run was not cancelled, whether it committed or
                // rolled back.
                DialogResult = DialogResult.OK;
            }

            Close();
        }

        private void PlausiProgressDlg_Load(object sender, EventArgs e)
        {
            backgroundWorkerPlausi.RunWorkerAsync();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            backgroundWorkerPlausi.CancelAsync();
        }

        private void PlausiProgressDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel only asks the worker to stop; the dialog closes when it has rolled back.
            e.Cancel = backgroundWorkerPlausi.IsBusy;
        }
    }
}
