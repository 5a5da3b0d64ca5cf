/*
 * Window that runs the synchronous test as soon as it is shown, with a moving bar while it waits,
 * then shows the outcome and renames Abbrechen to Schliessen. Result stays Canceled unless the
 * window is still visible when the test ends.
 */
using System;
using System.Windows.Forms;

namespace EVSARA.Services.PlausexCentral
{
    /// <summary>
    /// Runs the test of the synchronous way when shown and says how it went; closed before the answer, the Result is
    /// Canceled.
    /// </summary>
    public class PlausexCentralSynchronTestDialog : Form
    {
        private SedexSettings m_sedexSettings;
        private IPlausexCentralSynchronTest m_synchronTest;

        private Label labelUrl;
        private ProgressBar progressBar;
        private Label labelResult;
        private Button buttonSchliessen;

        public PlausexCentralSynchronTestDialog(SedexSettings sedexSettings, IPlausexCentralSynchronTest synchronTest)
        {
            m_sedexSettings = sedexSettings;
            m_synchronTest = synchronTest;
            Result = eResult.Canceled;
            InitializeComponent();
            // The designer text holds a {0} placeholder, so the URL can only be filled in after
            // InitializeComponent.
            labelUrl.Text = string.Format(labelUrl.Text, m_sedexSettings.Sync.UrlBase);
        }

        public eResult Result { get; set; }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            eResult result = await m_synchronTest.ExecuteTest();
            // A window closed during the test is no longer visible, so its late outcome is
            // dropped.
            if (Visible)
            {
                Result = result;
                progressBar.Style = ProgressBarStyle.Blocks;
                // Full bar on success, empty bar on failure.
                progressBar.Value = result == eResult.Erfolgreich ? progressBar.Maximum : 0;
                labelResult.Text = result == eResult.Erfolgreich ? "Der Webservice-Proxy hat die Testnachricht beantwortet." : "Fehler: " + m_synchronTest.ErrorMessage;
                buttonSchliessen.Text = "Schliessen";
            }
        }

        private void buttonSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.labelUrl = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelResult = new System.Windows.Forms.Label();
            this.buttonSchliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUrl
            // 
            this.labelUrl.Location = new System.Drawing.Point(12, 12);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new System.Drawing.Size(436, 34);
            this.labelUrl.Text = "Testnachricht an {0}";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 50);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(436, 18);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(12, 76);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(436, 34);
            // 
            // buttonSchliessen
            // 
            this.buttonSchliessen.Location = new System.Drawing.Point(358, 116);
            this.buttonSchliessen.Name = "buttonSchliessen";
            this.buttonSchliessen.Size = new System.Drawing.Size(90, 23);
            this.buttonSchliessen.Text = "Abbrechen";
            this.buttonSchliessen.Click += new System.EventHandler(this.buttonSchliessen_Click);
            // 
            // PlausexCentralSynchronTestDialog
            // 
            this.CancelButton = this.buttonSchliessen;
            this.ClientSize = new System.Drawing.Size(460, 151);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonSchliessen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlausexCentralSynchronTestDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test des Webservice-Proxys";
            this.ResumeLayout(false);
        }
    }
}
