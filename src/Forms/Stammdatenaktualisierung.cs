/*
 * Updates the master data through a web service while showing progress. The constructor checks the
 * proxy settings and, if they allow it, builds the worker, the service that receives it, a
 * one-second wait timer and a five-second auto-close timer. OnLoad starts the synchronisation
 * unless the data is up to date. On success, the worker's completion records the update time and
 * closes the form after five seconds; on an error, it goes to StartTimer, which either schedules a
 * retry or gives up. Every close, whether from the button, the timers or the code, passes through
 * CanClose, which cancels a busy worker or tells the user the update can't be stopped.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using Concevis.Diagnostics;
using EVSARA.Properties;
using EVSARA.Services.Infrastructure.Helpers;
using EVSARA.Services.Stammdaten;
using EVSARA.Services.Stammdaten.WebService;
using EVSARA.UIHelpers;

namespace EVSARA.Forms
{
    public partial class Stammdatenaktualisierung : Form
    {
        #region Properties

        /// <summary>
        /// Queries the service on every read and stores its message in m_sError; without a service,
        /// as happens when the proxy check failed, it reports Error.
        /// </summary>
        public eStammdatenSyncServiceCanUpdateResult CanSynchronize
        {
            get
            {
                if (!(m_wsSyncService is null))
                {
                    return m_wsSyncService.CanSynchronizeStammdaten(out m_sError);
                }
                else
                {
                    return eStammdatenSyncServiceCanUpdateResult.Error;
                }
            }
            private set { }
        }

        public string Error
        {
            get
            {
                return m_sError;
            }
            private set { }
        }

        #endregion Properties

        #region Fields

        private IStammdatenSyncService m_wsSyncService;
        private BackgroundWorker m_backgroundWorker;
        private bool m_bCanCancelUpdate;
        private int m_nUpdateTryCount;
        /// <summary>
        /// Wait in seconds per attempt, indexed by m_nUpdateTryCount; with the single entry 0, the
        /// first failure already exhausts the table, so StartTimer gives up without a retry.
        /// </summary>
        private int[] m_nWaitTimeSeconds = new int[1] { 0 };
        private DateTime dt_timerStart;
        private bool m_bJobDone;
        private Timer m_WaitTimer = new Timer();
        private Timer m_CloseTimer = new Timer();
        private string m_sError = string.Empty;

        #endregion Fields

        public Stammdatenaktualisierung()
        {
            InitializeComponent();

            IWebProxy oProxy = default;
            string sStatusText = default;
            // When the proxy check says not to proceed, no worker, service or timer handlers are
            // created, and only the status text is shown.
            bool bShouldProceed = ProxyHelper.GetProxySettings(ref oProxy, ref sStatusText);
            if (bShouldProceed)
            {
                m_backgroundWorker = new BackgroundWorker();
                m_backgroundWorker.WorkerReportsProgress = true;
                m_backgroundWorker.WorkerSupportsCancellation = true;
                m_backgroundWorker.ProgressChanged += M_backgroundWorker_ProgressChanged;
                m_backgroundWorker.RunWorkerCompleted += M_backgroundWorker_RunWorkerCompleted;

                // The service gets the worker, so its progress and completion events arrive in the
                // handlers wired above.
                m_wsSyncService = new StammdatenSyncServiceWebService(Program.s_dbObjectFactory, Program.s_dbConnectedBenutzerNr, oProxy, m_backgroundWorker, RegistryHelper.GetStammdatenWebserviceUrl());
                m_bCanCancelUpdate = m_wsSyncService.CanCancelSynchronization();

                m_WaitTimer.Tick += new EventHandler(M_WaitTimer_Tick);
                m_WaitTimer.Interval = 1000;

                m_CloseTimer.Interval = 5000;
                m_CloseTimer.Tick += new EventHandler(M_CloseTimer_Tick);
            }
            else
            {
                MessageBox.Show(sStatusText, Resources.IDS_APP_NAME);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // An UpToDate result short-circuits, so no synchronisation starts. If starting fails,
            // the error is traced and m_bCanCancelUpdate is set so that CanClose lets the Close
            // through without its message box.
            if (!(m_wsSyncService.CanSynchronizeStammdaten(out m_sError) == eStammdatenSyncServiceCanUpdateResult.UpToDate)
                && !m_wsSyncService.SynchronizeStammdaten(out m_sError))
            {
                CTrace.TraceError(m_sError);
                m_bCanCancelUpdate = true;
                Close();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (CanClose())
            {
                base.OnClosing(e);
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void M_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Errors go to the retry path; a cancelled run needs nothing more, since the close
            // that cancelled it was already allowed.
            if (!(e.Error is null))
            {
                CTrace.TraceException(e.Error, this);
                StartTimer();
            }
            else if (!e.Cancelled)
            {
                buttonCancel.Text = Resources.IDS_CLOSE;
                RegistryHelper.UpdateStammdatenLastUpdate(System.DateTime.Now);
                // Once this is set, CanClose allows any close, including the one from the
                // five-second timer.
                m_bJobDone = true;
                m_CloseTimer.Start();
            }
        }

        private void M_backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            // UserState must be non-null, because ToString is called on it.
            label.Text = e.UserState.ToString();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // CanClose runs here and again in OnClosing through Close; the second call may call
            // CancelAsync again on a worker that is still busy.
            if (CanClose())
            {
                Close();
            }
        }

        private void M_WaitTimer_Tick(object sender, EventArgs e)
        {
            // Whole seconds since StartTimer; with a 30-second wait and 12 seconds elapsed, the
            // label shows 18.
            int nElapsed = (int)DateTime.Now.Subtract(dt_timerStart).TotalSeconds;

            if (nElapsed < m_nWaitTimeSeconds[m_nUpdateTryCount])
            {
                label.Text = string.Format(Resources.IDS_STAMMDATEN_UPDATE_WAIT_MESSAGE_FMT, m_nWaitTimeSeconds[m_nUpdateTryCount] - nElapsed);
                return;
            }

            m_WaitTimer.Stop();
            progressBar.Style = ProgressBarStyle.Blocks;
            // Starts the synchronisation again after the wait; a new error comes back through the
            // completion handler to StartTimer.
            m_wsSyncService.SynchronizeStammdaten(out m_sError);
        }

        private void M_CloseTimer_Tick(object sender, EventArgs e)
        {
            m_CloseTimer.Stop();
            Close();
        }

        private void StartTimer()
        {
            m_WaitTimer.Stop();
            // Attempt n waits m_nWaitTimeSeconds[n]; once n reaches the length of the table, the
            // update is abandoned and closing is allowed.
            m_nUpdateTryCount++;
            if (m_nUpdateTryCount < m_nWaitTimeSeconds.Length)
            {
                progressBar.Style = ProgressBarStyle.Marquee;
                label.Text = string.Format(Resources.IDS_STAMMDATEN_UPDATE_WAIT_MESSAGE_FMT, m_nWaitTimeSeconds[m_nUpdateTryCount]);
                dt_timerStart = DateTime.Now;
                m_WaitTimer.Start();
            }
            else
            {
                label.Text = Resources.IDS_UPDATE_CANCEL;
                buttonCancel.Text = Resources.IDS_CLOSE;
                m_bCanCancelUpdate = true;
                Close();
            }
        }

        private bool CanClose()
        {
            bool bCanClose = false;
            // A finished update can always close, without cancelling or asking.
            if (m_bJobDone)
            {
                return true;
            }
            // Closing is allowed when cancelling is permitted, or after at least two attempts with
            // the worker idle; otherwise the user is told the update can't be cancelled and the
            // form stays open.
            if (m_bCanCancelUpdate || (m_nUpdateTryCount >= 2 && !m_backgroundWorker.IsBusy))
            {
                // Cancel requested
                if (!(m_backgroundWorker is null) && m_backgroundWorker.IsBusy)
                {
                    m_backgroundWorker.CancelAsync();
                    label.Text = Resources.IDS_UPDATE_CANCEL;
                }
                else
                {
                    // Nothing is running, so only a pending retry wait is stopped.
                    m_WaitTimer.Stop();
                }
                bCanClose = true;
            }
            else
            {
                MessageBox.Show(Resources.IDS_STAMMDATEN_UPDATE_CANOT_CANCEL, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return bCanClose;
        }
    }
}
