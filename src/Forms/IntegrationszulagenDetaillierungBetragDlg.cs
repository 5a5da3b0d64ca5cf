/*
 * Edits two linked need rows (labelled MIZ and IZU) of either an applicant (Antragsteller) or a
 * household person (UePersonEx). The base dialog calls InitNew or InitEdit, which bind six
 * controls to fields of rows 21 and 22 via AddControl. The bound rows come from either the regular
 * set or the Dalrivik set, depending on m_eContext. The comboboxes are then filled and the
 * controls refreshed and enabled. The two answer comboboxes clear each other's dependent fields
 * when one is answered with value 1. SaveDb checks write permission and validation before writing
 * back through UpdateData.
 */
using System;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;

using EVSARA.Sections;
using EVSARA.Services;
using EVSARA.Entities.Model;
using EVSARA.Services.Extensions;
using EVSARA.Services.Interfaces;

namespace EVSARA.Forms
{
    public partial class IntegrationszulagenDetaillierungBetragDlg : ControlFilterDlg
    {
        #region Member Variables

        /// <summary>
        /// Dossier that supplies the applicant rows and the address shown in labelPerson; only used
        /// when m_entity is an Antragsteller.
        /// </summary>
        private ShDossierEx m_ShdossierEx;
        private UCSectionManager m_sectionManager;
        private SectionID m_sectionID;
        /// <summary>
        /// Decides which row source is bound: an Antragsteller uses rows from m_ShdossierEx, a
        /// UePersonEx uses its own rows, and any other type binds nothing.
        /// </summary>
        private CEntityBase m_entity;
        /// <summary>
        /// Together with m_entity, picks the row set: Standard and SAS select the regular rows,
        /// every other value selects the Dalrivik rows.
        /// </summary>
        private eIntegrationszulagenDetaillierung m_eContext;
        /// <summary>
        /// Set only by SaveDb during an update; it stays false for a new record or when SaveDb
        /// never ran.
        /// </summary>
        private bool m_bModified;

        #endregion Member Variables

        #region Properties

        // Eigenschaften
        //
        public bool Modified
        {
            // Lets the caller read, after saving, whether an edited record had changes when SaveDb
            // ran.
            get { return m_bModified; }
        }

        #endregion Properties

        #region Construction

        /// <summary>
        /// Leaves every field unset; with m_entity null, both InitDialog and InitComboboxes skip
        /// all branches.
        /// </summary>
        public IntegrationszulagenDetaillierungBetragDlg()
            : base()
        {

        }

        public IntegrationszulagenDetaillierungBetragDlg(ShDossierEx dossierEx, UCSectionManager sectionManager, SectionID sectionID, CEntityBase entity, eIntegrationszulagenDetaillierung eContext = eIntegrationszulagenDetaillierung.Standard)
            : base(sectionManager, sectionID)
        {
            // These fields are stored before InitializeComponent, but they are only read later,
            // when the base dialog calls InitNew or InitEdit.
            m_ShdossierEx = dossierEx;
            m_sectionManager = sectionManager;
            m_sectionID = sectionID;
            m_entity = entity;
            m_eContext = eContext;

            InitializeComponent();
        }

        #endregion Construction

        #region ControlFilterDlg

        // Init new
        //
        protected override bool InitNew()
        {
            // Binding comes first, so the comboboxes are bound before OnAfterInitNew fills their
            // items in InitComboboxes.
            InitDialog();

            // Folgeaktionen
            bool bNext = OnAfterInitNew();
            // Runs after the items are queried, so the comboboxes already hold their lists when
            // the controls are refreshed and enabled.
            UpdateControls();
            EnableControls();

            return bNext;
        }

        // Init Edit
        //
        protected override bool InitEdit()
        {
            // Same order as InitNew: bind, load combobox items, then refresh and enable the
            // controls.
            InitDialog();

            // Folgeaktionen
            bool bNext = OnAfterInitEdit();
            UpdateControls();
            EnableControls();

            return bNext;
        }

        // Dialog initialisieren
        //
        protected void InitDialog()
        {
            // An Antragsteller takes its rows from the dossier, and a UePersonEx from its own row
            // collections.
            if (m_entity is Antragsteller)
            {
                // Standard and SAS both bind to the regular need rows; every other context binds
                // to the Dalrivik rows. Row 21 holds the MIZ values and row 22 the IZU values.
                // InitComboboxes must pick the same row set, or the combobox items would be
                // queried for other rows than the ones bound here.
                if((m_eContext == eIntegrationszulagenDetaillierung.Standard || m_eContext == eIntegrationszulagenDetaillierung.SAS))
                {
                    // ANTWORT_MIZ ------------------------  
                    this.AddControl(comboBoxAntwortMIZ, m_ShdossierEx.AntragstellerBedarfList.DbRow[21].GetDbValue("b_in_abklaerung"));   // MIZ
                    // BETRAG_MIZ
                    this.AddControl(textBoxBetragMIZ, m_ShdossierEx.AntragstellerBedarfList.DbRow[21].GetDbValue("betrag"));
                    // MASSNAHME_MIZ
                    this.AddControl(comboBoxMassnahmeMIZ, m_ShdossierEx.AntragstellerBedarfList.DbRow[21].GetDbValue("massnahme_grund_id"));
                    // ------------------------------------

                    // ANTWORT_IZU ------------------------  
                    this.AddControl(comboBoxAntwortIZU, m_ShdossierEx.AntragstellerBedarfList.DbRow[22].GetDbValue("b_in_abklaerung"));   // IZU
                    // BETRAG_IZU
                    this.AddControl(textBoxBetragIZU, m_ShdossierEx.AntragstellerBedarfList.DbRow[22].GetDbValue("betrag"));
                    // MASSNAHME_IZU
                    this.AddControl(comboBoxMassnahmeIZU, m_ShdossierEx.AntragstellerBedarfList.DbRow[22].GetDbValue("massnahme_grund_id"));
                    // ------------------------------------

                    m_DbRow = m_ShdossierEx.AntragstellerBedarfeDbRow[21];
                }
                else 
                {
                    // ANTWORT_MIZ ------------------------  
                    this.AddControl(comboBoxAntwortMIZ, m_ShdossierEx.AntragstellerBedarfListDalrivik.DbRow[21].GetDbValue("b_in_abklaerung"));   // MIZ
                    // BETRAG_MIZ
                    this.AddControl(textBoxBetragMIZ, m_ShdossierEx.AntragstellerBedarfListDalrivik.DbRow[21].GetDbValue("betrag"));
                    // MASSNAHME_MIZ
                    this.AddControl(comboBoxMassnahmeMIZ, m_ShdossierEx.AntragstellerBedarfListDalrivik.DbRow[21].GetDbValue("massnahme_grund_id"));
                    // ------------------------------------

                    // ANTWORT_IZU ------------------------  
                    this.AddControl(comboBoxAntwortIZU, m_ShdossierEx.AntragstellerBedarfListDalrivik.DbRow[22].GetDbValue("b_in_abklaerung"));   // IZU
                    // BETRAG_IZU
                    this.AddControl(textBoxBetragIZU, m_ShdossierEx.AntragstellerBedarfListDalrivik.DbRow[22].GetDbValue("betrag"));
                    // MASSNAHME_IZU
                    this.AddControl(comboBoxMassnahmeIZU, m_ShdossierEx.AntragstellerBedarfListDalrivik.DbRow[22].GetDbValue("massnahme_grund_id"));
                    // ------------------------------------

                    m_DbRow = m_ShdossierEx.AntragstellerBedarfeDalrivikDbRow[21];
                }

                // Fixed tags for the applicant, the same values the designer sets; the UePersonEx
                // branch replaces them with person-specific ones.
                comboBoxAntwortMIZ.Tag = "V10.211";
                textBoxBetragMIZ.Tag = "V10.212";
                comboBoxMassnahmeMIZ.Tag = "V10.213";
                comboBoxAntwortIZU.Tag = "V10.221";
                textBoxBetragIZU.Tag = "V10.222";
                comboBoxMassnahmeIZU.Tag = "V10.223";

                // The localized text for the key is used as a format string, with the surname as
                // argument 0 and the first name as argument 1.
                labelPerson.Text = string.Format(GetBezeichnung(labelPerson, "LABEL_PERSON_NN_VN"), m_ShdossierEx.Adresse.Nachname, m_ShdossierEx.Adresse.Vorname);
            }
            
            // Not an else branch: if m_entity were of neither type, no control is bound and
            // m_DbRow keeps whatever value it held before.
            if (m_entity is UePersonEx)
            {
                UePersonEx uePersonEx = (UePersonEx)m_entity;

                if ((m_eContext == eIntegrationszulagenDetaillierung.Standard || m_eContext == eIntegrationszulagenDetaillierung.SAS))
                {
                    // ANTWORT_MIZ ------------------------  
                    this.AddControl(comboBoxAntwortMIZ, uePersonEx.UeBedarfDbRow[21].GetDbValue("b_in_abklaerung"));   // MIZ
                    // BETRAG_MIZ
                    this.AddControl(textBoxBetragMIZ, uePersonEx.UeBedarfDbRow[21].GetDbValue("betrag"));
                    // MASSNAHME_MIZ
                    this.AddControl(comboBoxMassnahmeMIZ, uePersonEx.UeBedarfDbRow[21].GetDbValue("massnahme_grund_id"));
                    // ------------------------------------

                    // ANTWORT_IZU ------------------------
                    this.AddControl(comboBoxAntwortIZU, uePersonEx.UeBedarfDbRow[22].GetDbValue("b_in_abklaerung"));   // IZU
                    // BETRAG_IZU
                    this.AddControl(textBoxBetragIZU, uePersonEx.UeBedarfDbRow[22].GetDbValue("betrag"));
                    // MASSNAHME_IZU
                    this.AddControl(comboBoxMassnahmeIZU, uePersonEx.UeBedarfDbRow[22].GetDbValue("massnahme_grund_id"));
                    // ------------------------------------

                    m_DbRow = uePersonEx.UeBedarfDbRow[21];
                }
                else
                {
                    // ANTWORT_MIZ ------------------------  
                    this.AddControl(comboBoxAntwortMIZ, uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("b_in_abklaerung"));   // MIZ
                    // BETRAG_MIZ
                    this.AddControl(textBoxBetragMIZ, uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("betrag"));
                    // MASSNAHME_MIZ
                    this.AddControl(comboBoxMassnahmeMIZ, uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("massnahme_grund_id"));
                    // ------------------------------------

                    // ANTWORT_IZU ------------------------
                    this.AddControl(comboBoxAntwortIZU, uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("b_in_abklaerung"));   // IZU
                    // BETRAG_IZU
                    this.AddControl(textBoxBetragIZU, uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("betrag"));
                    // MASSNAHME_IZU
                    this.AddControl(comboBoxMassnahmeIZU, uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("massnahme_grund_id"));
                    // ------------------------------------

                    m_DbRow = uePersonEx.UeBedarfDbRowDalrivik[21];
                }

                // Tags embed the person id so each household member has distinct identifiers; for
                // UePersonId 7 the MIZ answer tag becomes "V11.7.211".
                comboBoxAntwortMIZ.Tag = string.Format("V11.{0}.211", uePersonEx.UePersonId);
                textBoxBetragMIZ.Tag = string.Format("V11.{0}.212", uePersonEx.UePersonId);
                comboBoxMassnahmeMIZ.Tag = string.Format("V11.{0}.213", uePersonEx.UePersonId);
                comboBoxAntwortIZU.Tag = string.Format("V11.{0}.221", uePersonEx.UePersonId);
                textBoxBetragIZU.Tag = string.Format("V11.{0}.222", uePersonEx.UePersonId); ;
                comboBoxMassnahmeIZU.Tag = string.Format("V11.{0}.223", uePersonEx.UePersonId);

                // Same format key as for the applicant, filled with the household person's own
                // surname and first name.
                labelPerson.Text = string.Format(GetBezeichnung(labelPerson, "LABEL_PERSON_NN_VN"), uePersonEx.Nachname, uePersonEx.Vorname);
            }

            // the row of the entity chosen above (row 21) works with the dialog's factory
            m_DbRow.DbObjectFactory = DbObjectFactory;
        }

        // Comboboxen initialisieren
        //
        private void InitComboboxes()
        {
            // Mirrors InitDialog's branching on entity type and context, and queries items for
            // rows 21 and 22.
            if (m_entity is Antragsteller)
            {
                if ((m_eContext == eIntegrationszulagenDetaillierung.Standard || m_eContext == eIntegrationszulagenDetaillierung.SAS))
                {
                    // Each query receives the row's current value for the field plus the current
                    // DB operation and language. The MIZ answer list uses codetable "v_antwort",
                    // the IZU list "v_antwort1".
                    this.comboBoxAntwortMIZ.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetCodetableQuery("v_antwort", this.m_eDbOperation, m_ShdossierEx.AntragstellerBedarfeDbRow[21].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    // The MIZ reason list is queried with filter "1", while the IZU reason list
                    // further down uses "2,3", so the two comboboxes offer different reasons.
                    this.comboBoxMassnahmeMIZ.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetMassnahmeGrundQuery("1", this.m_eDbOperation, m_ShdossierEx.AntragstellerBedarfeDbRow[21].GetDbValue("massnahme_grund_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

                    this.comboBoxAntwortIZU.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetCodetableQuery("v_antwort1", this.m_eDbOperation, m_ShdossierEx.AntragstellerBedarfeDbRow[22].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    this.comboBoxMassnahmeIZU.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetMassnahmeGrundQuery("2,3", this.m_eDbOperation, m_ShdossierEx.AntragstellerBedarfeDbRow[22].GetDbValue("massnahme_grund_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                }
                else
                {
                    this.comboBoxAntwortMIZ.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetCodetableQuery("v_antwort", this.m_eDbOperation, m_ShdossierEx.AntragstellerBedarfeDalrivikDbRow[21].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    this.comboBoxMassnahmeMIZ.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetMassnahmeGrundQuery("1", this.m_eDbOperation, m_ShdossierEx.AntragstellerBedarfeDalrivikDbRow[21].GetDbValue("massnahme_grund_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

                    this.comboBoxAntwortIZU.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetCodetableQuery("v_antwort1", this.m_eDbOperation, m_ShdossierEx.AntragstellerBedarfeDalrivikDbRow[22].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    this.comboBoxMassnahmeIZU.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetMassnahmeGrundQuery("2,3", this.m_eDbOperation, m_ShdossierEx.AntragstellerBedarfeDalrivikDbRow[22].GetDbValue("massnahme_grund_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                }
                     
            }

            // Same four queries as for the applicant, but the current values come from the
            // person's own regular or Dalrivik rows.
            if (m_entity is UePersonEx)
            {
                UePersonEx uePersonEx = (UePersonEx)m_entity;

                if ((m_eContext == eIntegrationszulagenDetaillierung.Standard || m_eContext == eIntegrationszulagenDetaillierung.SAS))
                {
                    this.comboBoxAntwortMIZ.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetCodetableQuery("v_antwort", this.m_eDbOperation, uePersonEx.UeBedarfDbRow[21].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    this.comboBoxMassnahmeMIZ.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetMassnahmeGrundQuery("1", this.m_eDbOperation, uePersonEx.UeBedarfDbRow[21].GetDbValue("massnahme_grund_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

                    this.comboBoxAntwortIZU.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetCodetableQuery("v_antwort1", this.m_eDbOperation, uePersonEx.UeBedarfDbRow[22].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    this.comboBoxMassnahmeIZU.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetMassnahmeGrundQuery("2,3", this.m_eDbOperation, uePersonEx.UeBedarfDbRow[22].GetDbValue("massnahme_grund_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                }
                else
                {
                    this.comboBoxAntwortMIZ.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetCodetableQuery("v_antwort", this.m_eDbOperation, uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    this.comboBoxMassnahmeMIZ.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetMassnahmeGrundQuery("1", this.m_eDbOperation, uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("massnahme_grund_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

                    this.comboBoxAntwortIZU.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetCodetableQuery("v_antwort1", this.m_eDbOperation, uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    this.comboBoxMassnahmeIZU.QueryItems(Program.s_dbObjectFactory, Services.Utils.ComboBoxQueryHelper.GetMassnahmeGrundQuery("2,3", this.m_eDbOperation, uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("massnahme_grund_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
                }
            }
        }

        // Aktionen nach Initialisierung bei Neuanlage
        //
        protected override bool OnAfterInitNew()
        {
            // Items are loaded here, after InitDialog has bound the controls, and before base
            // processing returns the flag that InitNew passes on.
            InitComboboxes();
            return base.OnAfterInitNew();
        }

        // Aktionen nach Initialisierung bei Bearbeitung
        //
        protected override bool OnAfterInitEdit()
        {
            // Loads the combobox items for an existing record with the same queries used when
            // creating one.
            InitComboboxes();
            return base.OnAfterInitNew();
        }


        // Daten aktualisieren
        //
        protected override bool UpdateData()
        {
            // Adds nothing to the base behaviour, which writes the bound control values back to
            // their rows.
            return base.UpdateData();
        }

        // In Datenbank speichern
        //
        protected override bool SaveDb()
        {
            // Stays false unless validation passes and UpdateData reports success.
            bool bSave = false;

            // Without write permission nothing is validated or written and m_bModified is left
            // unchanged.
            if (!HasWritePermission)
                return false;

            // The change check runs before UpdateData, so it compares the controls with the row
            // values as they were before this save.
            if (m_eDbOperation == CDbDialog.DbOperation.dbUpdate)
                m_bModified = IsModified();

            // A failed validation returns false without calling UpdateData.
            if (ValidateControls())
                bSave = UpdateData();

            return bSave;
        }
        
        #endregion ControlFilterDlg

        #region Events

        // Dialog wird geladen
        //
        private void IntegrationszulagenDetaillierungBetragDlg_Load(object sender, EventArgs e)
        {
            // Gathers the bound DB controls before colours and labels are applied to them.
            CollectDbControls();

            SetBackColors();
            SetLabels();

            // When a variable number to jump to was given, the dialog either focuses the matching
            // control or reports that it was not found.
            if (!string.IsNullOrEmpty(GotoVarNo))
            {
                if (ContainsVarno(GotoVarNo))
                {
                    FoundVarno = true;
                    GotoControl(GotoVarNo);
                }
                else
                {
                    // The caller can read FoundVarno as false, and the dialog closes during its
                    // own Load without showing anything to edit.
                    FoundVarno = false;
                    this.Close();
                }
            }
        }

        // FormClosing
        //
        private void IntegrationszulagenDetaillierungBetragDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the DB controls gathered in the Load handler whenever the dialog closes,
            // including the early close from Load.
            RemoveDbControls();
        }             
        
        // Combobox Antwort MIZ neu gewählt
        //
        private void comboBoxAntwortMIZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens while the selection is empty, for example after it has been reset to
            // null.
            if(comboBoxAntwortMIZ.SelectedItem != null)
            {
                // The cast assumes the item's DbValue is a CDbValueInt32; an item of any other
                // value type throws an InvalidCastException.
                if((int)((CDbValueInt32)((CDbComboBox.CDbComboBoxItem)comboBoxAntwortMIZ.SelectedItem).DbValue).Value == 1)
                {
                    // Answer 1 on MIZ forces the IZU answer to value 2 and clears IZU's reason and
                    // amount. Example: picking MIZ answer 1 leaves IZU at answer 2 with no reason
                    // and an empty amount. If SelectItem raises SelectedIndexChanged, the IZU
                    // handler sees value 2 and only clears the IZU amount, so the handlers do not
                    // loop.
                    this.comboBoxAntwortIZU.SelectItem(new CDbValueInt32() { Value = 2 });
                    comboBoxMassnahmeIZU.SelectedItem = null;
                    textBoxBetragIZU.Text = string.Empty;
                }
                else
                {
                    // Any answer other than 1 empties the MIZ amount; the MIZ reason selection is
                    // left as it is.
                    textBoxBetragMIZ.Text = string.Empty;
                }
            }
        }

        // Combobox Antwort IZU neu gewählt
        //
        private void comboBoxAntwortIZU_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirror of the MIZ handler, with the roles of the two control groups swapped.
            if (comboBoxAntwortIZU.SelectedItem != null)
            {
                if ((int)((CDbValueInt32)((CDbComboBox.CDbComboBoxItem)comboBoxAntwortIZU.SelectedItem).DbValue).Value == 1)
                {
                    // Answer 1 on IZU forces MIZ to answer 2 and clears MIZ's reason and amount.
                    // Selecting value 2 on MIZ can only lead the MIZ handler to clear the MIZ
                    // amount, which is already empty.
                    this.comboBoxAntwortMIZ.SelectItem(new CDbValueInt32() { Value = 2 });
                    comboBoxMassnahmeMIZ.SelectedItem = null;
                    textBoxBetragMIZ.Text = string.Empty;
                }
                else
                {
                    // Any answer other than 1 empties the IZU amount while keeping its reason
                    // selection.
                    textBoxBetragIZU.Text = string.Empty;
                }
            }
        }

        #endregion Events
    }
}
