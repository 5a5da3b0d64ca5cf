/*
 * Lets the user edit the applicant and household fields of a dossier as one section panel.
 * InitSection binds the input controls to DbValues of AntragstellerDbRow and DossierDbRow and
 * subscribes to events of ShDossierEx. OnAfterInitNew and OnAfterInitEdit fill the combo boxes.
 * DisplayControls turns stored land IDs and the in_ch_seit_jahr value into text, and UpdateData
 * writes those texts back into ShDossierEx after the base class has stored the bound values.
 * Change handlers write straight into the model and set m_bModified, except while the base flag
 * m_bIsUpdateControls is set; the UPI button searches through the IUpi service and can apply a
 * matched person's values.
 */
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using Concevis.Diagnostics;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UPIQuery;

namespace EVSARA.Sections
{
	/// <summary>
	/// Section panel for CategoryID.eDemographie and SectionID.eDemoAntragsteller that overrides
	/// the lifecycle hooks of UCSectionPanelBase.
	/// </summary>
	public class UCSectionDemoAntragsteller : UCSectionPanelBase
	{
		/// <summary>
		/// Tracks edits that handlers write straight into ShDossierEx rather than through bound
		/// DbValues; InitSection clears it and IsModified ORs it with the base result.
		/// </summary>
		private bool m_bModified = false;

		/// <summary>
		/// Used by the UPI button for the person search and the lookup by Versichertennummer; its
		/// IsAuthenticated also takes part in enabling that button.
		/// </summary>
		private IUpi m_upiService;

		/// <summary>
		/// Value UpdateInChSeitJahr stores in Antragsteller.InChSeitJahr when checkBoxSeitGeburt is
		/// ticked; DisplayInChSeitJahr maps it back to a ticked box and an empty year field. The
		/// literal -11 in both methods has to stay equal to this constant.
		/// </summary>
		private const int m_cnSeitGeburt = -11;

		/// <summary>
		/// Designer container; nothing in InitializeComponent assigns it, and Dispose only disposes
		/// it when it is not null.
		/// </summary>
		private IContainer components = (IContainer)null;

		private Label labelSection;

		private Label label6;

		private Label label5;

		private CDbEvsaraComboBox comboBoxAntragstellerZivilstandId;

		private Label label4;

		private CDbEvsaraComboBox comboBoxAntragstellerGeschlechtId;

		private Label label3;

		private Label label1;

		private Label labelAntragstellerNationalitaetLand;

		private Button buttonAntragstellerNationalitaetLand;

		/// <summary>
		/// Bound to a standalone DbValue rather than a row column, so DisplayNationalitaetLand and
		/// UpdateNationalitaetLand translate between this code and nationalitaet_land_id.
		/// </summary>
		private CDbTextBox textBoxAntragstellerNationalitaetLandCode;

		private Label label7;

		/// <summary>
		/// Has no change handler; DisplayInChSeitJahr sets it and UpdateInChSeitJahr reads it.
		/// </summary>
		private CDbCheckBox checkBoxSeitGeburt;

		/// <summary>
		/// The designer sets both MinLength and MaxLength to 4.
		/// </summary>
		private CDbNumericTextBox textBoxAntragstellerInChSeitJahr;

		private Label label8;

		private Label label9;

		private CDbEvsaraComboBox comboBoxAntragstellerBAlleinImHh;

		private Label label10;

		private Label label11;

		private CDbNumericTextBox textBoxDossierAnzPersonenHh;

		private CDbNumericTextBox textBoxDossierAnzPersonenUe;

		private CDbEvsaraComboBox comboBoxAntragstellerAufenthaltsstatusId;

		private CDbDateControl dateControlAntragstellerDatGeburt;

		private Button buttonUPI;

		private Label label2;

		private CDbTextBox textBoxGeburtsort;

		private Label labelAntragstellerGeburtsortLand;

		private Button buttonAntragstellerGeburtslandId;

		/// <summary>
		/// Bound to a standalone DbValue; DisplayGeburtsLandId and UpdateGeburtsortLandId translate
		/// between this code and geburtsort_land_id.
		/// </summary>
		private CDbTextBox textBoxGeburtsLandId;

		private Label label13;

		private Label label12;

		/// <summary>
		/// Builds the controls, keeps the UPI service and sets the first enabled state of the UPI
		/// button.
		/// </summary>
		public UCSectionDemoAntragsteller(IUpi upiService)
			: base(Resources.IDS_CATEGORY_NAME_DEMOGRAPHIE, Resources.IDS_CATEGORY_TITLE_DEMOGRAPHIE, CategoryID.eDemographie, Resources.IDS_SECTION_NAME_DEMO_ANTRAGSTELLER, Resources.IDS_SECTION_TITLE_DEMO_ANTRAGSTELLER, SectionID.eDemoAntragsteller)
		{
			// Must run first, because every following line uses controls the designer code
			// creates.
			InitializeComponent();
			// Keeps the date editor button out of the tab order; PerformLayout applies the change
			// right away.
			dateControlAntragstellerDatGeburt.ShowEditorButtonTabStop = false;
			((Control)(object)dateControlAntragstellerDatGeburt).PerformLayout();
			m_upiService = upiService;
			((Control)(object)buttonUPI).Enabled = m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1;
			// Attaches comboBox_MouseWheel to every CDbEvsaraComboBox that is a direct child of
			// this panel; ToList exists only to force the lazy Select to run.
			this.Controls.OfType<CDbEvsaraComboBox>().Select((Func<CDbEvsaraComboBox, CDbEvsaraComboBox>)delegate(CDbEvsaraComboBox c)
			{
				((Control)(object)c).MouseWheel += comboBox_MouseWheel;
				return c;
			}).ToList();
		}

		public override void LoadSettings(string sUserConfigKeyName)
		{
		}

		public override void SaveSettings(string sUserConfigKeyName)
		{
		}

		/// <summary>
		/// Called before the data is shown: it registers the controls with their values and wires
		/// the model events.
		/// </summary>
		public override void InitSection()
		{
			// Cleared before base.InitSection so that a new load starts unmodified.
			m_bModified = false;
			base.InitSection();
			// These controls are bound to real columns of the applicant row, so the base class
			// moves their values in and out.
			AddControl(comboBoxAntragstellerGeschlechtId, AntragstellerDbRow.GetDbValue("geschlecht_id"));
			AddControl(comboBoxAntragstellerZivilstandId, AntragstellerDbRow.GetDbValue("zivilstand_id"));
			AddControl(comboBoxAntragstellerAufenthaltsstatusId, AntragstellerDbRow.GetDbValue("aufenthaltsstatus_id"));
			AddControl(comboBoxAntragstellerBAlleinImHh, AntragstellerDbRow.GetDbValue("b_allein_im_hh"));
			AddControl(dateControlAntragstellerDatGeburt, AntragstellerDbRow.GetDbValue("dat_geburt"));
			// Has no row behind it; created only so the text box can be registered, with the
			// code-to-ID translation done by hand.
			CDbValueString inDbValue = (CDbValueString)CDbValueFactory.CreateDbValue("nationalitaet_land_alpha_code", typeof(string), true);
			AddControl(textBoxAntragstellerNationalitaetLandCode, inDbValue);
			AddControl(textBoxAntragstellerInChSeitJahr, AntragstellerDbRow.GetDbValue("in_ch_seit_jahr"));
			// Standalone value for the check box; the year column alone carries its meaning
			// through the -11 value.
			CDbValueBoolean inDbValue2 = (CDbValueBoolean)CDbValueFactory.CreateDbValue("seit_geburt", typeof(bool), true);
			AddControl(checkBoxSeitGeburt, inDbValue2);
			AddControl(textBoxGeburtsort, AntragstellerDbRow.GetDbValue("geburtsort"));
			// Standalone value, translated to geburtsort_land_id by DisplayGeburtsLandId and
			// UpdateGeburtsortLandId.
			CDbValueString inDbValue3 = (CDbValueString)CDbValueFactory.CreateDbValue("geburtsland_alpha_code", typeof(string), true);
			AddControl(textBoxGeburtsLandId, inDbValue3);
			// The two counts come from the dossier row, not the applicant row.
			AddControl(textBoxDossierAnzPersonenHh, DossierDbRow.GetDbValue("anz_personen_hh"));
			AddControl(textBoxDossierAnzPersonenUe, DossierDbRow.GetDbValue("anz_personen_ue"));
			((ShDossier)ShDossierEx).LeistungsartChanged -= leistungsart_changed;
			((ShDossier)ShDossierEx).LeistungsartChanged += leistungsart_changed;
			// Removing before adding keeps a single subscription when InitSection runs more than
			// once.
			ShDossierEx.Antragsteller.PropertyChanged -= antragsteller_PropertyChanged;
			ShDossierEx.Antragsteller.PropertyChanged += antragsteller_PropertyChanged;
			// Rechecks both land codes whenever the survey year of the dossier changes.
			ShDossierEx.ErhebungsjahrChanged += ShDossierEx_ErhebungsjahrChanged;
		}

		/// <summary>
		/// Fills the combo boxes before handing on to the base for a new record.
		/// </summary>
		public override bool OnAfterInitNew()
		{
			InitComboboxes();
			return base.OnAfterInitNew();
		}

		/// <summary>
		/// Fills the combo boxes and re-enables the UPI button under the constructor's condition.
		/// When that condition is false, the button keeps its current state.
		/// </summary>
		public override bool OnAfterInitEdit()
		{
			InitComboboxes();
			if (m_upiService.IsAuthenticated || Program.s_SedexProfile.DefaultSedexProfile.Sync.Active == 1 || Program.s_SedexProfile.DefaultSedexProfile.Async.Active == 1)
			{
				((Control)(object)buttonUPI).Enabled = true;
			}
			return base.OnAfterInitEdit();
		}

		public override void UpdateControls()
		{
			base.UpdateControls();
		}

		/// <summary>
		/// Does not call the base; it only fills the three fields that have no direct column
		/// binding.
		/// </summary>
		public override void DisplayControls()
		{
			DisplayNationalitaetLand();
			DisplayGeburtsLandId();
			DisplayInChSeitJahr();
		}

		/// <summary>
		/// The section's own writes run only after base.UpdateData returns true. Otherwise nothing
		/// here is written and false is returned. The land codes and year go first, then the
		/// household counts that depend on the b_allein_im_hh combo box.
		/// </summary>
		public override bool UpdateData()
		{
			bool result = false;
			if (base.UpdateData())
			{
				UpdateNationalitaetLand();
				UpdateGeburtsortLandId();
				UpdateInChSeitJahr();
				UpdateAnzPersonenHh();
				UpdateAnzPersonenUe();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Each search button follows its text box and is off while the section is not active.
		/// </summary>
		public override void EnableControls()
		{
			base.EnableControls();
			bool flag = IsActive();
			((Control)buttonAntragstellerNationalitaetLand).Enabled = flag && ((Control)textBoxAntragstellerNationalitaetLandCode).Enabled;
			((Control)buttonAntragstellerGeburtslandId).Enabled = flag && ((Control)textBoxGeburtsLandId).Enabled;
		}

		/// <summary>
		/// The non-short-circuit | evaluates base.IsModified even when m_bModified is already true.
		/// </summary>
		public override bool IsModified()
		{
			return m_bModified | base.IsModified();
		}

		/// <summary>
		/// Return in either land-code box clicks its search button and consumes the key. Return
		/// anywhere else, and every other key, goes to the base.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			bool flag = false;
			if (keyData == Keys.Return)
			{
				Button targetButton = null;
				Control activeControl = this.ActiveControl;
				if (activeControl == (Control)(object)textBoxAntragstellerNationalitaetLandCode)
				{
					targetButton = buttonAntragstellerNationalitaetLand;
				}
				else if (activeControl == (Control)(object)textBoxGeburtsLandId)
				{
					targetButton = buttonAntragstellerGeburtslandId;
				}
				if (targetButton != null)
				{
					targetButton.PerformClick();
					flag = true;
				}
			}
			if (!flag)
			{
				flag = base.ProcessCmdKey(ref msg, keyData);
			}
			return flag;
		}

		/// <summary>
		/// Looks up the v_land code of the stored nationalitaet_land_id, shows it and copies it
		/// into the box's standalone DbValue. The label gets the land's name for ShDossierEx.Jahr.
		/// Also called when Antragsteller.NationalitaetLandId changes.
		/// </summary>
		private void DisplayNationalitaetLand()
		{
			((Control)textBoxAntragstellerNationalitaetLandCode).Text = LabelQueryHelper.GetCode("v_land", AntragstellerDbRow.GetDbValue("nationalitaet_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
			textBoxAntragstellerNationalitaetLandCode.DbValue.Value = ((Control)textBoxAntragstellerNationalitaetLandCode).Text;
			((Control)labelAntragstellerNationalitaetLand).Text = LabelQueryHelper.GetBezeichnung("v_land", AntragstellerDbRow.GetDbValue("nationalitaet_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
		}

		/// <summary>
		/// Same steps as DisplayNationalitaetLand for geburtsort_land_id.
		/// </summary>
		private void DisplayGeburtsLandId()
		{
			((Control)textBoxGeburtsLandId).Text = LabelQueryHelper.GetCode("v_land", AntragstellerDbRow.GetDbValue("geburtsort_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory);
			textBoxGeburtsLandId.DbValue.Value = ((Control)textBoxGeburtsLandId).Text;
			((Control)labelAntragstellerGeburtsortLand).Text = LabelQueryHelper.GetBezeichnung("v_land", AntragstellerDbRow.GetDbValue("geburtsort_land_id"), Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
		}

		/// <summary>
		/// Only in EDIT mode. InChSeitJahr -11 gives an empty year box, a null DbValue, a ticked
		/// box and InChSeitGeburt true. 1998 gives text "1998" with the box cleared. A null value
		/// gives empty text and a cleared box, and leaves InChSeitGeburt untouched.
		/// </summary>
		private void DisplayInChSeitJahr()
		{
			if (base.m_eDbOperation == CDbDialog.DbOperation.EDIT)
			{
				int? inChSeitJahr = ShDossierEx.Antragsteller.InChSeitJahr;
				int? inChSeitJahr2 = ShDossierEx.Antragsteller.InChSeitJahr;
				if (inChSeitJahr2.HasValue)
				{
					ShDossierEx.Antragsteller.InChSeitGeburt = inChSeitJahr2.GetValueOrDefault() == m_cnSeitGeburt;
				}
				((Control)(object)textBoxAntragstellerInChSeitJahr).Text = ((!inChSeitJahr.HasValue || inChSeitJahr.Value == -11) ? "" : inChSeitJahr.Value.ToString());
				textBoxAntragstellerInChSeitJahr.DbValue.Value = ((((Control)(object)textBoxAntragstellerInChSeitJahr).Text == "") ? null : ((Control)(object)textBoxAntragstellerInChSeitJahr).Text);
				((CheckBox)(object)checkBoxSeitGeburt).Checked = (inChSeitJahr.HasValue && inChSeitJahr.Value == -11);
				checkBoxSeitGeburt.DbValue.Value = ((CheckBox)(object)checkBoxSeitGeburt).Checked;
			}
		}

		/// <summary>
		/// When b_allein_im_hh holds 1, the household count text is forced to "1"; null or any
		/// other value keeps the typed count. Setting Text goes through
		/// textBoxDossierAnzPersonenHh_TextChanged, which writes AnzPersonenHh unless
		/// m_bIsUpdateControls is set.
		/// </summary>
		private void UpdateAnzPersonenHh()
		{
			if (comboBoxAntragstellerBAlleinImHh.DbValue.Value != null && comboBoxAntragstellerBAlleinImHh.DbValue.Value.ToString() == "1")
			{
				((Control)(object)textBoxDossierAnzPersonenHh).Text = "1";
			}
		}

		/// <summary>
		/// Same rule for the UE count; its TextChanged handler may offer to delete existing UE
		/// persons when the count becomes 1.
		/// </summary>
		private void UpdateAnzPersonenUe()
		{
			if (comboBoxAntragstellerBAlleinImHh.DbValue.Value != null && comboBoxAntragstellerBAlleinImHh.DbValue.Value.ToString() == "1")
			{
				((Control)(object)textBoxDossierAnzPersonenUe).Text = "1";
			}
		}

		/// <summary>
		/// A three-character text is looked up as a code for ShDossierEx.Jahr, with the current ID
		/// passed along. Otherwise "-1" is left as it is, while other numbers such as "12", and
		/// non-numbers including "", clear the box and set NationalitaetLandId to null.
		/// </summary>
		private void UpdateNationalitaetLand()
		{
			string text = ((Control)textBoxAntragstellerNationalitaetLandCode).Text;
			if (text.Length == 3)
			{
				ShDossierEx.Antragsteller.NationalitaetLandId = LabelQueryHelper.GetIdByCode("v_land", text, Program.s_dbObjectFactory, ShDossierEx?.Antragsteller?.NationalitaetLandId, ShDossierEx.Jahr);
				return;
			}
			int result = 0;
			if (int.TryParse(text, out result))
			{
				if (result != -1)
				{
					((Control)textBoxAntragstellerNationalitaetLandCode).Text = string.Empty;
					ShDossierEx.Antragsteller.NationalitaetLandId = null;
				}
			}
			else
			{
				((Control)textBoxAntragstellerNationalitaetLandCode).Text = string.Empty;
				ShDossierEx.Antragsteller.NationalitaetLandId = null;
			}
		}

		/// <summary>
		/// Same rules as UpdateNationalitaetLand, applied to GeburtsortLandId.
		/// </summary>
		private void UpdateGeburtsortLandId()
		{
			string text = ((Control)textBoxGeburtsLandId).Text;
			if (text.Length == 3)
			{
				ShDossierEx.Antragsteller.GeburtsortLandId = LabelQueryHelper.GetIdByCode("v_land", text, Program.s_dbObjectFactory, ShDossierEx?.Antragsteller?.GeburtsortLandId, ShDossierEx.Jahr);
				return;
			}
			int result = 0;
			if (int.TryParse(text, out result))
			{
				if (result != -1)
				{
					((Control)textBoxGeburtsLandId).Text = string.Empty;
					ShDossierEx.Antragsteller.GeburtsortLandId = null;
				}
			}
			else
			{
				((Control)textBoxGeburtsLandId).Text = string.Empty;
				ShDossierEx.Antragsteller.GeburtsortLandId = null;
			}
		}

		/// <summary>
		/// The ticked box wins over any typed year and stores -11. Otherwise the parsed year is
		/// stored, and empty or non-numeric text stores null.
		/// </summary>
		private void UpdateInChSeitJahr()
		{
			if (((CheckBox)(object)checkBoxSeitGeburt).Checked)
			{
				ShDossierEx.Antragsteller.InChSeitJahr = -11;
				return;
			}
			int result;
			if (int.TryParse(((Control)(object)textBoxAntragstellerInChSeitJahr).Text, out result))
			{
				ShDossierEx.Antragsteller.InChSeitJahr = result;
			}
			else
			{
				ShDossierEx.Antragsteller.InChSeitJahr = null;
			}
		}

		/// <summary>
		/// Each query gets the current operation and the stored value of its column. The
		/// Aufenthaltsstatus list also depends on sh_leistungsart_id and on BoDossier.IsWbsl, so
		/// leistungsart_changed reruns it.
		/// </summary>
		private void InitComboboxes()
		{
			((CDbBaseComboBoxControl)comboBoxAntragstellerGeschlechtId).QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableExQuery("v_geschlecht", base.m_eDbOperation, AntragstellerDbRow.GetDbValue("geschlecht_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
			((CDbBaseComboBoxControl)comboBoxAntragstellerZivilstandId).QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableExQuery("v_zivilstand", base.m_eDbOperation, AntragstellerDbRow.GetDbValue("zivilstand_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
			((CDbBaseComboBoxControl)comboBoxAntragstellerAufenthaltsstatusId).QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetAufenthaltstatusQuery(DossierDbRow.GetDbValue("sh_leistungsart_id"), BoDossier.IsWbsl(((ShDossier)ShDossierEx).ShLeistungsartId, Program.s_dbObjectFactory), base.m_eDbOperation, AntragstellerDbRow.GetDbValue("aufenthaltsstatus_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
			((CDbBaseComboBoxControl)comboBoxAntragstellerBAlleinImHh).QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", base.m_eDbOperation, AntragstellerDbRow.GetDbValue("b_allein_im_hh"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
		}

		/// <summary>
		/// Shows the help entry keyed by the land-code box's Tag when the button gets focus.
		/// </summary>
		private void buttonAntragstellerNationalitaetLand_Enter(object sender, EventArgs e)
		{
			ShowHelp((string)((Control)(object)textBoxAntragstellerNationalitaetLandCode).Tag);
		}

		/// <summary>
		/// Opens the land search prefilled with the typed code, the operation and the survey year.
		/// On OK, the ID is taken from the returned code, then the box and label show the chosen
		/// code and name. Cancel changes nothing.
		/// </summary>
		private void buttonAntragstellerNationalitaetLand_Click(object sender, EventArgs e)
		{
			SuchenDlg suchenDlg = new SuchenDlg();
			((Control)(object)suchenDlg).Text = ((Control)label5).Text;
			suchenDlg.Id = ((Control)(object)textBoxAntragstellerNationalitaetLandCode).Text;
			suchenDlg.DbOperation = base.m_eDbOperation;
			suchenDlg.SuchenType = SuchenType.eSuchenLand;
			suchenDlg.Erhebungsjahr = ShDossierEx.Jahr;
			if (suchenDlg.ShowDialog() == DialogResult.OK)
			{
				ShDossierEx.Antragsteller.NationalitaetLandId = LabelQueryHelper.GetIdByCode("v_land", suchenDlg.Code, Program.s_dbObjectFactory, ShDossierEx?.Antragsteller?.NationalitaetLandId, ShDossierEx.Jahr);
				((Control)(object)textBoxAntragstellerNationalitaetLandCode).Text = suchenDlg.Code;
				((Control)labelAntragstellerNationalitaetLand).Text = suchenDlg.Bezeichnung;
			}
		}

		/// <summary>
		/// Pushes the edited date into its DbValue immediately, not only at UpdateData.
		/// </summary>
		private void dateControlAntragstellerDatGeburt_DateEdited(object sender, EventArgs e)
		{
			if (!m_bIsUpdateControls)
			{
				dateControlAntragstellerDatGeburt.UpdateData();
				m_bModified = true;
			}
		}

		/// <summary>
		/// Writes GeschlechtId only when the selected value differs from the stored one, with two
		/// nulls counted as equal. Re-selecting the current entry therefore does not mark the
		/// section modified.
		/// </summary>
		private void comboBoxAntragstellerGeschlechtId_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_bIsUpdateControls && ((ComboBox)comboBoxAntragstellerGeschlechtId).SelectedItem != null)
			{
				int? num = (int?)((CDbComboBox.CDbComboBoxItem)((ComboBox)comboBoxAntragstellerGeschlechtId).SelectedItem).DbValue.Value;
				int? geschlechtId = ShDossierEx.Antragsteller.GeschlechtId;
				int? num2 = num;
				if (!(geschlechtId.GetValueOrDefault() == num2.GetValueOrDefault() & geschlechtId.HasValue == num2.HasValue))
				{
					ShDossierEx.Antragsteller.GeschlechtId = (int?)((CDbComboBox.CDbComboBoxItem)((ComboBox)comboBoxAntragstellerGeschlechtId).SelectedItem).DbValue.Value;
					m_bModified = true;
				}
			}
		}

		/// <summary>
		/// Typing a code that resolves for ShDossierEx.Jahr upper-cases the text, shows the land
		/// name through a temporary CDbValueInt32 and stores the ID. An unknown code shows
		/// IDS_UNGUELTIGER_WERT and keeps the stored ID. ShDossierEx_ErhebungsjahrChanged calls
		/// this with the text box as sender so the guard lets it through.
		/// </summary>
		private void textBoxAntragstellerNationalitaetLandCode_TextChanged(object sender, EventArgs e)
		{
			if (!m_bIsUpdateControls && sender is TextBox)
			{
				object landId = LabelQueryHelper.GetIdByCode("v_land", ((Control)textBoxAntragstellerNationalitaetLandCode).Text, Program.s_dbObjectFactory, ShDossierEx?.Antragsteller?.NationalitaetLandId, ShDossierEx.Jahr);
				if (landId != null)
				{
					((Control)textBoxAntragstellerNationalitaetLandCode).Text = ((Control)textBoxAntragstellerNationalitaetLandCode).Text.ToUpper();
					CDbValueInt32 landDbValue = (CDbValueInt32)CDbValueFactory.CreateDbValue("nationalitaet_land_id", typeof(int), true);
					((CDbValueBase)landDbValue).Value = landId;
					((Control)labelAntragstellerNationalitaetLand).Text = LabelQueryHelper.GetBezeichnung("v_land", (CDbValueBase)(object)landDbValue, Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
					// The ID is stored only when the lookup returned an int; any other type stores
					// null.
					ShDossierEx.Antragsteller.NationalitaetLandId = (int?)((landId is int) ? landId : null);
				}
				else
				{
					((Control)labelAntragstellerNationalitaetLand).Text = Resources.IDS_UNGUELTIGER_WERT;
				}
				// Set for valid and invalid codes alike.
				m_bModified = true;
			}
		}

		/// <summary>
		/// Pushes the typed text into its bound DbValue immediately.
		/// </summary>
		private void textBoxGeburtsort_TextChanged(object sender, EventArgs e)
		{
			if (!m_bIsUpdateControls)
			{
				textBoxGeburtsort.UpdateData();
				m_bModified = true;
			}
		}

		/// <summary>
		/// Same lookup and display rules as the nationality code handler, for GeburtsortLandId.
		/// </summary>
		private void textBoxGeburtsLandId_TextChanged(object sender, EventArgs e)
		{
			if (!m_bIsUpdateControls && sender is TextBox)
			{
				object landId = LabelQueryHelper.GetIdByCode("v_land", ((Control)textBoxGeburtsLandId).Text, Program.s_dbObjectFactory, ShDossierEx?.Antragsteller?.GeburtsortLandId, ShDossierEx.Jahr);
				if (landId != null)
				{
					((Control)textBoxGeburtsLandId).Text = ((Control)textBoxGeburtsLandId).Text.ToUpper();
					CDbValueInt32 landDbValue = (CDbValueInt32)CDbValueFactory.CreateDbValue("geburtsort_land_id", typeof(int), true);
					((CDbValueBase)landDbValue).Value = landId;
					((Control)labelAntragstellerGeburtsortLand).Text = LabelQueryHelper.GetBezeichnung("v_land", (CDbValueBase)(object)landDbValue, Program.s_SpracheId, Program.s_dbObjectFactory, ShDossierEx.Jahr);
					ShDossierEx.Antragsteller.GeburtsortLandId = (int?)((landId is int) ? landId : null);
				}
				else
				{
					((Control)labelAntragstellerGeburtsortLand).Text = Resources.IDS_UNGUELTIGER_WERT;
				}
				m_bModified = true;
			}
		}

		/// <summary>
		/// Unparsable text, including an empty box, changes neither AnzPersonenHh nor m_bModified.
		/// </summary>
		private void textBoxDossierAnzPersonenHh_TextChanged(object sender, EventArgs e)
		{
			if (!m_bIsUpdateControls)
			{
				int result = 0;
				if (int.TryParse(((Control)(object)textBoxDossierAnzPersonenHh).Text, out result))
				{
					((ShDossier)ShDossierEx).AnzPersonenHh = result;
					m_bModified = true;
				}
			}
		}

		/// <summary>
		/// Unparsable text leaves the model and m_bModified unchanged; a parsed number is written
		/// first.
		/// </summary>
		private void textBoxDossierAnzPersonenUe_TextChanged(object sender, EventArgs e)
		{
			if (!m_bIsUpdateControls)
			{
				int result = 0;
				if (int.TryParse(((Control)(object)textBoxDossierAnzPersonenUe).Text, out result))
				{
					((ShDossier)ShDossierEx).AnzPersonenUe = result;
					m_bModified = true;
					// Only a count of 1 with existing UE persons asks the user. OK marks every UE
					// person Deleted and raises OnUePersonDeleted. Cancel keeps the persons
					// although AnzPersonenUe is already 1.
					if (result == 1 && ShDossierEx.UePersonList.Count > 0 && MessageBox.Show(Resources.IDS_UE_PERSONEN_LOESCHEN, Resources.IDS_WARNUNG, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
					{
						foreach (UePersonEx uePerson in ShDossierEx.UePersonList)
						{
							((CEntityBase)(object)uePerson).Deleted = true;
						}
						ShDossierEx.OnUePersonDeleted(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Shows the help entry keyed by the birth-country box's Tag when the button gets focus.
		/// </summary>
		private void buttonAntragstellerGeburtslandId_Enter(object sender, EventArgs e)
		{
			ShowHelp((string)((Control)(object)textBoxGeburtsLandId).Tag);
		}

		/// <summary>
		/// Same flow as the nationality search; the dialog is titled with label13's text and writes
		/// GeburtsortLandId.
		/// </summary>
		private void buttonAntragstellerGeburtslandId_Click(object sender, EventArgs e)
		{
			SuchenDlg suchenDlg = new SuchenDlg();
			((Control)(object)suchenDlg).Text = ((Control)label13).Text;
			suchenDlg.Id = ((Control)(object)textBoxGeburtsLandId).Text;
			suchenDlg.DbOperation = base.m_eDbOperation;
			suchenDlg.SuchenType = SuchenType.eSuchenLand;
			suchenDlg.Erhebungsjahr = ShDossierEx.Jahr;
			if (suchenDlg.ShowDialog() == DialogResult.OK)
			{
				ShDossierEx.Antragsteller.GeburtsortLandId = LabelQueryHelper.GetIdByCode("v_land", suchenDlg.Code, Program.s_dbObjectFactory, ShDossierEx?.Antragsteller?.GeburtsortLandId, ShDossierEx.Jahr);
				((Control)(object)textBoxGeburtsLandId).Text = suchenDlg.Code;
				((Control)labelAntragstellerGeburtsortLand).Text = suchenDlg.Bezeichnung;
			}
		}

		/// <summary>
		/// async void, so failures are caught inside each branch. Without a Versichertennummer it
		/// searches using the dossier's data; with one it fetches that person directly.
		/// </summary>
		private async void buttonUPI_Click(object sender, EventArgs e)
		{
			if (ShDossierEx.Antragsteller.Versichertennummer == null)
			{
				try
				{
					ISearchPersonResult searchPersonResult = await m_upiService.SearchPersons((CEntityBase)(object)ShDossierEx, Program.s_SpracheId, ShDossierEx.Jahr, Program.s_dbObjectFactory);
					// Each response type has its own outcome. A missing search criterion, no
					// match, a refusal or a missing survey year only show a message box.
					if (searchPersonResult.SearchResult == UPISearchPersonResponseType.NO_SEARCH_CRITERIA)
					{
						MessageBox.Show(Resources.IDS_KEINE_UPI_SUCHKRITERIEN_VORHANDEN, Resources.IDS_APP_NAME);
						return;
					}
					if (searchPersonResult.SearchResult == UPISearchPersonResponseType.PERSON_FOUND)
					{
						// A single match opens the comparison dialog with the first entry of
						// PersonList.
						UPIVergleichDlg uPIVergleichDlg = new UPIVergleichDlg(ShDossierEx, (IUPIPerson)(object)searchPersonResult.PersonList[0]);
						if (uPIVergleichDlg.ShowDialog() == DialogResult.OK)
						{
							// Values reach the dossier only when the user confirms with OK.
							uPIVergleichDlg.ValueComparer.ApplyValues();
						}
						return;
					}
					if (searchPersonResult.SearchResult == UPISearchPersonResponseType.MULTIPLE_PERSONS_FOUND)
					{
						// With several matches the user first picks one, then compares; cancelling
						// either dialog applies nothing.
						UPIPersonFoundListDlg uPIPersonFoundListDlg = new UPIPersonFoundListDlg(searchPersonResult.PersonList, ShDossierEx);
						if (uPIPersonFoundListDlg.ShowDialog() == DialogResult.OK)
						{
							UPIVergleichDlg uPIVergleichDlg2 = new UPIVergleichDlg(ShDossierEx, (IUPIPerson)(object)uPIPersonFoundListDlg.SelectedUpiPerson);
							if (uPIVergleichDlg2.ShowDialog() == DialogResult.OK)
							{
								uPIVergleichDlg2.ValueComparer.ApplyValues();
							}
						}
						return;
					}
					if (searchPersonResult.SearchResult == UPISearchPersonResponseType.NO_PERSON_FOUND)
					{
						MessageBox.Show(Resources.IDS_UPI_PERSON_NOT_FOUND, Resources.IDS_APP_NAME);
						return;
					}
					if (searchPersonResult.SearchResult == UPISearchPersonResponseType.REFUSED)
					{
						MessageBox.Show(searchPersonResult.RefusedReason, Resources.IDS_APP_NAME);
						return;
					}
					if (searchPersonResult.SearchResult == UPISearchPersonResponseType.ERHEBUNGSJAHR_FEHLT)
					{
						MessageBox.Show(Resources.IDS_NO_ERHEBUNGSJAHR, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				catch (Exception e2)
				{
					// Exceptions from the search or the dialogs are only traced; the user sees no
					// message.
					CTrace.TraceException(e2.StackTrace, e2.Message, string.Empty);
				}
			}
			else
			{
				try
				{
					// An accepted answer opens the comparison dialog. A refusal shows its reason
					// only when the reason is not blank.
					UPIInfoPerson infoPerson = await m_upiService.GetInfoPerson(ShDossierEx.Antragsteller.Versichertennummer, Program.s_SpracheId, Program.s_dbObjectFactory);
					if (infoPerson.Accepted)
					{
						UPIVergleichDlg uPIVergleichDlg3 = new UPIVergleichDlg(ShDossierEx, (IUPIPerson)(object)infoPerson);
						if (uPIVergleichDlg3.ShowDialog() == DialogResult.OK)
						{
							uPIVergleichDlg3.ValueComparer.ApplyValues();
						}
					}
					else if (!string.IsNullOrWhiteSpace(infoPerson.RefusedReason))
					{
						MessageBox.Show(infoPerson.RefusedReason, Resources.IDS_APP_NAME);
					}
				}
				catch (Exception e3)
				{
					CTrace.TraceException(e3.StackTrace, e3.Message, string.Empty);
				}
			}
		}

		/// <summary>
		/// Mirrors changes of five Antragsteller properties back into their controls and marks the
		/// section modified. Other property names are ignored.
		/// </summary>
		private void antragsteller_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "GeschlechtId")
			{
				comboBoxAntragstellerGeschlechtId.SelectItem(AntragstellerDbRow.GetDbValue("geschlecht_id"));
				m_bModified = true;
			}
			else if (e.PropertyName == "DatGeburt")
			{
				dateControlAntragstellerDatGeburt.UpdateControl();
				m_bModified = true;
			}
			else if (e.PropertyName == "NationalitaetLandId")
			{
				DisplayNationalitaetLand();
				m_bModified = true;
			}
			else if (e.PropertyName == "Geburtsort")
			{
				((Control)(object)textBoxGeburtsort).Text = ShDossierEx.Antragsteller.Geburtsort;
				m_bModified = true;
			}
			else if (e.PropertyName == "GeburtsortLandId")
			{
				DisplayGeburtsLandId();
				m_bModified = true;
			}
		}

		/// <summary>
		/// Choosing value 1 asks to delete the UE and household persons. Cancel resets the
		/// selection to "2". OK sets both counts to "1" through their text boxes, marks every
		/// person of both lists Deleted and raises both deletion events.
		/// </summary>
		private void comboBoxAntragstellerBAlleinImHh_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIsUpdateControls)
			{
				return;
			}
			CDbValueInt32 selectedValue = (CDbValueInt32)(object)comboBoxAntragstellerBAlleinImHh.GetSelectedValue();
			// Any other value, or no selection, does nothing.
			if (selectedValue == null || (int)(object)selectedValue.Value != 1)
			{
				return;
			}
			if (MessageBox.Show(Resources.IDS_UE_HH_PERSONEN_LOESCHEN, Resources.IDS_WARNUNG, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
			{
				((ListControl)(object)comboBoxAntragstellerBAlleinImHh).SelectedValue = "2";
				return;
			}
			Cursor current = Cursor.Current;
			// Shows a wait cursor while the lists are processed; the previous cursor is restored
			// at the end.
			Cursor.Current = Cursors.WaitCursor;
			((Control)(object)textBoxDossierAnzPersonenUe).Text = "1";
			foreach (UePersonEx uePerson in ShDossierEx.UePersonList)
			{
				((CEntityBase)(object)uePerson).Deleted = true;
			}
			ShDossierEx.OnUePersonDeleted(EventArgs.Empty);
			((Control)(object)textBoxDossierAnzPersonenHh).Text = "1";
			foreach (HhPerson hhPerson in ShDossierEx.HhPersonList)
			{
				((CEntityBase)(object)hhPerson).Deleted = true;
			}
			// After both lists are marked, WeitereUeEinkommen is set to 2 and
			// BetragNettobedarfSkos is recomputed with CalcNettobedarf.
			ShDossierEx.OnHhPersonDeleted(EventArgs.Empty);
			((ShDossier)ShDossierEx).WeitereUeEinkommen = 2;
			((ShDossier)ShDossierEx).BetragNettobedarfSkos = ShDossierEx.CalcNettobedarf();
			Cursor.Current = current;
		}

		/// <summary>
		/// Reloads the Aufenthaltsstatus list for the new Leistungsart, then reselects the stored
		/// value so the shown choice matches the row.
		/// </summary>
		private void leistungsart_changed(object sender, EventArgs e)
		{
			((CDbBaseComboBoxControl)comboBoxAntragstellerAufenthaltsstatusId).QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetAufenthaltstatusQuery(DossierDbRow.GetDbValue("sh_leistungsart_id"), BoDossier.IsWbsl(((ShDossier)ShDossierEx).ShLeistungsartId, Program.s_dbObjectFactory), base.m_eDbOperation, AntragstellerDbRow.GetDbValue("aufenthaltsstatus_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
			comboBoxAntragstellerAufenthaltsstatusId.SelectItem(AntragstellerDbRow.GetDbValue("aufenthaltsstatus_id"));
		}

		/// <summary>
		/// Keeps the search button's enabled state equal to its text box's.
		/// </summary>
		private void textBoxAntragstellerNationalitaetLandCode_EnabledChanged(object sender, EventArgs e)
		{
			((Control)buttonAntragstellerNationalitaetLand).Enabled = ((Control)textBoxAntragstellerNationalitaetLandCode).Enabled;
		}

		/// <summary>
		/// Keeps the search button's enabled state equal to its text box's.
		/// </summary>
		private void textBoxGeburtsLandId_EnabledChanged(object sender, EventArgs e)
		{
			((Control)buttonAntragstellerGeburtslandId).Enabled = ((Control)textBoxGeburtsLandId).Enabled;
		}

		/// <summary>
		/// Reruns the text-changed checks for each land ID that is set, so label names and validity
		/// follow the new survey year.
		/// </summary>
		private void ShDossierEx_ErhebungsjahrChanged(object sender, EventArgs e)
		{
			if (ShDossierEx.Antragsteller.NationalitaetLandId.HasValue)
			{
				textBoxAntragstellerNationalitaetLandCode_TextChanged(textBoxAntragstellerNationalitaetLandCode, null);
			}
			if (ShDossierEx.Antragsteller.GeburtsortLandId.HasValue)
			{
				textBoxGeburtsLandId_TextChanged(textBoxGeburtsLandId, null);
			}
		}

		/// <summary>
		/// Disposes the designer container when it exists, then lets the base dispose the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates, positions and wires the controls. The Tag strings on the text boxes are what
		/// the search buttons' Enter handlers pass to ShowHelp, and the Tag on checkBoxSeitGeburt
		/// carries an extra ";chk" suffix.
		/// </summary>
		private void InitializeComponent()
		{
			this.label12 = new System.Windows.Forms.Label();
			this.labelAntragstellerGeburtsortLand = new System.Windows.Forms.Label();
			this.buttonAntragstellerGeburtslandId = new System.Windows.Forms.Button();
			this.textBoxGeburtsLandId = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.textBoxGeburtsort = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonUPI = new System.Windows.Forms.Button();
			this.dateControlAntragstellerDatGeburt = new Concevis.Windows.Controls.Db.CDbDateControl();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.checkBoxSeitGeburt = new Concevis.Windows.Controls.Db.CDbCheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.labelAntragstellerNationalitaetLand = new System.Windows.Forms.Label();
			this.buttonAntragstellerNationalitaetLand = new System.Windows.Forms.Button();
			this.textBoxAntragstellerNationalitaetLandCode = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelSection = new System.Windows.Forms.Label();
			this.comboBoxAntragstellerAufenthaltsstatusId = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.textBoxDossierAnzPersonenUe = new EVSARA.DbControls.CDbNumericTextBox();
			this.textBoxDossierAnzPersonenHh = new EVSARA.DbControls.CDbNumericTextBox();
			this.comboBoxAntragstellerBAlleinImHh = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.textBoxAntragstellerInChSeitJahr = new EVSARA.DbControls.CDbNumericTextBox();
			this.comboBoxAntragstellerZivilstandId = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.comboBoxAntragstellerGeschlechtId = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.SuspendLayout();
			this.label12.Location = new System.Drawing.Point(94, 350);
			this.label12.Name = "label12";
			this.label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label12.Size = new System.Drawing.Size(514, 38);
			this.label12.TabIndex = 227;
			this.label12.Tag = "LABEL_UPI_ERLAEUTERUNG";
			this.label12.Text = "Ist die Sozialversicherungsnummer nicht angegeben, müssen folgende Felder für di" +
    "e Suche ausgefüllt sein: Name, Vorname, Geburtsdatum, Nationalität, Geburtsort " +
    "und Geburtsland. ";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelAntragstellerGeburtsortLand.AutoSize = true;
			this.labelAntragstellerGeburtsortLand.BackColor = System.Drawing.Color.Transparent;
			this.labelAntragstellerGeburtsortLand.Location = new System.Drawing.Point(403, 209);
			this.labelAntragstellerGeburtsortLand.Name = "labelAntragstellerGeburtsortLand";
			this.labelAntragstellerGeburtsortLand.Size = new System.Drawing.Size(31, 13);
			this.labelAntragstellerGeburtsortLand.TabIndex = 226;
			this.labelAntragstellerGeburtsortLand.Text = "Land";
			this.buttonAntragstellerGeburtslandId.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
			this.buttonAntragstellerGeburtslandId.Location = new System.Drawing.Point(289, 205);
			this.buttonAntragstellerGeburtslandId.Name = "buttonAntragstellerGeburtslandId";
			this.buttonAntragstellerGeburtslandId.Size = new System.Drawing.Size(22, 23);
			this.buttonAntragstellerGeburtslandId.TabIndex = 9;
			this.buttonAntragstellerGeburtslandId.UseVisualStyleBackColor = true;
			this.buttonAntragstellerGeburtslandId.Click += new System.EventHandler(this.buttonAntragstellerGeburtslandId_Click);
			this.buttonAntragstellerGeburtslandId.Enter += new System.EventHandler(this.buttonAntragstellerGeburtslandId_Enter);
			this.textBoxGeburtsLandId.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxGeburtsLandId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxGeburtsLandId.Location = new System.Drawing.Point(317, 205);
			this.textBoxGeburtsLandId.Name = "textBoxGeburtsLandId";
			this.textBoxGeburtsLandId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxGeburtsLandId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxGeburtsLandId.Size = new System.Drawing.Size(80, 20);
			this.textBoxGeburtsLandId.TabIndex = 10;
			this.textBoxGeburtsLandId.Tag = "V04.11";
			this.textBoxGeburtsLandId.EnabledChanged += new System.EventHandler(this.textBoxGeburtsLandId_EnabledChanged);
			this.textBoxGeburtsLandId.TextChanged += new System.EventHandler(this.textBoxGeburtsLandId_TextChanged);
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(11, 206);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(67, 13);
			this.label13.TabIndex = 225;
			this.label13.Tag = "V04.11";
			this.label13.Text = "Geburtsland:";
			this.textBoxGeburtsort.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxGeburtsort.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxGeburtsort.Location = new System.Drawing.Point(316, 181);
			this.textBoxGeburtsort.Name = "textBoxGeburtsort";
			this.textBoxGeburtsort.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxGeburtsort.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxGeburtsort.Size = new System.Drawing.Size(326, 20);
			this.textBoxGeburtsort.TabIndex = 8;
			this.textBoxGeburtsort.Tag = "V04.10";
			this.textBoxGeburtsort.TextChanged += new System.EventHandler(this.textBoxGeburtsort_TextChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 181);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 13);
			this.label2.TabIndex = 222;
			this.label2.Tag = "V04.10";
			this.label2.Text = "Geburtsort:";
			this.buttonUPI.Location = new System.Drawing.Point(13, 355);
			this.buttonUPI.Name = "buttonUPI";
			this.buttonUPI.Size = new System.Drawing.Size(75, 23);
			this.buttonUPI.TabIndex = 221;
			this.buttonUPI.Tag = "BUTTON_UPI";
			this.buttonUPI.Text = "UPI";
			this.buttonUPI.UseVisualStyleBackColor = true;
			this.buttonUPI.Click += new System.EventHandler(this.buttonUPI_Click);
			this.dateControlAntragstellerDatGeburt.Location = new System.Drawing.Point(316, 34);
			this.dateControlAntragstellerDatGeburt.Margin = new System.Windows.Forms.Padding(4);
			this.dateControlAntragstellerDatGeburt.Name = "dateControlAntragstellerDatGeburt";
			this.dateControlAntragstellerDatGeburt.NormalBackColor = System.Drawing.SystemColors.Window;
			this.dateControlAntragstellerDatGeburt.ReadOnly = false;
			this.dateControlAntragstellerDatGeburt.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.dateControlAntragstellerDatGeburt.Size = new System.Drawing.Size(80, 20);
			this.dateControlAntragstellerDatGeburt.TabIndex = 0;
			this.dateControlAntragstellerDatGeburt.Tag = "V04.01";
			this.dateControlAntragstellerDatGeburt.DateEdited += new System.EventHandler(this.dateControlAntragstellerDatGeburt_DateEdited);
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(10, 317);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(171, 13);
			this.label8.TabIndex = 220;
			this.label8.Tag = "V04.09";
			this.label8.Text = "Personen in Unterstützungseinheit:";
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(10, 291);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(162, 13);
			this.label9.TabIndex = 218;
			this.label9.Tag = "V04.08";
			this.label9.Text = "Personen im gesamten Haushalt:";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 265);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(116, 13);
			this.label10.TabIndex = 216;
			this.label10.Tag = "V04.07";
			this.label10.Text = "Lebt im Haushalt allein:";
			this.label11.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label11.Location = new System.Drawing.Point(12, 238);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(631, 18);
			this.label11.TabIndex = 214;
			this.label11.Tag = "LABEL_SONSTIGES";
			this.label11.Text = "Sonstiges";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxSeitGeburt.AutoSize = true;
			this.checkBoxSeitGeburt.Location = new System.Drawing.Point(402, 160);
			this.checkBoxSeitGeburt.Name = "checkBoxSeitGeburt";
			this.checkBoxSeitGeburt.Size = new System.Drawing.Size(79, 17);
			this.checkBoxSeitGeburt.TabIndex = 7;
			this.checkBoxSeitGeburt.Tag = "V04.06;chk";
			this.checkBoxSeitGeburt.Text = "Seit Geburt";
			this.checkBoxSeitGeburt.UseVisualStyleBackColor = true;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(11, 157);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(128, 13);
			this.label7.TabIndex = 211;
			this.label7.Tag = "V04.06";
			this.label7.Text = "In der Schweiz seit wann:";
			this.labelAntragstellerNationalitaetLand.AutoSize = true;
			this.labelAntragstellerNationalitaetLand.BackColor = System.Drawing.Color.Transparent;
			this.labelAntragstellerNationalitaetLand.Location = new System.Drawing.Point(402, 112);
			this.labelAntragstellerNationalitaetLand.Name = "labelAntragstellerNationalitaetLand";
			this.labelAntragstellerNationalitaetLand.Size = new System.Drawing.Size(31, 13);
			this.labelAntragstellerNationalitaetLand.TabIndex = 210;
			this.labelAntragstellerNationalitaetLand.Text = "Land";
			this.buttonAntragstellerNationalitaetLand.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
			this.buttonAntragstellerNationalitaetLand.Location = new System.Drawing.Point(288, 108);
			this.buttonAntragstellerNationalitaetLand.Name = "buttonAntragstellerNationalitaetLand";
			this.buttonAntragstellerNationalitaetLand.Size = new System.Drawing.Size(22, 23);
			this.buttonAntragstellerNationalitaetLand.TabIndex = 3;
			this.buttonAntragstellerNationalitaetLand.UseVisualStyleBackColor = true;
			this.buttonAntragstellerNationalitaetLand.Click += new System.EventHandler(this.buttonAntragstellerNationalitaetLand_Click);
			this.buttonAntragstellerNationalitaetLand.Enter += new System.EventHandler(this.buttonAntragstellerNationalitaetLand_Enter);
			this.textBoxAntragstellerNationalitaetLandCode.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxAntragstellerNationalitaetLandCode.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxAntragstellerNationalitaetLandCode.Location = new System.Drawing.Point(316, 108);
			this.textBoxAntragstellerNationalitaetLandCode.Name = "textBoxAntragstellerNationalitaetLandCode";
			this.textBoxAntragstellerNationalitaetLandCode.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxAntragstellerNationalitaetLandCode.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxAntragstellerNationalitaetLandCode.Size = new System.Drawing.Size(80, 20);
			this.textBoxAntragstellerNationalitaetLandCode.TabIndex = 4;
			this.textBoxAntragstellerNationalitaetLandCode.Tag = "V04.04";
			this.textBoxAntragstellerNationalitaetLandCode.EnabledChanged += new System.EventHandler(this.textBoxAntragstellerNationalitaetLandCode_EnabledChanged);
			this.textBoxAntragstellerNationalitaetLandCode.TextChanged += new System.EventHandler(this.textBoxAntragstellerNationalitaetLandCode_TextChanged);
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 133);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(91, 13);
			this.label6.TabIndex = 193;
			this.label6.Tag = "V04.05";
			this.label6.Text = "Aufenthaltsstatus:";
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 109);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(63, 13);
			this.label5.TabIndex = 191;
			this.label5.Tag = "V04.04";
			this.label5.Text = "Nationalität:";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 85);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 13);
			this.label4.TabIndex = 190;
			this.label4.Tag = "V04.03";
			this.label4.Text = "Zivilstand:";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 61);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 188;
			this.label3.Tag = "V04.02";
			this.label3.Text = "Geschlecht:";
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(121, 13);
			this.label1.TabIndex = 186;
			this.label1.Tag = "V04.01";
			this.label1.Text = "Geburtsdatum (tt.mm.jjjj):";
			this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.labelSection.ForeColor = System.Drawing.Color.White;
			this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelSection.Location = new System.Drawing.Point(12, 10);
			this.labelSection.Name = "labelSection";
			this.labelSection.Size = new System.Drawing.Size(630, 18);
			this.labelSection.TabIndex = 177;
			this.labelSection.Tag = "LABEL_ANTRAGSTELLENDE_PERSON";
			this.labelSection.Text = "Antragstellende Person";
			this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.comboBoxAntragstellerAufenthaltsstatusId.AllowDelete = true;
			this.comboBoxAntragstellerAufenthaltsstatusId.AllowMouseWheelScrolling = false;
			this.comboBoxAntragstellerAufenthaltsstatusId.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxAntragstellerAufenthaltsstatusId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxAntragstellerAufenthaltsstatusId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAntragstellerAufenthaltsstatusId.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxAntragstellerAufenthaltsstatusId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxAntragstellerAufenthaltsstatusId.FormattingEnabled = true;
			this.comboBoxAntragstellerAufenthaltsstatusId.HasDefaultFilterValue = false;
			this.comboBoxAntragstellerAufenthaltsstatusId.Location = new System.Drawing.Point(316, 132);
			this.comboBoxAntragstellerAufenthaltsstatusId.Name = "comboBoxAntragstellerAufenthaltsstatusId";
			this.comboBoxAntragstellerAufenthaltsstatusId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxAntragstellerAufenthaltsstatusId.Size = new System.Drawing.Size(326, 21);
			this.comboBoxAntragstellerAufenthaltsstatusId.TabIndex = 5;
			this.comboBoxAntragstellerAufenthaltsstatusId.Tag = "V04.05";
			this.textBoxDossierAnzPersonenUe.AllowSeparator = false;
			this.textBoxDossierAnzPersonenUe.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxDossierAnzPersonenUe.ForceUpdatableWithNoUserInputSet = false;
			this.textBoxDossierAnzPersonenUe.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxDossierAnzPersonenUe.Location = new System.Drawing.Point(316, 317);
			this.textBoxDossierAnzPersonenUe.MaxLength = 2;
			this.textBoxDossierAnzPersonenUe.MaxValue = null;
			this.textBoxDossierAnzPersonenUe.MinLength = 0;
			this.textBoxDossierAnzPersonenUe.MinValue = 0;
			this.textBoxDossierAnzPersonenUe.Name = "textBoxDossierAnzPersonenUe";
			this.textBoxDossierAnzPersonenUe.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxDossierAnzPersonenUe.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxDossierAnzPersonenUe.Size = new System.Drawing.Size(80, 20);
			this.textBoxDossierAnzPersonenUe.TabIndex = 13;
			this.textBoxDossierAnzPersonenUe.Tag = "V04.09";
			this.textBoxDossierAnzPersonenUe.TextChanged += new System.EventHandler(this.textBoxDossierAnzPersonenUe_TextChanged);
			this.textBoxDossierAnzPersonenHh.AllowSeparator = false;
			this.textBoxDossierAnzPersonenHh.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxDossierAnzPersonenHh.ForceUpdatableWithNoUserInputSet = false;
			this.textBoxDossierAnzPersonenHh.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxDossierAnzPersonenHh.Location = new System.Drawing.Point(316, 291);
			this.textBoxDossierAnzPersonenHh.MaxLength = 2;
			this.textBoxDossierAnzPersonenHh.MaxValue = null;
			this.textBoxDossierAnzPersonenHh.MinLength = 0;
			this.textBoxDossierAnzPersonenHh.MinValue = 0;
			this.textBoxDossierAnzPersonenHh.Name = "textBoxDossierAnzPersonenHh";
			this.textBoxDossierAnzPersonenHh.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxDossierAnzPersonenHh.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxDossierAnzPersonenHh.Size = new System.Drawing.Size(80, 20);
			this.textBoxDossierAnzPersonenHh.TabIndex = 12;
			this.textBoxDossierAnzPersonenHh.Tag = "V04.08";
			this.textBoxDossierAnzPersonenHh.TextChanged += new System.EventHandler(this.textBoxDossierAnzPersonenHh_TextChanged);
			this.comboBoxAntragstellerBAlleinImHh.AllowDelete = true;
			this.comboBoxAntragstellerBAlleinImHh.AllowMouseWheelScrolling = false;
			this.comboBoxAntragstellerBAlleinImHh.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxAntragstellerBAlleinImHh.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxAntragstellerBAlleinImHh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAntragstellerBAlleinImHh.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxAntragstellerBAlleinImHh.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxAntragstellerBAlleinImHh.FormattingEnabled = true;
			this.comboBoxAntragstellerBAlleinImHh.HasDefaultFilterValue = false;
			this.comboBoxAntragstellerBAlleinImHh.Location = new System.Drawing.Point(316, 262);
			this.comboBoxAntragstellerBAlleinImHh.Name = "comboBoxAntragstellerBAlleinImHh";
			this.comboBoxAntragstellerBAlleinImHh.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxAntragstellerBAlleinImHh.Size = new System.Drawing.Size(326, 21);
			this.comboBoxAntragstellerBAlleinImHh.TabIndex = 11;
			this.comboBoxAntragstellerBAlleinImHh.Tag = "V04.07";
			this.comboBoxAntragstellerBAlleinImHh.SelectedIndexChanged += new System.EventHandler(this.comboBoxAntragstellerBAlleinImHh_SelectedIndexChanged);
			this.textBoxAntragstellerInChSeitJahr.AllowSeparator = false;
			this.textBoxAntragstellerInChSeitJahr.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxAntragstellerInChSeitJahr.ForceUpdatableWithNoUserInputSet = false;
			this.textBoxAntragstellerInChSeitJahr.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxAntragstellerInChSeitJahr.Location = new System.Drawing.Point(316, 157);
			this.textBoxAntragstellerInChSeitJahr.MaxLength = 4;
			this.textBoxAntragstellerInChSeitJahr.MaxValue = null;
			this.textBoxAntragstellerInChSeitJahr.MinLength = 4;
			this.textBoxAntragstellerInChSeitJahr.MinValue = null;
			this.textBoxAntragstellerInChSeitJahr.Name = "textBoxAntragstellerInChSeitJahr";
			this.textBoxAntragstellerInChSeitJahr.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxAntragstellerInChSeitJahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxAntragstellerInChSeitJahr.Size = new System.Drawing.Size(80, 20);
			this.textBoxAntragstellerInChSeitJahr.TabIndex = 6;
			this.textBoxAntragstellerInChSeitJahr.Tag = "V04.06";
			this.comboBoxAntragstellerZivilstandId.AllowDelete = true;
			this.comboBoxAntragstellerZivilstandId.AllowMouseWheelScrolling = false;
			this.comboBoxAntragstellerZivilstandId.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxAntragstellerZivilstandId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxAntragstellerZivilstandId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAntragstellerZivilstandId.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxAntragstellerZivilstandId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxAntragstellerZivilstandId.FormattingEnabled = true;
			this.comboBoxAntragstellerZivilstandId.HasDefaultFilterValue = false;
			this.comboBoxAntragstellerZivilstandId.Location = new System.Drawing.Point(316, 83);
			this.comboBoxAntragstellerZivilstandId.Name = "comboBoxAntragstellerZivilstandId";
			this.comboBoxAntragstellerZivilstandId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxAntragstellerZivilstandId.Size = new System.Drawing.Size(326, 21);
			this.comboBoxAntragstellerZivilstandId.TabIndex = 2;
			this.comboBoxAntragstellerZivilstandId.Tag = "V04.03";
			this.comboBoxAntragstellerGeschlechtId.AllowDelete = true;
			this.comboBoxAntragstellerGeschlechtId.AllowMouseWheelScrolling = false;
			this.comboBoxAntragstellerGeschlechtId.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxAntragstellerGeschlechtId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxAntragstellerGeschlechtId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAntragstellerGeschlechtId.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxAntragstellerGeschlechtId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxAntragstellerGeschlechtId.FormattingEnabled = true;
			this.comboBoxAntragstellerGeschlechtId.HasDefaultFilterValue = false;
			this.comboBoxAntragstellerGeschlechtId.Location = new System.Drawing.Point(316, 58);
			this.comboBoxAntragstellerGeschlechtId.Name = "comboBoxAntragstellerGeschlechtId";
			this.comboBoxAntragstellerGeschlechtId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxAntragstellerGeschlechtId.Size = new System.Drawing.Size(326, 21);
			this.comboBoxAntragstellerGeschlechtId.TabIndex = 1;
			this.comboBoxAntragstellerGeschlechtId.Tag = "V04.02";
			this.comboBoxAntragstellerGeschlechtId.SelectedIndexChanged += new System.EventHandler(this.comboBoxAntragstellerGeschlechtId_SelectedIndexChanged);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label12);
			this.Controls.Add(this.labelAntragstellerGeburtsortLand);
			this.Controls.Add(this.buttonAntragstellerGeburtslandId);
			this.Controls.Add(this.textBoxGeburtsLandId);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.textBoxGeburtsort);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonUPI);
			this.Controls.Add(this.dateControlAntragstellerDatGeburt);
			this.Controls.Add(this.comboBoxAntragstellerAufenthaltsstatusId);
			this.Controls.Add(this.textBoxDossierAnzPersonenUe);
			this.Controls.Add(this.textBoxDossierAnzPersonenHh);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.comboBoxAntragstellerBAlleinImHh);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.checkBoxSeitGeburt);
			this.Controls.Add(this.textBoxAntragstellerInChSeitJahr);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.labelAntragstellerNationalitaetLand);
			this.Controls.Add(this.buttonAntragstellerNationalitaetLand);
			this.Controls.Add(this.textBoxAntragstellerNationalitaetLandCode);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBoxAntragstellerZivilstandId);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboBoxAntragstellerGeschlechtId);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelSection);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "UCSectionDemoAntragsteller";
			this.Size = new System.Drawing.Size(654, 500);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
