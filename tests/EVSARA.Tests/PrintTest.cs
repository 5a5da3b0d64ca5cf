using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Concevis.Data.Common;
using Concevis.Windows.Forms.WinFrame.Reporting;
using EVSARA.Print;
using Microsoft.Win32;
using Xunit;

namespace EVSARA.Tests
{
    // Printing a dossier through ListLabelControl with the List & Label stand-in, and the shipped reports; both on the
    // forms and report files that the build copies into the program folder.
    [Collection("db")]
    public class PrintTest : IDisposable
    {
        private const string c_sPrinterKey = @"HKEY_CURRENT_USER\Software\ListLabel25";
        private static readonly string s_sProgramFolder = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "evsara-print-" + Guid.NewGuid().ToString("N"));
        private readonly object m_oldPrintFolder = Registry.GetValue(c_sPrinterKey, "PrintFolder", null);
        private readonly int m_nDossierId;
        private readonly int m_nDossiernummer;

        // a dossier of the applicant "Muster Anna", whose Dossiernummer is its id; the stand-in prints into m_sFolder
        public PrintTest()
        {
            CDbObjectFactory factory = Db.Factory();
            Program.s_dbObjectFactory = factory;
            Program.s_SpracheId.Value = 1;
            CDbKey key = new CDbKey();
            key.AddKeyElement("id", typeof(int));
            Assert.True(key.QueryNewKey("sh_dossier", factory));
            m_nDossierId = (int)key.GetDbValue(0).Value;
            m_nDossiernummer = 800000 + m_nDossierId % 100000;
            Db.Execute("INSERT INTO adresse (adresse_id, nachname, vorname) VALUES (@p0, 'Muster', 'Anna')", m_nDossierId);
            Db.Execute("INSERT INTO sh_dossier (sh_dossier_id, version, dossiernummer, jahr, sh_leistungsart_id) VALUES (@p0, 0, @p1, 2024, 1)", m_nDossierId, m_nDossiernummer);
            Db.Execute("INSERT INTO sh_dossier_adresse (sh_dossier_id, version, adresse_id) VALUES (@p0, 0, @p0)", m_nDossierId);
            Registry.SetValue(c_sPrinterKey, "PrintFolder", Path.Combine(m_sFolder, "Druck"));
        }

        public void Dispose()
        {
            Db.Execute("DELETE FROM sh_dossier_adresse WHERE sh_dossier_id = @p0", m_nDossierId);
            Db.Execute("DELETE FROM sh_dossier WHERE sh_dossier_id = @p0", m_nDossierId);
            Db.Execute("DELETE FROM adresse WHERE adresse_id = @p0", m_nDossierId);
            if (m_oldPrintFolder != null)
            {
                Registry.SetValue(c_sPrinterKey, "PrintFolder", m_oldPrintFolder);
            }
            else
            {
                Registry.CurrentUser.OpenSubKey(@"Software\ListLabel25", true).DeleteValue("PrintFolder");
            }
            if (Directory.Exists(m_sFolder))
            {
                Directory.Delete(m_sFolder, true);
            }
        }

        // the shipped German form, filled from its SQLStatements.xml, is printed into one new file of the print folder
        [Fact]
        public void PrintWritesTheDossiersData()
        {
            Assert.Equal(0, Print(Path.Combine(s_sProgramFolder, "Formular", "deutsch", "Dossierblatt.lbl")));

            string sOutput = File.ReadAllText(Directory.GetFiles(Path.Combine(m_sFolder, "Druck")).Single());
            Assert.Contains("Dossiernummer:        " + m_nDossiernummer, sOutput);
            Assert.Contains("Muster Anna", sOutput);
            Assert.Contains("Wirtschaftliche Sozialhilfe", sOutput);
        }

        // a statement that fails is traced with its SQL; Print returns to its caller (the next dossier prints), and
        // this form still prints for the dossier, without that statement's data
        [Fact]
        public void FailingStatementIsTracedAndPrintReturns()
        {
            string sForms = Path.Combine(m_sFolder, "Formular");
            Directory.CreateDirectory(sForms);
            File.Copy(Path.Combine(s_sProgramFolder, "Formular", "deutsch", "Dossierblatt.lbl"), Path.Combine(sForms, "Dossierblatt.lbl"));
            File.WriteAllText(Path.Combine(sForms, "SQLStatements.xml"),
                "<statements><sql form=\"Dossierblatt.lbl\" language=\"1\">SELECT no_such_column FROM sh_dossier WHERE sh_dossier_id = *dossier_id*</sql></statements>");
            StringBuilder trace = new StringBuilder();
            TraceListener listener = new TextWriterTraceListener(new StringWriter(trace));
            Trace.Listeners.Add(listener);
            try
            {
                Assert.Equal(0, Print(Path.Combine(sForms, "Dossierblatt.lbl")));
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            Assert.Contains("no_such_column", trace.ToString());
            Assert.Single(Directory.GetFiles(Path.Combine(m_sFolder, "Druck")));
        }

        // a report file's SQL runs in the user's language and gives its rows
        [Fact]
        public void ReportGivesTheRowsOfItsSql()
        {
            using (ReportsDlg dlg = new ReportsDlg { DbObjectFactory = Program.s_dbObjectFactory, SpracheId = Program.s_SpracheId })
            {
                DataTable table = dlg.RunReport(Path.Combine(s_sProgramFolder, "Berichte", "Dossierliste.sql"));

                DataRow row = table.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["Dossiernummer"]) == m_nDossiernummer);
                Assert.Equal("Muster", row["Nachname"]);
                Assert.Equal("Wirtschaftliche Sozialhilfe", row["Leistungsart"]);
            }
        }

        // the form as the user picked it, without the print options dialog (the stand-in's printer is the default)
        private int Print(string sForm)
        {
            using (ListLabelControl control = new ListLabelControl())
            {
                typeof(ListLabelControl).GetField("m_sFormulare", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, new[] { sForm });
                typeof(ListLabelControl).GetField("m_bEnablePrintOptions", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, false);
                return control.Print(IntPtr.Zero, m_nDossierId, 0);
            }
        }
    }
}
