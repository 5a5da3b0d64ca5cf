/*
 * Lists the plausibility messages recorded for the dossiers selected in the main topic, and opens
 * the dossier dialog for one of them. The constructor stores a join over the message, class, text,
 * version and dossier tables, plus a where clause with placeholders. OnRefresh substitutes the
 * placeholders, fills the list and copies each row's message text into its tooltip. The list is
 * owner-drawn: DrawSubItem paints the string cells itself and leaves other cells to default
 * drawing. It looks up each cell's type through m_ColumnDescriptors shifted past the first three
 * entries, so that array and the list's column order must stay aligned. OnEdit reads a three-part
 * key from the selected row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EVSARA.Properties;
using EVSARA.Forms;

using Concevis.Diagnostics;
using Concevis.Windows;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Forms.WinFrame;
using Concevis.Data.Common;
using EVSARA.Services.Administration;

namespace EVSARA.SubTopics
{
	public class UCSubTopicViewPlausifehler : UCSubTopicView
	{
		private System.ComponentModel.IContainer components;
    private ImageList imageListListView;
    private ToolTip toolTipPlausi;

		#region Fields
    /// <summary>
    /// Descriptors 0 to 2 are print-only, so list column i corresponds to descriptor i + 3.
    /// DrawSubItem relies on this offset; inserting a print column without adjusting it would shift
    /// every type lookup.
    /// </summary>
    protected CColumnDescriptorEx[] m_ColumnDescriptors = new CColumnDescriptorEx[]
		{
			// print columns (no ListView)
      new CColumnDescriptorEx(Resources.IDS_ID, typeof(Int32), HorizontalAlignment.Right, false, "sh_dossier_plausi.sh_dossier_id", true),
      new CColumnDescriptorEx(Resources.IDS_ID, typeof(Int32), HorizontalAlignment.Right, false, "sh_dossier_plausi.version", true),
      new CColumnDescriptorEx(Resources.IDS_ID, typeof(Int32), HorizontalAlignment.Right, false, "sh_dossier_plausi.plausimeldung_id", true),
			// listview columns (no prin)
      new CColumnDescriptorEx(Resources.IDS_STATUS, typeof(Image), HorizontalAlignment.Left, false, "0 + 3", false),
      new CColumnDescriptorEx(Resources.IDS_PLAUSIVERSION, typeof(string), HorizontalAlignment.Right, false, "v_plausiversion.identifikation", false),
      new CColumnDescriptorEx(Resources.IDS_IDENTIFIKATION, typeof(string), HorizontalAlignment.Right, false, "vw_plausi.identifikation", false),
      new CColumnDescriptorEx(Resources.IDS_DOSSIERNUMMER, typeof(int), HorizontalAlignment.Right, false, "sh_dossier.dossiernummer", false),
      new CColumnDescriptorEx(Resources.IDS_REGELKLASSE, typeof(string), HorizontalAlignment.Left, false, "v_plausiregel_klasse_bez.bezeichnung", false),
      new CColumnDescriptorEx(Resources.IDS_MELDUNGKLASSE, typeof(string), HorizontalAlignment.Left, false, "v_plausimeldung_klasse_bez.bezeichnung", false),
      new CColumnDescriptorEx(Resources.IDS_MELDUNG, typeof(string), HorizontalAlignment.Left, false, "v_plausimeldung_bez.meldung", false)
		};
		private string m_sDefaultTables = string.Empty;
		private string m_sDefaultWhereClause = string.Empty;
		#endregion Fields

		
		#region Construction
		public UCSubTopicViewPlausifehler()
			: base()
		{
			InitializeComponent();

			TopicName = Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER;
			TopicTable = "sh_dossier_plausi";
			TopicKeys = "sh_dossier_plausi.plausimeldung_id";

			// sh_dossier is matched on both id and version, so each message row joins the dossier
			// version it was recorded for.
			m_sDefaultTables = "sh_dossier_plausi " +
												 "JOIN vw_plausi " +
                         "ON vw_plausi.plausimeldung_id = sh_dossier_plausi.plausimeldung_id " +
												 "JOIN v_plausiregel_klasse_bez " +
                         "ON v_plausiregel_klasse_bez.plausiregel_klasse_id = vw_plausi.plausiregel_klasse_id " +
												 "JOIN v_plausimeldung_klasse_bez " +
                         "ON v_plausimeldung_klasse_bez.plausimeldung_klasse_id = vw_plausi.plausimeldung_klasse_id " +
                         "JOIN v_plausimeldung_bez " +
                         "ON v_plausimeldung_bez.plausimeldung_id = sh_dossier_plausi.plausimeldung_id " +
                         "JOIN v_plausiversion " +
                         "ON v_plausiversion.plausiversion_id = sh_dossier_plausi.plausiversion_id " +
                         "JOIN sh_dossier " +
                         "ON sh_dossier.sh_dossier_id = sh_dossier_plausi.sh_dossier_id " +
                         "AND sh_dossier.version = sh_dossier_plausi.version ";

			// The three language ids are chained equal and the last is tied to the placeholder, so
			// all translated texts come in one language.
			m_sDefaultWhereClause = "v_plausimeldung_klasse_bez.sprache_id = v_plausiregel_klasse_bez.sprache_id " +
                              "AND v_plausiregel_klasse_bez.sprache_id = v_plausimeldung_bez.sprache_id " +
                              "AND v_plausimeldung_bez.sprache_id = #sprache_id# ";
		}
		#endregion Construction

		#region Overrides
		protected override void OnInitialize() 
		{
			base.OnInitialize ();

			// initialize columns
			InitListViewColumns(m_ColumnDescriptors);
		}

    #region Transfer
    protected override Boolean CanDoTransfer()
    {
      return false;
    }
    #endregion Transfer

    #region New
    protected override Boolean CanDoNew()
    {
      return false;
    }

    protected override void OnNew()
    {
    }
    #endregion New

    #region Edit
		/// <summary>
		/// Takes the first selected row. Key parts 0 and 1 form the dossier key, and part 2 is
		/// passed separately as the plausibility message key.
		/// </summary>
		protected override void OnEdit()
		{
			if(CanDoEdit())
			{
				listViewSubTopic.DbTables = m_sDefaultTables;
				listViewSubTopic.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

        DossierDetailDlg dlg = new DossierDetailDlg();
        dlg.DbObjectFactory = DbObjectFactory;
        dlg.Operation = CDbDialog.DbOperation.Modify;

        // MainKey
        CDbKey dbKey = new CDbKey();
        dbKey.AddKeyElement(listViewSubTopic.SelectedKeys[0].GetDbValue(0));
        dbKey.AddKeyElement(listViewSubTopic.SelectedKeys[0].GetDbValue(1));
        dlg.DbKey = dbKey;

        // PlausiID
        CDbKey plausiKey = new CDbKey();
        plausiKey.AddKeyElement(listViewSubTopic.SelectedKeys[0].GetDbValue(2));
        dlg.PlausiID = plausiKey;

				DialogResult res = dlg.ShowDialog();
				// Abort from the dialog triggers a dossier refresh just as OK does.
				if(res == DialogResult.OK || res == DialogResult.Abort)
				{
					OnRefreshTopics(Resources.IDS_TOPIC_NAME_DOSSIERS);
				}
			} // if(CanDoEdit())
		}
		#endregion Edit
		
		#region OnRefresh
		public override void OnRefresh()
		{
			// Listviews für die Details müssen noch gesondert behandelt werden
			Boolean bListFilled = false;
			if (MainTopic != null && 
				m_MainTopic.SelectionManager != null && 
				m_MainTopic.SelectionManager.GetSelectionId() != null)
			{
				// get selected items from main list view
				listViewSubTopic.DbTables = m_sDefaultTables;
				listViewSubTopic.DbWhereClause = "";
				if(MainTopic.TopicName == Resources.IDS_TOPIC_NAME_DOSSIERS)
				{
				  // Restricts results to messages of version 0 of the dossiers whose ids appear as
				  // id0 in the current selection.
				  listViewSubTopic.DbWhereClause = m_sDefaultWhereClause + " AND sh_dossier_plausi.sh_dossier_id IN " +
					                                                         "(SELECT selektion.id0 " +
						                                                      "FROM selektion " +
						                                                      "WHERE selektion.selektion_id = #selektion_id#) AND " +
                                                                           "sh_dossier_plausi.version = 0";
				}
				if (listViewSubTopic.DbWhereClause != "")
				{
					listViewSubTopic.DbWhereClause = listViewSubTopic.DbWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());
					listViewSubTopic.DbWhereClause = listViewSubTopic.DbWhereClause.Replace("#selektion_id#", MainTopic.SelectionManager.GetSelectionId().ToString());
					listViewSubTopic.FillData(MainTopic.DbObjectFactory);
					bListFilled = true;
          // Runs only after FillData, because it writes into the rows just loaded.
          SetToolTips();
				}
			}
			
			if (!bListFilled)
			{
				listViewSubTopic.Items.Clear();
			}
			
			base.OnRefresh ();
		}
		#endregion

		#region Context Menu
		public override bool OnContextMenu()
		{
      // Anzahl der selektierten 
			int iItemCount = listViewSubTopic.SelectedIndices.Count;

			return base.OnContextMenu();
		}
		
		protected override void OnContextMenuCommand(String sCommandName)
		{
		}
		#endregion

    // tooltip
    private void SetToolTips()
    {
      // Finds the message column by its header text. If no header matches, the index stays -1 and
      // no tooltips are written. Each row's tooltip gets that row's message cell text, which
      // ItemMouseHover shows later.
      Int32 nColumnIndex = -1;

      foreach (ColumnHeader column in listViewSubTopic.Columns)
      {
        if (column.Text == Resources.IDS_MELDUNG)
        {
          nColumnIndex = column.Index;
          break;
        }
      }

      if (nColumnIndex > -1)
      {
        foreach (ListViewItem item in listViewSubTopic.Items)
        {
          item.ToolTipText = item.SubItems[nColumnIndex].Text;
        }
      }
    }

    // tooltip event handlers
    private void listViewSubTopic_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
    {
      // Hides any tooltip still shown, so moving between rows never leaves an old one visible.
      toolTipPlausi.Hide(listViewSubTopic);

      Point cp = listViewSubTopic.PointToClient( Control.MousePosition );
      ListViewHitTestInfo info = listViewSubTopic.HitTest(cp);
      if(info.SubItem != null)
      {
        // The subitem's position in its row serves as the column index. The range check keeps the
        // Columns lookup inside bounds.
        int n = info.Item.SubItems.IndexOf(info.SubItem);
        if(n >= 0 && n < listViewSubTopic.Columns.Count)
        {
          if(listViewSubTopic.Columns[n].Text == Resources.IDS_MELDUNG)
          {
            // Shown 20 pixels below the pointer for 5000 ms, and only while hovering the message
            // column.
            toolTipPlausi.Show(e.Item.ToolTipText, listViewSubTopic, cp.X, cp.Y + 20, 5000);
          }
        }
      }
    }

    private void listViewSubTopic_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
    {
      // Headers are left to default drawing even though the list view is owner-drawn.
      e.DrawDefault = true;
      return;
    }

    /// <summary>
    /// Intentionally empty; every cell is painted in DrawSubItem instead.
    /// </summary>
    private void listViewSubTopic_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      // no drawing here
    }

    private void listViewSubTopic_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
    {
      // Cells whose descriptor type is not string, such as the status image or the integer dossier
      // number, use default drawing. For example, list column 3 maps to descriptor 6, the int
      // dossier number, so it is drawn by default. Column 6 maps to descriptor 9, the message
      // text, and is painted below.
      if(m_ColumnDescriptors[e.ColumnIndex + 3].ColumnType != typeof(string))
      {
        e.DrawDefault = true;
        return;
      }

      Brush brush;
      Color forecolor;

      // Selected rows use the highlight brush when the list has focus and a dark control brush
      // otherwise. Unselected rows use the window colours.
      if(e.Item.Selected)
      {
        if(((ListView)sender).Focused)
        {
          brush = SystemBrushes.Highlight;
          forecolor = SystemColors.HighlightText;
        }
        else
        {
          brush = SystemBrushes.ControlDark;
          forecolor = SystemColors.HighlightText;
        }
      }
      else
      {
        brush = SystemBrushes.Window;
        forecolor = SystemColors.WindowText;
      }

      Rectangle r = e.Bounds;
      // In the first cell, the leftmost 20 pixels are left unpainted by the fill and the text.
      if(e.Item.SubItems[0] == e.SubItem)
      {
        r.X = r.X + 20;
        r.Width = r.Width - 20;
      }
   
      e.Graphics.FillRectangle(brush, r);

      int n = e.Item.SubItems.IndexOf(e.SubItem);

      // PreserveGraphicsClipping keeps the text inside the clip region the list view set; the
      // alignment flag then follows the column header's TextAlign.
      TextFormatFlags flags = TextFormatFlags.PreserveGraphicsClipping;

      switch(listViewSubTopic.Columns[n].TextAlign)
      {
        case HorizontalAlignment.Center:
        {
          flags |= TextFormatFlags.HorizontalCenter;
          break;
        }
        case HorizontalAlignment.Left:
        {
          flags |= TextFormatFlags.Default;
          break;
        }
        case HorizontalAlignment.Right:
        {
          flags |= TextFormatFlags.Right;
          break;
        }
      }

      // Insets the text 4 pixels left and right and 2 above and below; a 100 by 20 cell gives a 92
      // by 16 text area.
      Rectangle rText = Rectangle.Inflate(r, -4, -2);
      TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, rText, forecolor, flags);

    }
		#endregion Overrides

    #region Dispose
    /// <summary>
    /// Disposing the container also disposes the image list and the tooltip, before the base
    /// control is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSubTopicViewPlausifehler));
      this.imageListListView = new System.Windows.Forms.ImageList(this.components);
      this.toolTipPlausi = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // listViewSubTopic
      // 
      this.listViewSubTopic.OwnerDraw = true;
      this.listViewSubTopic.SmallImageList = this.imageListListView;
      this.listViewSubTopic.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewSubTopic_DrawColumnHeader);
      this.listViewSubTopic.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewSubTopic_DrawItem);
      this.listViewSubTopic.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewSubTopic_DrawSubItem);
      this.listViewSubTopic.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewSubTopic_ItemMouseHover);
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
      // 
      // UCSubTopicViewPlausifehler
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "UCSubTopicViewPlausifehler";
      this.ResumeLayout(false);

    }
		#endregion Windows Form Designer generated code
	}
}
