/*
 * Shows three tabs of checkable measure lists with one shared comment box, as one section of a
 * dossier dialog. The constructor fills the lists, and DisplayControls ties each item to its
 * ShMassnahme record from the dossier before the helper shows checks and comments. User edits (a
 * check or comment text) lock the dossier dialog and set the modified flag. Programmatic comment
 * refreshes are wrapped in m_bIsUpdateControls so they do not count as edits. m_currentListView
 * follows the visible tab, and the comment box follows its selected item.
 */
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using EVSARA.Entities.Model;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;
using EVSARA.UIHelpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EVSARA.Sections
{
	public class UCSectionFinanzArbeitFamilie : UCSectionPanelBase
	{
		private Dictionary<Control, CDbRow> m_controlsDictionary = new Dictionary<Control, CDbRow>();

		/// <summary>
		/// The list on the visible tab. It is set by OnActivateSectionPanel and tab changes and
		/// stays null until one of them runs, which is why DisplayControls and the check handler
		/// test it before use.
		/// </summary>
		private ListView m_currentListView;

		/// <summary>
		/// Set only by user edits and cleared in InitSection. IsModified ORs it with the base
		/// state.
		/// </summary>
		private bool m_bModified;

		private IContainer components;

		private Label labelSection;

		private TabControl tabControl1;

		private TabPage tabPageFinanzen;

		private TabPage tabPageFamilie;

		private ListView listViewMassnahmePage1;

		private ColumnHeader columnMassnahme;

		private ImageList imageList1;

		private TabPage tabPageArbeit;

		private ListView listViewMassnahmePage2;

		private ColumnHeader columnHeader1;

		private ListView listViewMassnahmePage3;

		private ColumnHeader columnHeader2;

		private CDbTextBox textBoxKommentar;

		public UCSectionFinanzArbeitFamilie()
			: base(Resources.IDS_CATEGORY_NAME_INVOLIVERTE_FACHSTELLEN, Resources.IDS_CATEGORY_TITLE_INVOLIVERTE_FACHSTELLEN, CategoryID.InvolvierteFachstellen, Resources.IDS_SECTION_NAME_FINANZ_ARBEIT_FAMILIE, Resources.IDS_SECTION_TITLE_FINANZ_ARBEIT_FAMILIE, SectionID.FinanzArbeitFamilie)
		{
			// Items are added here in a fixed order, and DisplayControls later finds them by
			// position, so the order of each list's calls must match the indexes used there.
			InitializeComponent();
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_BUDGETBERATUNG, "V14.16");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_SCHULDENBERATUNG, "V14.15");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNHAME_MATERIELLE_LEISTUNGEN, "V14.14");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage2, Resources.IDS_MASSNAHME_BERUFSBERATUNG, "V14.19");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage2, Resources.IDS_MASSNAHME_WEITERBILDUNGSMASSNAHME, "V14.20");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage2, Resources.IDS_MASSNAHME_BESCHÄFTIGUNGSMASSNAHME_RAV, "V14.25");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage2, Resources.IDS_MASSNAHME_BESCHÄFTIGUNGSMASSNAHME_GEMEINDE, "V14.26");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage3, Resources.IDS_MASSNAHME_EHEBERATUNG, "V14.10");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage3, Resources.IDS_MASSNAHME_FAMILIENBERATUNG, "V14.11");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage3, Resources.IDS_MASSNAHME_KINDERBETREUUNG, "V14.17");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage3, Resources.IDS_MASSNAHME_JUGENDANWALTSCHAFT, "V14.02");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage3, Resources.IDS_MASSNAHME_JUGENDAMT, "V14.03");
			UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage3, Resources.IDS_MASSNAHME_JUGEND, "V14.09");
			textBoxKommentar.SelectTextOnEnter = false;
		}

		internal override void SetLabels()
		{
			base.SetLabels();
			UIMassnahmenHelper.SetLabels(tabControl1, m_ucSectionManager);
		}

		public override void LoadSettings(string sUserConfigKeyName)
		{
		}

		public override void SaveSettings(string sUserConfigKeyName)
		{
		}

		public override void OnActivateSectionPanel()
		{
			// Picks the list on the selected tab and focuses it, so that keyboard input and the
			// comment box start from that list.
			m_currentListView = UIMassnahmenHelper.GetCurrentListView(tabControl1);
			m_currentListView.Focus();
		}

		public override void InitSection()
		{
			// Cleared before base.InitSection so a reloaded dossier starts unmodified.
			m_bModified = false;
			base.InitSection();
		}

		public override bool OnAfterInitNew()
		{
			return base.OnAfterInitNew();
		}

		public override bool OnAfterInitEdit()
		{
			return base.OnAfterInitEdit();
		}

		public override bool UpdateData()
		{
			bool flag = true;
			// The non-short-circuit & runs both the helper and the base update even if the first
			// returns false, and the result is true only if both succeed.
			return flag & UIMassnahmenHelper.UpdateData(tabControl1) & base.UpdateData();
		}

		public override void UpdateControls()
		{
			base.UpdateControls();
		}

		public override void DisplayControls()
		{
			// Each item's Tag gets the dossier measure with the matching MassnahmeId. First throws
			// InvalidOperationException if the list lacks that id. The position must match the
			// constructor's order: for example, Items[0] of page 1 is the first item created and
			// gets id 16.
			listViewMassnahmePage1.Items[0].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 16).First();
			listViewMassnahmePage1.Items[1].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 15).First();
			listViewMassnahmePage1.Items[2].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 14).First();
			listViewMassnahmePage2.Items[0].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 19).First();
			listViewMassnahmePage2.Items[1].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 20).First();
			listViewMassnahmePage2.Items[2].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 25).First();
			listViewMassnahmePage2.Items[3].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 26).First();
			listViewMassnahmePage3.Items[0].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 10).First();
			listViewMassnahmePage3.Items[1].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 11).First();
			listViewMassnahmePage3.Items[2].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 17).First();
			listViewMassnahmePage3.Items[3].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 2).First();
			listViewMassnahmePage3.Items[4].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 3).First();
			listViewMassnahmePage3.Items[5].Tag = ShDossierEx.ShMassnahmeList.Where((ShMassnahme m) => m.MassnahmeId == 9).First();
			// Runs only after every Tag is set, because ShowHelp and the helper read the records
			// from Tags.
			UIMassnahmenHelper.DisplayControls(tabControl1);
			if (m_currentListView != null)
			{
				UIMassnahmenHelper.SetKommentar(m_currentListView, textBoxKommentar);
			}
		}

		public override void EnableControls()
		{
			// Editing is gated by IsActive. The comment box is made read-only instead of disabled,
			// so its text stays readable.
			listViewMassnahmePage1.Enabled = IsActive();
			listViewMassnahmePage2.Enabled = IsActive();
			listViewMassnahmePage3.Enabled = IsActive();
			textBoxKommentar.ReadOnly = !IsActive();
			base.EnableControls();
		}

		public override bool IsModified()
		{
			// Non-short-circuit |, so base.IsModified is always called.
			return m_bModified | base.IsModified();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool result = false;
			// Tab and Shift+Tab inside a checkbox list step through list items via the helper
			// (forward for plain Tab). If the helper returns false, the key falls through to base
			// handling.
			if (keyData == Keys.Tab || keyData == (Keys.Shift | Keys.Tab))
			{
				Control activeControl = ActiveControl;
				if (activeControl is ListView && ((ListView)(object)activeControl).CheckBoxes)
				{
					result = UIMassnahmenHelper.GotoNextListViewItem((ListView)(object)activeControl, tabControl1, keyData == Keys.Tab);
				}
			}
			if (!result)
			{
				result = base.ProcessCmdKey(ref msg, keyData);
			}
			return result;
		}

		private void ShowHelp(ListView listView)
		{
			// Tags are null until DisplayControls runs, so a missing record simply shows no help.
			if (listView.SelectedItems.Count > 0)
			{
				ShMassnahme shMassnahme = (ShMassnahme)listView.SelectedItems[0].Tag;
				if (shMassnahme != null)
				{
					ShowHelp(shMassnahme.VarNo);
				}
			}
		}

		private void OnMassnahmeSelectedChanged(object sender, EventArgs e)
		{
			ListView listView = (ListView)sender;
			// The flag stops OnKommentarTextChanged from treating this programmatic text change as
			// a user edit.
			m_bIsUpdateControls = true;
			UIMassnahmenHelper.SetKommentar(listView, textBoxKommentar);
			m_bIsUpdateControls = false;
			ShowHelp(listView);
		}

		private void OnKommentarTextChanged(object sender, EventArgs e)
		{
			// The helper gets the text on every change. Only changes made while the flag is clear
			// lock the dialog and mark the section modified.
			UIMassnahmenHelper.KommentarChanged(tabControl1, textBoxKommentar);
			if (!m_bIsUpdateControls)
			{
				m_ucSectionManager.DossierDetailDlg.SetLock();
				m_bModified = true;
			}
		}

		/// <summary>
		/// Shared by all three lists. Checks count as edits only outside display updates and only
		/// on the current tab's list. This keeps programmatic check changes on hidden tabs from
		/// locking the dossier.
		/// </summary>
		private void listViewMassnahmePage1_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (!m_bIsUpdateControls && m_currentListView == (ListView)sender)
			{
				m_ucSectionManager.DossierDetailDlg.SetLock();
				m_bModified = true;
				// Selecting the checked item makes the comment box and help follow the item the
				// user just checked.
				e.Item.Selected = true;
			}
			if (m_currentListView != null)
			{
				UIMassnahmenHelper.SetKommentar(m_currentListView, textBoxKommentar);
			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_currentListView = UIMassnahmenHelper.GetCurrentListView(tabControl1);
			m_currentListView.Focus();
			// The comment refresh on a tab switch is wrapped in the flag so it is not counted as
			// an edit.
			m_bIsUpdateControls = true;
			UIMassnahmenHelper.SetKommentar(m_currentListView, textBoxKommentar);
			m_bIsUpdateControls = false;
		}

		private void OnMassnahmeEnter(object sender, EventArgs e)
		{
			ListView listView = (ListView)sender;
			if (listView.SelectedItems.Count == 0)
			{
				// Ensures there is always a selection on entry. Items[0] exists because the
				// constructor fills every list.
				listView.Items[0].Selected = true;
			}
			ShowHelp(listView);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// components owns imageList1, so disposing it releases the image list.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The three list views share the same ItemChecked, SelectedIndexChanged and Enter
		/// handlers, so those handlers work from sender or m_currentListView, never a fixed list.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVSARA.Sections.UCSectionFinanzArbeitFamilie));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageFinanzen = new System.Windows.Forms.TabPage();
			this.listViewMassnahmePage1 = new System.Windows.Forms.ListView();
			this.columnMassnahme = new System.Windows.Forms.ColumnHeader();
			this.tabPageArbeit = new System.Windows.Forms.TabPage();
			this.listViewMassnahmePage2 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.tabPageFamilie = new System.Windows.Forms.TabPage();
			this.listViewMassnahmePage3 = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.labelSection = new System.Windows.Forms.Label();
			this.textBoxKommentar = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.tabControl1.SuspendLayout();
			this.tabPageFinanzen.SuspendLayout();
			this.tabPageArbeit.SuspendLayout();
			this.tabPageFamilie.SuspendLayout();
			base.SuspendLayout();
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "edit-26.png");
			this.tabControl1.Controls.Add(this.tabPageFinanzen);
			this.tabControl1.Controls.Add(this.tabPageArbeit);
			this.tabControl1.Controls.Add(this.tabPageFamilie);
			this.tabControl1.Location = new System.Drawing.Point(15, 43);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(627, 199);
			this.tabControl1.TabIndex = 178;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
			this.tabPageFinanzen.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tabPageFinanzen.Controls.Add(this.listViewMassnahmePage1);
			this.tabPageFinanzen.Location = new System.Drawing.Point(4, 22);
			this.tabPageFinanzen.Name = "tabPageFinanzen";
			this.tabPageFinanzen.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFinanzen.Size = new System.Drawing.Size(619, 173);
			this.tabPageFinanzen.TabIndex = 0;
			this.tabPageFinanzen.Tag = "TAB_FINANZEN";
			this.tabPageFinanzen.Text = "1. Finanzen";
			this.listViewMassnahmePage1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.listViewMassnahmePage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewMassnahmePage1.CheckBoxes = true;
			this.listViewMassnahmePage1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[1]
			{
				this.columnMassnahme
			});
			this.listViewMassnahmePage1.FullRowSelect = true;
			this.listViewMassnahmePage1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewMassnahmePage1.HideSelection = false;
			this.listViewMassnahmePage1.Location = new System.Drawing.Point(7, 18);
			this.listViewMassnahmePage1.MultiSelect = false;
			this.listViewMassnahmePage1.Name = "listViewMassnahmePage1";
			this.listViewMassnahmePage1.Size = new System.Drawing.Size(606, 149);
			this.listViewMassnahmePage1.SmallImageList = this.imageList1;
			this.listViewMassnahmePage1.TabIndex = 0;
			this.listViewMassnahmePage1.UseCompatibleStateImageBehavior = false;
			this.listViewMassnahmePage1.View = System.Windows.Forms.View.Details;
			this.listViewMassnahmePage1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(listViewMassnahmePage1_ItemChecked);
			this.listViewMassnahmePage1.SelectedIndexChanged += new System.EventHandler(OnMassnahmeSelectedChanged);
			this.listViewMassnahmePage1.Enter += new System.EventHandler(OnMassnahmeEnter);
			this.columnMassnahme.Width = 300;
			this.tabPageArbeit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tabPageArbeit.Controls.Add(this.listViewMassnahmePage2);
			this.tabPageArbeit.Location = new System.Drawing.Point(4, 22);
			this.tabPageArbeit.Name = "tabPageArbeit";
			this.tabPageArbeit.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageArbeit.Size = new System.Drawing.Size(619, 173);
			this.tabPageArbeit.TabIndex = 1;
			this.tabPageArbeit.Tag = "TAB_ARBEIT";
			this.tabPageArbeit.Text = "2. Arbeit";
			this.listViewMassnahmePage2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.listViewMassnahmePage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewMassnahmePage2.CheckBoxes = true;
			this.listViewMassnahmePage2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[1]
			{
				this.columnHeader1
			});
			this.listViewMassnahmePage2.FullRowSelect = true;
			this.listViewMassnahmePage2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewMassnahmePage2.HideSelection = false;
			this.listViewMassnahmePage2.Location = new System.Drawing.Point(7, 18);
			this.listViewMassnahmePage2.MultiSelect = false;
			this.listViewMassnahmePage2.Name = "listViewMassnahmePage2";
			this.listViewMassnahmePage2.Size = new System.Drawing.Size(606, 149);
			this.listViewMassnahmePage2.SmallImageList = this.imageList1;
			this.listViewMassnahmePage2.TabIndex = 1;
			this.listViewMassnahmePage2.UseCompatibleStateImageBehavior = false;
			this.listViewMassnahmePage2.View = System.Windows.Forms.View.Details;
			this.listViewMassnahmePage2.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(listViewMassnahmePage1_ItemChecked);
			this.listViewMassnahmePage2.SelectedIndexChanged += new System.EventHandler(OnMassnahmeSelectedChanged);
			this.listViewMassnahmePage2.Enter += new System.EventHandler(OnMassnahmeEnter);
			this.columnHeader1.Width = 300;
			this.tabPageFamilie.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tabPageFamilie.Controls.Add(this.listViewMassnahmePage3);
			this.tabPageFamilie.Location = new System.Drawing.Point(4, 22);
			this.tabPageFamilie.Name = "tabPageFamilie";
			this.tabPageFamilie.Size = new System.Drawing.Size(619, 173);
			this.tabPageFamilie.TabIndex = 2;
			this.tabPageFamilie.Tag = "TAB_FAMILIE";
			this.tabPageFamilie.Text = "3. Familie";
			this.listViewMassnahmePage3.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.listViewMassnahmePage3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewMassnahmePage3.CheckBoxes = true;
			this.listViewMassnahmePage3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[1]
			{
				this.columnHeader2
			});
			this.listViewMassnahmePage3.FullRowSelect = true;
			this.listViewMassnahmePage3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewMassnahmePage3.HideSelection = false;
			this.listViewMassnahmePage3.Location = new System.Drawing.Point(7, 18);
			this.listViewMassnahmePage3.MultiSelect = false;
			this.listViewMassnahmePage3.Name = "listViewMassnahmePage3";
			this.listViewMassnahmePage3.Size = new System.Drawing.Size(609, 152);
			this.listViewMassnahmePage3.SmallImageList = this.imageList1;
			this.listViewMassnahmePage3.TabIndex = 2;
			this.listViewMassnahmePage3.UseCompatibleStateImageBehavior = false;
			this.listViewMassnahmePage3.View = System.Windows.Forms.View.Details;
			this.listViewMassnahmePage3.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(listViewMassnahmePage1_ItemChecked);
			this.listViewMassnahmePage3.SelectedIndexChanged += new System.EventHandler(OnMassnahmeSelectedChanged);
			this.listViewMassnahmePage3.Enter += new System.EventHandler(OnMassnahmeEnter);
			this.columnHeader2.Width = 300;
			this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.labelSection.ForeColor = System.Drawing.Color.White;
			this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelSection.Location = new System.Drawing.Point(12, 10);
			this.labelSection.Name = "labelSection";
			this.labelSection.Size = new System.Drawing.Size(630, 18);
			this.labelSection.TabIndex = 177;
			this.labelSection.Tag = "LABEL_FINANZ_BERUF_FAMILIE";
			this.labelSection.Text = "Finanz / Beruf / Familie";
			this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.textBoxKommentar.AcceptsReturn = true;
			this.textBoxKommentar.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKommentar.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxKommentar.Location = new System.Drawing.Point(15, 259);
			this.textBoxKommentar.Multiline = true;
			this.textBoxKommentar.Name = "textBoxKommentar";
			this.textBoxKommentar.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxKommentar.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxKommentar.Size = new System.Drawing.Size(623, 131);
			this.textBoxKommentar.TabIndex = 181;
			this.textBoxKommentar.Text = "V99.18";
			this.textBoxKommentar.TextChanged += new System.EventHandler(OnKommentarTextChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.textBoxKommentar);
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.labelSection);
			base.Name = "UCSectionFinanzArbeitFamilie";
			base.Size = new System.Drawing.Size(654, 465);
			this.tabControl1.ResumeLayout(false);
			this.tabPageFinanzen.ResumeLayout(false);
			this.tabPageArbeit.ResumeLayout(false);
			this.tabPageFamilie.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
