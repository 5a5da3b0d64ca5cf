/*
 * Lists plausibility messages for the dossiers of one board and lets permitted users open a
 * dossier for editing. OnInitialize builds the joined tables and a where clause from BoardId,
 * Erhebungsjahr and the program's language, then defines the columns and loads the rows.
 * RefreshList reapplies that base clause with optional phase and stage filters. OnEdit opens the
 * detail dialog for the first selected row and records the outcome in DossierEdited, while
 * GetMeldungText reads the message text of listed rows by key.
 */
using Concevis;
using Concevis.Data.Common;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Forms.WinFrame;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services.Administration;


namespace EVSARA.DetailListViews
{
	public class UCDetailListViewDossier : UCDetailListView
	{
		/// <summary>
		/// BoardId and Erhebungsjahr are formatted into the SQL text by OnInitialize, so they must
		/// be set before it runs. Later changes have no effect until OnInitialize builds the clause
		/// again.
		/// </summary>
		public int BoardId { get; set; }
		/// <summary>
		/// OnEdit sets this after each dialog; it starts as false.
		/// </summary>
		public bool DossierEdited { get; set; }

		public int Erhebungsjahr { get; set; }

	    /// <summary>
	    /// The sub-item index that GetMeldungText reads the message from.
	    /// </summary>
	    const Int32 MELDUNG_INDEX = 4;
		const Int32 JAHR_INDEX = 2;

		/// <summary>
		/// The base filter built by OnInitialize. RefreshList always starts from it, so phase and
		/// stage filters never pile up across calls.
		/// </summary>
		private String m_strWhereClause = String.Empty;

		/// <summary>
		/// OnEdit reads a selected row's key values 0, 1 and 2 as dossier id, plausibility version
		/// and plausibility number. This matches the order of the first three descriptors, whose
		/// last argument is true.
		/// </summary>
		protected CColumnDescriptorEx[] m_ColumnDescriptors =
		new CColumnDescriptorEx[] {
			new CColumnDescriptorEx(Properties.Resources.IDS_ID,
                          typeof(Int32),
                          HorizontalAlignment.Right,
                          false,
                          "sh_dossier.sh_dossier_id",
                          true),
            new CColumnDescriptorEx(Properties.Resources.IDS_ID,
                          typeof(Int32),
                          HorizontalAlignment.Right,
                          false,
                          "sh_dossier_plausi_plausex.version",
                          true),
			new CColumnDescriptorEx(Properties.Resources.IDS_ID,
                          typeof(Int32),
                          HorizontalAlignment.Right,
                          false,
                          "sh_dossier_plausi_plausex.plausi_nr",
                          true),
            new CColumnDescriptorEx(Properties.Resources.IDS_DOSSIERNUMMER,
                          typeof(Int32),
                          HorizontalAlignment.Right,
                          true,
                          "sh_dossier.dossiernummer",
                          false),
			new CColumnDescriptorEx(Properties.Resources.IDS_PLAUSIBILISIERTE_DOSSIERVERSION,
                          typeof(Int32),
                          HorizontalAlignment.Right,
                          true,
                          "sh_dossier_plausi_plausex.version",
                          false),
			new CColumnDescriptorEx(Properties.Resources.IDS_JAHR_DOSSIER_AKTUELL,
                          typeof(Int32),
                          HorizontalAlignment.Right,
                          true,
                          "sh_dossier.jahr",
                          false),
            new CColumnDescriptorEx(Properties.Resources.IDS_VARIABLEN_NUMMER,
                          typeof(String),
                          HorizontalAlignment.Left,
                          true,
                          "sh_dossier_plausi_plausex.variabel_nr",
                          false),
            new CColumnDescriptorEx(Properties.Resources.IDS_MELDUNG,
                          typeof(String),
                          HorizontalAlignment.Left,
                          true,
                          "RTRIM(LTRIM(sh_dossier_plausi_plausex.meldung))",
                          false),
            new CColumnDescriptorEx(Properties.Resources.IDS_NACHNAME,
                          typeof(String),
                          HorizontalAlignment.Left,
                          true,
                          "adresse.nachname",
                          false),
			new CColumnDescriptorEx(Properties.Resources.IDS_VORNAME,
                          typeof(String),
                          HorizontalAlignment.Left,
                          true,
                          "adresse.vorname",
                          false),
            new CColumnDescriptorEx(Properties.Resources.IDS_GEMEINDE,
                          typeof(String),
                          HorizontalAlignment.Left,
                          true,
                          "v_gemeinde.name",
                          false),
            new CColumnDescriptorEx(Properties.Resources.IDS_LEISTUNGSART,
                          typeof(String),
                          HorizontalAlignment.Left,
                          true,
                          "v_sh_leistungsart_bez.bezeichnung",
                          false)
		};

		public UCDetailListViewDossier()
		{
			TopicName = "export_dossier";
			InitializeComponent();
			this.toolStripButtonNew.Visible = false;
			this.toolStripButtonDelete.Visible = false;
			this.toolStripSplitButtonGroupBy.Visible = false;
			this.toolStripButtonEdit.Visible = false;
			this.DossierEdited = false;

		    // The second RemoveAt runs after the first has shifted later items left by one, so it
		    // removes the item originally at index 5.
		    this.toolStripCommands.Items.RemoveAt(3); //remove it from Items
           this.toolStripCommands.Items.RemoveAt(4); //remove it from Items
        }

		public UCDetailListViewDossier(int nBoardId)
		{
			TopicName = "export_dossier";
			// BoardId is set before InitializeComponent; the parameterless constructor leaves it
			// at 0 for the caller to set.
			BoardId = nBoardId;
			InitializeComponent();
			this.toolStripButtonNew.Visible = false;
			this.toolStripButtonDelete.Visible = false;
			this.toolStripSplitButtonGroupBy.Visible = false;
			this.toolStripButtonEdit.Visible = false;
			this.DossierEdited = false;

            this.toolStripCommands.Items.RemoveAt(3); //remove it from Items
            this.toolStripCommands.Items.RemoveAt(4); //remove it from Items
        }

		protected override void OnInitialize()
		{
			base.OnInitialize();

            // The inner joins keep only dossiers that have an address in the same version and at
            // least one plausibility entry. The left joins keep dossiers that have no municipality
            // or benefit type.
            listViewDetails.DbTables = "sh_dossier "
                            + "  JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id AND sh_dossier_adresse.version = sh_dossier.version "
                            + "  JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id "
                            + "  JOIN sh_dossier_plausi_plausex ON sh_dossier_plausi_plausex.sh_dossier_id = sh_dossier.sh_dossier_id "
                            + "  LEFT OUTER JOIN v_gemeinde ON v_gemeinde.gemeinde_id = sh_dossier.gemeinde_id "
                            + "  LEFT OUTER JOIN v_sh_leistungsart_bez ON v_sh_leistungsart_bez.sh_leistungsart_id = sh_dossier.sh_leistungsart_id ";
            
			// The language test also accepts NULL, so rows whose left join found no benefit type
			// stay listed. The CASE picks the plausibility version a row must have: for a
			// version-0 dossier from another year, the digits 13 followed by Erhebungsjahr's
			// digits; for a version-0 dossier of Erhebungsjahr, 0; for anything else, -1.
			m_strWhereClause =
				string.Format("(v_sh_leistungsart_bez.sprache_id IS NULL OR v_sh_leistungsart_bez.sprache_id = {0}) AND sh_dossier_plausi_plausex.board_id = {1} ", Program.s_SpracheId, BoardId) +
				" AND sh_dossier_plausi_plausex.version = " +
				string.Format(" CASE WHEN sh_dossier.jahr <> {0} AND sh_dossier.version = 0 THEN 13{1} ", Erhebungsjahr, Erhebungsjahr) +
				string.Format(" WHEN sh_dossier.jahr = {0} AND sh_dossier.version = 0 THEN 0 ELSE -1 END",Erhebungsjahr);

			listViewDetails.DbWhereClause = m_strWhereClause;
			InitListViewColumns(m_ColumnDescriptors);

			LoadSettings(UserConfigKeyName);

			OnRefresh();
		}

		protected override void OnRefresh()
		{
			// Reloads the rows with the current DbWhereClause before the base refresh runs.
			listViewDetails.FillData(Program.s_dbObjectFactory);
			base.OnRefresh();
		}

		protected override void OnEdit()
		{
			if (CanDoEdit())
			{
				// The wait cursor stays until the modal dialog has closed.
				Cursor oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                var formDetail = new DossierDetailDlg();
                formDetail.DbObjectFactory = Program.s_dbObjectFactory;
                formDetail.Operation = CDbDialog.DbOperation.Update;
                
				var newKey = new CDbKey();
                newKey.AddKeyElement(listViewDetails.SelectedKeys[0].GetDbValue(0));
               
                // Sub-item 2 is compared with Erhebungsjahr. When they are equal, the dossier
                // opens at version 0; otherwise it opens at the plausibility version from the
                // row's key.
                if (Convert.ToInt32(listViewDetails.SelectedItems[0].SubItems[2].Text) == Erhebungsjahr)
                    newKey.AddKeyElement(new CDbValueInt32("version", 0));
                else
                    newKey.AddKeyElement(listViewDetails.SelectedKeys[0].GetDbValue(1));

				formDetail.DbKey = newKey;

				var key = new CDbKey();
				// The plausibility number, key element 2, is passed separately as PlausiID.
				key.AddKeyElement(listViewDetails.SelectedKeys[0].GetDbValue(2));
				formDetail.PlausiID = key;

				formDetail.ShowDialog();

				// Abort counts as an edit, just like OK; any other result, such as Cancel, sets
				// DossierEdited to false.
				DossierEdited = formDetail.DialogResult == DialogResult.OK || formDetail.DialogResult == DialogResult.Abort;

                Cursor.Current = oldCursor;
            }
		}

		public void RefreshList(int? nPhaseNr = null, int? nEtappeNr = null)
		{
			var sWhereClause = string.Empty;
			if (nPhaseNr != null)
			{
				// nPhaseNr 2 with nEtappeNr 5 appends the phase_nr = 2 and etappe_nr = 5
				// conditions to the base clause; with both null, the base clause is used alone.
				sWhereClause = string.Format(" AND sh_dossier_plausi_plausex.phase_nr = {0}", nPhaseNr);
			}
			if (nEtappeNr != null)
			{
				sWhereClause += string.Format(" AND sh_dossier_plausi_plausex.etappe_nr = {0}", nEtappeNr.Value);
			}

			listViewDetails.DbWhereClause = m_strWhereClause;
			listViewDetails.DbWhereClause += sWhereClause;

			OnRefresh();
		}

		public event EventHandler SelectedIndexChanged
		{
			// Subscriptions go straight to the inner list view; while it is null, they are
			// dropped.
			add { if (listViewDetails != null) { listViewDetails.SelectedIndexChanged += value; } }
			remove { if (listViewDetails != null) { listViewDetails.SelectedIndexChanged -= value; } }
		}

		public CDbKey[] SelectedKeys
		{
			// Returns null when the inner list view is missing.
			get { return listViewDetails != null ? listViewDetails.SelectedKeys : null; }
		}
		
		public string GetMeldungText(CDbKey key)
		{
			var sMeldungText = string.Empty;

            // A key not among the listed rows gives an empty string. A row matches when its Tag's
            // string equals the key's string, and the message is returned trimmed.
            if (listViewDetails.AllKeys.Contains(key))
            {
                sMeldungText = listViewDetails.Items.Cast<ListViewItem>().Where(x => x.Tag.ToString() == key.ToString()).Select(x => x.SubItems[MELDUNG_INDEX].Text).FirstOrDefault().Trim();
            }

			return sMeldungText;
		}

		public string GetMeldungText(CDbKey[] keys)
		{
			var sMeldungText = string.Empty;

			foreach (var key in keys)
			{
				sMeldungText += GetMeldungText(key);

				// The check looks at the accumulated text, so a key with an empty message adds
				// nothing after a previous line, while an empty first message yields a lone line
				// break.
				if (!sMeldungText.EndsWith(Environment.NewLine))
				{
					sMeldungText += Environment.NewLine;
				}
			}

			return sMeldungText;
		}

        private Boolean CanDoEdit()
        {
            // Only users with the MG_EditDossier permission can open the dialog; for everyone else
            // OnEdit does nothing.
            return Program.s_UserPermissions.HasPermission(Permission.MG_EditDossier);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		private ImageList imageListListView;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDetailListViewDossier));
			this.imageListListView = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			((System.Windows.Forms.ListView)(this.listViewDetails)).BorderStyle = System.Windows.Forms.BorderStyle.None;
			((System.Windows.Forms.ListView)(this.listViewDetails)).SmallImageList = this.imageListListView;
			this.imageListListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListListView.ImageStream")));
			this.imageListListView.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListListView.Images.SetKeyName(0, "Inactive16.png");
			this.imageListListView.Images.SetKeyName(1, "Active16.png");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "UCDetailListViewDossier";

            this.ResumeLayout(false);

        }
		#endregion
	}
}
