// Stand-in for the vendor framework Concevis (forms diagnostics): CDbFormsTraceListener, the program's trace listener,
// declared from its callers in src/.
using System;
using System.Diagnostics;

namespace Concevis.Windows.Forms.Diagnostics
{
    public class CDbFormsTraceListener : TraceListener
    {
        public string EmailSmtp { get; set; }

        public override void Write(string sMessage)
        {
            throw new NotImplementedException("CDbFormsTraceListener.Write");
        }

        public override void WriteLine(string sMessage)
        {
            throw new NotImplementedException("CDbFormsTraceListener.WriteLine");
        }
    }
}
