/*
 * Shows the health section of a dossier and binds its controls to database values. InitSection
 * ties each control to a field, reading from the applicant row or the dossier row. After a new or
 * edit initialisation, the combo boxes are filled from code tables before the base class
 * continues. A handler on the dossier's Leistungsart change presets the premium subsidy answer,
 * but only while a record is being added. Loading, saving, validation and modification checks are
 * left to the base class.
 */
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.Entities.Model;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Utils;
using System;
using System.Linq;

namespace EVSARA.Sections
{
    public partial class UCSectionGesundheit : UCSectionPanelBase
    {
        public UCSectionGesundheit()
            : base(
                Properties.Resources.IDS_CATEGORY_NAME_GESUNDHEIT,
                Properties.Resources.IDS_CATEGORY_TITLE_GESUNDHEIT,
                CategoryID.Gesundheit_8,
                Properties.Resources.IDS_SECTION_NAME_GESUNDHEIT,
                Properties.Resources.IDS_SECTION_TITLE_GESUNDHEIT,
                SectionID.Gesundheit_8)
        {
            InitializeComponent();

            // ToList forces the lazy Select to run; without it, no MouseWheel handler would ever
            // be attached.
            Controls
                .OfType<CDbEvsaraComboBox>()
                .Select(c => { c.MouseWheel += comboBox_MouseWheel; return c; })
                .ToList();
        }

        /// <summary>
        /// This section keeps no per-user settings, so both settings hooks are empty.
        /// </summary>
        public override void LoadSettings(string sUserConfigKeyName)
        {
        }

        public override void SaveSettings(string sUserConfigKeyName)
        {
        }

        public override void InitSection()
        {
            base.InitSection();

            // The applicant fields come from AntragstellerDbRow, while the care-case count and the
            // carer id come from DossierDbRow.
            AddControl(comboBoxAntragstellerBIvEingliederung, AntragstellerDbRow.GetDbValue("b_iv_eingliederung"));
            AddControl(textBoxAnzPflegefaelleHh, DossierDbRow.GetDbValue("anz_pflegefaelle_hh"));
            AddControl(comboBoxPflegerId, DossierDbRow.GetDbValue("pfleger_id"));
            AddControl(comboBoxAntragstellerBKkGrundversicherung, AntragstellerDbRow.GetDbValue("b_kk_grundversicherung"));
            AddControl(comboBoxAntragstellerBKkZusatzversicherung, AntragstellerDbRow.GetDbValue("b_kk_zusatzversicherung"));
            AddControl(textBoxAntragstellerKkName, AntragstellerDbRow.GetDbValue("kk_name"));
            AddControl(textBoxAntragstellerKkPraemieMt, AntragstellerDbRow.GetDbValue("kk_praemie_mt"));
            AddControl(comboBoxAntragstellerBKkPraemienzuschuss, AntragstellerDbRow.GetDbValue("b_kk_praemienzuschuss"));
            AddControl(textBoxAntragstellerKkZuschussBetrag, AntragstellerDbRow.GetDbValue("kk_zuschuss_betrag"));

            ((ShDossier)ShDossierEx).LeistungsartChanged -= leistungsart_changed;
            ((ShDossier)ShDossierEx).LeistungsartChanged += leistungsart_changed;
        }

        public override bool OnAfterInitNew()
        {
            // Combo items are loaded before the base call so that they exist when the base class
            // acts on the bound controls.
            InitComboboxes();
            return base.OnAfterInitNew();
        }

        public override bool OnAfterInitEdit()
        {
            InitComboboxes();
            return base.OnAfterInitEdit();
        }

        public override void UpdateControls()
        {
            base.UpdateControls();
        }

        public override bool IsModified()
        {
            return base.IsModified();
        }

        public override bool UpdateData()
        {
            // The result equals base.UpdateData(): true only when the base update succeeds.
            bool bRetVal = false;

            if (base.UpdateData())
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        private void InitComboboxes()
        {
            // Each query gets the current operation, the field's stored value and the user's
            // language. The IV and subsidy boxes read table v_antwort1, the two insurance boxes
            // read v_antwort, and the carer box uses the Ex variant.
            comboBoxAntragstellerBIvEingliederung.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort1", m_eDbOperation, AntragstellerDbRow.GetDbValue("b_iv_eingliederung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
            comboBoxPflegerId.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableExQuery("v_pfleger", m_eDbOperation, DossierDbRow.GetDbValue("pfleger_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

            comboBoxAntragstellerBKkGrundversicherung.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, AntragstellerDbRow.GetDbValue("b_kk_grundversicherung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
            comboBoxAntragstellerBKkZusatzversicherung.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, AntragstellerDbRow.GetDbValue("b_kk_zusatzversicherung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
            comboBoxAntragstellerBKkPraemienzuschuss.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort1", m_eDbOperation, AntragstellerDbRow.GetDbValue("b_kk_praemienzuschuss"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
        }

        private void leistungsart_changed(object sender, EventArgs e)
        {
            // Editing an existing record never changes the selection. When adding, a Leistungsart
            // id other than 50 also leaves the current choice untouched rather than clearing it.
            if (m_eDbOperation == CDbDialog.DbOperation.eAdd)
            {
                if (((ShDossier)ShDossierEx).ShLeistungsartId == 50)
                {
                    // Preselects code 2 in the premium subsidy box, overwriting whatever the user
                    // has already chosen there.
                    comboBoxAntragstellerBKkPraemienzuschuss.SelectItem(new CDbValueInt32("b_kk_praemienzuschuss", 2));
                }
            }
        }
    }
}
