/*
 * Lists test cases from the testfall table, limited to active rows whose numbers are active in the
 * given TestSettings. From this list users can run all or selected tests, open the log folder, or
 * export plausibility data to Excel. The constructor builds the default filter from the settings,
 * and OnInitialize sets up the columns and loads the rows. Each test run queues one background
 * worker per test on a ProgressDisplayST. Each worker runs its test through TestFactory and stores
 * the result with TestSqlHelper, and the list is then refreshed. New and delete are disabled, and
 * edit means running the selected test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Concevis.Diagnostics;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services.Administration;
using EVSARA.Tests;
using EVSARA.Tests.Utils;
using Testfaelle = EVSARA.Tests.Testfaelle;

namespace EVSARA.WorkPanels
{
    public class UCWorkPanelTests : UCWorkPanelListView
	{

		/// <summary>
		/// Sub-item index whose text both run methods parse as the number matched against
		/// TestfallSetting.Nummer; it is the first column of m_ColumnDescriptors.
		/// </summary>
		const int TEST_NUMBER_INDEX = 0;

		/// <summary>
		/// Supplies the active test numbers for the filter and the TestfallSetting that each worker
		/// passes to TestFactory.PerformTest.
		/// </summary>
		private TestSettings m_TestSettings;

		private IContainer components;

		/// <summary>
		/// Column order fixes the sub-item indexes used elsewhere: index 1 is the name shown in the
		/// title. The status column maps the stored codes -1, 0 and 1 to the names Fehler, OK and
		/// Warnung; any other value, including NULL, shows as NoResult.
		/// </summary>
		protected CColumnDescriptorEx[] m_ColumnDescriptors = new CColumnDescriptorEx[] {
			new CColumnDescriptorEx(Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "testfall.testfall_id", true),
			new CColumnDescriptorEx(Resources.IDS_NUMMER, typeof(string), HorizontalAlignment.Left, false, "testfall.nummer", false),
			new CColumnDescriptorEx(Resources.IDS_NAME, typeof(string), HorizontalAlignment.Left, false, "testfall.name", false),
			new CColumnDescriptorEx(Resources.IDS_LETZTER_LAUF, typeof(DateTime), HorizontalAlignment.Left, false, "testfall.letzter_lauf", false, "{0: dd.MM.yyyy HH:mm:ss}"),
			new CColumnDescriptorEx(Resources.IDS_LETZTER_STATUS, typeof(int), HorizontalAlignment.Left, false,
			string.Format("(CASE testfall.letzter_status "
			+ "WHEN {0} THEN '{1}' "
			+ "WHEN {2} THEN '{3}' "
			+ "WHEN {4} THEN '{5}' "
			+ "ELSE '{6}' "
			+ "END)",
			-1, Testfaelle.EnumTestResult.Fehler,
			0, Testfaelle.EnumTestResult.OK,
			1, Testfaelle.EnumTestResult.Warnung,
			Testfaelle.EnumTestResult.NoResult),
			false)
		};

		private bool m_bExportInProgress;

		public UCWorkPanelTests(TestSettings testSettings)
		{
			InitializeComponent();

			m_TestSettings = testSettings;

			TopicName = Resources.IDS_TOPIC_NAME_TESTS;
			UserConfigKeyName = Program.s_sUserConfigKeyName;
			TopicTable = "testfall";
			TopicKeys = "testfall.testfall_id";

			// The "NULL" fallback covers null settings and no active entries; "IN (NULL)" is never
			// true in SQL, so the list then stays empty rather than showing every active test.
			string tmpTestNummern = "NULL";
			if (m_TestSettings != null && m_TestSettings.TestfallSettings != null)
			{
				List<int> tmpNummern = m_TestSettings.TestfallSettings.Where(s => s.Aktiv).Select(s => s.Nummer).ToList();
				if (tmpNummern.Count > 0)
				{
					// Example: active settings with Nummer 3 and 7 give "3,7", so the clause
					// becomes "testfall.b_aktiv = 1 AND testfall.nummer IN (3,7)".
					tmpTestNummern = string.Join(",", tmpNummern);
				}
			}

			m_sDefaultTables = "testfall";
			m_sDefaultWhereClause = string.Format("testfall.b_aktiv = 1 AND testfall.nummer IN ({0})", tmpTestNummern);

			// The filter starts equal to the default, so the first refresh shows exactly the test
			// cases allowed by the settings.
			m_sFilterTables = m_sDefaultTables;
			m_sFilterWhereClause = m_sDefaultWhereClause;
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// Columns are built before OnRefreshButton loads rows, so the sub-item indexes used by
			// the title and run methods exist when the list is filled.
			InitListViewColumns(m_ColumnDescriptors);
			RemoveContextMenuItemByKey("toolStripMenuItemStatus");

			OnRefreshButton();
		}

		protected override bool CanDoNew()
		{
			return false;
		}

		protected override bool CanDoEdit()
		{
			bool bReturn = base.CanDoEdit();
			if (bReturn)
			{
				// Edit, which here runs the selected test, needs both the base condition and the
				// AdminISTAT permission.
				bReturn = Program.s_UserPermissions.HasPermission(Permission.AdminISTAT);
			}

			return bReturn;
		}

		protected override bool CanDoDelete()
		{
			return false;
		}

		protected override void OnEdit()
		{
			if (CanDoEdit())
			{
				// Edit runs a test only for exactly one selected row; DoGewaehlteTests itself
				// accepts any number of selected rows.
				if (listViewMainTopic.SelectedItems.Count == 1)
				{
					DoGewaehlteTests();
				}
			}
		}

		public override void OnSetTitle()
		{
			string title = string.Empty;
			// With no focused row the header is set to an empty string.
			if (listViewMainTopic.FocusedItem != null)
			{
				title = listViewMainTopic.FocusedItem.SubItems[1].Text;
				title = title.Trim();
				char[] arr = new char[] { ',' };
				// Example: "  ,Abc,  " is trimmed to ",Abc," and then to "Abc"; only leading and
				// trailing commas go, inner ones stay.
				title = title.TrimStart(arr);
				title = title.TrimEnd(arr);
			}

			headerBarMainTopic.Text = title;
		}

		public override bool OnContextMenu()
		{
			int count = listViewMainTopic.SelectedIndices.Count;
			return base.OnContextMenu();
		}

		protected override void OnToolStripCommand(string sCommandName)
		{
			if (sCommandName == Resources.IDS_COMMAND_NAME_DO_ALLE_TESTS)
			{
				DoAlleTests();
			}
			else if (sCommandName == Resources.IDS_COMMAND_NAME_DO_GEWAEHLTE_TESTS)
			{
				DoGewaehlteTests();
			}
			else if (sCommandName == Resources.IDS_COMMAND_NAME_OPEN_PROTOKOLLORDNER)
			{
				DoOpenProtokollordner();
			}
		}

		/// <summary>
		/// Handles the same commands as OnToolStripCommand, plus the Plausi export, which only
		/// arrives through this path.
		/// </summary>
		public override void OnWorkPanelCommand(string sTopicName, string sCommandName)
		{
			if (sCommandName == Resources.IDS_COMMAND_NAME_DO_ALLE_TESTS)
			{
				DoAlleTests();
			}
			else if (sCommandName == Resources.IDS_COMMAND_NAME_DO_GEWAEHLTE_TESTS)
			{
				DoGewaehlteTests();
			}
			else if (sCommandName == Resources.IDS_COMMAND_NAME_OPEN_PROTOKOLLORDNER)
			{
				DoOpenProtokollordner();
			}
			else if (sCommandName == Resources.IDS_COMMAND_NAME_EXPORT_PLAUSIMELDUNGEN)
			{
				DoPlausiExport();
			}
		}

		protected override bool OnDelete()
		{
			return false;
		}

		private void DoAlleTests()
		{
			if (listViewMainTopic.Items.Count > 0)
			{
				if (MessageBox.Show(Resources.IDS_TESTLAUF_START_WARNING, Resources.IDS_APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// Runs every listed row, not just the selected ones; the loop below matches
					// the row against the settings.
					IEnumerable<ListViewItem> items = listViewMainTopic.Items.Cast<ListViewItem>();

					if (items != null)
					{
						int nTestNumber;
						// Rows whose first sub-item is not an integer are dropped first, so
						// int.Parse in OrderBy cannot throw. Tests are queued in ascending number
						// order, and ToList fixes that order before workers are added.
						IEnumerable<ListViewItem> orderedItems = items.Where(x => int.TryParse(x.SubItems[TEST_NUMBER_INDEX].Text, out nTestNumber)).OrderBy(x => int.Parse(x.SubItems[TEST_NUMBER_INDEX].Text)).ToList();

						ProgressDisplayST progressDisplay = new ProgressDisplayST();
						foreach (ListViewItem item in orderedItems)
						{
							if (int.TryParse(item.SubItems[TEST_NUMBER_INDEX].Text, out nTestNumber))
							{
								// A row without a matching setting gets no worker and keeps its
								// stored status; if several settings share a number, the first one
								// is used.
								TestfallSetting tmpTestfallSetting = m_TestSettings.TestfallSettings.Where(x => x.Nummer == nTestNumber).FirstOrDefault();
								if (tmpTestfallSetting != null)
								{
									var win = progressDisplay.addWorker(false);
									// nTestNumber is a single variable shared by every iteration
									// and lambda, so each worker captures its own copy here;
									// otherwise the text and status update could show a later
									// number.
									int nNumber = nTestNumber;
									win.DoWork += delegate (
										object a,
										DoWorkEventArgs b)
										{
											// DoWork runs on a worker thread, so the progress text
											// is set through the panel's Invoke on the UI thread.
											Invoke(
												(MethodInvoker)delegate
												{
													progressDisplay.InfoText = string.Format(Resources.IDS_TESTLAUF_INFO_TESTFALL_NUMMER_FMT, nNumber);
												});

											Testfaelle.EnumTestResult tmpEnumTestResult = TestFactory.PerformTest(tmpTestfallSetting);
											// Stores the result code on the testfall row, which
											// the status column shows after the refresh below.
											TestSqlHelper.UpdateTestStatus(nNumber, tmpEnumTestResult);
										};
								}
							}
						}
						progressDisplay.startWork();

						MessageBox.Show(Resources.IDS_TESTLAUF_ABGESCHLOSSEN, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

						// Reloads the list so the new last-run time and status are shown.
						OnRefreshButton();
					}
				}
			}
		}

		private void DoGewaehlteTests()
		{
			if (listViewMainTopic.SelectedItems.Count > 0)
			{
				if (MessageBox.Show(Resources.IDS_TESTLAUF_START_WARNING, Resources.IDS_APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					IEnumerable<ListViewItem> items = listViewMainTopic.SelectedItems.Cast<ListViewItem>();

					if (items != null)
					{
						int nTestNumber;
						IEnumerable<ListViewItem> orderedItems = items.Where(x => int.TryParse(x.SubItems[TEST_NUMBER_INDEX].Text, out nTestNumber)).OrderBy(x => int.Parse(x.SubItems[TEST_NUMBER_INDEX].Text)).ToList();

						ProgressDisplayST progressDisplay = new ProgressDisplayST();
						foreach (ListViewItem item in orderedItems)
						{
							if (int.TryParse(item.SubItems[TEST_NUMBER_INDEX].Text, out nTestNumber))
							{
								TestfallSetting tmpTestfallSetting = m_TestSettings.TestfallSettings.Where(x => x.Nummer == nTestNumber).FirstOrDefault();
								if (tmpTestfallSetting != null)
								{
									var win = progressDisplay.addWorker(false);
									int nNumber = nTestNumber;
									win.DoWork += delegate (
										object a,
										DoWorkEventArgs b)
										{
											// A worker that starts after the progress display
											// reports End does nothing, so the tests not yet run
											// are skipped and keep their old status.
											if (!progressDisplay.End)
											{
												Invoke(
													(MethodInvoker)delegate
													{
														progressDisplay.InfoText = string.Format(Resources.IDS_TESTLAUF_INFO_TESTFALL_NUMMER_FMT, nNumber);
													});

												Testfaelle.EnumTestResult tmpEnumTestResult = TestFactory.PerformTest(tmpTestfallSetting);
												TestSqlHelper.UpdateTestStatus(nNumber, tmpEnumTestResult);
											}
										};
								}
							}
						}
						progressDisplay.startWork();

						MessageBox.Show(Resources.IDS_TESTLAUF_ABGESCHLOSSEN, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

						OnRefreshButton();
					}
				}
			}
		}

		private void DoOpenProtokollordner()
		{
			// Opens the user test settings folder through the shell, which shows it in the default
			// file browser.
			Process.Start(TestSettings.GetUserTestSettingsFolder());
		}

		private void DoPlausiExport()
		{
			if (m_bExportInProgress)
			{
				MessageBox.Show(Resources.IDS_EXORT_IN_PROGRESS, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			string sFolder = TestSettings.GetUserTestSettingsFolder();

			if (MessageBox.Show(Resources.IDS_LANGE_OPERATION_START, Resources.IDS_APP_NAME, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				try
				{
					// All three files go into the user test settings folder under fixed names,
					// replacing any earlier export.
					string sFilePathExportPlausi = Path.Combine(sFolder, "ExportPlausi.xls");
					string sFilePathExportPlausiOnHelpText = Path.Combine(sFolder, "ExportPlausiOnHelpText.xls");
					string sFilePathExportPlausiOnKatalog = Path.Combine(sFolder, "ExportPlausiOnDatenkatalog.xls");

					// Old files are deleted before the export starts, so a step that is skipped
					// later leaves no file from an earlier run.
					if (File.Exists(sFilePathExportPlausi))
					{
						File.Delete(sFilePathExportPlausi);
					}
					if (File.Exists(sFilePathExportPlausiOnHelpText))
					{
						File.Delete(sFilePathExportPlausiOnHelpText);
					}
					if (File.Exists(sFilePathExportPlausiOnKatalog))
					{
						File.Delete(sFilePathExportPlausiOnKatalog);
					}

					ProgressDisplayST progressDisplay = new ProgressDisplayST();
					BackgroundWorker win = progressDisplay.addWorker(false);
					win.DoWork += delegate (
						object _,
						DoWorkEventArgs e)
							{
								// Each table stays null if its load step is skipped because End
								// was set. The matching export below then does not run.
								DataTable dtPlausiOverview = null;
								DataTable dtPlausiOnHelpText = null;
								DataTable dtPlausiOnDatenkatalog = null;

								// Every load and export step checks End first, so once End is set
								// the steps that remain are skipped.
								if (!progressDisplay.End)
								{
									Invoke(
										(MethodInvoker)delegate
										{
											progressDisplay.InfoText = string.Format(Resources.IDS_TESTLAUF_INFO_LADE_FMT, "PlausiOverview");
										});

									dtPlausiOverview = TestSqlHelper.GetPlausiOverviewDataTable();
								}
								if (!progressDisplay.End)
								{
									Invoke(
										(MethodInvoker)delegate
										{
											progressDisplay.InfoText = string.Format(Resources.IDS_TESTLAUF_INFO_LADE_FMT, "PlausiOnHelpText");
										});

									dtPlausiOnHelpText = TestSqlHelper.GetPlausiOnHelpText();
								}
								if (!progressDisplay.End)
								{
									Invoke(
										(MethodInvoker)delegate
										{
											progressDisplay.InfoText = string.Format(Resources.IDS_TESTLAUF_INFO_LADE_FMT, "PlausiOnDatenkatalog");
										});

									dtPlausiOnDatenkatalog = TestSqlHelper.GetPlausiOnDatenkatalog();
								}
								// The three tables are all loaded before any Excel file is
								// written, and each file is written only when its table was
								// loaded.
								if (!progressDisplay.End && dtPlausiOverview != null)
								{
									Invoke(
										(MethodInvoker)delegate
										{
											progressDisplay.InfoText = string.Format(Resources.IDS_TESTLAUF_INFO_ERSTELLE_EXCEL_FMT, "ExportPlausi");
										});

									ExcelExporter.ExportToExcel(dtPlausiOverview, "ExportPlausi", true, sFilePathExportPlausi);
								}
								if (!progressDisplay.End && dtPlausiOnHelpText != null)
								{
									Invoke(
										(MethodInvoker)delegate
										{
											progressDisplay.InfoText = string.Format(Resources.IDS_TESTLAUF_INFO_ERSTELLE_EXCEL_FMT, "ExportPlausiOnHelpText");
										});

									ExcelExporter.ExportToExcel(dtPlausiOnHelpText, "ExportPlausiOnHelpText", true, sFilePathExportPlausiOnHelpText);
								}
								if (!progressDisplay.End && dtPlausiOnDatenkatalog != null)
								{
									Invoke(
										(MethodInvoker)delegate
										{
											progressDisplay.InfoText = string.Format(Resources.IDS_TESTLAUF_INFO_ERSTELLE_EXCEL_FMT, "ExportPlausiOnDatenkatalog");
										});

									ExcelExporter.ExportToExcel(dtPlausiOnDatenkatalog, "ExportPlausiOnDatenkatalog", true, sFilePathExportPlausiOnKatalog);
								}
							};

					// Exceptions thrown here or by the file deletions are only traced, and no
					// message is shown.
					progressDisplay.startWork();
				}
				catch (AggregateException ex)
				{
					// For an AggregateException only the inner exception is traced.
					CTrace.TraceException(ex.InnerException);
				}
				catch (Exception ex2)
				{
					CTrace.TraceException(ex2);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the container created in InitializeComponent before the base class releases
			// its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			AutoScaleMode = AutoScaleMode.Font;
		}

	}
}
