/*
 * Shows a header and a user picker for the collaborator of the integration measures, and stores
 * the pick in two additional fields of the dossier's Dalrivik list. On new or edit the picker is
 * filled with users, and DisplayControls puts the stored name back as the picker's text. Picking a
 * user writes the name and e-mail straight into the fields and sets m_bIsModified. IsModified ORs
 * that flag with the base state, because these fields are not registered through AddControl.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVSARA.Controls;
using EVSARA.Entities.Model;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections.Dalrivik
{
    /// <summary>
    /// Dalrivik: the integration measures (MI). Their collaborator, chosen among the users, is kept in the additional
    /// fields 144 (name) and 243 (e-mail), which the section Info Dossier shows and mails to.
    /// </summary>
    public class UCSectionDalrivikMesuresInsertion : UCSectionPanelBase
    {
        private const int c_nCollaborateurMI = 144;
        private const int c_nCollaborateurMIEmail = 243;
        private Label labelSection;
        private Label labelCollaborateurMI;
        private ComboBoxSASUser comboBoxCollaborateurMI;
        /// <summary>
        /// Reset only in OnAfterInitEdit, and set by the selection handler once a user is picked
        /// outside a control update.
        /// </summary>
        private bool m_bIsModified;

        public UCSectionDalrivikMesuresInsertion()
            : base(Resources.IDS_CATEGORY_NAME_DALRIVIK, Resources.IDS_CATEGORY_TITLE_DALRIVIK, CategoryID.GESETZLICHER_UNTERHALT,
                   Resources.IDS_SECTION_NAME_MESURES_INSERTION, Resources.IDS_SECTION_TITLE_MESURES_INSERTION, SectionID.DALRIVIK_MESURES_INSERTION)
        {
            labelSection = new Label { Name = "labelSection", Tag = "LABEL_MESURES_INSERTION", Location = new Point(12, 10), Size = new Size(630, 18),
                BackColor = SystemColors.AppWorkspace, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft };
            labelCollaborateurMI = new Label { Name = "labelCollaborateurMI", Tag = "LABEL_DALRIVIK_COLLABORATEUR_MI", Location = new Point(10, 43), Size = new Size(300, 18) };
            comboBoxCollaborateurMI = new ComboBoxSASUser { Name = "comboBoxCollaborateurMI", Location = new Point(409, 40), Size = new Size(233, 21), TabIndex = 0 };
            comboBoxCollaborateurMI.SelectedIndexChanged += comboBoxCollaborateurMI_SelectedIndexChanged;
            Controls.AddRange(new Control[] { labelSection, labelCollaborateurMI, comboBoxCollaborateurMI });
            Name = "UCSectionDalrivikMesuresInsertion";
            Size = new Size(671, 80);
        }

        public override bool OnAfterInitNew()
        {
            comboBoxCollaborateurMI.QueryItemsSAS();
            return base.OnAfterInitNew();
        }

        public override bool OnAfterInitEdit()
        {
            // Clears the flag so that a dossier opened for editing starts as unmodified in this
            // section.
            m_bIsModified = false;
            comboBoxCollaborateurMI.QueryItemsSAS();
            return base.OnAfterInitEdit();
        }

        public override bool IsModified()
        {
            return base.IsModified() || m_bIsModified;
        }

        // the stored collaborator is shown as the chosen user
        public override void DisplayControls()
        {
            // A null stored name shows an empty picker; the stored value is set as the picker's
            // Text rather than as a selected user object.
            comboBoxCollaborateurMI.Text = Zusatzfeld(c_nCollaborateurMI).Wert ?? string.Empty;
        }

        public override void EnableControls()
        {
            base.EnableControls();
            // The picker follows only IsActive, after the base has handled the other controls.
            comboBoxCollaborateurMI.Enabled = IsActive();
        }

        private ShDossierZusatzfeld Zusatzfeld(int nZusatzfeldId)
        {
            // First throws InvalidOperationException when the Dalrivik list has no field with this
            // id, so fields 144 and 243 must exist there; each call searches the list anew.
            return ShDossierEx.ShDossierZusatzfeldListDalrivik.ShDossierZusatzFeld.First(z => z.ZusatzfeldId == nZusatzfeldId);
        }

        // the chosen user's name and e-mail go into the dossier (and to Info Dossier)
        private void comboBoxCollaborateurMI_SelectedIndexChanged(object sender, EventArgs e)
        {
            Benutzer user = comboBoxCollaborateurMI.SelectedItem as Benutzer;
            // Skips changes raised while m_bIsUpdateControls is set, and selections that are not a
            // Benutzer, such as a cleared selection.
            if (!m_bIsUpdateControls && user != null)
            {
                m_bIsModified = true;
                // The stored name is the picker's displayed text, while the e-mail comes from the
                // user object; both fields are written together.
                Zusatzfeld(c_nCollaborateurMI).Wert = comboBoxCollaborateurMI.Text;
                Zusatzfeld(c_nCollaborateurMIEmail).Wert = user.Email;
            }
        }
    }
}
