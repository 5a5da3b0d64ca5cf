// Stand-in for the vendor framework Concevis (forms): ApplicationWaitCursor, the delayed application-wide wait cursor:
// once Cursor is set, a watcher thread shows it when the UI thread has been busy with one message for longer than
// Delay; the next idle of the UI thread puts the default cursor back.
using System;
using System.Threading;
using System.Windows.Forms;

namespace Concevis.Windows.Forms.ApplicationWaitCursor
{
    public static class ApplicationWaitCursor
    {
        private static readonly object s_Lock = new object();
        private static Cursor s_Cursor;
        private static Thread s_WatcherThread;
        private static long s_nBusySinceTicks;
        private static bool s_bCursorShown;

        public static Cursor Cursor
        {
            get { return s_Cursor; }
            set
            {
                s_Cursor = value;
                Start();
            }
        }

        public static TimeSpan Delay { get; set; } = TimeSpan.FromMilliseconds(500);

        private static void Start()
        {
            lock (s_Lock)
            {
                if (s_WatcherThread != null)
                {
                    return;
                }
                Application.AddMessageFilter(new BusyMessageFilter());
                Application.Idle += Application_Idle;
                s_WatcherThread = new Thread(Watch) { IsBackground = true, Name = "ApplicationWaitCursor" };
                s_WatcherThread.Start();
            }
        }

        private static void Watch()
        {
            while (true)
            {
                Thread.Sleep(100);
                long nBusySince = Interlocked.Read(ref s_nBusySinceTicks);
                if (nBusySince != 0 && !s_bCursorShown && s_Cursor != null && DateTime.UtcNow.Ticks - nBusySince > Delay.Ticks)
                {
                    s_bCursorShown = true;
                    Cursor.Current = s_Cursor;
                }
            }
        }

        private static void Application_Idle(object sender, EventArgs e)
        {
            Interlocked.Exchange(ref s_nBusySinceTicks, 0);
            if (s_bCursorShown)
            {
                s_bCursorShown = false;
                Cursor.Current = Cursors.Default;
            }
        }

        // a message taken from the queue marks the UI thread busy until it is idle again
        private class BusyMessageFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                Interlocked.CompareExchange(ref s_nBusySinceTicks, DateTime.UtcNow.Ticks, 0);
                return false;
            }
        }
    }
}
