// Stand-in for the vendor framework Concevis (forms diagnostics): CDbFormsTraceListener, the program's trace listener:
// it appends every trace line, with its time, to a log file in the user's application-data folder
// (<AppData>\<program name>\<program name>.log). EmailSmtp (the address that error reports go to) is only kept: no mail
// is sent here.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Concevis.Windows.Forms.Diagnostics
{
    public class CDbFormsTraceListener : TraceListener
    {
        private static readonly object s_Lock = new object();
        private readonly string m_sLogFileName;
        private bool m_bLineStarted;

        public CDbFormsTraceListener()
        {
            string sProgramName = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
            string sFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), sProgramName);
            m_sLogFileName = Path.Combine(sFolder, sProgramName + ".log");
        }

        public string EmailSmtp { get; set; }

        public override void Write(string sMessage)
        {
            Append(sMessage, false);
        }

        public override void WriteLine(string sMessage)
        {
            Append(sMessage, true);
        }

        private void Append(string sMessage, bool bEndLine)
        {
            lock (s_Lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(m_sLogFileName));
                StringBuilder text = new StringBuilder();
                if (!m_bLineStarted)
                {
                    text.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(' ');
                }
                text.Append(sMessage);
                if (bEndLine)
                {
                    text.Append(Environment.NewLine);
                }
                m_bLineStarted = !bEndLine;
                File.AppendAllText(m_sLogFileName, text.ToString(), Encoding.UTF8);
            }
        }
    }
}
