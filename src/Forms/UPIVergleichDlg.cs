using System;
using System.Windows.Forms;
using EVSARA.Entities.Model;
using EVSARA.Services;
using UPIQuery;

namespace EVSARA.Forms
{
    public class UPIVergleichDlg : Form
    {
        public class UPIValueComparer
        {
            public void ApplyValues()
            {
                throw new NotImplementedException("UPIVergleichDlg.UPIValueComparer.ApplyValues");
            }
        }

        private ShDossierEx m_shDossierEx;
        private HhPerson m_hhPerson;
        private UePersonEx m_uePersonEx;
        private IUPIPerson m_upiPerson;
        private int? m_nErhebungsjahr;

        public UPIVergleichDlg(ShDossierEx shDossierEx, IUPIPerson upiPerson)
        {
            m_shDossierEx = shDossierEx;
            m_upiPerson = upiPerson;
        }

        public UPIVergleichDlg(HhPerson hhPerson, IUPIPerson upiPerson, int? nErhebungsjahr)
        {
            m_hhPerson = hhPerson;
            m_upiPerson = upiPerson;
            m_nErhebungsjahr = nErhebungsjahr;
        }

        public UPIVergleichDlg(UePersonEx uePersonEx, IUPIPerson upiPerson, int? nErhebungsjahr)
        {
            m_uePersonEx = uePersonEx;
            m_upiPerson = upiPerson;
            m_nErhebungsjahr = nErhebungsjahr;
        }

        public UPIValueComparer ValueComparer { get; set; }
    }
}
