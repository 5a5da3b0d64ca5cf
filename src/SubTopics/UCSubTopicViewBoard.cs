/*
 * Shows the board entries linked to the dossiers selected in the main topic as a list in which, of
 * the inherited actions, only deleting is offered. The constructor sets the table, the key and a
 * join template holding a #sprache_id# placeholder. OnInitialize trims the context menu and builds
 * the columns from m_ColumnDescriptors. OnRefresh fills in the language and selection placeholders
 * and loads the rows through the list view. Each column index constant is one less than the
 * position of its descriptor in m_ColumnDescriptors (the export ID is descriptor 5 and constant
 * 4), so the two have to be changed together.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;

using EVSARA.Entities;

using EVSARA.Forms;
using EVSARA.Services;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;


namespace EVSARA.SubTopics {
    public class UCSubTopicViewBoard : UCSubTopicView {
        private IContainer components;
        private ImageList imageListListView;
        #region Konstanten
        /// <summary>
        /// Equals the value the isLatest SQL expression yields for a board with plausex rows, so
        /// such items show image 3 of imageListListView; CanDoDelete treats items with this image
        /// index as not deletable.
        /// </summary>
        private const int m_cLatestResponseImageIndex = 3;
        private const int m_cExportDatumColumnIndex = 1;
        private const int m_cExportIdColumnIndex = 4;
        private const int m_cErhebungsperiodeColumnIndex = 6;
        /// <summary>
        /// Used by OnRefresh, which sizes this column to its content and the feedback column to its
        /// header.
        /// </summary>
        private const int m_cStatusColumnIndex = 7;
        private const int m_cRueckmeldungColumnIndex = 8;
        #endregion


        /// <summary>
        /// Column definitions in display order, each with a header, a value type, an alignment and
        /// the SQL select expression. The aliases (isLatest, datum, zeit, art, export_id,
        /// plausiversion, ep, status, rueckmeldung) are the names that the GROUP BY set up in the
        /// constructor refers to. isLatest yields 3 when at least one sh_dossier_plausi_plausex row
        /// carries the board's id, and -1 otherwise, which shows no image.
        /// </summary>
        protected CColumnDescriptorEx[] m_ColumnDescriptors =
        {
            new CColumnDescriptorEx(Properties.Resources.IDS_ID, typeof (int), HorizontalAlignment.Right, false, "board.board_id", true),
            new CColumnDescriptorEx(Properties.Resources.IDS_NEUESTE_RUECKMELDUNG, typeof (Image), HorizontalAlignment.Left, false, "CASE WHEN (SELECT COUNT(*) FROM sh_dossier_plausi_plausex WHERE board_id = board_sh_dossier.board_id) > 0 THEN 3 ELSE -1 END AS isLatest", false),
            new CColumnDescriptorEx(Properties.Resources.IDS_DATUM, typeof (DateTime), HorizontalAlignment.Right, true, "CONVERT(DATE, board.export_date_time) as datum ", false, 50),
            new CColumnDescriptorEx(Properties.Resources.IDS_ZEIT, typeof (string), HorizontalAlignment.Left, false, "CONVERT(VARCHAR(8), CONVERT(TIME, board.export_date_time)) as zeit ", false, 50),
            new CColumnDescriptorEx(Properties.Resources.IDS_ART, typeof (string), HorizontalAlignment.Left, false, "v_board_art_bez.bezeichnung as art ", false, 70),
            new CColumnDescriptorEx(Properties.Resources.IDS_EXPORT_ID, typeof (string), HorizontalAlignment.Left, false, "board.export_id as export_id ", false, 120),
            new CColumnDescriptorEx(Properties.Resources.IDS_PLAUSIVERSION, typeof (string), HorizontalAlignment.Left, true, "board.plausiversion as plausiversion ", false, 70),
            new CColumnDescriptorEx(Properties.Resources.IDS_ERHEBUNGSPERIODE, typeof (int), HorizontalAlignment.Left, true, "YEAR(board.erhebungsperiode) as ep ", false, 50),
            new CColumnDescriptorEx(Properties.Resources.IDS_STATUS, typeof (string), HorizontalAlignment.Left, true, "v_board_status_bez.bezeichnung as status ", false, 100),
            new CColumnDescriptorEx(Properties.Resources.IDS_RUECKMELDUNG, typeof (string), HorizontalAlignment.Left, false, "board.rueckmeldung as rueckmeldung ", false, 200),
            new CColumnDescriptorEx(Properties.Resources.IDS_HANDLUNGSANWEISUNG, typeof (string), HorizontalAlignment.Left, false, "v_board_status_bez.handlungsanweisung as handlungsanweisung ", false, 128),
        };


        /// <summary>
        /// Join template for the list query. The inner joins keep only boards whose linked dossier
        /// id and version pair both exist in sh_dossier. The left joins keep boards that have no
        /// art or status name in the current language, leaving those columns empty.
        /// </summary>
        private string m_sDefaultTables = string.Empty;
        private string m_sDefaultWhereClause = string.Empty;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="UCSubTopicViewBoard"/>-Klasse.
        /// </summary>
        public UCSubTopicViewBoard() {
            InitializeComponent();

            // TopicTable and TopicKeys tell the base view which table and key column it works on;
            // the key matches the first column descriptor.
            TopicName = Properties.Resources.IDS_SUBTOPIC_NAME_BOARD;
            TopicTable = "board";
            TopicKeys = "board.board_id";

            m_sDefaultTables = " board  JOIN board_sh_dossier ON board.board_id = board_sh_dossier.board_id "
                + "  JOIN sh_dossier ON board_sh_dossier.sh_dossier_id = sh_dossier.sh_dossier_id AND board_sh_dossier.version = sh_dossier.version "
                + " LEFT OUTER JOIN v_board_art_bez ON v_board_art_bez.board_art_id = board.board_art_id AND v_board_art_bez.sprache_id = #sprache_id# "
                + " LEFT OUTER JOIN v_board_status_bez ON v_board_status_bez.board_status_id = board.board_status_id AND v_board_status_bez.sprache_id = #sprache_id# "
                + " ";

            m_sDefaultWhereClause = " board.boart_art_id = 1 ";
            //Das Group By ist aktuell nötig, da ansonsten ein Ergebnis pro Plausi-Version kommt!
            m_sDefaultWhereClause += " GROUP BY board_id, isLatest, status_export, etappen_status, datum, zeit, art, export_id, plausiversion, ep, status, rueckmeldung";
        }



        /// <summary>
        /// Tritt beim Initialisieren des SubTopics ein.
        /// </summary>
        protected override void OnInitialize() {
            base.OnInitialize();

            // Removes the status entries and the custom separator from the inherited context menu
            // by key, before the columns are built.
            RemoveContextMenuItemByKey("toolStripSeparator4");
            RemoveContextMenuItemByKey("toolStripMenuItemStatus");
            RemoveContextMenuItemByKey("toolStripSeparatorCustom");

            InitListViewColumns(m_ColumnDescriptors);
        }

        /// <summary>
        /// Transfer, creating and editing are switched off; only deleting remains as an action.
        /// </summary>
        protected override bool CanDoTransfer() {
            return false;
        }

        protected override bool CanDoNew() {
            return false;
        }

        /// <summary>
        /// Gibt an, ob ein Löschen möglich ist.
        /// </summary>
        /// <returns>Gibt true zurück wenn das Löschen ausgeführt werden kann.</returns>
        protected override bool CanDoDelete() {
            // The retention period is read in days from the registry. sError receives any message
            // from the lookup and is not evaluated here.
            string sError = string.Empty;
            int nFrist = RegistryHelper.GetFristInaktiveBoardEintraegeLoeschen(ref sError);

            // Deleting is blocked when any selected item shows the latest-response image or was
            // exported within the retention period. For example, with nFrist 30, an item exported
            // 10 days ago gives its date plus 30 days, which is 20 days ahead of now, so it blocks
            // deletion. Sub item 1 holds the date and is parsed with the current culture. An empty
            // selection returns true.
            return listViewSubTopic.SelectedItems.OfType<ListViewItem>().Where(i => (i.ImageIndex == m_cLatestResponseImageIndex || DateTime.Parse(i.SubItems[1].Text).AddDays(nFrist) > DateTime.Now)).Count() == 0;
        }

        protected override bool CanDoEdit() {
            return false;
        }

        protected override void OnTransfer() {
            base.OnTransfer();
        }


        /// <summary>
        /// Tritt beim Aktualisieren des SubTopics ein.
        /// </summary>
        public override void OnRefresh() {
            // Stays false unless rows were loaded. If it is still false at the end, the list is
            // emptied instead.
            bool bSelectionExists = false;
            if (MainTopic != null && MainTopic.SelectionManager != null) {
                if (MainTopic.SelectionManager.GetSelectionId() != null) {
                    // The language id is inserted on every refresh, so a changed language takes
                    // effect on the next load.
                    listViewSubTopic.DbTables = m_sDefaultTables.Replace("#sprache_id#", Program.s_SpracheId.ToString());
                    // The where clause is cleared first, so a main topic other than dossiers
                    // leaves it empty. In that case no query runs and the list is cleared.
                    listViewSubTopic.DbWhereClause = string.Empty;

                    //Wenn wir im Dossier sind, die Daten direkt filtern.
                    if (MainTopic.TopicName == Properties.Resources.IDS_TOPIC_NAME_DOSSIERS) {
                        // The id and version are filtered together, so only pairs of a selected
                        // dossier match.
                        listViewSubTopic.DbWhereClause = " EXISTS (SELECT 1 FROM selektion WHERE selektion.selektion_id = #selektion_id# \r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tAND selektion.id0 = board_sh_dossier.sh_dossier_id AND selektion.id1 = board_sh_dossier.version) ";
                    }

                    if (listViewSubTopic.DbWhereClause != string.Empty) {
                        // Replacing the placeholder with the current selection id restricts the
                        // rows to boards of the selected dossier id and version pairs.
                        listViewSubTopic.DbWhereClause = listViewSubTopic.DbWhereClause.Replace("#selektion_id#", MainTopic.SelectionManager.GetSelectionId().ToString());

                        listViewSubTopic.FillData(MainTopic.DbObjectFactory);
                        bSelectionExists = true;
                    }

                }
            }

            if (!bSelectionExists) {
                listViewSubTopic.Items.Clear();
            }


            // Runs after both filling and clearing, so the widths always fit the rows currently
            // shown.
            listViewSubTopic.AutoResizeColumn(m_cStatusColumnIndex, ColumnHeaderAutoResizeStyle.ColumnContent);
            listViewSubTopic.AutoResizeColumn(m_cRueckmeldungColumnIndex, ColumnHeaderAutoResizeStyle.HeaderSize);


            base.OnRefresh();
        }

        /// <summary>
        /// Öffnet den Bearbeiten-Dialog für den ausgewählten Eintrag.
        /// </summary>
        protected override void OnEdit() {
            // Opens the Board dialog only when CanDoEdit allows it. The dialog receives the board
            // id from the selected key, the export ID text and the period year parsed as int. Any
            // result other than Cancel refreshes the dossier topic.
            if (CanDoEdit()) {
                var dlg = new Board((int)listViewSubTopic.SelectedKeys[0].GetDbValue(0).Value, listViewSubTopic.SelectedItems[0].SubItems[m_cExportIdColumnIndex].Text, Convert.ToInt32(listViewSubTopic.SelectedItems[0].SubItems[m_cErhebungsperiodeColumnIndex].Text));

                DialogResult result = dlg.ShowDialog();
                if (DialogResult.Cancel != result) {
                    OnRefreshTopics(Properties.Resources.IDS_TOPIC_NAME_DOSSIERS);
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSubTopicViewBoard));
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
            this.imageListListView.Images.SetKeyName(1, "SortUp16.png");
            this.imageListListView.Images.SetKeyName(2, "SortDown16.png");
            this.imageListListView.Images.SetKeyName(3, "Inactive16.png");
            this.imageListListView.Images.SetKeyName(4, "Active16.png");
            this.imageListListView.Images.SetKeyName(5, "EtappenOK.png");
            this.imageListListView.Images.SetKeyName(6, "EtappenWarning.png");
            this.imageListListView.Images.SetKeyName(7, "EtappenNOK.png");
            // 
            // UCSubTopicViewBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCSubTopicViewBoard";
            this.ResumeLayout(false);

        }


        #endregion
    }
}
