/*
 * Lists the addresses linked to the dossiers selected in the main topic, and opens an address
 * detail dialog to edit them. OnInitialize builds the list columns from m_ColumnDescriptors.
 * OnRefresh turns the stored default tables and where clause into a query. It substitutes the
 * language and selection placeholders and fills the list, but only when the main topic is the
 * dossier topic and has a selection. OnEdit hands the list view itself to the dialog. New and
 * delete are switched off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;
using Concevis.Windows.Forms.Db;

using EVSARA.Properties;
using EVSARA.Forms;
using EVSARA.Services.Administration;

namespace EVSARA.SubTopics
{
  public class UCSubTopicViewAdressen : UCSubTopicView
  {
    private System.ComponentModel.IContainer components;
    private ImageList imageListListView;

    #region Fields
    protected CColumnDescriptorEx[] m_ColumnDescriptors = new CColumnDescriptorEx[]
		{
			// print columns (no ListView)
			new CColumnDescriptorEx(Resources.IDS_ID, typeof(Int32), HorizontalAlignment.Right, false, "adresse.adresse_id", true),
			// listview columns (no prin)
			new CColumnDescriptorEx(Resources.IDS_STATUS, typeof(Image), HorizontalAlignment.Left, false, "0 + 3", false),
			new CColumnDescriptorEx(Resources.IDS_ID, typeof(Int32), HorizontalAlignment.Right, false, "adresse.adresse_id", false),
			new CColumnDescriptorEx(Resources.IDS_NACHNAME, typeof(string), HorizontalAlignment.Left, false, "adresse.nachname", false),
			new CColumnDescriptorEx(Resources.IDS_VORNAME, typeof(string), HorizontalAlignment.Left, false, "adresse.vorname", false),
			new CColumnDescriptorEx(Resources.IDS_STRASSE, typeof(string), HorizontalAlignment.Left, false, "adresse.adresse1", false),
			new CColumnDescriptorEx(Resources.IDS_NUMMER, typeof(string), HorizontalAlignment.Left, false, "adresse.adresse2", false),
			new CColumnDescriptorEx(Resources.IDS_PLZ, typeof(string), HorizontalAlignment.Left, false, "adresse.plz", false),
			new CColumnDescriptorEx(Resources.IDS_ORT, typeof(string), HorizontalAlignment.Left, false, "adresse.ort", false),
			new CColumnDescriptorEx(Resources.IDS_GRUPPE, typeof(string), HorizontalAlignment.Left, false, "v_adressgruppe_bez.bezeichnung", false)
		};
		/// <summary>
		/// The join that every query in this view uses; the constructor sets it, and both OnEdit
		/// and OnRefresh copy it into the list view.
		/// </summary>
		private string m_sDefaultTables = String.Empty;
		/// <summary>
		/// Keeps the #sprache_id# placeholder unreplaced, so each use substitutes the current
		/// Program.s_SpracheId value.
		/// </summary>
		private string m_sDefaultWhereClause = String.Empty;
    #endregion Fields

    #region Construction
    public UCSubTopicViewAdressen()
      : base()
    {
      InitializeComponent();

      TopicName = Resources.IDS_SUBTOPIC_NAME_ADRESSEN;
      TransferMainTopicName = Resources.IDS_TOPIC_NAME_ADRESSEN;
      TopicTable = "adresse";
      TopicKeys = "adresse.adresse_id";

      m_sDefaultTables = "adresse JOIN v_adressgruppe_bez ON v_adressgruppe_bez.adressgruppe_id = adresse.adressgruppe_id";
      m_sDefaultWhereClause = "v_adressgruppe_bez.sprache_id = #sprache_id#";
    }
    #endregion Construction  

    #region Overrides
    protected override void OnInitialize()
    {
      base.OnInitialize();

      // initialize columns
      InitListViewColumns(m_ColumnDescriptors);
    }

    #region New
    protected override Boolean CanDoNew()
    {
      return false;
    }
    #endregion New

    #region Edit
    /// <summary>
    /// Before the dialog opens, the list's where clause is set to the language filter only, without
    /// the selection subquery that OnRefresh adds. The dialog then works from the list view rather
    /// than from a key built here. On OK, the dossier topic is asked to refresh.
    /// </summary>
    protected override void OnEdit()
    {
      if (CanDoEdit()) 
      {
        listViewSubTopic.DbTables = m_sDefaultTables;
        listViewSubTopic.DbWhereClause = m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());
        AdresseDetailDlg dlg = new AdresseDetailDlg();
        dlg.DbObjectFactory = DbObjectFactory;
        dlg.Operation = CDbDialog.DbOperation.Modify;
        dlg.DbListView = listViewSubTopic;
        if (dlg.ShowDialog() == DialogResult.OK)
        {
					OnRefreshTopics(Resources.IDS_TOPIC_NAME_DOSSIERS);
        }
      }
    }

    protected override Boolean CanDoEdit()
    {
			// The permission is checked only when the base class already allows editing, so both
			// must hold.
			Boolean bCan = base.CanDoEdit();
			if (bCan)
			{
				bCan = Program.s_UserPermissions.
				  HasPermission(Permission.ADRESSE_EDITIEREN);
			}
			return bCan;
    }
    #endregion Edit
    
    #region Delete
    protected override Boolean CanDoDelete()
    {
			return false;
    }
    #endregion Delete

    #region OnRefresh
    /// <summary>
    /// Fills the list only when the main topic has a selection id and is the dossier topic; in
    /// every other case the list ends up empty. For example, with language 1 and selection 42, the
    /// where clause becomes "v_adressgruppe_bez.sprache_id = 1 AND adresse.adresse_id IN (SELECT
    /// ... WHERE selektion.selektion_id = 42)".
    /// </summary>
    public override void OnRefresh()
    {
      Boolean bListFilled = false;
      if (MainTopic != null && 
        m_MainTopic.SelectionManager != null && 
        m_MainTopic.SelectionManager.GetSelectionId() != null)
      {
        // get selected items from main list view
        listViewSubTopic.DbTables = m_sDefaultTables;
        listViewSubTopic.DbWhereClause = "";

				if (MainTopic.TopicName == Resources.IDS_TOPIC_NAME_DOSSIERS)
				{
					// Only dossier-address links with version 0 are followed, so the addresses
					// come from that version of each selected dossier.
					listViewSubTopic.DbWhereClause = m_sDefaultWhereClause + " AND adresse.adresse_id IN " +
						"(SELECT sh_dossier_adresse.adresse_id " +
						"FROM selektion JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = selektion.id0 AND sh_dossier_adresse.version = 0 " +
						"WHERE selektion.selektion_id = #selektion_id#)";
				}
        // An empty where clause means no supported main topic matched. Skipping FillData here
        // avoids querying every address.
        if (listViewSubTopic.DbWhereClause != "")
        {
          listViewSubTopic.DbWhereClause = listViewSubTopic.DbWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());
					listViewSubTopic.DbWhereClause = listViewSubTopic.DbWhereClause.Replace("#selektion_id#", MainTopic.SelectionManager.GetSelectionId().ToString());
					listViewSubTopic.FillData(MainTopic.DbObjectFactory);
          bListFilled = true;
        }
      }

      // Removes rows left from an earlier refresh when nothing was loaded this time.
      if (!bListFilled)
      {
        listViewSubTopic.Items.Clear();
      }

      base.OnRefresh();
    }
    #endregion OnRefresh

    #region ContextMenu
    public override Boolean OnContextMenu()
    {
      // Anzahl der selektierten 
      int iItemCount = listViewSubTopic.SelectedIndices.Count;

      return base.OnContextMenu();
    }

    protected override void OnContextMenuCommand(String sCommandName)
    {
    }
    #endregion ContextMenu
    #endregion Overrides

    #region Dispose
    /// <summary>
    /// Disposing the container also disposes the image list created in InitializeComponent, before
    /// the base control is disposed.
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

    #region Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSubTopicViewAdressen));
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
      // 
      // UCSubTopicViewAdressen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "UCSubTopicViewAdressen";
      this.ResumeLayout(false);
    }
    #endregion Designer generated code
  }
}
