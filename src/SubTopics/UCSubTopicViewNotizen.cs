/*
 * Shows the notes attached to the dossiers selected in a main topic and lets the user create, edit
 * and delete them through NotizDetailDlg. The constructor stores a fixed join and a filter
 * template with a #sprache_id# placeholder. OnRefresh, OnNew and OnEdit copy these into the list
 * view and replace the language id, and on refresh also the selection id, before the list view
 * loads or a dialog uses it. New, edit and delete each need the base check and a per-action user
 * permission. Deleting, or closing a dialog with OK, refreshes the notes topic, as does Abort from
 * the edit dialog.
 */
#region System

using System;
using System.Drawing;
using System.Windows.Forms;

using EVSARA.Services.Export;

#endregion

#region Concevis

using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;
using Concevis.Diagnostics;

#endregion

#region EVSARA

using EVSARA.Entities;
using EVSARA.Services.Repository;

#endregion
namespace EVSARA.SubTopics
{
    /// <summary>
    /// Defines the <see cref="UCSubTopicViewNotizen" />
    /// </summary>
    public class UCSubTopicViewNotizen : UCSubTopicView
    {
        #region private members

        /// <summary>
        /// Holds the list view's small images; it is created inside components, so Dispose releases
        /// it.
        /// </summary>
        private System.Windows.Forms.ImageList imageListListView;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Column layout passed to InitListViewColumns. The three leading entries, flagged true in
        /// the last argument, hold dossier id, version and note id. The fifth argument is the SQL
        /// expression selected for the column, so every table named there (notiz, v_notiztyp_bez,
        /// benutzer, sh_dossier, adresse) has to be joined in m_sDefaultTables.
        /// </summary>
        protected CColumnDescriptorEx[] m_ColumnDescriptors = 
			{
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right,false, "notiz.sh_dossier_id", true),
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right,false, "notiz.version",true),
								new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right,false, "notiz.notiz_id", true),
								new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_STATUS, typeof(Image), HorizontalAlignment.Left,false, "0 + 3", false),
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right,false, "notiz.notiz_id", false),
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_DOSSIER_ID, typeof(int),HorizontalAlignment.Right,false, "sh_dossier.sh_dossier_id", false), 
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_BETREFF, typeof(string), HorizontalAlignment.Left, false, "notiz.betreff", false),  
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_TYP, typeof(string), HorizontalAlignment.Left, false, "v_notiztyp_bez.bezeichnung", false),  
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_ERFASSUNGSDATUM, typeof(DateTime),HorizontalAlignment.Left,false, "notiz.ins_dat", false),
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_SOZIALARBEITER, typeof(string),HorizontalAlignment.Left,false, "benutzer.benutzer_bez", false),
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_DOSSIERNUMMER, typeof(string),HorizontalAlignment.Left,false, "sh_dossier.dossiernummer", false),
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_NACHNAME, typeof(string),HorizontalAlignment.Left,false, "adresse.nachname", false),
                                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_VORNAME, typeof(string),HorizontalAlignment.Left,false, "adresse.vorname", false)
                                
							};

        /// <summary>
        /// FROM part built in the constructor. All joins are inner joins, so a note with no
        /// matching type label, user row for notiz.mut_usr, dossier version, dossier address or
        /// address row is not listed. The dossier and dossier-address joins match on both id and
        /// version, which ties each note to its own dossier version.
        /// </summary>
        private string m_sDefaultTables = string.Empty;
        /// <summary>
        /// Filter template that keeps dossier version 0 and type labels of one language. The
        /// #sprache_id# placeholder must be replaced with Program.s_SpracheId before the clause
        /// reaches the list view.
        /// </summary>
        private string m_sDefaultWhereClause = string.Empty;
        #endregion

        #region ctors

        /// <summary>
        /// Sets the topic names, the table and key column the base view works with, and the two
        /// query parts. InitializeComponent runs first, so the image list is attached to the list
        /// view before anything else happens.
        /// </summary>
        public UCSubTopicViewNotizen()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            this.TopicName = EVSARA.Properties.Resources.IDS_SUBTOPIC_NAME_NOTIZEN;
            this.TransferMainTopicName = EVSARA.Properties.Resources.IDS_TOPIC_NAME_NOTIZEN;

            this.TopicTable = "notiz";
            this.TopicKeys = "notiz.notiz_id";
            //notiz one to many sh_dossier one to one adresse
            this.m_sDefaultTables = "notiz " + 
                                        "JOIN v_notiztyp_bez ON v_notiztyp_bez.notiztyp_id = notiz.notiztyp_id " +
                                        " JOIN benutzer ON benutzer.benutzer_nr = notiz.mut_usr " +
                                        " JOIN sh_dossier ON sh_dossier.sh_dossier_id = notiz.sh_dossier_id AND sh_dossier.version = notiz.version " +
                                        " JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = notiz.sh_dossier_id AND sh_dossier_adresse.version = notiz.version " +
                                        " JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id " 
                ;
            this.m_sDefaultWhereClause = " sh_dossier.version = 0 AND v_notiztyp_bez.sprache_id = #sprache_id#";
        }

        #endregion

        #region Overrides

        protected override void OnInitialize()
        {
            base.OnInitialize ();

            this.InitListViewColumns(this.m_ColumnDescriptors);
        }

        /// <summary>
        /// A new note needs a single dossier to attach to. The result is true only if the base
        /// allows it, the main topic is the dossiers topic, exactly one key is selected there and
        /// the user holds DossierNotizNew. For example, with two dossiers selected the length check
        /// gives false and the permission is never queried.
        /// </summary>
        protected override bool CanDoNew()
        {
            bool result = false;
            if (base.CanDoNew())
            {
                if (m_MainTopic.TopicName == EVSARA.Properties.Resources.IDS_TOPIC_NAME_DOSSIERS)
                {
                    result = m_MainTopic.GetSelectedKeys().Length == 1;
                    if (result)
                    {
                        result = Program.s_UserPermissions.HasPermission(Services.Administration.Permission.DossierNotizNew);
                        return result;
                    }
                }
            }
            return result;
        }

        protected override void OnNew()
        {
            if (this.CanDoNew())
            {
                CDbKey[] dbKeyMain = m_MainTopic.GetSelectedKeys();

                // The list view gets the default query, with the language filled in, before it is
                // handed to the dialog below as DbListView.
                this.listViewSubTopic.DbTables = m_sDefaultTables;
                this.listViewSubTopic.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                // Values 0 and 1 of the selected dossier key are cast to int and passed to
                // DossierVersionExists. The dialog opens only if that check succeeds; otherwise an
                // error is traced and nothing is changed.
                if (BoDossier.DossierVersionExists((int)dbKeyMain[0].GetDbValue(0).Value, (int)dbKeyMain[0].GetDbValue(1).Value, Program.s_dbObjectFactory))
                {
                    EVSARA.Forms.NotizDetailDlg dlg = new EVSARA.Forms.NotizDetailDlg();
                    {
                        dlg.Operation = CDbDialog.DbOperation.New;
                        dlg.DbObjectFactory = this.DbObjectFactory;
                        dlg.DbListView = this.listViewSubTopic;
                        dlg.DbKeyDossier = dbKeyMain[0];
                    }
                    // Only OK refreshes the notes topic; any other dialog result leaves the lists
                    // as they are.
                    if (dlg.ShowDialog() == DialogResult.OK)

                            this.OnRefreshTopics(EVSARA.Properties.Resources.IDS_TOPIC_NAME_NOTIZEN);
                }
                else
                {
                    CTrace.TraceError(EVSARA.Properties.Resources.IDS_EMPTY_RESULTSET);
                }

            }
        }

        protected override void OnEdit()
        {
            if (this.CanDoEdit())
            {
                this.listViewSubTopic.DbTables = m_sDefaultTables;
                this.listViewSubTopic.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                // No key is passed to the dialog; it gets the list view instead, with the default
                // query set just above.
                EVSARA.Forms.NotizDetailDlg dlg = new EVSARA.Forms.NotizDetailDlg();
                {
                    dlg.DbObjectFactory = this.DbObjectFactory;
                    dlg.Operation = CDbDialog.DbOperation.Edit;
                    dlg.DbListView = this.listViewSubTopic;
                }

                DialogResult res = dlg.ShowDialog();
                // Unlike OnNew, an Abort result refreshes the notes topic here as well as OK.
                if (res == DialogResult.OK || res == DialogResult.Abort)
                        this.OnRefreshTopics(EVSARA.Properties.Resources.IDS_TOPIC_NAME_NOTIZEN);
            }
        }

        protected override bool CanDoEdit()
        {
            // Edit needs the base check and the DossierNotiz permission; the permission is only
            // queried when the base check passes.
            bool result = base.CanDoEdit();
            if (result)
            {
                result = Program.s_UserPermissions.HasPermission(Services.Administration.Permission.DossierNotiz);
            }
            return result;
        }

        protected override bool CanDoDelete()
        {
            // Delete needs the base check and the DossierNotizDelete permission, queried only
            // after the base check passes.
            bool result = base.CanDoDelete();
            if (result)
            {
                result = Program.s_UserPermissions.HasPermission(Services.Administration.Permission.DossierNotizDelete);
            }
            return result;
        }

        public override void OnRefresh()
        {
            bool bRefreshSuccess = false;

            // Rows are loaded only when there is a main topic with a selection id. Otherwise, or
            // when the main topic is not the dossiers topic, the clause stays empty and the list
            // is cleared below.
            if (this.MainTopic != null && m_MainTopic.SelectionManager != null)
            {
                if (m_MainTopic.SelectionManager.GetSelectionId()!=null)
                {
                    this.listViewSubTopic.DbTables = m_sDefaultTables;
                    this.listViewSubTopic.DbWhereClause = string.Empty;

                    if (this.MainTopic.TopicName == EVSARA.Properties.Resources.IDS_TOPIC_NAME_DOSSIERS)
                    {
                        // Extends the default filter to notes of version 0 whose dossier id is in
                        // the current selection. Example: with selection 42 and language 1, the
                        // two replacements below turn the placeholders into sprache_id = 1 and
                        // selektion_id = 42.
                        this.listViewSubTopic.DbWhereClause = m_sDefaultWhereClause + " AND notiz.sh_dossier_id IN (SELECT selektion.id0 FROM selektion WHERE selektion.selektion_id = #selektion_id#) AND notiz.version = 0";
                    }

                    if (listViewSubTopic.DbWhereClause != string.Empty)
                    {
                        this.listViewSubTopic.DbWhereClause = this.listViewSubTopic.DbWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());
                        this.listViewSubTopic.DbWhereClause = listViewSubTopic.DbWhereClause.Replace("#selektion_id#", this.MainTopic.SelectionManager.GetSelectionId().ToString());
                        this.listViewSubTopic.FillData(MainTopic.DbObjectFactory);

                        bRefreshSuccess = true;
                    }
                }
            }
            if (!bRefreshSuccess)
                this.listViewSubTopic.Items.Clear();


            // The base refresh runs whether or not data was loaded.
            base.OnRefresh();
        }

        public override bool OnContextMenu()
        {
            int nCount =  listViewSubTopic.SelectedIndices.Count;
            return base.OnContextMenu();
        }

        protected override void OnContextMenuCommand(string sCommandName)
        {
        }

        protected override bool OnDelete()
        {
            bool bRet = base.OnDelete();
            // The notes topic is refreshed after every delete attempt, whatever the base call
            // returned.
            this.OnRefreshTopics(EVSARA.Properties.Resources.IDS_TOPIC_NAME_NOTIZEN);
            return bRet;
        }

        #endregion

        #region Disposed

        /// <summary>
        /// Disposing components also releases the image list that InitializeComponent created
        /// inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// The images come from this class's resource stream. Key names are assigned by position,
        /// so indices 0 to 4 must match the order stored in that stream.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSubTopicViewNotizen));
            this.imageListListView = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();

            this.listViewSubTopic.SmallImageList = this.imageListListView;
            this.imageListListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListListView.ImageStream")));
            this.imageListListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListListView.Images.SetKeyName(0, "SortNone16.png");
            this.imageListListView.Images.SetKeyName(1, "SortUp16.png");
            this.imageListListView.Images.SetKeyName(2, "SortDown16.png");
            this.imageListListView.Images.SetKeyName(3, "Inactive16.png");
            this.imageListListView.Images.SetKeyName(4, "Active16.png");

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCSubTopicViewNotizen";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
