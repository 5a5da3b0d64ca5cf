using System.Drawing;
using System.Windows.Forms;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections.Dalrivik
{
    /// <summary>
    /// Dalrivik: the integration measures. No field of the dossier is tied to this section; it shows its title.
    /// </summary>
    public class UCSectionDalrivikMesuresInsertion : UCSectionPanelBase
    {
        public UCSectionDalrivikMesuresInsertion()
            : base(Resources.IDS_CATEGORY_NAME_DALRIVIK, Resources.IDS_CATEGORY_TITLE_DALRIVIK, CategoryID.GESETZLICHER_UNTERHALT,
                   Resources.IDS_SECTION_NAME_MESURES_INSERTION, Resources.IDS_SECTION_TITLE_MESURES_INSERTION, SectionID.DALRIVIK_MESURES_INSERTION)
        {
            Controls.Add(new Label { Name = "labelSection", Tag = "LABEL_MESURES_INSERTION", Location = new Point(12, 10), Size = new Size(630, 18),
                BackColor = SystemColors.AppWorkspace, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft });
            Size = new Size(671, 40);
        }
    }
}
