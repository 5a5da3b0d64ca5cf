// Stand-in for combit List & Label 25 (combit.ListLabel25): the ListLabel engine. Print fills the label project (a text
// file) with the variables defined through Core and "prints" it: the printer is a folder, named by the registry value
// HKEY_CURRENT_USER\Software\ListLabel25 PrintFolder (start.sh sets <data folder>/Druck), that gets one new text file
// per print job; where the print options (AutoShowPrintOptions) choose the preview, the filled text is shown in a
// window instead. The choice holds for the engine's later jobs.
using System;
using System.IO;
using Microsoft.Win32;

namespace combit.ListLabel25
{
    public class ListLabel : IDisposable
    {
        private bool m_bPreview;

        public ListLabel()
        {
            Core = new LlCore();
        }

        public string LicensingInfo { get; set; }
        public LlLanguage Language { get; set; }
        public LlDebug Debug { get; set; }
        public bool AutoShowPrintOptions { get; set; }
        public bool AutoShowSelectFile { get; set; }
        public LlCore Core { get; set; }

        // a label project prints the variables defined through Core
        public void SetDataBinding(object dataSource)
        {
        }

        public void Print(LlProject project, string projectFile)
        {
            if (AutoShowPrintOptions)
            {
                m_bPreview = LlWindows.AskPreview(m_bPreview);
            }
            try
            {
                string sText = Core.Fill(File.ReadAllText(projectFile));
                if (m_bPreview)
                {
                    LlWindows.Preview(Path.GetFileName(projectFile), sText);
                    return;
                }
                string sFolder = Registry.GetValue(@"HKEY_CURRENT_USER\Software\ListLabel25", "PrintFolder", null) as string;
                if (string.IsNullOrEmpty(sFolder))
                {
                    throw new ListLabelException(@"No print folder (HKEY_CURRENT_USER\Software\ListLabel25 PrintFolder)");
                }
                Directory.CreateDirectory(sFolder);
                string sBase = Path.Combine(sFolder, Path.GetFileNameWithoutExtension(projectFile) + DateTime.Now.ToString("_yyyyMMdd_HHmmss_fff"));
                string sFile = sBase + ".txt";
                for (int i = 2; File.Exists(sFile); i++)
                {
                    sFile = sBase + "_" + i + ".txt";
                }
                File.WriteAllText(sFile, sText);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                throw new ListLabelException(ex.Message);
            }
        }

        public void Dispose()
        {
        }
    }
}
