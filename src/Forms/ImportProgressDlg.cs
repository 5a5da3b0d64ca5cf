using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using EVSARA.Properties;
using EVSARA.Services.Impex;
using EVSARA.Services.Impex.Transformation;
using EVSARA.Services.Infrastructure;

namespace EVSARA.Forms
{
    /// <summary>
    /// Imports the backup file last chosen in DossierImportDlg (registry user\BkUpFilePath) through ImportService, table
    /// by table in a worker, in one transaction that is committed only if every table was imported. Closes by itself:
    /// OK when the run ended (ImportStatus tells how), Cancel when the user cancelled it (rolled back).
    /// </summary>
    public partial class ImportProgressDlg : Form
    {
        public ImportProgressDlg()
        {
            InitializeComponent();

            ImportFileName = EVSARARegistryService.GetValue(Program.s_sUserConfigKeyName + @"\user", "BkUpFilePath");
            ImportStatus = ImportStatus.ABORTED_BY_ERROR;
            Text = Resources.IDS_IMPORT_STATUS;
        }

        public string ImportFileName { get; set; }

        public ImportStatus ImportStatus { get; set; }

        public string ImportVersion { get; set; }

        public string MinImportVersion { get; set; }

        public string ImportType { get; set; }

        public int DossierImportCount { get; set; }

        private void ImportProgressDlg_Load(object sender, EventArgs e)
        {
            backgroundWorkerImport.RunWorkerAsync();
        }

        private void backgroundWorkerImport_DoWork(object sender, DoWorkEventArgs e)
        {
            ImportService importService = new ImportService(Program.s_dbObjectFactory, Program.s_sUserConfigKeyName);
            XmlNodeList aktionList;
            bool bOk = importService.Init(out aktionList, ImportFileName);
            for (int i = 0; bOk && i < aktionList.Count; i++)
            {
                e.Cancel = backgroundWorkerImport.CancellationPending;
                string sTableName = aktionList[i].Attributes.GetNamedItem("tablename").InnerText;
                backgroundWorkerImport.ReportProgress(100 * i / aktionList.Count, sTableName);
                bOk = !e.Cancel && importService.ImportFile(sTableName, aktionList[i].Attributes.GetNamedItem("xmlfile").InnerText, aktionList[i].Attributes.GetNamedItem("xslfile").InnerText);
            }
            if (bOk)
            {
                importService.Commit();
            }
            else
            {
                importService.Rollback();
            }
            // the tables' files that Init unpacked beside the backup file
            for (int i = 0; aktionList != null && i < aktionList.Count; i++)
            {
                File.Delete(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(ImportFileName)), aktionList[i].Attributes.GetNamedItem("xmlfile").InnerText));
            }

            ImportStatus = importService.ImportStatus;
            ImportVersion = importService.ImportVersion;
            MinImportVersion = importService.MinImportVersion;
            ImportType = importService.ImportType;
            DossierImportCount = bOk ? importService.DossierImportCount : 0;
        }

        private void backgroundWorkerImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarImport.Value = e.ProgressPercentage;
            labelStatus.Text = Resources.IDS_IMPORT_STATUS + ": " + e.UserState;
        }

        private void backgroundWorkerImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Concevis.Diagnostics.CTrace.TraceException(e.Error.StackTrace, e.Error.Message, ImportFileName);
            }
            DialogResult = e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            backgroundWorkerImport.CancelAsync();
            buttonCancel.Enabled = false;
        }
    }
}
