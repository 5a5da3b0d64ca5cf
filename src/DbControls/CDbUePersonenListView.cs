/*
 * A list view of persons in which each row's Tag holds its UePersonEx. Columns 1 to 4 show
 * Nachname, Vorname and the designations looked up through BoStammdaten for GeschlechtId and
 * VerwandtschaftsgradId. AddItem appends rows in that column order, and the UpdateUePersonenItem
 * overloads rewrite the same four sub-items for the row holding a given object. GetListViewHeight
 * sizes the control to its row count.
 */
using System;
using System.Windows.Forms;

using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;

using EVSARA.Services.Repository;
using EVSARA.Entities.Model;
using EVSARA.Services;

namespace EVSARA.DbControls
{
	public class CDbUePersonenListView : CDbListView
	{
		private UePersonEx m_sSelectedUePersonEx;

		private string m_sMitgliederUeDefaultTables = String.Empty;
		private string m_sMitgliederUeDefaultWhereClause = String.Empty;
		private string m_sMitgliedUeBez = Properties.Resources.IDS_MITGLIED_UE;

		#region public declarations
		public UePersonEx SelectedUePersonEx
		{
			get {return m_sSelectedUePersonEx;}
			set {m_sSelectedUePersonEx = value;}
		}

		public string MitgliedUeBez
		{
			get {return m_sMitgliedUeBez;}
			set {m_sMitgliedUeBez = value;}
		}
		#endregion

		public CDbUePersonenListView()
		{
		}

		#region public functions
		public void AddItem(UePersonEx uePersonEx)
		{
			// The first column fills the {0} placeholder of MitgliedUeBez with the 1-based row
			// position, e.g. 1 for the first row added.
			ListViewItem item = new ListViewItem(string.Format(m_sMitgliedUeBez, Items.Count + 1));
			item.SubItems.Add(uePersonEx.Nachname);
			item.SubItems.Add(uePersonEx.Vorname);
			item.SubItems.Add(BoStammdaten.GetGeschlechtBez(uePersonEx.GeschlechtId, Program.s_SpracheId, Program.s_dbObjectFactory));
			item.SubItems.Add(BoStammdaten.GetVerwandtschaftsgradBez(uePersonEx.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory));
			item.Tag = uePersonEx;
			Items.Add(item);
		}

		public void UpdateUePersonenItem()
		{
			foreach(ListViewItem item in Items)
			{
				UePersonEx uePersonEx = (UePersonEx)item.Tag;
				// Rows are matched by reference, cast to object so any == overload on UePersonEx
				// is bypassed; only the first matching row is updated.
				if((object)uePersonEx == (object)m_sSelectedUePersonEx)
				{
					item.SubItems[1].Text = uePersonEx.Nachname;
					item.SubItems[2].Text = uePersonEx.Vorname;
					item.SubItems[3].Text = BoStammdaten.GetGeschlechtBez(uePersonEx.GeschlechtId, Program.s_SpracheId, Program.s_dbObjectFactory);
					item.SubItems[4].Text = BoStammdaten.GetVerwandtschaftsgradBez(uePersonEx.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory);
					return;
				}
			}
		}

		public void UpdateUePersonenItem(UePersonEx uePerson)
		{
			foreach(ListViewItem item in Items)
			{
				UePersonEx uePersonEx = (UePersonEx)item.Tag;
				if((object)uePersonEx == (object)uePerson)
				{
					item.SubItems[1].Text = uePersonEx.Nachname;
					item.SubItems[2].Text = uePersonEx.Vorname;
					item.SubItems[3].Text = BoStammdaten.GetGeschlechtBez(uePersonEx.GeschlechtId, Program.s_SpracheId, Program.s_dbObjectFactory);
					item.SubItems[4].Text = BoStammdaten.GetVerwandtschaftsgradBez(uePersonEx.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory);
					return;
				}
			}
		}

		public int GetListViewHeight()
		{
			int result;

			int header = 25;
			int row = 17;

			using (var graphics = this.CreateGraphics())
			{
				result = (int)graphics.DpiY;
			}

			// The height is a header of 25 plus 17 per row plus one spare row, scaled from 96 dpi.
			// Example: 3 rows at 144 dpi give (25 + 51 + 17) * 144 / 96 = 139 after integer
			// division.
			return ((header + (this.Items.Count * row) + row) * result) / 96;
        }
		#endregion
	}
}
