/*
 * Shows one person's row of three allowance answers and amounts (MIZ, IZU, EFB), with that
 * person's income and birth year, bound to the person's data rows. InitEntity binds each pair to
 * index 21, 22 or 23 of either the standard or the Dalrivik need rows, as the context chosen at
 * construction decides. It then tags every control with the person id, makes most of them
 * display-only, loads the combobox items and refreshes the controls. A change to an answer or an
 * amount raises the matching public event with the amount, which is zero unless the selected
 * answer's value is 1. The MIZ and IZU values are changed through a modal dialog opened from the
 * picture boxes, and that dialog's modified flag is folded into the panel's own.
 */
using System;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Extensions;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Utils;
using System.Linq;
using EVSARA.UIHelpers;

namespace EVSARA.EntityPanels
{
	public class UCEntityPanelUePersonIntegrationszulageDetaillierung : UCEntityPanelBase
	{
		/// <summary>
		/// Set by an OK'd dialog or by ZulageLoeschen and never reset here; IsModified ORs it with
		/// the base state.
		/// </summary>
		private bool m_bModified;
		/// <summary>
		/// Fixed at construction; selects which need rows InitEntity binds and is passed on to the
		/// detail dialog.
		/// </summary>
		private eIntegrationszulagenDetaillierung m_eContext;
		private System.ComponentModel.IContainer components;
		private CDbTextBox textBoxGeburtsjahr;
		private CDbNumericTextBox textBoxErwerbseinkommen;
		private CDbNumericTextBox textBoxBetragEFB;
		private CDbEvsaraComboBox comboBoxEFB;
		private CDbNumericTextBox textBoxBetragIZU;
		private PictureBox pictureBoxIZU;
		private CDbEvsaraComboBox comboBoxIZU;
		private CDbNumericTextBox textBoxBetragMIZ;
		private CDbEvsaraComboBox comboBoxMIZ;
		private Label labelUePerson;
		private PictureBox pictureBoxMIZ;
		/// <summary>
		/// Each Betrag event carries the amount already gated by its answer, so subscribers need
		/// not read the comboboxes.
		/// </summary>
		public event EventHandler<BetragChangedEventArgs> BetragMIZChanged;
		public event EventHandler<BetragChangedEventArgs> BetragIZUChanged;
		public event EventHandler<BetragChangedEventArgs> BetragEFBChanged;
		public UCEntityPanelUePersonIntegrationszulageDetaillierung(eIntegrationszulagenDetaillierung eContext = eIntegrationszulagenDetaillierung.Standard)
		{
			// Stored before InitializeComponent so the context is set before any control exists.
			this.m_eContext = eContext;
			this.InitializeComponent();
		}
		public override void InitPanel()
		{
			base.InitPanel();
		}
		public override bool ContainsVarno(string sVarno)
		{
			// A field matches only if some control carries the converted number as its Tag and can
			// take input. For numeric text boxes that test is ReadOnly, not Enabled, so an enabled
			// but read-only amount box does not count.
			var sFeldnr = sVarno.Varno2Feldnr();
			return this.m_ControlArray.Cast<Control>().Any(x => sFeldnr == (string)x.Tag && (x.Enabled && !(x is CDbNumericTextBox) || (x is CDbNumericTextBox && !((TextBox)x).ReadOnly)));
		}
		public void InitEntity(UePersonEx uePersonEx, ShDossierEx shDossierEx, int nPersonenIndex)
		{
			base.InitEntity(uePersonEx);
			// Standard and SAS contexts bind to the standard need rows. Every other context binds
			// to the legal (Dalrivik) rows, using the same indices.
			if (this.m_eContext == eIntegrationszulagenDetaillierung.Standard || this.m_eContext == eIntegrationszulagenDetaillierung.SAS)
			{
				// Each control is bound first and then retagged with the person id, so panels for
				// different persons carry distinct tags.
				AddControl(this.comboBoxMIZ, uePersonEx.UeBedarfDbRow[21].GetDbValue("b_in_abklaerung"));
				comboBoxMIZ.ChangeControlTag(uePersonEx.UePersonId);
				AddControl(this.textBoxBetragMIZ, uePersonEx.UeBedarfDbRow[21].GetDbValue("betrag"));
				textBoxBetragMIZ.ChangeControlTag(uePersonEx.UePersonId);
				this.AddControl(this.comboBoxIZU, uePersonEx.UeBedarfDbRow[22].GetDbValue("b_in_abklaerung"));
				comboBoxIZU.ChangeControlTag(uePersonEx.UePersonId);
				AddControl(this.textBoxBetragIZU, uePersonEx.UeBedarfDbRow[22].GetDbValue("betrag"));
				textBoxBetragIZU.ChangeControlTag(uePersonEx.UePersonId);
				this.AddControl(this.comboBoxEFB, uePersonEx.UeBedarfDbRow[23].GetDbValue("b_in_abklaerung"));
				comboBoxEFB.ChangeControlTag(uePersonEx.UePersonId);
				AddControl(this.textBoxBetragEFB, uePersonEx.UeBedarfDbRow[23].GetDbValue("betrag"));
				textBoxBetragEFB.ChangeControlTag(uePersonEx.UePersonId);
			}
			else
			{
				this.AddControl(this.comboBoxMIZ, uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("b_in_abklaerung"));
				comboBoxMIZ.ChangeControlTag(uePersonEx.UePersonId);
				AddControl(this.textBoxBetragMIZ, uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("betrag"));
				textBoxBetragMIZ.ChangeControlTag(uePersonEx.UePersonId);
				this.AddControl(this.comboBoxIZU, uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("b_in_abklaerung"));
				comboBoxIZU.ChangeControlTag(uePersonEx.UePersonId);
				AddControl(this.textBoxBetragIZU, uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("betrag"));
				textBoxBetragIZU.ChangeControlTag(uePersonEx.UePersonId);
				this.AddControl(this.comboBoxEFB, uePersonEx.UeBedarfDbRowDalrivik[23].GetDbValue("b_in_abklaerung"));
				comboBoxEFB.ChangeControlTag(uePersonEx.UePersonId);
				AddControl(this.textBoxBetragEFB, uePersonEx.UeBedarfDbRowDalrivik[23].GetDbValue("betrag"));
				textBoxBetragEFB.ChangeControlTag(uePersonEx.UePersonId);
			}

			AddControl(textBoxErwerbseinkommen, uePersonEx.UeEinkommenDbRow[1].GetDbValue("betrag"));
			textBoxErwerbseinkommen.ChangeControlTag(uePersonEx.UePersonId);
			
			AddControl(this.textBoxGeburtsjahr, uePersonEx.GetDbValue("geburtsjahr"));
			textBoxGeburtsjahr.ChangeControlTag(uePersonEx.UePersonId);
			textBoxGeburtsjahr.NoUserInput = true;

			// FirstOrDefault gives null when the person has no income of type 1. The value then
			// stays null and the text is left as it is.
			UePersonEinkommen uePersonEinkommen = uePersonEx.UePersonEinkommen.Where(a => a.EinkommensartId == 1).FirstOrDefault();

			CDbValueDouble dbValue = new CDbValueDouble();
			dbValue.Nullable = true;
			if (uePersonEinkommen != null)
			{
				dbValue.Value = uePersonEinkommen.Betrag;
				textBoxErwerbseinkommen.Text = uePersonEinkommen.Betrag.ToString();
			}

			AddControl(textBoxErwerbseinkommen, dbValue);

			this.labelUePerson.Text = string.Format(Resources.IDS_UE_PERSON_ALBV, nPersonenIndex, uePersonEx.Nachname, uePersonEx.Vorname);

			// Only the EFB answer and amount stay open to direct input. The MIZ and IZU values are
			// reached through the dialog.
			comboBoxMIZ.NoUserInput = true;
			textBoxBetragMIZ.NoUserInput = true;
			comboBoxIZU.NoUserInput = true;
			textBoxBetragIZU.NoUserInput = true;
			textBoxErwerbseinkommen.NoUserInput = true;

			// Lets the four dialog-driven controls be updated from their bound values despite
			// NoUserInput. The income box does not get this flag.
			comboBoxMIZ.ForceUpdatableWithNoUserInputSet = true;
			comboBoxIZU.ForceUpdatableWithNoUserInputSet = true;
			textBoxBetragMIZ.ForceUpdatableWithNoUserInputSet = true;
			textBoxBetragIZU.ForceUpdatableWithNoUserInputSet = true;
			
			// Fills the item lists before UpdateControls refreshes the controls from their bound
			// values.
			InitComboboxes();
			UpdateControls();
		}
		public void InitComboboxes()
		{
			// Entity is null before InitEntity, and then nothing is queried. OnAfterInitNew and
			// OnAfterInitEdit also call this.
			var uePersonEx = (UePersonEx)Entity;
			if (uePersonEx != null)
			{
				// MIZ and EFB read code table v_antwort and IZU reads v_antwort1. Each query gets
				// the current bound answer and m_eDbOperation, and the rows are always the
				// standard ones.
				comboBoxMIZ.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, uePersonEx.UeBedarfDbRow[21].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxIZU.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort1", m_eDbOperation, uePersonEx.UeBedarfDbRow[22].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
				comboBoxEFB.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, uePersonEx.UeBedarfDbRow[23].GetDbValue("b_in_abklaerung"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
			}
		}
		public bool ShowIntegrationszulagenDetaillierungBetrag(string sVarno)
		{
			IntegrationszulagenDetaillierungBetragDlg IntegrationszulagenDetaillierungBetragDlg = new IntegrationszulagenDetaillierungBetragDlg(this.ShDossierEx, m_ucSectionManager, SectionID.IntegrationszulagenDetaillierung, (UePersonEx)Entity, this.m_eContext)
			{
				DbObjectFactory = Program.s_dbObjectFactory,
				GotoVarNo = sVarno
			};
			// On OK the dialog's Modified is ORed in, so an unchanged dialog cannot clear an
			// earlier change, and the MIZ and IZU answers and amounts are reread. On any other
			// result only the two amounts are reread. The EFB controls are not touched in either
			// case.
			if (IntegrationszulagenDetaillierungBetragDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				m_bModified |= IntegrationszulagenDetaillierungBetragDlg.Modified;
				comboBoxIZU.UpdateControl();
				textBoxBetragIZU.UpdateControl();
				comboBoxMIZ.UpdateControl();
				textBoxBetragMIZ.UpdateControl();
			}
			else
			{
				textBoxBetragIZU.UpdateControl();
				textBoxBetragMIZ.UpdateControl();
			}
			// Reports whether the dialog found sVarno; the picture-box handlers pass an empty
			// string and ignore the result.
			return IntegrationszulagenDetaillierungBetragDlg.FoundVarno;
		}
		public override bool OnAfterInitNew()
		{
			this.InitComboboxes();
			return base.OnAfterInitNew();
		}
		public override bool OnAfterInitEdit()
		{
			this.InitComboboxes();
			return base.OnAfterInitEdit();
		}
		public override void UpdateControls()
		{
			base.UpdateControls();
		}

		public void UpdatePersonenLabel(UePersonEx uePersonEx, int nPersonenIndex)
		{
			// Adds one to the index before formatting, so an index of 0 shows as 1.
			this.labelUePerson.Text = string.Format(Resources.IDS_UE_PERSON_ALBV, nPersonenIndex + 1, uePersonEx.Nachname, uePersonEx.Vorname);
		}

		public override void EnableControls()
		{
			base.EnableControls();
		}
		public override bool IsModified()
		{
			// The non-short-circuit OR also evaluates the base check when the local flag is
			// already set.
			return m_bModified | base.IsModified();
		}
		public override bool UpdateData()
		{
			return base.UpdateData();
		}

		public double GetMIZBetrag()
		{
			double val = 0;
			CDbComboBox.CDbComboBoxItem selectedMIZAnser = (CDbComboBox.CDbComboBoxItem)comboBoxMIZ.SelectedItem;
			// The amount is parsed only when the selected answer's value is 1. For example, answer
			// 1 with text "350.5" returns 350.5, while answer 1 with unparseable text returns 0,
			// since TryParse writes 0 on failure. No selection or another answer also returns 0.
			if (selectedMIZAnser != null && (int)selectedMIZAnser.DbValue.Value == 1)
				double.TryParse(textBoxBetragMIZ.Text, out val);
			return val;
		}

		public double GetIZUBetrag()
		{
			double val = 0;
			CDbComboBox.CDbComboBoxItem selectedIZUAnser = (CDbComboBox.CDbComboBoxItem)comboBoxIZU.SelectedItem;
			if (selectedIZUAnser != null && (int)selectedIZUAnser.DbValue.Value == 1)
				double.TryParse(textBoxBetragIZU.Text, out val);
			return val;
		}
		public double GetEFBBetrag()
		{
			double val = 0;
			CDbComboBox.CDbComboBoxItem selectedEFBAnser = (CDbComboBox.CDbComboBoxItem)comboBoxEFB.SelectedItem;
			if (selectedEFBAnser != null && (int)selectedEFBAnser.DbValue.Value == 1)
				double.TryParse(textBoxBetragEFB.Text, out val);
			return val;
		}

		public double GetErwerbseinkommen()
		{
			double val = 0;
			// Not gated by any answer: returns the parsed income text, or 0 if it cannot be
			// parsed.
			double.TryParse(textBoxErwerbseinkommen.Text, out val);
			return val;
		}

		public void ZulageLoeschen()
		{
			// Each combobox is set to the item whose value is 2. After this the Get...Betrag
			// methods return 0, because none of the answers is 1.
			CDbValueInt32 MIZCDbValueInt32 = new CDbValueInt32("b_in_abklaerung", 2);
			comboBoxMIZ.SelectItem(MIZCDbValueInt32);
			comboBoxIZU.SelectItem(MIZCDbValueInt32);
			comboBoxEFB.SelectItem(MIZCDbValueInt32);
			// Clearing the text fires TextChanged, so outside a controls update each Betrag event
			// is raised with 0.
			textBoxBetragMIZ.Text = string.Empty;
			textBoxBetragIZU.Text = string.Empty;
			textBoxBetragEFB.Text = string.Empty;
			m_bModified = true;
		}

        /// <summary>
        /// Copies the answers and amounts from the legal (Dalrivik) rows into the displayed controls. A
        /// null amount becomes empty text, not "0".
        /// </summary>
        public void CopyFromSSRToSAS()
        {
			UePersonEx uePersonEx = (UePersonEx)Entity;
			if (uePersonEx != null)
			{
				// Selecting items and setting text fires the change handlers, so the Betrag events
				// are raised with the copied amounts where the copied answer is 1.
				comboBoxMIZ.SelectItem(uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("b_in_abklaerung"));
				textBoxBetragMIZ.Text = uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("betrag").Value != null ? uePersonEx.UeBedarfDbRowDalrivik[21].GetDbValue("betrag").Value.ToString() : string.Empty;
				comboBoxIZU.SelectItem(uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("b_in_abklaerung"));
				textBoxBetragIZU.Text = uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("betrag").Value != null ? uePersonEx.UeBedarfDbRowDalrivik[22].GetDbValue("betrag").Value.ToString() : string.Empty;
				comboBoxEFB.SelectItem(uePersonEx.UeBedarfDbRowDalrivik[23].GetDbValue("b_in_abklaerung"));
				textBoxBetragEFB.Text = uePersonEx.UeBedarfDbRowDalrivik[23].GetDbValue("betrag").Value != null ? uePersonEx.UeBedarfDbRowDalrivik[23].GetDbValue("betrag").Value.ToString() : string.Empty;
			}
		}

        private void OnBetragMIZChanged(object sender, EventArgs e)
		{
			// m_bIsUpdateControls suppresses the event while the base class refreshes controls, so
			// only changes made outside such a refresh are reported. Both the answer's
			// SelectedIndexChanged and the amount's TextChanged lead here.
			if (!m_bIsUpdateControls)
			{
				double val = 0;
				CDbComboBox.CDbComboBoxItem selectedMIZAnser = (CDbComboBox.CDbComboBoxItem)comboBoxMIZ.SelectedItem;
				if (selectedMIZAnser != null && (int)selectedMIZAnser.DbValue.Value == 1)
					double.TryParse(textBoxBetragMIZ.Text, out val);
				OnBetragMIZChanged(new BetragChangedEventArgs(val));
			}
		}
		private void OnBetragIZUChanged(object sender, EventArgs e)
		{
			if (!m_bIsUpdateControls)
			{
				double val = 0;
				CDbComboBox.CDbComboBoxItem selectedIZUAnser = (CDbComboBox.CDbComboBoxItem)comboBoxIZU.SelectedItem;
				if (selectedIZUAnser != null && (int)selectedIZUAnser.DbValue.Value == 1)
					double.TryParse(textBoxBetragIZU.Text, out val);
				OnBetragIZUChanged(new BetragChangedEventArgs(val));
			}
		}
		private void OnBetragEFBChanged(object sender, EventArgs e)
		{
			if (!m_bIsUpdateControls)
			{
				double val = 0;
				CDbComboBox.CDbComboBoxItem selectedEFBAnser = (CDbComboBox.CDbComboBoxItem)comboBoxEFB.SelectedItem;
				if (selectedEFBAnser != null && (int)selectedEFBAnser.DbValue.Value == 1)
					double.TryParse(textBoxBetragEFB.Text, out val);
				OnBetragEFBChanged(new BetragChangedEventArgs(val));
			}
		}

        public void OnBetragMIZChanged(BetragChangedEventArgs e)
		{
			// The null-conditional call makes raising the event a no-op when nobody has
			// subscribed.
			BetragMIZChanged?.Invoke(this, e);
		}
		public void OnBetragIZUChanged(BetragChangedEventArgs e)
		{
			BetragIZUChanged?.Invoke(this, e);
		}
		public void OnBetragEFBChanged(BetragChangedEventArgs e)
		{
			BetragEFBChanged?.Invoke(this, e);
		}

		private void pictureBoxMIZ_Click(object sender, EventArgs e)
		{
			// Both picture boxes open the same dialog without a target field.
			this.ShowIntegrationszulagenDetaillierungBetrag(string.Empty);
		}

		private void pictureBoxIZU_Click(object sender, EventArgs e)
		{
			this.ShowIntegrationszulagenDetaillierungBetrag(string.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer container's components before the base control disposes
			// itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires each amount's TextChanged and each answer's SelectedIndexChanged to the private
		/// Betrag handlers, and each picture box to the dialog. The birth-year, income, MIZ amount
		/// and IZU amount boxes are read-only, and the MIZ and IZU comboboxes start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityPanelUePersonIntegrationszulageDetaillierung));
			this.textBoxGeburtsjahr = new CDbTextBox();
			this.textBoxErwerbseinkommen = new CDbNumericTextBox();
			this.textBoxBetragEFB = new CDbNumericTextBox();
			this.comboBoxEFB = new CDbEvsaraComboBox();
			this.textBoxBetragIZU = new CDbNumericTextBox();
			this.pictureBoxIZU = new PictureBox();
			this.comboBoxIZU = new CDbEvsaraComboBox();
			this.textBoxBetragMIZ = new CDbNumericTextBox();
			this.comboBoxMIZ = new CDbEvsaraComboBox();
			this.labelUePerson = new Label();
			this.pictureBoxMIZ = new PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIZU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMIZ)).BeginInit();
			this.SuspendLayout();
			// 
			// textBoxGeburtsjahr
			// 
			this.textBoxGeburtsjahr.BackColor = System.Drawing.Color.Cyan;
			this.textBoxGeburtsjahr.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxGeburtsjahr.Location = new System.Drawing.Point(915, 8);
			this.textBoxGeburtsjahr.Name = "textBoxGeburtsjahr";
			this.textBoxGeburtsjahr.NormalBackColor = System.Drawing.SystemColors.Control;
			this.textBoxGeburtsjahr.ReadOnly = true;
			this.textBoxGeburtsjahr.ReadOnlyBackColor = System.Drawing.Color.Cyan;
			this.textBoxGeburtsjahr.Size = new System.Drawing.Size(79, 20);
			this.textBoxGeburtsjahr.TabIndex = 240;
			this.textBoxGeburtsjahr.TabStop = false;
			this.textBoxGeburtsjahr.Tag = "V99.p.03";
			this.textBoxGeburtsjahr.TextAlign = HorizontalAlignment.Right;
			// 
			// textBoxErwerbseinkommen
			// 
			this.textBoxErwerbseinkommen.BackColor = System.Drawing.Color.Cyan;
			this.textBoxErwerbseinkommen.ForceUpdatableWithNoUserInputSet = false;
			this.textBoxErwerbseinkommen.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxErwerbseinkommen.Location = new System.Drawing.Point(830, 8);
			this.textBoxErwerbseinkommen.MaxValue = null;
			this.textBoxErwerbseinkommen.MinLength = 0;
			this.textBoxErwerbseinkommen.MinValue = null;
			this.textBoxErwerbseinkommen.Name = "textBoxErwerbseinkommen";
			this.textBoxErwerbseinkommen.NormalBackColor = System.Drawing.SystemColors.Control;
			this.textBoxErwerbseinkommen.ReadOnly = true;
			this.textBoxErwerbseinkommen.ReadOnlyBackColor = System.Drawing.Color.Cyan;
			this.textBoxErwerbseinkommen.Size = new System.Drawing.Size(79, 20);
			this.textBoxErwerbseinkommen.TabIndex = 239;
			this.textBoxErwerbseinkommen.TabStop = false;
			this.textBoxErwerbseinkommen.Tag = "V11.p.012";
			this.textBoxErwerbseinkommen.TextAlign = HorizontalAlignment.Right;
			// 
			// textBoxBetragEFB
			// 
			this.textBoxBetragEFB.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxBetragEFB.ForceUpdatableWithNoUserInputSet = false;
			this.textBoxBetragEFB.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxBetragEFB.Location = new System.Drawing.Point(745, 8);
			this.textBoxBetragEFB.MaxValue = null;
			this.textBoxBetragEFB.MinLength = 0;
			this.textBoxBetragEFB.MinValue = null;
			this.textBoxBetragEFB.Name = "textBoxBetragEFB";
			this.textBoxBetragEFB.NormalBackColor = System.Drawing.SystemColors.Control;
			this.textBoxBetragEFB.ReadOnlyBackColor = System.Drawing.Color.Cyan;
			this.textBoxBetragEFB.Size = new System.Drawing.Size(79, 20);
			this.textBoxBetragEFB.TabIndex = 238;
			this.textBoxBetragEFB.Tag = "V11.p.232";
			this.textBoxBetragEFB.TextAlign = HorizontalAlignment.Right;
			this.textBoxBetragEFB.TextChanged += new EventHandler(this.OnBetragEFBChanged);
			// 
			// comboBoxEFB
			// 
			this.comboBoxEFB.AllowDelete = false;
			this.comboBoxEFB.AllowMouseWheelScrolling = false;
			this.comboBoxEFB.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxEFB.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxEFB.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEFB.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxEFB.FormattingEnabled = true;
			this.comboBoxEFB.Location = new System.Drawing.Point(661, 7);
			this.comboBoxEFB.Name = "comboBoxEFB";
			this.comboBoxEFB.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxEFB.Size = new System.Drawing.Size(78, 21);
			this.comboBoxEFB.TabIndex = 237;
			this.comboBoxEFB.Tag = "V11.p.231";
			this.comboBoxEFB.SelectedIndexChanged += new EventHandler(this.OnBetragEFBChanged);
			// 
			// textBoxBetragIZU
			// 
			this.textBoxBetragIZU.BackColor = System.Drawing.Color.Cyan;
			this.textBoxBetragIZU.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxBetragIZU.Location = new System.Drawing.Point(576, 8);
			this.textBoxBetragIZU.MaxValue = null;
			this.textBoxBetragIZU.MinLength = 0;
			this.textBoxBetragIZU.MinValue = null;
			this.textBoxBetragIZU.Name = "textBoxBetragIZU";
			this.textBoxBetragIZU.NormalBackColor = System.Drawing.SystemColors.Control;
			this.textBoxBetragIZU.ReadOnly = true;
			this.textBoxBetragIZU.ReadOnlyBackColor = System.Drawing.Color.Cyan;
			this.textBoxBetragIZU.Size = new System.Drawing.Size(79, 20);
			this.textBoxBetragIZU.TabIndex = 236;
			this.textBoxBetragIZU.TabStop = false;
			this.textBoxBetragIZU.Tag = "V11.p.222";
			this.textBoxBetragIZU.TextAlign = HorizontalAlignment.Right;
			this.textBoxBetragIZU.TextChanged += new EventHandler(this.OnBetragIZUChanged);
			// 
			// pictureBoxIZU
			// 
			this.pictureBoxIZU.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIZU.Image")));
			this.pictureBoxIZU.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxIZU.InitialImage")));
			this.pictureBoxIZU.Location = new System.Drawing.Point(549, 5);
			this.pictureBoxIZU.Name = "pictureBoxIZU";
			this.pictureBoxIZU.Size = new System.Drawing.Size(26, 26);
			this.pictureBoxIZU.TabIndex = 235;
			this.pictureBoxIZU.TabStop = false;
			this.pictureBoxIZU.Click += new EventHandler(this.pictureBoxIZU_Click);
			// 
			// comboBoxIZU
			// 
			this.comboBoxIZU.AllowDelete = false;
			this.comboBoxIZU.AllowMouseWheelScrolling = false;
			this.comboBoxIZU.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxIZU.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxIZU.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxIZU.Enabled = false;
			this.comboBoxIZU.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxIZU.FormattingEnabled = true;
			this.comboBoxIZU.Location = new System.Drawing.Point(461, 7);
			this.comboBoxIZU.Name = "comboBoxIZU";
			this.comboBoxIZU.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxIZU.Size = new System.Drawing.Size(78, 21);
			this.comboBoxIZU.TabIndex = 234;
			this.comboBoxIZU.Tag = "V11.p.221";
			this.comboBoxIZU.SelectedIndexChanged += new EventHandler(this.OnBetragIZUChanged);
			// 
			// textBoxBetragMIZ
			// 
			this.textBoxBetragMIZ.BackColor = System.Drawing.Color.Cyan;
			this.textBoxBetragMIZ.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxBetragMIZ.Location = new System.Drawing.Point(376, 8);
			this.textBoxBetragMIZ.MaxValue = null;
			this.textBoxBetragMIZ.MinLength = 0;
			this.textBoxBetragMIZ.MinValue = null;
			this.textBoxBetragMIZ.Name = "textBoxBetragMIZ";
			this.textBoxBetragMIZ.NormalBackColor = System.Drawing.SystemColors.Control;
			this.textBoxBetragMIZ.ReadOnly = true;
			this.textBoxBetragMIZ.ReadOnlyBackColor = System.Drawing.Color.Cyan;
			this.textBoxBetragMIZ.Size = new System.Drawing.Size(79, 20);
			this.textBoxBetragMIZ.TabIndex = 233;
			this.textBoxBetragMIZ.TabStop = false;
			this.textBoxBetragMIZ.Tag = "V11.p.212";
			this.textBoxBetragMIZ.TextAlign = HorizontalAlignment.Right;
			this.textBoxBetragMIZ.TextChanged += new EventHandler(this.OnBetragMIZChanged);
			// 
			// comboBoxMIZ
			// 
			this.comboBoxMIZ.AllowDelete = false;
			this.comboBoxMIZ.AllowMouseWheelScrolling = false;
			this.comboBoxMIZ.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxMIZ.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxMIZ.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxMIZ.Enabled = false;
			this.comboBoxMIZ.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxMIZ.FormattingEnabled = true;
			this.comboBoxMIZ.Location = new System.Drawing.Point(260, 7);
			this.comboBoxMIZ.Name = "comboBoxMIZ";
			this.comboBoxMIZ.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxMIZ.Size = new System.Drawing.Size(78, 21);
			this.comboBoxMIZ.TabIndex = 232;
			this.comboBoxMIZ.Tag = "V11.p.211";
			this.comboBoxMIZ.SelectedIndexChanged += new EventHandler(this.OnBetragMIZChanged);
			// 
			// labelUePerson
			// 
			this.labelUePerson.AutoSize = true;
			this.labelUePerson.Location = new System.Drawing.Point(8, 6);
			this.labelUePerson.Name = "labelUePerson";
			this.labelUePerson.Size = new System.Drawing.Size(21, 13);
			this.labelUePerson.TabIndex = 231;
			this.labelUePerson.Text = "{0}";
			// 
			// pictureBoxMIZ
			// 
			this.pictureBoxMIZ.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMIZ.Image")));
			this.pictureBoxMIZ.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMIZ.InitialImage")));
			this.pictureBoxMIZ.Location = new System.Drawing.Point(349, 5);
			this.pictureBoxMIZ.Name = "pictureBoxMIZ";
			this.pictureBoxMIZ.Size = new System.Drawing.Size(26, 26);
			this.pictureBoxMIZ.TabIndex = 241;
			this.pictureBoxMIZ.TabStop = false;
			this.pictureBoxMIZ.Click += new EventHandler(this.pictureBoxMIZ_Click);
			// 
			// UCEntityPanelUePersonIntegrationszulageDetaillierung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.pictureBoxMIZ);
			this.Controls.Add(this.textBoxGeburtsjahr);
			this.Controls.Add(this.textBoxErwerbseinkommen);
			this.Controls.Add(this.textBoxBetragEFB);
			this.Controls.Add(this.comboBoxEFB);
			this.Controls.Add(this.textBoxBetragIZU);
			this.Controls.Add(this.pictureBoxIZU);
			this.Controls.Add(this.comboBoxIZU);
			this.Controls.Add(this.textBoxBetragMIZ);
			this.Controls.Add(this.comboBoxMIZ);
			this.Controls.Add(this.labelUePerson);
			this.Name = "UCEntityPanelUePersonIntegrationszulageDetaillierung";
			this.Size = new System.Drawing.Size(1001, 32);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIZU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMIZ)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
