/*
 * Classifies a list of dossier versions on a BackgroundWorker and shows progress per dossier. For
 * each key, the dossier is loaded fully, any dossier already stored under the target version is
 * deleted, and DossierClassifyService classifies the dossier into that version; the first failure
 * stops the run. The constructor checks the key list, sizes the progress bar and opens the shared
 * connection. Load starts the worker, and the completion handler settles the transaction and
 * closes the dialog with Cancel, OK or No.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using Concevis.Data.Common;
using Concevis.Diagnostics;

using EVSARA.Properties;
using EVSARA.Entities.Model;
using EVSARA.Services.Klassieren;
using EVSARA.Services.Infrastructure;
using EVSARA.Services;


namespace EVSARA.Forms
{
    public partial class KlassierenProgressDlg : Form
    {
        /// <summary>
        /// Each key holds the dossier id at position 0 and the version at position 1, and both are
        /// read as Int32.
        /// </summary>
        List<CDbKey> m_keys;
		/// <summary>
		/// Added to the dossier's year to get the target version; for example, year 2015 gives
		/// 132015.
		/// </summary>
		int m_nStichtagVersion = 130000;
		/// <summary>
		/// Passed unchanged to Classify for every dossier.
		/// </summary>
		bool m_bAskForOverwrite = true;
		DbConnection m_dbConnection;
		DbTransaction m_dbTransaction;

        public KlassierenProgressDlg(List<CDbKey> keys, bool bAskForOverwrite = true)
        {
            InitializeComponent();

            ControlBox = false;

            m_keys = keys;
			m_bAskForOverwrite = bAskForOverwrite;

            // An empty list is rejected before the progress bar is set to the range 1 to key
            // count; for example, 3 keys give 1 to 3. m_keys is already assigned when the
            // exception is thrown.
            if (keys.Count == 0)
                throw new Exception("Keys are empty");

            progressBarKlassieren.Minimum = 1;
            progressBarKlassieren.Maximum = keys.Count;
            progressBarKlassieren.Value = 1;
            progressBarKlassieren.Step = 1;

			m_dbConnection = Program.s_dbObjectFactory.CreateConnection();
			m_dbConnection.Open();
		}

        private bool DoKlassieren(System.ComponentModel.DoWorkEventArgs e, DbTransaction dbTransaction)
        {
			String sStatus = Resources.IDS_KLASSIERUNG_DOSSIER_STATUS;

            try
            {
				// One classify service works on the passed transaction for all keys, so every
				// delete and classification in the run shares it.
				DossierClassifyService dossierClassifyService = new DossierClassifyService(Program.s_dbObjectFactory, dbTransaction);

                int nCounter = 0;

                foreach (CDbKey key in m_keys)
                {
					// After a cancel request the loop does not break. The remaining keys are
					// skipped and the method returns true, while e.Cancel sends the completion
					// handler to its cancel branch.
					if (backgroundWorkerKlassieren.CancellationPending) // Abbrechen gedrückt
					{
						e.Cancel = true;
					}
					else
					{

						Int32 nShDossierId = (Int32)key.GetDbValue(0).Value;
	                    Int32 nVersion = (Int32)key.GetDbValue(1).Value;

	                    ShDossierEx shDossier = new ShDossierEx(Program.s_bIsDalrivikVersion);

	                    shDossier.ShDossierId = nShDossierId;
                        shDossier.Version = nVersion;

						// Posted to the UI thread, because the worker thread must not touch the
						// label.
						Action action = () => labelDossierStatus.Text = String.Format(Resources.IDS_KLASSIERUNG_DOSSIER_STATUS, nShDossierId, nVersion);
						BeginInvoke(action);

                        // Dossier komplett laden
                        if (shDossier.LoadAll(Program.s_dbObjectFactory, true))
                        {
							int nNeuVersion = (int)shDossier.Jahr.Value + m_nStichtagVersion;

							// check whether Dossier already exists for the year to classify
							ShDossierEx existingDossier = new ShDossierEx(Program.s_bIsDalrivikVersion);
							existingDossier.ShDossierId = nShDossierId;
							existingDossier.Version = nNeuVersion;
							// A successful load means a dossier already exists under the target
							// version, so it is deleted before classifying. A failed delete aborts
							// the whole run.
							if (existingDossier.LoadAll(Program.s_dbObjectFactory, true))    // delete existing Dossier
							{
								if (! dossierClassifyService.Delete(existingDossier))
								{
									e.Cancel = true;
									return false;
								}
							}
							
							// classify Dossier
							if (! dossierClassifyService.Classify(shDossier, nNeuVersion, m_bAskForOverwrite))
							{
								// Every false return also sets e.Cancel, so failures end in the
								// completion handler's cancel branch just like a user cancel.
								e.Cancel = true;
								return false;
							}

							nCounter++;
							// The counter value is ignored by ProgressChanged, which steps once
							// per classified dossier.
							backgroundWorkerKlassieren.ReportProgress(nCounter);
						}
						else
                        {
                            // A source dossier that cannot be loaded is traced as an empty result
                            // and aborts the run.
                            CTrace.TraceError(Resources.IDS_EMPTY_RESULTSET);
							e.Cancel = true;
							return false;
                        }
					}
                }
            }
            catch (Exception ex)
            {
				e.Cancel = true;
                CTrace.TraceException(ex.StackTrace, ex.Message, String.Empty);
				return false;
            }

			return true;
		}

        private void KlassierenProgressDlg_Load(object sender, EventArgs e)
        {
            backgroundWorkerKlassieren.RunWorkerAsync();
        }

        private void backgroundWorkerKlassieren_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Language id 2 selects French on the worker thread and any other id selects German,
            // which sets the culture for resource lookups there.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(((Int32)Program.s_SpracheId.Value == 2 ? "fr" : "de"));

            e.Result = DoKlassieren(e, m_dbTransaction);
        }

        private void backgroundWorkerKlassieren_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBarKlassieren.PerformStep();
        }

        private void backgroundWorkerKlassieren_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
			// Commit, rollback and the connection close all happen only when a transaction is
			// held. The result is Cancel for cancellations, including failures that set e.Cancel;
			// OK on success; and No for a false result without cancellation.
			if (e.Cancelled)
			{
				if (m_dbTransaction != null)
				{
					m_dbTransaction.Rollback();
					m_dbConnection.Close();
				}
				DialogResult = DialogResult.Cancel;
			}
			else
			{
				bool bResult = (bool)e.Result;

				if (bResult)
				{
					if (m_dbTransaction != null)
					{
						m_dbTransaction.Commit();
						m_dbConnection.Close();
					}
					DialogResult = DialogResult.OK;
				}
				else
				{
					if (m_dbTransaction != null)
					{
						m_dbTransaction.Rollback();
						m_dbConnection.Close();
					}

					DialogResult = DialogResult.No;
				}
			}

			Close();
        }

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// CancelAsync only sets CancellationPending. The completion handler assigns the final
			// DialogResult, and FormClosing holds back this Close while the worker is still
			// running.
			backgroundWorkerKlassieren.CancelAsync();
			DialogResult = DialogResult.Cancel;

			Close();
		}

		private void KlassierenProgressDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel only asks the worker to stop; the dialog closes when the worker has stopped.
			e.Cancel = backgroundWorkerKlassieren.IsBusy;
		}
	}
}
