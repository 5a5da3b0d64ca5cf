using System;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections
{
    public class UCSectionVerwaltungLeistungenZlZh : UCSectionPanelBase
    {
        public event EventHandler<EventArgs> DossierVersionChanged;

        public UCSectionVerwaltungLeistungenZlZh()
            : base(Resources.IDS_CATEGORY_NAME_SOZIALLEISTUNG, Resources.IDS_CATEGORY_TITLE_SOZIALLEISTUNG, CategoryID.Sozialleistung,
                   Resources.IDS_SECTION_NAME_VERWALTUNG_LEISTUNGEN_ZLZH, Resources.IDS_SECTION_TITLE_VERWALTUNG_LEISTUNGEN_ZLZH,
                   SectionID.VERWALTUNG_LEISTUNGEN_ZLZH)
        {
        }
    }
}
