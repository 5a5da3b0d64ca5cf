/*
 * Builds the housing-situation section panel by binding two code-table combo boxes and two numeric
 * text boxes to columns of the dossier row and the applicant row. InitSection registers the
 * controls with their stored values and subscribes to the dossier's LeistungsartChanged event.
 * OnAfterInitNew and OnAfterInitEdit fill both combo boxes from their views. When
 * LeistungsartChanged fires, only the housing-status list is queried again, filtered by the
 * dossier's current sh_leistungsart_id.
 */
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using EVSARA.DbControls;
using EVSARA.Entities;
using EVSARA.Entities.Model;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Utils;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EVSARA.Sections
{
    /// <summary>
    /// Wohnsituation
    /// </summary>
    public partial class UCSectionWohnsituation : UCSectionPanelBase
    {
        /// <summary>
        /// Passes the category and section identity for WOHNSITUATION to the base panel.
        /// </summary>
        public UCSectionWohnsituation()
            :base(Properties.Resources.IDS_CATEGORY_NAME_WOHNSITUATION,
                    Properties.Resources.IDS_CATEGORY_TITLE_WOHNSITUATION,
                    CategoryID.WOHNSITUATION,
                    Properties.Resources.IDS_SECTION_NAME_WOHNSITUATION,
                    Properties.Resources.IDS_SECTION_TITLE_WOHNSITUATION,
                    SectionID.WOHNSITUATION)
        {
            InitializeComponent();

            // Attaches comboBox_MouseWheel to every CDbEvsaraComboBox directly in Controls; ToList
            // forces the lazy Select to run, and without it no handler would be attached.
            Controls.OfType<CDbEvsaraComboBox>().Select(c => { c.MouseWheel += comboBox_MouseWheel; return c; }).ToList();

        }

        /// <summary>
        /// This section keeps no user settings, so loading and saving do nothing.
        /// </summary>
        public override void LoadSettings (string sUserConfigKeyName)
        {
        }
        
        public override void SaveSettings (string sUserConfigKeyName)
        {
        }

        /// <summary>
        /// called when the user clicks on the EVSARA section select button in the 
        /// toolbar or when the user tabs to the next section if autosectionchange
        /// is enabled in the EVSARA Variant.
        /// </summary>
        public override void InitSection()
        {
            base.InitSection();
            
            // The first three values come from DossierDbRow; the rent share in the last call comes
            // from AntragstellerDbRow.
            AddControl(comboBoxShWohnsituationId, DossierDbRow.GetDbValue("sh_wohnsituation_id"));
            AddControl(comboBoxWohnungsgroesseId, DossierDbRow.GetDbValue("wohnungsgroesse_id"));
            AddControl(textBoxWohnkostenInklNk, DossierDbRow.GetDbValue("wohnkosten_inkl_nk"));
            // After these registrations the LeistungsartChanged handler is removed before it is
            // added, so calling InitSection more than once still leaves a single subscription.
            AddControl(textBoxAntragstellerBetragMietanteil, AntragstellerDbRow.GetDbValue("betrag_mietanteil"));

            //
            //  listen for leistungsart change
            //
            ((ShDossier)ShDossierEx).LeistungsartChanged -= leistungsart_changed;
            ((ShDossier)ShDossierEx).LeistungsartChanged += leistungsart_changed;
        }

        /// <summary>
        /// The combo boxes are filled before the base step runs, for new records as well as edited
        /// ones.
        /// </summary>
        public override bool OnAfterInitNew()
        {
            InitComboboxes();
            return base.OnAfterInitNew();
        }

        public override bool OnAfterInitEdit()
        {
            InitComboboxes();
            return base.OnAfterInitEdit();
        }

        /// <summary>
        /// Called during resize, etc. 
        /// </summary>
        public override void UpdateControls()
        {
            // Adds nothing beyond the base behaviour.
            base.UpdateControls();

        }

        /// <summary>
        /// Called to update the Row with changed values, if the section panel has 
        /// changed and data updating is allowed.
        /// </summary>
        public override bool UpdateData()
        {
            // The result is true only when the base update reports a change.
            bool bChanged = false;
            if (base.UpdateData())
            {
                bChanged = true;
            }
            return bChanged;
        }

        /// <summary>
        /// comboboxen mit codetable abfüllen, dabei gesperrte einträge ggf. entfernen.
        /// </summary>
        private void InitComboboxes()
        {
            // Housing-status items depend on sh_leistungsart_id; the current operation and the
            // stored sh_wohnsituation_id are passed along with the language id.
            comboBoxShWohnsituationId.QueryItems(Program.s_dbObjectFactory,
                                        ComboBoxQueryHelper.GetLAGCodetableQuery("v_sh_wohnsituation",
                                                                            DossierDbRow.GetDbValue("sh_leistungsart_id"),
                                                                            m_eDbOperation,
                                                                            DossierDbRow.GetDbValue("sh_wohnsituation_id"),
                                                                            true, Program.s_dbObjectFactory, Program.s_SpracheId));
            // The size list uses the plain code-table query with no dependency on
            // sh_leistungsart_id.
            comboBoxWohnungsgroesseId.QueryItems(Program.s_dbObjectFactory,
                                        ComboBoxQueryHelper.GetCodetableExQuery("v_wohnungsgroesse", m_eDbOperation,
                                                                    DossierDbRow.GetDbValue("wohnungsgroesse_id"),
                                                                    true, Program.s_dbObjectFactory, Program.s_SpracheId));
        }

        /// <summary>
        /// Reads sh_leistungsart_id from DossierDbRow at the moment the event fires;
        /// comboBoxWohnungsgroesseId is left as it is.
        /// </summary>
        private void leistungsart_changed(object sender, EventArgs e)
        {
            // Uses the same query as the first step of InitComboboxes, so both paths build the
            // housing-status list the same way.
            comboBoxShWohnsituationId.QueryItems(Program.s_dbObjectFactory,
                                        ComboBoxQueryHelper.GetLAGCodetableQuery("v_sh_wohnsituation",
                                                                            DossierDbRow.GetDbValue("sh_leistungsart_id"),
                                                                            m_eDbOperation,
                                                                            DossierDbRow.GetDbValue("sh_wohnsituation_id"),
                                                                            true, Program.s_dbObjectFactory, Program.s_SpracheId));
        }
    }
}
