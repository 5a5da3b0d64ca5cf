/*
 * Transfers all dossiers of a chosen past year inside one database transaction on a
 * BackgroundWorker. buttonStart_Click checks the year and starts the worker. The DoWork handler
 * opens a connection and transaction and keeps them in fields. DoUebernahme loads the dossiers,
 * passes each to DossierTransferService.Transfer and posts cursor, label and progress updates to
 * the UI thread. RunWorkerCompleted commits only when the run was neither cancelled nor failed,
 * otherwise rolls back, then closes the connection and restores the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Services;
using EVSARA.Services.Klassieren;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;

namespace EVSARA.Forms
{
  /// <summary>
  /// Dialog zum Herstellen von sh_klientel-Leistungen aus sh_dossiers.
  /// </summary>
  public partial class DossierUebernahmeDlg : Form
  {
    /// <summary>
    /// Defaults to the current year, which buttonStart_Click rejects, so the user has to enter an
    /// earlier year.
    /// </summary>
    private CDbValueInt32 m_dbJahr = new CDbValueInt32(string.Empty, DateTime.Today.Year);    // Jahr, in dem sh_klientel erzeugt wird
    /// <summary>
    /// Set in the DoWork handler and used in RunWorkerCompleted, which commits or rolls back and
    /// closes the connection.
    /// </summary>
    private DbConnection m_dbConnection;  // DbConnection für Transfer Prozess
    private DbTransaction m_dbTransaction;  // DbTransaction für Transfer Prozess
    /// <summary>
    /// Set to the full list size before any transfer runs; it is shown only after a commit.
    /// </summary>
    private int m_nAnzDossiersUebernommen;  // Anzahl erfolgreich importierter Dossiers

    public DossierUebernahmeDlg()
    {
      InitializeComponent();

      InitProgressBar();

      textBoxExportjahr.DbValue = m_dbJahr;
    }

    /// <summary>
    /// Initialisiert die Progressbar.
    /// </summary>
    private void InitProgressBar()
    {
      // Each ReportProgress adds one step from 1, and PerformStep stops at Maximum, which
      // DoUebernahme sets to the dossier count: with 3 dossiers the value goes 1, 2, 3, 3.
      progressBar1.Minimum = 1;
      progressBar1.Value = 1;
      progressBar1.Step = 1;
    }

    /// <summary>
    /// Übernimmt die Dossiers des Exportjahres innerhalb der übergebenen Transaktion.
    /// </summary>
    /// <param name="e">DoWorkEventArgs des BackgroundWorkers</param>
    /// <param name="dbTransaction">Transaktion für den Transfer</param>
    private bool DoUebernahme(DoWorkEventArgs e, DbTransaction dbTransaction)
    {
      m_nAnzDossiersUebernommen = 0;

      // Returned when the loop ends without a failed transfer; a cancel also reaches it, but
      // e.Cancel makes the completion handler roll back.
      const bool isSuccess = true;
      try
      {
        // This method runs on the worker thread, so each control change is posted with
        // BeginInvoke.
        System.Action startCursor = () => { this.Cursor = Cursors.WaitCursor; };
        BeginInvoke(startCursor);

        System.Action actWorkStart = () =>
        {
          System.Action actEnableStart = () => { buttonWorkStart.Enabled = true; };
          BeginInvoke(actEnableStart);
        };
        DossierTransferService oTransferService = new DossierTransferService(Program.s_dbObjectFactory, dbTransaction);

        int nCurrentDossierIndex = 0;
        // The year comes from the value holder that UpdateData filled in buttonStart_Click before
        // the worker started.
        List<ShDossierEx> dossier_list =
          BoDossier.GetDossiersForTransfer((int)Program.s_dbConnectedBenutzerNr.Value, (int)this.textBoxExportjahr.DbValue.Value, Program.s_bIsDalrivikVersion, Program.s_dbObjectFactory);

        System.Action actCursorBack = () => { this.Cursor = Cursors.Default; };
        this.BeginInvoke(actCursorBack);

        // With no dossiers the loop is skipped, the result stays true and the empty transaction is
        // committed.
        if (dossier_list.Count == 0)
        {
          System.Action actLabelInfo = () => { this.labelInfo.Text = EVSARA.Properties.Resources.IDS_DOSSIER_NO_DOSSIERS_FOUND; };
          BeginInvoke(actLabelInfo);
        }
        else
        {
          System.Action actProgress = () =>
          {
            progressBar1.Maximum = dossier_list.Count;
          };
          m_nAnzDossiersUebernommen = dossier_list.Count;
          this.BeginInvoke(actProgress);
        }

        foreach (var currentDossier in dossier_list)
        {
          // A cancel request skips each remaining dossier through continue, so nothing further is
          // transferred.
          if (backgroundWorkerUebernahme.CancellationPending)
          {
            e.Cancel = true;
            actWorkStart();
            continue;
          }

          bool bTransferSuccessful = oTransferService.Transfer(currentDossier, (int)this.textBoxExportjahr.DbValue.Value, this.rbJa.Checked, dbTransaction);

          // One failed transfer stops the run, and e.Cancel leads to a rollback of all dossiers
          // already transferred.
          if (!bTransferSuccessful)
          {
            e.Cancel = true;
            return false;
          }

          nCurrentDossierIndex++;

          // Im UI laufenden Import melden
          System.Action actProgressCount = () =>
          {
            labelProgress.Text = string.Format(EVSARA.Properties.Resources.IDS_DOSSIER_OPERATION_PROGRESS, nCurrentDossierIndex, dossier_list.Count);
          };
          BeginInvoke(actProgressCount);

          // devise, eine Einheit geschafft.
          backgroundWorkerUebernahme.ReportProgress(nCurrentDossierIndex);
        }
      }
      catch (Exception oException)
      {
        // An exception is traced and likewise ends in a rollback.
        e.Cancel = true;
        CTrace.TraceException(oException.StackTrace, oException.Message, string.Empty);
        return false;
      }
      finally
      {
        // Mauszeiger wieder zurvck...
        System.Action stopCursor = () => { this.Cursor = Cursors.Default; };
        BeginInvoke(stopCursor);
      }
      return isSuccess;
    }

    // Eigentliche Arbeiter-Methode: siehe InitializeComponent fuer Zuordnung
    private void backgroundWorkerUebernahme_DoWork(object sender, DoWorkEventArgs e)
    {
      // Language id 2 selects French for this worker thread, any other id German.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(((int)Program.s_SpracheId.Value == 2) ? "fr" : "de");

      // Cleared first so that if Open or BeginTransaction throws, the run ends with e.Error and a
      // null transaction, which that branch of RunWorkerCompleted checks for.
      m_dbTransaction = null;
      m_dbConnection = Program.s_dbObjectFactory.CreateConnection();
      m_dbConnection.Open();
      m_dbTransaction = m_dbConnection.BeginTransaction();

      e.Result = DoUebernahme(e, m_dbTransaction);
    }

    // wird aufgerufen, wenn die Hintergrundanwendung "devise", eine Einheit geschafft zu haben (ReportProgress)
    // "Delegate" die Aktion an PerformStep auf der Progressbar
    private void backgroundWorkerUebernahme_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      progressBar1.PerformStep();
    }

    // wird aufgerufen, wenn die Uebernahme fertig ist
    // hier die Transaktion abschliessen und das Ergebnis anzeigen
    private void backgroundWorkerUebernahme_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Cancelled is tested first because reading e.Result after a cancelled run throws.
      if (e.Cancelled)
      {
        m_dbTransaction.Rollback();
        m_dbConnection.Close();
      }
      else if (e.Error != null)
      {
        if (m_dbTransaction != null)
          m_dbTransaction.Rollback();
        if (m_dbConnection != null)
          m_dbConnection.Close();
      }
      else if (!(bool)e.Result)
      {
        m_dbTransaction.Rollback();
        m_dbConnection.Close();
      }
      else
      {
        m_dbTransaction.Commit();
        m_dbConnection.Close();

        if (m_nAnzDossiersUebernommen > 0)
        {
          this.labelInfo.Text = string.Format(Properties.Resources.IDS_DOSSIER_UEBERNAHME_CONFIRMED, m_nAnzDossiersUebernommen);
        }
        else
        {
       
          this.labelInfo.Text = EVSARA.Properties.Resources.IDS_DOSSIER_NO_DOSSIERS_FOUND;
        }
      }

      buttonClose.Enabled = true;
      buttonWorkStart.Enabled = true;
      buttonWorkCancel.Enabled = false;
    }

    #region Event handling
    #region Work Abbrechen
    private void buttonWorkCancel_Click(object sender, EventArgs e)
    {
      // CancelAsync only sets CancellationPending, which the loop checks before each dossier; the
      // buttons are restored in RunWorkerCompleted.
      backgroundWorkerUebernahme.CancelAsync();
      buttonClose.Enabled = false;
      buttonWorkCancel.Enabled = false;

      InitProgressBar();
    }
    #endregion
    #region Starten
    #region Button Start
    private void buttonStart_Click(object sender, EventArgs e)
    {
      if (!this.textBoxExportjahr.ValidateControl() || !this.textBoxExportjahr.UpdateData())
        return;

      // Accepts 2000 up to last year: in 2024, 2023 passes while 2024 and 1999 are rejected.
      if ((int)this.textBoxExportjahr.DbValue.Value >= DateTime.Today.Year || (int)this.textBoxExportjahr.DbValue.Value < 2000)
      {
        this.textBoxExportjahr.ErrorState = true;
        this.labelInfo.Text = EVSARA.Properties.Resources.IDS_DOSSIER_UEBERNAHME_INVALID_EXPORTJAHR;
        return;
      }

      labelInfo.Text = string.Empty;
      // Close and Start stay disabled while the worker runs, so a second RunWorkerAsync cannot be
      // started; RunWorkerCompleted enables them again.
      buttonClose.Enabled = false;
      buttonWorkStart.Enabled = false;
      buttonWorkCancel.Enabled = true;

      backgroundWorkerUebernahme.RunWorkerAsync();
    }
    #endregion
    #endregion
    #endregion
  }
}
