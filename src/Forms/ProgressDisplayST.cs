/*
 * Shows a modal progress dialog while a queue of BackgroundWorkers runs one after another. The
 * caller queues workers with addWorker, attaches their work, and then calls startWork, which
 * starts the first worker and blocks in ShowDialog. Each completion disposes and removes the head
 * of the queue and starts the next one. If End was set, it instead disposes the rest and closes
 * the dialog. The bar shows either the share of finished workers or the values the workers report
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Concevis.Diagnostics;
using EVSARA.Properties;

namespace EVSARA.Forms
{
    public partial class ProgressDisplayST : Form
    {
        /// <summary>
        /// Until this is true the form refuses to close; it is set by the last completion, by the
        /// cancel button or through End.
        /// </summary>
        private bool m_bEnd = false;
        private int m_runningThreads = 0;
        private int m_startCount = 0;
        private bool m_bAbbrechenButtonEnabled = false;
        private bool m_bCustomProgressCount = false;

        private List<BackgroundWorker> m_workers = new List<BackgroundWorker>();

        public ProgressDisplayST()
        {
            InitializeComponent();
        }

        public bool End
        {
            get { return m_bEnd; }
            set { m_bEnd = value; }
        }

        /// <summary>
        /// The head of the queue, which is the running worker once work has started; it throws when
        /// the queue is empty, as it is after all workers have finished.
        /// </summary>
        public BackgroundWorker FirstThread
        {
            get { return m_workers[0]; }
        }

        /// <summary>
        /// Returns null while a run is in progress, so workers can only be queued before startWork
        /// or after a run has ended and reset the counter; with bReportsProgress, the worker's
        /// reports drive the bar directly.
        /// </summary>
        public BackgroundWorker addWorker(bool bReportsProgress = false)
        {
            if (m_runningThreads == 0)
            {
                BackgroundWorker bgWorker = new BackgroundWorker();
                if (bReportsProgress)
                {
                    bgWorker.WorkerReportsProgress = true;
                    bgWorker.ProgressChanged += new ProgressChangedEventHandler(progressChanged_CustomCounter);
                }

                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(runWorkerCompleted);

                m_workers.Add(bgWorker);

                return bgWorker;
            }

            return null;
        }

        public bool AbbrechenButtonEnabled
        {
            get { return m_bAbbrechenButtonEnabled; }
            set { m_bAbbrechenButtonEnabled = value; }
        }

        public bool CustomProgressCount
        {
            get { return m_bCustomProgressCount; }
            set { m_bCustomProgressCount = value; }
        }


        public void startWork()
        {
            // When startWork is called on the UI thread, the completion handler raised inside
            // ShowDialog's message loop runs on that same thread, and because lock is reentrant
            // this lock does not block it.
            lock (this)
            {
                if (m_runningThreads == 0 && m_workers.Count > 0)
                {
                    // Both counters take the queue length, so the finished share can be computed
                    // as workers drop out.
                    m_startCount = m_workers.Count;
                    m_runningThreads = m_workers.Count;
                    m_workers[0].RunWorkerAsync();

                    if (m_runningThreads > 0)
                    {
                        if (m_bAbbrechenButtonEnabled)
                        {
                            buttonAbbrechen.Visible = m_bAbbrechenButtonEnabled;
                        }

                        ShowDialog();
                    }
                }
            }
        }

        public bool EndOfThreads()
        {
            lock (this)
            {
                // The running worker stays at index 0 until it completes, so a count of 1 means it
                // is the last one.
                return m_workers.Count <= 1;
            }
        }

        private void runWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (this)
            {
                if (e.Error != null)
                {
                    CTrace.TraceException(e.Error);
                }

                if (progressBar1.Style == ProgressBarStyle.Marquee)
                {
                    progressBar1.Style = ProgressBarStyle.Continuous;
                }

                m_runningThreads--;

                if (!m_bCustomProgressCount)
                {
                    // With 4 workers, after the second one completes: 100.0 / 4 * (4 - 2) = 50.
                    progressBar1.Value = (int)(100.0 / m_startCount * (m_startCount - m_runningThreads));
                }

                // The finished worker is the head, since only index 0 is ever started.
                m_workers[0].Dispose();
                m_workers.RemoveAt(0);

                // Setting End stops the chain after the current worker; this class does not cancel
                // a running worker.
                if (!m_bEnd && m_workers.Count > 0)
                {
                    m_workers[0].RunWorkerAsync();
                }
                else
                {
                    // Workers freigeben
                    m_runningThreads = 0;
                    foreach (BackgroundWorker worker in m_workers)
                    {
                        worker.Dispose();
                    }
                    m_workers.Clear();
                    m_bEnd = true;
                    Close();
                }
            }
        }

        private void progressChanged_CustomCounter(object sender, ProgressChangedEventArgs e)
        {
            if (progressBar1.Style == ProgressBarStyle.Marquee)
            {
                progressBar1.Style = ProgressBarStyle.Continuous;
            }
            // Workers must report values within the bar's range, which the designer leaves at the
            // default of 0 to 100; a value outside it throws.
            progressBar1.Value = e.ProgressPercentage;
        }

        private void ProgressDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_bEnd)
            {
                e.Cancel = true;
            }
        }

        public string InfoText
        {
            get { return labelInfo.Text; }
            set { labelInfo.Text = value; }
        }

        private void buttonAbbrechen_Click(object sender, EventArgs e)
        {
            // #recherche 9766 Vor dem Abbruch eine bestätigung vom User einholen
            if (MessageBox.Show("Soll der aktuelle Prozess abgebrochen werden? Es kann eine Weile dauern, bis das Signal verarbeitet werden kann...", Resources.IDS_APP_NAME, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // This only keeps queued workers from starting; the dialog closes when the current
                // worker completes.
                buttonAbbrechen.Enabled = false;
                m_bEnd = true;
            }
        }
    }
}
