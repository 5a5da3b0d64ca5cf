// Stand-in for combit List & Label 25 (combit.ListLabel25): the engine's Core API (ListLabel.Core). It keeps the
// variables that the caller defines (name, contents, type); the designer (LlDefineLayout) is a plain window that
// lists them and edits and saves the project file's text, in which {name} stands for a variable.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace combit.ListLabel25
{
    public class LlCore
    {
        internal readonly Dictionary<string, KeyValuePair<string, LlFieldType>> Variables =
            new Dictionary<string, KeyValuePair<string, LlFieldType>>(StringComparer.OrdinalIgnoreCase);

        // the stand-in has no language files to retain and no database to pre-open
        public void LlSetOption(LlOption option, int value)
        {
        }

        public void LlDefineVariableStart()
        {
            Variables.Clear();
        }

        public void LlDefineVariableExt(string name, string contents, LlFieldType fieldType)
        {
            Variables[name] = new KeyValuePair<string, LlFieldType>(contents, fieldType);
        }

        public void LlDefineLayout(IntPtr hWnd, string title, LlProject project, string projectFile)
        {
            LlWindows.Design(Control.FromHandle(hWnd), title, projectFile, Variables);
        }

        // the folder in fileName opens first; the chosen file comes back in fileName
        public void LlSelectFileDlgTitleEx(IntPtr hWnd, string title, LlProject project, ref string fileName)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Title = title, InitialDirectory = fileName, Filter = "List & Label (*.lbl)|*.lbl" })
            {
                if (dialog.ShowDialog(Control.FromHandle(hWnd)) != DialogResult.OK)
                {
                    throw new LL_User_Aborted_Exception();
                }
                fileName = dialog.FileName;
            }
        }

        // the project text with each {name} of a defined variable replaced by its contents
        internal string Fill(string sText)
        {
            return Regex.Replace(sText, @"\{([^{}\r\n]+)\}", m => Variables.TryGetValue(m.Groups[1].Value, out var variable) ? variable.Key : m.Value);
        }
    }
}
