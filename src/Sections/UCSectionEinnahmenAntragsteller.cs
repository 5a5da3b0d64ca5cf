using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections
{
    public class UCSectionEinnahmenAntragsteller : UCSectionPanelBase
    {
        public UCSectionEinnahmenAntragsteller()
            : base(Resources.IDS_CATEGORY_NAME_FINANZIELLE_SITUATION, Resources.IDS_CATEGORY_TITLE_FINANZIELLE_SITUATION, CategoryID.FinanzielleSituation,
                   Resources.IDS_SECTION_NAME_EINNAHMEN_ANTRAGSTELLER, Resources.IDS_SECTION_TITLE_EINNAHMEN_ANTRAGSTELLER, SectionID.EinnahmenAntragsteller)
        {
        }
    }
}
