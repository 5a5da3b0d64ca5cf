/*
 * A WinForms user control for one dossier section. The user ticks measures in two checkbox lists
 * on separate tab pages, edits a shared comment for the selected measure, and types free text for
 * two further measures. The constructor fills the lists. DisplayControls binds each list item's
 * Tag to a measure record from ShDossierEx.ShMassnahmeList by MassnahmeId, and UpdateData marks
 * the two free-text records deleted or kept depending on whether their boxes are empty.
 * m_currentListView follows the selected tab. m_bModified and the inherited m_bIsUpdateControls
 * flag separate user edits from refreshes done in code.
 */
using System;
using System.Windows.Forms;
using EVSARA.Properties;
using System.Linq;
using EVSARA.UIHelpers;


namespace EVSARA.Sections
{
   /// <summary>
   /// Soziale Hilfen im Bereich Soziales / stationäre Einrichtungen
   /// </summary>
   public class UCSectionSozialesStationaereEinrichtung : UCSectionPanelBase
   {
      #region Members
      /// <summary>
      /// List view on the selected tab. It stays null until OnActivateSectionPanel or a tab change
      /// sets it, so DisplayControls and the ItemChecked handler test it before use.
      /// </summary>
      private ListView m_currentListView;
      /// <summary>
      /// Set only by user edits to the comment or the checkboxes, cleared in InitSection, and
      /// combined with the base state in IsModified.
      /// </summary>
      private bool m_bModified;
      #endregion

      #region Ctor
      public UCSectionSozialesStationaereEinrichtung()
         : base(Resources.IDS_CATEGORY_NAME_INVOLIVERTE_FACHSTELLEN,
                Resources.IDS_CATEGORY_TITLE_INVOLIVERTE_FACHSTELLEN,
                Services.Interfaces.CategoryID.InternalModules,
                Resources.IDS_SECTION_NAME_SOZIALES_STATIONAERE_EINRICHTUNG,
                Resources.IDS_SECTION_TITLE_SOZIALES_STATIONAERE_EINRICHTUNG,
                Services.Interfaces.SectionID.InviSozialesStationaereEinrichtung)
      {
         InitializeComponent();
         // Order matters: DisplayControls assigns Tags by index, Items[0] to Items[5] here and
         // Items[0] to Items[2] on page 2. Reordering these calls without changing DisplayControls
         // binds items to the wrong records.
         UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_SOZIALBERATUNG, "V14.08");
         UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_BEWAEHRUNGSHILFE, "V14.04");
         UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_AMTSVORMUNDSCHAFT, "V14.01");
         UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_OPFERHILFEBERATUNG, "V14.18");
         UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_RECHTSBERATUNG, "V14.13");
         UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage1, Resources.IDS_MASSNAHME_AUSLAENDERBERATUNG, "V14.12");

         UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage2, Resources.IDS_MASSNAHME_UNTERBRINGUNG_ANTRAGSTELLER, "V14.29");
         UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage2, Resources.IDS_MASSNAHME_UNTERBRINGUNG_MITGLIED_UE, "V14.30");
         UIMassnahmenHelper.CreateListViewItem(listViewMassnahmePage2, Resources.IDS_MASSNAHME_UNTERBRINGUNG_HH_PERSON, "V14.31");

         textBoxKommentar.SelectTextOnEnter = false;
      }
      #endregion

      #region Public functions
      internal override void SetLabels()
      {
         base.SetLabels();
         // The base labels are set first, then the helper handles the tab control using the
         // section manager.
         UIMassnahmenHelper.SetLabels(tabControl1, m_ucSectionManager);
      }

      /// <summary>
      /// Load the section properties
      /// </summary>
      /// <param name="sUserConfigKeyName">name of section</param>
      public override void LoadSettings(string sUserConfigKeyName)
      {
      }

      /// <summary>
      /// Save the section properties
      /// </summary>
      /// <param name="sUserConfigKeyName">name of section</param>
      public override void SaveSettings(string sUserConfigKeyName)
      {
      }


      public override void OnActivateSectionPanel()
      {
         // Activation and tab switches both re-read the list on the visible page, so focus and
         // comment follow the selected tab.
         m_currentListView = UIMassnahmenHelper.GetCurrentListView(tabControl1);
         m_currentListView.Focus();
      }
      #endregion

      #region CUCSectionPanelBase implementation
      public override void InitSection()
      {
         // Cleared before base initialisation so a freshly loaded section starts unmodified.
         m_bModified = false;
         base.InitSection();
         // Binds the two free-text boxes to the "kommentar" value of ShMassnahmeDbRow entries 99
         // and 100. These are the same numbers UpdateData uses as MassnahmeId.
         AddControl(textBoxMassnahmeV1427 , ShDossierEx.ShMassnahmeDbRow[99].GetDbValue("kommentar"));
         AddControl(textBoxMassnahmeV1428, ShDossierEx.ShMassnahmeDbRow[100].GetDbValue("kommentar"));
      }

      public override bool OnAfterInitNew()
      {
         bool bOk = base.OnAfterInitNew();

         return bOk;
      }

      public override bool OnAfterInitEdit()
      {
         bool bOk = base.OnAfterInitEdit();

         return bOk;
      }

      /// <summary>
      /// aktualisiert die Daten   
      /// </summary>
      /// <returns>true if all data is valid, false otherwise</returns>
      public override bool UpdateData()
      {
         // bOk collects results with &=, so one failing step makes the result false while the
         // remaining steps still run.
         bool bOk = true;

         bOk &= UIMassnahmenHelper.UpdateData(tabControl1);
         // Only an exactly empty box marks record 99 deleted. For example, a single space is not
         // string.Empty, so the record stays with Deleted = false. First throws if the list holds
         // no record with that id.
         if(textBoxMassnahmeV1427.Text.Equals(string.Empty))
         {
            ShDossierEx.ShMassnahmeList.Where
               (m => m.MassnahmeId == 99/*V14.27*/).First().Deleted = true;
         }
         else
         {
            ShDossierEx.ShMassnahmeList.Where
               (m => m.MassnahmeId == 99/*V14.27*/).First().Deleted = false;
         }

         // Same rule for record 100 and the second free-text box.
         if(textBoxMassnahmeV1428.Text.Equals(string.Empty))
         {
            ShDossierEx.ShMassnahmeList.Where
               (m => m.MassnahmeId == 100/*V14.28*/).First().Deleted = true;
         }
         else
         {
            ShDossierEx.ShMassnahmeList.Where
               (m => m.MassnahmeId == 100/*V14.28*/).First().Deleted = false;
         }
         // The non-short-circuit & makes base.UpdateData run even when the helper already reported
         // invalid data.
         return bOk & base.UpdateData();
      }

      public override void UpdateControls()
      {
         base.UpdateControls();
      }

      public override void DisplayControls()
      {
         // Each item gets the record whose MassnahmeId matches the number written here. These Tags
         // are what ShowHelp later casts to ShMassnahme. Every id must exist in the list, since
         // First throws otherwise.
         listViewMassnahmePage1.Items[0].Tag = ShDossierEx.ShMassnahmeList.Where
         (m => m.MassnahmeId == 8/*V14.08*/).First();

         listViewMassnahmePage1.Items[1].Tag = ShDossierEx.ShMassnahmeList.Where
         (m => m.MassnahmeId == 4/*V14.04*/).First();

         listViewMassnahmePage1.Items[2].Tag = ShDossierEx.ShMassnahmeList.Where
         (m => m.MassnahmeId == 1/*V14.01*/).First();

         listViewMassnahmePage1.Items[3].Tag = ShDossierEx.ShMassnahmeList.Where
         (m => m.MassnahmeId == 18/*V14.18*/).First();

         listViewMassnahmePage1.Items[4].Tag = ShDossierEx.ShMassnahmeList.Where
         (m => m.MassnahmeId == 13/*V14.13*/).First();

         listViewMassnahmePage1.Items[5].Tag = ShDossierEx.ShMassnahmeList.Where
         (m => m.MassnahmeId == 12/*V14.12*/).First();

         // Page 2 matches ids 27, 28 and 29 to the items created with codes V14.29, V14.30 and
         // V14.31. Keep both places in step when editing either.
         listViewMassnahmePage2.Items[0].Tag = ShDossierEx.ShMassnahmeList.Where
         (m => m.MassnahmeId == 27/*V14.29*/).First();

         listViewMassnahmePage2.Items[1].Tag = ShDossierEx.ShMassnahmeList.Where
         (m => m.MassnahmeId == 28/*V14.30*/).First();

         listViewMassnahmePage2.Items[2].Tag = ShDossierEx.ShMassnahmeList.Where
         (m => m.MassnahmeId == 29/*V14.31*/).First();

         // Runs after all Tags are assigned, so the helper sees the bound records.
         UIMassnahmenHelper.DisplayControls(tabControl1);

         // Before the first activation or tab change there is no current list, so the comment box
         // is not refreshed.
         if (m_currentListView != null)
         {
            UIMassnahmenHelper.SetKommentar(m_currentListView, textBoxKommentar);
         }
      }
      /// <summary>
      /// Check if the controls may be enabled
      /// </summary>
      public override void EnableControls()
      {
         // The active state decides whether both lists accept input and whether the comment box is
         // editable. The base handles everything else.
         listViewMassnahmePage1.Enabled = IsActive();
         listViewMassnahmePage2.Enabled = IsActive();

         textBoxKommentar.ReadOnly = !IsActive();

         base.EnableControls();
      }

      /// <summary>
      /// Check if section has been modified
      /// </summary>
      /// <returns>true if modified, false otherwise</returns>
      public override bool IsModified()
      {
         // The non-short-circuit | reports a change from either this section's own edits or the
         // base controls.
         return m_bModified | base.IsModified();
      }

      #endregion

      #region CUCSectionPanelBase overrides
      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
      {
         bool bRet = false;
         // Tab and Shift+Tab inside a checkbox list view go to the helper to move between items,
         // forward for Tab and backward for Shift+Tab. If the helper returns false, or the key is
         // anything else, normal base handling applies.
         if (keyData == Keys.Tab || keyData == (Keys.Shift | Keys.Tab))
         {
            var control = ActiveControl;
            if ((control is ListView) && (((ListView)control).CheckBoxes == true))
            {
               bRet = UIMassnahmenHelper.GotoNextListViewItem((ListView)control, tabControl1, keyData == Keys.Tab);
            }
         }
         if (!bRet)
         {
            bRet = base.ProcessCmdKey(ref msg, keyData);
         }
         return bRet;
      }
      #endregion

      #region Private functions
      /// <summary>
      /// Shows help for the first selected item's record by passing its VarNo to the base ShowHelp
      /// overload. Nothing happens with no selection or with a null Tag, as before DisplayControls
      /// has run.
      /// </summary>
      private void ShowHelp(ListView listView)
      {
         //Show help
         if (listView.SelectedItems.Count > 0)
         {
            Entities.Model.ShMassnahme sMassnahme = ((Entities.Model.ShMassnahme)(listView.SelectedItems[0].Tag));
            if (sMassnahme != null)
            {
               ShowHelp(sMassnahme.VarNo);
            }
         }
      }
      #endregion

      #region Events
      private void OnMassnahmeSelectedChanged(object sender, EventArgs e)
      {
         ListView listView = ((ListView)sender);

         // The flag surrounds the programmatic comment refresh, so the TextChanged it causes is
         // not counted as a user edit in OnKommentarTextChanged.
         m_bIsUpdateControls = true;
         UIMassnahmenHelper.SetKommentar(listView, textBoxKommentar);
         m_bIsUpdateControls = false;

         ShowHelp(listView);
      }

      private void OnKommentarTextChanged(object sender, EventArgs e)
      {
         // The helper hears of every text change. Only a change made outside a refresh locks the
         // dossier and marks the section modified.
         UIMassnahmenHelper.KommentarChanged(tabControl1, textBoxKommentar);

         if (m_bIsUpdateControls == false)
         {
            m_ucSectionManager.DossierDetailDlg.SetLock();
            m_bModified = true;
         }
      }

      /// <summary>
      /// Both list views use this handler. A check counts as a user edit only outside a refresh and
      /// only for the list on the current tab; a list other than the current one, for instance
      /// while m_currentListView is still null during construction, is ignored. The checked item is
      /// then selected so the comment box shows its comment.
      /// </summary>
      private void listViewMassnahmePage1_ItemChecked(object sender, ItemCheckedEventArgs e)
      {
         if (m_bIsUpdateControls == false && m_currentListView == (ListView)sender)
         {
            m_ucSectionManager.DossierDetailDlg.SetLock();
            m_bModified = true;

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
         // Same guard as in OnMassnahmeSelectedChanged, so switching tabs never sets m_bModified.
         m_bIsUpdateControls = true;
         UIMassnahmenHelper.SetKommentar(m_currentListView, textBoxKommentar);
         m_bIsUpdateControls = false;
      }

      private void OnMassnahmeEnter(object sender, EventArgs e)
      {
         ListView listView = (ListView)sender;
         // Entering a list with nothing selected selects its first item, giving help and the
         // comment a target. Items[0] exists because the constructor adds six and three items.
         if (listView.SelectedItems.Count == 0)
         {
            listView.Items[0].Selected = true;
         }
         ShowHelp(listView);
      }
      #endregion

      #region Component Designer generated code
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Label labelSection;
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tabPageSozialerBereich;
      private System.Windows.Forms.ListView listViewMassnahmePage1;
      private System.Windows.Forms.ColumnHeader columnMassnahme;
      private System.Windows.Forms.TabPage tabPageVermittlung;
      private System.Windows.Forms.ListView listViewMassnahmePage2;
      private System.Windows.Forms.ColumnHeader columnHeader1;
      private System.Windows.Forms.Label labelAndereUndZwar;
      private System.Windows.Forms.Label label1;
      private Concevis.Windows.Controls.Db.CDbTextBox textBoxMassnahmeV1427;
      private Concevis.Windows.Controls.Db.CDbTextBox textBoxMassnahmeV1428;
      private Concevis.Windows.Controls.Db.CDbTextBox textBoxKommentar;
      private System.Windows.Forms.ImageList imageList1;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // components holds the image list created with it, so disposing the container releases
         // it.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Both list views are wired to the same ItemChecked, SelectedIndexChanged and Enter
      /// handlers. The free-text and comment boxes carry their measure codes in Tag.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSectionSozialesStationaereEinrichtung));
         this.labelSection = new System.Windows.Forms.Label();
         this.tabControl1 = new System.Windows.Forms.TabControl();
         this.tabPageSozialerBereich = new System.Windows.Forms.TabPage();
         this.listViewMassnahmePage1 = new System.Windows.Forms.ListView();
         this.columnMassnahme = new System.Windows.Forms.ColumnHeader();
         this.imageList1 = new System.Windows.Forms.ImageList(this.components);
         this.tabPageVermittlung = new System.Windows.Forms.TabPage();
         this.listViewMassnahmePage2 = new System.Windows.Forms.ListView();
         this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
         this.labelAndereUndZwar = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.textBoxMassnahmeV1427 = new Concevis.Windows.Controls.Db.CDbTextBox();
         this.textBoxMassnahmeV1428 = new Concevis.Windows.Controls.Db.CDbTextBox();
         this.textBoxKommentar = new Concevis.Windows.Controls.Db.CDbTextBox();
         this.tabControl1.SuspendLayout();
         this.tabPageSozialerBereich.SuspendLayout();
         this.tabPageVermittlung.SuspendLayout();
         this.SuspendLayout();
         // 
         // labelSection
         // 
         this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
         this.labelSection.ForeColor = System.Drawing.Color.White;
         this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.labelSection.Location = new System.Drawing.Point(12, 10);
         this.labelSection.Name = "labelSection";
         this.labelSection.Size = new System.Drawing.Size(630, 18);
         this.labelSection.TabIndex = 177;
         this.labelSection.Tag = "LABEL_SOZIALES_STATIONAERE_EINRICHTUNG";
         this.labelSection.Text = "Soziales / stationäre Einrichtung";
         this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // tabControl1
         // 
         this.tabControl1.Controls.Add(this.tabPageSozialerBereich);
         this.tabControl1.Controls.Add(this.tabPageVermittlung);
         this.tabControl1.Location = new System.Drawing.Point(15, 43);
         this.tabControl1.Name = "tabControl1";
         this.tabControl1.SelectedIndex = 0;
         this.tabControl1.Size = new System.Drawing.Size(627, 199);
         this.tabControl1.TabIndex = 180;
         this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
         // 
         // tabPageSozialerBereich
         // 
         this.tabPageSozialerBereich.BackColor = System.Drawing.SystemColors.ButtonFace;
         this.tabPageSozialerBereich.Controls.Add(this.listViewMassnahmePage1);
         this.tabPageSozialerBereich.Location = new System.Drawing.Point(4, 22);
         this.tabPageSozialerBereich.Name = "tabPageSozialerBereich";
         this.tabPageSozialerBereich.Padding = new System.Windows.Forms.Padding(3);
         this.tabPageSozialerBereich.Size = new System.Drawing.Size(619, 173);
         this.tabPageSozialerBereich.TabIndex = 0;
         this.tabPageSozialerBereich.Tag = "TAB_SOZIALER_BEREICH";
         this.tabPageSozialerBereich.Text = "1. Sozialer Bereich/Diverse";
         // 
         // listViewMassnahmePage1
         // 
         this.listViewMassnahmePage1.BackColor = System.Drawing.SystemColors.ButtonFace;
         this.listViewMassnahmePage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.listViewMassnahmePage1.CheckBoxes = true;
         this.listViewMassnahmePage1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnMassnahme});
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
         this.listViewMassnahmePage1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewMassnahmePage1_ItemChecked);
         this.listViewMassnahmePage1.SelectedIndexChanged += new System.EventHandler(this.OnMassnahmeSelectedChanged);
         this.listViewMassnahmePage1.Enter += new System.EventHandler(this.OnMassnahmeEnter);
         // 
         // columnMassnahme
         // 
         this.columnMassnahme.Width = 300;
         // 
         // imageList1
         // 
         this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
         this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
         this.imageList1.Images.SetKeyName(0, "edit-26.png");
         // 
         // tabPageVermittlung
         // 
         this.tabPageVermittlung.BackColor = System.Drawing.SystemColors.ButtonFace;
         this.tabPageVermittlung.Controls.Add(this.listViewMassnahmePage2);
         this.tabPageVermittlung.Location = new System.Drawing.Point(4, 22);
         this.tabPageVermittlung.Name = "tabPageVermittlung";
         this.tabPageVermittlung.Padding = new System.Windows.Forms.Padding(3);
         this.tabPageVermittlung.Size = new System.Drawing.Size(619, 173);
         this.tabPageVermittlung.TabIndex = 1;
         this.tabPageVermittlung.Tag = "TAB_VERMITTLUNG_ZUR_UNTERBRINGUNG";
         this.tabPageVermittlung.Text = "2. Vermittlung zur Unterbringung in eine stationäre Einrichtung";
         // 
         // listViewMassnahmePage2
         // 
         this.listViewMassnahmePage2.BackColor = System.Drawing.SystemColors.ButtonFace;
         this.listViewMassnahmePage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.listViewMassnahmePage2.CheckBoxes = true;
         this.listViewMassnahmePage2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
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
         this.listViewMassnahmePage2.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewMassnahmePage1_ItemChecked);
         this.listViewMassnahmePage2.SelectedIndexChanged += new System.EventHandler(this.OnMassnahmeSelectedChanged);
         this.listViewMassnahmePage2.Enter += new System.EventHandler(this.OnMassnahmeEnter);
         // 
         // columnHeader1
         // 
         this.columnHeader1.Width = 300;
         // 
         // labelAndereUndZwar
         // 
         this.labelAndereUndZwar.AutoSize = true;
         this.labelAndereUndZwar.Location = new System.Drawing.Point(19, 260);
         this.labelAndereUndZwar.Name = "labelAndereUndZwar";
         this.labelAndereUndZwar.Size = new System.Drawing.Size(93, 13);
         this.labelAndereUndZwar.TabIndex = 181;
         this.labelAndereUndZwar.Tag = "LABEL_ANDERE_UND_ZWAR";
         this.labelAndereUndZwar.Text = "Andere, und zwar:";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(19, 286);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(93, 13);
         this.label1.TabIndex = 182;
         this.label1.Tag = "LABEL_ANDERE_UND_ZWAR";
         this.label1.Text = "Andere, und zwar:";
         // 
         // textBoxMassnahmeV1427
         // 
         this.textBoxMassnahmeV1427.BackColor = System.Drawing.SystemColors.Window;
         this.textBoxMassnahmeV1427.ForeColor = System.Drawing.SystemColors.WindowText;
         this.textBoxMassnahmeV1427.Location = new System.Drawing.Point(141, 257);
         this.textBoxMassnahmeV1427.Name = "textBoxMassnahmeV1427";
         this.textBoxMassnahmeV1427.NormalBackColor = System.Drawing.SystemColors.Window;
         this.textBoxMassnahmeV1427.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
         this.textBoxMassnahmeV1427.Size = new System.Drawing.Size(497, 20);
         this.textBoxMassnahmeV1427.TabIndex = 222;
         this.textBoxMassnahmeV1427.Tag = "V14.27";
         // 
         // textBoxMassnahmeV1428
         // 
         this.textBoxMassnahmeV1428.BackColor = System.Drawing.SystemColors.Window;
         this.textBoxMassnahmeV1428.ForeColor = System.Drawing.SystemColors.WindowText;
         this.textBoxMassnahmeV1428.Location = new System.Drawing.Point(141, 283);
         this.textBoxMassnahmeV1428.Name = "textBoxMassnahmeV1428";
         this.textBoxMassnahmeV1428.NormalBackColor = System.Drawing.SystemColors.Window;
         this.textBoxMassnahmeV1428.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
         this.textBoxMassnahmeV1428.Size = new System.Drawing.Size(497, 20);
         this.textBoxMassnahmeV1428.TabIndex = 223;
         this.textBoxMassnahmeV1428.Tag = "V14.28";
         // 
         // textBoxKommentar
         // 
         this.textBoxKommentar.AcceptsReturn = true;
         this.textBoxKommentar.BackColor = System.Drawing.SystemColors.Window;
         this.textBoxKommentar.ForeColor = System.Drawing.SystemColors.WindowText;
         this.textBoxKommentar.Location = new System.Drawing.Point(15, 322);
         this.textBoxKommentar.Multiline = true;
         this.textBoxKommentar.Name = "textBoxKommentar";
         this.textBoxKommentar.NormalBackColor = System.Drawing.SystemColors.Window;
         this.textBoxKommentar.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
         this.textBoxKommentar.Size = new System.Drawing.Size(623, 131);
         this.textBoxKommentar.TabIndex = 224;
         this.textBoxKommentar.Tag = "V99.20";
         this.textBoxKommentar.TextChanged += new System.EventHandler(this.OnKommentarTextChanged);
         // 
         // UCSectionSozialesStationaereEinrichtung
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.textBoxKommentar);
         this.Controls.Add(this.textBoxMassnahmeV1428);
         this.Controls.Add(this.textBoxMassnahmeV1427);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.labelAndereUndZwar);
         this.Controls.Add(this.tabControl1);
         this.Controls.Add(this.labelSection);
         this.Name = "UCSectionSozialesStationaereEinrichtung";
         this.Size = new System.Drawing.Size(654, 469);
         this.tabControl1.ResumeLayout(false);
         this.tabPageSozialerBereich.ResumeLayout(false);
         this.tabPageVermittlung.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
