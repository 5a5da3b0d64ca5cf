/*
 * Ties a section panel's twelve characteristic checkboxes and one free-text box to values held by
 * the current dossier. The constructor hands category and section IDs to the base panel and builds
 * the designer controls. InitSection then registers each control with its database value through
 * AddControl. UpdateControls and UpdateData add nothing to the base behaviour.
 */
using Concevis.Diagnostics;
using Concevis.Windows.Controls.Db;
using EVSARA.DbControls;
using EVSARA.Entities;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections
{
    public partial class UCSectionZHMerkmal1 : UCSectionPanelBase
    {
        public UCSectionZHMerkmal1() :
            base(EVSARA.Properties.Resources.IDS_CATEGORY_NAME_ZUSATZFRAGEN_KT_ZH,
                 EVSARA.Properties.Resources.IDS_CATEGORY_TITLE_ZUSATZFRAGEN_KT_ZH,
                 CategoryID.ZusatzfragenKantonZH,
                 EVSARA.Properties.Resources.IDS_SECTION_NAME_MERKMALE_SEITE_1,
                 EVSARA.Properties.Resources.IDS_SECTION_TITLE_MERKMALE_SEITE_1,
                 SectionID.ZusatzfragenKantonZHMerkmal1)
        {
            // The controls must exist before InitSection, since it registers these same instances.
            InitializeComponent();
        }

        public override void InitSection()
        {
            // Base initialization runs before any control of this section is bound.
            base.InitSection();

            // Normale Felder
            AddControl(this.cbMerkmal1, this.ShDossierEx.ShMerkmalDbRow[1].GetDbValue("wert"));
            // The row index matches the checkbox number, so cbMerkmal2 takes the "wert" column of
            // row 2; rows 1 to 6 fill the left column.
            AddControl(this.cbMerkmal2, this.ShDossierEx.ShMerkmalDbRow[2].GetDbValue("wert"));
            AddControl(this.cbMerkmal3, this.ShDossierEx.ShMerkmalDbRow[3].GetDbValue("wert"));
            AddControl(this.cbMerkmal4, this.ShDossierEx.ShMerkmalDbRow[4].GetDbValue("wert"));
            AddControl(this.cbMerkmal5, this.ShDossierEx.ShMerkmalDbRow[5].GetDbValue("wert"));
            AddControl(this.cbMerkmal6, this.ShDossierEx.ShMerkmalDbRow[6].GetDbValue("wert"));

            // Rows 7 to 12 fill the right column in the same way.
            AddControl(this.cbMerkmal7, this.ShDossierEx.ShMerkmalDbRow[7].GetDbValue("wert"));
            AddControl(this.cbMerkmal8, this.ShDossierEx.ShMerkmalDbRow[8].GetDbValue("wert"));
            AddControl(this.cbMerkmal9, this.ShDossierEx.ShMerkmalDbRow[9].GetDbValue("wert"));
            AddControl(this.cbMerkmal10, this.ShDossierEx.ShMerkmalDbRow[10].GetDbValue("wert"));
            AddControl(this.cbMerkmal11, this.ShDossierEx.ShMerkmalDbRow[11].GetDbValue("wert"));
            AddControl(this.cbMerkmal12, this.ShDossierEx.ShMerkmalDbRow[12].GetDbValue("wert"));

            // Zusatzfeld
            AddControl(this.textBoxZusatzfeld, this.ShDossierEx.ShDossierZusatzfeldDbRow[109].GetDbValue("wert"));
        }

        /// <summary>
        /// Nothing specific to this section is added here.
        /// </summary>
        public override void UpdateControls()
        {
            base.UpdateControls();
        }

        public override bool UpdateData()
        {
            return base.UpdateData();
        }
    }
}
