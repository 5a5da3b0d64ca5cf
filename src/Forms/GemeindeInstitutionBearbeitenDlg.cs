/*
 * Edits one responsibility record for a social-benefit carrier in one of three modes fixed at
 * construction: new, exception or edit. The mode decides which controls Load shows and how it
 * fills them, which search type the institution search uses, when OK is enabled and which checks
 * and saves buttonOK_Click runs. The two search handlers store the chosen ids in m_detailData, and
 * buttonOK_Click reads them from there. Any path that must keep the dialog open sets DialogResult
 * to None, because the OK button would otherwise close it with OK.
 */
using EVSARA.Entities.Model;
using EVSARA.Forms.Administration;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;
using System;
using System.Windows.Forms;
using System.Data.Common;
using EVSARA.Properties;

namespace EVSARA.Forms
{
	public partial class GemeindeInstitutionBearbeitenDlg : Form
	{
		/// <summary>
		/// Set only in the constructor; Load, the search handlers, EnableOkButton and
		/// buttonOK_Click all branch on it.
		/// </summary>
		private Bearbeitungstyp m_eTyp;

		/// <summary>
		/// Load reads this in edit mode, so it must be set before ShowDialog.
		/// </summary>
		public int SelectedSLTraegerId { get; set; }

		/// <summary>
		/// A caller's value survives in new mode because Load runs at ShowDialog, but edit mode
		/// overwrites it in Load; values outside the spinner's 2000–3000 range make NumericUpDown
		/// throw ArgumentOutOfRangeException.
		/// </summary>
		public int Erhebungsjahr
		{
			get { return Convert.ToInt32(this.numericErhebungsjahr.Value); }
			set { this.numericErhebungsjahr.Value = value; }
		}

		private DetailData m_detailData = new DetailData();

		public GemeindeInstitutionBearbeitenDlg(Bearbeitungstyp eTyp)
		{
			InitializeComponent();
			m_eTyp = eTyp;
			this.numericErhebungsjahr.Value = DateTime.Now.Year;

			// In exception mode the year cannot be changed, and the institution search later runs
			// without one.
			if (eTyp == Bearbeitungstyp.eAusnahme)
			{
				this.numericErhebungsjahr.Enabled = false;
			}
		}	

		private void GemeindeInstutitionBearbeitenDlg_Load(object sender, EventArgs e)
		{
			if (m_eTyp == Bearbeitungstyp.eNeu)
			{
				textBoxGemeindeCode.Visible = false;
				labelGemeindeCode.Visible = false;
				buttonGemeindeSuchen.Visible = false;

				// The resource title is a format string whose placeholder receives the
				// mode-specific text.
				this.Text = string.Format(this.Text, Resources.IDS_ZUSTAENDIGKEIT_ERSTELLEN);
			}
			else if (m_eTyp == Bearbeitungstyp.eAusnahme)
			{
				this.Text = string.Format(this.Text, Resources.IDS_ZUSTAENDIGKEIT_AUSNAHME_HINZUFUEGEN);
			}
			else if (m_eTyp == Bearbeitungstyp.eEdit)
			{
				textBoxGemeindeCode.Visible = false;
				labelGemeindeCode.Visible = false;
				buttonGemeindeSuchen.Visible = false;
				buttonInstitutionSuchen.Enabled = false;

				this.Text = string.Format(this.Text, Resources.IDS_ZUSTAENDIGKEIT_ERSTELLEN);

				// Loads the carrier so that its name and end date can fill the form.
				var sozialleistungstraeger = new Sozialleistungstraeger();
				sozialleistungstraeger.SozialleistungstraegerId = this.SelectedSLTraegerId;
				sozialleistungstraeger.DbRow.DbObjectFactory = Program.s_dbObjectFactory;
				sozialleistungstraeger.DbRow.SelectDb();

				m_detailData.SLTraegerId = sozialleistungstraeger.SozialleistungstraegerId;
				this.textBoxInstitutionsCode.Text = m_detailData.SLTraegerId.ToString();
				int aktuellesErhebungsjahr = DateTime.Now.Year;
				// Shows the current year unless the carrier ended before it, and then shows its
				// end year raised to the spinner minimum; an end year of 1998 gives max(1998,
				// 2000) = 2000.
				this.numericErhebungsjahr.Value = sozialleistungstraeger.DatBis == null || sozialleistungstraeger.DatBis.Value.Year >= aktuellesErhebungsjahr
					? aktuellesErhebungsjahr
					: Math.Max(sozialleistungstraeger.DatBis.Value.Year, Convert.ToInt32(this.numericErhebungsjahr.Minimum));
				this.textBoxDienstname.Text = sozialleistungstraeger.Name1;
			}

			EnableOkButton();
		}

		private void buttonGemeindeSuchen_Click(object sender, EventArgs e)
		{
			SuchenDlg dlg = new SuchenDlg();
			dlg.Text = labelGemeindeCode.Text;
			dlg.SuchenType = SuchenType.eSuchenGemeinde;
			dlg.Erhebungsjahr = Convert.ToInt32(this.numericErhebungsjahr.Value);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				textBoxGemeindeCode.Text = dlg.Code;
				// Convert.ToInt32 throws FormatException if the returned code is not numeric.
				this.m_detailData.GemeindeId = Convert.ToInt32(dlg.Code);
				EnableOkButton();
			}
		}

		private void buttonInstitutionSuchen_Click(object sender, EventArgs e)
		{
			SuchenDlg dlg = new SuchenDlg();
			dlg.Text = label3.Text;
			dlg.Erhebungsjahr = Convert.ToInt32(this.numericErhebungsjahr.Value);

			if (m_eTyp == Bearbeitungstyp.eNeu)
			{
				dlg.SuchenType = SuchenType.eSuchenInstitutionShZustaendigkeit;
			}
			else if (m_eTyp == Bearbeitungstyp.eAusnahme)
			{
				dlg.SuchenType = SuchenType.eSuchenInstitution;
				// Clears the year assigned above, so this search receives no year.
				dlg.Erhebungsjahr = null;
			}

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				textBoxInstitutionsCode.Text = dlg.Code;
				textBoxDienstname.Text = dlg.Bezeichnung;

				this.m_detailData.SLTraegerId = Convert.ToInt32(textBoxInstitutionsCode.Text);

				var bo = new Sozialleistungstraeger() { SozialleistungstraegerId = this.m_detailData.SLTraegerId };
				bo.DbRow.DbObjectFactory = Program.s_dbObjectFactory;
				bo.DbRow.SelectDb();

				EnableOkButton();
			}
		}

		/// <summary>
		/// New mode needs only an institution, and exception mode needs both an institution and a
		/// Gemeinde; edit mode is not touched here.
		/// </summary>
		private void EnableOkButton()
		{
			if (m_eTyp == Bearbeitungstyp.eNeu)
			{
				buttonOK.Enabled = (textBoxInstitutionsCode.Text != string.Empty) ? true : false;
			}
			else if (m_eTyp == Bearbeitungstyp.eAusnahme)
			{
				buttonOK.Enabled = (textBoxInstitutionsCode.Text != string.Empty &&
								   textBoxGemeindeCode.Text != string.Empty) ? true : false;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			var erg = true;

			// An exception is saved only if no responsibility for this carrier and Gemeinde exists
			// yet.
			if (m_eTyp == Bearbeitungstyp.eAusnahme)
			{
				var bo = new ShZustaendigkeit();
				bo.SozialleistungstraegerId = m_detailData.SLTraegerId;
				bo.GemeindeId = m_detailData.GemeindeId;

				if (BoSozialleistungstraeger.ShZustaendigkeitExists(Program.s_dbObjectFactory, m_detailData.SLTraegerId, m_detailData.GemeindeId))
				{
					MessageBox.Show(Resources.IDS_ZUSTAENDIGKEIT_EXISTIERT_BEREITS, Resources.IDS_APP_NAME);
					this.DialogResult = DialogResult.None;
					return;
				}

				erg = bo.Save(Program.s_dbObjectFactory, null, false);
			}
			else if (m_eTyp == Bearbeitungstyp.eNeu)
			{
				int jahr = Convert.ToInt32(numericErhebungsjahr.Value);

				// Look for existing zustaendigkeiten
				if (BoSozialleistungstraeger.HasAktiveZustaendigkeiten(Program.s_dbObjectFactory, m_detailData.SLTraegerId, jahr))
				{
					var institutionZustaendigkeitenDlg = new InstitutionZustaendigkeitenDlg(m_detailData.SLTraegerId, true, jahr);
					institutionZustaendigkeitenDlg.ShowDialog();

					// Only a partial or complete takeover chosen in the sub-dialog leads to the
					// insert for the year; any other outcome keeps this dialog open.
					if (institutionZustaendigkeitenDlg.UebernahmeStatus == EVSARA.Forms.Administration.InstitutionZustaendigkeitenDlg.State.eTeilUebernahme ||
						institutionZustaendigkeitenDlg.UebernahmeStatus == EVSARA.Forms.Administration.InstitutionZustaendigkeitenDlg.State.eUerbernahmeKomplett)
					{
						erg = BoSozialleistungstraeger.InsertShZustaendigkeit(Program.s_dbObjectFactory, m_detailData.SLTraegerId, jahr);
					}
					else
					{
						this.DialogResult = DialogResult.None;
						return;
					}
				}
				else
				{
					// Without active responsibilities nothing is saved; the sub-dialog opens in
					// its other mode and this dialog stays open.
					MessageBox.Show(Resources.IDS_SOZIALLEISTUNGSTRAEGER_HAT_KEINE_AKTIVEN_ZUSTAENDIGKEITEN, Resources.IDS_APP_NAME);
					var institutionZustaendigkeitenDlg = new InstitutionZustaendigkeitenDlg(m_detailData.SLTraegerId, false, Convert.ToInt32(numericErhebungsjahr.Value));
					institutionZustaendigkeitenDlg.ShowDialog();
					this.DialogResult = DialogResult.None;
					return;
				}

			}

			// Edit mode reaches this point with erg still true, so for it only this
			// reload-and-save of the carrier runs.
			if (erg == true)
			{
				var bo = new Sozialleistungstraeger();
				bo.SozialleistungstraegerId = m_detailData.SLTraegerId;
				bo.DbRow.DbObjectFactory = Program.s_dbObjectFactory;
				if (bo.DbRow.SelectDb())
				{
					bo.Save(Program.s_dbObjectFactory, null, false);
				}
			}
			else
			{
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Holds the ids that the search handlers or Load set and that buttonOK_Click reads; both
		/// stay 0 until set.
		/// </summary>
		private class DetailData
		{
			public int SLTraegerId { get; set; }

			public int GemeindeId { get; set; }

			public string Ort { get; set; }

			public string Telefon { get; set; }

			public DetailData()
			{
			}
		}
	}
}
