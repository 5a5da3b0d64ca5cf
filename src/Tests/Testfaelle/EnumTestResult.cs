/*
 * Test outcome codes: Fehler is negative, OK is zero, and the others are positive.
 */
using Concevis.Diagnostics;
using Concevis.Windows.Forms.Db;

namespace EVSARA.Tests.Testfaelle
{
    public enum EnumTestResult
    {
        OK = 0,
        Fehler = -1,
        Warnung = 1,
        NoResult = 2
    }

}
