using System.Threading.Tasks;
using System.Windows.Forms;

namespace EVSARA.Services.PlausexCentral
{
    public static class DialogExt
    {
        /// <summary>
        /// Shows the form modally once the caller's awaiting code has returned to the message loop; the task ends
        /// when the form is closed.
        /// </summary>
        public static async Task ShowDialogAsync(this Form form)
        {
            await Task.Yield();
            if (!form.IsDisposed)
            {
                form.ShowDialog();
            }
        }
    }
}
