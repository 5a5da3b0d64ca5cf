/*
 * Holds the XML-serialized test configuration: a TestSettings root with a test-system flag and a
 * list of TestfallSetting entries, one per test case, plus small value classes naming dossiers and
 * per-dossier classification options. LoadSettings looks for Testsettings.xml in a "Tests" folder
 * under the data path read from the registry. On first use it copies a default file shipped in the
 * application's own "Tests" folder. Then it deserializes the file if there is one, and otherwise
 * builds defaults from the test-case classes and tries to write them. The parameterless
 * constructors exist because XmlSerializer needs them to rebuild the objects.
 */
using EVSARA.Tests.Testfaelle;
using EVSARA.Tests.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;


namespace EVSARA.Tests
{
    /// <summary>
    /// Settings for one test case; TestFactory selects the test-case class by Nummer, and the whole
    /// object is handed to that class's DoTest.
    /// </summary>
    public class TestfallSetting
    {
        private int m_nNummer;
        private bool m_bAktiv;        
        private String m_sImportFilePath;
        private String m_sExportDirectoryPath;
        private List<TestDefaultForTable> m_oDefaultValues;
        private bool m_bBackupNachTest;
        private List<DossierIdentifier> m_oDossiersToTest;
        private List<DossierClassifyTestOption> m_oDossiersClassifyTestOptions;
        private List<TestSearchMethod> m_oSearchTestParameter;        
        private String m_sExcelDatenkatalogFileName;
        private string m_sExcelDatenkatalogSheetName;
        private List<TestValues> m_oFilterFarbCodes;
        private List<TestValues> m_oExcelMapping;

        public int Nummer { get => m_nNummer; set => m_nNummer = value; }
        public bool Aktiv { get => m_bAktiv; set => m_bAktiv = value; }
        public String ImportFilePath { get => m_sImportFilePath; set => m_sImportFilePath = value; }
        public String ExportDirectoryPath { get => m_sExportDirectoryPath; set => m_sExportDirectoryPath = value; }
        public List<TestDefaultForTable> DefaultValues { get => m_oDefaultValues; set => m_oDefaultValues = value; }
        public bool BackupNachTest { get => m_bBackupNachTest; set => m_bBackupNachTest = value; }
        public List<DossierIdentifier> DossiersToTest { get => m_oDossiersToTest; set => m_oDossiersToTest = value; }
        public List<TestSearchMethod> SearchTestParameter { get => m_oSearchTestParameter; set => m_oSearchTestParameter = value; }
        public String ExcelDatenkatalogFileName { get => m_sExcelDatenkatalogFileName; set => m_sExcelDatenkatalogFileName = value; }
        public List<TestValues> FilterFarbCodes { get => m_oFilterFarbCodes; set => m_oFilterFarbCodes = value; }
        public List<TestValues> ExcelMapping { get => m_oExcelMapping; set => m_oExcelMapping = value; }
        public string ExcelDatenkatalogSheetName { get => m_sExcelDatenkatalogSheetName; set => m_sExcelDatenkatalogSheetName = value; }
        public List<DossierClassifyTestOption> DossiersClassifyTestOptions { get => m_oDossiersClassifyTestOptions; set => m_oDossiersClassifyTestOptions = value; }

        /// <summary>
        /// Used by XmlSerializer; chains to number 0 so a deserialized entry starts with the same
        /// empty lists as one built in code.
        /// </summary>
        public TestfallSetting() : this(0)
        {
            
        }

        /// <summary>
        /// Lists start as new empty instances, so callers and the serializer can add to them or
        /// enumerate them without null checks; Aktiv and BackupNachTest start false.
        /// </summary>
        public TestfallSetting(int nNummer)
        {
            m_nNummer = nNummer;
            m_bAktiv = false;
            m_sImportFilePath = string.Empty;
            m_sExportDirectoryPath = string.Empty;
            m_oDefaultValues = new List<TestDefaultForTable>();
            m_bBackupNachTest = false;
            m_oDossiersToTest = new List<DossierIdentifier>();
            m_oSearchTestParameter = new List<TestSearchMethod>();
            m_sExcelDatenkatalogFileName = string.Empty;
            m_oFilterFarbCodes = new List<TestValues>();
            m_oExcelMapping = new List<TestValues>();
            m_oDossiersClassifyTestOptions = new List<DossierClassifyTestOption>();
            
        }

    }

    /// <summary>
    /// Root object written to and read from Testsettings.xml; its public properties make up the XML
    /// content.
    /// </summary>
    public class TestSettings
    {
        private bool m_bTestsystem;
        private List<TestfallSetting> m_listTestSetting; 
        
        public bool Testsystem { get => m_bTestsystem; set => m_bTestsystem = value; }

        public List<TestfallSetting> TestfallSettings { get => m_listTestSetting; set => m_listTestSetting = value; }

        /// <summary>
        /// The same folder name is used under the user data path and under the application base
        /// directory where a default file may be shipped.
        /// </summary>
        private static string m_csTestSettingsFolder = "Tests";
        private static string m_csTestSettingsFile = "Testsettings.xml";

        public TestSettings()
        {
            TestfallSettings = new List<TestfallSetting>();
        }

        /// <summary>
        /// Appends to the existing list rather than replacing it, so a second call duplicates every
        /// entry; each entry comes from the test-case class's own GetTestfallSettings.
        /// </summary>
        public void InitDefaults()
        {
            m_bTestsystem = false;
            
            TestfallSettings.Add(new Testfall3().GetTestfallSettings());
            TestfallSettings.Add(new Testfall4().GetTestfallSettings());
            TestfallSettings.Add(new Testfall5().GetTestfallSettings());
            TestfallSettings.Add(new Testfall6().GetTestfallSettings());
            TestfallSettings.Add(new Testfall10().GetTestfallSettings());
            TestfallSettings.Add(new Testfall15().GetTestfallSettings());
        }

        /// <summary>
        /// Writes only when the file does not exist yet: an existing file is never overwritten, so
        /// edits to a loaded instance are not persisted through this method.
        /// </summary>
        public void SaveSettings()
        {
            string fileName = Path.Combine(GetUserTestSettingsFolder(), m_csTestSettingsFile);
            if (!File.Exists(fileName))
            {
                Directory.CreateDirectory(GetUserTestSettingsFolder());

                XmlSerializer xmlSerializer = new XmlSerializer(GetType());
                using (StreamWriter writer = File.CreateText(fileName))
                {
                    xmlSerializer.Serialize(writer, this);

                    writer.Flush();
                    writer.Close();
                }
            }
        }

        public static TestSettings LoadSettings()
        {
            TestSettings settings = null;            

            string fileName = Path.Combine(GetUserTestSettingsFolder(), m_csTestSettingsFile);
            // First use: create the user folder and seed it with the shipped default file if one
            // exists next to the application.
            if (!File.Exists(fileName))
            {
                Directory.CreateDirectory(GetUserTestSettingsFolder());                

                string sDefaultFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_csTestSettingsFolder, m_csTestSettingsFile);
                if (File.Exists(sDefaultFileName))
                {
                    File.Copy(sDefaultFileName, fileName);
                }
            }

            if (File.Exists(fileName))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(TestSettings));
                using (StreamReader reader = File.OpenText(fileName))
                {
                    // A malformed file makes Deserialize throw, and the exception is not caught
                    // here, so it reaches the caller.
                    settings = (TestSettings)xmlSerializer.Deserialize(reader);
                    reader.Close();
                }
            }
            else
            {
                // Reached only when neither a user file nor a shipped default exists; a failing
                // save is swallowed so the caller still gets the in-memory defaults.
                settings = new TestSettings();
                settings.InitDefaults();
                try
                {
                    settings.SaveSettings();
                }
                catch (Exception)
                {
                }                
            }

            return settings;
        }

        /// <summary>
        /// Every file path in this class is built from this folder, so the registry data path must
        /// be readable before loading or saving.
        /// </summary>
        public static string GetUserTestSettingsFolder()
        {            
            return Path.Combine(EVSARA.Services.Infrastructure.EVSARARegistryService.ReadDataPath(), m_csTestSettingsFolder);
        }
    }
}

namespace EVSARA.Tests.Utils
{
    /// <summary>
    /// Number/version pair naming one dossier; the parameterless constructor yields 0/0 for
    /// XmlSerializer.
    /// </summary>
    public class DossierIdentifier
    {
        public int DossierNummer { get; set; }
        public int DossierVersion { get; set; }

        public DossierIdentifier() : this(0, 0)
        {
        }

        public DossierIdentifier(int nDossierNummer, int nDossierVersion)
        {
            DossierNummer = nDossierNummer;
            DossierVersion = nDossierVersion;
        }
    }

    public class DossierClassifyTestOption
    {
        public int DossierNummer { get; set; }
        public int DossierVersion { get; set; }
        public bool Anfangszustand { get; set; }
        public bool Stichtagzustand { get; set; }
        public bool Freiwillig { get; set; }
        /// <summary>
        /// All three flags default to true, and XmlSerializer keeps these values for any flag
        /// element absent from the file.
        /// </summary>
        public DossierClassifyTestOption() : this(0, 0, true, true, true)
        {
        }

        public DossierClassifyTestOption(int nDossierNummer, int nDossierVersion, bool bAnfangszustand, bool bStichtagzustand, bool bFreiwillig)
        {
            DossierNummer = nDossierNummer;
            DossierVersion = nDossierVersion;
            Anfangszustand = bAnfangszustand;
            Stichtagzustand = bStichtagzustand;
            Freiwillig = bFreiwillig;
        }
    }
}
