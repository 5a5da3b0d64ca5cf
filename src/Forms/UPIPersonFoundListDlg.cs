using System.Collections.Generic;
using System.Windows.Forms;
using EVSARA.Services;
using UPIQuery;

namespace EVSARA.Forms
{
    public class UPIPersonFoundListDlg : Form
    {
        private IEnumerable<IUPIPerson> m_personList;
        private ShDossierEx m_shDossierEx;

        public UPIPersonFoundListDlg(IEnumerable<IUPIPerson> personList, ShDossierEx shDossierEx)
        {
            m_personList = personList;
            m_shDossierEx = shDossierEx;
        }

        public IUPIPerson SelectedUpiPerson { get; set; }
    }
}
