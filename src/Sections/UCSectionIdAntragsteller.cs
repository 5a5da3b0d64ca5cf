/*
 * Binds the identification data of a dossier's applicant to controls spread over three tabs:
 * service type, caseworker, municipality/institution code, dates, AHV and insurance numbers, name,
 * residences, citizenship and moves. InitSection attaches each control to a row value or to a
 * standalone value. DisplayControls fills the standalone values from ShDossierEx when an existing
 * record is edited. After base.UpdateData succeeds, UpdateData writes them back and mirrors the
 * civil-law residence into the address. Text handlers and search dialogs resolve postal codes,
 * municipalities, countries and cantons for the survey year (Jahr). A local modified flag and two
 * marker values for 'abroad' and 'more than two years' are shared by the Display and Update
 * helpers.
 */
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EVSARA.Services.Utils;
using EVSARA.UIHelpers;
using UPIQuery;
using CDbPlzTextBox = EVSARA.DbControls.CDbPlzTextBox;

namespace EVSARA.Sections
{
    /// <summary>
    /// Section to show and edit Id data
    /// </summary>
    public class UCSectionIdAntragsteller : UCSectionPanelBase
    {
        /// <summary>
        /// Last Leistungsart item accepted by OnLeistungsartChanged. While it is null, the old
        /// value is taken from ShDossierEx.ShLeistungsartId. It is set only when a change passes
        /// the class check, so a rejected change is compared against the same reference the next
        /// time.
        /// </summary>
        private Concevis.Windows.Controls.Db.CDbComboBox.CDbComboBoxItem m_prevSelectedLeistungsart;

        /// <summary>
        /// Marker stored in BuergerGemeindeId or ZuzugGemGemeindeId when the matching Ausland check
        /// box is ticked. The Display helpers turn it back into a ticked box with an empty text
        /// field, so it is not shown as a number.
        /// </summary>
        private const int m_cnAusland = 9999;
        /// <summary>
        /// Set by handlers that commit edits directly: names, insurance number and Leistungsart.
        /// IsModified ORs it with the base result, and InitSection clears it for each load.
        /// </summary>
        bool m_bIsModified;
        /// <summary>
        /// Marker date stored in DatInGemeindeSeit or DatImKantonSeit when the matching 'more than
        /// two years' box is ticked. A stored date equal to it ticks the box on display instead of
        /// showing a year. The comparison is exact, so a real date with this value would be read
        /// back as the ticked box.
        /// </summary>
        private System.DateTime m_cDateSeitMehrAlsZweiJahren = new System.DateTime(9999, 1, 11);
        /// <summary>
        /// UPI service used by buttonUPI_Click for person searches and lookups. Its IsAuthenticated
        /// state also takes part in enabling the UPI button in the constructor.
        /// </summary>
        private readonly IUpi m_upiService;
        #region Konstruktoren
        /// <summary>
        /// UCSectionIdAntragsteller
        /// </summary>
        public UCSectionIdAntragsteller(IUpi upiService)
            : base(EVSARA.Properties.Resources.IDS_CATEGORY_NAME_IDENTIFIKATION,
                EVSARA.Properties.Resources.IDS_CATEGORY_TITLE_IDENTIFIKATION,
                EVSARA.Services.Interfaces.CategoryID.eIdentifikation,
                EVSARA.Properties.Resources.IDS_SECTION_NAME_ID_ANTRAGSTELLER,
                EVSARA.Properties.Resources.IDS_SECTION_TITLE_ID_ANTRAGSTELLER,
                EVSARA.Services.Interfaces.SectionID.eIdAntragsteller)
		{
			// InitializeComponent must run first, because every statement below touches controls
			// created by the designer.
			InitializeComponent();
		    m_upiService = upiService;
		    // The button is enabled when the UPI service is authenticated, or when the default
		    // sedex profile has synchronous or asynchronous transfer marked Active == 1. This
		    // constructor evaluates the condition once.
		    buttonUPI.Enabled = m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1;
            // Municipality IDs are whole numbers, so these numeric boxes reject separators.
            textBoxAntragstellerZuzugGemGemeindeId.AllowSeparator = false;
            textBoxAntragstellerBuergerGemeindeId.AllowSeparator = false;
            // Each date control's editor button is taken out of the tab order, and PerformLayout
            // re-lays the control after that change; the same is done for the three controls
            // below.
            dateControlAntragstellerDatInGemeindeSeitTagMonat.ShowEditorButtonTabStop = false;
			dateControlAntragstellerDatInGemeindeSeitTagMonat.PerformLayout();

            dateControlAufnahme.ShowEditorButtonTabStop = false;
			dateControlAufnahme.PerformLayout();

            dateControlBeginnAnspruch.ShowEditorButtonTabStop = false;
			dateControlBeginnAnspruch.PerformLayout();

            dateControlAntragstellerDatImKantonSeitTagMonat.ShowEditorButtonTabStop = false;
			dateControlAntragstellerDatImKantonSeitTagMonat.PerformLayout();

            // Hooks comboBox_MouseWheel on each CDbEvsaraComboBox that is a direct child of this
            // control, which are the three combo boxes at the top. ToList forces the lazy Select
            // to run; without it no handler would be attached. Controls nested in the tab pages
            // are not reached by Controls.OfType.
            Controls.OfType<CDbEvsaraComboBox>().Select(c =>
			{
				c.MouseWheel += comboBox_MouseWheel;
				return c;
			}).ToList ();
        }

        /// <summary>
        /// Both settings overrides are empty, so this section keeps no per-user settings.
        /// </summary>
        public override void LoadSettings(string sUserConfigKeyName)
        {
        }

        public override void SaveSettings(string sUserConfigKeyName)
		{
		}

		#endregion

		#region Methoden

		/// <summary>
		/// Init control values
		/// </summary>
		public override void InitSection()
		{
			// The base initialisation runs before any control is attached, and the local modified
			// flag starts cleared for each load.
			base.InitSection();
			m_bIsModified = false;
			// init Leistungsart
			AddControl(comboBoxLeistungsart, DossierDbRow.GetDbValue("sh_leistungsart_id"));

            // init sosat user
			AddControl(comboBoxSozialarbeiter, DossierDbRow.GetDbValue("mut_usr"));

            // init GemeindeId und SozialleistungstraegerId
		    CDbValueString gemeindeSozialCdbValueString = (CDbValueString)CDbValueFactory.CreateDbValue("gemeinde_id.sozialleistungstraeger_id", typeof(string), true);
            // The combo box holds a combined key 'gemeindeId.sozialleistungstraegerId' in a
            // standalone value rather than a row column. DisplayGemeindecodeInstitutionscode fills
            // it, and UpdateGemeindeIdSozialleistungstraegerId splits it back into the two IDs.
            AddControl(comboBoxGemeindeIdSozialleistungstraegerId, gemeindeSozialCdbValueString);

            // init Aufnahmedatum
			AddControl(dateControlAufnahme, DossierDbRow.GetDbValue("dat_aufnahme"));

            // init Beginn Anspruch
            AddControl(dateControlBeginnAnspruch, DossierDbRow.GetDbValue("dat_beginn_anspruch"));

			// init AHV-Nummer
		    CDbValueString ahvNrCdbString = (CDbValueString)CDbValueFactory.CreateDbValue("ahv_nr", typeof(string), true);
		    // The AHV number also uses a standalone value. DisplayAhvNr joins AhvNr8 and AhvNr3
		    // into it, and UpdateAhvNr splits the eleven characters back into those two parts.
		    AddControl(textBoxAhvNr, ahvNrCdbString);

            // init Sozialversicherungsnummer
			AddControl(textBoxVersichertennummer, AntragstellerDbRow.GetDbValue("versichertennummer"));

            #region Adresse

            // The name fields are bound to the address row. Their TextChanged handlers commit each
            // user edit at once, and the Nachname and Vorname handlers also raise
            // AntragstellerChanged.
            AddControl(textBoxAdresseNachname, AdresseDbRow.GetDbValue("nachname"));
            AddControl(textBoxAdresseVorname, AdresseDbRow.GetDbValue("vorname"));
            AddControl(textBoxAdresseFruehererName, AdresseDbRow.GetDbValue("frueherer_name"));

            #endregion
            #region Antragsteller

			// init Strasse, Nr
			AddControl(textBoxAntragstellerZvrStrasse, AntragstellerDbRow.GetDbValue("zvr_strasse"));
			// init Nr
			AddControl(textBoxAntragstellerZvrHausNr, AntragstellerDbRow.GetDbValue("zvr_haus_nr"));

            // init Urserprungs PLZ PLZ
			AddControl(textBoxAntragstellerZvrPlz, AntragstellerDbRow.GetDbValue("zvr_plz"));
            // init UST PLZ
			AddControl(textBoxAntragstellerUstPlz, AntragstellerDbRow.GetDbValue("ust_plz"));
            // init AUF PLZ
			AddControl(textBoxAntragstellerAufPlz, AntragstellerDbRow.GetDbValue("auf_plz"));
            
			// init ZVR Gemeinde
			AddControl(plzTextBoxAntragstellerZvrPlzId, AntragstellerDbRow.GetDbValue("zvr_gemeinde_id"));
			// init UST Gemeinde
			AddControl(plzTextBoxAntragstellerUstPlzId, AntragstellerDbRow.GetDbValue("ust_gemeinde_id"));
			// init AUF Gemeinde
			AddControl(plzTextBoxAntragstellerAufPlzId, AntragstellerDbRow.GetDbValue("auf_gemeinde_id"));
            // init Bürger Gemeinde
            AddControl(textBoxAntragstellerBuergerGemeindeId, AntragstellerDbRow.GetDbValue("buerger_gemeinde_id"));

            // init Ausländer
		    CDbValueBoolean ausland = (CDbValueBoolean) CDbValueFactory.CreateDbValue("ausland", typeof(bool), true);
            // The Ausland flag is standalone and is not stored as such. UpdateBuergerGemeindeId
            // turns it into the 9999 marker in BuergerGemeindeId.
            AddControl(checkBoxAusland, ausland);

            // init Bürger Gemeinde in Form von PLZ
            AddControl(plzTextBoxAntragstellerBuergerGemeindePlzId, AntragstellerDbRow.GetDbValue("buerger_gemeinde_plz_id"));

            // init Dat In Gemeinde Seit - Jahr
		    CDbValueInt32 antragstellerDatInGemeindeSeitJahrCdbString = (CDbValueInt32)CDbValueFactory.CreateDbValue("dat_in_gemeinde_seit_jahr", typeof(int), true);
		    // The year and the day/month of 'in Gemeinde seit' are held in two standalone values.
		    // UpdateDatInGemeindeSeitJahr joins them into one DateTime, and
		    // DisplayDatInGemeindeSeitJahr splits it again.
		    AddControl(textBoxAntragstellerDatInGemeindeSeitJahr, antragstellerDatInGemeindeSeitJahrCdbString);

            // init Dat In Gemeinde Seit - Tag_Monat
		    CDbValueDateTime antragstellerDatInGemeindeSeitTagMonatCdbString = (CDbValueDateTime)CDbValueFactory.CreateDbValue("dat_in_gemeinde_seit_tag_monat", typeof(DateTime), true);
            AddControl(dateControlAntragstellerDatInGemeindeSeitTagMonat, antragstellerDatInGemeindeSeitTagMonatCdbString);
            // Only day and month are shown here, because the year lives in the separate text box.
            dateControlAntragstellerDatInGemeindeSeitTagMonat.Format = "dd.MM";

            // init Seit mehr als 2 Jahren
            CDbValueBoolean cbInGemeindeSeitMehrAls2Jahren = (CDbValueBoolean)CDbValueFactory.CreateDbValue("in_gemeinde_seit_mehr_als_2_Jahren", typeof(bool), true);
            // When ticked on save, this box replaces the date with m_cDateSeitMehrAlsZweiJahren.
            AddControl(checkBoxInGemeindeSeitMehrAls2Jahren, cbInGemeindeSeitMehrAls2Jahren);

            // init Zuzug Gem Gemeinde
            AddControl(textBoxAntragstellerZuzugGemGemeindeId, AntragstellerDbRow.GetDbValue("zuzug_gem_gemeinde_id"));

            // init Zuzug aus Ausland
            CDbValueBoolean adZuzugAusAusland = (CDbValueBoolean)CDbValueFactory.CreateDbValue("zuzug_aus_ausland", typeof(bool), true);
            // Like Ausland, this flag becomes the 9999 marker, here in ZuzugGemGemeindeId.
            AddControl(checkBoxZuzugAusAusland, adZuzugAusAusland);

		    // Holds the PLZ ID resolved for the municipality moved from.
		    // OnZuzugGemeindeVonGemeindeTextChanged and the search dialog set its PlzId.
		    AddControl(plzTextBoxAntragstellerZuzugGemeindePlzId, AntragstellerDbRow.GetDbValue("zuzug_gem_gemeinde_plz_id"));

            // init Zuzug Gem Land
		    CDbValueString antragstellerZuzugGemLandAlphaCode = (CDbValueString)CDbValueFactory.CreateDbValue("zuzug_gem_land_alpha_code", typeof(string), true);
		    // The country is edited as its alpha code in a standalone value. UpdateZuzugGemLand
		    // resolves the code to ZuzugGemLandId, and DisplayZuzugGemLand turns the stored ID
		    // back into a code.
		    AddControl(textBoxAntragstellerZuzugGemLandCode, antragstellerZuzugGemLandAlphaCode);

            // init Dat im Kanton seit - Jahr
		    CDbValueInt32 antragstellerZuzugGemLanderDatImKantonSeitJahrCdbString = (CDbValueInt32)CDbValueFactory.CreateDbValue("dat_im_kanton_seit_jahr", typeof(int), true);
		    // The residence in the canton uses the same year plus day/month split as the Gemeinde
		    // dates above.
		    AddControl(textBoxAntragstellerDatImKantonSeitJahr, antragstellerZuzugGemLanderDatImKantonSeitJahrCdbString);

            // init Dat im Kanton seit - Tag Monat
		    CDbValueDateTime antragstellerZuzugGemLandDatImKantonSeitTagMonatCdbString = (CDbValueDateTime)CDbValueFactory.CreateDbValue("dat_im_kanton_seit_tag_monat", typeof(DateTime), true);
            AddControl(dateControlAntragstellerDatImKantonSeitTagMonat, antragstellerZuzugGemLandDatImKantonSeitTagMonatCdbString);
            dateControlAntragstellerDatImKantonSeitTagMonat.Format = "dd.MM";

            // init Seit mehr als 2 Jahren
            CDbValueBoolean cbImKantonSeitMehrAls2Jahren = (CDbValueBoolean)CDbValueFactory.CreateDbValue("im_kanton_seit_mehr_als_2_Jahren", typeof(bool), true);
            AddControl(checkBoxImKantonSeitMehrAls2Jahren, cbImKantonSeitMehrAls2Jahren);
            
            // init Zuzug Kanton Land
		    CDbValueString antragstellerZuzugKantLandAlphaCode = (CDbValueString)CDbValueFactory.CreateDbValue("zuzug_kant_land_alpha_code", typeof(string), true);
		    // The canton or country code typed here is resolved to ZuzugKantLandId by
		    // UpdateZuzugKantLand.
		    AddControl(textBoxAntragstellerZuzugKantLandCode, antragstellerZuzugKantLandAlphaCode);
			#endregion

            // Removing the handler before adding it keeps a single subscription when InitSection
            // runs again on the same objects. Without the removal, the handler would fire once per
            // earlier call.
            ShDossierEx.Adresse.PropertyChanged -= adresse_PropertyChanged;
            ShDossierEx.Adresse.PropertyChanged += adresse_PropertyChanged;

		    ShDossierEx.Antragsteller.PropertyChanged -= antragsteller_PropertyChanged;
            ShDossierEx.Antragsteller.PropertyChanged += antragsteller_PropertyChanged;

            // A change of the survey year triggers a refresh of the shown place, country and
            // canton names; see ShDossierEx_ErhebungsjahrChanged.
            ShDossierEx.ErhebungsjahrChanged += ShDossierEx_ErhebungsjahrChanged;
		}
		
		public override bool OnAfterInitNew()
		{
			// Combo box lists are loaded before the base continues. Each query receives the
			// current m_eDbOperation and the stored value.
			InitComboboxes();
			return base.OnAfterInitNew();
		}

		public override bool OnAfterInitEdit()
		{
			// An edited record loads its combo box lists the same way as a new one.
			InitComboboxes();
			return base.OnAfterInitEdit();
		}

		/// <summary>
		/// Pushes the dossier's survey year into all five PLZ display boxes before the base
		/// refresh, so any name they resolve matches the year being edited. A null Jahr is passed
		/// on as it is.
		/// </summary>
		public override void UpdateControls()
		{
			// Update Erhebungsjahr
			plzTextBoxAntragstellerZvrPlzId.Erhebungsjahr = ShDossierEx.Jahr;
			plzTextBoxAntragstellerAufPlzId.Erhebungsjahr = ShDossierEx.Jahr;
			plzTextBoxAntragstellerUstPlzId.Erhebungsjahr = ShDossierEx.Jahr;
			plzTextBoxAntragstellerBuergerGemeindePlzId.Erhebungsjahr = ShDossierEx.Jahr;
			plzTextBoxAntragstellerZuzugGemeindePlzId.Erhebungsjahr = ShDossierEx.Jahr;
			// -----

			base.UpdateControls();
		}

		/// <summary>
		/// Fills the standalone values that have no row column of their own from ShDossierEx. Each
		/// helper acts only when an existing record is edited (DbOperation.UpdateData), except the
		/// two land helpers, which clear their label in any other operation.
		/// </summary>
		public override void DisplayControls()
		{
            DisplayAhvNr();
            DisplayGemeindecodeInstitutionscode();
            DisplayBuergerGemeindeId();
            DisplayDatInGemeindeSeitJahr();
            DisplayZuzugGemGemeindeId();
            DisplayDatImKantonSeitJahr();
            DisplayZuzugGemLand();
            DisplayKantLand();
        }

        public override bool IsModified()
		{
			// The local flag is checked first, so edits committed by handlers count as changes
			// even when the base detects none.
			return m_bIsModified || base.IsModified();
        }

		public override bool UpdateData()
		{
		    bool bRes = false;
            // All copying below runs only when base.UpdateData accepts the bound values; otherwise
            // ShDossierEx is left as it was and false is returned. Street, house number, PLZ and
            // place of the civil-law residence (Zvr) are mirrored into the address, so the address
            // follows the Zvr fields on every save.
            if (base.UpdateData())
			{
                // Strasse, Nr
			    ShDossierEx.Adresse.Adresse1 = ShDossierEx.Antragsteller.ZvrStrasse;
                ShDossierEx.Adresse.Adresse2 = ShDossierEx.Antragsteller.ZvrHausNr;

                // PLZ
                ShDossierEx.Adresse.Plz = ShDossierEx.Antragsteller.ZvrPlz;

                // Ort
                UpdateZvrOrt();
                // UpdateZvrOrt must run first, because it fills ZvrOrt with the resolved place
                // name before that name is copied to the address. In the reverse order, the
                // address would get the previous place name.
                ShDossierEx.Adresse.Ort = ShDossierEx.Antragsteller.ZvrOrt; 

                // GemeindeId SozialleistungstraegerId
                UpdateGemeindeIdSozialleistungstraegerId();

                // AHV-Nummer
                UpdateAhvNr();
				
                // The resolved names of the Ust and Auf residences are stored the same way as the
                // Zvr one, just without the copy into the address.
                UpdateUstOrt();
                UpdateAufOrt();
                UpdateBuergerGemeindeId();

                //// Dat In Gemeinde Seit Jahr
                UpdateDatInGemeindeSeitJahr();

                //// Zuzug Gem Gemeinde
                UpdateZuzugGemGemeindeId();

                //// Dat Im Kanton Seit Jahr
                UpdateDatImKantonSeitJahr();

                //// Zuzug Gem Land
                UpdateZuzugGemLand();

                //// Zuzug Kanton Land
                UpdateZuzugKantLand();
                bRes = true;
			}
		    return bRes;
		}

		public override void EnableControls()
		{
			base.EnableControls();
			bool active = IsActive();
			// A search button is usable only when the section is active and its text box is
			// enabled. The EnabledChanged handlers further down keep the pairs in step between
			// calls, but they do not check IsActive.
			buttonAntragstellerZvrPlz.Enabled = active && textBoxAntragstellerZvrPlz.Enabled;
			buttonAntragstellerUstPlz.Enabled = active && textBoxAntragstellerUstPlz.Enabled;
			buttonAntragstellerAufPlz.Enabled = active && textBoxAntragstellerAufPlz.Enabled;
            buttonAntragstellerBuergerort.Enabled = active && textBoxAntragstellerBuergerGemeindeId.Enabled;
            buttonAntragstellerZuzugGemeinde.Enabled = active && textBoxAntragstellerZuzugGemGemeindeId.Enabled;
            buttonAntragstellerZuzugLand.Enabled = active && textBoxAntragstellerZuzugGemLandCode.Enabled;
            buttonAntragstellerZuzugKantLand.Enabled = active && textBoxAntragstellerZuzugKantLandCode.Enabled;
		}
		#endregion

		#region Input Verarbeitung

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool bResult = false;
			// Pressing Return in a text box that has a search button opens that search instead of
			// the default Return handling. For example, Return in the Zvr PLZ box clicks
			// buttonAntragstellerZvrPlz.
			if (keyData == System.Windows.Forms.Keys.Return)
			{
				// Editboxen mit Suchfunktion über Returntaste handeln
				Button button = null;
				Control active = this.ActiveControl;
				if(active == textBoxAntragstellerZvrPlz)
				{
					button = buttonAntragstellerZvrPlz;
				}
				else if(active == textBoxAntragstellerUstPlz)
				{
					button = buttonAntragstellerUstPlz;
				}
				else if(active == textBoxAntragstellerAufPlz)
				{
					button = buttonAntragstellerAufPlz;
				}
                else if (active == textBoxAntragstellerBuergerGemeindeId)
                {
                    button = buttonAntragstellerBuergerort;
                }
                else if (active == textBoxAntragstellerZuzugGemGemeindeId)
                {
                    button = buttonAntragstellerZuzugGemeinde;
                }
                else if (active == textBoxAntragstellerZuzugGemLandCode)
                {
                    button = buttonAntragstellerZuzugLand;
                }
                else if (active == textBoxAntragstellerZuzugKantLandCode)
                {
                    button = buttonAntragstellerZuzugKantLand;
                }
				// The key counts as handled as soon as a matching button is found, so the base
				// never receives Return from these boxes.
				if(button != null)
				{
					button.PerformClick();
					bResult = true;
				}
			}
			// Any other key, or Return pressed in a box without a search button, goes to the base
			// handling.
			if(!bResult)
			{
				bResult = base.ProcessCmdKey (ref msg, keyData);
			}
			return bResult;
		}
		
		#endregion

		#region Hilfsfunktionen

		/// <summary>
		/// Rebuilds the AHV text from its two stored parts. For example, AhvNr8 '12345678' and
		/// AhvNr3 '901' give '12345678901'. Both the text and the bound value are set, so a later
		/// UpdateData reads back the same characters.
		/// </summary>
		private void DisplayAhvNr()
		{
			if(m_eDbOperation == CDbDialog.DbOperation.UpdateData)
			{
                string neueAhvNr = Convert.ToString(ShDossierEx.Antragsteller.AhvNr8) + Convert.ToString(ShDossierEx.Antragsteller.AhvNr3);

                textBoxAhvNr.Text = neueAhvNr;
                textBoxAhvNr.DbValue.Value = neueAhvNr;
            }
		}

		/// <summary>
		/// Selects the combo entry for the stored Gemeinde and Sozialleistungstraeger pair. The
		/// bound value is set as well, so UpdateGemeindeIdSozialleistungstraegerId splits the same
		/// key back. Without a Sozialleistungstraeger, the selection is cleared.
		/// </summary>
		private void DisplayGemeindecodeInstitutionscode()
		{
		    if (m_eDbOperation == CDbDialog.DbOperation.UpdateData)
		    {
		        // Only do this if the gemeindeid and the sozialleistungstraeger id is available
		        if (ShDossierEx.SozialleistungstraegerId != null)
		        {
                    CDbValueString comboBoxValue =  new CDbValueString();
                    // BoDossier builds the combined key from the two IDs, and SelectItem looks it
                    // up among the loaded entries.
                    comboBoxValue.Value = BoDossier.GetGemeindecodeInstitutionscode(ShDossierEx.GemeindeId.Value ,ShDossierEx.SozialleistungstraegerId.Value);
		            comboBoxGemeindeIdSozialleistungstraegerId.SelectItem(comboBoxValue);
		            comboBoxGemeindeIdSozialleistungstraegerId.DbValue.Value = comboBoxValue.Value;
		        }
		        else
		        {
		            comboBoxGemeindeIdSozialleistungstraegerId.SelectedIndex = -1;
		        }
			}
		}

		/// <summary>
		/// Shows the stored citizenship municipality, with the 9999 marker displayed as an empty
		/// text box plus a ticked Ausland box. For example, 9999 gives '' and ticked; 261 gives
		/// '261' and unticked; null gives '' and unticked.
		/// </summary>
		private void DisplayBuergerGemeindeId()
		{
		    if (m_eDbOperation == CDbDialog.DbOperation.UpdateData)
		    {
		        int? buergerGemeindeId = ShDossierEx.Antragsteller.BuergerGemeindeId;
		        if (buergerGemeindeId != null)
		        {
		            // BuergerGemeindeAusland on ShDossierEx is updated only when an ID is stored;
		            // a null ID leaves it as it was.
		            ShDossierEx.Antragsteller.BuergerGemeindeAusland = (buergerGemeindeId == m_cnAusland);
		        }
		        textBoxAntragstellerBuergerGemeindeId.Text = buergerGemeindeId != m_cnAusland && buergerGemeindeId != null ? buergerGemeindeId.ToString() : "";

		        // An empty text is stored as null rather than '', so the bound value matches a
		        // missing ID.
		        textBoxAntragstellerBuergerGemeindeId.DbValue.Value = (textBoxAntragstellerBuergerGemeindeId.Text == "")
		            ? null
		            : textBoxAntragstellerBuergerGemeindeId.Text;

		        // Plz
		        int? buergerGemeindePlzId = ShDossierEx.Antragsteller.BuergerGemeindePlzId;
                // The PLZ ID follows the same rule: both the marker and null give an empty PlzId.
                plzTextBoxAntragstellerBuergerGemeindePlzId.PlzId = (buergerGemeindePlzId != m_cnAusland && buergerGemeindePlzId != null) ? buergerGemeindePlzId.ToString() : "";
		        plzTextBoxAntragstellerBuergerGemeindePlzId.Erhebungsjahr = ShDossierEx.Jahr;

                // Ausländer
		        checkBoxAusland.Checked = (buergerGemeindeId.HasValue && buergerGemeindeId.Value == m_cnAusland);
		        checkBoxAusland.DbValue.Value = checkBoxAusland.Checked;
            }
		}

        /// <summary>
        /// Splits DatInGemeindeSeit into the year box and the day/month control. Either the marker
        /// date or null clears both fields.
        /// </summary>
        private void DisplayDatInGemeindeSeitJahr()
        {
            if (m_eDbOperation == CDbDialog.DbOperation.UpdateData)
            {
                DateTime dat = new DateTime();
                if (ShDossierEx.Antragsteller.DatInGemeindeSeit != null)
                {
                    dat = (DateTime)ShDossierEx.Antragsteller.DatInGemeindeSeit;
                    // The marker date ticks the box and clears both fields instead of showing the
                    // year 9999.
                    if (dat == m_cDateSeitMehrAlsZweiJahren)
                    {
                        textBoxAntragstellerDatInGemeindeSeitJahr.Text = "";
                        textBoxAntragstellerDatInGemeindeSeitJahr.DbValue.Value = null;

                        dateControlAntragstellerDatInGemeindeSeitTagMonat.Text = "";
                        dateControlAntragstellerDatInGemeindeSeitTagMonat.DbValue.Value = null;
                    }
                    else
                    {
                        textBoxAntragstellerDatInGemeindeSeitJahr.Text = dat.Year.ToString();
                        textBoxAntragstellerDatInGemeindeSeitJahr.DbValue.Value = textBoxAntragstellerDatInGemeindeSeitJahr.Text;

                        // The full date is written, and ShowFormattedDate then shows it in the
                        // control's format (dd.MM, set in InitSection).
                        dateControlAntragstellerDatInGemeindeSeitTagMonat.Text = dat.ToShortDateString();
                        dateControlAntragstellerDatInGemeindeSeitTagMonat.ShowFormattedDate();
                        dateControlAntragstellerDatInGemeindeSeitTagMonat.DbValue.Value = dat;
                    }
                }
                else
                {
                    textBoxAntragstellerDatInGemeindeSeitJahr.Text = "";
                    textBoxAntragstellerDatInGemeindeSeitJahr.DbValue.Value = null;

                    dateControlAntragstellerDatInGemeindeSeitTagMonat.Text = "";
                    dateControlAntragstellerDatInGemeindeSeitTagMonat.DbValue.Value = null;
                }

                // dat keeps its default value when nothing is stored, so the box is ticked only
                // for the marker date.
                checkBoxInGemeindeSeitMehrAls2Jahren.Checked = (dat == m_cDateSeitMehrAlsZweiJahren);
                checkBoxInGemeindeSeitMehrAls2Jahren.DbValue.Value = checkBoxInGemeindeSeitMehrAls2Jahren.Checked;
            }
        }

        /// <summary>
        /// Handles the municipality moved from the same way DisplayBuergerGemeindeId handles
        /// citizenship: 9999 ticks Zuzug aus Ausland and leaves the text box empty.
        /// </summary>
        private void DisplayZuzugGemGemeindeId()
        {
            if (m_eDbOperation == CDbDialog.DbOperation.UpdateData)
            {
                int? zuzugGemGemeindeId = ShDossierEx.Antragsteller.ZuzugGemGemeindeId;
                if (zuzugGemGemeindeId != null)
                {
                    ShDossierEx.Antragsteller.ZuzugGemeindeAusland = (zuzugGemGemeindeId == m_cnAusland);
                }
                // The 9999 marker and a missing ID both show as empty text.
                textBoxAntragstellerZuzugGemGemeindeId.Text = zuzugGemGemeindeId != m_cnAusland && zuzugGemGemeindeId != null ? zuzugGemGemeindeId.ToString() : "";

                textBoxAntragstellerZuzugGemGemeindeId.DbValue.Value = (textBoxAntragstellerZuzugGemGemeindeId.Text == "")
                    ? null
                    : textBoxAntragstellerZuzugGemGemeindeId.Text;

                // Plz
                int? zuzugGemGemeindePlzId = ShDossierEx.Antragsteller.ZuzugGemGemeindePlzId;
                plzTextBoxAntragstellerZuzugGemeindePlzId.PlzId = (zuzugGemGemeindePlzId != m_cnAusland && zuzugGemGemeindePlzId != null) ? zuzugGemGemeindePlzId.ToString() : "";
                plzTextBoxAntragstellerZuzugGemeindePlzId.Erhebungsjahr = ShDossierEx.Jahr;
                
                // ZuzugAusAusland
                checkBoxZuzugAusAusland.Checked = (zuzugGemGemeindeId.HasValue && zuzugGemGemeindeId.Value == m_cnAusland);
                checkBoxZuzugAusAusland.DbValue.Value = checkBoxZuzugAusAusland.Checked;
            }
        }

        /// <summary>
        /// Handles the canton date like DisplayDatInGemeindeSeitJahr, but the year and day/month
        /// controls are written only when a real date is stored. For null or the marker, they keep
        /// their current content while the check box is still set.
        /// </summary>
        private void DisplayDatImKantonSeitJahr()
        {
            if (m_eDbOperation == CDbDialog.DbOperation.UpdateData)
            {
                DateTime dat = new DateTime();
                if (ShDossierEx.Antragsteller.DatImKantonSeit != null)
                {
                    dat = (DateTime) ShDossierEx.Antragsteller.DatImKantonSeit;
                    if (dat != m_cDateSeitMehrAlsZweiJahren)
                    {
                        textBoxAntragstellerDatImKantonSeitJahr.Text = dat.Year.ToString();
                        textBoxAntragstellerDatImKantonSeitJahr.DbValue.Value = textBoxAntragstellerDatImKantonSeitJahr.Text;

                        dateControlAntragstellerDatImKantonSeitTagMonat.Text = dat.ToShortDateString();
                        dateControlAntragstellerDatImKantonSeitTagMonat.ShowFormattedDate();
                        dateControlAntragstellerDatImKantonSeitTagMonat.DbValue.Value = dat;
                    }
                    
                }

                // As in the Gemeinde variant, the default dat leaves the box unticked when no date
                // is stored.
                checkBoxImKantonSeitMehrAls2Jahren.Checked = (dat == m_cDateSeitMehrAlsZweiJahren);
                checkBoxImKantonSeitMehrAls2Jahren.DbValue.Value = checkBoxImKantonSeitMehrAls2Jahren.Checked;
            }
        }

        /// <summary>
        /// Turns the stored ZuzugGemLandId into its code in the text box and into its name, for the
        /// survey year, in the label. Setting the text fires TextChanged, whose handler returns
        /// early while m_bIsUpdateControls is set.
        /// </summary>
        private void DisplayZuzugGemLand()
		{
			if(m_eDbOperation == CDbDialog.DbOperation.UpdateData)
			{
                textBoxAntragstellerZuzugGemLandCode.Text =
                    LabelQueryHelper.GetCode("v_land",
                    ShDossierEx.Antragsteller.GetDbValue("zuzug_gem_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
                textBoxAntragstellerZuzugGemLandCode.DbValue.Value = textBoxAntragstellerZuzugGemLandCode.Text;

                labelAntragstellerZuzugLand.Text =
                    LabelQueryHelper.GetBezeichnung("v_land",
                    ShDossierEx.Antragsteller.GetDbValue("zuzug_gem_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
			}
			else
			{
				labelAntragstellerZuzugLand.Text = String.Empty;
			}
		}

		/// <summary>
		/// Does the same as DisplayZuzugGemLand for the cantonal move, using the v_kanton_land
		/// view.
		/// </summary>
		private void DisplayKantLand()
		{
			if(m_eDbOperation == CDbDialog.DbOperation.UpdateData)
			{
                textBoxAntragstellerZuzugKantLandCode.Text =
                    LabelQueryHelper.GetCode("v_kanton_land",
                    ShDossierEx.Antragsteller.GetDbValue("zuzug_kant_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
				textBoxAntragstellerZuzugKantLandCode.DbValue.Value = textBoxAntragstellerZuzugKantLandCode.Text;

                labelAntragstellerZuzugKantLand.Text =
                    LabelQueryHelper.GetBezeichnung("v_kanton_land",
                    ShDossierEx.Antragsteller.GetDbValue("zuzug_kant_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
			}
			else
			{
				labelAntragstellerZuzugKantLand.Text = String.Empty;
			}
		}
        
        /// <summary>
        /// Splits the combined combo key at the dot. For example, '230.4' sets GemeindeId 230 and
        /// SozialleistungstraegerId 4. A key with any other number of parts leaves both IDs
        /// unchanged, and no selection sets both to null.
        /// </summary>
        private void UpdateGemeindeIdSozialleistungstraegerId()
        {
            string gemeindeIdSozialleistungstraegerId = (string)comboBoxGemeindeIdSozialleistungstraegerId.DbValue.Value;
            if (gemeindeIdSozialleistungstraegerId != null)
            {
                string[] split = gemeindeIdSozialleistungstraegerId.Split('.');
                
                // There are to parts 
                if (split.Length == 2)
                {
                    // Set Value to memory class
                    ShDossierEx.GemeindeId = Convert.ToInt32(split[0]);
                    ShDossierEx.SozialleistungstraegerId = Convert.ToInt32(split[1]);
                }
            }
            else
            {
                ShDossierEx.GemeindeId = null;
                ShDossierEx.SozialleistungstraegerId = null;
            }
        }

        /// <summary>
        /// Splits only a text of exactly eleven characters, into the first eight and the last
        /// three. For example, '12345678901' gives '12345678' and '901'. Any other length,
        /// including an empty box, clears both parts.
        /// </summary>
        private void UpdateAhvNr()
        {
            string ahvNr = textBoxAhvNr.Text;
            
            // Only set date if it has 11 digits -> ##### contains some charactes
            if (ahvNr.Length == 11)
            {
                ShDossierEx.Antragsteller.AhvNr8 = ahvNr.Substring(0,8);
                ShDossierEx.Antragsteller.AhvNr3 = ahvNr.Substring(8, 3);
            }
            else
            {
                ShDossierEx.Antragsteller.AhvNr8 = null;
                ShDossierEx.Antragsteller.AhvNr3 = null;
            }
        }

		/// <summary>
		/// The name shown in the read-only Zvr PLZ box is stored as the Zvr place name.
		/// </summary>
		private void UpdateZvrOrt()
		{
			ShDossierEx.Antragsteller.ZvrOrt = plzTextBoxAntragstellerZvrPlzId.Text;
        }

		/// <summary>
		/// The Ust and Auf place names are taken from their read-only PLZ boxes in the same way.
		/// </summary>
		private void UpdateUstOrt()
		{
			ShDossierEx.Antragsteller.UstOrt =  plzTextBoxAntragstellerUstPlzId.Text;
		}
		
		private void UpdateAufOrt()
		{
			ShDossierEx.Antragsteller.AufOrt = plzTextBoxAntragstellerAufPlzId.Text;
		}
        
		/// <summary>
		/// A ticked Ausland box overrides the text and stores the 9999 marker. Otherwise only a
		/// whole number is kept: '261' gives 261, while '' or '26a' gives null.
		/// </summary>
		private void UpdateBuergerGemeindeId()
        {
		    if (checkBoxAusland.Checked)
		    {
		        ShDossierEx.Antragsteller.BuergerGemeindeId = m_cnAusland;
		        return;
		    }
		

		    int nBuergerort = -1;
			// Nur Wert übernehmen, wenn es sich um eine ganze Zahl handelt
            if (int.TryParse(textBoxAntragstellerBuergerGemeindeId.Text, out nBuergerort))
            {
                ShDossierEx.Antragsteller.BuergerGemeindeId = nBuergerort;
            }
            else
            {
                ShDossierEx.Antragsteller.BuergerGemeindeId = null;
            }
		}

        /// <summary>
        /// A ticked box stores the marker date. Otherwise a parsable year becomes a date, with day
        /// and month taken from the day/month control when it holds a date and 1 January otherwise.
        /// For example, year 2015 with 15.03 gives 15.03.2015, and year 2015 alone gives
        /// 01.01.2015. Without a parsable year, null is stored even if a day/month is set.
        /// </summary>
        private void UpdateDatInGemeindeSeitJahr()
        {
            if (checkBoxInGemeindeSeitMehrAls2Jahren.Checked)
            {
                ShDossierEx.Antragsteller.DatInGemeindeSeit = m_cDateSeitMehrAlsZweiJahren;
                return;
            }

            int nYear = 0;
            int nMonat = 1;
            int nTag = 1;
            if (int.TryParse(textBoxAntragstellerDatInGemeindeSeitJahr.Text, out nYear))
            {
                //there is an Year maybe there are also a Month and a Day
                DateTime monthDay;
                // The day/month value is read from the bound DbValue, not from the shown text, and
                // must parse as a full date.
                if (dateControlAntragstellerDatInGemeindeSeitTagMonat.DbValue.Value != null
                    && DateTime.TryParse(dateControlAntragstellerDatInGemeindeSeitTagMonat.DbValue.Value.ToString(),
                        out monthDay))
                {
                    nMonat = monthDay.Month;
                    nTag = monthDay.Day;
                }

                ShDossierEx.Antragsteller.DatInGemeindeSeit = new DateTime(nYear, nMonat, nTag);

                return;
            }

            ShDossierEx.Antragsteller.DatInGemeindeSeit = null;
        }

        /// <summary>
        /// Applies the UpdateBuergerGemeindeId rule to the municipality moved from, with Zuzug aus
        /// Ausland giving the 9999 marker.
        /// </summary>
        private void UpdateZuzugGemGemeindeId()
        {
            if (checkBoxZuzugAusAusland.Checked)
            {
                ShDossierEx.Antragsteller.ZuzugGemGemeindeId = m_cnAusland;
                return;
            }

            int nZuzugGemGemeindeId = -1;
            // Nur Wert übernehmen, wenn es sich um eine ganze Zahl handelt
            if (int.TryParse(textBoxAntragstellerZuzugGemGemeindeId.Text, out nZuzugGemGemeindeId))
            {
                ShDossierEx.Antragsteller.ZuzugGemGemeindeId = nZuzugGemGemeindeId;
            }
            else
            {
                ShDossierEx.Antragsteller.ZuzugGemGemeindeId = null;
            }
        }

        /// <summary>
        /// Applies the UpdateDatInGemeindeSeitJahr rule to the canton date and its check box.
        /// </summary>
        private void UpdateDatImKantonSeitJahr()
        {
            if (checkBoxImKantonSeitMehrAls2Jahren.Checked)
            {
                ShDossierEx.Antragsteller.DatImKantonSeit = m_cDateSeitMehrAlsZweiJahren;
                return;
            }

            int nYear = 0;
            int nMonat = 1;
            int nTag = 1;
            if (int.TryParse(textBoxAntragstellerDatImKantonSeitJahr.Text, out nYear))
            {
                //there is an Year maybe there are also a Month and a Day
                DateTime monthDay;
                if (dateControlAntragstellerDatImKantonSeitTagMonat.DbValue.Value != null
                    && DateTime.TryParse(dateControlAntragstellerDatImKantonSeitTagMonat.DbValue.Value.ToString(),
                        out monthDay))
                {
                    nMonat = monthDay.Month;
                    nTag = monthDay.Day;
                }

                ShDossierEx.Antragsteller.DatImKantonSeit = new DateTime(nYear, nMonat, nTag);

                return;
            }

            ShDossierEx.Antragsteller.DatImKantonSeit = null;
        }

        /// <summary>
        /// Looks up only a three-character code or StaticVariables.WeissNichtLandId; any other
        /// length, including empty, clears ZuzugGemLandId. The current ID and the survey year are
        /// passed to the lookup together with the code.
        /// </summary>
        private void UpdateZuzugGemLand()
		{
			string sCode = textBoxAntragstellerZuzugGemLandCode.Text;

            if (sCode.Length == 3 || sCode == StaticVariables.WeissNichtLandId)
            {
                ShDossierEx.Antragsteller.ZuzugGemLandId =
                    LabelQueryHelper.GetIdByCode("v_land", sCode,
                    Program.s_dbObjectFactory,
                    ShDossierEx.Antragsteller?.ZuzugGemLandId, ShDossierEx.Jahr);
            }
            else
            {
                ShDossierEx.Antragsteller.ZuzugGemLandId = null;
            }
        }

        /// <summary>
        /// Looks up two- or three-character codes in v_kanton_land; other lengths clear
        /// ZuzugKantLandId. The current ID is passed, but no survey year.
        /// </summary>
        private void UpdateZuzugKantLand()
        {
            string sCode = textBoxAntragstellerZuzugKantLandCode.Text;

            if (sCode.Length == 2 || sCode.Length == 3)
            {
                ShDossierEx.Antragsteller.ZuzugKantLandId =
                    LabelQueryHelper.GetIdByCode("v_kanton_land", sCode,
                    Program.s_dbObjectFactory,
                    ShDossierEx.Antragsteller?.ZuzugKantLandId);
            }
            else
            {
                ShDossierEx.Antragsteller.ZuzugKantLandId = null;
            }
        }

     

        /// <summary>
        /// Alle Combobox init´s zusammengefasst
        /// </summary>
        private void InitComboboxes()
		{
            // Each query receives the current operation and, where it applies, the stored ID. The
            // municipality/institution list also depends on both stored IDs and the survey year.
            comboBoxLeistungsart.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_sh_leistungsart", m_eDbOperation,
                    DossierDbRow.GetDbValue("sh_leistungsart_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));

			comboBoxSozialarbeiter.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetSozialarbeiterQuery(m_eDbOperation, DossierDbRow.GetDbValue("mut_usr"), Program.s_dbObjectFactory));

            comboBoxGemeindeIdSozialleistungstraegerId.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetZustaendigkeitQuery(this.m_eDbOperation, this.DossierDbRow.GetDbValue("gemeinde_id"), this.DossierDbRow.GetDbValue("sozialleistungstraeger_id"), ShDossierEx.Jahr)); 
		}

		private void SetBezeichnung(Control control, string sBezeichnung)
		{
			control.Text = sBezeichnung;
		}

        #endregion

        #region Nachrichteneigenschaften

        /// <summary>
        /// Sets the Leistungsart from outside this section. The combo box, ShDossierEx and the
        /// modified flag change together, but unlike OnLeistungsartChanged no class check runs and
        /// DossierLeistungsartChanged is not raised.
        /// </summary>
        internal void SetLeistungsart(int? nNewShLeistungsartId)
        {
            this.comboBoxLeistungsart.SelectItem(new CDbValueInt32("sh_leistungsart_id", nNewShLeistungsartId));
            this.ShDossierEx.ShLeistungsartId = nNewShLeistungsartId;
            this.m_bIsModified = true;
        }
        #endregion

        #region Sonstige Funktionen

        /// <summary>
        /// Collects controls of type T from the three table panels, with Union dropping duplicates.
        /// Only direct children of those panels are included.
        /// </summary>
        IEnumerable<T> GetPanelControls<T>() where T : Control
        {
            return tableLayoutPanel1.Controls.OfType<T>()
                .Union(tableLayoutPanel2.Controls.OfType<T>())
                .Union(tableLayoutPanel3.Controls.OfType<T>());
        }

        #endregion

        #region Ereignisbehandlungsroutinen.

        /// <summary>
        /// Entering a search button shows the help text stored in its text box's Tag; each search
        /// button below follows the same pattern.
        /// </summary>
        private void buttonAntragstellerZvrPlz_Enter(object sender, EventArgs e)
		{
			ShowHelp(this.textBoxAntragstellerZvrPlz.Tag as string);
		}

		/// <summary>
		/// Opens the PLZ search with the current text, operation and survey year preset. Nothing
		/// happens if the text box is disabled.
		/// </summary>
		private void buttonAntragstellerZvrPlz_Click(object sender, EventArgs e)
		{
			if(this.textBoxAntragstellerZvrPlz.Enabled)
			{
				SuchenDlg dlg = new SuchenDlg();

				dlg.Text = this.label12.Text;
                dlg.Id = this.textBoxAntragstellerZvrPlz.Text;
				dlg.DbOperation = this.m_eDbOperation;
				dlg.SuchenType = SuchenType.eSuchenPlz;
				dlg.Erhebungsjahr = ShDossierEx.Jahr;

				if(dlg.ShowDialog() == DialogResult.OK)
				{
				    // The PLZ handler is detached while the code is written, so OnPlzTextChanged
				    // does not run a second lookup that could overwrite the ID, year and name
				    // chosen in the dialog.
				    textBoxAntragstellerZvrPlz.TextChanged -= OnPlzTextChanged;
				    textBoxAntragstellerZvrPlz.Text = dlg.Code;
				    plzTextBoxAntragstellerZvrPlzId.PlzId = dlg.Id;
				    plzTextBoxAntragstellerZvrPlzId.Erhebungsjahr = dlg.Erhebungsjahr;
				    plzTextBoxAntragstellerZvrPlzId.Text = dlg.Bezeichnung;
				    textBoxAntragstellerZvrPlz.TextChanged += OnPlzTextChanged;
				}
			}
		}


		private void buttonAntragstellerUstPlz_Enter(object sender, EventArgs e)
		{
			ShowHelp(this.textBoxAntragstellerUstPlz.Tag as string);
		}

		/// <summary>
		/// Runs the same search flow as the Zvr PLZ button, for the Ust PLZ.
		/// </summary>
		private void buttonAntragstellerUstPlz_Click(object sender, EventArgs e)
		{
			if(this.textBoxAntragstellerUstPlz.Enabled)
			{
				SuchenDlg dlg = new SuchenDlg();

				dlg.Text = this.label14.Text;
                dlg.Id = this.textBoxAntragstellerUstPlz.Text;
				dlg.DbOperation = this.m_eDbOperation;
				dlg.SuchenType = SuchenType.eSuchenPlz;
				dlg.Erhebungsjahr = ShDossierEx.Jahr;

				if(dlg.ShowDialog() == DialogResult.OK)
				{
				    textBoxAntragstellerUstPlz.TextChanged -= OnPlzTextChanged;
				    textBoxAntragstellerUstPlz.Text = dlg.Code;
				    plzTextBoxAntragstellerUstPlzId.PlzId = dlg.Id;
				    plzTextBoxAntragstellerUstPlzId.Erhebungsjahr = dlg.Erhebungsjahr;
				    plzTextBoxAntragstellerUstPlzId.Text = dlg.Bezeichnung;
				    textBoxAntragstellerUstPlz.TextChanged += OnPlzTextChanged;
				}
			}
		}



		private void buttonAntragstellerAufPlz_Enter(object sender, EventArgs e)
		{
			ShowHelp(this.textBoxAntragstellerAufPlz.Tag as string);
		}

		/// <summary>
		/// Runs the same search flow, for the Auf PLZ.
		/// </summary>
		private void buttonAntragstellerAufPlz_Click(object sender, EventArgs e)
		{
			if(this.textBoxAntragstellerAufPlz.Enabled)
			{
				SuchenDlg dlg = new SuchenDlg();

				dlg.Text = this.label17.Text;
                dlg.Id = this.textBoxAntragstellerAufPlz.Text;
				dlg.DbOperation = this.m_eDbOperation;
				dlg.SuchenType = SuchenType.eSuchenPlz;
				dlg.Erhebungsjahr = ShDossierEx.Jahr;

				if(dlg.ShowDialog() == DialogResult.OK)
				{
				    textBoxAntragstellerAufPlz.TextChanged -= OnPlzTextChanged;
				    textBoxAntragstellerAufPlz.Text = dlg.Code;
				    plzTextBoxAntragstellerAufPlzId.PlzId = dlg.Id;
				    plzTextBoxAntragstellerAufPlzId.Erhebungsjahr = dlg.Erhebungsjahr;
				    plzTextBoxAntragstellerAufPlzId.Text = dlg.Bezeichnung;
				    textBoxAntragstellerAufPlz.TextChanged += OnPlzTextChanged;
				}
			}
		}


        private void buttonAntragstellerBuergerort_Enter(object sender, EventArgs e)
        {
            ShowHelp(this.textBoxAntragstellerBuergerGemeindeId.Tag as string);
        }

        /// <summary>
        /// PLZ search for the citizenship municipality. OnBuergerOrtTextChanged is detached while
        /// the dialog's code, ID and name are written, for the same reason as with the PLZ boxes.
        /// </summary>
        private void buttonAntragstellerBuergerort_Click(object sender, EventArgs e)
		{
			if(this.textBoxAntragstellerBuergerGemeindeId.Enabled)
			{
				SuchenDlg dlg = new SuchenDlg();


                dlg.Text = this.label19.Text;
                dlg.Id = this.textBoxAntragstellerBuergerGemeindeId.Text;
				dlg.DbOperation = this.m_eDbOperation;
				dlg.SuchenType = SuchenType.eSuchenPlz;
				dlg.Erhebungsjahr = ShDossierEx.Jahr;

				if(dlg.ShowDialog() == DialogResult.OK)
				{
				    textBoxAntragstellerBuergerGemeindeId.TextChanged -= OnBuergerOrtTextChanged;
				    textBoxAntragstellerBuergerGemeindeId.Text = dlg.Code;
				    plzTextBoxAntragstellerBuergerGemeindePlzId.PlzId = dlg.Id;
				    plzTextBoxAntragstellerBuergerGemeindePlzId.Erhebungsjahr = dlg.Erhebungsjahr;
				    plzTextBoxAntragstellerBuergerGemeindePlzId.Text = dlg.Bezeichnung;
				    textBoxAntragstellerBuergerGemeindeId.TextChanged += OnBuergerOrtTextChanged;
				}
			}
        }

        private void buttonAntragstellerZuzugGemeinde_Enter(object sender, EventArgs e)
        {
            ShowHelp(this.textBoxAntragstellerZuzugGemGemeindeId.Tag as string);
        }

        /// <summary>
        /// Search for the municipality moved from, using search type eSuchenPlz2. Only the code,
        /// PLZ ID and year are taken from the dialog, with the text handler detached.
        /// </summary>
        private void buttonAntragstellerZuzugGemeinde_Click(object sender, EventArgs e)
        {
            if (this.textBoxAntragstellerZuzugGemGemeindeId.Enabled)
            {
                SuchenDlg dlg = new SuchenDlg();

                dlg.Text = Resources.IDS_BUERGERORT;
                dlg.Text = this.label16.Text;
                dlg.Id = this.textBoxAntragstellerZuzugGemGemeindeId.Text;
                dlg.DbOperation = this.m_eDbOperation;
                dlg.SuchenType = SuchenType.eSuchenPlz2;
                dlg.Erhebungsjahr = ShDossierEx.Jahr;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textBoxAntragstellerZuzugGemGemeindeId.TextChanged -= OnZuzugGemeindeVonGemeindeTextChanged;
                    textBoxAntragstellerZuzugGemGemeindeId.Text = dlg.Code;
                    plzTextBoxAntragstellerZuzugGemeindePlzId.PlzId = dlg.Id;
                    plzTextBoxAntragstellerZuzugGemeindePlzId.Erhebungsjahr = dlg.Erhebungsjahr;
                    textBoxAntragstellerZuzugGemGemeindeId.TextChanged += OnZuzugGemeindeVonGemeindeTextChanged;
                }
            }
        }

        private void buttonAntragstellerZuzugLand_Enter(object sender, EventArgs e)
        {
            ShowHelp(this.textBoxAntragstellerZuzugGemLandCode.Tag as string);
        }

        /// <summary>
        /// Country search. On OK, the ID is resolved from the dialog's code before the code is put
        /// into the text box, and that text change refreshes the country label through
        /// OnZuzugGemeindeVonLandTextChanged.
        /// </summary>
        private void buttonAntragstellerZuzugLand_Click(object sender, EventArgs e)
        {
            if (this.textBoxAntragstellerZuzugGemLandCode.Enabled)
            {
                SuchenDlg dlg = new SuchenDlg();

                dlg.Text = this.label15.Text;
                dlg.Id = this.textBoxAntragstellerZuzugGemLandCode.Text;
                dlg.DbOperation = this.m_eDbOperation;
                dlg.SuchenType = SuchenType.eSuchenLand;
                dlg.Erhebungsjahr = ShDossierEx.Jahr;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Ordentlich aktualisieren
                    ShDossierEx.Antragsteller.ZuzugGemLandId =
                        LabelQueryHelper.GetIdByCode("v_land", dlg.Code,
                        Program.s_dbObjectFactory,
                        ShDossierEx.Antragsteller?.ZuzugGemLandId, ShDossierEx.Jahr);

                    this.textBoxAntragstellerZuzugGemLandCode.Text = dlg.Code;
                }
            }
		}

		private void buttonAntragstellerZuzugKantLand_Enter(object sender, EventArgs e)
		{
			ShowHelp(this.textBoxAntragstellerZuzugKantLandCode.Tag as string);
		}

		/// <summary>
		/// Canton/country search with the same order: the ID is resolved first, then the code text
		/// is written, and its TextChanged refreshes the label.
		/// </summary>
		private void buttonAntragstellerZuzugKantLand_Click(object sender, EventArgs e)
		{
			if(this.textBoxAntragstellerZuzugKantLandCode.Enabled)
			{
				SuchenDlg dlg = new SuchenDlg();

				dlg.Text = this.label20.Text;
                dlg.Id = this.textBoxAntragstellerZuzugKantLandCode.Text;
				dlg.DbOperation = this.m_eDbOperation;
				dlg.SuchenType = SuchenType.eSuchenKanton;
                dlg.Erhebungsjahr = ShDossierEx.Jahr;

				if(dlg.ShowDialog() == DialogResult.OK)
				{
                    // Ordentlich aktualisieren
                    ShDossierEx.Antragsteller.ZuzugKantLandId =
                    LabelQueryHelper.GetIdByCode("v_kanton_land", dlg.Code,
                    Program.s_dbObjectFactory,
                    ShDossierEx.Antragsteller?.ZuzugKantLandId);

                    this.textBoxAntragstellerZuzugKantLandCode.Text = dlg.Code;
                }
			}
		}
        
        /// <summary>
        /// Runs on SelectionChangeCommitted. A cleared selection is committed, and the section
        /// manager recomputes enabled sections and controls. A different item is accepted only if
        /// BoShLeistungsart reports an equal Leistungsklasse for the old and new IDs; otherwise
        /// AenderungLeistungstypDlg is shown and the old item is reselected. Reselecting the same
        /// item commits it.
        /// </summary>
        private void OnLeistungsartChanged(object sender, EventArgs e)
        {
            bool bUpdateShDossier = false;
            if (this.comboBoxLeistungsart.DbValue.Value == null)
            {
                this.comboBoxLeistungsart.UpdateData();
                this.m_bIsModified = true;

                this.m_ucSectionManager.InitSectionEnabled();
                this.m_ucSectionManager.EnableControls();
                
                bUpdateShDossier = true;
            }
            else
            {
                Concevis.Windows.Controls.Db.CDbComboBox.CDbComboBoxItem selectedItem =
                    (Concevis.Windows.Controls.Db.CDbComboBox.CDbComboBoxItem)this.comboBoxLeistungsart.SelectedItem;
                if (selectedItem != null)
                {
                    // The cast assumes a selected item's value is an int.
                    int nNewShLeistungsartId = (int)selectedItem.DbValue.Value;
                    int? nOldShLeistungsartId = null;
                    // The reference is the last accepted item. On the first change after loading,
                    // it falls back to the dossier's stored Leistungsart.
                    if (this.m_prevSelectedLeistungsart == null)
                    {
                        nOldShLeistungsartId = this.ShDossierEx.ShLeistungsartId;
                    }
                    else
                    {
                        nOldShLeistungsartId = (int)this.m_prevSelectedLeistungsart.DbValue.Value; 
                    }

                    // When neither reference holds a value, the new selection is neither committed
                    // nor announced here.
                    if (nOldShLeistungsartId != null)
                    {
                        if (nNewShLeistungsartId != (int)nOldShLeistungsartId)
                        {
                            if (!BoShLeistungsart.IsLeistungsklasseEqual(nNewShLeistungsartId, (int)nOldShLeistungsartId, Program.s_dbObjectFactory))
                            {
                                AenderungLeistungstypDlg dlg = new AenderungLeistungstypDlg((int)nOldShLeistungsartId);
                                dlg.ShowDialog();

                                // The old item is reselected after the dialog closes, whatever its
                                // result, and bUpdateShDossier stays false.
                                this.comboBoxLeistungsart.SelectItem(new CDbValueInt32("sh_leistungsart_id", nOldShLeistungsartId));
                            }
                            else
                            {
                                // A change within the same class is remembered as the new
                                // reference and committed to the dossier.
                                this.m_prevSelectedLeistungsart = (Concevis.Windows.Controls.Db.CDbComboBox.CDbComboBoxItem)this.comboBoxLeistungsart.SelectedItem;
                                this.comboBoxLeistungsart.UpdateData();
                                this.m_bIsModified = true;

                                bUpdateShDossier = true;
                            }
                        }
                        else
                        {
                            this.comboBoxLeistungsart.UpdateData();
                            this.m_bIsModified = true;

                            bUpdateShDossier = true;
                        }
                    }
                }
            }
            // Only an accepted change reaches ShDossierEx. SetLeistungsartWithNeubezuegerInit
            // receives the selected ID, and then the listeners of DossierLeistungsartChanged are
            // notified.
            if (bUpdateShDossier)
            {
                Concevis.Windows.Controls.Db.CDbComboBox.CDbComboBoxItem selectedItem =
                (Concevis.Windows.Controls.Db.CDbComboBox.CDbComboBoxItem)this.comboBoxLeistungsart.SelectedItem;
                if (selectedItem != null)
                {
                    int nNewShLeistungsartId = (int)selectedItem.DbValue.Value;                   
                    this.ShDossierEx.SetLeistungsartWithNeubezuegerInit(nNewShLeistungsartId);

                    if (this.DossierLeistungsartChanged != null)
                    {
                        this.DossierLeistungsartChanged(this, new System.EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Raised after an accepted Leistungsart change has been written to ShDossierEx.
        /// </summary>
        public event System.EventHandler<System.EventArgs> DossierLeistungsartChanged;

        /// <summary>
        /// Skipped while m_bIsUpdateControls is set, so loading values does not count as an edit.
        /// Otherwise the name is committed at once, and listeners learn which part of the name
        /// changed.
        /// </summary>
        private void textBoxAdresseNachname_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_bIsUpdateControls)
            {
                this.textBoxAdresseNachname.UpdateData();
                this.m_bIsModified = true;
                if (this.AntragstellerChanged != null)
                {
                    this.AntragstellerChanged(this, new AntragstellerChangedEventArgs(this.ShDossierEx.Antragsteller, AntragstellerChangedType.Nachname));
                }
            }
        }

        private void textBoxAdresseVorname_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_bIsUpdateControls)
            {
                this.textBoxAdresseVorname.UpdateData();
                this.m_bIsModified = true;
                if (this.AntragstellerChanged != null)
                {
                    this.AntragstellerChanged(this, new AntragstellerChangedEventArgs(this.ShDossierEx.Antragsteller, AntragstellerChangedType.Vorname));
                }
            }
        }

        /// <summary>
        /// Handles the former name like the other name fields, but raises no AntragstellerChanged
        /// event.
        /// </summary>
        private void textBoxAdresseFruehererName_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_bIsUpdateControls)
            {
                this.textBoxAdresseFruehererName.UpdateData();
                this.m_bIsModified = true;
            }
        }

        /// <summary>
        /// Raised with the applicant and the changed name part after a user edit of Nachname or
        /// Vorname.
        /// </summary>
        public event System.EventHandler<EVSARA.Services.AntragstellerChangedEventArgs> AntragstellerChanged;

		/// <summary>
		/// Shared TextChanged handler of the three PLZ boxes; the sender's Name selects the target.
		/// Without a survey year it only shows a warning. Otherwise the lookup result's PLZ ID goes
		/// to the matching read-only box, and the Zvr box also receives the name.
		/// </summary>
		private void OnPlzTextChanged(object sender, EventArgs e)
		{
			if(!this.m_bIsUpdateControls && sender is TextBox)
			{
                TextBox control = (TextBox)sender;
				// Überprüfen, ob sich die Textbox im Entwurfszustand befindet
				if(!ShDossierEx.Jahr.HasValue)
				{
					MessageBox.Show(Resources.IDS_NO_ERHEBUNGSJAHR, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
				}
				// Ende Entwurfszustand

				string sPlzId;

				// Plz / Ort / Politische Gemeinde
				string sPlzBezeichnung = Lookup.GetPlzOrtBezeichnung(control.Text, out sPlzId, ShDossierEx.Jahr, out string sCode, Program.s_dbObjectFactory);

                // Branches are matched by Name string, so renaming a PLZ box in the designer stops
                // its branch from running.
                if (control.Name.Equals("textBoxAntragstellerZvrPlz"))
				{
                    this.plzTextBoxAntragstellerZvrPlzId.PlzId = sPlzId;
                    this.plzTextBoxAntragstellerZvrPlzId.Erhebungsjahr = this.ShDossierEx.Jahr;
                    this.plzTextBoxAntragstellerZvrPlzId.Text = sPlzBezeichnung;

                    // A non-empty code from the lookup replaces the typed text. The handler is
                    // detached during the rewrite, so the rewrite does not start another lookup.
                    if (!sCode.Equals(string.Empty))
                    {
                        this.textBoxAntragstellerZvrPlz.TextChanged -= this.OnPlzTextChanged;
                        this.textBoxAntragstellerZvrPlz.Text = sCode;
                        this.textBoxAntragstellerZvrPlz.TextChanged += this.OnPlzTextChanged;
					}
				}
				else if(control.Name.Equals("textBoxAntragstellerUstPlz"))
				{
                    this.plzTextBoxAntragstellerUstPlzId.PlzId = sPlzId;
					this.plzTextBoxAntragstellerZvrPlzId.Erhebungsjahr = this.ShDossierEx.Jahr;

                    if (!sCode.Equals(string.Empty))
                    {
                        this.textBoxAntragstellerUstPlz.TextChanged -= this.OnPlzTextChanged;
                        this.textBoxAntragstellerUstPlz.Text = sCode;
                        this.textBoxAntragstellerUstPlz.TextChanged += this.OnPlzTextChanged;
                   }
				}
                else if (control.Name.Equals("textBoxAntragstellerAufPlz"))
                {
                    this.plzTextBoxAntragstellerAufPlzId.PlzId = sPlzId;
                    this.plzTextBoxAntragstellerZvrPlzId.Erhebungsjahr = this.ShDossierEx.Jahr;

                    if (!sCode.Equals(string.Empty))
                    {
                        this.textBoxAntragstellerAufPlz.TextChanged -= this.OnPlzTextChanged;
                        this.textBoxAntragstellerAufPlz.Text = sCode;
                        this.textBoxAntragstellerAufPlz.TextChanged += this.OnPlzTextChanged;
                    }
                }
            }
		}

        #region Sonstige plzTextBox... Ereignisbehandlungsroutinen 

        /// <summary>
        /// Wird bei Änderung der Gemeinde von (Text) gesetzt
        /// </summary>
        private void OnZuzugGemeindeVonGemeindeTextChanged(object sender, EventArgs e)
        {
            // The lookup runs only on user edits; a missing survey year shows a warning and leaves
            // the PLZ box unchanged. The found PLZ ID and the place name returned by the lookup
            // are shown next to the field.
            if (!this.m_bIsUpdateControls)
            {
                // Überprüfen, ob sich die Textbox im Entwurfszustand befindet
                if (!ShDossierEx.Jahr.HasValue)
                {
                    MessageBox.Show(Resources.IDS_NO_ERHEBUNGSJAHR, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Ende Entwurfszustand

                string sGemeindeId = string.Empty;
                string sPolitGemeindeBezeichnung = string.Empty;

                // Politischeren Gemeindenamen auslesen
                string sPlzBezeichnung = Lookup.GetPlzOrtBezeichnung(this.textBoxAntragstellerZuzugGemGemeindeId.Text, out sGemeindeId, ShDossierEx.Jahr, out sPolitGemeindeBezeichnung, Program.s_dbObjectFactory, true);

                this.plzTextBoxAntragstellerZuzugGemeindePlzId.PlzId = sGemeindeId;
                this.plzTextBoxAntragstellerZuzugGemeindePlzId.Erhebungsjahr = this.ShDossierEx.Jahr;

                this.SetBezeichnung(this.plzTextBoxAntragstellerZuzugGemeindePlzId, sPlzBezeichnung);
            }
        }

        /// <summary>
        /// Wird bei der Änderung des Landes bei Zuzug v Km gesetzt
        /// </summary>
        private void OnZuzugGemeindeVonLandTextChanged(object sender, EventArgs e)
        {
            // Refreshes the country name label from the typed code on each user edit.
            // ShDossierEx_ErhebungsjahrChanged also calls it directly, with null arguments.
            if (!this.m_bIsUpdateControls)
            {
                string sPolitGemeindeBezeichnung = BoStammdaten.GetLandBezeichnung(this.textBoxAntragstellerZuzugGemLandCode.Text, (int)Program.s_SpracheId.Value, this.ShDossierEx.Jahr, Program.s_dbObjectFactory);

                this.SetBezeichnung(this.labelAntragstellerZuzugLand, sPolitGemeindeBezeichnung);
            }
        }
        
        /// <summary>
        /// Refreshes the canton/country label in the same way as the country handler.
        /// </summary>
        private void OnZuzugKantonTextChanged(object sender, EventArgs e)
        {
            if (!this.m_bIsUpdateControls)
            {
                string sPolitGemeindeBezeichnung = BoStammdaten.GetKantonLandBezeichnung(this.textBoxAntragstellerZuzugKantLandCode.Text,(int)Program.s_SpracheId.Value, this.ShDossierEx.Jahr, Program.s_dbObjectFactory);

                this.SetBezeichnung(this.labelAntragstellerZuzugKantLand, sPolitGemeindeBezeichnung);
            }
        }

        /// <summary>
        /// Looks up the citizenship municipality following the same pattern as the Zuzug
        /// municipality handler, and shows the resulting PLZ ID and place name.
        /// </summary>
        private void OnBuergerOrtTextChanged(object sender, EventArgs e)
        {
            if (!this.m_bIsUpdateControls)
            {
                // Überprüfen, ob sich die Textbox im Entwurfszustand befindet
                if (!ShDossierEx.Jahr.HasValue)
                {
                    MessageBox.Show(Resources.IDS_NO_ERHEBUNGSJAHR, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Ende Entwurfszustand

                string sBuergerGemeindeId = string.Empty;
                string sPolitBuergerGemeindeBezeichnung = string.Empty;

                // Politischeren Gemeindenamen auslesen
                string sPlzBezeichnung = Lookup.GetPlzOrtBezeichnung(this.textBoxAntragstellerBuergerGemeindeId.Text, out sBuergerGemeindeId, ShDossierEx.Jahr, out sPolitBuergerGemeindeBezeichnung, Program.s_dbObjectFactory);

                this.plzTextBoxAntragstellerBuergerGemeindePlzId.PlzId = sBuergerGemeindeId;
                this.plzTextBoxAntragstellerBuergerGemeindePlzId.Erhebungsjahr = this.ShDossierEx.Jahr;

                this.SetBezeichnung(this.plzTextBoxAntragstellerBuergerGemeindePlzId, sPlzBezeichnung);
            }
        }

        // Unterscheidung zwischen verschiedenen DateTimePickern und TextBoxen. Übernehmen des Jahres ins Datum und umgekehrt
        private void textBoxAntragstellerDatInGemeindeSeitJahr_Leave(object sender, EventArgs e)
        {
            // On leaving the year box, the year is moved into the day/month control, and an
            // unparsable year falls back to the current year. Without a valid day/month, the
            // control is cleared and only its Year is set.
            int iYear;
            if (!int.TryParse(this.textBoxAntragstellerDatInGemeindeSeitJahr.Text, out iYear))
            {
                iYear = DateTime.Now.Year;
            }            
            DateTime dat;
            if (DateTime.TryParse(dateControlAntragstellerDatInGemeindeSeitTagMonat.CurrentValueAsString, out dat))
            {
                // Moves the day and month into the entered year, for example 15.03 with year 2010
                // gives 15.03.2010. A 29.02 combined with a non-leap year becomes 28.02.
                DateTime datum = new DateTime(iYear, dat.Month, Math.Min(dat.Day, DateTime.DaysInMonth(iYear, dat.Month)));

                this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Text = datum.ToShortDateString();
                this.dateControlAntragstellerDatInGemeindeSeitTagMonat.ShowFormattedDate();
            }
            else
            {
                this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Text = string.Empty;
                this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Year = iYear;
            }
        }

        /// <summary>
        /// After a day/month edit, the control's Year is copied back into the year box, so both
        /// fields stay on the same year.
        /// </summary>
        private void dateControlAntragstellerDatInGemeindeSeitTagMonat_DateEdited(object sender, EventArgs e)
        {
            DateTime dat;
            if (DateTime.TryParse(this.dateControlAntragstellerDatInGemeindeSeitTagMonat.CurrentValueAsString, out dat))
            {
                this.textBoxAntragstellerDatInGemeindeSeitJahr.Text = this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Year.ToString();
            }
        }

        private void textBoxAntragstellerDatImKantonSeitJahr_Leave(object sender, EventArgs e)
        {

            // Synchronises the canton year box with its day/month control in the same way.
            int iYear;
            if (!int.TryParse(this.textBoxAntragstellerDatImKantonSeitJahr.Text, out iYear))
            {
                iYear = DateTime.Now.Year;
            }
            DateTime dat;
            if (DateTime.TryParse(dateControlAntragstellerDatImKantonSeitTagMonat.CurrentValueAsString, out dat))
            {
                // A 29.02 taken into a non-leap year becomes 28.02 here too.
                DateTime datum = new DateTime(iYear, dat.Month, Math.Min(dat.Day, DateTime.DaysInMonth(iYear, dat.Month)));

                this.dateControlAntragstellerDatImKantonSeitTagMonat.Text = datum.ToShortDateString();
                this.dateControlAntragstellerDatImKantonSeitTagMonat.ShowFormattedDate();
            }
            else
            {
                this.dateControlAntragstellerDatImKantonSeitTagMonat.Text = string.Empty;
                this.dateControlAntragstellerDatImKantonSeitTagMonat.Year = iYear;
            }
        }

        /// <summary>
        /// Copies the year back from the canton day/month control, as the Gemeinde counterpart
        /// does.
        /// </summary>
        private void dateControlAntragstellerDatImKantonSeitTagMonat_DateEdited(object sender, EventArgs e)
        {
            DateTime dat;
            if (DateTime.TryParse(this.dateControlAntragstellerDatImKantonSeitTagMonat.CurrentValueAsString, out dat))
            {
                this.textBoxAntragstellerDatImKantonSeitJahr.Text = this.dateControlAntragstellerDatImKantonSeitTagMonat.Year.ToString();
            }
        }

        #endregion

        /// <summary>
        /// User edits to the insurance number are committed at once and mark the section as
        /// modified.
        /// </summary>
        private void textBoxVersichertennummer_TextChanged(object sender, EventArgs e)
        {
            if (!m_bIsUpdateControls)
            {
                textBoxVersichertennummer.UpdateData();
                m_bIsModified = true;
            }
        }

        /// <summary>
        /// Mirrors name changes made elsewhere on the address object into the text boxes. Writing
        /// Text also fires the TextChanged handlers above, which commit the value and may raise
        /// AntragstellerChanged unless m_bIsUpdateControls is set.
        /// </summary>
        private void adresse_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Nachname")
            {
                textBoxAdresseNachname.Text = ShDossierEx.Adresse.Nachname;
                this.m_bIsModified = true;
            }
            if (e.PropertyName == "Vorname")
            {
                textBoxAdresseVorname.Text = ShDossierEx.Adresse.Vorname;
                this.m_bIsModified = true;
            }
            if (e.PropertyName == "FruehererName")
            {
                textBoxAdresseFruehererName.Text = ShDossierEx.Adresse.FruehererName;
                this.m_bIsModified = true;
            }
        }
        
        /// <summary>
        /// Mirrors a changed insurance number into its text box. The box's TextChanged handler then
        /// sets the modified flag unless controls are being updated.
        /// </summary>
        private void antragsteller_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Versichertennummer")
            {
                textBoxVersichertennummer.Text = ShDossierEx.Antragsteller.Versichertennummer;
            }
        }

        /// <summary>
        /// Without an insurance number, the UPI service searches by the dossier's person data. One
        /// hit opens the comparison dialog, several hits first let the user pick one, and
        /// no-search-data, abusive-search and not-found results are reported. With a number, the
        /// person info is fetched and compared if accepted. Values reach ShDossierEx only when a
        /// comparison dialog closes with OK.
        /// </summary>
        private async void buttonUPI_Click(object sender, EventArgs e)
        {
            if (ShDossierEx.Antragsteller.Versichertennummer == null)
            {
                //UPI search
                try
                {
                    ISearchPersonResult res = await m_upiService.SearchPersons(ShDossierEx, Program.s_SpracheId,
                        ShDossierEx.Jahr, Program.s_dbObjectFactory);

                    if (res.SearchResult == UPISearchPersonResponseType.NO_SEARCH_DATA_FOUND)
                    {
                        MessageBox.Show(Properties.Resources.IDS_KEINE_UPI_SUCHKRITERIEN_VORHANDEN, Properties.Resources.IDS_APP_NAME);
                    }
                    else if (res.SearchResult == UPISearchPersonResponseType.RESULTS_FOUND)
                    {
                        // For a single hit, the first entry of PersonList is compared with the
                        // dossier.
                        UPIVergleichDlg dlg = new UPIVergleichDlg(ShDossierEx, res.PersonList[0]);

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            dlg.ValueComparer.ApplyValues();
                        }
                    }
                    else if (res.SearchResult == UPISearchPersonResponseType.MULTIPLE_RESULTS_FOUND)
                    {
                        UPIPersonFoundListDlg foundListDlg = new UPIPersonFoundListDlg(res.PersonList, ShDossierEx);
                        if (foundListDlg.ShowDialog() == DialogResult.OK)
                        {
                            UPIVergleichDlg dlg = new UPIVergleichDlg(ShDossierEx, foundListDlg.SelectedUpiPerson);
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                dlg.ValueComparer.ApplyValues();
                            }
                        }
                    }
                    else if (res.SearchResult == UPISearchPersonResponseType.ABUSIVE_SEARCH)
                    {
                        MessageBox.Show(res.RefusedReason, Resources.IDS_APP_NAME);
                    }
                    else if (res.SearchResult == UPISearchPersonResponseType.NO_RESULTS_FOUND)
                    {
                        MessageBox.Show(Properties.Resources.IDS_UPI_PERSON_NOT_FOUND,
                            Properties.Resources.IDS_APP_NAME);
                    }

                }
                catch (Exception exception)
                {
                    // An async void handler has no caller that could observe errors, so each
                    // failure is shown in a message box instead.
                    MessageBox.Show(exception.Message, Resources.IDS_APP_NAME);
                }
            }
            else
            {
                // UPI info
                try
                {
                    UPIInfoPerson infoPerson = await m_upiService.GetInfoPerson(ShDossierEx.Antragsteller.Versichertennummer,
                        Program.s_SpracheId, Program.s_dbObjectFactory);
                    // A refused lookup shows its reason only when one is given; otherwise nothing
                    // is shown.
                    if (infoPerson.Accepted)
					{
                        UPIVergleichDlg dlg = new UPIVergleichDlg(ShDossierEx, infoPerson);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            dlg.ValueComparer.ApplyValues();
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(infoPerson.RefusedReason))
                    {
                        MessageBox.Show(infoPerson.RefusedReason, Resources.IDS_APP_NAME);
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, Resources.IDS_APP_NAME);
                }
            }

        }

        /// <summary>
        /// Keeps the search button in step with its text box. Unlike EnableControls, this and the
        /// handlers below ignore IsActive.
        /// </summary>
        private void textBoxAntragstellerZvrPlz_EnabledChanged(object sender, EventArgs e)
        {
            this.buttonAntragstellerZvrPlz.Enabled = this.textBoxAntragstellerZvrPlz.Enabled;
        }

        private void textBoxAntragstellerUstPlz_EnabledChanged(object sender, EventArgs e)
        {
            this.buttonAntragstellerUstPlz.Enabled = this.textBoxAntragstellerUstPlz.Enabled;
        }

        private void textBoxAntragstellerAufPlz_EnabledChanged(object sender, EventArgs e)
        {
            this.buttonAntragstellerAufPlz.Enabled = this.textBoxAntragstellerAufPlz.Enabled;
        }

        private void textBoxAntragstellerBuergerGemeindeId_EnabledChanged(object sender, EventArgs e)
        {
            this.buttonAntragstellerBuergerort.Enabled = this.textBoxAntragstellerBuergerGemeindeId.Enabled;
        }

        private void textBoxAntragstellerZuzugGemGemeindeId_EnabledChanged(object sender, EventArgs e)
        {
            this.buttonAntragstellerZuzugGemeinde.Enabled = this.textBoxAntragstellerZuzugGemGemeindeId.Enabled;
        }

        private void textBoxAntragstellerZuzugGemLandCode_EnabledChanged(object sender, EventArgs e)
        {
            this.buttonAntragstellerZuzugLand.Enabled = this.textBoxAntragstellerZuzugGemLandCode.Enabled;
        }

        private void textBoxAntragstellerZuzugKantLandCode_EnabledChanged(object sender, EventArgs e)
        {
            this.buttonAntragstellerZuzugKantLand.Enabled = this.textBoxAntragstellerZuzugKantLandCode.Enabled;
        }

        /// <summary>
        /// With a survey year, the place, country and canton names of enabled fields are resolved
        /// again for that year from the stored IDs. Without one, the missing-year warning appears
        /// only while the focus is on one of the detail dialog's save, OK or cancel buttons.
        /// </summary>
        private void ShDossierEx_ErhebungsjahrChanged(object sender, EventArgs e)
        {
            if (ShDossierEx.Jahr.HasValue)
            {
                if (this.textBoxAntragstellerZvrPlz.Enabled)
                {
                    // ToString of a null ID gives an empty string, which is passed to the lookup
                    // as is.
                    this.plzTextBoxAntragstellerZvrPlzId.Text =
                        BoStammdaten.GetGemeindeBezeichnung(
                            ShDossierEx.Antragsteller.ZvrGemeindeId.ToString(),
                            ShDossierEx.Jahr, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
                
                if (this.textBoxAntragstellerUstPlz.Enabled)
                {
                    this.plzTextBoxAntragstellerUstPlzId.Text =
                        BoStammdaten.GetGemeindeBezeichnung(
                            ShDossierEx.Antragsteller.UstGemeindeId.ToString(),
                            ShDossierEx.Jahr, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
                
                if (this.textBoxAntragstellerAufPlz.Enabled)
                {
                    this.plzTextBoxAntragstellerAufPlzId.Text =
                        BoStammdaten.GetGemeindeBezeichnung(
                            ShDossierEx.Antragsteller.AufGemeindeId.ToString(),
                            ShDossierEx.Jahr, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
                
                if (this.textBoxAntragstellerBuergerGemeindeId.Enabled)
                {
                    this.plzTextBoxAntragstellerBuergerGemeindePlzId.Text =
                        BoStammdaten.GetGemeindeBezeichnung(
                            ShDossierEx.Antragsteller.BuergerGemeindePlzId.ToString(),
                            ShDossierEx.Jahr, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
                
                if (this.textBoxAntragstellerZuzugGemGemeindeId.Enabled)
                {
                    this.plzTextBoxAntragstellerZuzugGemeindePlzId.Text =
                        BoStammdaten.GetGemeindeBezeichnung(
                            ShDossierEx.Antragsteller.ZuzugGemGemeindePlzId.ToString(),
                            ShDossierEx.Jahr, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
                
                if (this.textBoxAntragstellerZuzugGemLandCode.Enabled)
                {
                    // The country and canton labels are refreshed by calling their TextChanged
                    // handlers directly, which reuse the typed codes.
                    this.OnZuzugGemeindeVonLandTextChanged(null, null);
                }
                
                if (this.textBoxAntragstellerZuzugKantLandCode.Enabled)
                {
                    this.OnZuzugKantonTextChanged(null, null);
                }
            }
            else
            {
                // If the manager or its dialog is absent, no warning is shown.
                if (m_ucSectionManager != null && m_ucSectionManager.DossierDetailDlg != null)
                {
                    var panels = m_ucSectionManager.DossierDetailDlg.Controls.OfType<Panel>().ToList();

                    // The panel and buttons are found by their Name strings, so renaming them in
                    // the dialog would stop the warning.
                    var panelOkCancel = panels.Where(x => x.Name == "panelOkCancel").FirstOrDefault();
                    if (panelOkCancel != null)
                    {
                        var hasFocus = panelOkCancel.Controls.OfType<Button>().Where(x =>
                               x.Name == "buttonSaveAndNew"
                               || x.Name == "buttonSaveAndEdit"
                               || x.Name == "buttonOk"
                               || x.Name == "buttonCancel"
                               ).Any(x => x.ContainsFocus);

                        if (hasFocus)
                        {
                            MessageBox.Show(Resources.IDS_NO_ERHEBUNGSJAHR, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Designer container that Dispose releases together with the section.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Components are disposed only on explicit disposal (disposing true), and then the base
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxAhvNr = new EVSARA.DbControls.CDbAhvNrTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxAdresseFruehererName = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.textBoxVersichertennummer = new EVSARA.DbControls.CDbSozialVersNrTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxAdresseVorname = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.textBoxAdresseNachname = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonUPI = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.plzTextBoxAntragstellerAufPlzId = new EVSARA.DbControls.CDbPlzTextBox();
            this.plzTextBoxAntragstellerUstPlzId = new EVSARA.DbControls.CDbPlzTextBox();
            this.plzTextBoxAntragstellerZvrPlzId = new EVSARA.DbControls.CDbPlzTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.buttonAntragstellerZvrPlz = new System.Windows.Forms.Button();
            this.buttonAntragstellerUstPlz = new System.Windows.Forms.Button();
            this.textBoxAntragstellerZvrHausNr = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.buttonAntragstellerAufPlz = new System.Windows.Forms.Button();
            this.textBoxAntragstellerZvrPlz = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxAntragstellerUstPlz = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxAntragstellerZvrStrasse = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxAntragstellerAufPlz = new EVSARA.DbControls.CDbNumericTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.dateControlAntragstellerDatImKantonSeitTagMonat = new EVSARA.DbControls.CDbFormattedDateControl();
            this.label23 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat = new EVSARA.DbControls.CDbFormattedDateControl();
            this.checkBoxInGemeindeSeitMehrAls2Jahren = new Concevis.Windows.Controls.Db.CDbCheckBox();
            this.textBoxAntragstellerDatInGemeindeSeitJahr = new EVSARA.DbControls.CDbNumericTextBox();
            this.labelAntragstellerZuzugKantLand = new System.Windows.Forms.Label();
            this.labelAntragstellerZuzugLand = new System.Windows.Forms.Label();
            this.plzTextBoxAntragstellerZuzugGemeindePlzId = new EVSARA.DbControls.CDbPlzTextBox();
            this.plzTextBoxAntragstellerBuergerGemeindePlzId = new EVSARA.DbControls.CDbPlzTextBox();
            this.buttonAntragstellerZuzugKantLand = new System.Windows.Forms.Button();
            this.buttonAntragstellerZuzugLand = new System.Windows.Forms.Button();
            this.buttonAntragstellerZuzugGemeinde = new System.Windows.Forms.Button();
            this.buttonAntragstellerBuergerort = new System.Windows.Forms.Button();
            this.checkBoxImKantonSeitMehrAls2Jahren = new Concevis.Windows.Controls.Db.CDbCheckBox();
            this.checkBoxZuzugAusAusland = new Concevis.Windows.Controls.Db.CDbCheckBox();
            this.checkBoxAusland = new Concevis.Windows.Controls.Db.CDbCheckBox();
            this.textBoxAntragstellerZuzugKantLandCode = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxAntragstellerDatImKantonSeitJahr = new EVSARA.DbControls.CDbNumericTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxAntragstellerZuzugGemLandCode = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxAntragstellerZuzugGemGemeindeId = new EVSARA.DbControls.CDbNumericTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxAntragstellerBuergerGemeindeId = new EVSARA.DbControls.CDbNumericTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dateControlBeginnAnspruch = new Concevis.Windows.Controls.Db.CDbDateControl();
            this.label6 = new System.Windows.Forms.Label();
            this.dateControlAufnahme = new Concevis.Windows.Controls.Db.CDbDateControl();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxGemeindeIdSozialleistungstraegerId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSozialarbeiter = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSection = new System.Windows.Forms.Label();
            this.comboBoxLeistungsart = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(6, 164);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(636, 320);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.buttonUPI);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(628, 294);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "TAB_ANTRAGSTELLENDE_PERSON";
            this.tabPage1.Text = "1. Antragstellende Person";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label22, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAhvNr, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAdresseFruehererName, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVersichertennummer, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAdresseVorname, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAdresseNachname, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(628, 140);
            this.tableLayoutPanel1.TabIndex = 230;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Margin = new System.Windows.Forms.Padding(0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(294, 28);
            this.label22.TabIndex = 173;
            this.label22.Tag = "V01.03";
            this.label22.Text = "Kennnummer der antragstellenden Person (AHV-Nummer):";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAhvNr
            // 
            this.textBoxAhvNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAhvNr.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAhvNr.Culture = new System.Globalization.CultureInfo("");
            this.textBoxAhvNr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAhvNr.Location = new System.Drawing.Point(294, 4);
            this.textBoxAhvNr.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxAhvNr.Mask = "000.00.000.000";
            this.textBoxAhvNr.Name = "textBoxAhvNr";
            this.textBoxAhvNr.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAhvNr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAhvNr.Size = new System.Drawing.Size(334, 20);
            this.textBoxAhvNr.TabIndex = 0;
            this.textBoxAhvNr.Tag = "V01.03";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(0, 28);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(294, 28);
            this.label7.TabIndex = 175;
            this.label7.Tag = "V01.05";
            this.label7.Text = "Sozialversicherungsnummer der antragstellenden Person (neue AHV-Nummer):";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAdresseFruehererName
            // 
            this.textBoxAdresseFruehererName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAdresseFruehererName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAdresseFruehererName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAdresseFruehererName.Location = new System.Drawing.Point(294, 116);
            this.textBoxAdresseFruehererName.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxAdresseFruehererName.Name = "textBoxAdresseFruehererName";
            this.textBoxAdresseFruehererName.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAdresseFruehererName.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAdresseFruehererName.Size = new System.Drawing.Size(334, 20);
            this.textBoxAdresseFruehererName.TabIndex = 4;
            this.textBoxAdresseFruehererName.Tag = "V02.03";
            this.textBoxAdresseFruehererName.TextChanged += new System.EventHandler(this.textBoxAdresseFruehererName_TextChanged);
            // 
            // textBoxVersichertennummer
            // 
            this.textBoxVersichertennummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVersichertennummer.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVersichertennummer.Culture = new System.Globalization.CultureInfo("");
            this.textBoxVersichertennummer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxVersichertennummer.Location = new System.Drawing.Point(294, 32);
            this.textBoxVersichertennummer.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxVersichertennummer.Mask = "000.0000.0000.00";
            this.textBoxVersichertennummer.Name = "textBoxVersichertennummer";
            this.textBoxVersichertennummer.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxVersichertennummer.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxVersichertennummer.Size = new System.Drawing.Size(334, 20);
            this.textBoxVersichertennummer.TabIndex = 1;
            this.textBoxVersichertennummer.Tag = "V01.05";
            this.textBoxVersichertennummer.TextChanged += new System.EventHandler(this.textBoxVersichertennummer_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(0, 112);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(294, 28);
            this.label10.TabIndex = 181;
            this.label10.Tag = "V02.03";
            this.label10.Text = "Früherer Name:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(0, 56);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(294, 28);
            this.label8.TabIndex = 177;
            this.label8.Tag = "V02.01";
            this.label8.Text = "Name:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAdresseVorname
            // 
            this.textBoxAdresseVorname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAdresseVorname.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAdresseVorname.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAdresseVorname.Location = new System.Drawing.Point(294, 88);
            this.textBoxAdresseVorname.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxAdresseVorname.Name = "textBoxAdresseVorname";
            this.textBoxAdresseVorname.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAdresseVorname.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAdresseVorname.Size = new System.Drawing.Size(334, 20);
            this.textBoxAdresseVorname.TabIndex = 3;
            this.textBoxAdresseVorname.Tag = "V02.02";
            this.textBoxAdresseVorname.TextChanged += new System.EventHandler(this.textBoxAdresseVorname_TextChanged);
            // 
            // textBoxAdresseNachname
            // 
            this.textBoxAdresseNachname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAdresseNachname.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAdresseNachname.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAdresseNachname.Location = new System.Drawing.Point(294, 60);
            this.textBoxAdresseNachname.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxAdresseNachname.Name = "textBoxAdresseNachname";
            this.textBoxAdresseNachname.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAdresseNachname.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAdresseNachname.Size = new System.Drawing.Size(334, 20);
            this.textBoxAdresseNachname.TabIndex = 2;
            this.textBoxAdresseNachname.Tag = "V02.01";
            this.textBoxAdresseNachname.TextChanged += new System.EventHandler(this.textBoxAdresseNachname_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(0, 84);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(294, 28);
            this.label9.TabIndex = 179;
            this.label9.Tag = "V02.02";
            this.label9.Text = "Vorname";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(90, 151);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(513, 36);
            this.label1.TabIndex = 229;
            this.label1.Tag = "LABEL_UPI_ERLAEUTERUNG";
            this.label1.Text = "Ist die Sozialversicherungsnummer nicht angegeben, müssen folgende Felder für die Suche ausgefüllt sein: Name, Vorname, Geburtsdatum, Nationalität, Geburtsort und Geburtsland. ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonUPI
            // 
            this.buttonUPI.Location = new System.Drawing.Point(9, 156);
            this.buttonUPI.Name = "buttonUPI";
            this.buttonUPI.Size = new System.Drawing.Size(75, 23);
            this.buttonUPI.TabIndex = 228;
            this.buttonUPI.Tag = "BUTTON_UPI";
            this.buttonUPI.Text = "UPI";
            this.buttonUPI.UseVisualStyleBackColor = true;
            this.buttonUPI.Click += new System.EventHandler(this.buttonUPI_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.plzTextBoxAntragstellerAufPlzId);
            this.tabPage2.Controls.Add(this.plzTextBoxAntragstellerUstPlzId);
            this.tabPage2.Controls.Add(this.plzTextBoxAntragstellerZvrPlzId);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.buttonAntragstellerZvrPlz);
            this.tabPage2.Controls.Add(this.buttonAntragstellerUstPlz);
            this.tabPage2.Controls.Add(this.textBoxAntragstellerZvrHausNr);
            this.tabPage2.Controls.Add(this.buttonAntragstellerAufPlz);
            this.tabPage2.Controls.Add(this.textBoxAntragstellerZvrPlz);
            this.tabPage2.Controls.Add(this.textBoxAntragstellerUstPlz);
            this.tabPage2.Controls.Add(this.textBoxAntragstellerZvrStrasse);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.textBoxAntragstellerAufPlz);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(628, 294);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "TAB_WOHNSITZ";
            this.tabPage2.Text = "2. Wohnsitz";
            // 
            // plzTextBoxAntragstellerAufPlzId
            // 
            this.plzTextBoxAntragstellerAufPlzId.BackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerAufPlzId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.plzTextBoxAntragstellerAufPlzId.Erhebungsjahr = null;
            this.plzTextBoxAntragstellerAufPlzId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.plzTextBoxAntragstellerAufPlzId.Location = new System.Drawing.Point(400, 169);
            this.plzTextBoxAntragstellerAufPlzId.Name = "plzTextBoxAntragstellerAufPlzId";
            this.plzTextBoxAntragstellerAufPlzId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.plzTextBoxAntragstellerAufPlzId.PlzId = null;
            this.plzTextBoxAntragstellerAufPlzId.ReadOnly = true;
            this.plzTextBoxAntragstellerAufPlzId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerAufPlzId.Size = new System.Drawing.Size(222, 13);
            this.plzTextBoxAntragstellerAufPlzId.TabIndex = 210;
            this.plzTextBoxAntragstellerAufPlzId.TabStop = false;
            this.plzTextBoxAntragstellerAufPlzId.Tag = "V03.04;ort";
            this.plzTextBoxAntragstellerAufPlzId.Text = "Name / Politischer Name / Kanton";
            // 
            // plzTextBoxAntragstellerUstPlzId
            // 
            this.plzTextBoxAntragstellerUstPlzId.BackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerUstPlzId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.plzTextBoxAntragstellerUstPlzId.Erhebungsjahr = null;
            this.plzTextBoxAntragstellerUstPlzId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.plzTextBoxAntragstellerUstPlzId.Location = new System.Drawing.Point(400, 118);
            this.plzTextBoxAntragstellerUstPlzId.Name = "plzTextBoxAntragstellerUstPlzId";
            this.plzTextBoxAntragstellerUstPlzId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.plzTextBoxAntragstellerUstPlzId.PlzId = null;
            this.plzTextBoxAntragstellerUstPlzId.ReadOnly = true;
            this.plzTextBoxAntragstellerUstPlzId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerUstPlzId.Size = new System.Drawing.Size(222, 13);
            this.plzTextBoxAntragstellerUstPlzId.TabIndex = 209;
            this.plzTextBoxAntragstellerUstPlzId.TabStop = false;
            this.plzTextBoxAntragstellerUstPlzId.Tag = "V03.02;ort";
            this.plzTextBoxAntragstellerUstPlzId.Text = "Name / Politischer Name / Kanton";
            // 
            // plzTextBoxAntragstellerZvrPlzId
            // 
            this.plzTextBoxAntragstellerZvrPlzId.BackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerZvrPlzId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.plzTextBoxAntragstellerZvrPlzId.Erhebungsjahr = null;
            this.plzTextBoxAntragstellerZvrPlzId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.plzTextBoxAntragstellerZvrPlzId.Location = new System.Drawing.Point(400, 65);
            this.plzTextBoxAntragstellerZvrPlzId.Name = "plzTextBoxAntragstellerZvrPlzId";
            this.plzTextBoxAntragstellerZvrPlzId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.plzTextBoxAntragstellerZvrPlzId.PlzId = null;
            this.plzTextBoxAntragstellerZvrPlzId.ReadOnly = true;
            this.plzTextBoxAntragstellerZvrPlzId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerZvrPlzId.Size = new System.Drawing.Size(222, 13);
            this.plzTextBoxAntragstellerZvrPlzId.TabIndex = 208;
            this.plzTextBoxAntragstellerZvrPlzId.TabStop = false;
            this.plzTextBoxAntragstellerZvrPlzId.Tag = "V02.07;ort";
            this.plzTextBoxAntragstellerZvrPlzId.Text = "Name / Politischer Name / Kanton";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label26.Location = new System.Drawing.Point(6, 140);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(616, 18);
            this.label26.TabIndex = 207;
            this.label26.Tag = "LABEL_AUFENTHALTSORT";
            this.label26.Text = "Aufenthaltsort, wenn anders als Wohnsitz";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label25.Location = new System.Drawing.Point(6, 88);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(616, 18);
            this.label25.TabIndex = 206;
            this.label25.Tag = "LABEL_UNTERSTUETZUNGSWOHNSITZ";
            this.label25.Text = "Unterstützungswohnsitz, wenn anders als Wohnsitz";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.Location = new System.Drawing.Point(6, 10);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(616, 18);
            this.label24.TabIndex = 205;
            this.label24.Tag = "LABEL_ZIVILRECHTLICHER_WOHNSITZ";
            this.label24.Text = "Zivilrechtlicher Wohnsitz";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonAntragstellerZvrPlz
            // 
            this.buttonAntragstellerZvrPlz.Image = EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonAntragstellerZvrPlz.Location = new System.Drawing.Point(278, 60);
            this.buttonAntragstellerZvrPlz.Name = "buttonAntragstellerZvrPlz";
            this.buttonAntragstellerZvrPlz.Size = new System.Drawing.Size(22, 23);
            this.buttonAntragstellerZvrPlz.TabIndex = 2;
            this.buttonAntragstellerZvrPlz.UseVisualStyleBackColor = true;
            this.buttonAntragstellerZvrPlz.Click += new System.EventHandler(this.buttonAntragstellerZvrPlz_Click);
            this.buttonAntragstellerZvrPlz.Enter += new System.EventHandler(this.buttonAntragstellerZvrPlz_Enter);
            // 
            // buttonAntragstellerUstPlz
            // 
            this.buttonAntragstellerUstPlz.Image = EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonAntragstellerUstPlz.Location = new System.Drawing.Point(278, 112);
            this.buttonAntragstellerUstPlz.Name = "buttonAntragstellerUstPlz";
            this.buttonAntragstellerUstPlz.Size = new System.Drawing.Size(22, 23);
            this.buttonAntragstellerUstPlz.TabIndex = 4;
            this.buttonAntragstellerUstPlz.UseVisualStyleBackColor = true;
            this.buttonAntragstellerUstPlz.Click += new System.EventHandler(this.buttonAntragstellerUstPlz_Click);
            this.buttonAntragstellerUstPlz.Enter += new System.EventHandler(this.buttonAntragstellerUstPlz_Enter);
            // 
            // textBoxAntragstellerZvrHausNr
            // 
            this.textBoxAntragstellerZvrHausNr.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZvrHausNr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerZvrHausNr.Location = new System.Drawing.Point(535, 36);
            this.textBoxAntragstellerZvrHausNr.Name = "textBoxAntragstellerZvrHausNr";
            this.textBoxAntragstellerZvrHausNr.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZvrHausNr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerZvrHausNr.Size = new System.Drawing.Size(87, 20);
            this.textBoxAntragstellerZvrHausNr.TabIndex = 1;
            this.textBoxAntragstellerZvrHausNr.Tag = "V02.05";
            // 
            // buttonAntragstellerAufPlz
            // 
            this.buttonAntragstellerAufPlz.Image = EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonAntragstellerAufPlz.Location = new System.Drawing.Point(278, 164);
            this.buttonAntragstellerAufPlz.Name = "buttonAntragstellerAufPlz";
            this.buttonAntragstellerAufPlz.Size = new System.Drawing.Size(22, 23);
            this.buttonAntragstellerAufPlz.TabIndex = 6;
            this.buttonAntragstellerAufPlz.UseVisualStyleBackColor = true;
            this.buttonAntragstellerAufPlz.Click += new System.EventHandler(this.buttonAntragstellerAufPlz_Click);
            this.buttonAntragstellerAufPlz.Enter += new System.EventHandler(this.buttonAntragstellerAufPlz_Enter);
            // 
            // textBoxAntragstellerZvrPlz
            // 
            this.textBoxAntragstellerZvrPlz.AllowSeparator = false;
            this.textBoxAntragstellerZvrPlz.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZvrPlz.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerZvrPlz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerZvrPlz.Location = new System.Drawing.Point(306, 62);
            this.textBoxAntragstellerZvrPlz.MaxValue = null;
            this.textBoxAntragstellerZvrPlz.MinLength = 0;
            this.textBoxAntragstellerZvrPlz.MinValue = null;
            this.textBoxAntragstellerZvrPlz.Name = "textBoxAntragstellerZvrPlz";
            this.textBoxAntragstellerZvrPlz.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZvrPlz.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerZvrPlz.Size = new System.Drawing.Size(88, 20);
            this.textBoxAntragstellerZvrPlz.TabIndex = 3;
            this.textBoxAntragstellerZvrPlz.Tag = "V02.06";
            this.textBoxAntragstellerZvrPlz.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerZvrPlz_EnabledChanged);
            this.textBoxAntragstellerZvrPlz.TextChanged += new System.EventHandler(this.OnPlzTextChanged);
            // 
            // textBoxAntragstellerUstPlz
            // 
            this.textBoxAntragstellerUstPlz.AllowSeparator = false;
            this.textBoxAntragstellerUstPlz.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerUstPlz.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerUstPlz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerUstPlz.Location = new System.Drawing.Point(306, 114);
            this.textBoxAntragstellerUstPlz.MaxValue = null;
            this.textBoxAntragstellerUstPlz.MinLength = 0;
            this.textBoxAntragstellerUstPlz.MinValue = null;
            this.textBoxAntragstellerUstPlz.Name = "textBoxAntragstellerUstPlz";
            this.textBoxAntragstellerUstPlz.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerUstPlz.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerUstPlz.Size = new System.Drawing.Size(88, 20);
            this.textBoxAntragstellerUstPlz.TabIndex = 5;
            this.textBoxAntragstellerUstPlz.Tag = "V03.01";
            this.textBoxAntragstellerUstPlz.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerUstPlz_EnabledChanged);
            this.textBoxAntragstellerUstPlz.TextChanged += new System.EventHandler(this.OnPlzTextChanged);
            // 
            // textBoxAntragstellerZvrStrasse
            // 
            this.textBoxAntragstellerZvrStrasse.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZvrStrasse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerZvrStrasse.Location = new System.Drawing.Point(306, 36);
            this.textBoxAntragstellerZvrStrasse.Name = "textBoxAntragstellerZvrStrasse";
            this.textBoxAntragstellerZvrStrasse.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZvrStrasse.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerZvrStrasse.Size = new System.Drawing.Size(223, 20);
            this.textBoxAntragstellerZvrStrasse.TabIndex = 0;
            this.textBoxAntragstellerZvrStrasse.Tag = "V02.04";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 1;
            this.label12.Tag = "V02.06";
            this.label12.Text = "Postleitzahl:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 39);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 13);
            this.label11.TabIndex = 0;
            this.label11.Tag = "V02.04";
            this.label11.Text = "Strasse, Nummer:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 117);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 1;
            this.label14.Tag = "V03.01";
            this.label14.Text = "Postleitzahl:";
            // 
            // textBoxAntragstellerAufPlz
            // 
            this.textBoxAntragstellerAufPlz.AllowSeparator = false;
            this.textBoxAntragstellerAufPlz.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerAufPlz.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerAufPlz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerAufPlz.Location = new System.Drawing.Point(306, 166);
            this.textBoxAntragstellerAufPlz.MaxValue = null;
            this.textBoxAntragstellerAufPlz.MinLength = 0;
            this.textBoxAntragstellerAufPlz.MinValue = null;
            this.textBoxAntragstellerAufPlz.Name = "textBoxAntragstellerAufPlz";
            this.textBoxAntragstellerAufPlz.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerAufPlz.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerAufPlz.Size = new System.Drawing.Size(88, 20);
            this.textBoxAntragstellerAufPlz.TabIndex = 7;
            this.textBoxAntragstellerAufPlz.Tag = "V03.03";
            this.textBoxAntragstellerAufPlz.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerAufPlz_EnabledChanged);
            this.textBoxAntragstellerAufPlz.TextChanged += new System.EventHandler(this.OnPlzTextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 169);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 13);
            this.label17.TabIndex = 1;
            this.label17.Tag = "V03.03";
            this.label17.Text = "Postleitzahl:";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.tableLayoutPanel3);
            this.tabPage3.Controls.Add(this.tableLayoutPanel2);
            this.tabPage3.Controls.Add(this.checkBoxInGemeindeSeitMehrAls2Jahren);
            this.tabPage3.Controls.Add(this.textBoxAntragstellerDatInGemeindeSeitJahr);
            this.tabPage3.Controls.Add(this.labelAntragstellerZuzugKantLand);
            this.tabPage3.Controls.Add(this.labelAntragstellerZuzugLand);
            this.tabPage3.Controls.Add(this.plzTextBoxAntragstellerZuzugGemeindePlzId);
            this.tabPage3.Controls.Add(this.plzTextBoxAntragstellerBuergerGemeindePlzId);
            this.tabPage3.Controls.Add(this.buttonAntragstellerZuzugKantLand);
            this.tabPage3.Controls.Add(this.buttonAntragstellerZuzugLand);
            this.tabPage3.Controls.Add(this.buttonAntragstellerZuzugGemeinde);
            this.tabPage3.Controls.Add(this.buttonAntragstellerBuergerort);
            this.tabPage3.Controls.Add(this.checkBoxImKantonSeitMehrAls2Jahren);
            this.tabPage3.Controls.Add(this.checkBoxZuzugAusAusland);
            this.tabPage3.Controls.Add(this.checkBoxAusland);
            this.tabPage3.Controls.Add(this.textBoxAntragstellerZuzugKantLandCode);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.textBoxAntragstellerDatImKantonSeitJahr);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.textBoxAntragstellerZuzugGemLandCode);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.textBoxAntragstellerZuzugGemGemeindeId);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.textBoxAntragstellerBuergerGemeindeId);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(628, 294);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "TAB_SONSTIGES";
            this.tabPage3.Text = "3. Sonstiges";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.dateControlAntragstellerDatImKantonSeitTagMonat, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(391, 215);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(200, 26);
            this.tableLayoutPanel3.TabIndex = 212;
            // 
            // dateControlAntragstellerDatImKantonSeitTagMonat
            // 
            this.dateControlAntragstellerDatImKantonSeitTagMonat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateControlAntragstellerDatImKantonSeitTagMonat.Day = 0;
            this.dateControlAntragstellerDatImKantonSeitTagMonat.Location = new System.Drawing.Point(145, 3);
            this.dateControlAntragstellerDatImKantonSeitTagMonat.Margin = new System.Windows.Forms.Padding(0);
            this.dateControlAntragstellerDatImKantonSeitTagMonat.Month = 0;
            this.dateControlAntragstellerDatImKantonSeitTagMonat.Name = "dateControlAntragstellerDatImKantonSeitTagMonat";
            this.dateControlAntragstellerDatImKantonSeitTagMonat.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlAntragstellerDatImKantonSeitTagMonat.ReadOnly = false;
            this.dateControlAntragstellerDatImKantonSeitTagMonat.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlAntragstellerDatImKantonSeitTagMonat.ShowEditorButtonTabStop = false;
            this.dateControlAntragstellerDatImKantonSeitTagMonat.Size = new System.Drawing.Size(55, 20);
            this.dateControlAntragstellerDatImKantonSeitTagMonat.TabIndex = 12;
            this.dateControlAntragstellerDatImKantonSeitTagMonat.Tag = "V03.11";
            this.dateControlAntragstellerDatImKantonSeitTagMonat.Year = 0;
            this.dateControlAntragstellerDatImKantonSeitTagMonat.DateEdited += new System.EventHandler(this.dateControlAntragstellerDatImKantonSeitTagMonat_DateEdited);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Location = new System.Drawing.Point(3, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(139, 26);
            this.label23.TabIndex = 200;
            this.label23.Tag = "V03.11";
            this.label23.Text = "Tag/Monat:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dateControlAntragstellerDatInGemeindeSeitTagMonat, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(391, 59);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 26);
            this.tableLayoutPanel2.TabIndex = 211;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.Location = new System.Drawing.Point(0, 0);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(145, 26);
            this.label21.TabIndex = 196;
            this.label21.Tag = "V03.07";
            this.label21.Text = "Tag/Monat:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateControlAntragstellerDatInGemeindeSeitTagMonat
            // 
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Day = 0;
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Location = new System.Drawing.Point(145, 3);
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Margin = new System.Windows.Forms.Padding(0);
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Month = 0;
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Name = "dateControlAntragstellerDatInGemeindeSeitTagMonat";
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.ReadOnly = false;
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.ShowEditorButtonTabStop = false;
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Size = new System.Drawing.Size(55, 20);
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.TabIndex = 4;
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Tag = "V03.07";
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.Year = 0;
            this.dateControlAntragstellerDatInGemeindeSeitTagMonat.DateEdited += new System.EventHandler(this.dateControlAntragstellerDatInGemeindeSeitTagMonat_DateEdited);
            // 
            // checkBoxInGemeindeSeitMehrAls2Jahren
            // 
            this.checkBoxInGemeindeSeitMehrAls2Jahren.AutoSize = true;
            this.checkBoxInGemeindeSeitMehrAls2Jahren.Location = new System.Drawing.Point(306, 88);
            this.checkBoxInGemeindeSeitMehrAls2Jahren.Name = "checkBoxInGemeindeSeitMehrAls2Jahren";
            this.checkBoxInGemeindeSeitMehrAls2Jahren.Size = new System.Drawing.Size(191, 17);
            this.checkBoxInGemeindeSeitMehrAls2Jahren.TabIndex = 5;
            this.checkBoxInGemeindeSeitMehrAls2Jahren.Tag = "V03.06;chk";
            this.checkBoxInGemeindeSeitMehrAls2Jahren.Text = "In Gemeinde seit mehr als 2 Jahren";
            this.checkBoxInGemeindeSeitMehrAls2Jahren.UseVisualStyleBackColor = true;
            // 
            // textBoxAntragstellerDatInGemeindeSeitJahr
            // 
            this.textBoxAntragstellerDatInGemeindeSeitJahr.AllowSeparator = false;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.Location = new System.Drawing.Point(306, 62);
            this.textBoxAntragstellerDatInGemeindeSeitJahr.MaxLength = 4;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.MaxValue = null;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.MinLength = 4;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.MinValue = 1753;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.Name = "textBoxAntragstellerDatInGemeindeSeitJahr";
            this.textBoxAntragstellerDatInGemeindeSeitJahr.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.Size = new System.Drawing.Size(76, 20);
            this.textBoxAntragstellerDatInGemeindeSeitJahr.TabIndex = 3;
            this.textBoxAntragstellerDatInGemeindeSeitJahr.Tag = "V03.06";
            this.textBoxAntragstellerDatInGemeindeSeitJahr.Leave += new System.EventHandler(this.textBoxAntragstellerDatInGemeindeSeitJahr_Leave);
            // 
            // labelAntragstellerZuzugKantLand
            // 
            this.labelAntragstellerZuzugKantLand.AutoSize = true;
            this.labelAntragstellerZuzugKantLand.BackColor = System.Drawing.Color.Transparent;
            this.labelAntragstellerZuzugKantLand.Location = new System.Drawing.Point(388, 273);
            this.labelAntragstellerZuzugKantLand.Name = "labelAntragstellerZuzugKantLand";
            this.labelAntragstellerZuzugKantLand.Size = new System.Drawing.Size(71, 13);
            this.labelAntragstellerZuzugKantLand.TabIndex = 210;
            this.labelAntragstellerZuzugKantLand.Text = "ZuzugKanton";
            // 
            // labelAntragstellerZuzugLand
            // 
            this.labelAntragstellerZuzugLand.AutoSize = true;
            this.labelAntragstellerZuzugLand.BackColor = System.Drawing.Color.Transparent;
            this.labelAntragstellerZuzugLand.Location = new System.Drawing.Point(388, 169);
            this.labelAntragstellerZuzugLand.Name = "labelAntragstellerZuzugLand";
            this.labelAntragstellerZuzugLand.Size = new System.Drawing.Size(61, 13);
            this.labelAntragstellerZuzugLand.TabIndex = 209;
            this.labelAntragstellerZuzugLand.Text = "ZuzugLand";
            // 
            // plzTextBoxAntragstellerZuzugGemeindePlzId
            // 
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.BackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.Erhebungsjahr = null;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.Location = new System.Drawing.Point(388, 117);
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.Name = "plzTextBoxAntragstellerZuzugGemeindePlzId";
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.NormalBackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.PlzId = null;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.ReadOnly = true;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.Size = new System.Drawing.Size(225, 13);
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.TabIndex = 208;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.TabStop = false;
            this.plzTextBoxAntragstellerZuzugGemeindePlzId.Text = "ZuzugGemeinde";
            // 
            // plzTextBoxAntragstellerBuergerGemeindePlzId
            // 
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.BackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.Erhebungsjahr = null;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.Location = new System.Drawing.Point(388, 12);
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.Name = "plzTextBoxAntragstellerBuergerGemeindePlzId";
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.PlzId = null;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.ReadOnly = true;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.Size = new System.Drawing.Size(225, 13);
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.TabIndex = 207;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.TabStop = false;
            this.plzTextBoxAntragstellerBuergerGemeindePlzId.Text = "Bürgergemeindeort";
            // 
            // buttonAntragstellerZuzugKantLand
            // 
            this.buttonAntragstellerZuzugKantLand.Image = EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonAntragstellerZuzugKantLand.Location = new System.Drawing.Point(278, 268);
            this.buttonAntragstellerZuzugKantLand.Name = "buttonAntragstellerZuzugKantLand";
            this.buttonAntragstellerZuzugKantLand.Size = new System.Drawing.Size(22, 23);
            this.buttonAntragstellerZuzugKantLand.TabIndex = 14;
            this.buttonAntragstellerZuzugKantLand.UseVisualStyleBackColor = true;
            this.buttonAntragstellerZuzugKantLand.Click += new System.EventHandler(this.buttonAntragstellerZuzugKantLand_Click);
            this.buttonAntragstellerZuzugKantLand.Enter += new System.EventHandler(this.buttonAntragstellerZuzugKantLand_Enter);
            // 
            // buttonAntragstellerZuzugLand
            // 
            this.buttonAntragstellerZuzugLand.Image = EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonAntragstellerZuzugLand.Location = new System.Drawing.Point(278, 164);
            this.buttonAntragstellerZuzugLand.Name = "buttonAntragstellerZuzugLand";
            this.buttonAntragstellerZuzugLand.Size = new System.Drawing.Size(22, 23);
            this.buttonAntragstellerZuzugLand.TabIndex = 9;
            this.buttonAntragstellerZuzugLand.UseVisualStyleBackColor = true;
            this.buttonAntragstellerZuzugLand.Click += new System.EventHandler(this.buttonAntragstellerZuzugLand_Click);
            this.buttonAntragstellerZuzugLand.Enter += new System.EventHandler(this.buttonAntragstellerZuzugLand_Enter);
            // 
            // buttonAntragstellerZuzugGemeinde
            // 
            this.buttonAntragstellerZuzugGemeinde.Image = EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonAntragstellerZuzugGemeinde.Location = new System.Drawing.Point(278, 112);
            this.buttonAntragstellerZuzugGemeinde.Name = "buttonAntragstellerZuzugGemeinde";
            this.buttonAntragstellerZuzugGemeinde.Size = new System.Drawing.Size(22, 23);
            this.buttonAntragstellerZuzugGemeinde.TabIndex = 6;
            this.buttonAntragstellerZuzugGemeinde.UseVisualStyleBackColor = true;
            this.buttonAntragstellerZuzugGemeinde.Click += new System.EventHandler(this.buttonAntragstellerZuzugGemeinde_Click);
            this.buttonAntragstellerZuzugGemeinde.Enter += new System.EventHandler(this.buttonAntragstellerZuzugGemeinde_Enter);
            // 
            // buttonAntragstellerBuergerort
            // 
            this.buttonAntragstellerBuergerort.Image = EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonAntragstellerBuergerort.Location = new System.Drawing.Point(278, 8);
            this.buttonAntragstellerBuergerort.Name = "buttonAntragstellerBuergerort";
            this.buttonAntragstellerBuergerort.Size = new System.Drawing.Size(22, 23);
            this.buttonAntragstellerBuergerort.TabIndex = 0;
            this.buttonAntragstellerBuergerort.Tag = "";
            this.buttonAntragstellerBuergerort.UseVisualStyleBackColor = true;
            this.buttonAntragstellerBuergerort.Click += new System.EventHandler(this.buttonAntragstellerBuergerort_Click);
            this.buttonAntragstellerBuergerort.Enter += new System.EventHandler(this.buttonAntragstellerBuergerort_Enter);
            // 
            // checkBoxImKantonSeitMehrAls2Jahren
            // 
            this.checkBoxImKantonSeitMehrAls2Jahren.AutoSize = true;
            this.checkBoxImKantonSeitMehrAls2Jahren.Location = new System.Drawing.Point(306, 243);
            this.checkBoxImKantonSeitMehrAls2Jahren.Name = "checkBoxImKantonSeitMehrAls2Jahren";
            this.checkBoxImKantonSeitMehrAls2Jahren.Size = new System.Drawing.Size(179, 17);
            this.checkBoxImKantonSeitMehrAls2Jahren.TabIndex = 13;
            this.checkBoxImKantonSeitMehrAls2Jahren.Tag = "V03.10;chk";
            this.checkBoxImKantonSeitMehrAls2Jahren.Text = "Im Kanton seit mehr als 2 Jahren";
            this.checkBoxImKantonSeitMehrAls2Jahren.UseVisualStyleBackColor = true;
            // 
            // checkBoxZuzugAusAusland
            // 
            this.checkBoxZuzugAusAusland.AutoSize = true;
            this.checkBoxZuzugAusAusland.Location = new System.Drawing.Point(306, 140);
            this.checkBoxZuzugAusAusland.Name = "checkBoxZuzugAusAusland";
            this.checkBoxZuzugAusAusland.Size = new System.Drawing.Size(117, 17);
            this.checkBoxZuzugAusAusland.TabIndex = 8;
            this.checkBoxZuzugAusAusland.Tag = "V03.08;chk";
            this.checkBoxZuzugAusAusland.Text = "Zuzug aus Ausland";
            this.checkBoxZuzugAusAusland.UseVisualStyleBackColor = true;
            // 
            // checkBoxAusland
            // 
            this.checkBoxAusland.AutoSize = true;
            this.checkBoxAusland.Location = new System.Drawing.Point(306, 35);
            this.checkBoxAusland.Name = "checkBoxAusland";
            this.checkBoxAusland.Size = new System.Drawing.Size(64, 17);
            this.checkBoxAusland.TabIndex = 2;
            this.checkBoxAusland.Tag = "V03.05;chk";
            this.checkBoxAusland.Text = "Ausland";
            this.checkBoxAusland.UseVisualStyleBackColor = true;
            // 
            // textBoxAntragstellerZuzugKantLandCode
            // 
            this.textBoxAntragstellerZuzugKantLandCode.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZuzugKantLandCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerZuzugKantLandCode.Location = new System.Drawing.Point(306, 270);
            this.textBoxAntragstellerZuzugKantLandCode.Name = "textBoxAntragstellerZuzugKantLandCode";
            this.textBoxAntragstellerZuzugKantLandCode.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZuzugKantLandCode.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerZuzugKantLandCode.Size = new System.Drawing.Size(76, 20);
            this.textBoxAntragstellerZuzugKantLandCode.TabIndex = 15;
            this.textBoxAntragstellerZuzugKantLandCode.Tag = "V03.12";
            this.textBoxAntragstellerZuzugKantLandCode.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerZuzugKantLandCode_EnabledChanged);
            this.textBoxAntragstellerZuzugKantLandCode.TextChanged += new System.EventHandler(this.OnZuzugKantonTextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(6, 272);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(130, 13);
            this.label20.TabIndex = 193;
            this.label20.Tag = "V03.12";
            this.label20.Text = "Zuzug in den Kanton von:";
            // 
            // textBoxAntragstellerDatImKantonSeitJahr
            // 
            this.textBoxAntragstellerDatImKantonSeitJahr.AllowSeparator = false;
            this.textBoxAntragstellerDatImKantonSeitJahr.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerDatImKantonSeitJahr.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerDatImKantonSeitJahr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerDatImKantonSeitJahr.Location = new System.Drawing.Point(306, 218);
            this.textBoxAntragstellerDatImKantonSeitJahr.MaxLength = 4;
            this.textBoxAntragstellerDatImKantonSeitJahr.MaxValue = null;
            this.textBoxAntragstellerDatImKantonSeitJahr.MinLength = 4;
            this.textBoxAntragstellerDatImKantonSeitJahr.MinValue = 1753;
            this.textBoxAntragstellerDatImKantonSeitJahr.Name = "textBoxAntragstellerDatImKantonSeitJahr";
            this.textBoxAntragstellerDatImKantonSeitJahr.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerDatImKantonSeitJahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerDatImKantonSeitJahr.Size = new System.Drawing.Size(76, 20);
            this.textBoxAntragstellerDatImKantonSeitJahr.TabIndex = 11;
            this.textBoxAntragstellerDatImKantonSeitJahr.Tag = "V03.10";
            this.textBoxAntragstellerDatImKantonSeitJahr.Leave += new System.EventHandler(this.textBoxAntragstellerDatImKantonSeitJahr_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(6, 221);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(155, 13);
            this.label13.TabIndex = 191;
            this.label13.Tag = "V03.10";
            this.label13.Text = "Wohnhaft im Kanton seit (Jahr):";
            // 
            // textBoxAntragstellerZuzugGemLandCode
            // 
            this.textBoxAntragstellerZuzugGemLandCode.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZuzugGemLandCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerZuzugGemLandCode.Location = new System.Drawing.Point(306, 166);
            this.textBoxAntragstellerZuzugGemLandCode.Name = "textBoxAntragstellerZuzugGemLandCode";
            this.textBoxAntragstellerZuzugGemLandCode.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZuzugGemLandCode.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerZuzugGemLandCode.Size = new System.Drawing.Size(76, 20);
            this.textBoxAntragstellerZuzugGemLandCode.TabIndex = 10;
            this.textBoxAntragstellerZuzugGemLandCode.Tag = "V03.09";
            this.textBoxAntragstellerZuzugGemLandCode.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerZuzugGemLandCode_EnabledChanged);
            this.textBoxAntragstellerZuzugGemLandCode.TextChanged += new System.EventHandler(this.OnZuzugGemeindeVonLandTextChanged);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(8, 169);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(264, 26);
            this.label15.TabIndex = 189;
            this.label15.Tag = "V03.09";
            this.label15.Text = "Zuzug in die Gemeinde von (Land):";
            // 
            // textBoxAntragstellerZuzugGemGemeindeId
            // 
            this.textBoxAntragstellerZuzugGemGemeindeId.AllowSeparator = false;
            this.textBoxAntragstellerZuzugGemGemeindeId.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZuzugGemGemeindeId.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerZuzugGemGemeindeId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerZuzugGemGemeindeId.Location = new System.Drawing.Point(306, 114);
            this.textBoxAntragstellerZuzugGemGemeindeId.MaxValue = null;
            this.textBoxAntragstellerZuzugGemGemeindeId.MinLength = 0;
            this.textBoxAntragstellerZuzugGemGemeindeId.MinValue = null;
            this.textBoxAntragstellerZuzugGemGemeindeId.Name = "textBoxAntragstellerZuzugGemGemeindeId";
            this.textBoxAntragstellerZuzugGemGemeindeId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerZuzugGemGemeindeId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerZuzugGemGemeindeId.Size = new System.Drawing.Size(76, 20);
            this.textBoxAntragstellerZuzugGemGemeindeId.TabIndex = 7;
            this.textBoxAntragstellerZuzugGemGemeindeId.Tag = "V03.08";
            this.textBoxAntragstellerZuzugGemGemeindeId.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerZuzugGemGemeindeId_EnabledChanged);
            this.textBoxAntragstellerZuzugGemGemeindeId.TextChanged += new System.EventHandler(this.OnZuzugGemeindeVonGemeindeTextChanged);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(6, 117);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(266, 26);
            this.label16.TabIndex = 187;
            this.label16.Tag = "V03.08";
            this.label16.Text = "Zuzug in die Gemeinde von (Gemeinde):";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(6, 65);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(185, 13);
            this.label18.TabIndex = 185;
            this.label18.Tag = "V03.06";
            this.label18.Text = "Wohnhaft in der Gemeinde seit (Jahr):";
            // 
            // textBoxAntragstellerBuergerGemeindeId
            // 
            this.textBoxAntragstellerBuergerGemeindeId.AllowSeparator = false;
            this.textBoxAntragstellerBuergerGemeindeId.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerBuergerGemeindeId.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxAntragstellerBuergerGemeindeId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAntragstellerBuergerGemeindeId.Location = new System.Drawing.Point(306, 9);
            this.textBoxAntragstellerBuergerGemeindeId.MaxValue = null;
            this.textBoxAntragstellerBuergerGemeindeId.MinLength = 0;
            this.textBoxAntragstellerBuergerGemeindeId.MinValue = null;
            this.textBoxAntragstellerBuergerGemeindeId.Name = "textBoxAntragstellerBuergerGemeindeId";
            this.textBoxAntragstellerBuergerGemeindeId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAntragstellerBuergerGemeindeId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxAntragstellerBuergerGemeindeId.Size = new System.Drawing.Size(76, 20);
            this.textBoxAntragstellerBuergerGemeindeId.TabIndex = 1;
            this.textBoxAntragstellerBuergerGemeindeId.Tag = "V03.05";
            this.textBoxAntragstellerBuergerGemeindeId.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerBuergerGemeindeId_EnabledChanged);
            this.textBoxAntragstellerBuergerGemeindeId.TextChanged += new System.EventHandler(this.OnBuergerOrtTextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(6, 12);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(141, 13);
            this.label19.TabIndex = 183;
            this.label19.Tag = "V03.05";
            this.label19.Text = "Bürgerort bzw. Ausländer/in:";
            // 
            // dateControlBeginnAnspruch
            // 
            this.dateControlBeginnAnspruch.BackColor = System.Drawing.SystemColors.Control;
            this.dateControlBeginnAnspruch.Location = new System.Drawing.Point(316, 138);
            this.dateControlBeginnAnspruch.Margin = new System.Windows.Forms.Padding(4);
            this.dateControlBeginnAnspruch.Name = "dateControlBeginnAnspruch";
            this.dateControlBeginnAnspruch.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlBeginnAnspruch.ReadOnly = false;
            this.dateControlBeginnAnspruch.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlBeginnAnspruch.Size = new System.Drawing.Size(326, 20);
            this.dateControlBeginnAnspruch.TabIndex = 4;
            this.dateControlBeginnAnspruch.Tag = "V01.04";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 141);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(230, 13);
            this.label6.TabIndex = 183;
            this.label6.Tag = "V01.04";
            this.label6.Text = "Datum des Beginns der Anspruchberechtigung:";
            // 
            // dateControlAufnahme
            // 
            this.dateControlAufnahme.Location = new System.Drawing.Point(316, 112);
            this.dateControlAufnahme.Margin = new System.Windows.Forms.Padding(4);
            this.dateControlAufnahme.Name = "dateControlAufnahme";
            this.dateControlAufnahme.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlAufnahme.ReadOnly = false;
            this.dateControlAufnahme.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlAufnahme.Size = new System.Drawing.Size(326, 20);
            this.dateControlAufnahme.TabIndex = 3;
            this.dateControlAufnahme.Tag = "V01.02";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 181;
            this.label5.Tag = "V01.02";
            this.label5.Text = "Aufnahmedatum:";
            // 
            // comboBoxGemeindeIdSozialleistungstraegerId
            // 
            this.comboBoxGemeindeIdSozialleistungstraegerId.AllowDelete = true;
            this.comboBoxGemeindeIdSozialleistungstraegerId.AllowMouseWheelScrolling = false;
            this.comboBoxGemeindeIdSozialleistungstraegerId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxGemeindeIdSozialleistungstraegerId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxGemeindeIdSozialleistungstraegerId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGemeindeIdSozialleistungstraegerId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxGemeindeIdSozialleistungstraegerId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxGemeindeIdSozialleistungstraegerId.FormattingEnabled = true;
            this.comboBoxGemeindeIdSozialleistungstraegerId.HasDefaultFilterValue = false;
            this.comboBoxGemeindeIdSozialleistungstraegerId.Location = new System.Drawing.Point(316, 86);
            this.comboBoxGemeindeIdSozialleistungstraegerId.Name = "comboBoxGemeindeIdSozialleistungstraegerId";
            this.comboBoxGemeindeIdSozialleistungstraegerId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxGemeindeIdSozialleistungstraegerId.Size = new System.Drawing.Size(326, 21);
            this.comboBoxGemeindeIdSozialleistungstraegerId.TabIndex = 2;
            this.comboBoxGemeindeIdSozialleistungstraegerId.Tag = "V01.01;gem_slt";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 13);
            this.label4.TabIndex = 180;
            this.label4.Tag = "V01.01;gem_slt";
            this.label4.Text = "Gemeindecode/Instituitionscode:";
            // 
            // comboBoxSozialarbeiter
            // 
            this.comboBoxSozialarbeiter.AllowDelete = false;
            this.comboBoxSozialarbeiter.AllowMouseWheelScrolling = false;
            this.comboBoxSozialarbeiter.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSozialarbeiter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSozialarbeiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSozialarbeiter.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxSozialarbeiter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxSozialarbeiter.FormattingEnabled = true;
            this.comboBoxSozialarbeiter.HasDefaultFilterValue = false;
            this.comboBoxSozialarbeiter.Location = new System.Drawing.Point(316, 60);
            this.comboBoxSozialarbeiter.Name = "comboBoxSozialarbeiter";
            this.comboBoxSozialarbeiter.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSozialarbeiter.Size = new System.Drawing.Size(326, 21);
            this.comboBoxSozialarbeiter.TabIndex = 1;
            this.comboBoxSozialarbeiter.Tag = "V99.01";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 13);
            this.label3.TabIndex = 178;
            this.label3.Tag = "V99.01";
            this.label3.Text = "Evsara benutzende Person:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSection
            // 
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 10);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(630, 18);
            this.labelSection.TabIndex = 176;
            this.labelSection.Tag = "LABEL_ANTRAGSTELLENDE_PERSON";
            this.labelSection.Text = "Antragstellende Person";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxLeistungsart
            // 
            this.comboBoxLeistungsart.AllowDelete = false;
            this.comboBoxLeistungsart.AllowMouseWheelScrolling = false;
            this.comboBoxLeistungsart.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxLeistungsart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLeistungsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeistungsart.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxLeistungsart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxLeistungsart.FormattingEnabled = true;
            this.comboBoxLeistungsart.HasDefaultFilterValue = false;
            this.comboBoxLeistungsart.Location = new System.Drawing.Point(316, 34);
            this.comboBoxLeistungsart.Name = "comboBoxLeistungsart";
            this.comboBoxLeistungsart.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxLeistungsart.Size = new System.Drawing.Size(326, 21);
            this.comboBoxLeistungsart.TabIndex = 0;
            this.comboBoxLeistungsart.Tag = "V01.00";
            this.comboBoxLeistungsart.SelectionChangeCommitted += new System.EventHandler(this.OnLeistungsartChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 175;
            this.label2.Tag = "V01.00";
            this.label2.Text = "Leistungsart:";
            // 
            // UCSectionIdAntragsteller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dateControlBeginnAnspruch);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dateControlAufnahme);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxGemeindeIdSozialleistungstraegerId);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxSozialarbeiter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelSection);
            this.Controls.Add(this.comboBoxLeistungsart);
            this.Controls.Add(this.label2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCSectionIdAntragsteller";
            this.Size = new System.Drawing.Size(654, 500);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer fields. The read-only CDbPlzTextBox fields show a resolved place for the code
        /// typed into their partner text box.
        /// </summary>
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxLeistungsart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelSection;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxSozialarbeiter;
        private System.Windows.Forms.Label label3;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxGemeindeIdSozialleistungstraegerId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Concevis.Windows.Controls.Db.CDbDateControl dateControlAufnahme;
        private Concevis.Windows.Controls.Db.CDbDateControl dateControlBeginnAnspruch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxAdresseFruehererName;
        private System.Windows.Forms.Label label10;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxAdresseVorname;
        private System.Windows.Forms.Label label9;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxAdresseNachname;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label14;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxAntragstellerZvrHausNr;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxAntragstellerZvrStrasse;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// The two year boxes are numeric text boxes limited in the designer to four digits with a
        /// minimum of 1753.
        /// </summary>
        private EVSARA.DbControls.CDbNumericTextBox textBoxAntragstellerDatImKantonSeitJahr;
        private System.Windows.Forms.Label label13;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxAntragstellerZuzugGemLandCode;
        private System.Windows.Forms.Label label15;
        private EVSARA.DbControls.CDbNumericTextBox textBoxAntragstellerZuzugGemGemeindeId;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private EVSARA.DbControls.CDbNumericTextBox textBoxAntragstellerBuergerGemeindeId;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button buttonAntragstellerAufPlz;
        private System.Windows.Forms.Button buttonAntragstellerUstPlz;
        private System.Windows.Forms.Button buttonAntragstellerZvrPlz;
        private System.Windows.Forms.Button buttonAntragstellerZuzugKantLand;
        private System.Windows.Forms.Button buttonAntragstellerZuzugLand;
        private System.Windows.Forms.Button buttonAntragstellerZuzugGemeinde;
        private System.Windows.Forms.Button buttonAntragstellerBuergerort;
        private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxImKantonSeitMehrAls2Jahren;
        private EVSARA.DbControls.CDbFormattedDateControl dateControlAntragstellerDatImKantonSeitTagMonat;
        private System.Windows.Forms.Label label23;
        private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxZuzugAusAusland;
        private EVSARA.DbControls.CDbFormattedDateControl dateControlAntragstellerDatInGemeindeSeitTagMonat;
        private System.Windows.Forms.Label label21;
        private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxAusland;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxAntragstellerZuzugKantLandCode;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label labelAntragstellerZuzugKantLand;
        private System.Windows.Forms.Label labelAntragstellerZuzugLand;
        private EVSARA.DbControls.CDbPlzTextBox plzTextBoxAntragstellerZuzugGemeindePlzId;
        private EVSARA.DbControls.CDbPlzTextBox plzTextBoxAntragstellerBuergerGemeindePlzId;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private EVSARA.DbControls.CDbAhvNrTextBox textBoxAhvNr;
        private EVSARA.DbControls.CDbSozialVersNrTextBox textBoxVersichertennummer;
        private EVSARA.DbControls.CDbNumericTextBox textBoxAntragstellerDatInGemeindeSeitJahr;
        private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxInGemeindeSeitMehrAls2Jahren;
        private EVSARA.DbControls.CDbPlzTextBox plzTextBoxAntragstellerAufPlzId;
        private EVSARA.DbControls.CDbPlzTextBox plzTextBoxAntragstellerUstPlzId;
        private EVSARA.DbControls.CDbPlzTextBox plzTextBoxAntragstellerZvrPlzId;
        private EVSARA.DbControls.CDbNumericTextBox textBoxAntragstellerAufPlz;
        private EVSARA.DbControls.CDbNumericTextBox textBoxAntragstellerUstPlz;
        private EVSARA.DbControls.CDbNumericTextBox textBoxAntragstellerZvrPlz;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonUPI;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        #endregion

    }
}
