using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EVSARA.Services.PlausexCentral
{
    public static class DialogExt
    {
        public static Task ShowDialogAsync(this Form form)
        {
            throw new NotImplementedException("DialogExt.ShowDialogAsync");
        }
    }
}
