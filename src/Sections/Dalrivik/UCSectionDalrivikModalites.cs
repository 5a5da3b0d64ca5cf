using System.Drawing;
using System.Windows.Forms;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections.Dalrivik
{
    /// <summary>
    /// Dalrivik: the modalities of the benefit. No field or row of the dossier is tied to this section by the rest of
    /// the code; it shows its title.
    /// </summary>
    public class UCSectionDalrivikModalites : UCSectionPanelBase
    {
        public UCSectionDalrivikModalites()
            : base(Resources.IDS_CATEGORY_NAME_DALRIVIK, Resources.IDS_CATEGORY_TITLE_DALRIVIK, CategoryID.GESETZLICHER_UNTERHALT,
                   Resources.IDS_SECTION_NAME_MODALITES, Resources.IDS_SECTION_TITLE_MODALITES, SectionID.DALRIVIK_MODALITES)
        {
            Controls.Add(new Label { Name = "labelSection", Tag = "LABEL_MODALITES", Location = new Point(12, 10), Size = new Size(630, 18),
                BackColor = SystemColors.AppWorkspace, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft });
            Size = new Size(671, 40);
        }
    }
}
