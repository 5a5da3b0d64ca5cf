/*
 * Binds one person record (UePersonEx) to the panel's edit controls and converts the fields that
 * are not plain column bindings: country alpha codes versus country ids, a "since birth" checkbox
 * folded into the in-Switzerland year, and a day-month control combined with the birth year.
 * InitPanel registers every control with a DbValue. InitEntity, which OnAfterInitEdit calls again,
 * fills the combos and controls and subscribes to entity and dossier events. DisplayControls and
 * UpdateData move the converted fields between controls and entity. The change handlers funnel
 * through OnUePersonUpdated, which marks the entity and panel modified and notifies the dossier,
 * but does nothing while m_bInit or the inherited m_bIsUpdateControls is set.
 */
#pragma warning disable 1591

using System;
using System.Linq;
using System.Windows.Forms;
using EVSARA.Forms;
using EVSARA.Services;
using EVSARA.Services.Utils;
using EVSARA.DbControls;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.Services.Repository;
using EVSARA.Properties;

namespace EVSARA.EntityPanels {
	public partial class UCEntityPanelWeitereMitgliederUe : UCEntityPanelBase {
		/// <summary>
		/// Sentinel stored in InChSeitJahr when "Seit Geburt" is checked. DisplayInChSeitJahr turns
		/// it back into a checked box with empty year text. The year box's MinValue of 1753 keeps a
		/// typed year from colliding with it.
		/// </summary>
		private const int m_cnSeitGeburt = -11;
		#region Member variables (m_xxx)
		/// <summary>
		/// Set by the change handlers and reset by InitEntity. IsModified ORs it with the base
		/// state, so changes that arrive through PropertyChanged or converted fields also count.
		/// </summary>
		private bool m_bModified;
		/// <summary>
		/// True only while InitEntity fills the controls. The TextChanged and selection events
		/// raised by that filling then reach OnUePersonUpdated without marking the entity modified.
		/// </summary>
		private bool m_bInit;
		#endregion

		#region Construction/Destruction
		public UCEntityPanelWeitereMitgliederUe() {
			InitializeComponent();
			textBoxUePersonGeburtsjahr.AllowSeparator = false;
			dateControlUePersonTagmonat.ShowEditorButtonTabStop = false;
			// The designer already sets both properties. Re-applying them and forcing a layout
			// makes sure the date control's inner button is laid out without a tab stop.
			dateControlUePersonTagmonat.PerformLayout();

			// Das Standardverhalten der ComboBoxen bei MouseWheel wird geloescht!
			tabPage1.Controls.OfType<CDbEvsaraComboBox>().Select(c => { c.MouseWheel += comboBox_MouseWheel; return c; }).ToList();
			// Select is lazy, so the ToList is what makes the lambda run and attach the handler to
			// each combo on the second tab. Without it, no handler would be attached.
			tabPage2.Controls.OfType<CDbEvsaraComboBox>().Select(c => { c.MouseWheel += comboBox_MouseWheel; return c; }).ToList();
		}
		#endregion

		#region Overrides (UCEntityPanelBase)
		/// <summary>
		/// A throwaway UePersonEx is built only to obtain column DbValues for binding. The real
		/// entity arrives later through InitEntity.
		/// </summary>
		public override void InitPanel() {
			base.InitPanel();
			UePersonEx uePersonEx = new UePersonEx(Program.s_bIsDalrivikVersion);
			uePersonEx.InitDependentEntities();
			AddControl(textBoxUePersonNachname, uePersonEx.GetDbValue("nachname"));
			AddControl(textBoxUePersonVorname, uePersonEx.GetDbValue("vorname"));
			AddControl(textBoxFruehererName, uePersonEx.GetDbValue("frueherer_name"));
			AddControl(textBoxUePersonVersichertennummer, uePersonEx.GetDbValue("versichertennummer"));
			AddControl(comboBoxUePersonVerwandtschaftsgradId, uePersonEx.GetDbValue("verwandtschaftsgrad_id"));
			AddControl(comboBoxUePersonGeschlechtId, uePersonEx.GetDbValue("geschlecht_id"));
			AddControl(textBoxUePersonGeburtsjahr, uePersonEx.GetDbValue("geburtsjahr"));
			// tag_monat has no column on the entity. This standalone DateTime value is filled by
			// DisplayTagmonat and read back by UpdateTagmonat, which translate it to and from the
			// entity's Tagmonat string.
			CDbValueDateTime cdbValueTagMonat = (CDbValueDateTime)CDbValueFactory.CreateDbValue("tag_monat", typeof(DateTime), true);
			AddControl(dateControlUePersonTagmonat, cdbValueTagMonat);
			// Only day and month are shown. The year is kept separately in the control's Year
			// property.
			dateControlUePersonTagmonat.Format = "dd.MM";
			AddControl(comboBoxUePersonZivilstandId, uePersonEx.GetDbValue("zivilstand_id"));
			// The text box holds the country alpha code, not the id. UpdateNationalitaetLand
			// resolves the code to NationalitaetLandId when data is written back.
			CDbValueString nationalitaetLandCode = (CDbValueString)CDbValueFactory.CreateDbValue("nationalitaet_land_alpha_code", typeof(string), true);
			AddControl(textBoxUePersonNationalitaetLandCode, nationalitaetLandCode);
			AddControl(comboBoxUePersonAufenthaltsstatusId, uePersonEx.GetDbValue("aufenthaltsstatus_id"));
			AddControl(textBoxUePersonInChSeitJahr, uePersonEx.GetDbValue("in_ch_seit_jahr"));
			// seit_geburt is not a column either. UpdateInChSeitJahr folds the checked state into
			// InChSeitJahr as m_cnSeitGeburt.
			CDbValueBoolean cdbValueBoolean = (CDbValueBoolean)CDbValueFactory.CreateDbValue("seit_geburt", typeof(bool), true);
			AddControl(checkBoxSeitGeburt, cdbValueBoolean);
			AddControl(textBoxGeburtsort, uePersonEx.GetDbValue("geburtsort"));
			AddControl(comboBoxUePersonAusbildungId, uePersonEx.GetDbValue("ausbildung_id"));
			// The four Erwerbsituation combos bind to rows 1 to 4 of UePersonErwerbsiteDbRow. Row
			// 1 goes with Indx1, and so on.
			AddControl(comboBoxUePersonErwerbsituationIndx1, uePersonEx.UePersonErwerbsiteDbRow[1].GetDbValue("erwerbsituation_id"));
			AddControl(comboBoxUePersonErwerbsituationIndx2, uePersonEx.UePersonErwerbsiteDbRow[2].GetDbValue("erwerbsituation_id"));
			AddControl(comboBoxUePersonErwerbsituationIndx3, uePersonEx.UePersonErwerbsiteDbRow[3].GetDbValue("erwerbsituation_id"));
			AddControl(comboBoxUePersonErwerbsituationIndx4, uePersonEx.UePersonErwerbsiteDbRow[4].GetDbValue("erwerbsituation_id"));
			AddControl(comboBoxUePersonBeschaeftigungsgradId, uePersonEx.GetDbValue("beschaeftigungsgrad_id"));
			CDbValueString geburtsortLandCode = (CDbValueString)CDbValueFactory.CreateDbValue("geburtsland_alpha_code", typeof(string), true);
			AddControl(textBoxGeburtsLandId, geburtsortLandCode);
		}

		/// <summary>
		/// Order matters here. m_bInit is raised before any control value is set and cleared only
		/// at the end, so the events fired while filling do not count as user edits. The combo
		/// items are loaded before the values are set, so a selected id has a matching entry.
		/// </summary>
		public void InitEntity(UePersonEx uePersonEx) {
			m_bModified = false;
			m_bInit = true;

			// Removing the handler before adding it keeps exactly one subscription, because
			// InitEntity runs again on every OnAfterInitEdit.
			ShDossierEx.LeistungsartChanged -= leistungsart_changed;
			ShDossierEx.LeistungsartChanged += leistungsart_changed;

			base.InitEntity(uePersonEx);
			InitComboboxes();

			SetControlDbValue(textBoxUePersonNachname, uePersonEx.GetDbValue("nachname"));
			SetControlDbValue(textBoxUePersonVorname, uePersonEx.GetDbValue("vorname"));
			SetControlDbValue(textBoxFruehererName, uePersonEx.GetDbValue("frueherer_name"));
			SetControlDbValue(textBoxUePersonVersichertennummer, uePersonEx.GetDbValue("versichertennummer"));
			SetControlDbValue(comboBoxUePersonVerwandtschaftsgradId, uePersonEx.GetDbValue("verwandtschaftsgrad_id"));
			SetControlDbValue(comboBoxUePersonGeschlechtId, uePersonEx.GetDbValue("geschlecht_id"));
			SetControlDbValue(textBoxUePersonGeburtsjahr, uePersonEx.GetDbValue("geburtsjahr"));
			// Sets and clears m_bIsUpdateControls itself, so filling the day-month control does
			// not write back into Tagmonat.
			SetControlDbValueTagMonat(uePersonEx);
			SetControlDbValue(comboBoxUePersonZivilstandId, uePersonEx.GetDbValue("zivilstand_id"));
			// A fresh, empty code value. The actual alpha code is derived from
			// nationalitaet_land_id later by DisplayNationalitaetLand.
			CDbValueString nationalitaetLandCode = (CDbValueString)CDbValueFactory.CreateDbValue("nationalitaet_land_alpha_code", typeof(string), true);
			SetControlDbValue(textBoxUePersonNationalitaetLandCode, nationalitaetLandCode);
			SetControlDbValue(comboBoxUePersonAufenthaltsstatusId, uePersonEx.GetDbValue("aufenthaltsstatus_id"));
			SetControlDbValue(textBoxUePersonInChSeitJahr, uePersonEx.GetDbValue("in_ch_seit_jahr"));
			SetControlDbValue(textBoxGeburtsort, uePersonEx.GetDbValue("geburtsort"));
			SetControlDbValue(comboBoxUePersonAusbildungId, uePersonEx.GetDbValue("ausbildung_id"));
			SetControlDbValue(comboBoxUePersonErwerbsituationIndx1, uePersonEx.UePersonErwerbsiteDbRow[1].GetDbValue("erwerbsituation_id"));
			SetControlDbValue(comboBoxUePersonErwerbsituationIndx2, uePersonEx.UePersonErwerbsiteDbRow[2].GetDbValue("erwerbsituation_id"));
			SetControlDbValue(comboBoxUePersonErwerbsituationIndx3, uePersonEx.UePersonErwerbsiteDbRow[3].GetDbValue("erwerbsituation_id"));
			SetControlDbValue(comboBoxUePersonErwerbsituationIndx4, uePersonEx.UePersonErwerbsiteDbRow[4].GetDbValue("erwerbsituation_id"));
			SetControlDbValue(comboBoxUePersonBeschaeftigungsgradId, uePersonEx.GetDbValue("beschaeftigungsgrad_id"));
			CDbValueString geburtsortLandCode = (CDbValueString)CDbValueFactory.CreateDbValue("geburtsland_alpha_code", typeof(string), true);
			SetControlDbValue(textBoxGeburtsLandId, geburtsortLandCode);
			EnableControls();
			// The same remove-then-add pattern keeps a single PropertyChanged subscription on this
			// entity.
			uePersonEx.PropertyChanged -= uePerson_PropertyChanged;
			uePersonEx.PropertyChanged += uePerson_PropertyChanged;

			// Das Standardverhalten der ComboBoxen bei MouseWheel wird wieder hergestellt!
			tabPage1.Controls.OfType<CDbEvsaraComboBox>().Select(c => { c.MouseWheel -= comboBox_MouseWheel; c.MouseWheel -= comboBox_MouseWheel; return c; }).ToList();
			// Removing a handler that is not attached is a no-op. On the second and later calls to
			// InitEntity these two statements therefore leave the combos unchanged.
			tabPage2.Controls.OfType<CDbEvsaraComboBox>().Select(c => { c.MouseWheel -= comboBox_MouseWheel; c.MouseWheel -= comboBox_MouseWheel; return c; }).ToList();

			// From here on, text and selection changes are treated as real modifications by
			// OnUePersonUpdated.
			m_bInit = false;
			// The year handler is subscribed only after initialisation, so a year change
			// re-validates both country codes against values already shown.
			ShDossierEx.ErhebungsjahrChanged -= ShDossierEx_ErhebungsjahrChanged;
			ShDossierEx.ErhebungsjahrChanged += ShDossierEx_ErhebungsjahrChanged;
		}

		public override void UpdateControls() {
			// Hier nichts tun, um unschöne Aktualisierungen beim DisplayControls zu vermeiden.
			base.UpdateControls();
		}

		/// <summary>
		/// Fills only the four converted fields, each derived from the entity rather than bound
		/// directly. The ordinary bound controls are filled through SetControlDbValue in
		/// InitEntity.
		/// </summary>
		public override void DisplayControls() {
			DisplayNationalitaetLand();
			DisplayInChSeitJahr();
			DisplayTagmonat();
			DisplayGeburtsLandId();
		}

		public override bool IsModified() {
			return base.IsModified() || m_bModified;
		}

		/// <summary>
		/// The converted fields are written back only when the base binding succeeded. On failure
		/// the method returns false and leaves the entity's country ids, year and Tagmonat
		/// untouched.
		/// </summary>
		public override bool UpdateData() {
			bool bResult = false;
			if (base.UpdateData()) {
				UpdateNationalitaetLand();
				UpdateInChSeitJahr();
				UpdateTagmonat();
				UpdateGeburtsortLandId();
				bResult = true;
			}
			return bResult;
		}

		public override bool OnAfterInitNew() {
			InitComboboxes();
			return base.OnAfterInitNew();
		}

		/// <summary>
		/// If Entity is null, only InitComboboxes runs, and it returns without an entity. Otherwise
		/// InitEntity reloads the combos and all values.
		/// </summary>
		public override bool OnAfterInitEdit() {
			InitComboboxes();
			UePersonEx uePersonEx = (UePersonEx)Entity;
			if (uePersonEx != null) {
				InitEntity(uePersonEx);
			}
			return base.OnAfterInitEdit();
		}

		/// <summary>
		/// Each search button is enabled only when the panel is active and its code text box is
		/// enabled. The EnabledChanged handlers keep the buttons in step later on, without the
		/// active check.
		/// </summary>
		public override void EnableControls() {
			base.EnableControls();
			bool isActive = IsActive();
			buttonUePersonNationalitaetLand.Enabled = isActive && textBoxUePersonNationalitaetLandCode.Enabled;
			buttonUePersonGeburtslandId.Enabled = isActive && textBoxGeburtsLandId.Enabled;
			SetBackColors();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Every query gets the current DB operation and the entity's current value for that combo.
		/// Aufenthaltsstatus, Beschaeftigungsgrad and the four Erwerbsituation queries also depend
		/// on the dossier's sh_leistungsart_id, which is why leistungsart_changed reloads exactly
		/// those. Aufenthaltsstatus and Erwerbsituation lists are requested unsorted; the rest are
		/// sorted.
		/// </summary>
		public void InitComboboxes() {
			UePersonEx uePersonEx = (UePersonEx)Entity;
			if (uePersonEx != null) {
				comboBoxUePersonVerwandtschaftsgradId.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableExQuery(
					"v_verwandtschaftsgrad", m_eDbOperation, uePersonEx.GetDbValue("verwandtschaftsgrad_id"), isSorted: true, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonGeschlechtId.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableExQuery(
					"v_geschlecht", m_eDbOperation, uePersonEx.GetDbValue("geschlecht_id"), isSorted: true, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonZivilstandId.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableExQuery(
					"v_zivilstand", m_eDbOperation, uePersonEx.GetDbValue("zivilstand_id"), isSorted: true, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonAufenthaltsstatusId.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetAufenthaltstatusQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), BoDossier.IsWbsl(ShDossierEx.ShLeistungsartId, Program.s_dbObjectFactory), m_eDbOperation, uePersonEx.GetDbValue("aufenthaltsstatus_id"),
					isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonBeschaeftigungsgradId.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetLAKCodetableQuery(
					"v_beschaeftigungsgrad", ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.GetDbValue("beschaeftigungsgrad_id"),
					isSorted: true, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonErwerbsituationIndx1.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetErwerbsituationQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.UePersonErwerbsiteDbRow[1].GetDbValue("erwerbsituation_id"), isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonErwerbsituationIndx2.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetErwerbsituationQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.UePersonErwerbsiteDbRow[2].GetDbValue("erwerbsituation_id"), isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonErwerbsituationIndx3.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetErwerbsituationQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.UePersonErwerbsiteDbRow[3].GetDbValue("erwerbsituation_id"), isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonErwerbsituationIndx4.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetErwerbsituationQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.UePersonErwerbsiteDbRow[4].GetDbValue("erwerbsituation_id"), isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonAusbildungId.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableExQuery(
					"v_ausbildung", m_eDbOperation, uePersonEx.GetDbValue("ausbildung_id"), isSorted: true, Program.s_dbObjectFactory, Program.s_SpracheId));
			}
		}

		/// <summary>
		/// Looks up the code and the name for the stored country id. The name is looked up for the
		/// dossier year, so the label can differ between survey years. The code is copied into the
		/// DbValue so the binding holds the same text as the box.
		/// </summary>
		private void DisplayNationalitaetLand() {
			UePersonEx uePersonEx = (UePersonEx) Entity;
			if (uePersonEx != null) {
				textBoxUePersonNationalitaetLandCode.Text = LabelQueryHelper.GetCode("v_land", uePersonEx.GetDbValue("nationalitaet_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
				textBoxUePersonNationalitaetLandCode.DbValue.Value = textBoxUePersonNationalitaetLandCode.Text;
				labelUePersonNationalitaetLand.Text = LabelQueryHelper.GetBezeichnung(
					"v_land", uePersonEx.GetDbValue("nationalitaet_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
			}
		}
		
		/// <summary>
		/// Example: InChSeitJahr 1998 gives text "1998" and an unchecked box. A value of -11 gives
		/// empty text and a checked box. Null gives empty text and an unchecked box. The text
		/// DbValue is only overwritten when a real year is present.
		/// </summary>
		private void DisplayInChSeitJahr() {
			UePersonEx uePersonEx = (UePersonEx)Entity;
			if (uePersonEx != null) {
				int? inChSeitJahr = uePersonEx.InChSeitJahr;
				textBoxUePersonInChSeitJahr.Text = inChSeitJahr.HasValue && inChSeitJahr.Value != m_cnSeitGeburt ? inChSeitJahr.Value.ToString() : "";
				if (inChSeitJahr.HasValue && inChSeitJahr != m_cnSeitGeburt) {
					textBoxUePersonInChSeitJahr.DbValue.Value = textBoxUePersonInChSeitJahr.Text == "" ? (object) null : textBoxUePersonInChSeitJahr.Text;
				}
				checkBoxSeitGeburt.Checked = inChSeitJahr.HasValue && inChSeitJahr.Value == m_cnSeitGeburt;
				checkBoxSeitGeburt.DbValue.Value = checkBoxSeitGeburt.Checked;
			}
		}

		/// <summary>
		/// Runs only for the Edit operation. The stored "dd.MM" text is joined with the birth year
		/// and parsed with the current culture. For example, Tagmonat "07.03" and Geburtsjahr 1985
		/// give "07.03.1985", and the control's Year becomes 1985.
		/// </summary>
		private void DisplayTagmonat() {
			UePersonEx uePersonEx = (UePersonEx)Entity;
			if ((uePersonEx != null) && (m_eDbOperation == CDbDialog.DbOperation.Edit)) {
				DateTime tagMonat = default(DateTime);
				string parsingText = uePersonEx.Tagmonat != null ? uePersonEx.Tagmonat : string.Empty;
				if (parsingText != null) {
					if (uePersonEx.Geburtsjahr != null) {
						parsingText += "." + uePersonEx.Geburtsjahr.Value.ToString();
					}
				}
				// Without a birth year the text stays "dd.MM", which TryParse may still accept by
				// filling in the current year. If parsing fails, the control is cleared and its
				// Year falls back to the birth year or the current year.
				if (DateTime.TryParse(parsingText, out tagMonat)) {
					dateControlUePersonTagmonat.Text = tagMonat.ToString("dd.MM");
					dateControlUePersonTagmonat.DbValue.Value = tagMonat;
					dateControlUePersonTagmonat.Year = tagMonat.Year;
				} else {
					dateControlUePersonTagmonat.Text = "";
					dateControlUePersonTagmonat.DbValue.Value = null;
					if (uePersonEx.Geburtsjahr.HasValue) {
						dateControlUePersonTagmonat.Year = uePersonEx.Geburtsjahr.Value;
					} else {
						dateControlUePersonTagmonat.Year = DateTime.Now.Year;
					}
				}
			}
		}

		/// <summary>
		/// Same conversion as DisplayNationalitaetLand, for geburtsort_land_id and the
		/// birth-country controls.
		/// </summary>
		private void DisplayGeburtsLandId() {
			UePersonEx uePersonEx = (UePersonEx)Entity;
			if (uePersonEx != null) {
				textBoxGeburtsLandId.Text = LabelQueryHelper.GetCode("v_land", uePersonEx.GetDbValue("geburtsort_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
				textBoxGeburtsLandId.DbValue.Value = textBoxGeburtsLandId.Text;
				labelUePersonGeburtsortLand.Text = LabelQueryHelper.GetBezeichnung("v_land", uePersonEx.GetDbValue("geburtsort_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
			}
		}

		/// <summary>
		/// Only a three-character code or StaticVariables.WeissNichtLandId is looked up for the
		/// dossier year; the current id is passed along as well. Any other text is cleared and the
		/// id is set to null. For example, "CH" ends as an empty box and a null id.
		/// </summary>
		private void UpdateNationalitaetLand() {
			UePersonEx uePersonEx = (UePersonEx) Entity;
			if (uePersonEx != null) {
				string nationalitaetCode = textBoxUePersonNationalitaetLandCode.Text;
				if (nationalitaetCode.Length == 3 || nationalitaetCode == StaticVariables.WeissNichtLandId) {
					uePersonEx.NationalitaetLandId = LabelQueryHelper.GetIdByCode("v_land", nationalitaetCode, Program.s_dbObjectFactory, uePersonEx.NationalitaetLandId, ShDossierEx.Jahr);
				} else {
					textBoxUePersonNationalitaetLandCode.Text = string.Empty;
					uePersonEx.NationalitaetLandId = null;
				}
			}
		}

		/// <summary>
		/// The checkbox takes priority over the year text. Unchecked with empty or non-numeric text
		/// stores null; "2004" stores 2004.
		/// </summary>
		private void UpdateInChSeitJahr() {
			UePersonEx uePersonEx = (UePersonEx) Entity;
			if (uePersonEx != null) {
				if (checkBoxSeitGeburt.Checked) {
					uePersonEx.InChSeitJahr = m_cnSeitGeburt;
				}
				else {
					int value;
					uePersonEx.InChSeitJahr = int.TryParse(textBoxUePersonInChSeitJahr.Text, out value) ? (int?) value : null;
				}
			}
		}

		/// <summary>
		/// The DbValue is turned to text and parsed again to take out day and month. For example,
		/// 07.03.1985 is stored as "07.03". With no value or an unparsable one, Tagmonat becomes an
		/// empty string, not null.
		/// </summary>
		private void UpdateTagmonat() {
			UePersonEx uePersonEx = (UePersonEx) Entity;
			if (uePersonEx != null) {
				string tagmonat = string.Empty;
				int value = 1;
				int tag = 1;
				DateTime tagMonat;
				if (dateControlUePersonTagmonat.DbValue.Value != null && DateTime.TryParse(dateControlUePersonTagmonat.DbValue.Value.ToString(), out tagMonat)) {
					value = tagMonat.Month;
					tag = tagMonat.Day;
					tagmonat = $"{tag.ToString("D2")}.{value.ToString("D2")}";
				}
				uePersonEx.Tagmonat = tagmonat;
			}
		}

		/// <summary>
		/// Same rule as UpdateNationalitaetLand, applied to the birth-country code and
		/// GeburtsortLandId.
		/// </summary>
		private void UpdateGeburtsortLandId() {
			UePersonEx uePersonEx = (UePersonEx) Entity;
			if (uePersonEx != null) {
				string geburtsortCode = textBoxGeburtsLandId.Text;
				if (geburtsortCode.Length == 3 || geburtsortCode == StaticVariables.WeissNichtLandId) {
					uePersonEx.GeburtsortLandId = LabelQueryHelper.GetIdByCode("v_land", geburtsortCode, Program.s_dbObjectFactory, uePersonEx.GeburtsortLandId, ShDossierEx.Jahr);
				} else {
					textBoxGeburtsLandId.Text = string.Empty;
					uePersonEx.GeburtsortLandId = null;
				}
			}
		}
		#endregion

		#region Event-handling (m_xxx_xxx)
		/// <summary>
		/// Sets the panel caption to "Person" followed by the given index, for example "Person 2".
		/// </summary>
		internal void SetText(int index) {
			Text = string.Format("Person {0}", index);
		}

		/// <summary>
		/// The button shows the help of its code text box, so both share the help key taken from
		/// the box's Tag.
		/// </summary>
		private void buttonUePersonNationalitaetLand_Enter(object sender, EventArgs e) {
			ShowHelp(textBoxUePersonNationalitaetLandCode.Tag as string);
		}

		/// <summary>
		/// The dialog opens with the current code and, when a dossier is available, that dossier's
		/// survey year. On OK the entity id, code text and label are updated. Setting the text
		/// raises TextChanged, which repeats the lookup unless the update flags suppress it.
		/// </summary>
		private void buttonUePersonNationalitaetLand_Click(object sender, EventArgs e) {
			SuchenDlg dlg = new SuchenDlg {
				Text = label8.Text,
				Id = textBoxUePersonNationalitaetLandCode.Text,
				DbOperation = m_eDbOperation,
				SuchenType = SuchenType.eSuchenLand
			};
			if (m_ucSectionManager != null && m_ucSectionManager.ShDossierEx != null) {
				dlg.Erhebungsjahr = m_ucSectionManager.ShDossierEx.Jahr.Value;
			}
			if (dlg.ShowDialog() == DialogResult.OK) {
				UePersonEx uePersonEx = (UePersonEx)Entity;
				uePersonEx.NationalitaetLandId = LabelQueryHelper.GetIdByCode("v_land", dlg.Code, Program.s_dbObjectFactory, uePersonEx?.NationalitaetLandId, ShDossierEx.Jahr);
				textBoxUePersonNationalitaetLandCode.Text = dlg.Code;
				labelUePersonNationalitaetLand.Text = dlg.Bezeichnung;
			}
		}

		/// <summary>
		/// This is the common path for the change handlers. It does nothing while controls are
		/// being refreshed or InitEntity is running. Otherwise it marks the entity modified,
		/// commits the given control's value, passes the change to the dossier and sets
		/// m_bModified.
		/// </summary>
		private void OnUePersonUpdated(UePersonEx uePersonEx, UePersonChangedEventArgs e, IDbControl control) {
			if (!m_bIsUpdateControls && (uePersonEx != null)) {
				if (!m_bInit) {
					uePersonEx.Modified = true;
					// Update binding to prevent updating of tx_last_edit in c_sh_dossier
					control.UpdateData();
					ShDossierEx.OnUePersonUpdated(e);
					m_bModified = true;
				}
			}
		}

		private void textBoxUePersonNachname_TextChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.Nachname), textBoxUePersonNachname);
		}

		private void textBoxUePersonVorname_TextChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.Vorname), textBoxUePersonVorname);
		}

		private void textBoxFruehererName_TextChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.FruehererName), textBoxFruehererName);
		}

		private void comboBoxUePersonGeschlecht_SelectionChangeCommitted(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.GeschlechtId), comboBoxUePersonGeschlechtId);
		}

		/// <summary>
		/// Handles this change itself rather than through OnUePersonUpdated. It checks only
		/// m_bIsUpdateControls and reports the change as IstEhegatte. It then prefills sex and
		/// marital status, but only while those combos are still empty, so it never overwrites a
		/// choice.
		/// </summary>
		private void comboBoxUePersonVerwandtschaftsgradId_SelectionChangeCommitted(object sender, EventArgs e) {
			if (!m_bIsUpdateControls) {
				UePersonEx uePersonEx = (UePersonEx)Entity;
				if (uePersonEx != null) {
					uePersonEx.Modified = true;
					// Update binding to prevent updating of tx_last_edit in c_sh_dossier
					comboBoxUePersonVerwandtschaftsgradId.UpdateData();
					ShDossierEx.OnUePersonUpdated(new UePersonChangedEventArgs(uePersonEx, PersonChangedType.IstEhegatte));
					m_bModified = true;
					// Unter den Verwandtschaftsgrad ist das Geschlecht und der Zivilstand der Person zu prüfen.
					int iV04;
					// The sex default needs the dialog variable V04.02 to parse as an integer.
					// Example: V04.02 = 1 with relation "1" gives 3 - 1 = 2, while relation "18"
					// copies 1.
					if ((comboBoxUePersonGeschlechtId.CurrentValueAsString == "") && (int.TryParse(m_ucSectionManager.DossierDetailDlg.VariableList["V04.02"].Value, out iV04))) {
						switch (comboBoxUePersonVerwandtschaftsgradId.CurrentValueAsString) {
							case "1":						// Ehepartner
								comboBoxUePersonGeschlechtId.DbValue.Value = 3 - iV04; 
								comboBoxUePersonGeschlechtId.UpdateControl();
								break;
							case "18":						// Eingetr. Partner
								comboBoxUePersonGeschlechtId.DbValue.Value = iV04;
								comboBoxUePersonGeschlechtId.UpdateControl();
								break;
						}
					}
					// Marital status defaults: relation "1" sets 2, relations "3" and "4" set 1,
					// and "18" sets 6. Any other relation leaves the combo empty.
					if (comboBoxUePersonZivilstandId.CurrentValueAsString == "") {
						switch (comboBoxUePersonVerwandtschaftsgradId.CurrentValueAsString) {
							case "1":						// Ehepartner
								comboBoxUePersonZivilstandId.DbValue.Value = 2;
								comboBoxUePersonZivilstandId.UpdateControl();
								break;
							case "3":						// Lebenspartner
							case "4":						// Konkubinatspartner
								comboBoxUePersonZivilstandId.DbValue.Value = 1;
								comboBoxUePersonZivilstandId.UpdateControl();
								break;
							case "18":						// Eingetr. Partner
								comboBoxUePersonZivilstandId.DbValue.Value = 6;
								comboBoxUePersonZivilstandId.UpdateControl();
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reports a birth-year change through OnUePersonUpdated, the same way
		/// textBoxUePersonGeburtsjahr_TextChanged does.
		/// </summary>
		private void OnUePersonGeburtsjahrChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.Geburtsjahr), textBoxUePersonGeburtsjahr);
		}

		/// <summary>
		/// Reloads only the combos whose item lists depend on the dossier's Leistungsart. The
		/// entity's current values are passed so each combo can reselect its entry.
		/// </summary>
		private void leistungsart_changed(object sender, EventArgs e) {
			UePersonEx uePersonEx = (UePersonEx)Entity;
			if (uePersonEx != null) {
				comboBoxUePersonAufenthaltsstatusId.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetAufenthaltstatusQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), BoDossier.IsWbsl(ShDossierEx.ShLeistungsartId, Program.s_dbObjectFactory), m_eDbOperation, uePersonEx.GetDbValue("aufenthaltsstatus_id"),
					isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonBeschaeftigungsgradId.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetLAKCodetableQuery(
					"v_beschaeftigungsgrad", ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.GetDbValue("beschaeftigungsgrad_id"),
					isSorted: true, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonErwerbsituationIndx1.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetErwerbsituationQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.UePersonErwerbsiteDbRow[1].GetDbValue("erwerbsituation_id"), isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonErwerbsituationIndx2.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetErwerbsituationQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.UePersonErwerbsiteDbRow[2].GetDbValue("erwerbsituation_id"), isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonErwerbsituationIndx3.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetErwerbsituationQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.UePersonErwerbsiteDbRow[3].GetDbValue("erwerbsituation_id"), isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxUePersonErwerbsituationIndx4.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetErwerbsituationQuery(
					ShDossierEx.GetDbValue("sh_leistungsart_id"), m_eDbOperation, uePersonEx.UePersonErwerbsiteDbRow[4].GetDbValue("erwerbsituation_id"), isSorted: false, Program.s_dbObjectFactory, Program.s_SpracheId));
			}
		}

		/// <summary>
		/// Wired to SelectedIndexChanged, so it also fires on programmatic selection. Besides
		/// OnUePersonUpdated it commits the sender's value and raises the entity's Erwerbsituation
		/// notification, unless controls are being refreshed.
		/// </summary>
		private void OnErwerbsituationChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.ErwerbssituationId), (CDbComboBox)sender);
			if (!m_bIsUpdateControls && (sender is CDbComboBox)) {
				m_bModified = true;
				((CDbComboBox)sender).UpdateData();
				UePersonEx uePersonEx = (UePersonEx)Entity;
				if (uePersonEx != null) {
					uePersonEx.Modified = true;
					uePersonEx.OnErwerbsituationIdChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Validates the code as it is typed. A code that resolves to an id is upper-cased, its
		/// name is shown and the entity id is set at once. An unknown code only shows the
		/// invalid-value text and keeps the previous entity id.
		/// </summary>
		private void textBoxUePersonNationalitaetLandCode_TextChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.NationalitaetLandId), textBoxUePersonNationalitaetLandCode);
			if (!m_bIsUpdateControls && (sender is TextBox)) {
				UePersonEx uePersonEx = (UePersonEx)Entity;
				var nationalitaetLandId = LabelQueryHelper.GetIdByCode("v_land", textBoxUePersonNationalitaetLandCode.Text, Program.s_dbObjectFactory, uePersonEx?.NationalitaetLandId, ShDossierEx.Jahr);
				if (nationalitaetLandId != null) {
					textBoxUePersonNationalitaetLandCode.Text = textBoxUePersonNationalitaetLandCode.Text.ToUpper();
					// GetBezeichnung takes a DbValue, so the looked-up id is wrapped in a
					// temporary one.
					CDbValueInt32 cdbValueLand = (CDbValueInt32)CDbValueFactory.CreateDbValue("nationalitaet_land_id", typeof(int), true);
					cdbValueLand.Value = nationalitaetLandId;
					labelUePersonNationalitaetLand.Text = LabelQueryHelper.GetBezeichnung("v_land", cdbValueLand, 
						Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
					uePersonEx.NationalitaetLandId = nationalitaetLandId;
				} else {
					labelUePersonNationalitaetLand.Text = Resources.IDS_UNGUELTIGER_WERT;
				}
			}
		}

		private void textBoxUePersonVersichertennummer_TextChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.VersichertenNr), textBoxUePersonVersichertennummer);
		}

		private void textBoxGeburtsort_TextChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.Geburtsort), textBoxGeburtsort);
		}

		/// <summary>
		/// Same live validation as the nationality code, for the birth-country code and
		/// GeburtsortLandId.
		/// </summary>
		private void textBoxGeburtsLandId_TextChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.GeburtsortLandId), textBoxGeburtsLandId);
			if (!m_bIsUpdateControls && (sender is TextBox)) {
				UePersonEx uePersonEx = (UePersonEx)Entity;
				var geburtsortLandId = LabelQueryHelper.GetIdByCode("v_land", textBoxGeburtsLandId.Text, Program.s_dbObjectFactory, uePersonEx?.GeburtsortLandId, ShDossierEx.Jahr);
				if (geburtsortLandId != null) {
					textBoxGeburtsLandId.Text = textBoxGeburtsLandId.Text.ToUpper();
					CDbValueInt32 cdbValueLand = (CDbValueInt32)CDbValueFactory.CreateDbValue("geburtsort_land_id", typeof(int), true);
					cdbValueLand.Value = geburtsortLandId;
					labelUePersonGeburtsortLand.Text = LabelQueryHelper.GetBezeichnung("v_land", cdbValueLand,
						Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
					uePersonEx.GeburtsortLandId = geburtsortLandId;
				} else {
					labelUePersonGeburtsortLand.Text = Resources.IDS_UNGUELTIGER_WERT;
				}
			}
		}

		/// <summary>
		/// Return in either code box opens the matching search dialog by clicking its button. Every
		/// other key, and Return elsewhere, goes to the base class.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			bool processed = false;

			// (return)
			if (keyData == Keys.Return) {
				Button button = null;

				Control control = ActiveControl;
				if (control == textBoxUePersonNationalitaetLandCode) {
					button = buttonUePersonNationalitaetLand;
				} else if (control == textBoxGeburtsLandId) {
					button = buttonUePersonGeburtslandId;
				}

				if (button != null) {
					// Fake button-click
					button.PerformClick();
					processed = true;
				}
			}

			// If not processed by any of my sub-controls, test my parent:
			if (!processed)
				processed = base.ProcessCmdKey(ref msg, keyData);

			return processed;
		}

		/// <summary>
		/// Mirrors entity property changes into the controls and marks the panel modified.
		/// Properties not named here are ignored. For Geburtsjahr, a null value shows as an empty
		/// box, because an empty Nullable prints as "". The two country ids are re-displayed
		/// through their Display methods.
		/// </summary>
		private void uePerson_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			UePersonEx uePersonEx = (UePersonEx)Entity;
			if (e.PropertyName == "Nachname") {
				textBoxUePersonNachname.Text = uePersonEx.Nachname;
				m_bModified = true;
			} else if (e.PropertyName == "Vorname") {
				textBoxUePersonVorname.Text = uePersonEx.Vorname;
				m_bModified = true;
			} else if (e.PropertyName == "FruehererName") {
				textBoxFruehererName.Text = uePersonEx.FruehererName;
				m_bModified = true;
			} else if (e.PropertyName == "GeschlechtId") {
				comboBoxUePersonGeschlechtId.SelectItem(uePersonEx.GetDbValue("geschlecht_id"));
				m_bModified = true;
			} else if (e.PropertyName == "Geburtsjahr") {
				textBoxUePersonGeburtsjahr.Text = uePersonEx.Geburtsjahr.ToString();
				m_bModified = true;
			} else if (e.PropertyName == "NationalitaetLandId") {
				DisplayNationalitaetLand();
				m_bModified = true;
			} else if (e.PropertyName == "Geburtsort") {
				textBoxGeburtsort.Text = uePersonEx.Geburtsort;
				m_bModified = true;
			} else if (e.PropertyName == "Tagmonat") {
				dateControlUePersonTagmonat.Text = uePersonEx.Tagmonat;
				m_bModified = true;
			} else if (e.PropertyName == "Versichertennummer") {
				textBoxUePersonVersichertennummer.Text = uePersonEx.Versichertennummer;
				m_bModified = true;
			} else if (e.PropertyName == "GeburtsortLandId") {
				DisplayGeburtsLandId();
				m_bModified = true;
			}
		}

		/// <summary>
		/// Shows the birth-country code box's help when focus reaches its button.
		/// </summary>
		private void buttonUePersonGeburtslandId_Enter(object sender, EventArgs e) {
			ShowHelp(textBoxGeburtsLandId.Tag as string);
		}

		/// <summary>
		/// Same flow as the nationality search, writing GeburtsortLandId, the code text and the
		/// label.
		/// </summary>
		private void buttonUePersonGeburtslandId_Click(object sender, EventArgs e) {
			SuchenDlg dlg = new SuchenDlg {
				Text = label16.Text,
				Id = textBoxGeburtsLandId.Text,
				DbOperation = m_eDbOperation,
				SuchenType = SuchenType.eSuchenLand
			};
			if (m_ucSectionManager != null && m_ucSectionManager.ShDossierEx != null) {
				dlg.Erhebungsjahr = m_ucSectionManager.ShDossierEx.Jahr.Value;
			}
			if (dlg.ShowDialog() == DialogResult.OK) {
				UePersonEx uePersonEx = (UePersonEx)Entity;
				uePersonEx.GeburtsortLandId = LabelQueryHelper.GetIdByCode("v_land", dlg.Code, Program.s_dbObjectFactory, uePersonEx?.GeburtsortLandId, ShDossierEx.Jahr);
				textBoxGeburtsLandId.Text = dlg.Code;
				labelUePersonGeburtsortLand.Text = dlg.Bezeichnung;
			}
		}

		/// <summary>
		/// When focus leaves the birth-year box, the day-month control is realigned to the new
		/// year.
		/// </summary>
		private void textBoxUePersonGeburtsjahr_Leave(object sender, EventArgs e) {
			SetGeburtsjahrTagMonatFromControls();
		}

		private void textBoxUePersonGeburtsjahr_TextChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.Geburtsjahr), textBoxUePersonGeburtsjahr);
		}
		#endregion

		#region Event-handling (dateControlUePersonTagmonat_xxx)
		/// <summary>
		/// Same parsing as DisplayTagmonat, but it runs in any DB operation. It sets
		/// m_bIsUpdateControls around the work so dateControlUePersonTagmonat_Changed does not copy
		/// the text back into the entity.
		/// </summary>
		private void SetControlDbValueTagMonat(UePersonEx uePersonEx) {
			m_bIsUpdateControls = true;
			DateTime tagMonat = default(DateTime);
			string parsingText = uePersonEx.Tagmonat != null ? uePersonEx.Tagmonat : string.Empty;
			if (parsingText != null) {
				if (uePersonEx.Geburtsjahr != null) {
					parsingText += "." + uePersonEx.Geburtsjahr.Value.ToString();
				}
			}
			if (DateTime.TryParse(parsingText, out tagMonat)) {
				dateControlUePersonTagmonat.Text = tagMonat.ToString("dd.MM");
				dateControlUePersonTagmonat.DbValue.Value = tagMonat;
				dateControlUePersonTagmonat.Year = tagMonat.Year;
			} else {
				dateControlUePersonTagmonat.Text = "";
				dateControlUePersonTagmonat.DbValue.Value = null;
				if (uePersonEx.Geburtsjahr.HasValue) {
					dateControlUePersonTagmonat.Year = uePersonEx.Geburtsjahr.Value;
				}
				else {
					dateControlUePersonTagmonat.Year = DateTime.Now.Year;
				}
			}
			m_bIsUpdateControls = false;
		}

		/// <summary>
		/// Changes only the day-month control. The entity's Tagmonat is written later by the
		/// control's DateEdited and Leave handlers or by UpdateTagmonat.
		/// </summary>
		private void SetGeburtsjahrTagMonatFromControls() {
			int year;
			if (!int.TryParse(textBoxUePersonGeburtsjahr.Text, out year)) {
				year = DateTime.Now.Year;
			}
			
			DateTime tagmonat;
			if (DateTime.TryParse(dateControlUePersonTagmonat.CurrentValueAsString, out tagmonat)) {
				// The year comes from the birth-year box, or the current year when it is not
				// numeric. A 29 February combined with a non-leap year becomes 28 February.
				DateTime newTagmonat = new DateTime(year, tagmonat.Month, Math.Min(tagmonat.Day, DateTime.DaysInMonth(year, tagmonat.Month)));
				dateControlUePersonTagmonat.Text = newTagmonat.ToShortDateString();
				dateControlUePersonTagmonat.ShowFormattedDate();
			}
			else {
				// An unparsable day-month is cleared, but the control still receives the year, for
				// example the current year when the birth-year text was "abc".
				dateControlUePersonTagmonat.Text = string.Empty;
				dateControlUePersonTagmonat.Year = year;
			}
		}

		/// <summary>
		/// Both DateEdited and Leave copy the control text into Tagmonat. Only Leave also reports
		/// the change to the dossier.
		/// </summary>
		private void dateControlUePersonTagmonat_DateEdited(object sender, EventArgs e) {
			dateControlUePersonTagmonat_Changed();
		}

		private void dateControlUePersonTagmonat_Leave(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.GeburtsjahrMonat), dateControlUePersonTagmonat);
			dateControlUePersonTagmonat_Changed();
		}

		/// <summary>
		/// Copies the control's displayed Text, not its DbValue, into Tagmonat. The copy is skipped
		/// during control refreshes.
		/// </summary>
		private void dateControlUePersonTagmonat_Changed() {
			if (!m_bIsUpdateControls) {
				UePersonEx uePersonEx = (UePersonEx)Entity;
				if (uePersonEx != null) {
					uePersonEx.Tagmonat = dateControlUePersonTagmonat.Text;
				}
			}
		}

		/// <summary>
		/// Keeps the search button's enabled state equal to its code box's. EnableControls adds the
		/// panel-active check on top.
		/// </summary>
		private void textBoxUePersonNationalitaetLandCode_EnabledChanged(object sender, EventArgs e) {
			buttonUePersonNationalitaetLand.Enabled = textBoxUePersonNationalitaetLandCode.Enabled;
		}

		/// <summary>
		/// Same enabled-state link for the birth-country box and its button.
		/// </summary>
		private void textBoxGeburtsLandId_EnabledChanged(object sender, EventArgs e) {
			buttonUePersonGeburtslandId.Enabled = textBoxGeburtsLandId.Enabled;
		}
		#endregion

		/// <summary>
		/// Reports the marital-status selection through OnUePersonUpdated with the change type
		/// given here.
		/// </summary>
		private void comboBoxUePersonZivilstandId_SelectionChangeCommitted(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.GeburtsjahrMonat), comboBoxUePersonZivilstandId);
		}

		private void comboBoxUePersonAufenthaltsstatusId_SelectionChangeCommitted(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.AufenthaltsstatusId), comboBoxUePersonAufenthaltsstatusId);
		}

		/// <summary>
		/// The year text and the checkbox below both report InChSeitJahr, because
		/// UpdateInChSeitJahr stores both in that one field.
		/// </summary>
		private void textBoxUePersonInChSeitJahr_TextChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.InChSeitJahr), textBoxUePersonInChSeitJahr);
		}

		private void checkBoxSeitGeburt_CheckedChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.InChSeitJahr), checkBoxSeitGeburt);
		}

		private void comboBoxUePersonAusbildungId_SelectionChangeCommitted(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.AusbildungsId), comboBoxUePersonAusbildungId);
		}

		/// <summary>
		/// Fires on any index change, including programmatic ones. OnUePersonUpdated's flags filter
		/// out refreshes and initialisation.
		/// </summary>
		private void comboBoxUePersonBeschaeftigungsgradId_SelectedIndexChanged(object sender, EventArgs e) {
			OnUePersonUpdated((UePersonEx)Entity, new UePersonChangedEventArgs((UePersonEx)Entity, PersonChangedType.BeschaeftigungsgradId), comboBoxUePersonBeschaeftigungsgradId);
		}

		/// <summary>
		/// When the survey year changes, both enabled code boxes are checked again through their
		/// TextChanged handlers. The box is passed as sender, as the designer wiring would, so a
		/// code is looked up again and its label re-fetched for the new year.
		/// </summary>
		private void ShDossierEx_ErhebungsjahrChanged(object sender, EventArgs e) {
			if (textBoxUePersonNationalitaetLandCode.Enabled) {
				textBoxUePersonNationalitaetLandCode_TextChanged(textBoxUePersonNationalitaetLandCode, null);
			}
			if (textBoxGeburtsLandId.Enabled) {
				textBoxGeburtsLandId_TextChanged(textBoxGeburtsLandId, null);
			}
		}
	}
}
#pragma warning restore 1591
