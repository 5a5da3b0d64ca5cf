/*
 * Runs a GERICHTS_XML export on a BackgroundWorker inside one database transaction and shows its
 * progress. The constructor opens a connection, starts the transaction and lets ExportService.Init
 * supply the node list that drives the loop; if Init fails, it rolls back and closes at once. Load
 * starts the worker, which writes one file per node, adds it to the zip and deletes it. The
 * completion handler commits and finishes the export on success, rolls back otherwise, and sets
 * DialogResult to OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Globalization;
using System.Threading;

using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows;

using EVSARA.Properties;
using EVSARA.Services.Impex;
using EVSARA.Services.Impex.Transformation;
using EVSARA.Services.Infrastructure;

namespace EVSARA.Forms
{
    public partial class ExportProgressDlg : Form
    {
		XmlNodeList m_domNodeList;
		DbConnection m_dbConnection;
		DbTransaction m_dbTransaction;
		ExportService m_exportService;
		int m_nExportjahr;
		int m_nInstitutionId;

		/// <summary>
		/// These properties forward to the export service, so they can be used only after the
		/// constructor has created it.
		/// </summary>
		public string ExportPath
		{
			get { return m_exportService.ExportPath; }
		}

		public string GeneratedExportFileName
		{
			get { return m_exportService.GeneratedExportFileName; }
		}

		public List<Extension> Extensions
		{
			get { return m_exportService.Extensions; }
		}

		public ExportProgressDlg(int nExportjahr, int nInstitutionId)
        {
            InitializeComponent();

            ControlBox = false;

			m_dbConnection = Program.s_dbObjectFactory.CreateConnection();
			m_dbConnection.Open();

			m_dbTransaction = m_dbConnection.BeginTransaction();

			m_nExportjahr = nExportjahr;
			m_nInstitutionId = nInstitutionId;

			// erzeuge Instanz für Export
			m_exportService = new ExportService(Program.s_dbObjectFactory, m_dbTransaction,
				Program.s_sUserConfigKeyName, eExportTyp.GERICHTS_XML, nExportjahr, m_nInstitutionId, Program.s_sFFSVersion, (Int32)Program.s_SpracheId.Value);

			// Init fills m_domNodeList, whose count becomes the progress bar maximum at one step
			// per node; for example, 5 nodes give the range 1 to 5.
			if (m_exportService.Init(out m_domNodeList, null))
			{
				progressBarExport.Minimum = 1;
				progressBarExport.Maximum = m_domNodeList.Count;
				progressBarExport.Value = 1;
				progressBarExport.Step = 1;
			}
			else
			{
				// On a failed Init, the transaction is rolled back and the connection closed right
				// here in the constructor, with DialogResult set to Cancel.
				backgroundWorkerExport.CancelAsync();
				DialogResult = DialogResult.Cancel;

				m_dbTransaction.Rollback();
				m_dbConnection.Close();

				Close();
			}
        }

		private bool DoExport(System.ComponentModel.DoWorkEventArgs e, DbTransaction dbTransaction)
		{
		 	String sStatus = Resources.IDS_EXPORT_STATUS;
			 
			int nCounter = 0;

			try
			{

				foreach (XmlNode xmlNode in m_domNodeList)
				{
					// After a cancel request the loop does not break. The remaining nodes are
					// skipped one by one and the method returns true, but e.Cancel sends the
					// completion handler to its rollback branch.
					if (backgroundWorkerExport.CancellationPending) // Abbrechen gedrückt
					{
						e.Cancel = true;
					}
					else
					{
						// lese XML Parameter aus
						String sXMLFile = m_exportService.ExportPath + xmlNode.Attributes.GetNamedItem("xmlfile").InnerText;
						// File names from the xmlfile and xslfile attributes are appended to
						// ExportPath and SpecificationPath by plain concatenation, so those paths
						// must already end with a separator.
						String sXSLFile = m_exportService.SpecificationPath + xmlNode.Attributes.GetNamedItem("xslfile").InnerText;
						String sSQL = xmlNode.Attributes.GetNamedItem("sql").InnerText;

						// The worker thread must not touch controls, so the label update is posted
						// to the UI thread.
						Action action = () => labelDossierStatus.Text = String.Format(Resources.IDS_EXPORT_STATUS, sXMLFile);
						BeginInvoke(action);

						// A failed export also sets e.Cancel, so it ends in the same rollback
						// branch as a user cancel.
						if (!m_exportService.Export(sXMLFile, sXSLFile, sSQL))
						{
							e.Cancel = true;
							return false;
						}

						m_exportService.AddToZip(sXMLFile);

						// Each XML file is deleted once it has been added to the zip.
						File.Delete(sXMLFile);

						// nCounter stays 0. The ProgressChanged handler ignores the value and
						// advances one step per report.
						backgroundWorkerExport.ReportProgress(nCounter);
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

		private void DoFinish()
		{
			try
			{
				m_exportService.DoFinish();
			}
			catch (Exception ex)
			{
				CTrace.TraceException(ex.StackTrace, ex.Message, String.Empty);
			}
		}

		/// <summary>
		/// Writes schema validation messages to the console, prefixed with WARNING or ERROR by
		/// severity.
		/// </summary>
		private void ValidationCallback(object sender, ValidationEventArgs args)
		{
			if (args.Severity == XmlSeverityType.Warning)
				Console.Write("WARNING: ");
			else if (args.Severity == XmlSeverityType.Error)
				Console.Write("ERROR: ");

			Console.WriteLine(args.Message);
		}

		private void backgroundWorkerExport_DoWork(object sender, DoWorkEventArgs e)
		{
			// Language id 2 selects French on the worker thread and any other id selects German,
			// so the resource strings read there follow the UI language.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(((Int32)Program.s_SpracheId.Value == 2 ? "fr" : "de"));

			e.Result = DoExport(e, m_dbTransaction);
		}

		private void backgroundWorkerExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBarExport.PerformStep();
		}

		private void backgroundWorkerExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				m_dbTransaction.Rollback();
				m_dbConnection.Close();
			}
			else
			{
				// e.Result is read only when the run was not cancelled, because
				// RunWorkerCompletedEventArgs throws on Result for a cancelled run. The
				// short-circuit in the DialogResult line below relies on the same order.
				bool bResult = (bool)e.Result;

				if (bResult)
				{
					m_dbTransaction.Commit();
					m_dbConnection.Close();

					// DoFinish runs only after the commit, and its exceptions are only traced, so
					// the dialog still returns OK.
					DoFinish();
				}
				else
				{
					m_dbTransaction.Rollback();
					m_dbConnection.Close();
				}
				
			}

			DialogResult = (!e.Cancelled && (bool)e.Result) ? DialogResult.OK : DialogResult.Cancel;

			Close();
		}

		private void ExportProgressDlg_Load(object sender, EventArgs e)
		{
			backgroundWorkerExport.RunWorkerAsync();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// The Cancel result set here is overwritten by the completion handler, which always
			// assigns DialogResult itself.
			backgroundWorkerExport.CancelAsync();
			DialogResult = DialogResult.Cancel;

			Close();
		}

		private void ExportProgressDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel only asks the worker to stop; the dialog closes when it has rolled back.
			e.Cancel = backgroundWorkerExport.IsBusy;
		}
	}
}
