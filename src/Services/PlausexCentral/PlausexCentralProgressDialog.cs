/*
 * The dialog drives one worker run from OnShown, which awaits Run on the UI thread. Progress
 * reports arrive through a Progress<int> made on that thread, so ShowStep runs there too and the
 * list needs no Invoke. Closing during the run becomes a cancellation: FormClosing cancels the
 * token and defers the close, and OnShown closes the form once Run returns. Result stays Canceled
 * unless Run returns another value.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace EVSARA.Services.PlausexCentral
{
    /// <summary>
    /// Runs a PlausexCentralExportAsynchronWorker when shown and lists its steps as they are reached, then its result;
    /// Abbrechen stops the wait (Result Canceled), Schliessen closes.
    /// </summary>
    public class PlausexCentralProgressDialog : Form
    {
        private PlausexCentralExportAsynchronWorker m_worker;
        /// <summary>
        /// Cancelled only from FormClosing; its token is the one passed to Run.
        /// </summary>
        private readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
        private bool m_bRunning;
        private bool m_bCloseWhenDone;

        private ListView listViewSteps;
        private ColumnHeader columnHeaderSchritt;
        private ColumnHeader columnHeaderStatus;
        private ProgressBar progressBar;
        private Label labelResult;
        private Button buttonAbbrechen;

        public PlausexCentralProgressDialog(PlausexCentralExportAsynchronWorker worker)
        {
            m_worker = worker;
            // The default until Run returns, so a dialog closed before the run ends reports
            // Canceled.
            Result = eResult.Canceled;
            InitializeComponent();
            // One row per step from 1 to StepCount with an empty status; row index i stands for
            // step i+1, which ShowStep relies on.
            for (int nStep = 1; nStep <= PlausexCentralExportAsynchronWorker.StepCount; nStep++)
            {
                listViewSteps.Items.Add(new ListViewItem(new[] { m_worker.GetStepLabel(nStep), string.Empty }));
            }
        }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public eResult Result { get; set; }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_bRunning = true;
            // m_bRunning brackets the await so that FormClosing cancels instead of closing; the
            // worker's finally removes the message files before Run returns.
            Result = await m_worker.Run(new Progress<int>(ShowStep), m_cancel.Token);
            m_bRunning = false;
            progressBar.Style = ProgressBarStyle.Blocks;
            // Blocks style replaces the marquee so that Value takes effect: full on success, empty
            // otherwise.
            progressBar.Value = Result == eResult.Erfolgreich ? progressBar.Maximum : 0;
            labelResult.Text = Result == eResult.Erfolgreich ? "Die Antwort ist eingetroffen." : Result == eResult.Canceled ? "Abgebrochen." : "Fehler: " + m_worker.ErrorMessage;
            buttonAbbrechen.Text = "Schliessen";
            if (m_bCloseWhenDone)
            {
                // This second Close goes through, because m_bRunning is now false.
                Close();
            }
        }

        private void ShowStep(int nStep)
        {
            for (int i = 0; i < listViewSteps.Items.Count; i++)
            {
                // For nStep 3, rows 0 and 1 show erledigt, row 2 läuft and rows 3 to 5 stay blank;
                // for nStep 6 (StepCount) every row shows erledigt.
                listViewSteps.Items[i].SubItems[1].Text = i < nStep - 1 || nStep == PlausexCentralExportAsynchronWorker.StepCount ? "erledigt" : i == nStep - 1 ? "läuft" : string.Empty;
            }
        }

        /// <summary>
        /// Abbrechen during the run and Schliessen after it both go through Close, so FormClosing
        /// decides; Escape also clicks it through CancelButton.
        /// </summary>
        private void buttonAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        // while the worker runs, closing stops it first
        private void PlausexCentralProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bRunning)
            {
                m_cancel.Cancel();
                m_bCloseWhenDone = true;
                // The close is refused now and repeated in OnShown after Run returns.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The Marquee style used while the run lasts is set here and replaced in OnShown.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewSteps = new System.Windows.Forms.ListView();
            this.columnHeaderSchritt = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelResult = new System.Windows.Forms.Label();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewSteps
            // 
            this.listViewSteps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeaderSchritt, this.columnHeaderStatus });
            this.listViewSteps.FullRowSelect = true;
            this.listViewSteps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSteps.Location = new System.Drawing.Point(12, 12);
            this.listViewSteps.Name = "listViewSteps";
            this.listViewSteps.Size = new System.Drawing.Size(436, 150);
            this.listViewSteps.View = System.Windows.Forms.View.Details;
            this.columnHeaderSchritt.Text = "Schritt";
            this.columnHeaderSchritt.Width = 340;
            this.columnHeaderStatus.Text = "Status";
            this.columnHeaderStatus.Width = 80;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 172);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(436, 18);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(12, 198);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(436, 34);
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.Location = new System.Drawing.Point(358, 238);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(90, 23);
            this.buttonAbbrechen.Text = "Abbrechen";
            this.buttonAbbrechen.Click += new System.EventHandler(this.buttonAbbrechen_Click);
            // 
            // PlausexCentralProgressDialog
            // 
            this.CancelButton = this.buttonAbbrechen;
            this.ClientSize = new System.Drawing.Size(460, 273);
            this.Controls.Add(this.listViewSteps);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlausexCentralProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlausexCentralProgressDialog_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
