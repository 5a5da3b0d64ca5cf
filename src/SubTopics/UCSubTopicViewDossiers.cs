/*
 * Lists, as a sub-topic, the version-0 dossiers linked to the addresses or notes selected in the
 * main topic, and opens the dossier detail dialog for editing. The constructor fixes the base
 * table, the key, the transfer target and a join template that holds a #sprache_id# placeholder,
 * plus a default clause that limits rows to version 0. OnRefresh appends a subquery that depends
 * on the main topic's name, fills in the placeholders and loads the rows. OnEdit resets the table
 * and clause before opening the dialog, and after an OK or Abort result it refreshes the dossier,
 * address and note topics.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Concevis.Windows.Forms.Db;
using Concevis.Windows.Forms.WinFrame;
using Concevis.Windows.Controls.Db;

using Concevis.Data.Common;

using EVSARA.Services.Administration;

namespace EVSARA.SubTopics
{
    /// <summary>
    /// Sub-topic view keyed by dossier id alone. The where clause always restricts rows to version
    /// 0.
    /// </summary>
    public class UCSubTopicViewDossiers : UCSubTopicView
    {
        /// <summary>
        /// Owns imageListListView, so disposing this container in Dispose releases the image list
        /// too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageListListView;

        /// <summary>
        /// Column layout passed to InitListViewColumns; each entry pairs a header, a value type, an
        /// alignment and an SQL expression. ISNULL makes a missing b_bearbeitet count as 0, so the
        /// edited-state entry yields 0 or 1, matching the two image indices registered in
        /// InitializeComponent.
        /// </summary>
        protected CColumnDescriptorEx[] m_ColumnDescriptors = new CColumnDescriptorEx[] {
            new CColumnDescriptorEx(Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "sh_dossier.sh_dossier_id", true),
            new CColumnDescriptorEx(Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "sh_dossier.version", true),
            new CColumnDescriptorEx(Properties.Resources.IDS_BEARBEITET, typeof(System.Drawing.Image), HorizontalAlignment.Left, false, "CASE WHEN ISNULL(sh_dossier.b_bearbeitet,0) = 0 THEN 0 ELSE 1 END", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "sh_dossier.sh_dossier_id", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_DOSSIERNUMMER, typeof(int), HorizontalAlignment.Right, true, "sh_dossier.dossiernummer", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_JAHR, typeof(int), HorizontalAlignment.Right, true, "sh_dossier.jahr", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_NACHNAME, typeof(string), HorizontalAlignment.Left, true, "adresse.nachname", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_VORNAME, typeof(string), HorizontalAlignment.Left, true, "adresse.vorname", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_AUFENTHALTSSTATUS, typeof(string), HorizontalAlignment.Left, true, "v_aufenthaltsstatus_bez.bezeichnung", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_ZIVILSTAND, typeof(string), HorizontalAlignment.Left, true, "v_zivilstand_bez.bezeichnung", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_GEMEINDE, typeof(string), HorizontalAlignment.Left, true, "v_gemeinde.name", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_LEISTUNGSART, typeof(string), HorizontalAlignment.Left, true, "v_sh_leistungsart_bez.bezeichnung", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_NEUBEZUEGER, typeof(string), HorizontalAlignment.Left, true, "v_neubezuegerrecord_bez.bezeichnung", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_DIENSTNUMMER, typeof(int), HorizontalAlignment.Right, true, "sh_dossier.sozialleistungstraeger_id", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_ANZ_PERSONEN_UE, typeof(string), HorizontalAlignment.Right, true, "sh_dossier.anz_personen_ue", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_ANZ_PERSONEN_HH, typeof(string), HorizontalAlignment.Right, true, "sh_dossier.anz_personen_hh", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_NETTOBEDARF, typeof(double), HorizontalAlignment.Right, true, "sh_dossier.betrag_nettobedarf_skos", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_ZUGESPR_LEISTUNG, typeof(double), HorizontalAlignment.Right, true, "sh_dossier.betrag_zugesprochen", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_ABSCHLUSS, typeof(System.DateTime), HorizontalAlignment.Left, true, "sh_dossier.dat_abgeschlossen", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_SOZIALARBEITER, typeof(string), HorizontalAlignment.Left, true, "benutzer.benutzer_bez", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_IN_BEARBEITUNG_VON, typeof(string), HorizontalAlignment.Left, true, "record_locking.username", false)
        };
        /// <summary>
        /// Join template shared by OnRefresh and OnEdit; every #sprache_id# is replaced with
        /// Program.s_SpracheId before use.
        /// </summary>
        private string m_sDefaultTables = string.Empty;
        /// <summary>
        /// Starting clause for every query built here; it is set in the constructor.
        /// </summary>
        private string m_sDefaultWhereClause = string.Empty;

        public UCSubTopicViewDossiers()
        {
            InitializeComponent();

            this.TopicName = EVSARA.Properties.Resources.IDS_SUBTOPIC_NAME_DOSSIERS;
            // Names the main topic used for transfer. CanDoTransfer is not overridden here, so the
            // base class decides whether transfer is offered.
            this.TransferMainTopicName = EVSARA.Properties.Resources.IDS_TOPIC_NAME_DOSSIERS;

            this.UserConfigKeyName = Program.s_sUserConfigKeyName;
            this.TopicTable = "sh_dossier";
			this.TopicKeys = "sh_dossier.sh_dossier_id";
            // The inner joins drop dossiers that lack an address link, an applicant row or a
            // new-recipient description in the current language; the left outer joins only leave
            // their columns empty. The lock join matches on both id and version.
            m_sDefaultTables = "sh_dossier " +
                               "INNER JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id AND sh_dossier_adresse.version = sh_dossier.version " +
                               "INNER JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id " +
                               "INNER JOIN antragsteller ON antragsteller.sh_dossier_id = sh_dossier.sh_dossier_id AND antragsteller.version = sh_dossier.version " +
							   "LEFT OUTER JOIN v_gemeinde ON v_gemeinde.gemeinde_id = sh_dossier.gemeinde_id " +
                               "LEFT OUTER JOIN v_sh_leistungsart_bez ON v_sh_leistungsart_bez.sh_leistungsart_id = sh_dossier.sh_leistungsart_id AND v_sh_leistungsart_bez.sprache_id = #sprache_id# " +
                               "INNER JOIN v_neubezuegerrecord_bez ON v_neubezuegerrecord_bez.neubezuegerrecord_id = sh_dossier.b_neubezuegerrecord AND v_neubezuegerrecord_bez.sprache_id = #sprache_id# " +
                               "LEFT OUTER JOIN v_aufenthaltsstatus_bez ON v_aufenthaltsstatus_bez.aufenthaltsstatus_id = antragsteller.aufenthaltsstatus_id  AND v_aufenthaltsstatus_bez.sprache_id = #sprache_id#  " +
                               "LEFT OUTER JOIN v_zivilstand_bez ON v_zivilstand_bez.zivilstand_id = antragsteller.zivilstand_id AND v_zivilstand_bez.sprache_id = #sprache_id# " +
                               "LEFT OUTER JOIN benutzer ON benutzer.benutzer_nr = sh_dossier.mut_usr " +
                               "LEFT OUTER JOIN record_locking ON record_locking.id1 = sh_dossier.sh_dossier_id AND record_locking.id2 = sh_dossier.version ";

            // OnRefresh appends its filters to this clause with AND, while OnEdit uses it alone.
            m_sDefaultWhereClause = "sh_dossier.version = 0 ";
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Builds the list view columns from the field array once the base initialisation has
            // run.
            InitListViewColumns(this.m_ColumnDescriptors);
        }

        /// <summary>
        /// New and delete are always refused; OnNew is left empty.
        /// </summary>
        protected override bool CanDoNew()
        {
            return false;
        }

        /// <summary>
        /// Edit needs the base class's own condition and the S_EVSARA_DOSSIER permission; the
        /// permission is queried only when the base allows edit.
        /// </summary>
        protected override bool CanDoEdit()
        {
            bool bRet = base.CanDoEdit();

            if (bRet)
            {
                bRet = Program.s_UserPermissions.HasPermission(EVSARA.Services.Administration.Permission.S_EVSARA_DOSSIER);
            }

            return bRet;
        }

        protected override void OnNew()
        {
        }

        protected override void OnEdit()
        {
            // The permission check is repeated here, so calling OnEdit directly cannot bypass it.
            if (CanDoEdit() == true)
            {
                // Replaces the clause OnRefresh built, so until the next refresh the list view
                // filters only on version 0. The dialog receives this list view through
                // DbListView.
                this.listViewSubTopic.DbTables = m_sDefaultTables.Replace("#sprache_id#", Program.s_SpracheId.ToString());
                this.listViewSubTopic.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                var dlg = new Forms.DossierDetailDlg()
                {
                    DbObjectFactory = this.DbObjectFactory,
                    Operation = CDbDialog.DbOperation.Modify,
                    DbListView = this.listViewSubTopic
                };

                DialogResult dlgResult = dlg.ShowDialog();
                // Only OK and Abort refresh the dossier, address and note topics, in that order;
                // any other result changes nothing.
                if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Abort)
                {
                    this.OnRefreshTopics(EVSARA.Properties.Resources.IDS_TOPIC_NAME_DOSSIERS);
                    this.OnRefreshTopics(EVSARA.Properties.Resources.IDS_TOPIC_NAME_ADRESSEN);
                    this.OnRefreshTopics(EVSARA.Properties.Resources.IDS_TOPIC_NAME_NOTIZEN);
                }
            }
        }

        protected override bool CanDoDelete()
        {
            return false;
        }

        public override void OnRefresh()
        {
            // Stays false unless a query was actually run; in that case the list is cleared
            // instead of keeping stale rows.
            bool bDoFill = false;

            if(MainTopic != null && MainTopic.SelectionManager != null)
            {
                if(MainTopic.SelectionManager.GetSelectionId() != null)
                {
                    this.listViewSubTopic.DbTables = m_sDefaultTables.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                    // Reset first so that under any main topic other than addresses or notes the
                    // clause stays empty and no fill happens.
                    this.listViewSubTopic.DbWhereClause = string.Empty;

                    if(this.MainTopic.TopicName == EVSARA.Properties.Resources.IDS_TOPIC_NAME_ADRESSEN)
                    {
                        // Address case: keeps dossiers that are linked in version 0 to any
                        // selected address, matching selektion.id0 against
                        // sh_dossier_adresse.adresse_id.
                        this.listViewSubTopic.DbWhereClause = m_sDefaultWhereClause + " AND sh_dossier.sh_dossier_id IN (SELECT sh_dossier_adresse.sh_dossier_id FROM selektion JOIN sh_dossier_adresse ON sh_dossier_adresse.adresse_id = selektion.id0 AND sh_dossier_adresse.version = 0 WHERE selektion.selektion_id = #selektion_id#)";
                    }
                    else if(this.MainTopic.TopicName == EVSARA.Properties.Resources.IDS_TOPIC_NAME_NOTIZEN)
                    {
                        // Note case: matches selektion.id0 against notiz.sh_dossier_id of
                        // version-0 notes and keeps the dossier ids found.
                        this.listViewSubTopic.DbWhereClause = m_sDefaultWhereClause + " AND sh_dossier.sh_dossier_id IN (SELECT notiz.sh_dossier_id FROM selektion JOIN notiz ON notiz.sh_dossier_id = selektion.id0 AND notiz.version = 0 WHERE selektion.selektion_id = #selektion_id#)";
                    }

                    if (this.listViewSubTopic.DbWhereClause != string.Empty)
                    {
                        this.listViewSubTopic.DbWhereClause = this.listViewSubTopic.DbWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());
                        // For selection 7 the address clause becomes "sh_dossier.version = 0  AND
                        // sh_dossier.sh_dossier_id IN (... WHERE selektion.selektion_id = 7)".
                        this.listViewSubTopic.DbWhereClause = this.listViewSubTopic.DbWhereClause.Replace("#selektion_id#", MainTopic.SelectionManager.GetSelectionId().ToString());
                        
                        // The query runs through the main topic's DbObjectFactory, not through
                        // this view's own factory.
                        this.listViewSubTopic.FillData(this.MainTopic.DbObjectFactory);

                        bDoFill = true;
                    }
                }
            }

            if(bDoFill == false)
            {
                // Reached when the main topic, its selection manager or a selection id is missing,
                // or when the main topic is neither addresses nor notes.
                this.listViewSubTopic.Items.Clear();
            }

            // The base refresh always runs last, after the list has been filled or cleared.
            base.OnRefresh();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes imageListListView, because the image list was
            // created inside it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Loads the two images from the resource stream and attaches them as the small images of
        /// listViewSubTopic: SortNone16.png at index 0 and Active16.png at index 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSubTopicViewDossiers));
            this.imageListListView = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // listViewSubTopic
            // 
            this.listViewSubTopic.SmallImageList = this.imageListListView;
            // 
            // imageListListView
            // 
            this.imageListListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListListView.ImageStream")));
            this.imageListListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListListView.Images.SetKeyName(0, "SortNone16.png");
            this.imageListListView.Images.SetKeyName(1, "Active16.png");
            // 
            // UCSubTopicViewDossiers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCSubTopicViewDossiers";
            this.ResumeLayout(false);

        }
    }
}
