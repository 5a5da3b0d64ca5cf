/*
 * Extension helpers for forms and controls. They offer the same WM_SETREDRAW pause and resume as
 * DrawingControl, plus a check that pulls a form back onto the working area of its screen.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Screen = System.Windows.Forms.Screen;
using Rectangle = System.Drawing.Rectangle;

namespace EVSARA.UIHelpers
{
    public static class FormExtensions
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(System.IntPtr hWnd, int wMsg, bool wParam, int lParam);
        private const int WM_SETREDRAW = 11;
        public static void SuspendDrawing(this Control parent)
        {
            SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }

        public static void ResumeDrawing(this Control parent)
        {
            SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
            parent.Refresh();
        }

        /// <summary>
        /// Works on a copy of the bounds and writes Location and Size back only when something
        /// changed. Only the left and top edges are moved, and the size is capped at the working
        /// area. Example: with a working area at 0,0 of 1920 by 1040, a form at -30,10 sized 2000
        /// by 900 ends at 0,10 sized 1920 by 900.
        /// </summary>
        public static void CheckPositionAndSize(this Form form)
        {
            Rectangle frmRectangle = new Rectangle(form.Location, form.Size);
            // Uses the working area of the screen that holds the largest part of the form, which
            // leaves out taskbars.
            Rectangle workingArea = Screen.GetWorkingArea(form);
            if (frmRectangle.X < workingArea.X || frmRectangle.Y < workingArea.Y)
            {
                if (frmRectangle.X < workingArea.X)
                {
                    frmRectangle.X = workingArea.X;
                }
                if (frmRectangle.Y < workingArea.Y)
                {
                    frmRectangle.Y = workingArea.Y;
                }
                form.Location = frmRectangle.Location;
            }
            if (frmRectangle.Width > workingArea.Width || frmRectangle.Height > workingArea.Height)
            {
                if (frmRectangle.Width > workingArea.Width)
                {
                    frmRectangle.Width = workingArea.Width;
                }
                if (frmRectangle.Height > workingArea.Height)
                {
                    frmRectangle.Height = workingArea.Height;
                }
                form.Size = frmRectangle.Size;
            }
        }
    }
}
