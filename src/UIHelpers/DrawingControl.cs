/*
 * Pauses and resumes painting of a control by sending WM_SETREDRAW to its window handle. The calls
 * go in pairs: after SuspendDrawing the control stays unpainted until ResumeDrawing sends the
 * message with true and Refresh forces the pending repaint.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EVSARA.UIHelpers
{
    public class DrawingControl
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(System.IntPtr hWnd, int wMsg, bool wParam, int lParam);

        private const int WM_SETREDRAW = 11;

        public static void SuspendDrawing(Control parent)
        {
            SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }

        public static void ResumeDrawing(Control parent)
        {
            SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
            parent.Refresh();
        }
    }
}
