/*
 * Lists carriers that have responsibility rows, with a count of those rows for each, in a list
 * view whose columns depend on the chosen year. The new, exception and edit actions each open
 * GemeindeInstitutionBearbeitenDlg in the matching mode and refill the list when it returns OK.
 * Changing the year rebuilds the columns and reloads the data. The column layout is saved on
 * closing and reloaded under the same key built from the user key and the form name.
 */
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using EVSARA.Entities.Model;
using EVSARA.Forms.Administration;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;
using System;
using System.Windows.Forms;
using EVSARA.ViewBindings;
using System.Collections.Generic;
using System.Data.Common;
using EVSARA.Properties;

namespace EVSARA.Forms
{
	public partial class GemeindeInstitutionscodeEinrichtenDlg : Form
	{
		public GemeindeInstitutionscodeEinrichtenDlg()
		{
			InitializeComponent();

			btnLoeschen.Enabled = false;

			// ValueChanged is already wired by InitializeComponent, so this assignment runs
			// numericErhebungsjahr_ValueChanged whenever the year differs from the designer value
			// of 2000.
			numericErhebungsjahr.Value = DateTime.Now.Year;
		}

		private void GemeindeInstitutionscodeEinrichtenDlg_Load(object sender, EventArgs e)
		{
			this.dbListView.InitListViewColumns(GemeindeInstutitionColumns.GetColumnDescriptor(Convert.ToInt32(this.numericErhebungsjahr.Value)));
			this.dbListView.LoadSettings(Program.s_sUserConfigKeyName + @"\" + this.Name);
			FillData();
		}

		private void FillData()
		{
			// The inner join keeps only carriers with at least one sh_zustaendigkeit row; three
			// rows for one carrier give AnzahlGemeinden 3.
			dbListView.DbTables = " ( SELECT sozialleistungstraeger_id, COUNT(sozialleistungstraeger_id) AS AnzahlGemeinden " +
									" FROM sh_zustaendigkeit " +
									" GROUP BY sozialleistungstraeger_id " +
									" ) sh_institutionen " +
									" JOIN sozialleistungstraeger ON sh_institutionen.sozialleistungstraeger_id = sozialleistungstraeger.sozialleistungstraeger_id ";

			dbListView.FillData(Program.s_dbObjectFactory);
		}

		private void buttonAusnahme_Click(object sender, EventArgs e)
		{
			GemeindeInstitutionBearbeitenDlg dlg = new GemeindeInstitutionBearbeitenDlg(Bearbeitungstyp.eAusnahme);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				FillData();
			}
		}

		private void btnNeu_Click(object sender, EventArgs e)
		{
			GemeindeInstitutionBearbeitenDlg dlg = new GemeindeInstitutionBearbeitenDlg(Bearbeitungstyp.eNeu);
			dlg.Erhebungsjahr = Convert.ToInt32(this.numericErhebungsjahr.Value);
			
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				FillData();
			}
		}

		private void dbListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Deleting is allowed only when exactly one row is selected.
			btnLoeschen.Enabled = (dbListView.SelectedItems.Count == 1) ? true : false;
		}

		private void btnLoeschen_Click(object sender, EventArgs e)
		{
			if (dbListView.SelectedItems.Count == 1)
			{
				// The first key value of the selected row is the carrier id; the row is removed
				// locally only if the delete reports success, without a reload.
				if (BoSozialleistungstraeger.DeleteShZustaendigkeit(Program.s_dbObjectFactory, (int)(dbListView.SelectedKeys[0].GetDbValue(0).Value)))
				{
					this.dbListView.SelectedItems[0].Remove();
				}
			}
		}

		private void GemeindeInstitutionscodeEinrichtenDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			dbListView.SaveSettings(Program.s_sUserConfigKeyName + @"\" + this.Name);
		}

		private void dbListView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (dbListView.SelectedItems.Count > 0)
			{
				GemeindeInstitutionBearbeitenDlg dlg = new GemeindeInstitutionBearbeitenDlg(Bearbeitungstyp.eEdit);
				// With several rows selected, only the first one is edited.
				dlg.SelectedSLTraegerId = (int)(dbListView.SelectedKeys[0].GetDbValue(0).Value);

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					FillData();
				}
			}
		}

		private void numericErhebungsjahr_ValueChanged(object sender, EventArgs e)
		{
			// The column descriptor takes the year, so the columns are rebuilt before the saved
			// layout and the data are loaded again.
			this.dbListView.InitListViewColumns(GemeindeInstutitionColumns.GetColumnDescriptor(Convert.ToInt32(this.numericErhebungsjahr.Value)));
			this.dbListView.LoadSettings(Program.s_sUserConfigKeyName + @"\" + this.Name);
			FillData();
		}
	}
}
