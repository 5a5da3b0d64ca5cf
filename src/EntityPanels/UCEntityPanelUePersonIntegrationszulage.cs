/*
 * Shows one person's row of an integration allowance as a WinForms panel: a label with the
 * person's number and name, two drop-down lists bound to fields of the row UeBedarfDbRow[21], and
 * a read-only birth-year box bound to the person entity. InitEntity binds the controls, sets the
 * label, fills the lists and refreshes the display. The lists are filled from database queries in
 * InitComboboxes, which also runs after the base class prepares a new or an edited record.
 * ZulageLoeschen resets the two list selections.
 */
using Concevis.Data.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Windows.Controls.Db;
using EVSARA.Services;
using Concevis.Data.Common.Entities;
using EVSARA.UIHelpers;
using EVSARA.Services.Utils;
using EVSARA.Properties;
using EVSARA.Entities.Model;

namespace EVSARA.EntityPanels
{
    public class UCEntityPanelUePersonIntegrationszulage : UCEntityPanelBase
    {
        #region Construction

        // --------------------------------------------------------------------

        public UCEntityPanelUePersonIntegrationszulage()
        {
            InitializeComponent();
        }

        // --------------------------------------------------------------------

        #endregion Construction

        #region Basic UI Logic

        // --------------------------------------------------------------------

        public override void InitPanel()
        {
            base.InitPanel();
        }

        // --------------------------------------------------------------------

        public void InitEntity(UePersonEx uePersonEx, int nPersonenIndex)
        {

            // The base call runs first, so AddControl below binds controls to the entity passed in
            // here.
            base.InitEntity(uePersonEx);

            AddControl(comboBoxInAbklaerung, uePersonEx.UeBedarfDbRow[21].GetDbValue("b_in_abklaerung"));
            AddControl(comboBoxGrundMassnahme, uePersonEx.UeBedarfDbRow[21].GetDbValue("massnahme_grund_id"));
            AddControl(textBoxGeburtsjahr, ((CEntityBase)uePersonEx).GetDbValue("geburtsjahr"));

            // Each bound control gets the person's id through the helper, alongside the fixed Tag
            // the designer set.
            EntityPanelHelper.ChangeControlTag(comboBoxInAbklaerung, ((UePerson)uePersonEx).UePersonId);
            EntityPanelHelper.ChangeControlTag(comboBoxGrundMassnahme, ((UePerson)uePersonEx).UePersonId);
            EntityPanelHelper.ChangeControlTag(textBoxGeburtsjahr, ((UePerson)uePersonEx).UePersonId);

            // Together with ReadOnly and TabStop false from the designer, this leaves the birth
            // year for display only.
            textBoxGeburtsjahr.NoUserInput = true;

            // The index is shown as passed, so a caller that wants numbering from 1 must pass 1
            // for the first person.
            labelUePerson.Text = string.Format(Resources.IDS_UE_PERSON_ALBV,
                nPersonenIndex, ((UePerson)uePersonEx).Nachname, ((UePerson)uePersonEx).Vorname);

            InitComboboxes();

            UpdateControls();
        }

        // --------------------------------------------------------------------

        public void InitComboboxes()
        {
            // A null Entity passes the cast, and the check below then leaves both lists unfilled.
            UePersonEx uePersonEx = (UePersonEx)(object)Entity;

            if (uePersonEx != null)
            {
                // Each query is also given the current edit mode and the field's stored value.
                this.comboBoxInAbklaerung.QueryItems(Program.s_dbObjectFactory,
              ComboBoxQueryHelper.GetCodetableQuery("v_antwort1", this.m_eDbOperation, uePersonEx.UeBedarfDbRow[21].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

                this.comboBoxGrundMassnahme.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetMassnahmeGrundQuery("3", this.m_eDbOperation, uePersonEx.UeBedarfDbRow[21].GetDbValue("massnahme_grund_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
            }
        }

        // --------------------------------------------------------------------

        public override bool OnAfterInitNew()
        {
            InitComboboxes();

            return base.OnAfterInitNew();
        }

        // --------------------------------------------------------------------

        public override bool OnAfterInitEdit()
        {

            InitComboboxes();

            return base.OnAfterInitEdit();
        }

        // --------------------------------------------------------------------

        public override void UpdateControls()
        {
            base.UpdateControls();
        }

        // --------------------------------------------------------------------

        public override void EnableControls()
        {
            base.EnableControls();
        }

        // --------------------------------------------------------------------

        public override bool IsModified()
        {
            return base.IsModified();
        }

        // --------------------------------------------------------------------

        public override bool UpdateData()
        {
            // Returns true exactly when base.UpdateData succeeds, so the result matches the base
            // call.
            bool bRet = false;

            if (base.UpdateData())
            {
                bRet = true;
            }

            return bRet;
        }

        // --------------------------------------------------------------------

        #endregion Basic UI Logic



        public void UpdatePersonenLabel(UePersonEx uePersonEx, int nPersonenIndex)
        {
            // Unlike InitEntity, this adds 1 to the index, so index 0 shows as 1.
            labelUePerson.Text = string.Format(Resources.IDS_UE_PERSON_ALBV,
                (nPersonenIndex + 1), ((UePerson)uePersonEx).Nachname, ((UePerson)uePersonEx).Vorname);
        }
        /// <summary>
        /// Selects the list item whose b_in_abklaerung value is 2 and clears the reason, so both
        /// changes go through the controls.
        /// </summary>
        public void ZulageLoeschen()
        {
            CDbValueInt32 newvalInAbklaerung = new CDbValueInt32("b_in_abklaerung", (Int32)2);

            comboBoxInAbklaerung.SelectItem(newvalInAbklaerung);
            comboBoxGrundMassnahme.SelectedItem = null;


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out in one row of a 915 by 21 panel: the label at x 6, the Abklaerung
        /// list at 258 (123 wide), the reason list at 387 (426 wide) and the birth year at 819 (79
        /// wide).
        /// </summary>
        private void InitializeComponent()
        {
            textBoxGeburtsjahr = new Concevis.Windows.Controls.Db.CDbTextBox();
            comboBoxGrundMassnahme = new EVSARA.DbControls.CDbEvsaraComboBox();
            comboBoxInAbklaerung = new EVSARA.DbControls.CDbEvsaraComboBox();
            labelUePerson = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // textBoxGeburtsjahr
            // 
            textBoxGeburtsjahr.BackColor = System.Drawing.Color.Cyan;
            textBoxGeburtsjahr.ForeColor = System.Drawing.SystemColors.WindowText;
            textBoxGeburtsjahr.Location = new System.Drawing.Point(819, 0);
            textBoxGeburtsjahr.Name = "textBoxGeburtsjahr";
            textBoxGeburtsjahr.NormalBackColor = System.Drawing.Color.Cyan;
            textBoxGeburtsjahr.ReadOnly = true;
            textBoxGeburtsjahr.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            textBoxGeburtsjahr.Size = new System.Drawing.Size(79, 20);
            textBoxGeburtsjahr.TabIndex = 226;
            textBoxGeburtsjahr.TabStop = false;
            textBoxGeburtsjahr.Tag = "V99.p.03";
            textBoxGeburtsjahr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboBoxGrundMassnahme
            // 
            comboBoxGrundMassnahme.AllowDelete = false;
            comboBoxGrundMassnahme.AllowMouseWheelScrolling = false;
            comboBoxGrundMassnahme.BackColor = System.Drawing.SystemColors.Window;
            comboBoxGrundMassnahme.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            comboBoxGrundMassnahme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxGrundMassnahme.ForeColor = System.Drawing.SystemColors.WindowText;
            comboBoxGrundMassnahme.FormattingEnabled = true;
            comboBoxGrundMassnahme.Location = new System.Drawing.Point(387, 0);
            comboBoxGrundMassnahme.Name = "comboBoxGrundMassnahme";
            comboBoxGrundMassnahme.NormalBackColor = System.Drawing.SystemColors.Window;
            comboBoxGrundMassnahme.Size = new System.Drawing.Size(426, 21);
            comboBoxGrundMassnahme.TabIndex = 225;
            comboBoxGrundMassnahme.Tag = "V11.p.213";
            // 
            // comboBoxInAbklaerung
            // 
            comboBoxInAbklaerung.AllowDelete = false;
            comboBoxInAbklaerung.AllowMouseWheelScrolling = false;
            comboBoxInAbklaerung.BackColor = System.Drawing.SystemColors.Window;
            comboBoxInAbklaerung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            comboBoxInAbklaerung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxInAbklaerung.ForeColor = System.Drawing.SystemColors.WindowText;
            comboBoxInAbklaerung.FormattingEnabled = true;
            comboBoxInAbklaerung.Location = new System.Drawing.Point(258, 0);
            comboBoxInAbklaerung.Name = "comboBoxInAbklaerung";
            comboBoxInAbklaerung.NormalBackColor = System.Drawing.SystemColors.Window;
            comboBoxInAbklaerung.Size = new System.Drawing.Size(123, 21);
            comboBoxInAbklaerung.TabIndex = 224;
            comboBoxInAbklaerung.Tag = "V11.p.211";
            // 
            // labelUePerson
            // 
            labelUePerson.AutoSize = true;
            labelUePerson.Location = new System.Drawing.Point(6, 0);
            labelUePerson.Name = "labelUePerson";
            labelUePerson.Size = new System.Drawing.Size(21, 13);
            labelUePerson.TabIndex = 223;
            labelUePerson.Text = "{0}";
            // 
            // UCEntityPanelUePersonIntegrationszulage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(textBoxGeburtsjahr);
            Controls.Add(comboBoxGrundMassnahme);
            Controls.Add(comboBoxInAbklaerung);
            Controls.Add(labelUePerson);
            Name = "UCEntityPanelUePersonIntegrationszulage";
            Size = new System.Drawing.Size(915, 21);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shown with a cyan background whether or not it is read-only.
        /// </summary>
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxGeburtsjahr;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxGrundMassnahme;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxInAbklaerung;
        private System.Windows.Forms.Label labelUePerson;
    }
}
