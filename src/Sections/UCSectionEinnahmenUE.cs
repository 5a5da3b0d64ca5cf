using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections
{
    public class UCSectionEinnahmenUE : UCSectionPanelBase
    {
        public UCSectionEinnahmenUE()
            : base(Resources.IDS_CATEGORY_NAME_FINANZIELLE_SITUATION, Resources.IDS_CATEGORY_TITLE_FINANZIELLE_SITUATION, CategoryID.FinanzielleSituation,
                   Resources.IDS_SECTION_NAME_EINNAHMEN_UE, Resources.IDS_SECTION_TITLE_EINNAHMEN_UE, SectionID.EinnahmenUe)
        {
        }
    }
}
