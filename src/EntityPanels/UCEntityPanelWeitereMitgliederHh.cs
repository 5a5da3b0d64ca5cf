/*
 * Provides the edit panel for one household member (HhPerson). InitPanel registers every control
 * with a column value taken from a proxy HhPerson, and InitEntity then loads the real entity's
 * values and subscribes to its PropertyChanged. Three fields (AHV number, nationality code,
 * birth-country code) are bound to standalone string values. The Display methods fill them by hand
 * from the entity and the "v_land" view, and the Update methods write them back after
 * base.UpdateData. User edits flow to the entity through the TextChanged handlers and
 * OnHhPersonUpdated; entity changes flow back to the controls through hhPerson_PropertyChanged.
 * The flags m_bInit and the inherited m_bIsUpdateControls keep programmatic loads from counting as
 * user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Forms.WinFrame;

namespace EVSARA.EntityPanels
{
    public partial class UCEntityPanelWeitereMitgliederHh : UCEntityPanelBase
    {
        /// <summary>
        /// Panel-level change flag, reported by IsModified together with the base result. Set by
        /// OnHhPersonUpdated, date edits and entity property changes; reset only in InitEntity.
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// True only while InitEntity loads values, so the TextChanged events raised by
        /// SetControlDbValue do not mark the entity modified or notify the dossier through
        /// OnHhPersonUpdated.
        /// </summary>
        private bool m_bInit;
        public UCEntityPanelWeitereMitgliederHh()
        {
            // Must run before the wheel hook below, because that hook enumerates the controls
            // created here.
            InitializeComponent();

            // Hooks the wheel handler on every CDbEvsaraComboBox, whether it sits directly on the
            // panel or inside one of the nested table layouts. Union drops a control found by both
            // searches, so it is hooked only once. ToList is needed only to force the lazy Select
            // to run; without it no handler would be attached.
            this.Controls.OfType<DbControls.CDbEvsaraComboBox>().Union(this.GetPanelControls<DbControls.CDbEvsaraComboBox>()).Select(c => { c.MouseWheel += comboBox_MouseWheel; return c; }).ToList();
        }

        /// <summary>
        /// Initialize the panel.
        /// </summary>
        public override void InitPanel()
        {
            base.InitPanel();

            // The proxy only supplies DbValue objects that describe each column for AddControl;
            // the real values are loaded later in InitEntity. The control array is cleared first,
            // so calling InitPanel again does not register controls twice.
            EVSARA.Entities.Model.HhPerson proxyHhPerson = new EVSARA.Entities.Model.HhPerson();

            // Initialize array of controls.
            m_ControlArray.Clear();
            AddControl(textBoxHhPersonNachname, proxyHhPerson.GetDbValue("nachname"));
            AddControl(textBoxHhPersonVorname, proxyHhPerson.GetDbValue("vorname"));
            AddControl(textBoxFruehererName, proxyHhPerson.GetDbValue("frueherer_name"));
            AddControl(comboBoxHhPersonVerwandtschaftsgradId, proxyHhPerson.GetDbValue("verwandtschaftsgrad_id"));
            AddControl(comboBoxHhPersonBSeparateUnterstuetzung, proxyHhPerson.GetDbValue("b_separate_unterstuetzung"));
            // The AHV box is bound to a standalone string value, not to an entity column. The
            // entity holds the number split into AhvNr8 and AhvNr3, which DisplayAhvNr joins and
            // UpdateAhvNr splits.
            CDbValueString ahvNrDummy = (CDbValueString)CDbValueFactory.CreateDbValue("ahv_nr", typeof(string), true);
            AddControl(textBoxHhPersonAhvNr, ahvNrDummy);
            AddControl(textBoxHhPersonVersichertennummer, proxyHhPerson.GetDbValue("versichertennummer"));
            AddControl(comboBoxHhPersonGeschlechtId, proxyHhPerson.GetDbValue("geschlecht_id"));
            AddControl(dateControlHhPersonDatGeburt, proxyHhPerson.GetDbValue("dat_geburt"));
            // The entity stores an integer NationalitaetLandId while the box shows a code. The box
            // therefore gets its own string value, and LabelQueryHelper converts between the two
            // in DisplayNationalitaetLand and UpdateNationalitaetLand.
            CDbValueString nationalitaetLandDummy = (CDbValueString)CDbValueFactory.CreateDbValue("nationalitaet_land_alpha_code", typeof(string), true);
            AddControl(textBoxHhPersonNationalitaetLandCode, nationalitaetLandDummy);
            AddControl(textBoxGeburtsort, proxyHhPerson.GetDbValue("geburtsort"));
            // Same arrangement for the birth country: code text in the box, integer
            // GeburtsortLandId in the entity, converted in DisplayGeburtsLandId and
            // UpdateGeburtsortLandId.
            CDbValueString geburtsLandDummy = (CDbValueString)CDbValueFactory.CreateDbValue("geburtsland_alpha_code", typeof(string), true);
            AddControl(textBoxGeburtsLandId, geburtsLandDummy);
        }

        public void InitEntity(EVSARA.Entities.Model.HhPerson hhPerson)
        {
            // Both flags are set before any control is touched, so the change handlers fired by
            // the loads below see m_bInit and do nothing.
            m_bModified = false;
            m_bInit = true;

            base.InitEntity(hhPerson);

            // Initialize controls with values from business object.
            SetControlDbValue(textBoxHhPersonNachname, hhPerson.GetDbValue("nachname"));
            SetControlDbValue(textBoxHhPersonVorname, hhPerson.GetDbValue("vorname"));
            SetControlDbValue(textBoxFruehererName, hhPerson.GetDbValue("frueherer_name"));
            SetControlDbValue(comboBoxHhPersonVerwandtschaftsgradId, hhPerson.GetDbValue("verwandtschaftsgrad_id"));
            SetControlDbValue(comboBoxHhPersonBSeparateUnterstuetzung, hhPerson.GetDbValue("b_separate_unterstuetzung"));
            SetControlDbValue(textBoxHhPersonVersichertennummer, hhPerson.GetDbValue("versichertennummer"));
            SetControlDbValue(comboBoxHhPersonGeschlechtId, hhPerson.GetDbValue("geschlecht_id"));
            SetControlDbValue(dateControlHhPersonDatGeburt, hhPerson.GetDbValue("dat_geburt"));
            // The code boxes get newly created string values instead of entity columns; their text
            // is filled in by DisplayNationalitaetLand and DisplayGeburtsLandId, not by this call.
            CDbValueString nationalitaetLandDummy = (CDbValueString)CDbValueFactory.CreateDbValue("nationalitaet_land_alpha_code", typeof(string), true);
            SetControlDbValue(textBoxHhPersonNationalitaetLandCode, nationalitaetLandDummy);
            SetControlDbValue(textBoxGeburtsort, hhPerson.GetDbValue("geburtsort"));
            CDbValueString geburtsLandDummy = (CDbValueString)CDbValueFactory.CreateDbValue("geburtsland_alpha_code", typeof(string), true);
            SetControlDbValue(textBoxGeburtsLandId, geburtsLandDummy);
            EnableControls();

            // subscribe to change event
            hhPerson.PropertyChanged -= hhPerson_PropertyChanged;
            // Paired with the removal just above, so re-initialising with the same HhPerson leaves
            // one subscription and each property change is handled once.
            hhPerson.PropertyChanged += hhPerson_PropertyChanged;

            // Same remove-then-add pattern for the wheel handler, so a repeated InitEntity does
            // not stack a second handler on top of the one hooked in the constructor.
            this.Controls.OfType<DbControls.CDbEvsaraComboBox>().Union(this.GetPanelControls<DbControls.CDbEvsaraComboBox>()).Select(c => { c.MouseWheel -= comboBox_MouseWheel; c.MouseWheel += comboBox_MouseWheel; return c; }).ToList();

            // Cleared only after all values are loaded and handlers attached; from here on, text
            // changes are treated as user edits by OnHhPersonUpdated.
            m_bInit = false;
            // When the survey year changes, both country codes are re-resolved against the new
            // year by ShDossierEx_ErhebungsjahrChanged.
            ShDossierEx.ErhebungsjahrChanged += ShDossierEx_ErhebungsjahrChanged;
        }

        /// <summary>
        /// Enables or disables the controls of the panel depending on the current DbOperation.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            SetBackColors();
        }

        /// <summary>
        /// Update the controls with the internally stored values.
        /// Changes made in a control but not updated (send OnChange() to update the control)
        /// will not be displayed.
        /// </summary>
        public override void UpdateControls()
        {
            base.UpdateControls();
        }

        /// <summary>
        /// Display all special controls which is not updated.
        /// </summary>
        public override void DisplayControls()
        {
            // These three controls are bound to standalone values, so the base binding cannot fill
            // them from the entity; each Display method reads the entity directly.
            DisplayAhvNr();
            DisplayNationalitaetLand();
            DisplayGeburtsLandId();
        }

        public override bool IsModified()
        {
            // True if either the base detects a changed control value or a handler in this panel
            // set m_bModified, for example after a date edit or an entity property change.
            return base.IsModified() || m_bModified;
        }

	    public override bool UpdateData()
        {
        	bool bRet = false;

            // The AHV number and both country IDs are written to the entity only when the base
            // update succeeds; otherwise the entity keeps its previous values and false is
            // returned.
            if (base.UpdateData())
            {
                // Update number.
                UpdateAhvNr();
                // Update nationality.
                UpdateNationalitaetLand();
                // Update country of birth.
                UpdateGeburtsortLandId();

                // Set OK to permit closing the form.
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// This methods is called after the user selected "New".
        /// </summary>
        /// <returns></returns>
        public override bool OnAfterInitNew()
        {
            // The combo queries take m_eDbOperation and the entity's current value, so their item
            // lists are rebuilt for each new or edit session.
            InitComboboxes();

            return base.OnAfterInitNew();
        }

        /// <summary>
        /// This methods is called after the user selected "Edit".
        /// </summary>
        /// <returns></returns>
        public override bool OnAfterInitEdit()
        {
            // ComboBox bekommt Daten. Dies muss jedes Mal geschehen.
            InitComboboxes();

            return base.OnAfterInitEdit();
        }

        public override bool ValidateControls()
        {
            bool bValid = base.ValidateControls();

            return bValid;
        }

        /// <summary>
        /// Displays the special control AHV number.
        /// </summary>
        private void DisplayAhvNr()
        {
            // Concatenating two null strings gives an empty string, so a person without a number
            // shows an empty box. Example: AhvNr8 "12345678" and AhvNr3 "901" give "12345678901",
            // which UpdateAhvNr splits back the same way.
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;

            textBoxHhPersonAhvNr.Text = hhPerson.AhvNr8 + hhPerson.AhvNr3;
            // Copies the displayed text into the box's bound value so that both hold the same
            // number.
            textBoxHhPersonAhvNr.DbValue.Value = textBoxHhPersonAhvNr.Text;
            textBoxHhPersonAhvNr.UpdateData();
        }

        /// <summary>
        /// Displays the special control nationality.
        /// </summary>
        private void DisplayNationalitaetLand()
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            if (hhPerson != null)
            {
                // Only in an Edit operation is the code looked up from nationalitaet_land_id; in
                // any other operation just the name label is cleared and the box text stays as it
                // is.
                if (m_eDbOperation == CDbDialog.DbOperation.eEdit)
                {
                    // GetCode turns the entity's integer ID into its code for the current
                    // language; GetBezeichnung below returns the name valid for the dossier's
                    // year.
                    textBoxHhPersonNationalitaetLandCode.Text = EVSARA.Services.Utils.LabelQueryHelper.GetCode("v_land", hhPerson.GetDbValue("nationalitaet_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
                    textBoxHhPersonNationalitaetLandCode.DbValue.Value = textBoxHhPersonNationalitaetLandCode.Text;
                    labelhhPersonNationalitaetLand.Text = EVSARA.Services.Utils.LabelQueryHelper.GetBezeichnung("v_land", hhPerson.GetDbValue("nationalitaet_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
                }
                else
                {
                    labelhhPersonNationalitaetLand.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Display the label of the geburtsland id
        /// </summary>
        private void DisplayGeburtsLandId()
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            if (hhPerson != null)
            {
                // Same rule as for nationality: the code and name are shown only in Edit; in other
                // operations the label is cleared.
                if (m_eDbOperation == CDbDialog.DbOperation.eEdit)
                {
                    textBoxGeburtsLandId.Text = EVSARA.Services.Utils.LabelQueryHelper.GetCode("v_land", hhPerson.GetDbValue("geburtsort_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
                    textBoxGeburtsLandId.DbValue.Value = textBoxGeburtsLandId.Text;
                    labelHhPersonGeburtsortLand.Text = EVSARA.Services.Utils.LabelQueryHelper.GetBezeichnung("v_land", hhPerson.GetDbValue("geburtsort_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
                }
                else
                {
                    labelHhPersonGeburtsortLand.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Updates the entity with the current content of the special control AHV number.
        /// </summary>
        private void UpdateAhvNr()
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            if (hhPerson != null)
            {
                string strAhvNr = textBoxHhPersonAhvNr.Text;
                // Exactly 11 characters are split 8 + 3, e.g. "12345678901" becomes "12345678" and
                // "901". Any other length, including an empty box, sets both parts to null.
                if (strAhvNr.Length == 11)
                {
                    hhPerson.AhvNr8 = strAhvNr.Substring(0, 8);
                    hhPerson.AhvNr3 = strAhvNr.Substring(8, 3);
                }
                else
                {
                    hhPerson.AhvNr8 = null;
                    hhPerson.AhvNr3 = null;
                }
            }
        }

        /// <summary>
        /// Updates the entity with the current content of the special control nationality.
        /// </summary>
        private void UpdateNationalitaetLand()
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            if (hhPerson != null)
            {
                string nationCode = textBoxHhPersonNationalitaetLandCode.Text;
                // A code is accepted when it has exactly three characters or equals
                // StaticVariables.WeissNichtLandId. The ID is then looked up for the dossier year.
                // Any other text empties the box and sets the ID to null; for example, a
                // two-letter entry is discarded on save.
                if ((nationCode.Length == 3) || (nationCode == EVSARA.Services.StaticVariables.WeissNichtLandId))
                {
                    hhPerson.NationalitaetLandId = EVSARA.Services.Utils.LabelQueryHelper.GetIdByCode("v_land", nationCode, Program.s_dbObjectFactory, hhPerson?.NationalitaetLandId, ShDossierEx.Jahr);
                }
                else
                {
                    textBoxHhPersonNationalitaetLandCode.Text = String.Empty;
                    hhPerson.NationalitaetLandId = null;
                }
            }
        }

        private void UpdateGeburtsortLandId()
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            if (hhPerson != null)
            {
                string countryCode = textBoxGeburtsLandId.Text;
                // Same acceptance rule as UpdateNationalitaetLand: three characters or
                // WeissNichtLandId; anything else empties the box and nulls GeburtsortLandId.
                if ((countryCode.Length == 3) || (countryCode == EVSARA.Services.StaticVariables.WeissNichtLandId))
                {
                    hhPerson.GeburtsortLandId = EVSARA.Services.Utils.LabelQueryHelper.GetIdByCode("v_land", countryCode, Program.s_dbObjectFactory, hhPerson?.GeburtsortLandId, ShDossierEx.Jahr);
                }
                else
                {
                    textBoxGeburtsLandId.Text = String.Empty;
                    hhPerson.GeburtsortLandId = null;
                }
            }
        }

        /// <summary>
        /// Initialize the comboboxes
        /// </summary>
        public void InitComboboxes()
        {
            // Entity must already hold an HhPerson, because hhPerson is dereferenced below without
            // a check. Kinship and sex use GetCodetableExQuery, while the separate-support answer
            // uses GetCodetableQuery on "v_antwort". Each query receives the entity's current
            // value and the operation.
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;

            // Initialize dropdown for Verwandtschaftsgrad
            comboBoxHhPersonVerwandtschaftsgradId.QueryItems(Program.s_dbObjectFactory, EVSARA.Services.Utils.ComboBoxQueryHelper.GetCodetableExQuery("v_verwandtschaftsgrad", this.m_eDbOperation, hhPerson.GetDbValue("verwandtschaftsgrad_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
            // Initialize dropdown for BSeparateUnterstuetzung
            comboBoxHhPersonBSeparateUnterstuetzung.QueryItems(Program.s_dbObjectFactory, EVSARA.Services.Utils.ComboBoxQueryHelper.GetCodetableQuery("v_antwort", this.m_eDbOperation, hhPerson.GetDbValue("b_separate_unterstuetzung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
            // Initialize dropdown for Geschlecht
            comboBoxHhPersonGeschlechtId.QueryItems(Program.s_dbObjectFactory, EVSARA.Services.Utils.ComboBoxQueryHelper.GetCodetableExQuery("v_geschlecht", this.m_eDbOperation, hhPerson.GetDbValue("geschlecht_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
        }

        /// <summary>
        /// Get all controls of type T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private IEnumerable<T> GetPanelControls<T>() where T : Control
        {
            // Looks only at the direct children of the five table layouts. Union drops duplicates.
            // The designer places all three combo boxes directly in tableLayoutPanelMain, so they
            // are found there; this.Controls holds only panelDetails.
            return tableLayoutPanelMain.Controls.OfType<T>().Union(tableLayoutPanel2.Controls.OfType<T>()).Union(tableLayoutPanel3.Controls.OfType<T>()).Union(tableLayoutPanel4.Controls.OfType<T>()).Union(tableLayoutPanel5.Controls.OfType<T>());
        }

        /// <summary>
        /// Sets the tab text with the name of the HhPerson for repetition index.
        /// </summary>
        internal void SetText(int index)
        {
            // Prefers the first name, then the last name; null and empty are treated alike.
            // Example: both empty with index 2 gives "Person 2".
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            if (hhPerson.Vorname != null && hhPerson.Vorname.Length > 0)
            {
                this.Text = hhPerson.Vorname;
            }
            else if (hhPerson.Nachname != null && hhPerson.Nachname.Length > 0)
            {
                this.Text = hhPerson.Nachname;
            }
            else
            {
                this.Text = string.Format("Person {0}", index);
            }
        }
        #region handle changed hhPerson
        /// <summary>
        /// Handler for changed properties of a hhPerson
        /// </summary>
        /// <param name="hhPerson"></param>
        /// <param name="e"></param>
        private void OnHhPersonUpdated(EVSARA.Entities.Model.HhPerson hhPerson, EVSARA.Services.HhPersonChangedEventArgs e, Concevis.Windows.Controls.Db.IDbControl control)
        {
            // Acts only for user edits: not during a base control update, not during InitEntity,
            // and only with an entity. The entity is flagged, then the control's UpdateData call
            // runs, then the dossier is notified with the change type, and finally the panel flag
            // is set.
            if (!m_bIsUpdateControls && hhPerson != null && !this.m_bInit)
            {
                hhPerson.Modified = true;
                control.UpdateData();
                this.ShDossierEx.OnHhPersonUpdated(e);
                m_bModified = true;
            }
        }

        /// <summary>
        /// Event handler for changed contents of the last name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxHhPersonNachname_TextChanged(object sender, EventArgs e)
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            OnHhPersonUpdated(hhPerson, new EVSARA.Services.HhPersonChangedEventArgs(hhPerson, EVSARA.Services.PersonChangedType.Nachname), textBoxHhPersonNachname);
        }

        /// <summary>
        /// Event handler for changed contents of the first name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxHhPersonVorname_TextChanged(object sender, EventArgs e)
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            OnHhPersonUpdated(hhPerson, new EVSARA.Services.HhPersonChangedEventArgs(hhPerson, EVSARA.Services.PersonChangedType.Vorname), textBoxHhPersonVorname);
        }

        /// <summary>
        /// Event handler for changed contents of the previous name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxFruehererName_TextChanged(object sender, EventArgs e)
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            OnHhPersonUpdated(hhPerson, new EVSARA.Services.HhPersonChangedEventArgs(hhPerson, EVSARA.Services.PersonChangedType.FruehererName), textBoxFruehererName);
        }


        /// <summary>
        /// Event handler for changed contents of the combobox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxHhPersonVerwandtschaftsgradId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made while controls are being updated are ignored here as well as
            // inside OnHhPersonUpdated.
            if (!m_bIsUpdateControls)
            {
                EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
                OnHhPersonUpdated(hhPerson, new EVSARA.Services.HhPersonChangedEventArgs(hhPerson, EVSARA.Services.PersonChangedType.VerwandtschaftsgradId), comboBoxHhPersonVerwandtschaftsgradId);
            }
        }


        /// <summary>
        /// Event handler for changed contents of the social security number.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxHhPersonVersichertennummer_TextChanged(object sender, EventArgs e)
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            OnHhPersonUpdated(hhPerson, new EVSARA.Services.HhPersonChangedEventArgs(hhPerson, EVSARA.Services.PersonChangedType.Versichertennummer), textBoxHhPersonVersichertennummer);
        }

        /// <summary>
        /// This handles the inline help for the nationality label.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHhPersonNationalitaetLand_Enter(object sender, EventArgs e)
        {
            // The button shares the help entry of the code box through that box's Tag, so focusing
            // the search button shows the same help as the field.
            this.ShowHelp((string)textBoxHhPersonNationalitaetLandCode.Tag);
        }

        /// <summary>
        /// This handles the search for nationality.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHhPersonNationalitaetLand_Click(object sender, EventArgs e)
        {
            // The dialog title comes from the field label and the current code is preset. The year
            // is taken from the section manager's dossier when one is available. On OK the entity
            // ID, code text and name label are all set from the selection.
            EVSARA.Forms.SuchenDlg suchenDlg = new EVSARA.Forms.SuchenDlg();
            suchenDlg.Text = label9.Text;
            suchenDlg.Id = textBoxHhPersonNationalitaetLandCode.Text;
            suchenDlg.DbOperation = m_eDbOperation;
            suchenDlg.SuchenType = EVSARA.Forms.SuchenType.eSuchenLand;
            if (this.m_ucSectionManager != null && this.m_ucSectionManager.ShDossierEx != null)
            {
                suchenDlg.Erhebungsjahr = this.m_ucSectionManager.ShDossierEx.Jahr;
            }
            if (suchenDlg.ShowDialog() == DialogResult.OK)
            {
                EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
                hhPerson.NationalitaetLandId = EVSARA.Services.Utils.LabelQueryHelper.GetIdByCode("v_land", suchenDlg.Code, Program.s_dbObjectFactory, hhPerson.NationalitaetLandId, suchenDlg.Erhebungsjahr);
                textBoxHhPersonNationalitaetLandCode.Text = suchenDlg.Code;
                labelhhPersonNationalitaetLand.Text = suchenDlg.Bezeichnung;
            }
        }


        /// <summary>
        /// Event handler for changed contents of the field.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxHhPersonNationalitaetLandCode_TextChanged(object sender, EventArgs e)
        {
            // Runs the lookup on every change that is not a programmatic control update. A match
            // upper-cases the text, shows the name for the dossier year and stores the ID in the
            // entity. A miss shows the invalid-value text and leaves NationalitaetLandId as it
            // was.
            if (!m_bIsUpdateControls)
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;

                    int? nationId = EVSARA.Services.Utils.LabelQueryHelper.GetIdByCode("v_land", textBoxHhPersonNationalitaetLandCode.Text, Program.s_dbObjectFactory, hhPerson?.NationalitaetLandId, ShDossierEx.Jahr);
                    if (nationId.HasValue)
                    {
                        textBoxHhPersonNationalitaetLandCode.Text = textBoxHhPersonNationalitaetLandCode.Text.ToUpper();
                        // GetBezeichnung takes a DbValue, not an int, so the found ID is wrapped
                        // in a newly created int value before the name lookup.
                        CDbValueInt32 nationIdDummy = (CDbValueInt32)CDbValueFactory.CreateDbValue("nationalitaet_land_id", typeof(int), true);
                        nationIdDummy.Value = nationId;
                        labelhhPersonNationalitaetLand.Text = EVSARA.Services.Utils.LabelQueryHelper.GetBezeichnung("v_land", nationIdDummy, Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
                        hhPerson.NationalitaetLandId = nationId;
                    }
                    else
                    {
                        // The entity ID is not cleared here; UpdateNationalitaetLand decides again
                        // on save, using the code's length.
                        labelhhPersonNationalitaetLand.Text = Properties.Resources.IDS_UNGUELTIGER_WERT;
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for changed contents of the place of birth.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxGeburtsort_TextChanged(object sender, EventArgs e)
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            OnHhPersonUpdated(hhPerson, new EVSARA.Services.HhPersonChangedEventArgs(hhPerson, EVSARA.Services.PersonChangedType.Geburtsort), textBoxGeburtsort);
        }

        private void textBoxGeburtsLandId_TextChanged(object sender, EventArgs e)
        {
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
            // Unlike the nationality box, this box also reports the change through
            // OnHhPersonUpdated before its own lookup runs.
            OnHhPersonUpdated(hhPerson, new EVSARA.Services.HhPersonChangedEventArgs(hhPerson, EVSARA.Services.PersonChangedType.Geburtsland), textBoxGeburtsLandId);

            if (!m_bIsUpdateControls)
            {
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    // Read from Entity again; it is the same object as hhPerson above, which
                    // receives the ID below.
                    EVSARA.Entities.Model.HhPerson hhPerson2 = (EVSARA.Entities.Model.HhPerson)Entity;

                    int? geburtsLandId = EVSARA.Services.Utils.LabelQueryHelper.GetIdByCode("v_land", textBoxGeburtsLandId.Text, Program.s_dbObjectFactory, hhPerson2?.GeburtsortLandId, ShDossierEx.Jahr);
                    if (geburtsLandId.HasValue)
                    {
                        textBoxGeburtsLandId.Text = textBoxGeburtsLandId.Text.ToUpper();
                        CDbValueInt32 geburtsLandDummy = (CDbValueInt32)CDbValueFactory.CreateDbValue("geburtsort_land_id", typeof(int), true);
                        geburtsLandDummy.Value = geburtsLandId;
                        labelHhPersonGeburtsortLand.Text = EVSARA.Services.Utils.LabelQueryHelper.GetBezeichnung("v_land", geburtsLandDummy, Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
                        hhPerson.GeburtsortLandId = geburtsLandId;
                    }
                    else
                    {
                        // On a miss, GeburtsortLandId keeps its previous value;
                        // UpdateGeburtsortLandId rechecks the code when saving.
                        labelHhPersonGeburtsortLand.Text = Properties.Resources.IDS_UNGUELTIGER_WERT;
                    }
                }
            }
        }




        private void dateControlHhPersonDatGeburt_DateEdited(object sender, EventArgs e)
        {
            // A date edit writes the control's value and sets the panel flag directly; it does not
            // go through OnHhPersonUpdated, so the dossier gets no change notification.
            if (!m_bIsUpdateControls)
            {
                dateControlHhPersonDatGeburt.UpdateData();
                m_bModified = true;
            }
        }

        /// <summary>
        /// Event handler for changed properties of a hhPerson
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hhPerson_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Maps each entity property name to its control and sets the panel flag; unlisted
            // names, such as the AHV parts, change nothing. Writing a text box's Text here can
            // raise its TextChanged handler, which goes through OnHhPersonUpdated.
            EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;

            if (e.PropertyName == "Nachname")
            {
                textBoxHhPersonNachname.Text = hhPerson.Nachname;
                m_bModified = true;
            }
            else if (e.PropertyName == "Vorname")
            {
                textBoxHhPersonVorname.Text = hhPerson.Vorname;
                m_bModified = true;
            }
            else if (e.PropertyName == "FruehererName")
            {
                textBoxFruehererName.Text = hhPerson.FruehererName;
                m_bModified = true;
            }
            else if (e.PropertyName == "GeschlechtId")
            {
                // The combo box is positioned by the entity's DbValue rather than by a property
                // value.
                comboBoxHhPersonGeschlechtId.SelectItem(hhPerson.GetDbValue("geschlecht_id"));
                m_bModified = true;
            }
            else if (e.PropertyName == "DatGeburt")
            {
                dateControlHhPersonDatGeburt.UpdateControl();
                m_bModified = true;
            }
            else if (e.PropertyName == "NationalitaetLandId")
            {
                // Refreshing through the Display method fills the code box only in Edit; in other
                // operations only the name label is cleared.
                DisplayNationalitaetLand();
                m_bModified = true;
            }
            else if (e.PropertyName == "Geburtsort")
            {
                textBoxGeburtsort.Text = hhPerson.Geburtsort;
                m_bModified = true;
            }
            else if (e.PropertyName == "Versichertennummer")
            {
                textBoxHhPersonVersichertennummer.Text = hhPerson.Versichertennummer;
                m_bModified = true;
            }
            else if (e.PropertyName == "GeburtsortLandId")
            {
                DisplayGeburtsLandId();
                m_bModified = true;
            }
        }
        #endregion

        private void buttonHhPersonGeburtslandId_Enter(object sender, EventArgs e)
        {
            // Shows the help entry attached to the birth-country box, as the nationality button
            // does for its box.
            this.ShowHelp((string)textBoxGeburtsLandId.Tag);
        }

        private void buttonHhPersonGeburtslandId_Click(object sender, EventArgs e)
        {
            EVSARA.Forms.SuchenDlg suchenDlg = new EVSARA.Forms.SuchenDlg();
            suchenDlg.Text = label16.Text;
            suchenDlg.Id = textBoxGeburtsLandId.Text;
            suchenDlg.DbOperation = m_eDbOperation;
            suchenDlg.SuchenType = EVSARA.Forms.SuchenType.eSuchenLand;
            if (this.m_ucSectionManager != null && this.m_ucSectionManager.ShDossierEx != null)
            {
                // Apart from the field it targets, this search mirrors the nationality search; on
                // OK it writes GeburtsortLandId, the code text and the name label.
                suchenDlg.Erhebungsjahr = this.m_ucSectionManager.ShDossierEx.Jahr.Value;
            }
            if (suchenDlg.ShowDialog() == DialogResult.OK)
            {
                EVSARA.Entities.Model.HhPerson hhPerson = (EVSARA.Entities.Model.HhPerson)Entity;
                hhPerson.GeburtsortLandId = EVSARA.Services.Utils.LabelQueryHelper.GetIdByCode("v_land", suchenDlg.Code, Program.s_dbObjectFactory, hhPerson?.GeburtsortLandId, suchenDlg.Erhebungsjahr);
                textBoxGeburtsLandId.Text = suchenDlg.Code;
                labelHhPersonGeburtsortLand.Text = suchenDlg.Bezeichnung;
            }
        }

        /// <summary>
        /// Process return key
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return in either code box clicks the matching search button and counts as handled,
            // so the base never sees it. Example: Return in textBoxGeburtsLandId opens the
            // birth-country dialog. All other keys and controls go to the base.
            bool handled = false;
            if (keyData == Keys.Return)
            {
                Button button = null;
                Control cc = this.ActiveControl;
                if (cc == this.textBoxHhPersonNationalitaetLandCode)
                {
                    button = this.buttonHhPersonNationalitaetLand;
                }
                else if (cc == this.textBoxGeburtsLandId)
                {
                    button = this.buttonHhPersonGeburtslandId;
                }
                if (button != null)
                {
                    button.PerformClick();
                    handled = true;
                }
            }
            if (!handled)
            {
                handled = base.ProcessCmdKey(ref msg, keyData);
            }
            return handled;
        }

        private void ShDossierEx_ErhebungsjahrChanged(object sender, EventArgs e)
        {

            // Re-runs the code lookup for each enabled code box so the name label and ID are
            // resolved for the new year. Null event args are passed because the handlers never
            // read them. For the birth country this also calls OnHhPersonUpdated.
            if (this.textBoxHhPersonNationalitaetLandCode.Enabled)
            {
                this.textBoxHhPersonNationalitaetLandCode_TextChanged(this.textBoxHhPersonNationalitaetLandCode, null);
            }
            if (this.textBoxGeburtsLandId.Enabled)
            {
                this.textBoxGeburtsLandId_TextChanged(this.textBoxGeburtsLandId, null);
            }
        }
    }
}
