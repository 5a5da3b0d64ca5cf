using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;

namespace EVSARA.Forms
{
    public class SuchenDlg : Form
    {
        public SuchenDlg()
        {
        }

        public SuchenType SuchenType { get; set; }

        public CDbDialog.DbOperation DbOperation { get; set; }

        public string Id { get; set; }

        public string Code { get; set; }

        public string Bezeichnung { get; set; }

        public int? Erhebungsjahr { get; set; }

        public CDbValueInt32 GeschlechtId { get; set; }
    }
}
