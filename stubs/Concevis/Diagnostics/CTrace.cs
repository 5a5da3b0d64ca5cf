// Stand-in for the vendor framework Concevis (diagnostics): CTrace writes errors, exceptions and notes to the
// System.Diagnostics trace listeners (the program adds CDbFormsTraceListener).
using System;
using System.Diagnostics;

namespace Concevis.Diagnostics
{
    public static class CTrace
    {
        public static void TraceException(Exception ex)
        {
            Trace.TraceError("{0}: {1}{2}{3}", ex.GetType().Name, ex.Message, Environment.NewLine, ex.StackTrace);
        }

        public static void TraceException(Exception ex, object sender)
        {
            Trace.TraceError("{0} ({1}): {2}{3}{4}", ex.GetType().Name, sender, ex.Message, Environment.NewLine, ex.StackTrace);
        }

        public static void TraceException(string sStackTrace, string sMessage)
        {
            Trace.TraceError("{0}{1}{2}", sMessage, Environment.NewLine, sStackTrace);
        }

        public static void TraceException(string sStackTrace, string sMessage, string sSql)
        {
            Trace.TraceError("{0}{1}SQL: {2}{1}{3}", sMessage, Environment.NewLine, sSql, sStackTrace);
        }

        public static void TraceError(string sMessage)
        {
            Trace.TraceError(sMessage);
        }

        public static void TraceInfo(string sMessage)
        {
            Trace.TraceInformation(sMessage);
        }
    }
}
