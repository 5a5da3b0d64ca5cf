// Stand-in for the vendor framework Concevis (forms): ApplicationWaitCursor, the delayed application-wide wait cursor,
// declared from its callers in src/.
using System;
using System.Windows.Forms;

namespace Concevis.Windows.Forms.ApplicationWaitCursor
{
    public static class ApplicationWaitCursor
    {
        public static Cursor Cursor { get; set; }

        public static TimeSpan Delay { get; set; }
    }
}
