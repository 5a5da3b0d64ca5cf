/*
 * Lists the plausibility errors recorded for the selected dossiers. Each row is labelled with the
 * plausi version of the dossier's most recently exported board, and the user can open
 * DossierDetailDlg on a chosen error. OnRefresh builds a filter from the main topic's selection,
 * loads the rows and then copies each message into its item's tooltip text. The hover handler
 * shows that text while the pointer is over the message column. The list view is owner-drawn:
 * string columns are painted by the sub-item handler in colours that depend on selection, other
 * columns fall back to default drawing, and new and transfer are switched off.
 */
#region System

using System;
using System.Drawing;
using System.Windows.Forms;

using EVSARA.Forms;
using EVSARA.Services.Repository;

#endregion

#region Concevis

using Concevis.Windows.Forms;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;
using Concevis.Windows.Forms.Db;

using Concevis.Data.Common;

using EVSARA.Services.Export;

#endregion

#region EVSARA

using EVSARA.Entities;

#endregion
namespace EVSARA.SubTopics
{
    public class UCSubTopicViewPlausifehlerPlausEx : UCSubTopicView
    {


        #region private members

        /// <summary>
        /// Shown by the hover handler for the message column; it is owned by components, so Dispose
        /// releases it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipPlausi;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The first three entries, flagged true in the last argument, supply the three values
        /// OnEdit reads: dossier id, version and plausi number. listViewSubTopic_DrawSubItem
        /// indexes this array with the column index plus 3, so adding or removing a leading entry
        /// changes which descriptor each column's type is read from.
        /// </summary>
        protected CColumnDescriptorEx[] m_ColumnDescriptors = 
			{
				new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right,false, "sh_dossier_plausi_plausex.sh_dossier_id", true),
                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right,false, "sh_dossier_plausi_plausex.version",true),
                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_ID, typeof(int), HorizontalAlignment.Right,false, "sh_dossier_plausi_plausex.plausi_nr", true),
                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_STATUS, typeof(Image), HorizontalAlignment.Left,false, "0 + 3", false),
                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_PLAUSIVERSION, typeof(string), HorizontalAlignment.Left, true, "board.plausiversion", false, 100),
                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_IDENTIFIKATION, typeof(int), HorizontalAlignment.Right,false, "sh_dossier_plausi_plausex.plausi_nr", false),
                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_VARIABLEN_NUMMER, typeof(string),HorizontalAlignment.Right, true, "sh_dossier_plausi_plausex.variabel_nr", false, 150),
                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_MELDUNG, typeof(string), HorizontalAlignment.Left,false, "RTRIM(LTRIM(sh_dossier_plausi_plausex.meldung))", false, 700),
                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_PHASE, typeof(int), HorizontalAlignment.Right,true, "sh_dossier_plausi_plausex.phase_nr", false, 70),
                new CColumnDescriptorEx(EVSARA.Properties.Resources.IDS_ETAPPE, typeof(int), HorizontalAlignment.Right,true, "sh_dossier_plausi_plausex.etappe_nr", false, 70)
							};
        /// <summary>
        /// The board join uses TOP 1 ordered by export_date_time descending to pick, among the
        /// boards linked to the same dossier id and version, the one with the latest export.
        /// Because it is an inner join, errors of a dossier version with no linked board are left
        /// out.
        /// </summary>
        private string m_sDefaultTables = string.Empty;
        private string m_sDefaultWhereClause = string.Empty;
        #endregion

        #region ctors

        public UCSubTopicViewPlausifehlerPlausEx()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

			this.TopicName = EVSARA.Properties.Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER_PLAUSEX;

			this.TopicTable = "sh_dossier_plausi_plausex";
            this.TopicKeys = "sh_dossier_plausi_plausex.sh_dossier_id, sh_dossier_plausi_plausex.version ";
            this.m_sDefaultTables = "sh_dossier_plausi_plausex " +
                                    " JOIN sh_dossier ON sh_dossier.sh_dossier_id = sh_dossier_plausi_plausex.sh_dossier_id AND sh_dossier.version = sh_dossier_plausi_plausex.version " +
                                    " JOIN board ON board.board_id = " +
                                    "    (SELECT TOP 1 board_sh_dossier.board_id FROM board_sh_dossier JOIN board ON board.board_id = board_sh_dossier.board_id " +
                                    "    WHERE board_sh_dossier.sh_dossier_id = sh_dossier_plausi_plausex.sh_dossier_id AND board_sh_dossier.version = sh_dossier_plausi_plausex.version " +
                                    "    ORDER BY board.export_date_time DESC) "
                ;
            this.m_sDefaultWhereClause = " sh_dossier.version = 0 ";
        }

        #endregion

        #region Overrides
        protected override void OnInitialize()
        {
            base.OnInitialize ();

            this.InitListViewColumns(this.m_ColumnDescriptors);

        }

        /// <summary>
        /// Transfer and new are never offered from this view.
        /// </summary>
        protected override bool CanDoTransfer()
        {
            return false;
        }

        protected override bool CanDoNew()
        {
            return false;
        }

        protected override void OnEdit()
        {
            if (this.CanDoEdit())
            {
                this.listViewSubTopic.DbTables = m_sDefaultTables;
                this.listViewSubTopic.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                DossierDetailDlg dlg = new DossierDetailDlg();
                {
                    dlg.DbObjectFactory = this.DbObjectFactory;
                    dlg.Operation = CDbDialog.DbOperation.Edit;

                    // The dossier key is rebuilt from values 0 and 1 of the first selected row
                    // (dossier id and version). The plausi number, value 2, goes into its own key
                    // so the dialog is told which error was chosen.
                    CDbKey dbKey = new CDbKey();
                    dbKey.AddKeyElement(listViewSubTopic.SelectedKeys[0].GetDbValue(0));
                    dbKey.AddKeyElement(listViewSubTopic.SelectedKeys[0].GetDbValue(1));
                    
                    dlg.DbKey = dbKey;

                    CDbKey plausiId = new CDbKey();
                    plausiId.AddKeyElement(listViewSubTopic.SelectedKeys[0].GetDbValue(2));
                    
                    dlg.PlausiID = plausiId;
                }

                DialogResult res = dlg.ShowDialog();
                // OK or Abort refreshes the dossiers topic rather than this view.
                if (res == DialogResult.OK || res == DialogResult.Abort)
                    this.OnRefreshTopics(EVSARA.Properties.Resources.IDS_TOPIC_NAME_DOSSIERS);
            }
        }
        public override void OnRefresh()
        {
            bool bRefreshSuccess = false;

            if (this.MainTopic != null && m_MainTopic.SelectionManager != null)
            {
                if (m_MainTopic.SelectionManager.GetSelectionId() != null)
                {
                    this.listViewSubTopic.DbTables = m_sDefaultTables;
                    this.listViewSubTopic.DbWhereClause = string.Empty;
                    // A clause is built only under the dossiers main topic: errors of version 0
                    // whose dossier id is in the current selection. For any other main topic the
                    // clause stays empty and the list is cleared below.
                    if (this.MainTopic.TopicName == EVSARA.Properties.Resources.IDS_TOPIC_NAME_DOSSIERS)
                    {
                        this.listViewSubTopic.DbWhereClause = " sh_dossier_plausi_plausex.sh_dossier_id IN (SELECT selektion.id0 FROM selektion WHERE selektion.selektion_id = #selektion_id#) AND sh_dossier_plausi_plausex.version = 0 ";
                    }

                    if (listViewSubTopic.DbWhereClause != string.Empty)
                    {
                        this.listViewSubTopic.DbWhereClause = this.listViewSubTopic.DbWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());
                        this.listViewSubTopic.DbWhereClause = listViewSubTopic.DbWhereClause.Replace("#selektion_id#", this.MainTopic.SelectionManager.GetSelectionId().ToString());
                        this.listViewSubTopic.FillData(MainTopic.DbObjectFactory);

                        bRefreshSuccess = true;
                        // Has to follow FillData, because the tooltip texts are stored on the
                        // items that were just loaded.
                        SetToolTips();
                    }
                }
            }
            if (!bRefreshSuccess)
                this.listViewSubTopic.Items.Clear();

            base.OnRefresh();
        }
        /// <summary>
        /// Finds the message column by comparing each header text with IDS_MELDUNG, then copies
        /// each item's sub-item text at that position into ToolTipText. If no header matches, i
        /// stays -1 and no item is touched.
        /// </summary>
        private void SetToolTips()
        {
            int i = -1;
            foreach (ColumnHeader ch in listViewSubTopic.Columns)
            {
                if (ch.Text == EVSARA.Properties.Resources.IDS_MELDUNG)
                {
                    i = ch.Index;
                    break;
                }
            }
            if (i > -1)
            {
                foreach (ListViewItem lvi in listViewSubTopic.Items)
                {
                    lvi.ToolTipText = lvi.SubItems[i].Text;
                }
            }
        }
        /// <summary>
        /// Hides any open tooltip, then shows the hovered item's text 20 pixels below the pointer
        /// for 5000 ms. This happens only when the hit test puts the pointer on a sub-item of the
        /// message column; elsewhere the tooltip stays hidden. The sub-item index is range-checked
        /// before Columns is indexed.
        /// </summary>
        private void listViewSubTopic_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            this.toolTipPlausi.Hide(listViewSubTopic);
            Point point = this.listViewSubTopic.PointToClient(Control.MousePosition);
            ListViewHitTestInfo info = this.listViewSubTopic.HitTest(point);
            if (info.SubItem != null)
            {
                int index = info.Item.SubItems.IndexOf(info.SubItem);
                if ((index >= 0) && (index < this.listViewSubTopic.Columns.Count) && this.listViewSubTopic.Columns[index].Text == EVSARA.Properties.Resources.IDS_MELDUNG)
                {
                    this.toolTipPlausi.Show(e.Item.ToolTipText, this.listViewSubTopic, point.X, point.Y + 20, 5000);
                }
            }
        }

        /// <summary>
        /// Headers keep the standard look even though the list view is owner-drawn.
        /// </summary>
        private void listViewSubTopic_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listViewSubTopic_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        /// <summary>
        /// Columns whose descriptor type is not string, such as the status image and the int
        /// columns, get default drawing. Example: column 0 maps to descriptor 3 (Image) and is
        /// drawn by default, while column 1 maps to descriptor 4 (plausiversion, string) and is
        /// painted here.
        /// </summary>
        private void listViewSubTopic_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)

        {
            if (this.m_ColumnDescriptors[e.ColumnIndex + 3].ColumnType != typeof(string))
            {
                e.DrawDefault = true;
                return;
            }

            // Selected rows use the highlight colour when the list view has focus and the dark
            // control colour when it does not; unselected rows use the window colours.
            Brush backBrush;
            Color foreColor;

            // Check whether the Item is selected.
            if (e.Item.Selected)
            {
                // Draw the background and value of subitem of selected items differently
                // depending on whether the ListView has focus.
                if (((ListView)sender).Focused) // Item is selected and ListView is focused
                {
                    backBrush = new SolidBrush(SystemColors.Highlight);
                    foreColor = SystemColors.HighlightText;
                }
                else // Item is selected but ListView isn't focused
                {
                    backBrush = new SolidBrush(SystemColors.ControlDark);
                    foreColor = SystemColors.HighlightText;
                }
            }
            else // Item isn't selected.
            {
                backBrush = new SolidBrush(SystemColors.Window);
                foreColor = SystemColors.WindowText;
            }
            Rectangle bounds = e.Bounds;

            // The first sub-item's painted area starts 20 pixels further right and is 20 pixels
            // narrower; for example, bounds at X 0 with width 120 become X 20 with width 100.
            if (e.Item.SubItems[0] == e.SubItem)
            {
                bounds.X += 20; // Shift the Colums by X pixels 
                bounds.Width -= 20;
            }

            e.Graphics.FillRectangle(backBrush, bounds);

            int itemIndex = e.Item.SubItems.IndexOf(e.SubItem);
            TextFormatFlags textFormatFlag = TextFormatFlags.PreserveGraphicsClipping;
            // Text alignment follows the column header. TextFormatFlags.Default is zero, so Left
            // adds nothing, and PreserveGraphicsClipping keeps the text inside the clip already
            // set on Graphics.
            switch (this.listViewSubTopic.Columns[itemIndex].TextAlign)
            {
                case HorizontalAlignment.Center:
                    textFormatFlag |= TextFormatFlags.HorizontalCenter;
                    break;
                case HorizontalAlignment.Left:
                    textFormatFlag |= TextFormatFlags.Default;
                    break;
                case HorizontalAlignment.Right:
                    textFormatFlag |= TextFormatFlags.Right;
                    break;
            }
            // The text is inset 4 pixels on each side and 2 pixels above and below, so a 100 by 20
            // area leaves 92 by 16 for the text.
            Rectangle bounds2 = Rectangle.Inflate(bounds, -4, -2);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, bounds2, foreColor,textFormatFlag);
        }

        #endregion



        #region Disposed

        /// <summary>
        /// Disposing components also releases the tooltip and the image list created in
        /// InitializeComponent.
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
        /// Switches OwnerDraw on and attaches the drawing and hover handlers to the inherited list
        /// view. The small image list is filled from the resource stream of
        /// UCSubTopicViewPlausifehler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipPlausi = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.listViewSubTopic.OwnerDraw = true;
            // the status images (image 3 of the status column) are the local tab's
            this.listViewSubTopic.SmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.listViewSubTopic.SmallImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)new System.ComponentModel.ComponentResourceManager(typeof(UCSubTopicViewPlausifehler)).GetObject("imageListListView.ImageStream");
            this.listViewSubTopic.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewSubTopic_DrawColumnHeader);
            this.listViewSubTopic.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewSubTopic_DrawItem);
            this.listViewSubTopic.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewSubTopic_DrawSubItem);
            this.listViewSubTopic.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewSubTopic_ItemMouseHover);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // 
            // UCSubTopicViewPlausifehlerPlausEx
            // 
            this.Name = "UCSubTopicViewPlausifehlerPlausEx";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
