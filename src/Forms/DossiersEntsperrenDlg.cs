/*
 * Shows the dossiers that have a matching row in record_locking and lets the user release the
 * locks on the ones selected. The constructor builds the list columns, a join and a where-clause
 * template, and loads the saved column layout. The Load event fills the list after putting the
 * current language id into the template. The unlock button asks for confirmation and unlocks each
 * selected dossier by id and version through LockingService. It then reports the count, refills
 * the list and refreshes the main work panel. Closing the form saves the column layout again.
 */
using System;
using System.Windows.Forms;
using EVSARA.Entities.Model;
using EVSARA.Services.Infrastructure;

namespace EVSARA.Forms
{
	public class DossiersEntsperrenDlg : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// FROM-clause text built once in InitListViews and handed to the list view on every
		/// FillData call.
		/// </summary>
		private string m_sDefaultTables = String.Empty;
		/// <summary>
		/// Where-clause template holding the #sprache_id# placeholder, which FillData replaces on
		/// each fill.
		/// </summary>
		private string m_sDefaultWhereClause = String.Empty;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonDossiersEntsperren;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label labelProgress;
		private System.Windows.Forms.Label labelInfo;
		protected Concevis.Windows.Controls.Db.CDbListView dbListViewGesperreDossiers;
		private System.Windows.Forms.Button buttonAlleDossiersWaehlen;
		private System.Windows.Forms.Button buttonAlleDossiersAbwaehlen;

		public DossiersEntsperrenDlg()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because the list view it configures is created
			// there.
			InitListViews();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossiersEntsperrenDlg));
			Concevis.Windows.Controls.ListViewColumnSorter listViewColumnSorter1 = new Concevis.Windows.Controls.ListViewColumnSorter();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonDossiersEntsperren = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelProgress = new System.Windows.Forms.Label();
			this.labelInfo = new System.Windows.Forms.Label();
			this.dbListViewGesperreDossiers = new Concevis.Windows.Controls.Db.CDbListView();
			this.buttonAlleDossiersWaehlen = new System.Windows.Forms.Button();
			this.buttonAlleDossiersAbwaehlen = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Image = global::EVSARA.Properties.Resources.IMG_HINWEIS;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.Red;
			this.label2.Name = "label2";
			// 
			// buttonDossiersEntsperren
			// 
			resources.ApplyResources(this.buttonDossiersEntsperren, "buttonDossiersEntsperren");
			this.buttonDossiersEntsperren.Name = "buttonDossiersEntsperren";
			this.buttonDossiersEntsperren.UseVisualStyleBackColor = true;
			this.buttonDossiersEntsperren.Click += new System.EventHandler(this.buttonDossiersEntsperren_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// labelProgress
			// 
			resources.ApplyResources(this.labelProgress, "labelProgress");
			this.labelProgress.Name = "labelProgress";
			// 
			// labelInfo
			// 
			resources.ApplyResources(this.labelInfo, "labelInfo");
			this.labelInfo.ForeColor = System.Drawing.Color.Green;
			this.labelInfo.Name = "labelInfo";
			// 
			// dbListViewGesperreDossiers
			// 
			this.dbListViewGesperreDossiers.AllowColumnReorder = true;
			resources.ApplyResources(this.dbListViewGesperreDossiers, "dbListViewGesperreDossiers");
			this.dbListViewGesperreDossiers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dbListViewGesperreDossiers.EnableSorting = true;
			this.dbListViewGesperreDossiers.FullRowSelect = true;
			this.dbListViewGesperreDossiers.HideSelection = false;
			listViewColumnSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
			listViewColumnSorter1.SortColumn = 0;
			this.dbListViewGesperreDossiers.ListViewColumnSorter = listViewColumnSorter1;
			this.dbListViewGesperreDossiers.Name = "dbListViewGesperreDossiers";
			this.dbListViewGesperreDossiers.Order = System.Windows.Forms.SortOrder.Ascending;
			this.dbListViewGesperreDossiers.SortColumn = 0;
			this.dbListViewGesperreDossiers.UseCompatibleStateImageBehavior = false;
			this.dbListViewGesperreDossiers.View = System.Windows.Forms.View.Details;
			// 
			// buttonAlleDossiersWaehlen
			// 
			resources.ApplyResources(this.buttonAlleDossiersWaehlen, "buttonAlleDossiersWaehlen");
			this.buttonAlleDossiersWaehlen.Name = "buttonAlleDossiersWaehlen";
			this.buttonAlleDossiersWaehlen.UseVisualStyleBackColor = true;
			this.buttonAlleDossiersWaehlen.Click += new System.EventHandler(this.buttonAlleDossiersWaehlen_Click);
			// 
			// buttonAlleDossiersAbwaehlen
			// 
			resources.ApplyResources(this.buttonAlleDossiersAbwaehlen, "buttonAlleDossiersAbwaehlen");
			this.buttonAlleDossiersAbwaehlen.Name = "buttonAlleDossiersAbwaehlen";
			this.buttonAlleDossiersAbwaehlen.UseVisualStyleBackColor = true;
			this.buttonAlleDossiersAbwaehlen.Click += new System.EventHandler(this.buttonAlleDossiersAbwaehlen_Click);
			// 
			// DossiersEntsperrenDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.buttonClose;
			this.Controls.Add(this.buttonAlleDossiersAbwaehlen);
			this.Controls.Add(this.buttonAlleDossiersWaehlen);
			this.Controls.Add(this.dbListViewGesperreDossiers);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.labelProgress);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonDossiersEntsperren);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label1);
			this.MinimizeBox = false;
			this.Name = "DossiersEntsperrenDlg";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DossiersEntsperrenDlg_FormClosing);
			this.Load += new System.EventHandler(this.DossiersEntsperrenDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void DossiersEntsperrenDlg_Load(object sender, EventArgs e)
		{
			FillData();
		}

		private void InitListViews()
		{
			dbListViewGesperreDossiers.InitListViewColumns(EVSARA.ViewBindings.DossiersEntsperrenColumns.ColumnDescriptor);
			// The inner joins keep only dossiers that have an address and a record_locking row
			// whose id1 and id2 match the dossier id and version. The left joins add lookup text
			// without dropping dossiers that lack it.
			m_sDefaultTables = "sh_dossier " +
				" INNER JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id AND sh_dossier_adresse.version = sh_dossier.version " +
				" INNER JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id " +
				" INNER JOIN record_locking ON record_locking.id1 = sh_dossier.sh_dossier_id AND record_locking.id2 = sh_dossier.version " +
				" LEFT OUTER JOIN v_gemeinde ON v_gemeinde.gemeinde_id = sh_dossier.gemeinde_id " +
				" LEFT OUTER JOIN v_sh_leistungsart_bez ON v_sh_leistungsart_bez.sh_leistungsart_id = sh_dossier.sh_leistungsart_id " +
				" LEFT OUTER JOIN v_neubezuegerrecord_bez ON v_neubezuegerrecord_bez.neubezuegerrecord_id = sh_dossier.b_neubezuegerrecord " +
				" LEFT OUTER JOIN benutzer ON benutzer.benutzer_nr = sh_dossier.mut_usr " +
				" LEFT OUTER JOIN v_sh_leistungsart ON v_sh_leistungsart.sh_leistungsart_id = sh_dossier.sh_leistungsart_id " +
				" LEFT OUTER JOIN v_sh_leistungsklasse ON v_sh_leistungsklasse.sh_leistungsklasse_id = v_sh_leistungsart.sh_leistungsklasse_id ";

			// Each IS NULL branch keeps a dossier whose left-joined description row is missing,
			// which an equality test on sprache_id alone would filter out.
			m_sDefaultWhereClause = "(v_sh_leistungsart_bez.sprache_id IS NULL OR v_sh_leistungsart_bez.sprache_id = #sprache_id#) AND (v_neubezuegerrecord_bez.sprache_id IS NULL OR v_neubezuegerrecord_bez.sprache_id = #sprache_id#) ";

			// The same settings key is used by FormClosing to save, so the layout survives between
			// openings.
			this.dbListViewGesperreDossiers.LoadSettings(Program.s_sUserConfigKeyName + "\\" + this.Name);
		}

		private void FillData()
		{
			this.dbListViewGesperreDossiers.DbTables = m_sDefaultTables;
			// For example, a language id of 2 turns each "= #sprache_id#" into "= 2".
			this.dbListViewGesperreDossiers.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());
			this.dbListViewGesperreDossiers.FillData(Program.s_dbObjectFactory);
		}

		#region Private Methods
		private void DoDossiersEntsperren()
		{
			// Without any selection there is nothing to unlock, so the user is told and the method
			// stops.
			if(dbListViewGesperreDossiers.SelectedItems.Count < 1)
			{
				MessageBox.Show(this, Properties.Resources.IDS_BITTE_DOSSIER_SELEKTIEREN, Properties.Resources.IDS_COMMAND_TITLE_DOSSIER_ENTSPERREN, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (MessageBox.Show(this, string.Format(Properties.Resources.IDS_DOSSIERS_ENTSPERREN_BESTAETIGUNG_FMT, dbListViewGesperreDossiers.SelectedItems.Count), Properties.Resources.IDS_COMMAND_TITLE_DOSSIER_ENTSPERREN, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
			{
				// Declared outside the try so the finally block can report how many locks were
				// released before any exception.
				int iCount = 0;
				try
				{
					LockingService locking = new LockingService(Program.s_dbObjectFactory);
					foreach(System.Windows.Forms.ListViewItem item in dbListViewGesperreDossiers.SelectedItems)
					{
						// Items without a CDbKey tag are skipped and not counted, so iCount can
						// end up below the selected count.
						if(item.Tag != null && item.Tag is Concevis.Data.Common.CDbKey)
						{
							Concevis.Data.Common.CDbKey key = (Concevis.Data.Common.CDbKey)item.Tag;
							int iDossierId = (int) key.GetDbValue(ShDossier.StaticColumns.ShDossierId).Value;
							int iVersion = (int) key.GetDbValue(ShDossier.StaticColumns.Version).Value;

							// The key order of id then version matches the id1/id2 join used to
							// list the locks.
							locking.Unlock(Program.s_LockingUser, ShDossier.StaticTableName, new int[] { iDossierId, iVersion });
							iCount++;
						}
					}
				}
				finally
				{
					// Runs even if Unlock throws; the exception then continues upward and the
					// refill below is skipped.
					MessageBox.Show(this, 
						String.Format(Properties.Resources.IDS_DOSSIERS_ENTSPERREN_ABSCHLUSS_FMT, iCount, dbListViewGesperreDossiers.SelectedItems.Count), 
						Properties.Resources.IDS_COMMAND_TITLE_DOSSIER_ENTSPERREN, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// Refilling drops the dossiers that were just unlocked, since the inner join on
				// record_locking no longer matches them.
				FillData();
				Program.s_MainForm.RefreshWorkPanel(Properties.Resources.IDS_TOPIC_NAME_DOSSIERS);
			}
		}
		#endregion

		private void DossiersEntsperrenDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.dbListViewGesperreDossiers.SaveSettings(Program.s_sUserConfigKeyName + "\\" + this.Name);
		}

		private void buttonAlleDossiersWaehlen_Click(object sender, EventArgs e)
		{
			this.dbListViewGesperreDossiers.SelectAllItems();
		}

		private void buttonAlleDossiersAbwaehlen_Click(object sender, EventArgs e)
		{
			// Clearing the selected-items collection deselects every row without removing it.
			this.dbListViewGesperreDossiers.SelectedItems.Clear();
		}

		private void buttonDossiersEntsperren_Click(object sender, EventArgs e)
		{
			DoDossiersEntsperren();
		}
	}
}
