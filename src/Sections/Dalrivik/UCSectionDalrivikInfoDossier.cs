/*
 * Edits one dossier's information section for the Dalrivik category. InitSection ties each control
 * to the dossier row (cantonal number) or to a numbered additional-field row, OnAfterInitNew and
 * OnAfterInitEdit fill the code-table combos and the SSR collaborator, and UpdateControls,
 * UpdateData and IsModified move values between controls and rows. The section has two views,
 * proposal and SAS decision, which buttonDalrivikSSRPropose swaps through the Hide/Show pairs and
 * tracks in m_bShowPropose, after which EnableControls reapplies the permission rules that hide or
 * lock fields. m_bIsUpdateControls is raised while UpdateControls rewrites control values after
 * the base refresh, so the edit handlers neither call SetLock, run postcode lookups nor mark the
 * SAS collaborator as changed. Other handlers build a GED document URL from the cantonal number,
 * dates and groups, resolve postcodes to place names, and open a mail to a collaborator address
 * kept in a button Tag.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using EVSARA.Controls;
using EVSARA.DbControls;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Forms.Dalrivik;
using EVSARA.Properties;
using EVSARA.Sections.Dalrivik;
using EVSARA.Services.Infrastructure;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;
using EVSARA.UIHelpers;

namespace EVSARA.Sections.Dalrivik
{
    /// <summary>
    /// Section panel registered with the base under the Dalrivik category and the info-dossier
    /// section id; each override below calls the base implementation and adds this section's own
    /// steps.
    /// </summary>
    public class UCSectionDalrivikInfoDossier : UCSectionPanelBase
    {
        /// <summary>
        /// Designer position of panelSASDecision, taken once in the constructor. ShowDecide moves
        /// the panel onto label_venu_par's location and HideDecide puts it back here; without this
        /// copy the panel would stay over the proposal fields after switching back.
        /// </summary>
        Point m_locationDecidePanel;
        /// <summary>
        /// True while the proposal view is shown. buttonDalrivikSSRPropose_Click flips it, and
        /// EnableSSRControls reads it to decide which permission makes the cantonal number visible
        /// and editable.
        /// </summary>
        Boolean m_bShowPropose = true;
        // -1 = no GED
        // 1 - by time
        // 2 - by type
        // 3 - by sub type
        // 4 - by time and type
        // 5 - by time and sub type
        Int32 m_nGEDOption = -1;

        /// <summary>
        /// Base GED address, overwritten by the scalar query at the start of every GetGED_URL call;
        /// the cantonal number and filter parameters are appended to a local copy, so this field
        /// itself never holds a finished URL.
        /// </summary>
        String m_sGED_URL = string.Empty;
        /// <summary>
        /// Set only by a user choice in comboBoxDalrivikSASUser and cleared by OnAfterInitEdit.
        /// IsModified ORs it into the base result, so a SAS collaborator change counts as a
        /// modification even when the base check does not report it.
        /// </summary>
        Boolean m_bIsModified;

        private IContainer components;
        private Label labelSection;
        private Label label_dalrivik_no_cantonal;
        private CDbTextBox textBoxDalrivikNoCantonal;
        private Label label_venu_par;
        private CDbEvsaraComboBox comboBoxDalrivikVenuPar;
        private CDbTextBox textBoxDalrivikSiAutre;
        private Label label_dalrivik_si_autre_preciser;
        private GroupBox groupBoxCollaborateur;
        private CDbTextBox textBoxDalrivikCollaborateurMI;
        private CDbTextBox textBoxDalrivikCollaborateurSAS;
        private CDbTextBox textBoxDalrivikCollaborateurSSR;
        private Label label_dalrivik_collaborateur_mi;
        private Label label_collaborateur_sas;
        private Label label_dalrivik_collaborateur_ssr;
        private Button btnDalrivikCollaborateurSendMail;
        private GroupBox groupBoxGroupe;
        private Label label_dalrivik_ssr_du;
        private CDbDateControlValueString dateControlDalrivikSSRDu;
        private Button btnDalrivikCollaborateurSASSendMail;
        private Button btnDalrivikCollaborateurMISendMail;
        private Label label_dalrivik_du;
        private CDbDateControlValueString dateControlDalrivikSSRAu;
        private CDbComboBoxEditable comboBoxDalrivikSSRSousGroupe;
        private Label label_dalrivik_ssr_sous_groupe;
        private CDbComboBoxEditable comboBoxDalrivikSSRGroupe;
        private Label label_dalrivik_ssr_groupe;
        private Button buttonDalrivikSSRGED;
        private Label label1;
        private Label label_dalrivik_ssr_representant;
        private CDbCheckValueString checkBoxDalrivikSSRCurateur;
        private CDbCheckValueString checkBoxJurSSRTuteur;
        private CDbCheckValueString checkBoxDalrivikSSRConseil;
        private Button buttonDalrivikSSRPropose;
        private Label label_dalrivik_ssr_adresse_representant;
        private Label label_dalrivik_ssr_represenant_nom;
        private CDbTextBox textBoxDalrivikSSRRepresentantNom;
        private CDbTextBox textBoxDalrivikSSRRepresentantPrenom;
        private Label label_dalrivik_ssr_representant_prenom;
        private Label label_ssr_representant_rue;
        private CDbTextBox textBoxDalrivikSSRRepresentantRue;
        private CDbTextBox textBoxDalrivikSSRRepresentantRueNo;
        private Button buttonDalrivikSSRNPACommune;
        private Label label_dalrivik_ssr_npa_commune;
        private CDbNumericTextBox textBoxDalrivikSSRNPACommune;
        private CDbMaskedTextBox textBoxDalrivikSSRCommuneTel;
        private Label label_dalrivik_ssr_tel_commune;
        private Label label_dalrivik_ssr_obligation;
        private Label label_dalrivik_ssr_aupres;
        private CDbNumericTextBox textBoxDalrivikSSRObligationNPACommune;
        private Label label2;
        private CDbTextBox textBoxDalrivikSSRObligationRueNo;
        private CDbTextBox textBoxDalrivikSSRObligationRue;
        private Label label3;
        private CDbTextBox textBoxDalrivikSSRObligationPrenom;
        private Label label4;
        private CDbTextBox textBoxDalrivikSSRObligationNom;
        private Label label5;
        private Label label_dalrivik_ssr_obligation_tel;
        private CDbMaskedTextBox textBoxDalrivikSSRObligationTel;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private CDbTextBox textBoxDalrivikSSRObligationNom2;
        private CDbTextBox textBoxDalrivikSSRObligationPrenom2;
        private CDbTextBox textBoxDalrivikSSRObligationRue2;
        private CDbTextBox textBoxDalrivikSSRObligationRueNo2;
        private CDbMaskedTextBox textBoxDalrivikSSRObligationTel2;
        private Button buttonDalrivikSSRObligationNPACommune1;
        private Button buttonDalrivikSSRObligationNPACommune2;
        private CDbNumericTextBox textBoxDalrivikSSRObligationNPACommune2;
        private CDbCheckValueString checkBoxDalrivikSSRContribution;
        private Label label11;
        private CDbTextBox textBoxDalrivikSSRContribution;
        private GroupBox groupBox3;
        private CDbEvsaraComboBox comboBoxDalrivikSSRDemandeur;
        private Label label12;
        private GroupBox groupBox4;
        private CDbEvsaraComboBox comboBoxActiviteProfessionnelle;
        private Label label15;
        private CDbEvsaraComboBox comboBoxDalrivikSSREnfantCommun;
        private Label label14;
        private Label label13;
        private CDbCheckValueString checkBoxAPGLAA;
        private CDbCheckValueString checkBoxAllocationsFamiliales;
        private CDbCheckValueString checkBoxAssuranceChomage;
        private Label label16;
        private CDbCheckValueString checkBoxDalrivikSSRSalaire;
        private CDbCheckValueString checkBoxDalrivikSSRLamal;
        private CDbCheckValueString checkBoxDalrivikSSRBourse;
        private CDbCheckValueString checkBoxDalrivikSSRPartsSociales;
        private CDbCheckValueString checkBoxDalrivikSSRLPP;
        private CDbCheckValueString checkBoxDalrivikSSRPC;
        private CDbCheckValueString checkBoxDalrivikSSRAVS;
        private CDbTextBox textBoxDalrivikSSRAutre1;
        private Label label17;
        private Label label18;
        private CDbTextBox textBoxDalrivikSSRAutre2;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private CDbDateControlValueString dateControlDalrivikSSRDemandeSubside;
        private CDbNumericTextBox textBoxDalrivikSSRDemandeGarantie;
        private Label label24;
        private CDbDateControlValueString dateControlDalrivikSSRDesLe;
        private Panel panelSASDecision;
        private GroupBox groupBox6;
        private CDbDateControlValueString dateControlDalrivikSASGarantieDesLe;
        private Label label29;
        private Label label27;
        private CDbNumericTextBox textBoxDalrivikSASGarantie;
        private Label label28;
        private GroupBox groupBox5;
        private Label label25;
        private CDbDateControlValueString dateControlDalrivikSASDemandeTransmise;
        private CDbDateControlValueString dateControlDalrivikSASDemandeSubside;
        private Label label26;
        private GroupBox groupBox7;
        private Label label33;
        private CDbDateControlValueString dateControlDalrivikSASCompteDesLe;
        private CDbNumericTextBox textBoxDalrivikSASRaison;
        private CDbTextBox textBoxDalrivikSASCompte;
        private Label label34;
        private Label label32;
        private Label label31;
        private Label label30;
        private CDbCheckValueString checkBoxDalrivikTraitementUrgent;
        private CDbCheckValueString checkBoxDalrivikNouvelleDemande;
        private CDbTextBox textBoxDalrivikSSRSituation;
        private CDbPlzTextBox plzTextBoxNPACommuneZvrPlzId;
        private CDbPlzTextBox plzTextBoxNPACommuneObligationZvrPlzId;
        private CDbPlzTextBox plzTextBoxNPACommuneObligaton2ZvrPlzId;
        private CDbFormattedDateControlValueString dateControlDalrivikSSRConcubinage;
        private ComboBoxSASUser comboBoxDalrivikSASUser;

        /// <summary>
        /// Builds the controls, records the decision panel's home position and redirects
        /// mouse-wheel input, so that scrolling over fields moves the section rather than changing
        /// or scrolling the field.
        /// </summary>
        public UCSectionDalrivikInfoDossier()
          : base(Resources.IDS_CATEGORY_NAME_DALRIVIK,
                       Resources.IDS_CATEGORY_TITLE_DALRIVIK,
                       EVSARA.Services.Interfaces.CategoryID.GESETZLICHER_UNTERHALT,
                       Resources.IDS_SECTION_NAME_INFO_DOSSIER,
                       Resources.IDS_SECTION_TITLE_INFO_DOSSIER,
                       EVSARA.Services.Interfaces.SectionID.GESETZLICHER_UNTERHALT_INFO_DOSSIER)
        {
            // This call is required by the designer.
            InitializeComponent();

            // Must be taken here, before any toggle has moved the panel; HideDecide restores
            // exactly this point.
            m_locationDecidePanel.X = panelSASDecision.Location.X;
            m_locationDecidePanel.Y = panelSASDecision.Location.Y;

            // Both multiline boxes have scroll bars. Without this, an unfocused box would swallow
            // wheel input meant for scrolling the long section, which is 1372 pixels tall in the
            // designer.
            textBoxDalrivikSSRSituation.MouseWheel += (sender, e) =>
            {
                // If the control does not have focus, raise the mouse wheel event
                // to the parent control.

                if (!textBoxDalrivikSSRSituation.Focused)
                {
                    // Passes on the same event args, so the section scrolls by the wheel delta the
                    // user gave.
                    this.OnMouseWheel(e);
                }
            };

            textBoxDalrivikSSRContribution.MouseWheel += (sender, e) =>
            {
                // If the control does not have focus, raise the mouse wheel event
                // to the parent control.

                if (!textBoxDalrivikSSRContribution.Focused)
                {
                    this.OnMouseWheel(e);
                }
            };

            // isolate combos from choosing values
            Controls.OfType<CDbEvsaraComboBox>().Select(c =>
                {
                    // Controls lists only direct children here, so of the four CDbEvsaraComboBox
                    // fields only comboBoxDalrivikVenuPar gets this handler; the combos inside
                    // groupBox3 and groupBox4 are not reached by this query. The designer also
                    // sets AllowMouseWheelScrolling to false on all four.
                    c.MouseWheel += comboBox_MouseWheel;
                    // Select is lazy; ToList is what actually runs the lambda, so without it no
                    // handler would be attached.
                    return c;
                }).ToList();

            
        }

        /// <summary>
        /// Binds each control to its database value. Most come from the Dalrivik additional-field
        /// row indexed by field id, with the value taken from the "wert" column. Each control must
        /// be bound to the field id that the later Zusatzfeld lookups and handlers use. For
        /// example, 237/242 are the SAS contact and e-mail, and 144/243 are the MI contact and
        /// e-mail.
        /// </summary>
        public override void InitSection()
        {
            // Base setup runs first; each AddControl below then pairs one control with the db
            // value it edits.
            base.InitSection();

            // no cantonal
            AddControl(textBoxDalrivikNoCantonal, DossierDbRow.GetDbValue("sh_fremd_id"));

            // collaborateur ssr must be read only
            textBoxDalrivikCollaborateurSSR.NoUserInput = true;
            // NoUserInput on the SAS box is lifted for a moment by IsModified and UpdateData and
            // set again afterwards. The MI and SSR boxes stay locked and are filled only by code:
            // the MI change handler and SetUserData.
            textBoxDalrivikCollaborateurSAS.NoUserInput = true;
            textBoxDalrivikCollaborateurMI.NoUserInput = true;

            // so that we can write '\r\n' in situation and contribution boxes
            textBoxDalrivikSSRSituation.SelectTextOnEnter = false;
            textBoxDalrivikSSRContribution.SelectTextOnEnter = false;

            // collaborateur sas
            AddControl(textBoxDalrivikCollaborateurSAS, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[237].GetDbValue("wert"));

            // collaborateur mi
            AddControl(textBoxDalrivikCollaborateurMI, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[144].GetDbValue("wert"));                      

            // venu par
            AddControl(comboBoxDalrivikVenuPar, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[20].GetDbValue("wert"));

            // si autre preciser
            AddControl(textBoxDalrivikSiAutre, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[21].GetDbValue("wert"));

            // traitement urgent
            AddControl(checkBoxDalrivikTraitementUrgent, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[185].GetDbValue("wert"));

            // nouvelle demande
            AddControl(checkBoxDalrivikNouvelleDemande, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[186].GetDbValue("wert"));

            // situation
            AddControl(textBoxDalrivikSSRSituation, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[25].GetDbValue("wert"));

            // SSR representant: Tuteur
            AddControl(checkBoxJurSSRTuteur, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[200].GetDbValue("wert"));

            // SSR representant: Curateur
            AddControl(checkBoxDalrivikSSRCurateur, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[201].GetDbValue("wert"));

            // SSR representant: Conseil legal
            AddControl(checkBoxDalrivikSSRConseil, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[202].GetDbValue("wert"));

            // SSR representant Nom            
            AddControl(textBoxDalrivikSSRRepresentantNom, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[207].GetDbValue("wert"));

            // SSR representant Prenom            
            AddControl(textBoxDalrivikSSRRepresentantPrenom, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[208].GetDbValue("wert"));

            // SSR representant Rue            
            AddControl(textBoxDalrivikSSRRepresentantRue, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[209].GetDbValue("wert"));

            // SSR representant Rue No.            
            AddControl(textBoxDalrivikSSRRepresentantRueNo, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[210].GetDbValue("wert"));

            // SSR NPA Commune
            AddControl(textBoxDalrivikSSRNPACommune, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[212].GetDbValue("wert"));
            // Each postcode box has a separate read-only place box bound to its own field: 212
            // pairs with 238, 218 with 239 and 224 with 240. OnPlzTextChanged and GemeindeSuchen
            // fill the place box whenever its postcode changes, so a new pair has to be added in
            // both places.
            AddControl(plzTextBoxNPACommuneZvrPlzId, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[238].GetDbValue("wert"));

            // SSR Commune Tel
            AddControl(textBoxDalrivikSSRCommuneTel, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[213].GetDbValue("wert"));

            // SSR obligation nom            
            AddControl(textBoxDalrivikSSRObligationNom, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[214].GetDbValue("wert"));

            // SSR obligation prenom            
            AddControl(textBoxDalrivikSSRObligationPrenom, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[215].GetDbValue("wert"));

            // SSR obligation rue            
            AddControl(textBoxDalrivikSSRObligationRue, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[216].GetDbValue("wert"));

            // SSR obligation rue no            
            AddControl(textBoxDalrivikSSRObligationRueNo, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[217].GetDbValue("wert"));            

            // SSR obligation NPA Commune            
            AddControl(textBoxDalrivikSSRObligationNPACommune, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[218].GetDbValue("wert"));
            AddControl(plzTextBoxNPACommuneObligationZvrPlzId, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[239].GetDbValue("wert"));

            // SSR obligation tel            
            AddControl(textBoxDalrivikSSRObligationTel, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[219].GetDbValue("wert"));

            // SSR obligation nom 2            
            AddControl(textBoxDalrivikSSRObligationNom2, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[220].GetDbValue("wert"));

            // SSR obligation prenom 2            
            AddControl(textBoxDalrivikSSRObligationPrenom2, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[221].GetDbValue("wert"));

            // SSR obligation rue 2            
            AddControl(textBoxDalrivikSSRObligationRue2, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[222].GetDbValue("wert"));

            // SSR obligation rue no 2            
            AddControl(textBoxDalrivikSSRObligationRueNo2, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[223].GetDbValue("wert"));

            // SSR obligation NPA Commune 2            
            AddControl(textBoxDalrivikSSRObligationNPACommune2, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[224].GetDbValue("wert"));
            AddControl(plzTextBoxNPACommuneObligaton2ZvrPlzId, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[240].GetDbValue("wert"));

            // SSR obligation tel 2            
            AddControl(textBoxDalrivikSSRObligationTel2, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[225].GetDbValue("wert"));

            // contribution alimentaire (328 ccs) envisageable
            AddControl(checkBoxDalrivikSSRContribution, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[187].GetDbValue("wert"));

            // contribution alimentaire qui
            AddControl(textBoxDalrivikSSRContribution, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[203].GetDbValue("wert"));

            // demandeur
            AddControl(comboBoxDalrivikSSRDemandeur, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[1].GetDbValue("wert"));

            // si concubinage depuis mois / an
            AddControl(dateControlDalrivikSSRConcubinage, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[2].GetDbValue("wert"));

            // si concubinage enfant commun
            AddControl(comboBoxDalrivikSSREnfantCommun, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[3].GetDbValue("wert"));

            // si concubinage activite professionnelle
            AddControl(comboBoxActiviteProfessionnelle, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[4].GetDbValue("wert"));

            //
            // instructions
            //

            AddControl(checkBoxAssuranceChomage, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[188].GetDbValue("wert"));
            // Together with the line above, these bind ids 188 to 199 in order, and the next three
            // bind 204 to 206 for the subsidy and rent-guarantee fields. Apart from the three
            // representative boxes, every CheckBox placed directly on the section is hidden or
            // disabled as one group by EnableSSRControls, so a new checkbox added at this level
            // joins that group.
            AddControl(checkBoxAllocationsFamiliales, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[189].GetDbValue("wert"));
            AddControl(checkBoxAPGLAA, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[190].GetDbValue("wert"));
            AddControl(checkBoxDalrivikSSRLamal, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[191].GetDbValue("wert"));
            AddControl(checkBoxDalrivikSSRSalaire, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[192].GetDbValue("wert"));
            AddControl(checkBoxDalrivikSSRAVS, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[193].GetDbValue("wert"));
            AddControl(checkBoxDalrivikSSRPC, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[194].GetDbValue("wert"));
            AddControl(checkBoxDalrivikSSRLPP, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[195].GetDbValue("wert"));
            AddControl(checkBoxDalrivikSSRPartsSociales, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[196].GetDbValue("wert"));
            AddControl(checkBoxDalrivikSSRBourse, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[197].GetDbValue("wert"));
            AddControl(textBoxDalrivikSSRAutre1, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[198].GetDbValue("wert"));
            AddControl(textBoxDalrivikSSRAutre2, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[199].GetDbValue("wert"));
            AddControl(dateControlDalrivikSSRDemandeSubside, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[204].GetDbValue("wert"));
            AddControl(textBoxDalrivikSSRDemandeGarantie, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[205].GetDbValue("wert"));
            AddControl(dateControlDalrivikSSRDesLe, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[206].GetDbValue("wert"));

            // datum demande de subside
            AddControl(dateControlDalrivikSASDemandeSubside, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[227].GetDbValue("wert"));
            // datum demande transmise
            AddControl(dateControlDalrivikSASDemandeTransmise, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[228].GetDbValue("wert"));
            // garantie de
            AddControl(textBoxDalrivikSASGarantie, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[229].GetDbValue("wert"));
            // garantie des le
            AddControl(dateControlDalrivikSASGarantieDesLe, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[230].GetDbValue("wert"));
            // compte ccp
            AddControl(textBoxDalrivikSASCompte, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[231].GetDbValue("wert"));
            // compte ccp des le
            AddControl(dateControlDalrivikSASCompteDesLe, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[232].GetDbValue("wert"));
            // raison
            AddControl(textBoxDalrivikSASRaison, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[233].GetDbValue("wert"));

            // ged from
            AddControl(dateControlDalrivikSSRDu, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[234].GetDbValue("wert"));

            // ged to
            AddControl(dateControlDalrivikSSRAu, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[235].GetDbValue("wert"));

            // groupe
            AddControl(comboBoxDalrivikSSRGroupe, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[236].GetDbValue("wert"));

            // sous groupe
            AddControl(comboBoxDalrivikSSRSousGroupe, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[241].GetDbValue("wert"));

            // The MI collaborator is set on the field entity from outside this section, not by the
            // user here, so the section listens to the entity's change event to keep the read-only
            // MI box current. FirstOrDefault yields null when the dossier's field list has no
            // entry with id 144, and then no listener is added.
            var zusatzFeldCollaborateurMIContact = ShDossierEx.ShDossierZusatzfeldListDalrivik.ShDossierZusatzFeld.Where(z => z.ZusatzfeldId == 144).FirstOrDefault();
            if (zusatzFeldCollaborateurMIContact != null)
            {
                // Removing before adding keeps exactly one subscription when InitSection runs
                // again for the same entity; a second += on its own would update the box twice for
                // each change.
                zusatzFeldCollaborateurMIContact.ZusatzFeldWertChanged -= zusatzfeldCollaborateurMIContactChanged;
                zusatzFeldCollaborateurMIContact.ZusatzFeldWertChanged += zusatzfeldCollaborateurMIContactChanged;
            }

            // Same pattern for id 243, whose changes go into the MI mail button's Tag rather than
            // into a visible control.
            var zusatzFeldCollaborateurMIEmail = ShDossierEx.ShDossierZusatzfeldListDalrivik.ShDossierZusatzFeld.Where(z => z.ZusatzfeldId == 243).FirstOrDefault();
            if (zusatzFeldCollaborateurMIEmail != null)
            {
                zusatzFeldCollaborateurMIEmail.ZusatzFeldWertChanged -= zusatzfeldCollaborateurMIEmailChanged;
                zusatzFeldCollaborateurMIEmail.ZusatzFeldWertChanged += zusatzfeldCollaborateurMIEmailChanged;
            }
        }

        /// <summary>
        /// For a new dossier, the code-table combos are filled and the SSR collaborator is shown
        /// before the base step runs. Unlike OnAfterInitEdit, this does not reset m_bIsModified.
        /// </summary>
        public override bool OnAfterInitNew()
        {
            InitComboboxes();
            SetUserData();
            return base.OnAfterInitNew();
        }

        public override bool OnAfterInitEdit()
        {
            // A SAS choice made on a previously opened dossier must not make this one look
            // modified.
            m_bIsModified = false;
            InitComboboxes();
            SetUserData();
            return base.OnAfterInitEdit();
        }

        /// <summary>
        /// Both mail Tags are reloaded from ids 242 and 243 before the base refresh, so the SAS and
        /// MI mail buttons address the stored e-mails even when no selection or change event has
        /// fired.
        /// </summary>
        public override void UpdateControls()
        {
            // collaborateur sas, mi mail
            btnDalrivikCollaborateurSASSendMail.Tag = ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[242].GetDbValue("wert").Value;
            btnDalrivikCollaborateurMISendMail.Tag = ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[243].GetDbValue("wert").Value;

            // The flag is raised only after the base refresh, so it covers the text rewrite and
            // the combo assignment below. While it is true, SetLock, the postcode lookup and the
            // SAS selection handler do not treat these programmatic changes as user edits.
            base.UpdateControls();
            m_bIsUpdateControls = true;
            
            // QTS-0.1953
            Controls.OfType<CDbTextBox>().Select(c =>
            {
                // Turns every line break into CRLF, which a multiline WinForms text box needs to
                // show a new line. The alternation tries \r\n first, so existing pairs are kept:
                // "a\nb\r\nc\rd" becomes "a\r\nb\r\nc\r\nd". Only text boxes placed directly on
                // the section are visited; the boxes inside the group boxes keep their text as it
                // is.
                c.Text = Regex.Replace(c.Text, @"\r\n|\r|\n", "\r\n");
                return c;
            }).ToList();

            // Shows the stored SAS collaborator in the combo. If that raises the selection
            // handler, the flag above keeps it from setting m_bIsModified.
            comboBoxDalrivikSASUser.Text = textBoxDalrivikCollaborateurSAS.Text;
            // Lowered again so that later user edits are reported.
            m_bIsUpdateControls = false;
        }


        /// <summary>
        /// Reports whether anything in the section changed: the base check over the bound controls,
        /// plus m_bIsModified for a SAS collaborator picked in the combo.
        /// </summary>
        public override bool IsModified()
        {
            //
            // for comboxBoxDalrivikSASUser bind a write only textbox - make it readonly => set flag
            // and enable it => necessery for correct return of textBox.IsModified()
            //
            // next unflag it and disable it
            //
            textBoxDalrivikCollaborateurSAS.NoUserInput = false;
            textBoxDalrivikCollaborateurSAS.ReadOnly = false;

            //
            // swap the m_bIsModified => allow to reset it and reset it everywhere, lot of work
            // 
            Boolean bRet = base.IsModified() ||
                   m_bIsModified;

            // Locked again before returning, so the box stays closed to the user whatever the
            // result.
            textBoxDalrivikCollaborateurSAS.NoUserInput = true;
            textBoxDalrivikCollaborateurSAS.ReadOnly = true;

            return bRet;
        }

        /// <summary>
        /// Writes the section back. The SAS combo's text is first copied into its bound text box,
        /// which is then made writable just for the base write, so that the base treats it as an
        /// updatable control.
        /// </summary>
        public override bool UpdateData()
        {
            //
            // For comboBoxSSRUser save the data in a readonly (write only) textbox
            // textBoxSSRUser comes in edit mode after we update the dialog data => 
            // but corresponding db field stays valid => to see that the data 
            // is dirty and code will wite it bvack into the db => need to
            // reflag the control
            //
            // on the other side => syncronize textBoxSSRUser text so that
            // user sees the same data as the one that will be written to db
            //
            textBoxDalrivikCollaborateurSAS.Text = comboBoxDalrivikSASUser.Text;

            //
            // enable it => necessery for correct return of textBox.IsModified()
            // next unflag it and disable it
            //
            textBoxDalrivikCollaborateurSAS.NoUserInput = false;
            textBoxDalrivikCollaborateurSAS.ReadOnly = false;

            // The base write runs while the SAS box is writable; its result is returned unchanged
            // after the box is locked again.
            bool bRet = base.UpdateData();

            textBoxDalrivikCollaborateurSAS.NoUserInput = true;
            textBoxDalrivikCollaborateurSAS.ReadOnly = true;

            return bRet;
        }

        /// <summary>
        /// Permission rules are applied after the base enable state, so they can only restrict it
        /// further. The one exception is the runtime block in EnableSSRControls, which comes last so
        /// that it can re-show or unlock the cantonal number for the view shown.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            EnableGED();
            EnableSASControls();
            EnableSSRControls();
        }

        /// <summary>
        /// Adds one rule to the base validation: when both GED dates are filled, the start must not
        /// lie after the end. The check runs only if the base validation passed, so a base failure
        /// is returned without touching the date error states.
        /// </summary>
        public override Boolean ValidateControls()
        {
            Boolean bRet = base.ValidateControls();            

            //
            // check that ged from is not greater than to date
            //
            if (bRet)
            {
                // With one or both dates empty there is no range to check, and the error states
                // keep whatever value they had.
                if (!String.IsNullOrEmpty(dateControlDalrivikSSRDu.Text) &&
                    !String.IsNullOrEmpty(dateControlDalrivikSSRAu.Text))
                {
                    CDbValueDateTime gedFromTime = new CDbValueDateTime();
                    gedFromTime.SetString(dateControlDalrivikSSRDu.Text);

                    CDbValueDateTime gedToTime = new CDbValueDateTime();
                    gedToTime.SetString(dateControlDalrivikSSRAu.Text);

                    // Example: a start on the 15th and an end on the 1st of the same month compare
                    // as greater, so both controls are marked and the section fails validation.
                    // Equal dates pass.
                    if ((DateTime)gedFromTime.Value > (DateTime)gedToTime.Value)
                    {
                        // Both ends are marked because either one may hold the wrong value.
                        dateControlDalrivikSSRDu.ErrorState = dateControlDalrivikSSRAu.ErrorState = true;
                        bRet = false;
                    }
                    else
                    {
                        // Clears a mark left by an earlier failed check once the range is valid
                        // again.
                        dateControlDalrivikSSRDu.ErrorState = dateControlDalrivikSSRAu.ErrorState = false;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Fills the combos whose entries come from the database. The code-table queries get the
        /// table name, the current DB operation, the value stored in the bound field and the
        /// language id. The group combo gets the document types. The sub-group combo is filled only
        /// when a group is selected, by comboBoxDalrivikSSRGroupe_SelectedIndexChanged, and the SAS
        /// user list comes from QueryItemsSAS.
        /// </summary>
        void InitComboboxes()
        {
            // venu par
            comboBoxDalrivikVenuPar.QueryItems(Program.s_dbObjectFactory,
                      ComboBoxQueryHelper.GetCodetableQueryIntToString("v_venupar", m_eDbOperation, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[20].GetDbValue("wert"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

            // groupe
            comboBoxDalrivikSSRGroupe.QueryItems(Program.s_dbObjectFactory,
                      ComboBoxQueryHelper.GetTypeDocQuery());

            // demandeur
            comboBoxDalrivikSSRDemandeur.QueryItems(Program.s_dbObjectFactory,
                      ComboBoxQueryHelper.GetCodetableQueryIntToString("v_getrennt", m_eDbOperation, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[1].GetDbValue("wert"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

            // si concubinage enfant commun
            comboBoxDalrivikSSREnfantCommun.QueryItems(Program.s_dbObjectFactory,
                      ComboBoxQueryHelper.GetCodetableQueryIntToString("v_antwort", m_eDbOperation, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[3].GetDbValue("wert"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

            // si concubinage activite profession
            comboBoxActiviteProfessionnelle.QueryItems(Program.s_dbObjectFactory,
                      ComboBoxQueryHelper.GetCodetableQueryIntToString("v_antwort", m_eDbOperation, ShDossierEx.ShDossierZusatzfeldDalrivikDbRow[4].GetDbValue("wert"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

            //ssr user
            comboBoxDalrivikSASUser.QueryItemsSAS();     
        }

        /// <summary>
        /// Switches the layout to the SAS decision view; buttonDalrivikSSRPropose_Click calls it
        /// after HidePropose has cleared the area the panel moves into.
        /// </summary>
        void ShowDecide()
        {
            // section label
            labelSection.Text = Resources.IDS_DALRIVIK_SAS_SECTEUR_DECISION;
            // A green header marks the decision view; ShowPropose sets it back to yellow.
            labelSection.ForeColor = Color.LightGreen;

            // first lay out panel with decide
            panelSASDecision.Location = label_venu_par.Location;
            // The panel is placed where the Venu par label sits, just below the cantonal number, a
            // spot that HidePropose leaves empty. Its designer position is kept in
            // m_locationDecidePanel.
            panelSASDecision.Visible = true;

            // unhide panel controls
            panelSASDecision.Controls.OfType<Control>().Select(c =>
                {
                    // HideDecide hides each child one by one, so showing only the panel would
                    // leave its group boxes invisible.
                    c.Visible = true;
                    return c;
                }).ToList();

            // bind ssr collaborateur to combobox
            comboBoxDalrivikSASUser.Text = textBoxDalrivikCollaborateurSAS.Text;

            // show combobox SAS user
            comboBoxDalrivikSASUser.Location = textBoxDalrivikCollaborateurSAS.Location;
            // The combo takes the place of the read-only SAS text box, which HidePropose hides, so
            // in this view the user picks the SAS collaborator where the name was shown.
            comboBoxDalrivikSASUser.Visible = true;

            // redraw
            this.Refresh();
        }

        /// <summary>
        /// Restores the proposal view. Every direct child except the decision panel is made
        /// visible, including fields that a permission rule had hidden, which is why the toggle
        /// handler runs EnableControls afterwards.
        /// </summary>
        void ShowPropose()
        {
            // section label
            labelSection.Text = Resources.IDS_DALRIVIK_SSR_INSTRUCTION;
            labelSection.ForeColor = Color.Yellow;

            // unhide panel controls
            Controls
                .OfType<Control>()
                .Where(c => c.Name != panelSASDecision.Name)
                .Select(c =>
                {
                    c.Visible = true;
                    return c;
                }).ToList();

            // bind combobox to SAS user            
            textBoxDalrivikCollaborateurSAS.Text = comboBoxDalrivikSASUser.Text;

            // show read only sas user
            textBoxDalrivikCollaborateurSAS.Visible = true;

            // sas send mail
            btnDalrivikCollaborateurSASSendMail.Visible = true;

            // redraw
            this.Refresh();
        }

        /// <summary>
        /// Undoes ShowDecide: hides the panel's children and the panel, puts the panel back at its
        /// designer position and hides the SAS combo, so that it does not cover the read-only box
        /// ShowPropose shows.
        /// </summary>
        void HideDecide()
        {

            // hide panel controls
            panelSASDecision.Controls.OfType<Control>().Select(c =>
            {
                c.Visible = false;
                return c;
            }).ToList();

            // roll back decide panel
            panelSASDecision.Location = m_locationDecidePanel;
            panelSASDecision.Visible = false;

            comboBoxDalrivikSASUser.Visible = false;

            this.Invalidate();
            this.Refresh();
        }

        /// <summary>
        /// Clears the section for the decision view. Only the header, the cantonal number and its
        /// label, the collaborator and GED group boxes, and the toggle button stay visible;
        /// everything else placed directly on the section is hidden.
        /// </summary>
        void HidePropose()
        {
            //
            // hide controls
            //
            Controls
              .OfType<Control>()
              .Where(c => c.Name != labelSection.Name &&
                           c.Name != label_dalrivik_no_cantonal.Name &&
                           c.Name != textBoxDalrivikNoCantonal.Name &&

                           c.Name != groupBoxCollaborateur.Name &&
                           c.Name != groupBoxGroupe.Name &&                           

                           c.Name != buttonDalrivikSSRPropose.Name)
              .Select(c =>
              {
                  c.Visible = false;
                  return c;
              }).ToList();

            // The SAS text box and its mail button sit inside groupBoxCollaborateur, which the
            // filter keeps visible, so they are hidden here by hand to make room for the combo
            // that ShowDecide shows.
            textBoxDalrivikCollaborateurSAS.Visible = false;
            btnDalrivikCollaborateurSASSendMail.Visible = false;

            Refresh();
        }

        /// <summary>
        /// Builds the GED address for the option chosen in the dialog (m_nGEDOption). It starts
        /// from the base URL in the database, adds the cantonal number, then adds query parameters
        /// from the dates and the group and sub-group combos. The result is empty when there is no
        /// cantonal number, for option -1, and for option 3 without a sub-group; the caller opens
        /// nothing in those cases. Date texts are appended as typed, only checked with
        /// DateTime.TryParse.
        /// </summary>
        String GetGED_URL()
        {
            string sURL = string.Empty;
            string query = SqlStatements.GetGEDURLSelectStatement();
            // Runs the base URL query on every call, so a changed address in the database is used
            // without reopening the dossier; the result lands in m_sGED_URL through the ref
            // parameter.
            CDbHelper.ExecuteScalar(Program.s_dbObjectFactory, query, ref m_sGED_URL);

            if (!String.IsNullOrEmpty(textBoxDalrivikNoCantonal.Text))
            {
                // No separator is added between the base URL and the cantonal number, so the base
                // value must already end where the number belongs.
                sURL = m_sGED_URL;
                sURL += textBoxDalrivikNoCantonal.Text;

                switch (m_nGEDOption)
                {
                    // -1 is the field's initial value and means no search option, so nothing is
                    // opened even when there is a cantonal number.
                    case -1:
                        sURL = string.Empty;
                        break;

                    // Time range only. Both dates must be filled and must parse; otherwise the URL
                    // is just the base plus the cantonal number, with no filter.
                    case 1:
                        //
                        // test both dates
                        if (!String.IsNullOrEmpty(dateControlDalrivikSSRDu.Text) &&
                            !String.IsNullOrEmpty(dateControlDalrivikSSRAu.Text) &&
                            DateTime.TryParse(dateControlDalrivikSSRDu.Text, out var theDateFrom) &&
                            DateTime.TryParse(dateControlDalrivikSSRAu.Text, out var theDateTo))
                        {
                            // Both texts go in exactly as shown in the date controls, as
                            // &sdate=<Du>&edate=<Au> after the cantonal number.
                            sURL += "&sdate=" + dateControlDalrivikSSRDu.Text + "&edate=" + dateControlDalrivikSSRAu.Text;
                        }
                        break;

                    // Group with a start date. Without a group nothing is appended and the
                    // unfiltered URL is returned. No end date is sent in this case.
                    case 2:
                        //
                        // add group, start date must be passed or 1900 is set default,
                        // end date must be current
                        //
                        if (!String.IsNullOrEmpty(comboBoxDalrivikSSRGroupe.Text))
                        {
                            if (DateTime.TryParse(dateControlDalrivikSSRDu.Text, out var timeFrom))
                            {
                                sURL += ("&sdate=" + dateControlDalrivikSSRDu.Text);
                            }
                            else
                            {                                
                                // An empty or unparseable start falls back to the fixed literal,
                                // so every URL built in this branch carries a start date.
                                sURL += "&sdate=01.01.1900";
                            }

                            sURL += ("&doctype=" + comboBoxDalrivikSSRGroupe.Text);
                        }
                        break;

                    // Sub-group, with the group added when one is chosen. Unlike the other cases,
                    // a missing sub-group empties the URL, so the caller opens nothing.
                    case 3:
                        //
                        // add sub group
                        //
                        if (!String.IsNullOrEmpty(comboBoxDalrivikSSRSousGroupe.Text))
                        {
                            if (DateTime.TryParse(dateControlDalrivikSSRDu.Text, out var subTimeFrom))
                            {
                                sURL += ("&sdate=" + dateControlDalrivikSSRDu.Text);
                            }
                            else
                            {
                                sURL += "&sdate=01.01.1900";
                            }

                            if (!String.IsNullOrEmpty(comboBoxDalrivikSSRGroupe.Text))
                            {
                                sURL += ("&doctype=" + comboBoxDalrivikSSRGroupe.Text);
                            }

                            sURL += ("&subdoctype=" + comboBoxDalrivikSSRSousGroupe.Text);
                        }
                        else
                        {
                            sURL = string.Empty;
                        }
                        break;

                    // Time range with group. If either date is empty, the case stops with the base
                    // plus the cantonal number only. If both are filled but one fails to parse,
                    // the dates are left out but doctype is still appended.
                    case 4:
                        // check both used
                        if (String.IsNullOrEmpty(dateControlDalrivikSSRDu.Text) ||
                            String.IsNullOrEmpty(dateControlDalrivikSSRAu.Text))
                        {
                            break;
                        }

                        if (DateTime.TryParse(dateControlDalrivikSSRDu.Text, out var GEDtimeFrom) &&
                            DateTime.TryParse(dateControlDalrivikSSRAu.Text, out var GEDtimeTo))
                        {
                            sURL += ("&sdate=" + dateControlDalrivikSSRDu.Text + "&edate=" + dateControlDalrivikSSRAu.Text);
                        }
                        // Appended whatever the group text is, so an empty group gives "&doctype="
                        // with no value.
                        sURL += ("&doctype=" + comboBoxDalrivikSSRGroupe.Text);                        
                        break;

                    // Time range with sub-group. The date rules are the same as in case 4, doctype
                    // is added only for a non-empty group, and subdoctype is appended even when
                    // the sub-group text is empty.
                    case 5:
                        // check both used
                        if (String.IsNullOrEmpty(dateControlDalrivikSSRDu.Text) ||
                            String.IsNullOrEmpty(dateControlDalrivikSSRAu.Text))
                        {
                            break;
                        }

                        if (DateTime.TryParse(dateControlDalrivikSSRDu.Text, out var GEDsubTimeFrom) &&
                            DateTime.TryParse(dateControlDalrivikSSRAu.Text, out var GEDsubTimeTo))
                        {
                            sURL += ("&sdate=" + dateControlDalrivikSSRDu.Text + "&edate=" + dateControlDalrivikSSRAu.Text);
                        }
                        if (!String.IsNullOrEmpty(comboBoxDalrivikSSRGroupe.Text))
                        {
                            sURL += ("&doctype=" + comboBoxDalrivikSSRGroupe.Text);
                        }                        
                        sURL += ("&subdoctype=" + comboBoxDalrivikSSRSousGroupe.Text);
                        break;
                    // Any other option value leaves the base URL plus the cantonal number, without
                    // filters.
                    default:
                        break;
                }
            }

            return sURL;
        }

        /// <summary>
        /// Lets the user pick a postcode in the search dialog and writes the result into a postcode
        /// box and its place box. The dialog starts from the current postcode text and the
        /// section's DB operation. On cancel nothing changes.
        /// </summary>
        void GemeindeSuchen(Control  editControl,
                            CDbPlzTextBox labelControl)
        {
            SuchenDlg dlg = new SuchenDlg();
            dlg.Text = Resources.IDS_ZIVILRECHTLICHER_WOHNSITZ;
            dlg.Id = editControl.Text;
            dlg.DbOperation = m_eDbOperation;
            dlg.SuchenType = SuchenType.eSuchenPlz;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Detached so that writing the dialog's code does not run OnPlzTextChanged, which
                // would look the postcode up again and overwrite the id and name the dialog just
                // returned.
                editControl.TextChanged -= OnPlzTextChanged;

                editControl.Text = dlg.Code;
                labelControl.PlzId = dlg.Id;
                labelControl.Text = dlg.Bezeichnung;

                // Reattached after all three values are set, so later typing still triggers the
                // lookup.
                editControl.TextChanged += OnPlzTextChanged;
            }
        }

        /// <summary>
        /// Shows the dossier's last modifying user as the SSR collaborator: the MutUsr id is turned
        /// into a user name, and that name is used to load the user. When MutUsr is empty or no
        /// user is found, the box and the mail Tag keep their previous values.
        /// </summary>
        void SetUserData()
        {
            if (ShDossierEx.MutUsr.HasValue)
            {
                Benutzer user = BoBenutzer.GetBenutzer(BoBenutzer.GetBenutzerBez(ShDossierEx.MutUsr.Value, Program.s_dbObjectFactory),
                            Program.s_dbObjectFactory);

                if (user != null)
                {
                    // for SSR collaborateur use email send shortcut                 
                    textBoxDalrivikCollaborateurSSR.Text = user.UserInfo;
                    // SendMail reads this Tag as the recipient address.
                    btnDalrivikCollaborateurSendMail.Tag = user.Email;
                }
            }
        }

        /// <summary>
        /// Opens a new mail through MailService, addressed to the given control's Tag; a null Tag
        /// gives an empty recipient. Subject and body are always passed as empty strings.
        /// </summary>
        void SendMail(Control control)
        {
            IMailService mailService = new MailService();

            if (control.Tag != null)
            {
                mailService.SendMail((string)control.Tag, string.Empty, string.Empty);
            }
            else
            {
                mailService.SendMail(string.Empty, string.Empty, string.Empty);
            }
        }

        //
        // permissions
        //
        void EnableGED()
        {
            // Without GED search permission, the button is disabled and its filter inputs are
            // locked. Nothing here enables them again, so a user with the permission keeps the
            // base enable state.
            if (!Program.s_UserPermissions.HasPermission(
                EVSARA.Services.Administration.Permission.GESETZLICHERUNTERHALTGEDSUCHEN_V0_1))
            {
                buttonDalrivikSSRGED.Enabled = false;
                dateControlDalrivikSSRDu.ReadOnly = true;
                dateControlDalrivikSSRAu.ReadOnly = true;
                comboBoxDalrivikSSRGroupe.Enabled = false;
                comboBoxDalrivikSSRSousGroupe.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the SSR permission tiers, then a view-dependent override. Without proposal
        /// permission the SSR fields are hidden; with proposal but without instruction permission
        /// they stay visible but locked; with both, this first part changes nothing. The final
        /// block runs only while the section is active and can show or unlock the cantonal number
        /// for the current view.
        /// </summary>
        void EnableSSRControls()
        {
            //
            // startup:
            // in ssr proposal mode => hide controls that will be seen only in auto propose mode
            //
            // in ssr decision mode => hide controls that will be seen only in auto decision mode
            //

            // ssr proposition
            if (!Program.s_UserPermissions.HasPermission(
                EVSARA.Services.Administration.Permission.GESETZLICHERUNTERHALTGUIVORSCHLAGSSRVORSCHLAG_V0_1))
            {
                // The cantonal number is hidden here as well; the runtime block at the end can
                // show it again.
                textBoxDalrivikNoCantonal.Visible = false;
                comboBoxDalrivikVenuPar.Visible = false;
                textBoxDalrivikSiAutre.Visible = false;
                checkBoxDalrivikTraitementUrgent.Visible = false;
                checkBoxDalrivikNouvelleDemande.Visible = false;
                textBoxDalrivikSSRSituation.Visible = false;


                //
                // Zusatzinfo: SSR representant
                //

                textBoxDalrivikSSRRepresentantNom.Visible = false;
                textBoxDalrivikSSRRepresentantPrenom.Visible = false;
                textBoxDalrivikSSRRepresentantRue.Visible = false;
                textBoxDalrivikSSRRepresentantRueNo.Visible = false;

                //ssr zusatzinfo: communicacion
                textBoxDalrivikSSRNPACommune.Visible = false;                
                textBoxDalrivikSSRCommuneTel.Visible = false;

                //SSR zusatzinfo: obligation            
                textBoxDalrivikSSRObligationNom.Visible = false;                
                textBoxDalrivikSSRObligationPrenom.Visible = false;
                textBoxDalrivikSSRObligationRue.Visible = false;
                textBoxDalrivikSSRObligationRueNo.Visible = false;
                textBoxDalrivikSSRObligationNPACommune.Visible = false;
                textBoxDalrivikSSRObligationTel.Visible = false;
                textBoxDalrivikSSRObligationNom2.Visible = false;
                textBoxDalrivikSSRObligationPrenom2.Visible = false;
                textBoxDalrivikSSRObligationRue2.Visible = false;
                textBoxDalrivikSSRObligationRueNo2.Visible = false;
                textBoxDalrivikSSRObligationNPACommune2.Visible = false;
                textBoxDalrivikSSRObligationTel2.Visible = false;

                //ssr zusatzinfo: contribution alimentraire
                textBoxDalrivikSSRContribution.Visible = false;

                //ssr: contribution alimentaire Instructions:
                Controls.OfType<CheckBox>().Where(c => c.Name != checkBoxJurSSRTuteur.Name &&
                                                       c.Name != checkBoxDalrivikSSRCurateur.Name &&
                                                       c.Name != checkBoxDalrivikSSRConseil.Name).Select(c =>
                                                       {
                                                           // This covers every CheckBox placed directly on the
                                                           // section except the three representative boxes, so
                                                           // the urgent-processing, new-request and
                                                           // contribution boxes are hidden along with the
                                                           // cession boxes.
                                                           c.Visible = false;
                                                           return c;
                                                       }).ToList();

                

                textBoxDalrivikSSRAutre1.Visible = false;


                textBoxDalrivikSSRAutre2.Visible = false;

                //ssr: garantie de paiment de loyer(arrete art22)
                dateControlDalrivikSSRDemandeSubside.Visible = false;
                textBoxDalrivikSSRDemandeGarantie.Visible = false;
                dateControlDalrivikSSRDesLe.Visible = false;
            }            
            // ssr instruction
            else if (!Program.s_UserPermissions.HasPermission(
                      EVSARA.Services.Administration.Permission.GESETZLICHERUNTERHALTGUIVORSCHLAGSSRINSTRUKTION_V0_1))
            {
                // Middle tier: the fields stay visible but cannot be edited; combos and checkboxes
                // are disabled instead.
                textBoxDalrivikNoCantonal.ReadOnly = true;
                comboBoxDalrivikVenuPar.Enabled = false;
                textBoxDalrivikSiAutre.ReadOnly = true;
                checkBoxDalrivikTraitementUrgent.Enabled = false;
                checkBoxDalrivikNouvelleDemande.Enabled = false;
                textBoxDalrivikSSRSituation.ReadOnly = true;

                //
                // Zusatzinfo: SSR representant
                //

                textBoxDalrivikSSRRepresentantNom.ReadOnly = true;
                textBoxDalrivikSSRRepresentantPrenom.ReadOnly = true;
                textBoxDalrivikSSRRepresentantRue.ReadOnly = true;
                textBoxDalrivikSSRRepresentantRueNo.ReadOnly = true;

                //ssr zusatzinfo: communicacion
                textBoxDalrivikSSRNPACommune.ReadOnly = true;
                textBoxDalrivikSSRCommuneTel.ReadOnly = true;

                //SSR zusatzinfo: obligation            
                textBoxDalrivikSSRObligationNom.ReadOnly = true;
                textBoxDalrivikSSRObligationPrenom.ReadOnly = true;
                textBoxDalrivikSSRObligationRue.ReadOnly = true;
                textBoxDalrivikSSRObligationRueNo.ReadOnly = true;
                textBoxDalrivikSSRObligationNPACommune.ReadOnly = true;
                textBoxDalrivikSSRObligationTel.ReadOnly = true;
                textBoxDalrivikSSRObligationNom2.ReadOnly = true;
                textBoxDalrivikSSRObligationPrenom2.ReadOnly = true;
                textBoxDalrivikSSRObligationRue2.ReadOnly = true;
                textBoxDalrivikSSRObligationRueNo2.ReadOnly = true;
                textBoxDalrivikSSRObligationNPACommune2.ReadOnly = true;
                textBoxDalrivikSSRObligationTel2.ReadOnly = true;

                //ssr zusatzinfo: contribution alimentraire
                textBoxDalrivikSSRContribution.ReadOnly = true;

                //ssr: contribution alimentaire Instructions:
                Controls.OfType<CheckBox>().Where(c => c.Name != checkBoxJurSSRTuteur.Name &&
                                                       c.Name != checkBoxDalrivikSSRCurateur.Name &&
                                                       c.Name != checkBoxDalrivikSSRConseil.Name).Select(c =>
                                                       {
                                                           // The same CheckBox group as in the hidden tier
                                                           // above, disabled here rather than hidden.
                                                           c.Enabled = false;
                                                           return c;
                                                       }).ToList();

                textBoxDalrivikSSRAutre1.ReadOnly = true;


                textBoxDalrivikSSRAutre2.ReadOnly = true;

                //ssr: garantie de paiment de loyer(arrete art22)
                dateControlDalrivikSSRDemandeSubside.ReadOnly = true;
                textBoxDalrivikSSRDemandeGarantie.ReadOnly = true;
                dateControlDalrivikSSRDesLe.ReadOnly = true;
            }

            //
            // runtime:
            // (ssr auto => swap control listing so the control value can be seen)
            //
            if (this.IsActive())
            {
                // && binds tighter than ||, so this reads: proposal permission while the proposal
                // view is shown, or decision permission while the decision view is shown. Example:
                // a user with only decision permission sees the cantonal number in the decision
                // view, even though the tiers above hid it.
                if (Program.s_UserPermissions.HasPermission(
                   EVSARA.Services.Administration.Permission.GESETZLICHERUNTERHALTGUIVORSCHLAGSSRVORSCHLAG_V0_1) && m_bShowPropose ||
                   Program.s_UserPermissions.HasPermission(
                   EVSARA.Services.Administration.Permission.GESETZLICHERUNTERHALTGUIENTSCHEIDSSRENTSCHEID_V0_1) && !m_bShowPropose)
                {
                    textBoxDalrivikNoCantonal.Visible = true;

                }
                // The same pairing for editing: instruction permission in the proposal view, or
                // decision-instruction permission in the decision view, lifts the read-only state
                // that the tiers above may have set.
                if (Program.s_UserPermissions.HasPermission(
                    EVSARA.Services.Administration.Permission.GESETZLICHERUNTERHALTGUIVORSCHLAGSSRINSTRUKTION_V0_1) && m_bShowPropose ||
                    Program.s_UserPermissions.HasPermission(
                    EVSARA.Services.Administration.Permission.GESETZLICHERUNTERHALTGUIENTSCHEIDSSRENTSCHEIDINSTRUKTIONEN_V0_1) && !m_bShowPropose)
                {
                    textBoxDalrivikNoCantonal.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// SAS tiers for the decision-panel fields and the cantonal number. Without decision
        /// permission they are hidden; with it but without decision-instruction permission they are
        /// read-only. EnableSSRControls runs after this and may show or unlock the cantonal number
        /// again.
        /// </summary>
        void EnableSASControls()
        {
            //
            // start:
            // in sass decission hide some controls 
            //

            // in sass decission hide some controls 
            if (!Program.s_UserPermissions.HasPermission(
                EVSARA.Services.Administration.Permission.GESETZLICHERUNTERHALTGUIENTSCHEIDSSRENTSCHEID_V0_1))
            {
                textBoxDalrivikNoCantonal.Visible = false;
                dateControlDalrivikSASDemandeSubside.Visible = false;
                dateControlDalrivikSASDemandeTransmise.Visible = false;
                textBoxDalrivikSASGarantie.Visible = false;
                dateControlDalrivikSASGarantieDesLe.Visible = false;
                textBoxDalrivikSASCompte.Visible = false;
                dateControlDalrivikSASCompteDesLe.Visible = false;
                textBoxDalrivikSASRaison.Visible = false;
            }
            // sass instruction
            else if (!Program.s_UserPermissions.HasPermission(
                                EVSARA.Services.Administration.Permission.GESETZLICHERUNTERHALTGUIENTSCHEIDSSRENTSCHEIDINSTRUKTIONEN_V0_1))
            { 
                textBoxDalrivikNoCantonal.ReadOnly = true;
                dateControlDalrivikSASDemandeSubside.ReadOnly = true;
                dateControlDalrivikSASDemandeTransmise.ReadOnly = true;
                textBoxDalrivikSASGarantie.ReadOnly = true;
                dateControlDalrivikSASGarantieDesLe.ReadOnly = true;
                textBoxDalrivikSASCompte.ReadOnly = true;
                dateControlDalrivikSASCompteDesLe.ReadOnly = true;
                textBoxDalrivikSASRaison.ReadOnly = true;
            }
        }

        //
        // event handlers
        //

        void buttonDalrivikSSRPropose_Click(System.Object sender,
                                        System.EventArgs e)
        {
            // Hide runs before Show in both directions. The decision panel moves into space that
            // HidePropose has just cleared, and ShowPropose makes every direct child visible
            // again, which is only right once HideDecide has put the panel back and hidden it.
            // Afterwards the flag flips and EnableControls reapplies the permission rules, because
            // the Show methods make hidden fields visible.
            if (m_bShowPropose)
            {
                HidePropose();
                ShowDecide();
            }
            else
            {
                HideDecide();
                ShowPropose();
            }

            // flip toggle flag
            m_bShowPropose = !m_bShowPropose;

            // as previous procesing is only control sew related
            // need to set control enable state
            this.EnableControls();
        }

        /// <summary>
        /// When the group changes, the sub-group list is reloaded for the new group text, and the
        /// bound sub-group value is shown again against that list.
        /// </summary>
        private void comboBoxDalrivikSSRGroupe_SelectedIndexChanged(object sender,
                                                            EventArgs e)
        {
            // A group change counts as an edit; SetLock itself ignores it while UpdateControls is
            // running.
            SetLock();
            
            CDbValueString dbVal = new CDbValueString();
            // The query builder takes the group as a CDbValueString, so the combo text is wrapped
            // first.
            dbVal.Value = comboBoxDalrivikSSRGroupe.Text.ToString();           

            comboBoxDalrivikSSRSousGroupe.QueryItems(Program.s_dbObjectFactory,
                  ComboBoxQueryHelper.GetSubTypeDocQuery(dbVal, Program.s_dbObjectFactory));

            // Shows the bound sub-group value again against the new item list.
            this.comboBoxDalrivikSSRSousGroupe.UpdateControl();            
        }

        /// <summary>
        /// Opens the GED document search. It needs a cantonal number, tells the option dialog which
        /// filters have values, builds the URL for the chosen option and hands it to Process.Start.
        /// </summary>
        void buttonDalrivikSSRGED_Click(System.Object sender,
                                    System.EventArgs e)
        {            
            if (String.IsNullOrEmpty(textBoxDalrivikNoCantonal.Text))
            {                
                // Without a cantonal number GetGED_URL would return empty, so the user is told and
                // nothing else runs.
                MessageBox.Show(Resources.IDS_DALRIVIK_CANTONAL_DOIT_ETRE_SUGGERE);
                return;
            }

            bool bTime = false;
            bool bGroup = false;
            bool bSubGroup = false;

            // bTime needs both dates filled and both parsed by CDbValueDateTime to a non-null
            // value; a single date does not count.
            if (!String.IsNullOrEmpty(dateControlDalrivikSSRDu.Text) &&
                !String.IsNullOrEmpty(dateControlDalrivikSSRAu.Text))
            {
                CDbValueDateTime val1 = new CDbValueDateTime();
                val1.SetString(dateControlDalrivikSSRDu.Text);
                CDbValueDateTime val2 = new CDbValueDateTime();
                val2.SetString(dateControlDalrivikSSRAu.Text);

                if (val1.Value != null &&
                    val2.Value != null)
                {
                    bTime = true;
                }
            }

            if (!String.IsNullOrEmpty(comboBoxDalrivikSSRGroupe.Text))
            {
                bGroup = true;
            }

            if (!String.IsNullOrEmpty(comboBoxDalrivikSSRSousGroupe.Text))
            {
                bSubGroup = true;
            }

            // The dialog receives the three flags; its GEDOption is then copied into m_nGEDOption,
            // which GetGED_URL switches on.
            GEDDlg gedDlg = new GEDDlg(bTime, bGroup, bSubGroup);
            DialogResult dialogResult = gedDlg.ShowDialog();
            // The option is stored even when the dialog is cancelled, and the URL, with its
            // database query, is built before the result is checked. Only OK together with a
            // non-empty URL opens it.
            m_nGEDOption = gedDlg.GEDOption;

            String sURL = GetGED_URL();
            if (dialogResult == DialogResult.OK &&
                !String.IsNullOrEmpty(sURL))
            {
                System.Diagnostics.ProcessStartInfo PInfo = new System.Diagnostics.ProcessStartInfo(sURL);
                Process.Start(PInfo);
            }
        }

        /// <summary>
        /// After the user types a postcode, resolves the place name and id into the matching label
        /// box. When the lookup returns a mapped code (not empty, not the not-found message), it also
        /// rewrites the NPA box, with TextChanged detached so this handler does not run again.
        /// </summary>
        private void OnPlzTextChanged(object sender, EventArgs e)
        {
            // Skipped during UpdateControls, so that loading stored postcodes neither runs lookups
            // nor rewrites the boxes; only text boxes are handled.
            if (m_bIsUpdateControls == false &&
                sender is TextBox)
            {
                TextBox txtPlz = (TextBox)sender;

                String sZvrAltPlzId;
                String sMappedPlz;
                // Looks up the place for the typed postcode and the dossier year. It returns the
                // place text and gives back the place id and a mapped postcode through the out
                // parameters.
                String sPlzBezeichnung = Lookup.GetPlzOrtBezeichnung(txtPlz.Text, out sZvrAltPlzId, ShDossierEx.Jahr, out sMappedPlz, Program.s_dbObjectFactory, false);

                // The branch is chosen by the control's Name string, which must match the designer
                // names; each postcode box updates only its own place box.
                if (txtPlz.Name.Equals("textBoxDalrivikSSRNPACommune"))
                {
                    this.plzTextBoxNPACommuneZvrPlzId.PlzId = sZvrAltPlzId;
                    this.plzTextBoxNPACommuneZvrPlzId.Text = sPlzBezeichnung;

                    //
                    //4.11.16: QTS: mit ZVR2 für das  Feld Gemeinde f. das  Schreiben wird nach Eingabe eine MSG
                    // beim Cursor-Schritt zum nächsten Feld angezeigt:  
                    // message: convert from: "{0} {1}"  to {0}
                    if (sMappedPlz.Length > 0 && !sMappedPlz.Equals("Map im Int_ZVR2 nicht gefunden!"))
                    {
                        // Detached while the mapped postcode is written, so that this handler does
                        // not run again on its own change.
                        textBoxDalrivikSSRNPACommune.TextChanged -= OnPlzTextChanged;
                        this.textBoxDalrivikSSRNPACommune.Text = sMappedPlz;
                        textBoxDalrivikSSRNPACommune.TextChanged += OnPlzTextChanged;
                    }
                }
                else if (txtPlz.Name.Equals("textBoxDalrivikSSRObligationNPACommune"))
                {
                    // The same steps for the first obligation address and its place box.
                    this.plzTextBoxNPACommuneObligationZvrPlzId.PlzId = sZvrAltPlzId;
                    this.plzTextBoxNPACommuneObligationZvrPlzId.Text = sPlzBezeichnung;

                    //
                    //4.11.16: QTS: mit ZVR2 für das  Feld Gemeinde f. das  Schreiben wird nach Eingabe eine MSG
                    // beim Cursor-Schritt zum nächsten Feld angezeigt:  
                    // message: convert from: "{0} {1}"  to {0}
                    if (sMappedPlz.Length > 0 && !sMappedPlz.Equals("Map im Int_ZVR2 nicht gefunden!"))
                    {
                        textBoxDalrivikSSRObligationNPACommune.TextChanged -= OnPlzTextChanged;
                        this.textBoxDalrivikSSRObligationNPACommune.Text = sMappedPlz;
                        textBoxDalrivikSSRObligationNPACommune.TextChanged += OnPlzTextChanged;
                    }
                }
                else if (txtPlz.Name.Equals("textBoxDalrivikSSRObligationNPACommune2"))
                {
                    // The same steps for the second obligation address and its place box.
                    this.plzTextBoxNPACommuneObligaton2ZvrPlzId.PlzId = sZvrAltPlzId;
                    this.plzTextBoxNPACommuneObligaton2ZvrPlzId.Text = sPlzBezeichnung;

                    //
                    //4.11.16: QTS: mit ZVR2 für das  Feld Gemeinde f. das  Schreiben wird nach Eingabe eine MSG
                    // beim Cursor-Schritt zum nächsten Feld angezeigt:  
                    // message: convert from: "{0} {1}"  to {0}
                    if (sMappedPlz.Length > 0 && !sMappedPlz.Equals("Map im Int_ZVR2 nicht gefunden!"))
                    {
                        textBoxDalrivikSSRObligationNPACommune2.TextChanged -= OnPlzTextChanged;
                        this.textBoxDalrivikSSRObligationNPACommune2.Text = sMappedPlz;
                        textBoxDalrivikSSRObligationNPACommune2.TextChanged += OnPlzTextChanged;
                    }
                }
            }    
    
        }

        /// <summary>
        /// Each search button passes its own postcode box and the place box bound beside it.
        /// </summary>
        private void buttonDalrivikSSRNPACommune_Click(object sender,
                                    EventArgs e)
        {
            this.GemeindeSuchen(textBoxDalrivikSSRNPACommune, plzTextBoxNPACommuneZvrPlzId);
        }

        private void buttonDalrivikSSRObligationNPACommune1_Click(object sender,
                                    EventArgs e)
        {

            this.GemeindeSuchen(textBoxDalrivikSSRObligationNPACommune, plzTextBoxNPACommuneObligationZvrPlzId);
        }

        private void buttonDalrivikSSRObligationNPACommune2_Click(object sender,
                                    EventArgs e)
        {

            this.GemeindeSuchen(textBoxDalrivikSSRObligationNPACommune2, plzTextBoxNPACommuneObligaton2ZvrPlzId);
        }

        /// <summary>
        /// Each mail button passes itself, so SendMail reads that button's Tag. The SSR Tag comes
        /// from SetUserData, the SAS Tag from UpdateControls or a combo choice, and the MI Tag from
        /// UpdateControls or the field change event.
        /// </summary>
        void btnDalrivikCollaborateurSendMail_Click(System.Object sender, System.EventArgs e)
        {
            this.SendMail(btnDalrivikCollaborateurSendMail);
        }

        void btnDalrivikCollaborateurSASSendMail_Click(System.Object sender, System.EventArgs e)
        {
            this.SendMail(btnDalrivikCollaborateurSASSendMail);
        }

        void btnDalrivikCollaborateurMISendMail_Click(System.Object sender, System.EventArgs e)
        {
            this.SendMail(btnDalrivikCollaborateurMISendMail);
        }

        /// <summary>
        /// Copies a SAS collaborator choice into the read-only box, the SAS mail button and the
        /// additional-field entities 237 (contact) and 242 (e-mail). A cleared selection changes
        /// nothing.
        /// </summary>
        void comboBoxDalrivikSASUser_SelectedIndexChanged(object sender,
                                       EventArgs e)
        {
            if (comboBoxDalrivikSASUser.SelectedItem != null)
            {
                //
                // refresh read only control so user sees the same as the combo box
                // also email
                //
                Benutzer user = comboBoxDalrivikSASUser.SelectedItem as Benutzer;
                // Only a user choice marks the section modified; UpdateControls sets the combo
                // text with the flag raised.
                if (!m_bIsUpdateControls)
                {
                    m_bIsModified = true;
                }
                
                btnDalrivikCollaborateurSASSendMail.Tag = user.Email;
                textBoxDalrivikCollaborateurSAS.Text = comboBoxDalrivikSASUser.Text;

                var zusatzFeldCollaborateurSASContact = ShDossierEx.ShDossierZusatzfeldListDalrivik.ShDossierZusatzFeld.Where(z => z.ZusatzfeldId == 237).FirstOrDefault();
                if (zusatzFeldCollaborateurSASContact != null)
                {
                    // Writes the entity value directly, so the change is in the entity before
                    // UpdateData runs. FirstOrDefault returns null when the dossier has no entry
                    // with this id, and the write is then skipped.
                    zusatzFeldCollaborateurSASContact.Wert = textBoxDalrivikCollaborateurSAS.Text;                    
                }

                var zusatzFeldCollaborateurSASEmail = ShDossierEx.ShDossierZusatzfeldListDalrivik.ShDossierZusatzFeld.Where(z => z.ZusatzfeldId == 242).FirstOrDefault();
                if (zusatzFeldCollaborateurSASEmail != null)
                {
                    zusatzFeldCollaborateurSASEmail.Wert = user.Email;                    
                }                
            }
        }

        /// <summary>
        /// Keeps the read-only MI box in step with field 144; the id check ignores events for any
        /// other field.
        /// </summary>
        private void zusatzfeldCollaborateurMIContactChanged(object sender, ShDossierZusatzfeld.ZusatzFeldChangedEventArgs e)
        {
            if (e.m_nZusatzfeldId == 144)
            {
                textBoxDalrivikCollaborateurMI.Text = e.m_sValue;
            }
        }

        /// <summary>
        /// Keeps the MI mail button's Tag in step with field 243.
        /// </summary>
        private void zusatzfeldCollaborateurMIEmailChanged(object sender, ShDossierZusatzfeld.ZusatzFeldChangedEventArgs e)
        {
            if (e.m_nZusatzfeldId == 243)
            {
                btnDalrivikCollaborateurMISendMail.Tag = e.m_sValue;
            }
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            SetLock();
        }

        private void OnDateEdited(object sender, EventArgs e)
        {
            SetLock();
        }

        /// <summary>
        /// Shared by all edit handlers: it calls the dossier dialog's SetLock only for user edits.
        /// While UpdateControls runs with m_bIsUpdateControls set, programmatic changes are
        /// ignored.
        /// </summary>
        void SetLock()
        {
            if (m_bIsUpdateControls == false)
            {
                m_ucSectionManager.DossierDetailDlg.SetLock();
            }
        }

        void OnComboBoxSelectionChanged(object sender, EventArgs e)
        {
            SetLock();
        }

        void OnCheckedBoxChanged(object sender, EventArgs e)
        {
            SetLock();
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base dispose the control
        /// and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. Besides positions, it wires the edit events to the SetLock handlers:
        /// KeyPress on text boxes, DateEdited on date controls, CheckedChanged on checkboxes and
        /// SelectedIndexChanged on combos, with the group combo going to its own handler. The three
        /// postcode boxes also get TextChanged wired to OnPlzTextChanged. panelSASDecision starts
        /// hidden, and comboBoxDalrivikSASUser starts hidden at the same point as the SAS text box.
        /// </summary>
        private void InitializeComponent()
        {
            panelSASDecision = new Panel();
            groupBox7 = new GroupBox();
            label33 = new Label();
            dateControlDalrivikSASCompteDesLe = new CDbDateControlValueString();
            textBoxDalrivikSASRaison = new CDbNumericTextBox();
            textBoxDalrivikSASCompte = new CDbTextBox();
            label34 = new Label();
            label32 = new Label();
            label31 = new Label();
            label30 = new Label();
            groupBox6 = new GroupBox();
            dateControlDalrivikSASGarantieDesLe = new CDbDateControlValueString();
            label29 = new Label();
            label27 = new Label();
            textBoxDalrivikSASGarantie = new CDbNumericTextBox();
            label28 = new Label();
            groupBox5 = new GroupBox();
            label25 = new Label();
            dateControlDalrivikSASDemandeTransmise = new CDbDateControlValueString();
            dateControlDalrivikSASDemandeSubside = new CDbDateControlValueString();
            label26 = new Label();
            dateControlDalrivikSSRDesLe = new CDbDateControlValueString();
            label24 = new Label();
            dateControlDalrivikSSRDemandeSubside = new CDbDateControlValueString();
            label23 = new Label();
            label22 = new Label();
            label21 = new Label();
            label20 = new Label();
            label19 = new Label();
            label18 = new Label();
            textBoxDalrivikSSRAutre2 = new CDbTextBox();
            label17 = new Label();
            textBoxDalrivikSSRAutre1 = new CDbTextBox();
            checkBoxDalrivikSSRBourse = new CDbCheckValueString();
            checkBoxDalrivikSSRPartsSociales = new CDbCheckValueString();
            checkBoxDalrivikSSRLPP = new CDbCheckValueString();
            checkBoxDalrivikSSRPC = new CDbCheckValueString();
            checkBoxDalrivikSSRAVS = new CDbCheckValueString();
            checkBoxDalrivikSSRSalaire = new CDbCheckValueString();
            checkBoxDalrivikSSRLamal = new CDbCheckValueString();
            checkBoxAPGLAA = new CDbCheckValueString();
            checkBoxAllocationsFamiliales = new CDbCheckValueString();
            checkBoxAssuranceChomage = new CDbCheckValueString();
            label16 = new Label();
            groupBox4 = new GroupBox();
            dateControlDalrivikSSRConcubinage = new CDbFormattedDateControlValueString();
            comboBoxActiviteProfessionnelle = new CDbEvsaraComboBox();
            label15 = new Label();
            comboBoxDalrivikSSREnfantCommun = new CDbEvsaraComboBox();
            label14 = new Label();
            label13 = new Label();
            groupBox3 = new GroupBox();
            comboBoxDalrivikSSRDemandeur = new CDbEvsaraComboBox();
            label12 = new Label();
            textBoxDalrivikSSRContribution = new CDbTextBox();
            label11 = new Label();
            checkBoxDalrivikSSRContribution = new CDbCheckValueString();
            buttonDalrivikSSRObligationNPACommune2 = new Button();
            buttonDalrivikSSRObligationNPACommune1 = new Button();
            textBoxDalrivikSSRObligationRueNo2 = new CDbTextBox();
            textBoxDalrivikSSRObligationRue2 = new CDbTextBox();
            textBoxDalrivikSSRObligationPrenom2 = new CDbTextBox();
            textBoxDalrivikSSRObligationNom2 = new CDbTextBox();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label_dalrivik_ssr_obligation_tel = new Label();
            label2 = new Label();
            textBoxDalrivikSSRObligationRueNo = new CDbTextBox();
            textBoxDalrivikSSRObligationRue = new CDbTextBox();
            label3 = new Label();
            textBoxDalrivikSSRObligationPrenom = new CDbTextBox();
            label4 = new Label();
            textBoxDalrivikSSRObligationNom = new CDbTextBox();
            label5 = new Label();
            label_dalrivik_ssr_aupres = new Label();
            label_dalrivik_ssr_obligation = new Label();
            label_dalrivik_ssr_tel_commune = new Label();
            label_dalrivik_ssr_npa_commune = new Label();
            buttonDalrivikSSRNPACommune = new Button();
            textBoxDalrivikSSRRepresentantRueNo = new CDbTextBox();
            textBoxDalrivikSSRRepresentantRue = new CDbTextBox();
            label_ssr_representant_rue = new Label();
            textBoxDalrivikSSRRepresentantPrenom = new CDbTextBox();
            label_dalrivik_ssr_representant_prenom = new Label();
            textBoxDalrivikSSRRepresentantNom = new CDbTextBox();
            label_dalrivik_ssr_represenant_nom = new Label();
            label_dalrivik_ssr_adresse_representant = new Label();
            buttonDalrivikSSRPropose = new Button();
            checkBoxDalrivikSSRConseil = new CDbCheckValueString();
            checkBoxDalrivikSSRCurateur = new CDbCheckValueString();
            checkBoxJurSSRTuteur = new CDbCheckValueString();
            label_dalrivik_ssr_representant = new Label();
            textBoxDalrivikSSRSituation = new CDbTextBox();
            label1 = new Label();
            groupBoxGroupe = new GroupBox();
            buttonDalrivikSSRGED = new Button();
            comboBoxDalrivikSSRSousGroupe = new CDbComboBoxEditable();
            label_dalrivik_ssr_sous_groupe = new Label();
            comboBoxDalrivikSSRGroupe = new CDbComboBoxEditable();
            label_dalrivik_ssr_groupe = new Label();
            label_dalrivik_du = new Label();
            dateControlDalrivikSSRAu = new CDbDateControlValueString();
            label_dalrivik_ssr_du = new Label();
            dateControlDalrivikSSRDu = new CDbDateControlValueString();
            groupBoxCollaborateur = new GroupBox();
            comboBoxDalrivikSASUser = new ComboBoxSASUser();
            btnDalrivikCollaborateurMISendMail = new Button();
            btnDalrivikCollaborateurSASSendMail = new Button();
            btnDalrivikCollaborateurSendMail = new Button();
            textBoxDalrivikCollaborateurMI = new CDbTextBox();
            textBoxDalrivikCollaborateurSAS = new CDbTextBox();
            textBoxDalrivikCollaborateurSSR = new CDbTextBox();
            label_dalrivik_collaborateur_mi = new Label();
            label_collaborateur_sas = new Label();
            label_dalrivik_collaborateur_ssr = new Label();
            checkBoxDalrivikNouvelleDemande = new CDbCheckValueString();
            checkBoxDalrivikTraitementUrgent = new CDbCheckValueString();
            textBoxDalrivikSiAutre = new CDbTextBox();
            label_dalrivik_si_autre_preciser = new Label();
            label_venu_par = new Label();
            textBoxDalrivikNoCantonal = new CDbTextBox();
            label_dalrivik_no_cantonal = new Label();
            labelSection = new Label();
            plzTextBoxNPACommuneObligaton2ZvrPlzId = new CDbPlzTextBox();
            plzTextBoxNPACommuneObligationZvrPlzId = new CDbPlzTextBox();
            plzTextBoxNPACommuneZvrPlzId = new CDbPlzTextBox();
            textBoxDalrivikSSRDemandeGarantie = new CDbNumericTextBox();
            textBoxDalrivikSSRObligationNPACommune2 = new CDbNumericTextBox();
            textBoxDalrivikSSRObligationTel2 = new CDbMaskedTextBox();
            textBoxDalrivikSSRObligationTel = new CDbMaskedTextBox();
            textBoxDalrivikSSRObligationNPACommune = new CDbNumericTextBox();
            textBoxDalrivikSSRCommuneTel = new CDbMaskedTextBox();
            textBoxDalrivikSSRNPACommune = new CDbNumericTextBox();
            comboBoxDalrivikVenuPar = new CDbEvsaraComboBox();
            panelSASDecision.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBoxGroupe.SuspendLayout();
            groupBoxCollaborateur.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSASDecision
            // 
            panelSASDecision.Controls.Add(groupBox7);
            panelSASDecision.Controls.Add(groupBox6);
            panelSASDecision.Controls.Add(groupBox5);
            panelSASDecision.Location = new Point(721, 4);
            panelSASDecision.Name = "panelSASDecision";
            panelSASDecision.Size = new Size(289, 285);
            panelSASDecision.TabIndex = 273;
            panelSASDecision.Visible = false;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(label33);
            groupBox7.Controls.Add(dateControlDalrivikSASCompteDesLe);
            groupBox7.Controls.Add(textBoxDalrivikSASRaison);
            groupBox7.Controls.Add(textBoxDalrivikSASCompte);
            groupBox7.Controls.Add(label34);
            groupBox7.Controls.Add(label32);
            groupBox7.Controls.Add(label31);
            groupBox7.Controls.Add(label30);
            groupBox7.Location = new Point(0, 154);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(286, 123);
            groupBox7.TabIndex = 2;
            groupBox7.TabStop = false;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new Point(201, 89);
            label33.Name = "label33";
            label33.Size = new Size(39, 13);
            label33.TabIndex = 7;
            label33.Text = "Francs";
            // 
            // dateControlDalrivikSASCompteDesLe
            // 
            dateControlDalrivikSASCompteDesLe.Location = new Point(77, 60);
            dateControlDalrivikSASCompteDesLe.Margin = new Padding(4);
            dateControlDalrivikSASCompteDesLe.Name = "dateControlDalrivikSASCompteDesLe";
            dateControlDalrivikSASCompteDesLe.NormalBackColor = SystemColors.Window;
            dateControlDalrivikSASCompteDesLe.ReadOnly = false;
            dateControlDalrivikSASCompteDesLe.ReadOnlyBackColor = SystemColors.Control;
            dateControlDalrivikSASCompteDesLe.Size = new Size(118, 20);
            dateControlDalrivikSASCompteDesLe.TabIndex = 4;
            dateControlDalrivikSASCompteDesLe.DateEdited += new EventHandler(OnDateEdited);
            // 
            // textBoxDalrivikSASRaison
            // 
            textBoxDalrivikSASRaison.BackColor = SystemColors.Window;
            textBoxDalrivikSASRaison.ForceUpdatableWithNoUserInputSet = false;
            textBoxDalrivikSASRaison.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSASRaison.Location = new Point(77, 86);
            textBoxDalrivikSASRaison.MaxValue = null;
            textBoxDalrivikSASRaison.MinLength = 0;
            textBoxDalrivikSASRaison.MinValue = 0;
            textBoxDalrivikSASRaison.Name = "textBoxDalrivikSASRaison";
            textBoxDalrivikSASRaison.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSASRaison.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSASRaison.Size = new Size(118, 20);
            textBoxDalrivikSASRaison.TabIndex = 6;
            textBoxDalrivikSASRaison.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSASCompte
            // 
            textBoxDalrivikSASCompte.BackColor = SystemColors.Window;
            textBoxDalrivikSASCompte.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSASCompte.Location = new Point(77, 34);
            textBoxDalrivikSASCompte.Name = "textBoxDalrivikSASCompte";
            textBoxDalrivikSASCompte.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSASCompte.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSASCompte.Size = new Size(118, 20);
            textBoxDalrivikSASCompte.TabIndex = 2;
            textBoxDalrivikSASCompte.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new Point(9, 90);
            label34.Name = "label34";
            label34.Size = new Size(65, 13);
            label34.TabIndex = 5;
            label34.Text = "Garantie de:";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new Point(8, 64);
            label32.Name = "label32";
            label32.Size = new Size(40, 13);
            label32.TabIndex = 3;
            label32.Text = "Dès le:";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new Point(9, 34);
            label31.Name = "label31";
            label31.Size = new Size(71, 13);
            label31.TabIndex = 1;
            label31.Text = "compte/CCP:";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(8, 18);
            label30.Name = "label30";
            label30.Size = new Size(172, 13);
            label30.TabIndex = 0;
            label30.Text = "Le garantie sera reconstituée sur le";
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(dateControlDalrivikSASGarantieDesLe);
            groupBox6.Controls.Add(label29);
            groupBox6.Controls.Add(label27);
            groupBox6.Controls.Add(textBoxDalrivikSASGarantie);
            groupBox6.Controls.Add(label28);
            groupBox6.Location = new Point(0, 76);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(286, 79);
            groupBox6.TabIndex = 1;
            groupBox6.TabStop = false;
            // 
            // dateControlDalrivikSASGarantieDesLe
            // 
            dateControlDalrivikSASGarantieDesLe.Location = new Point(77, 44);
            dateControlDalrivikSASGarantieDesLe.Margin = new Padding(4);
            dateControlDalrivikSASGarantieDesLe.Name = "dateControlDalrivikSASGarantieDesLe";
            dateControlDalrivikSASGarantieDesLe.NormalBackColor = SystemColors.Window;
            dateControlDalrivikSASGarantieDesLe.ReadOnly = false;
            dateControlDalrivikSASGarantieDesLe.ReadOnlyBackColor = SystemColors.Control;
            dateControlDalrivikSASGarantieDesLe.Size = new Size(118, 20);
            dateControlDalrivikSASGarantieDesLe.TabIndex = 4;
            dateControlDalrivikSASGarantieDesLe.DateEdited += new EventHandler(OnDateEdited);
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new Point(7, 48);
            label29.Name = "label29";
            label29.Size = new Size(38, 13);
            label29.TabIndex = 3;
            label29.Text = "dès le:";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new Point(201, 22);
            label27.Name = "label27";
            label27.Size = new Size(39, 13);
            label27.TabIndex = 2;
            label27.Text = "Francs";
            // 
            // textBoxDalrivikSASGarantie
            // 
            textBoxDalrivikSASGarantie.BackColor = SystemColors.Window;
            textBoxDalrivikSASGarantie.ForceUpdatableWithNoUserInputSet = false;
            textBoxDalrivikSASGarantie.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSASGarantie.Location = new Point(77, 19);
            textBoxDalrivikSASGarantie.MaxValue = null;
            textBoxDalrivikSASGarantie.MinLength = 0;
            textBoxDalrivikSASGarantie.MinValue = 0;
            textBoxDalrivikSASGarantie.Name = "textBoxDalrivikSASGarantie";
            textBoxDalrivikSASGarantie.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSASGarantie.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSASGarantie.Size = new Size(118, 20);
            textBoxDalrivikSASGarantie.TabIndex = 1;
            textBoxDalrivikSASGarantie.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new Point(6, 23);
            label28.Name = "label28";
            label28.Size = new Size(65, 13);
            label28.TabIndex = 0;
            label28.Text = "Garantie de:";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(label25);
            groupBox5.Controls.Add(dateControlDalrivikSASDemandeTransmise);
            groupBox5.Controls.Add(dateControlDalrivikSASDemandeSubside);
            groupBox5.Controls.Add(label26);
            groupBox5.Location = new Point(0, 0);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(286, 77);
            groupBox5.TabIndex = 0;
            groupBox5.TabStop = false;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(6, 20);
            label25.Name = "label25";
            label25.Size = new Size(139, 13);
            label25.TabIndex = 0;
            label25.Text = "demande de subside dès le:";
            // 
            // dateControlDalrivikSASDemandeTransmise
            // 
            dateControlDalrivikSASDemandeTransmise.Location = new Point(161, 44);
            dateControlDalrivikSASDemandeTransmise.Margin = new Padding(4);
            dateControlDalrivikSASDemandeTransmise.Name = "dateControlDalrivikSASDemandeTransmise";
            dateControlDalrivikSASDemandeTransmise.NormalBackColor = SystemColors.Window;
            dateControlDalrivikSASDemandeTransmise.ReadOnly = false;
            dateControlDalrivikSASDemandeTransmise.ReadOnlyBackColor = SystemColors.Control;
            dateControlDalrivikSASDemandeTransmise.Size = new Size(118, 20);
            dateControlDalrivikSASDemandeTransmise.TabIndex = 3;
            dateControlDalrivikSASDemandeTransmise.DateEdited += new EventHandler(OnDateEdited);
            // 
            // dateControlDalrivikSASDemandeSubside
            // 
            dateControlDalrivikSASDemandeSubside.Location = new Point(161, 18);
            dateControlDalrivikSASDemandeSubside.Margin = new Padding(4);
            dateControlDalrivikSASDemandeSubside.Name = "dateControlDalrivikSASDemandeSubside";
            dateControlDalrivikSASDemandeSubside.NormalBackColor = SystemColors.Window;
            dateControlDalrivikSASDemandeSubside.ReadOnly = false;
            dateControlDalrivikSASDemandeSubside.ReadOnlyBackColor = SystemColors.Control;
            dateControlDalrivikSASDemandeSubside.Size = new Size(118, 20);
            dateControlDalrivikSASDemandeSubside.TabIndex = 1;
            dateControlDalrivikSASDemandeSubside.DateEdited += new EventHandler(OnDateEdited);
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(6, 47);
            label26.Name = "label26";
            label26.Size = new Size(112, 13);
            label26.TabIndex = 2;
            label26.Text = "demande transmise le:";
            // 
            // dateControlDalrivikSSRDesLe
            // 
            dateControlDalrivikSSRDesLe.Location = new Point(348, 1293);
            dateControlDalrivikSSRDesLe.Margin = new Padding(4);
            dateControlDalrivikSSRDesLe.Name = "dateControlDalrivikSSRDesLe";
            dateControlDalrivikSSRDesLe.NormalBackColor = SystemColors.Window;
            dateControlDalrivikSSRDesLe.ReadOnly = false;
            dateControlDalrivikSSRDesLe.ReadOnlyBackColor = SystemColors.Control;
            dateControlDalrivikSSRDesLe.Size = new Size(118, 20);
            dateControlDalrivikSSRDesLe.TabIndex = 88;
            dateControlDalrivikSSRDesLe.DateEdited += new EventHandler(OnDateEdited);
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(473, 1263);
            label24.Name = "label24";
            label24.Size = new Size(39, 13);
            label24.TabIndex = 86;
            label24.Text = "Francs";
            // 
            // dateControlDalrivikSSRDemandeSubside
            // 
            dateControlDalrivikSSRDemandeSubside.Location = new Point(348, 1224);
            dateControlDalrivikSSRDemandeSubside.Margin = new Padding(4);
            dateControlDalrivikSSRDemandeSubside.Name = "dateControlDalrivikSSRDemandeSubside";
            dateControlDalrivikSSRDemandeSubside.NormalBackColor = SystemColors.Window;
            dateControlDalrivikSSRDemandeSubside.ReadOnly = false;
            dateControlDalrivikSSRDemandeSubside.ReadOnlyBackColor = SystemColors.Control;
            dateControlDalrivikSSRDemandeSubside.Size = new Size(118, 20);
            dateControlDalrivikSSRDemandeSubside.TabIndex = 82;
            dateControlDalrivikSSRDemandeSubside.DateEdited += new EventHandler(OnDateEdited);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(192, 1263);
            label23.Name = "label23";
            label23.Size = new Size(125, 13);
            label23.TabIndex = 84;
            label23.Text = "demande de garantie de:";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(193, 1300);
            label22.Name = "label22";
            label22.Size = new Size(38, 13);
            label22.TabIndex = 87;
            label22.Text = "dès le:";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(193, 1226);
            label21.Name = "label21";
            label21.Size = new Size(139, 13);
            label21.TabIndex = 81;
            label21.Text = "demande de subside dès le:";
            // 
            // label20
            // 
            label20.Location = new Point(25, 1259);
            label20.Name = "label20";
            label20.Size = new Size(130, 38);
            label20.TabIndex = 83;
            label20.Text = "Garantie de paiement du loyer (Arrête art. 22):";
            // 
            // label19
            // 
            label19.Location = new Point(24, 1220);
            label19.Name = "label19";
            label19.Size = new Size(130, 38);
            label19.TabIndex = 80;
            label19.Text = "Subside total des primes assurance-maladie:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(443, 1190);
            label18.Name = "label18";
            label18.Size = new Size(34, 13);
            label18.TabIndex = 78;
            label18.Text = "autre:";
            // 
            // textBoxDalrivikSSRAutre2
            // 
            textBoxDalrivikSSRAutre2.BackColor = SystemColors.Window;
            textBoxDalrivikSSRAutre2.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRAutre2.Location = new Point(479, 1190);
            textBoxDalrivikSSRAutre2.Name = "textBoxDalrivikSSRAutre2";
            textBoxDalrivikSSRAutre2.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRAutre2.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRAutre2.Size = new Size(161, 20);
            textBoxDalrivikSSRAutre2.TabIndex = 79;
            textBoxDalrivikSSRAutre2.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(212, 1190);
            label17.Name = "label17";
            label17.Size = new Size(34, 13);
            label17.TabIndex = 76;
            label17.Text = "autre:";
            // 
            // textBoxDalrivikSSRAutre1
            // 
            textBoxDalrivikSSRAutre1.BackColor = SystemColors.Window;
            textBoxDalrivikSSRAutre1.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRAutre1.Location = new Point(247, 1190);
            textBoxDalrivikSSRAutre1.Name = "textBoxDalrivikSSRAutre1";
            textBoxDalrivikSSRAutre1.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRAutre1.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRAutre1.Size = new Size(161, 20);
            textBoxDalrivikSSRAutre1.TabIndex = 77;
            textBoxDalrivikSSRAutre1.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // checkBoxDalrivikSSRBourse
            // 
            checkBoxDalrivikSSRBourse.AutoSize = true;
            checkBoxDalrivikSSRBourse.Location = new Point(426, 1167);
            checkBoxDalrivikSSRBourse.Name = "checkBoxDalrivikSSRBourse";
            checkBoxDalrivikSSRBourse.Size = new Size(102, 17);
            checkBoxDalrivikSSRBourse.TabIndex = 75;
            checkBoxDalrivikSSRBourse.Text = "Bourse d'études";
            checkBoxDalrivikSSRBourse.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRBourse.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxDalrivikSSRPartsSociales
            // 
            checkBoxDalrivikSSRPartsSociales.AutoSize = true;
            checkBoxDalrivikSSRPartsSociales.Location = new Point(426, 1141);
            checkBoxDalrivikSSRPartsSociales.Name = "checkBoxDalrivikSSRPartsSociales";
            checkBoxDalrivikSSRPartsSociales.Size = new Size(230, 17);
            checkBoxDalrivikSSRPartsSociales.TabIndex = 74;
            checkBoxDalrivikSSRPartsSociales.Text = "Parts sociales (ex: coopérative d'habitation)";
            checkBoxDalrivikSSRPartsSociales.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRPartsSociales.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxDalrivikSSRLPP
            // 
            checkBoxDalrivikSSRLPP.AutoSize = true;
            checkBoxDalrivikSSRLPP.Location = new Point(426, 1115);
            checkBoxDalrivikSSRLPP.Name = "checkBoxDalrivikSSRLPP";
            checkBoxDalrivikSSRLPP.Size = new Size(46, 17);
            checkBoxDalrivikSSRLPP.TabIndex = 73;
            checkBoxDalrivikSSRLPP.Text = "LPP";
            checkBoxDalrivikSSRLPP.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRLPP.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxDalrivikSSRPC
            // 
            checkBoxDalrivikSSRPC.AutoSize = true;
            checkBoxDalrivikSSRPC.Location = new Point(426, 1089);
            checkBoxDalrivikSSRPC.Name = "checkBoxDalrivikSSRPC";
            checkBoxDalrivikSSRPC.Size = new Size(40, 17);
            checkBoxDalrivikSSRPC.TabIndex = 72;
            checkBoxDalrivikSSRPC.Text = "PC";
            checkBoxDalrivikSSRPC.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRPC.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxDalrivikSSRAVS
            // 
            checkBoxDalrivikSSRAVS.AutoSize = true;
            checkBoxDalrivikSSRAVS.Location = new Point(426, 1063);
            checkBoxDalrivikSSRAVS.Name = "checkBoxDalrivikSSRAVS";
            checkBoxDalrivikSSRAVS.Size = new Size(60, 17);
            checkBoxDalrivikSSRAVS.TabIndex = 71;
            checkBoxDalrivikSSRAVS.Text = "AVS-AI";
            checkBoxDalrivikSSRAVS.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRAVS.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxDalrivikSSRSalaire
            // 
            checkBoxDalrivikSSRSalaire.AutoSize = true;
            checkBoxDalrivikSSRSalaire.Location = new Point(195, 1167);
            checkBoxDalrivikSSRSalaire.Name = "checkBoxDalrivikSSRSalaire";
            checkBoxDalrivikSSRSalaire.Size = new Size(58, 17);
            checkBoxDalrivikSSRSalaire.TabIndex = 70;
            checkBoxDalrivikSSRSalaire.Text = "Salaire";
            checkBoxDalrivikSSRSalaire.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRSalaire.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxDalrivikSSRLamal
            // 
            checkBoxDalrivikSSRLamal.AutoSize = true;
            checkBoxDalrivikSSRLamal.Location = new Point(195, 1141);
            checkBoxDalrivikSSRLamal.Name = "checkBoxDalrivikSSRLamal";
            checkBoxDalrivikSSRLamal.Size = new Size(143, 17);
            checkBoxDalrivikSSRLamal.TabIndex = 69;
            checkBoxDalrivikSSRLamal.Text = "LAMal et ass. mal compl.";
            checkBoxDalrivikSSRLamal.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRLamal.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxAPGLAA
            // 
            checkBoxAPGLAA.AutoSize = true;
            checkBoxAPGLAA.Location = new Point(195, 1115);
            checkBoxAPGLAA.Name = "checkBoxAPGLAA";
            checkBoxAPGLAA.Size = new Size(83, 17);
            checkBoxAPGLAA.TabIndex = 68;
            checkBoxAPGLAA.Text = "APG et LAA";
            checkBoxAPGLAA.UseVisualStyleBackColor = true;
            checkBoxAPGLAA.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxAllocationsFamiliales
            // 
            checkBoxAllocationsFamiliales.AutoSize = true;
            checkBoxAllocationsFamiliales.Location = new Point(195, 1089);
            checkBoxAllocationsFamiliales.Name = "checkBoxAllocationsFamiliales";
            checkBoxAllocationsFamiliales.Size = new Size(122, 17);
            checkBoxAllocationsFamiliales.TabIndex = 67;
            checkBoxAllocationsFamiliales.Text = "Allocations familiales";
            checkBoxAllocationsFamiliales.UseVisualStyleBackColor = true;
            checkBoxAllocationsFamiliales.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxAssuranceChomage
            // 
            checkBoxAssuranceChomage.AutoSize = true;
            checkBoxAssuranceChomage.Location = new Point(195, 1063);
            checkBoxAssuranceChomage.Name = "checkBoxAssuranceChomage";
            checkBoxAssuranceChomage.Size = new Size(123, 17);
            checkBoxAssuranceChomage.TabIndex = 66;
            checkBoxAssuranceChomage.Text = "Assurance chômage";
            checkBoxAssuranceChomage.UseVisualStyleBackColor = true;
            checkBoxAssuranceChomage.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(24, 1063);
            label16.Name = "label16";
            label16.Size = new Size(114, 13);
            label16.TabIndex = 65;
            label16.Text = "Cessions de créances:";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(dateControlDalrivikSSRConcubinage);
            groupBox4.Controls.Add(comboBoxActiviteProfessionnelle);
            groupBox4.Controls.Add(label15);
            groupBox4.Controls.Add(comboBoxDalrivikSSREnfantCommun);
            groupBox4.Controls.Add(label14);
            groupBox4.Controls.Add(label13);
            groupBox4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            groupBox4.Location = new Point(18, 945);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(691, 106);
            groupBox4.TabIndex = 64;
            groupBox4.TabStop = false;
            groupBox4.Text = "Si concubinage:";
            // 
            // dateControlDalrivikSSRConcubinage
            // 
            dateControlDalrivikSSRConcubinage.Day = 0;
            dateControlDalrivikSSRConcubinage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dateControlDalrivikSSRConcubinage.Location = new Point(177, 18);
            dateControlDalrivikSSRConcubinage.Margin = new Padding(5, 4, 5, 4);
            dateControlDalrivikSSRConcubinage.Month = 0;
            dateControlDalrivikSSRConcubinage.Name = "dateControlDalrivikSSRConcubinage";
            dateControlDalrivikSSRConcubinage.NormalBackColor = SystemColors.Window;
            dateControlDalrivikSSRConcubinage.ReadOnly = false;
            dateControlDalrivikSSRConcubinage.ReadOnlyBackColor = SystemColors.Control;
            dateControlDalrivikSSRConcubinage.ShowEditorButtonTabStop = false;
            dateControlDalrivikSSRConcubinage.Size = new Size(138, 20);
            dateControlDalrivikSSRConcubinage.TabIndex = 1;
            dateControlDalrivikSSRConcubinage.Year = 0;
            dateControlDalrivikSSRConcubinage.DateEdited += new EventHandler(OnDateEdited);
            // 
            // comboBoxActiviteProfessionnelle
            // 
            comboBoxActiviteProfessionnelle.AllowDelete = false;
            comboBoxActiviteProfessionnelle.AllowMouseWheelScrolling = false;
            comboBoxActiviteProfessionnelle.BackColor = SystemColors.Window;
            comboBoxActiviteProfessionnelle.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxActiviteProfessionnelle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxActiviteProfessionnelle.Font = new Font("Microsoft Sans Serif", 8.25F);
            comboBoxActiviteProfessionnelle.ForceUpdatableWithNoUserInputSet = false;
            comboBoxActiviteProfessionnelle.ForeColor = SystemColors.WindowText;
            comboBoxActiviteProfessionnelle.FormattingEnabled = true;
            comboBoxActiviteProfessionnelle.Location = new Point(176, 71);
            comboBoxActiviteProfessionnelle.Name = "comboBoxActiviteProfessionnelle";
            comboBoxActiviteProfessionnelle.NormalBackColor = SystemColors.Window;
            comboBoxActiviteProfessionnelle.Size = new Size(334, 21);
            comboBoxActiviteProfessionnelle.TabIndex = 5;
            comboBoxActiviteProfessionnelle.SelectedIndexChanged += new EventHandler(OnComboBoxSelectionChanged);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label15.Location = new Point(2, 76);
            label15.Name = "label15";
            label15.Size = new Size(118, 13);
            label15.TabIndex = 4;
            label15.Text = "Activité professionnelle:";
            // 
            // comboBoxDalrivikSSREnfantCommun
            // 
            comboBoxDalrivikSSREnfantCommun.AllowDelete = false;
            comboBoxDalrivikSSREnfantCommun.AllowMouseWheelScrolling = false;
            comboBoxDalrivikSSREnfantCommun.BackColor = SystemColors.Window;
            comboBoxDalrivikSSREnfantCommun.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxDalrivikSSREnfantCommun.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDalrivikSSREnfantCommun.Font = new Font("Microsoft Sans Serif", 8.25F);
            comboBoxDalrivikSSREnfantCommun.ForceUpdatableWithNoUserInputSet = false;
            comboBoxDalrivikSSREnfantCommun.ForeColor = SystemColors.WindowText;
            comboBoxDalrivikSSREnfantCommun.FormattingEnabled = true;
            comboBoxDalrivikSSREnfantCommun.Location = new Point(176, 45);
            comboBoxDalrivikSSREnfantCommun.Name = "comboBoxDalrivikSSREnfantCommun";
            comboBoxDalrivikSSREnfantCommun.NormalBackColor = SystemColors.Window;
            comboBoxDalrivikSSREnfantCommun.Size = new Size(334, 21);
            comboBoxDalrivikSSREnfantCommun.TabIndex = 3;
            comboBoxDalrivikSSREnfantCommun.SelectedIndexChanged += new EventHandler(OnComboBoxSelectionChanged);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label14.Location = new Point(3, 51);
            label14.Name = "label14";
            label14.Size = new Size(84, 13);
            label14.TabIndex = 2;
            label14.Text = "Enfant commun:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label13.Location = new Point(3, 23);
            label13.Name = "label13";
            label13.Size = new Size(170, 13);
            label13.TabIndex = 0;
            label13.Text = "Concubinage dès le (mois, année):";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(comboBoxDalrivikSSRDemandeur);
            groupBox3.Controls.Add(label12);
            groupBox3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            groupBox3.Location = new Point(17, 886);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(691, 53);
            groupBox3.TabIndex = 63;
            groupBox3.TabStop = false;
            groupBox3.Text = "Demandeur:";
            // 
            // comboBoxDalrivikSSRDemandeur
            // 
            comboBoxDalrivikSSRDemandeur.AllowDelete = false;
            comboBoxDalrivikSSRDemandeur.AllowMouseWheelScrolling = false;
            comboBoxDalrivikSSRDemandeur.BackColor = SystemColors.Window;
            comboBoxDalrivikSSRDemandeur.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxDalrivikSSRDemandeur.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDalrivikSSRDemandeur.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            comboBoxDalrivikSSRDemandeur.ForceUpdatableWithNoUserInputSet = false;
            comboBoxDalrivikSSRDemandeur.ForeColor = SystemColors.WindowText;
            comboBoxDalrivikSSRDemandeur.FormattingEnabled = true;
            comboBoxDalrivikSSRDemandeur.Location = new Point(176, 22);
            comboBoxDalrivikSSRDemandeur.Name = "comboBoxDalrivikSSRDemandeur";
            comboBoxDalrivikSSRDemandeur.NormalBackColor = SystemColors.Window;
            comboBoxDalrivikSSRDemandeur.Size = new Size(334, 21);
            comboBoxDalrivikSSRDemandeur.TabIndex = 1;
            comboBoxDalrivikSSRDemandeur.SelectedIndexChanged += new EventHandler(OnComboBoxSelectionChanged);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label12.Location = new Point(6, 25);
            label12.Name = "label12";
            label12.Size = new Size(49, 13);
            label12.TabIndex = 0;
            label12.Text = "si séparé";
            // 
            // textBoxDalrivikSSRContribution
            // 
            textBoxDalrivikSSRContribution.AcceptsReturn = true;
            textBoxDalrivikSSRContribution.BackColor = SystemColors.Window;
            textBoxDalrivikSSRContribution.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRContribution.Location = new Point(195, 749);
            textBoxDalrivikSSRContribution.Multiline = true;
            textBoxDalrivikSSRContribution.Name = "textBoxDalrivikSSRContribution";
            textBoxDalrivikSSRContribution.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRContribution.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRContribution.ScrollBars = ScrollBars.Both;
            textBoxDalrivikSSRContribution.Size = new Size(513, 131);
            textBoxDalrivikSSRContribution.TabIndex = 62;
            textBoxDalrivikSSRContribution.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(192, 729);
            label11.Name = "label11";
            label11.Size = new Size(58, 13);
            label11.TabIndex = 61;
            label11.Text = "Auprès de:";
            // 
            // checkBoxDalrivikSSRContribution
            // 
            checkBoxDalrivikSSRContribution.Location = new Point(17, 726);
            checkBoxDalrivikSSRContribution.Name = "checkBoxDalrivikSSRContribution";
            checkBoxDalrivikSSRContribution.Size = new Size(163, 35);
            checkBoxDalrivikSSRContribution.TabIndex = 60;
            checkBoxDalrivikSSRContribution.Text = "Contribution alimentaire (328 CCS) envisageable:";
            checkBoxDalrivikSSRContribution.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRContribution.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // buttonDalrivikSSRObligationNPACommune2
            // 
            buttonDalrivikSSRObligationNPACommune2.Image = Resources.IMG_SEARCH16;
            buttonDalrivikSSRObligationNPACommune2.Location = new Point(275, 698);
            buttonDalrivikSSRObligationNPACommune2.Name = "buttonDalrivikSSRObligationNPACommune2";
            buttonDalrivikSSRObligationNPACommune2.Size = new Size(22, 23);
            buttonDalrivikSSRObligationNPACommune2.TabIndex = 55;
            buttonDalrivikSSRObligationNPACommune2.UseVisualStyleBackColor = true;
            buttonDalrivikSSRObligationNPACommune2.Click += new EventHandler(buttonDalrivikSSRObligationNPACommune2_Click);
            // 
            // buttonDalrivikSSRObligationNPACommune1
            // 
            buttonDalrivikSSRObligationNPACommune1.Image = Resources.IMG_SEARCH16;
            buttonDalrivikSSRObligationNPACommune1.Location = new Point(274, 608);
            buttonDalrivikSSRObligationNPACommune1.Name = "buttonDalrivikSSRObligationNPACommune1";
            buttonDalrivikSSRObligationNPACommune1.Size = new Size(22, 23);
            buttonDalrivikSSRObligationNPACommune1.TabIndex = 42;
            buttonDalrivikSSRObligationNPACommune1.UseVisualStyleBackColor = true;
            buttonDalrivikSSRObligationNPACommune1.Click += new EventHandler(buttonDalrivikSSRObligationNPACommune1_Click);
            // 
            // textBoxDalrivikSSRObligationRueNo2
            // 
            textBoxDalrivikSSRObligationRueNo2.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationRueNo2.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationRueNo2.Location = new Point(578, 674);
            textBoxDalrivikSSRObligationRueNo2.Name = "textBoxDalrivikSSRObligationRueNo2";
            textBoxDalrivikSSRObligationRueNo2.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationRueNo2.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationRueNo2.Size = new Size(131, 20);
            textBoxDalrivikSSRObligationRueNo2.TabIndex = 53;
            textBoxDalrivikSSRObligationRueNo2.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRObligationRue2
            // 
            textBoxDalrivikSSRObligationRue2.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationRue2.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationRue2.Location = new Point(274, 675);
            textBoxDalrivikSSRObligationRue2.Name = "textBoxDalrivikSSRObligationRue2";
            textBoxDalrivikSSRObligationRue2.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationRue2.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationRue2.Size = new Size(298, 20);
            textBoxDalrivikSSRObligationRue2.TabIndex = 52;
            textBoxDalrivikSSRObligationRue2.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRObligationPrenom2
            // 
            textBoxDalrivikSSRObligationPrenom2.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationPrenom2.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationPrenom2.Location = new Point(517, 649);
            textBoxDalrivikSSRObligationPrenom2.Name = "textBoxDalrivikSSRObligationPrenom2";
            textBoxDalrivikSSRObligationPrenom2.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationPrenom2.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationPrenom2.Size = new Size(192, 20);
            textBoxDalrivikSSRObligationPrenom2.TabIndex = 50;
            textBoxDalrivikSSRObligationPrenom2.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRObligationNom2
            // 
            textBoxDalrivikSSRObligationNom2.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationNom2.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationNom2.Location = new Point(274, 650);
            textBoxDalrivikSSRObligationNom2.Name = "textBoxDalrivikSSRObligationNom2";
            textBoxDalrivikSSRObligationNom2.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationNom2.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationNom2.Size = new Size(161, 20);
            textBoxDalrivikSSRObligationNom2.TabIndex = 48;
            textBoxDalrivikSSRObligationNom2.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(549, 704);
            label6.Name = "label6";
            label6.Size = new Size(25, 13);
            label6.TabIndex = 58;
            label6.Text = "Tél:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(192, 703);
            label7.Name = "label7";
            label7.Size = new Size(82, 13);
            label7.TabIndex = 54;
            label7.Text = "NPA Commune:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(191, 678);
            label8.Name = "label8";
            label8.Size = new Size(45, 13);
            label8.TabIndex = 51;
            label8.Text = "Rue N°:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(448, 653);
            label9.Name = "label9";
            label9.Size = new Size(57, 13);
            label9.TabIndex = 49;
            label9.Text = "Prénom(s):";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(191, 653);
            label10.Name = "label10";
            label10.Size = new Size(79, 13);
            label10.TabIndex = 47;
            label10.Text = "Nom de famille:";
            // 
            // label_dalrivik_ssr_obligation_tel
            // 
            label_dalrivik_ssr_obligation_tel.AutoSize = true;
            label_dalrivik_ssr_obligation_tel.Location = new Point(549, 613);
            label_dalrivik_ssr_obligation_tel.Name = "label_dalrivik_ssr_obligation_tel";
            label_dalrivik_ssr_obligation_tel.Size = new Size(25, 13);
            label_dalrivik_ssr_obligation_tel.TabIndex = 45;
            label_dalrivik_ssr_obligation_tel.Text = "Tél:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(192, 613);
            label2.Name = "label2";
            label2.Size = new Size(82, 13);
            label2.TabIndex = 41;
            label2.Text = "NPA Commune:";
            // 
            // textBoxDalrivikSSRObligationRueNo
            // 
            textBoxDalrivikSSRObligationRueNo.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationRueNo.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationRueNo.Location = new Point(579, 585);
            textBoxDalrivikSSRObligationRueNo.Name = "textBoxDalrivikSSRObligationRueNo";
            textBoxDalrivikSSRObligationRueNo.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationRueNo.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationRueNo.Size = new Size(129, 20);
            textBoxDalrivikSSRObligationRueNo.TabIndex = 40;
            textBoxDalrivikSSRObligationRueNo.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRObligationRue
            // 
            textBoxDalrivikSSRObligationRue.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationRue.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationRue.Location = new Point(275, 585);
            textBoxDalrivikSSRObligationRue.Name = "textBoxDalrivikSSRObligationRue";
            textBoxDalrivikSSRObligationRue.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationRue.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationRue.Size = new Size(298, 20);
            textBoxDalrivikSSRObligationRue.TabIndex = 39;
            textBoxDalrivikSSRObligationRue.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(191, 588);
            label3.Name = "label3";
            label3.Size = new Size(45, 13);
            label3.TabIndex = 38;
            label3.Text = "Rue N°:";
            // 
            // textBoxDalrivikSSRObligationPrenom
            // 
            textBoxDalrivikSSRObligationPrenom.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationPrenom.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationPrenom.Location = new Point(517, 560);
            textBoxDalrivikSSRObligationPrenom.Name = "textBoxDalrivikSSRObligationPrenom";
            textBoxDalrivikSSRObligationPrenom.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationPrenom.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationPrenom.Size = new Size(192, 20);
            textBoxDalrivikSSRObligationPrenom.TabIndex = 37;
            textBoxDalrivikSSRObligationPrenom.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(448, 563);
            label4.Name = "label4";
            label4.Size = new Size(57, 13);
            label4.TabIndex = 36;
            label4.Text = "Prénom(s):";
            // 
            // textBoxDalrivikSSRObligationNom
            // 
            textBoxDalrivikSSRObligationNom.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationNom.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationNom.Location = new Point(275, 560);
            textBoxDalrivikSSRObligationNom.Name = "textBoxDalrivikSSRObligationNom";
            textBoxDalrivikSSRObligationNom.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationNom.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationNom.Size = new Size(161, 20);
            textBoxDalrivikSSRObligationNom.TabIndex = 35;
            textBoxDalrivikSSRObligationNom.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(191, 563);
            label5.Name = "label5";
            label5.Size = new Size(79, 13);
            label5.TabIndex = 34;
            label5.Text = "Nom de famille:";
            // 
            // label_dalrivik_ssr_aupres
            // 
            label_dalrivik_ssr_aupres.AutoSize = true;
            label_dalrivik_ssr_aupres.Location = new Point(191, 537);
            label_dalrivik_ssr_aupres.Name = "label_dalrivik_ssr_aupres";
            label_dalrivik_ssr_aupres.Size = new Size(58, 13);
            label_dalrivik_ssr_aupres.TabIndex = 33;
            label_dalrivik_ssr_aupres.Text = "Auprès de:";
            // 
            // label_dalrivik_ssr_obligation
            // 
            label_dalrivik_ssr_obligation.Location = new Point(14, 537);
            label_dalrivik_ssr_obligation.Name = "label_dalrivik_ssr_obligation";
            label_dalrivik_ssr_obligation.Size = new Size(166, 30);
            label_dalrivik_ssr_obligation.TabIndex = 32;
            label_dalrivik_ssr_obligation.Text = "Obligation d'entretien du père et de la mère envisageable:";
            // 
            // label_dalrivik_ssr_tel_commune
            // 
            label_dalrivik_ssr_tel_commune.AutoSize = true;
            label_dalrivik_ssr_tel_commune.Location = new Point(549, 506);
            label_dalrivik_ssr_tel_commune.Name = "label_dalrivik_ssr_tel_commune";
            label_dalrivik_ssr_tel_commune.Size = new Size(25, 13);
            label_dalrivik_ssr_tel_commune.TabIndex = 30;
            label_dalrivik_ssr_tel_commune.Text = "Tél:";
            // 
            // label_dalrivik_ssr_npa_commune
            // 
            label_dalrivik_ssr_npa_commune.AutoSize = true;
            label_dalrivik_ssr_npa_commune.Location = new Point(191, 506);
            label_dalrivik_ssr_npa_commune.Name = "label_dalrivik_ssr_npa_commune";
            label_dalrivik_ssr_npa_commune.Size = new Size(82, 13);
            label_dalrivik_ssr_npa_commune.TabIndex = 26;
            label_dalrivik_ssr_npa_commune.Text = "NPA Commune:";
            // 
            // buttonDalrivikSSRNPACommune
            // 
            buttonDalrivikSSRNPACommune.Image = Resources.IMG_SEARCH16;
            buttonDalrivikSSRNPACommune.Location = new Point(274, 502);
            buttonDalrivikSSRNPACommune.Name = "buttonDalrivikSSRNPACommune";
            buttonDalrivikSSRNPACommune.Size = new Size(22, 23);
            buttonDalrivikSSRNPACommune.TabIndex = 27;
            buttonDalrivikSSRNPACommune.UseVisualStyleBackColor = true;
            buttonDalrivikSSRNPACommune.Click += new EventHandler(buttonDalrivikSSRNPACommune_Click);
            // 
            // textBoxDalrivikSSRRepresentantRueNo
            // 
            textBoxDalrivikSSRRepresentantRueNo.BackColor = SystemColors.Window;
            textBoxDalrivikSSRRepresentantRueNo.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRRepresentantRueNo.Location = new Point(578, 478);
            textBoxDalrivikSSRRepresentantRueNo.Name = "textBoxDalrivikSSRRepresentantRueNo";
            textBoxDalrivikSSRRepresentantRueNo.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRRepresentantRueNo.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRRepresentantRueNo.Size = new Size(130, 20);
            textBoxDalrivikSSRRepresentantRueNo.TabIndex = 25;
            textBoxDalrivikSSRRepresentantRueNo.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRRepresentantRue
            // 
            textBoxDalrivikSSRRepresentantRue.BackColor = SystemColors.Window;
            textBoxDalrivikSSRRepresentantRue.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRRepresentantRue.Location = new Point(274, 478);
            textBoxDalrivikSSRRepresentantRue.Name = "textBoxDalrivikSSRRepresentantRue";
            textBoxDalrivikSSRRepresentantRue.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRRepresentantRue.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRRepresentantRue.Size = new Size(298, 20);
            textBoxDalrivikSSRRepresentantRue.TabIndex = 24;
            textBoxDalrivikSSRRepresentantRue.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label_ssr_representant_rue
            // 
            label_ssr_representant_rue.AutoSize = true;
            label_ssr_representant_rue.Location = new Point(190, 481);
            label_ssr_representant_rue.Name = "label_ssr_representant_rue";
            label_ssr_representant_rue.Size = new Size(45, 13);
            label_ssr_representant_rue.TabIndex = 23;
            label_ssr_representant_rue.Text = "Rue N°:";
            // 
            // textBoxDalrivikSSRRepresentantPrenom
            // 
            textBoxDalrivikSSRRepresentantPrenom.BackColor = SystemColors.Window;
            textBoxDalrivikSSRRepresentantPrenom.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRRepresentantPrenom.Location = new Point(516, 453);
            textBoxDalrivikSSRRepresentantPrenom.Name = "textBoxDalrivikSSRRepresentantPrenom";
            textBoxDalrivikSSRRepresentantPrenom.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRRepresentantPrenom.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRRepresentantPrenom.Size = new Size(192, 20);
            textBoxDalrivikSSRRepresentantPrenom.TabIndex = 22;
            textBoxDalrivikSSRRepresentantPrenom.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label_dalrivik_ssr_representant_prenom
            // 
            label_dalrivik_ssr_representant_prenom.AutoSize = true;
            label_dalrivik_ssr_representant_prenom.Location = new Point(447, 456);
            label_dalrivik_ssr_representant_prenom.Name = "label_dalrivik_ssr_representant_prenom";
            label_dalrivik_ssr_representant_prenom.Size = new Size(57, 13);
            label_dalrivik_ssr_representant_prenom.TabIndex = 21;
            label_dalrivik_ssr_representant_prenom.Text = "Prénom(s):";
            // 
            // textBoxDalrivikSSRRepresentantNom
            // 
            textBoxDalrivikSSRRepresentantNom.BackColor = SystemColors.Window;
            textBoxDalrivikSSRRepresentantNom.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRRepresentantNom.Location = new Point(274, 453);
            textBoxDalrivikSSRRepresentantNom.Name = "textBoxDalrivikSSRRepresentantNom";
            textBoxDalrivikSSRRepresentantNom.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRRepresentantNom.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRRepresentantNom.Size = new Size(161, 20);
            textBoxDalrivikSSRRepresentantNom.TabIndex = 20;
            textBoxDalrivikSSRRepresentantNom.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label_dalrivik_ssr_represenant_nom
            // 
            label_dalrivik_ssr_represenant_nom.AutoSize = true;
            label_dalrivik_ssr_represenant_nom.Location = new Point(190, 456);
            label_dalrivik_ssr_represenant_nom.Name = "label_dalrivik_ssr_represenant_nom";
            label_dalrivik_ssr_represenant_nom.Size = new Size(79, 13);
            label_dalrivik_ssr_represenant_nom.TabIndex = 19;
            label_dalrivik_ssr_represenant_nom.Text = "Nom de famille:";
            // 
            // label_dalrivik_ssr_adresse_representant
            // 
            label_dalrivik_ssr_adresse_representant.Location = new Point(14, 456);
            label_dalrivik_ssr_adresse_representant.Name = "label_dalrivik_ssr_adresse_representant";
            label_dalrivik_ssr_adresse_representant.Size = new Size(166, 30);
            label_dalrivik_ssr_adresse_representant.TabIndex = 18;
            label_dalrivik_ssr_adresse_representant.Text = "Adresse de ce représentant (en cas de mandat):";
            // 
            // buttonDalrivikSSRPropose
            // 
            buttonDalrivikSSRPropose.Location = new Point(573, 367);
            buttonDalrivikSSRPropose.Name = "buttonDalrivikSSRPropose";
            buttonDalrivikSSRPropose.Size = new Size(136, 36);
            buttonDalrivikSSRPropose.TabIndex = 17;
            buttonDalrivikSSRPropose.Text = "Prop&osé / Décidé";
            buttonDalrivikSSRPropose.UseVisualStyleBackColor = true;
            buttonDalrivikSSRPropose.Click += new EventHandler(buttonDalrivikSSRPropose_Click);
            // 
            // checkBoxDalrivikSSRConseil
            // 
            checkBoxDalrivikSSRConseil.AutoSize = true;
            checkBoxDalrivikSSRConseil.Location = new Point(193, 419);
            checkBoxDalrivikSSRConseil.Name = "checkBoxDalrivikSSRConseil";
            checkBoxDalrivikSSRConseil.Size = new Size(85, 17);
            checkBoxDalrivikSSRConseil.TabIndex = 16;
            checkBoxDalrivikSSRConseil.Text = "Conseil légal";
            checkBoxDalrivikSSRConseil.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRConseil.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxDalrivikSSRCurateur
            // 
            checkBoxDalrivikSSRCurateur.AutoSize = true;
            checkBoxDalrivikSSRCurateur.Location = new Point(193, 393);
            checkBoxDalrivikSSRCurateur.Name = "checkBoxDalrivikSSRCurateur";
            checkBoxDalrivikSSRCurateur.Size = new Size(66, 17);
            checkBoxDalrivikSSRCurateur.TabIndex = 15;
            checkBoxDalrivikSSRCurateur.Text = "Curateur";
            checkBoxDalrivikSSRCurateur.UseVisualStyleBackColor = true;
            checkBoxDalrivikSSRCurateur.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxJurSSRTuteur
            // 
            checkBoxJurSSRTuteur.AutoSize = true;
            checkBoxJurSSRTuteur.Location = new Point(193, 367);
            checkBoxJurSSRTuteur.Name = "checkBoxJurSSRTuteur";
            checkBoxJurSSRTuteur.Size = new Size(57, 17);
            checkBoxJurSSRTuteur.TabIndex = 14;
            checkBoxJurSSRTuteur.Text = "Tuteur";
            checkBoxJurSSRTuteur.UseVisualStyleBackColor = true;
            checkBoxJurSSRTuteur.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            checkBoxJurSSRTuteur.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label_dalrivik_ssr_representant
            // 
            label_dalrivik_ssr_representant.AutoSize = true;
            label_dalrivik_ssr_representant.Location = new Point(14, 367);
            label_dalrivik_ssr_representant.Name = "label_dalrivik_ssr_representant";
            label_dalrivik_ssr_representant.Size = new Size(99, 13);
            label_dalrivik_ssr_representant.TabIndex = 13;
            label_dalrivik_ssr_representant.Text = "Représentant lègal:";
            // 
            // textBoxDalrivikSSRSituation
            // 
            textBoxDalrivikSSRSituation.AcceptsReturn = true;
            textBoxDalrivikSSRSituation.BackColor = SystemColors.Window;
            textBoxDalrivikSSRSituation.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRSituation.Location = new Point(17, 229);
            textBoxDalrivikSSRSituation.Multiline = true;
            textBoxDalrivikSSRSituation.Name = "textBoxDalrivikSSRSituation";
            textBoxDalrivikSSRSituation.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRSituation.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRSituation.ScrollBars = ScrollBars.Both;
            textBoxDalrivikSSRSituation.Size = new Size(691, 131);
            textBoxDalrivikSSRSituation.TabIndex = 12;
            textBoxDalrivikSSRSituation.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(14, 211);
            label1.Name = "label1";
            label1.Size = new Size(166, 13);
            label1.TabIndex = 11;
            label1.Text = "Situation et motifs de la demande:";
            // 
            // groupBoxGroupe
            // 
            groupBoxGroupe.Controls.Add(buttonDalrivikSSRGED);
            groupBoxGroupe.Controls.Add(comboBoxDalrivikSSRSousGroupe);
            groupBoxGroupe.Controls.Add(label_dalrivik_ssr_sous_groupe);
            groupBoxGroupe.Controls.Add(comboBoxDalrivikSSRGroupe);
            groupBoxGroupe.Controls.Add(label_dalrivik_ssr_groupe);
            groupBoxGroupe.Controls.Add(label_dalrivik_du);
            groupBoxGroupe.Controls.Add(dateControlDalrivikSSRAu);
            groupBoxGroupe.Controls.Add(label_dalrivik_ssr_du);
            groupBoxGroupe.Controls.Add(dateControlDalrivikSSRDu);
            groupBoxGroupe.Location = new Point(310, 97);
            groupBoxGroupe.Name = "groupBoxGroupe";
            groupBoxGroupe.Size = new Size(398, 114);
            groupBoxGroupe.TabIndex = 10;
            groupBoxGroupe.TabStop = false;
            // 
            // buttonDalrivikSSRGED
            // 
            buttonDalrivikSSRGED.Location = new Point(7, 85);
            buttonDalrivikSSRGED.Name = "buttonDalrivikSSRGED";
            buttonDalrivikSSRGED.Size = new Size(384, 23);
            buttonDalrivikSSRGED.TabIndex = 8;
            buttonDalrivikSSRGED.Text = "Accès aux pièces justificatives (GED)";
            buttonDalrivikSSRGED.UseVisualStyleBackColor = true;
            buttonDalrivikSSRGED.Click += new EventHandler(buttonDalrivikSSRGED_Click);
            // 
            // comboBoxDalrivikSSRSousGroupe
            // 
            comboBoxDalrivikSSRSousGroupe.AllowDelete = false;
            comboBoxDalrivikSSRSousGroupe.BackColor = SystemColors.Window;
            comboBoxDalrivikSSRSousGroupe.ForeColor = SystemColors.WindowText;
            comboBoxDalrivikSSRSousGroupe.FormattingEnabled = true;
            comboBoxDalrivikSSRSousGroupe.Location = new Point(181, 57);
            comboBoxDalrivikSSRSousGroupe.Name = "comboBoxDalrivikSSRSousGroupe";
            comboBoxDalrivikSSRSousGroupe.NormalBackColor = SystemColors.Window;
            comboBoxDalrivikSSRSousGroupe.Size = new Size(210, 21);
            comboBoxDalrivikSSRSousGroupe.TabIndex = 7;
            comboBoxDalrivikSSRSousGroupe.SelectedIndexChanged += new EventHandler(OnComboBoxSelectionChanged);
            // 
            // label_dalrivik_ssr_sous_groupe
            // 
            label_dalrivik_ssr_sous_groupe.AutoSize = true;
            label_dalrivik_ssr_sous_groupe.Location = new Point(177, 41);
            label_dalrivik_ssr_sous_groupe.Name = "label_dalrivik_ssr_sous_groupe";
            label_dalrivik_ssr_sous_groupe.Size = new Size(70, 13);
            label_dalrivik_ssr_sous_groupe.TabIndex = 5;
            label_dalrivik_ssr_sous_groupe.Text = "Sous-groupe:";
            // 
            // comboBoxDalrivikSSRGroupe
            // 
            comboBoxDalrivikSSRGroupe.AllowDelete = false;
            comboBoxDalrivikSSRGroupe.BackColor = SystemColors.Window;
            comboBoxDalrivikSSRGroupe.ForeColor = SystemColors.WindowText;
            comboBoxDalrivikSSRGroupe.FormattingEnabled = true;
            comboBoxDalrivikSSRGroupe.Location = new Point(10, 57);
            comboBoxDalrivikSSRGroupe.Name = "comboBoxDalrivikSSRGroupe";
            comboBoxDalrivikSSRGroupe.NormalBackColor = SystemColors.Window;
            comboBoxDalrivikSSRGroupe.Size = new Size(165, 21);
            comboBoxDalrivikSSRGroupe.TabIndex = 6;
            comboBoxDalrivikSSRGroupe.SelectedIndexChanged += new EventHandler(comboBoxDalrivikSSRGroupe_SelectedIndexChanged);
            // 
            // label_dalrivik_ssr_groupe
            // 
            label_dalrivik_ssr_groupe.AutoSize = true;
            label_dalrivik_ssr_groupe.Location = new Point(7, 41);
            label_dalrivik_ssr_groupe.Name = "label_dalrivik_ssr_groupe";
            label_dalrivik_ssr_groupe.Size = new Size(45, 13);
            label_dalrivik_ssr_groupe.TabIndex = 4;
            label_dalrivik_ssr_groupe.Text = "Groupe:";
            // 
            // label_dalrivik_du
            // 
            label_dalrivik_du.AutoSize = true;
            label_dalrivik_du.Location = new Point(156, 20);
            label_dalrivik_du.Name = "label_dalrivik_du";
            label_dalrivik_du.Size = new Size(19, 13);
            label_dalrivik_du.TabIndex = 3;
            label_dalrivik_du.Text = "au";
            // 
            // dateControlDalrivikSSRAu
            // 
            dateControlDalrivikSSRAu.Location = new Point(180, 16);
            dateControlDalrivikSSRAu.Margin = new Padding(4);
            dateControlDalrivikSSRAu.Name = "dateControlDalrivikSSRAu";
            dateControlDalrivikSSRAu.NormalBackColor = SystemColors.Window;
            dateControlDalrivikSSRAu.ReadOnly = false;
            dateControlDalrivikSSRAu.ReadOnlyBackColor = SystemColors.Control;
            dateControlDalrivikSSRAu.Size = new Size(118, 20);
            dateControlDalrivikSSRAu.TabIndex = 1;
            dateControlDalrivikSSRAu.DateEdited += new EventHandler(OnDateEdited);
            // 
            // label_dalrivik_ssr_du
            // 
            label_dalrivik_ssr_du.AutoSize = true;
            label_dalrivik_ssr_du.Location = new Point(7, 19);
            label_dalrivik_ssr_du.Name = "label_dalrivik_ssr_du";
            label_dalrivik_ssr_du.Size = new Size(21, 13);
            label_dalrivik_ssr_du.TabIndex = 2;
            label_dalrivik_ssr_du.Text = "Du";
            // 
            // dateControlDalrivikSSRDu
            // 
            dateControlDalrivikSSRDu.Location = new Point(31, 16);
            dateControlDalrivikSSRDu.Margin = new Padding(4);
            dateControlDalrivikSSRDu.Name = "dateControlDalrivikSSRDu";
            dateControlDalrivikSSRDu.NormalBackColor = SystemColors.Window;
            dateControlDalrivikSSRDu.ReadOnly = false;
            dateControlDalrivikSSRDu.ReadOnlyBackColor = SystemColors.Control;
            dateControlDalrivikSSRDu.Size = new Size(118, 20);
            dateControlDalrivikSSRDu.TabIndex = 0;
            dateControlDalrivikSSRDu.DateEdited += new EventHandler(OnDateEdited);
            // 
            // groupBoxCollaborateur
            // 
            groupBoxCollaborateur.Controls.Add(comboBoxDalrivikSASUser);
            groupBoxCollaborateur.Controls.Add(btnDalrivikCollaborateurMISendMail);
            groupBoxCollaborateur.Controls.Add(btnDalrivikCollaborateurSASSendMail);
            groupBoxCollaborateur.Controls.Add(btnDalrivikCollaborateurSendMail);
            groupBoxCollaborateur.Controls.Add(textBoxDalrivikCollaborateurMI);
            groupBoxCollaborateur.Controls.Add(textBoxDalrivikCollaborateurSAS);
            groupBoxCollaborateur.Controls.Add(textBoxDalrivikCollaborateurSSR);
            groupBoxCollaborateur.Controls.Add(label_dalrivik_collaborateur_mi);
            groupBoxCollaborateur.Controls.Add(label_collaborateur_sas);
            groupBoxCollaborateur.Controls.Add(label_dalrivik_collaborateur_ssr);
            groupBoxCollaborateur.Location = new Point(310, 4);
            groupBoxCollaborateur.Name = "groupBoxCollaborateur";
            groupBoxCollaborateur.Size = new Size(398, 89);
            groupBoxCollaborateur.TabIndex = 9;
            groupBoxCollaborateur.TabStop = false;
            // 
            // comboBoxDalrivikSASUser
            // 
            comboBoxDalrivikSASUser.FormattingEnabled = true;
            comboBoxDalrivikSASUser.Location = new Point(158, 37);
            comboBoxDalrivikSASUser.Name = "comboBoxDalrivikSASUser";
            comboBoxDalrivikSASUser.Size = new Size(233, 21);
            comboBoxDalrivikSASUser.TabIndex = 6;
            comboBoxDalrivikSASUser.Visible = false;
            comboBoxDalrivikSASUser.SelectedIndexChanged += new EventHandler(comboBoxDalrivikSASUser_SelectedIndexChanged);
            // 
            // btnDalrivikCollaborateurMISendMail
            // 
            btnDalrivikCollaborateurMISendMail.Image = Resources.Email16;
            btnDalrivikCollaborateurMISendMail.Location = new Point(370, 61);
            btnDalrivikCollaborateurMISendMail.Name = "btnDalrivikCollaborateurMISendMail";
            btnDalrivikCollaborateurMISendMail.Size = new Size(21, 23);
            btnDalrivikCollaborateurMISendMail.TabIndex = 9;
            btnDalrivikCollaborateurMISendMail.UseVisualStyleBackColor = true;
            btnDalrivikCollaborateurMISendMail.Click += new EventHandler(btnDalrivikCollaborateurMISendMail_Click);
            // 
            // btnDalrivikCollaborateurSASSendMail
            // 
            btnDalrivikCollaborateurSASSendMail.Image = Resources.Email16;
            btnDalrivikCollaborateurSASSendMail.Location = new Point(370, 36);
            btnDalrivikCollaborateurSASSendMail.Name = "btnDalrivikCollaborateurSASSendMail";
            btnDalrivikCollaborateurSASSendMail.Size = new Size(21, 23);
            btnDalrivikCollaborateurSASSendMail.TabIndex = 5;
            btnDalrivikCollaborateurSASSendMail.UseVisualStyleBackColor = true;
            btnDalrivikCollaborateurSASSendMail.Click += new EventHandler(btnDalrivikCollaborateurSASSendMail_Click);
            // 
            // btnDalrivikCollaborateurSendMail
            // 
            btnDalrivikCollaborateurSendMail.Image = Resources.Email16;
            btnDalrivikCollaborateurSendMail.Location = new Point(370, 12);
            btnDalrivikCollaborateurSendMail.Name = "btnDalrivikCollaborateurSendMail";
            btnDalrivikCollaborateurSendMail.Size = new Size(21, 23);
            btnDalrivikCollaborateurSendMail.TabIndex = 2;
            btnDalrivikCollaborateurSendMail.UseVisualStyleBackColor = true;
            btnDalrivikCollaborateurSendMail.Click += new EventHandler(btnDalrivikCollaborateurSendMail_Click);
            // 
            // textBoxDalrivikCollaborateurMI
            // 
            textBoxDalrivikCollaborateurMI.BackColor = Color.Cyan;
            textBoxDalrivikCollaborateurMI.ForeColor = SystemColors.WindowText;
            textBoxDalrivikCollaborateurMI.Location = new Point(158, 62);
            textBoxDalrivikCollaborateurMI.Name = "textBoxDalrivikCollaborateurMI";
            textBoxDalrivikCollaborateurMI.NormalBackColor = SystemColors.Window;
            textBoxDalrivikCollaborateurMI.ReadOnly = true;
            textBoxDalrivikCollaborateurMI.ReadOnlyBackColor = Color.Cyan;
            textBoxDalrivikCollaborateurMI.Size = new Size(206, 20);
            textBoxDalrivikCollaborateurMI.TabIndex = 8;
            // 
            // textBoxDalrivikCollaborateurSAS
            // 
            textBoxDalrivikCollaborateurSAS.BackColor = SystemColors.Control;
            textBoxDalrivikCollaborateurSAS.ForeColor = SystemColors.WindowText;
            textBoxDalrivikCollaborateurSAS.Location = new Point(158, 37);
            textBoxDalrivikCollaborateurSAS.Name = "textBoxDalrivikCollaborateurSAS";
            textBoxDalrivikCollaborateurSAS.NormalBackColor = SystemColors.Control;
            textBoxDalrivikCollaborateurSAS.ReadOnlyBackColor = Color.Cyan;
            textBoxDalrivikCollaborateurSAS.Size = new Size(206, 20);
            textBoxDalrivikCollaborateurSAS.TabIndex = 4;
            // 
            // textBoxDalrivikCollaborateurSSR
            // 
            textBoxDalrivikCollaborateurSSR.BackColor = Color.Cyan;
            textBoxDalrivikCollaborateurSSR.ForeColor = SystemColors.WindowText;
            textBoxDalrivikCollaborateurSSR.Location = new Point(158, 12);
            textBoxDalrivikCollaborateurSSR.Name = "textBoxDalrivikCollaborateurSSR";
            textBoxDalrivikCollaborateurSSR.NormalBackColor = SystemColors.Control;
            textBoxDalrivikCollaborateurSSR.ReadOnly = true;
            textBoxDalrivikCollaborateurSSR.ReadOnlyBackColor = Color.Cyan;
            textBoxDalrivikCollaborateurSSR.Size = new Size(206, 20);
            textBoxDalrivikCollaborateurSSR.TabIndex = 1;
            // 
            // label_dalrivik_collaborateur_mi
            // 
            label_dalrivik_collaborateur_mi.AutoSize = true;
            label_dalrivik_collaborateur_mi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label_dalrivik_collaborateur_mi.Location = new Point(6, 65);
            label_dalrivik_collaborateur_mi.Name = "label_dalrivik_collaborateur_mi";
            label_dalrivik_collaborateur_mi.Size = new Size(135, 13);
            label_dalrivik_collaborateur_mi.TabIndex = 7;
            label_dalrivik_collaborateur_mi.Text = "Collaborateur/trice MI:";
            // 
            // label_collaborateur_sas
            // 
            label_collaborateur_sas.AutoSize = true;
            label_collaborateur_sas.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label_collaborateur_sas.Location = new Point(6, 40);
            label_collaborateur_sas.Name = "label_collaborateur_sas";
            label_collaborateur_sas.Size = new Size(145, 13);
            label_collaborateur_sas.TabIndex = 3;
            label_collaborateur_sas.Text = "Collaborateur/trice SAS:";
            // 
            // label_dalrivik_collaborateur_ssr
            // 
            label_dalrivik_collaborateur_ssr.AutoSize = true;
            label_dalrivik_collaborateur_ssr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label_dalrivik_collaborateur_ssr.Location = new Point(6, 15);
            label_dalrivik_collaborateur_ssr.Name = "label_dalrivik_collaborateur_ssr";
            label_dalrivik_collaborateur_ssr.Size = new Size(146, 13);
            label_dalrivik_collaborateur_ssr.TabIndex = 0;
            label_dalrivik_collaborateur_ssr.Text = "Collaborateur/trice SSR:";
            // 
            // checkBoxDalrivikNouvelleDemande
            // 
            checkBoxDalrivikNouvelleDemande.AutoSize = true;
            checkBoxDalrivikNouvelleDemande.Location = new Point(17, 175);
            checkBoxDalrivikNouvelleDemande.Name = "checkBoxDalrivikNouvelleDemande";
            checkBoxDalrivikNouvelleDemande.Size = new Size(115, 17);
            checkBoxDalrivikNouvelleDemande.TabIndex = 8;
            checkBoxDalrivikNouvelleDemande.Text = "Nouvelle demande";
            checkBoxDalrivikNouvelleDemande.UseVisualStyleBackColor = true;
            checkBoxDalrivikNouvelleDemande.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // checkBoxDalrivikTraitementUrgent
            // 
            checkBoxDalrivikTraitementUrgent.AutoSize = true;
            checkBoxDalrivikTraitementUrgent.Location = new Point(17, 149);
            checkBoxDalrivikTraitementUrgent.Name = "checkBoxDalrivikTraitementUrgent";
            checkBoxDalrivikTraitementUrgent.Size = new Size(109, 17);
            checkBoxDalrivikTraitementUrgent.TabIndex = 7;
            checkBoxDalrivikTraitementUrgent.Text = "Traitement urgent";
            checkBoxDalrivikTraitementUrgent.UseVisualStyleBackColor = true;
            checkBoxDalrivikTraitementUrgent.CheckedChanged += new EventHandler(OnCheckedBoxChanged);
            // 
            // textBoxDalrivikSiAutre
            // 
            textBoxDalrivikSiAutre.BackColor = SystemColors.Window;
            textBoxDalrivikSiAutre.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSiAutre.Location = new Point(105, 110);
            textBoxDalrivikSiAutre.Name = "textBoxDalrivikSiAutre";
            textBoxDalrivikSiAutre.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSiAutre.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSiAutre.Size = new Size(169, 20);
            textBoxDalrivikSiAutre.TabIndex = 6;
            textBoxDalrivikSiAutre.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label_dalrivik_si_autre_preciser
            // 
            label_dalrivik_si_autre_preciser.AutoSize = true;
            label_dalrivik_si_autre_preciser.Location = new Point(14, 114);
            label_dalrivik_si_autre_preciser.Name = "label_dalrivik_si_autre_preciser";
            label_dalrivik_si_autre_preciser.Size = new Size(89, 13);
            label_dalrivik_si_autre_preciser.TabIndex = 5;
            label_dalrivik_si_autre_preciser.Text = "Si autre, préciser:";
            // 
            // label_venu_par
            // 
            label_venu_par.AutoSize = true;
            label_venu_par.Location = new Point(14, 87);
            label_venu_par.Name = "label_venu_par";
            label_venu_par.Size = new Size(53, 13);
            label_venu_par.TabIndex = 3;
            label_venu_par.Text = "Venu par:";
            // 
            // textBoxDalrivikNoCantonal
            // 
            textBoxDalrivikNoCantonal.BackColor = SystemColors.Window;
            textBoxDalrivikNoCantonal.ForeColor = SystemColors.WindowText;
            textBoxDalrivikNoCantonal.Location = new Point(106, 59);
            textBoxDalrivikNoCantonal.Name = "textBoxDalrivikNoCantonal";
            textBoxDalrivikNoCantonal.NormalBackColor = SystemColors.Window;
            textBoxDalrivikNoCantonal.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikNoCantonal.Size = new Size(168, 20);
            textBoxDalrivikNoCantonal.TabIndex = 2;
            textBoxDalrivikNoCantonal.Tag = "";
            textBoxDalrivikNoCantonal.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // label_dalrivik_no_cantonal
            // 
            label_dalrivik_no_cantonal.AutoSize = true;
            label_dalrivik_no_cantonal.Location = new Point(14, 62);
            label_dalrivik_no_cantonal.Name = "label_dalrivik_no_cantonal";
            label_dalrivik_no_cantonal.Size = new Size(71, 13);
            label_dalrivik_no_cantonal.TabIndex = 1;
            label_dalrivik_no_cantonal.Text = "No. cantonal:";
            // 
            // labelSection
            // 
            labelSection.BackColor = Color.DimGray;
            labelSection.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            labelSection.ForeColor = Color.Yellow;
            labelSection.ImageAlign = ContentAlignment.MiddleLeft;
            labelSection.Location = new Point(13, 11);
            labelSection.Name = "labelSection";
            labelSection.Size = new Size(222, 32);
            labelSection.TabIndex = 0;
            labelSection.Tag = "";
            labelSection.Text = "SSR Instruction";
            labelSection.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plzTextBoxNPACommuneObligaton2ZvrPlzId
            // 
            plzTextBoxNPACommuneObligaton2ZvrPlzId.BackColor = SystemColors.Control;
            plzTextBoxNPACommuneObligaton2ZvrPlzId.BorderStyle = BorderStyle.None;
            plzTextBoxNPACommuneObligaton2ZvrPlzId.ForeColor = SystemColors.WindowText;
            plzTextBoxNPACommuneObligaton2ZvrPlzId.Location = new Point(356, 706);
            plzTextBoxNPACommuneObligaton2ZvrPlzId.Name = "plzTextBoxNPACommuneObligaton2ZvrPlzId";
            plzTextBoxNPACommuneObligaton2ZvrPlzId.NormalBackColor = SystemColors.Window;
            plzTextBoxNPACommuneObligaton2ZvrPlzId.PlzId = null;
            plzTextBoxNPACommuneObligaton2ZvrPlzId.ReadOnly = true;
            plzTextBoxNPACommuneObligaton2ZvrPlzId.ReadOnlyBackColor = SystemColors.Control;
            plzTextBoxNPACommuneObligaton2ZvrPlzId.Size = new Size(187, 13);
            plzTextBoxNPACommuneObligaton2ZvrPlzId.TabIndex = 57;
            plzTextBoxNPACommuneObligaton2ZvrPlzId.TabStop = false;
            plzTextBoxNPACommuneObligaton2ZvrPlzId.Tag = "V02.07;ort";
            plzTextBoxNPACommuneObligaton2ZvrPlzId.Text = "Name / Politischer Name / Kanton";
            // 
            // plzTextBoxNPACommuneObligationZvrPlzId
            // 
            plzTextBoxNPACommuneObligationZvrPlzId.BackColor = SystemColors.Control;
            plzTextBoxNPACommuneObligationZvrPlzId.BorderStyle = BorderStyle.None;
            plzTextBoxNPACommuneObligationZvrPlzId.ForeColor = SystemColors.WindowText;
            plzTextBoxNPACommuneObligationZvrPlzId.Location = new Point(356, 613);
            plzTextBoxNPACommuneObligationZvrPlzId.Name = "plzTextBoxNPACommuneObligationZvrPlzId";
            plzTextBoxNPACommuneObligationZvrPlzId.NormalBackColor = SystemColors.Window;
            plzTextBoxNPACommuneObligationZvrPlzId.PlzId = null;
            plzTextBoxNPACommuneObligationZvrPlzId.ReadOnly = true;
            plzTextBoxNPACommuneObligationZvrPlzId.ReadOnlyBackColor = SystemColors.Control;
            plzTextBoxNPACommuneObligationZvrPlzId.Size = new Size(187, 13);
            plzTextBoxNPACommuneObligationZvrPlzId.TabIndex = 44;
            plzTextBoxNPACommuneObligationZvrPlzId.TabStop = false;
            plzTextBoxNPACommuneObligationZvrPlzId.Tag = "V02.07;ort";
            plzTextBoxNPACommuneObligationZvrPlzId.Text = "Name / Politischer Name / Kanton";
            // 
            // plzTextBoxNPACommuneZvrPlzId
            // 
            plzTextBoxNPACommuneZvrPlzId.BackColor = SystemColors.Control;
            plzTextBoxNPACommuneZvrPlzId.BorderStyle = BorderStyle.None;
            plzTextBoxNPACommuneZvrPlzId.ForeColor = SystemColors.WindowText;
            plzTextBoxNPACommuneZvrPlzId.Location = new Point(356, 506);
            plzTextBoxNPACommuneZvrPlzId.Name = "plzTextBoxNPACommuneZvrPlzId";
            plzTextBoxNPACommuneZvrPlzId.NormalBackColor = SystemColors.Window;
            plzTextBoxNPACommuneZvrPlzId.PlzId = null;
            plzTextBoxNPACommuneZvrPlzId.ReadOnly = true;
            plzTextBoxNPACommuneZvrPlzId.ReadOnlyBackColor = SystemColors.Control;
            plzTextBoxNPACommuneZvrPlzId.Size = new Size(187, 13);
            plzTextBoxNPACommuneZvrPlzId.TabIndex = 29;
            plzTextBoxNPACommuneZvrPlzId.TabStop = false;
            plzTextBoxNPACommuneZvrPlzId.Tag = "V02.07;ort";
            plzTextBoxNPACommuneZvrPlzId.Text = "Name / Politischer Name / Kanton";
            // 
            // textBoxDalrivikSSRDemandeGarantie
            // 
            textBoxDalrivikSSRDemandeGarantie.BackColor = SystemColors.Window;
            textBoxDalrivikSSRDemandeGarantie.ForceUpdatableWithNoUserInputSet = false;
            textBoxDalrivikSSRDemandeGarantie.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRDemandeGarantie.Location = new Point(348, 1260);
            textBoxDalrivikSSRDemandeGarantie.MaxValue = null;
            textBoxDalrivikSSRDemandeGarantie.MinLength = 0;
            textBoxDalrivikSSRDemandeGarantie.MinValue = 0;
            textBoxDalrivikSSRDemandeGarantie.Name = "textBoxDalrivikSSRDemandeGarantie";
            textBoxDalrivikSSRDemandeGarantie.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRDemandeGarantie.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRDemandeGarantie.Size = new Size(118, 20);
            textBoxDalrivikSSRDemandeGarantie.TabIndex = 85;
            textBoxDalrivikSSRDemandeGarantie.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRObligationNPACommune2
            // 
            textBoxDalrivikSSRObligationNPACommune2.AllowSeparator = false;
            textBoxDalrivikSSRObligationNPACommune2.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationNPACommune2.ForceUpdatableWithNoUserInputSet = false;
            textBoxDalrivikSSRObligationNPACommune2.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationNPACommune2.Location = new Point(301, 700);
            textBoxDalrivikSSRObligationNPACommune2.MaxValue = null;
            textBoxDalrivikSSRObligationNPACommune2.MinLength = 0;
            textBoxDalrivikSSRObligationNPACommune2.MinValue = 0;
            textBoxDalrivikSSRObligationNPACommune2.Name = "textBoxDalrivikSSRObligationNPACommune2";
            textBoxDalrivikSSRObligationNPACommune2.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationNPACommune2.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationNPACommune2.Size = new Size(52, 20);
            textBoxDalrivikSSRObligationNPACommune2.TabIndex = 56;
            textBoxDalrivikSSRObligationNPACommune2.TextChanged += new EventHandler(OnPlzTextChanged);
            textBoxDalrivikSSRObligationNPACommune2.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRObligationTel2
            // 
            textBoxDalrivikSSRObligationTel2.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationTel2.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationTel2.Location = new Point(578, 700);
            textBoxDalrivikSSRObligationTel2.Mask = "000  000 00 00 00 00 00";
            textBoxDalrivikSSRObligationTel2.Name = "textBoxDalrivikSSRObligationTel2";
            textBoxDalrivikSSRObligationTel2.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationTel2.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationTel2.Size = new Size(131, 20);
            textBoxDalrivikSSRObligationTel2.TabIndex = 59;
            textBoxDalrivikSSRObligationTel2.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRObligationTel
            // 
            textBoxDalrivikSSRObligationTel.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationTel.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationTel.Location = new Point(579, 610);
            textBoxDalrivikSSRObligationTel.Mask = "000  000 00 00 00 00 00";
            textBoxDalrivikSSRObligationTel.Name = "textBoxDalrivikSSRObligationTel";
            textBoxDalrivikSSRObligationTel.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationTel.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationTel.Size = new Size(129, 20);
            textBoxDalrivikSSRObligationTel.TabIndex = 46;
            textBoxDalrivikSSRObligationTel.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRObligationNPACommune
            // 
            textBoxDalrivikSSRObligationNPACommune.AllowSeparator = false;
            textBoxDalrivikSSRObligationNPACommune.BackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationNPACommune.ForceUpdatableWithNoUserInputSet = false;
            textBoxDalrivikSSRObligationNPACommune.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRObligationNPACommune.Location = new Point(302, 610);
            textBoxDalrivikSSRObligationNPACommune.MaxValue = null;
            textBoxDalrivikSSRObligationNPACommune.MinLength = 0;
            textBoxDalrivikSSRObligationNPACommune.MinValue = 0;
            textBoxDalrivikSSRObligationNPACommune.Name = "textBoxDalrivikSSRObligationNPACommune";
            textBoxDalrivikSSRObligationNPACommune.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRObligationNPACommune.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRObligationNPACommune.Size = new Size(52, 20);
            textBoxDalrivikSSRObligationNPACommune.TabIndex = 43;
            textBoxDalrivikSSRObligationNPACommune.TextChanged += new EventHandler(OnPlzTextChanged);
            textBoxDalrivikSSRObligationNPACommune.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRCommuneTel
            // 
            textBoxDalrivikSSRCommuneTel.BackColor = SystemColors.Window;
            textBoxDalrivikSSRCommuneTel.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRCommuneTel.Location = new Point(578, 503);
            textBoxDalrivikSSRCommuneTel.Mask = "000  000 00 00 00 00 00";
            textBoxDalrivikSSRCommuneTel.Name = "textBoxDalrivikSSRCommuneTel";
            textBoxDalrivikSSRCommuneTel.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRCommuneTel.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRCommuneTel.Size = new Size(131, 20);
            textBoxDalrivikSSRCommuneTel.TabIndex = 31;
            textBoxDalrivikSSRCommuneTel.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // textBoxDalrivikSSRNPACommune
            // 
            textBoxDalrivikSSRNPACommune.AllowSeparator = false;
            textBoxDalrivikSSRNPACommune.BackColor = SystemColors.Window;
            textBoxDalrivikSSRNPACommune.ForceUpdatableWithNoUserInputSet = false;
            textBoxDalrivikSSRNPACommune.ForeColor = SystemColors.WindowText;
            textBoxDalrivikSSRNPACommune.Location = new Point(301, 503);
            textBoxDalrivikSSRNPACommune.MaxValue = null;
            textBoxDalrivikSSRNPACommune.MinLength = 0;
            textBoxDalrivikSSRNPACommune.MinValue = 0;
            textBoxDalrivikSSRNPACommune.Name = "textBoxDalrivikSSRNPACommune";
            textBoxDalrivikSSRNPACommune.NormalBackColor = SystemColors.Window;
            textBoxDalrivikSSRNPACommune.ReadOnlyBackColor = SystemColors.Control;
            textBoxDalrivikSSRNPACommune.Size = new Size(52, 20);
            textBoxDalrivikSSRNPACommune.TabIndex = 28;
            textBoxDalrivikSSRNPACommune.TextChanged += new EventHandler(OnPlzTextChanged);
            textBoxDalrivikSSRNPACommune.KeyPress += new KeyPressEventHandler(OnKeyPress);
            // 
            // comboBoxDalrivikVenuPar
            // 
            comboBoxDalrivikVenuPar.AllowDelete = false;
            comboBoxDalrivikVenuPar.AllowMouseWheelScrolling = false;
            comboBoxDalrivikVenuPar.BackColor = SystemColors.Window;
            comboBoxDalrivikVenuPar.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxDalrivikVenuPar.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDalrivikVenuPar.ForceUpdatableWithNoUserInputSet = false;
            comboBoxDalrivikVenuPar.ForeColor = SystemColors.WindowText;
            comboBoxDalrivikVenuPar.FormattingEnabled = true;
            comboBoxDalrivikVenuPar.Location = new Point(106, 84);
            comboBoxDalrivikVenuPar.Name = "comboBoxDalrivikVenuPar";
            comboBoxDalrivikVenuPar.NormalBackColor = SystemColors.Window;
            comboBoxDalrivikVenuPar.Size = new Size(168, 21);
            comboBoxDalrivikVenuPar.TabIndex = 4;
            comboBoxDalrivikVenuPar.Tag = "";
            comboBoxDalrivikVenuPar.SelectedIndexChanged += new EventHandler(OnComboBoxSelectionChanged);
            // 
            // UCSectionDalrivikInfoDossier
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(plzTextBoxNPACommuneObligaton2ZvrPlzId);
            this.Controls.Add(plzTextBoxNPACommuneObligationZvrPlzId);
            this.Controls.Add(plzTextBoxNPACommuneZvrPlzId);
            this.Controls.Add(panelSASDecision);
            this.Controls.Add(dateControlDalrivikSSRDesLe);
            this.Controls.Add(label24);
            this.Controls.Add(textBoxDalrivikSSRDemandeGarantie);
            this.Controls.Add(dateControlDalrivikSSRDemandeSubside);
            this.Controls.Add(label23);
            this.Controls.Add(label22);
            this.Controls.Add(label21);
            this.Controls.Add(label20);
            this.Controls.Add(label19);
            this.Controls.Add(label18);
            this.Controls.Add(textBoxDalrivikSSRAutre2);
            this.Controls.Add(label17);
            this.Controls.Add(textBoxDalrivikSSRAutre1);
            this.Controls.Add(checkBoxDalrivikSSRBourse);
            this.Controls.Add(checkBoxDalrivikSSRPartsSociales);
            this.Controls.Add(checkBoxDalrivikSSRLPP);
            this.Controls.Add(checkBoxDalrivikSSRPC);
            this.Controls.Add(checkBoxDalrivikSSRAVS);
            this.Controls.Add(checkBoxDalrivikSSRSalaire);
            this.Controls.Add(checkBoxDalrivikSSRLamal);
            this.Controls.Add(checkBoxAPGLAA);
            this.Controls.Add(checkBoxAllocationsFamiliales);
            this.Controls.Add(checkBoxAssuranceChomage);
            this.Controls.Add(label16);
            this.Controls.Add(groupBox4);
            this.Controls.Add(groupBox3);
            this.Controls.Add(textBoxDalrivikSSRContribution);
            this.Controls.Add(label11);
            this.Controls.Add(checkBoxDalrivikSSRContribution);
            this.Controls.Add(textBoxDalrivikSSRObligationNPACommune2);
            this.Controls.Add(buttonDalrivikSSRObligationNPACommune2);
            this.Controls.Add(buttonDalrivikSSRObligationNPACommune1);
            this.Controls.Add(textBoxDalrivikSSRObligationTel2);
            this.Controls.Add(textBoxDalrivikSSRObligationRueNo2);
            this.Controls.Add(textBoxDalrivikSSRObligationRue2);
            this.Controls.Add(textBoxDalrivikSSRObligationPrenom2);
            this.Controls.Add(textBoxDalrivikSSRObligationNom2);
            this.Controls.Add(label6);
            this.Controls.Add(label7);
            this.Controls.Add(label8);
            this.Controls.Add(label9);
            this.Controls.Add(label10);
            this.Controls.Add(textBoxDalrivikSSRObligationTel);
            this.Controls.Add(label_dalrivik_ssr_obligation_tel);
            this.Controls.Add(textBoxDalrivikSSRObligationNPACommune);
            this.Controls.Add(label2);
            this.Controls.Add(textBoxDalrivikSSRObligationRueNo);
            this.Controls.Add(textBoxDalrivikSSRObligationRue);
            this.Controls.Add(label3);
            this.Controls.Add(textBoxDalrivikSSRObligationPrenom);
            this.Controls.Add(label4);
            this.Controls.Add(textBoxDalrivikSSRObligationNom);
            this.Controls.Add(label5);
            this.Controls.Add(label_dalrivik_ssr_aupres);
            this.Controls.Add(label_dalrivik_ssr_obligation);
            this.Controls.Add(label_dalrivik_ssr_tel_commune);
            this.Controls.Add(textBoxDalrivikSSRCommuneTel);
            this.Controls.Add(textBoxDalrivikSSRNPACommune);
            this.Controls.Add(label_dalrivik_ssr_npa_commune);
            this.Controls.Add(buttonDalrivikSSRNPACommune);
            this.Controls.Add(textBoxDalrivikSSRRepresentantRueNo);
            this.Controls.Add(textBoxDalrivikSSRRepresentantRue);
            this.Controls.Add(label_ssr_representant_rue);
            this.Controls.Add(textBoxDalrivikSSRRepresentantPrenom);
            this.Controls.Add(label_dalrivik_ssr_representant_prenom);
            this.Controls.Add(textBoxDalrivikSSRRepresentantNom);
            this.Controls.Add(label_dalrivik_ssr_represenant_nom);
            this.Controls.Add(label_dalrivik_ssr_adresse_representant);
            this.Controls.Add(buttonDalrivikSSRPropose);
            this.Controls.Add(checkBoxDalrivikSSRConseil);
            this.Controls.Add(checkBoxDalrivikSSRCurateur);
            this.Controls.Add(checkBoxJurSSRTuteur);
            this.Controls.Add(label_dalrivik_ssr_representant);
            this.Controls.Add(textBoxDalrivikSSRSituation);
            this.Controls.Add(label1);
            this.Controls.Add(groupBoxGroupe);
            this.Controls.Add(groupBoxCollaborateur);
            this.Controls.Add(checkBoxDalrivikNouvelleDemande);
            this.Controls.Add(checkBoxDalrivikTraitementUrgent);
            this.Controls.Add(textBoxDalrivikSiAutre);
            this.Controls.Add(label_dalrivik_si_autre_preciser);
            this.Controls.Add(comboBoxDalrivikVenuPar);
            this.Controls.Add(label_venu_par);
            this.Controls.Add(textBoxDalrivikNoCantonal);
            this.Controls.Add(label_dalrivik_no_cantonal);
            this.Controls.Add(labelSection);
            this.DoubleBuffered = true;
            this.Name = "UCSectionDalrivikInfoDossier";
            this.Size = new Size(1126, 1372);
            panelSASDecision.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBoxGroupe.ResumeLayout(false);
            groupBoxGroupe.PerformLayout();
            groupBoxCollaborateur.ResumeLayout(false);
            groupBoxCollaborateur.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
