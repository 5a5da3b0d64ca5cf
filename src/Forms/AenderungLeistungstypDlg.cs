using System.Windows.Forms;
using Concevis.Data.Common;
using EVSARA.Properties;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;

namespace EVSARA.Forms
{
    /// <summary>
    /// Tells the user that the Leistungsart can only be changed within its Leistungsklasse, naming the dossier's
    /// Leistungsart and its class; the caller then selects that Leistungsart again.
    /// </summary>
    public partial class AenderungLeistungstypDlg : Form
    {
        private int m_nOldShLeistungsartId;

        public AenderungLeistungstypDlg(int nOldShLeistungsartId)
        {
            InitializeComponent();
            m_nOldShLeistungsartId = nOldShLeistungsartId;

            label1.Text = Resources.IDS_AENDERUNG_LST_TYP_LABEL_1;
            label2.Text = Resources.IDS_AENDERUNG_LST_TYP_LABEL_2;
            label3.Text = Resources.IDS_AENDERUNG_LST_TYP_LABEL_3;
            labelLeistungsart.Text = string.Format("{0} ({1})",
                LabelQueryHelper.GetBezeichnung("v_sh_leistungsart", new CDbValueInt32("sh_leistungsart_id", m_nOldShLeistungsartId), Program.s_SpracheId, Program.s_dbObjectFactory),
                BoShLeistungsart.GetLeistungsklasseAbkuerzung(m_nOldShLeistungsartId, (int)Program.s_SpracheId.Value, Program.s_dbObjectFactory));
        }
    }
}
