using System.Windows.Forms;
using EVSARA.Services.Repository;

namespace EVSARA.Controls
{
    /// <summary>
    /// The users (Benutzer) to choose the SAS collaborator from, shown by their login name.
    /// </summary>
    public class ComboBoxSASUser : ComboBox
    {
        public ComboBoxSASUser()
        {
        }

        public void QueryItemsSAS()
        {
            Items.Clear();
            DisplayMember = "BenutzerBez";
            Items.AddRange(BoAdmin.GetBenutzer(Program.s_dbObjectFactory).ToArray());
        }
    }
}
