using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections
{
    public class UCSectionVermoegen : UCSectionPanelBase
    {
        public UCSectionVermoegen()
            : base(Resources.IDS_CATEGORY_NAME_FINANZIELLE_SITUATION, Resources.IDS_CATEGORY_TITLE_FINANZIELLE_SITUATION, CategoryID.FinanzielleSituation,
                   Resources.IDS_SECTION_NAME_VERMOEGEN, Resources.IDS_SECTION_TITLE_VERMOEGEN, SectionID.Vermoegen)
        {
        }
    }
}
