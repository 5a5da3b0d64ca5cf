using Concevis.Windows;
using Concevis.Windows.Controls;
using Concevis.Windows.Forms.Db;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using EVSARA.Services;
using EVSARA.Forms;
using EVSARA.Entities.Model;
using EVSARA.Services.Repository;
using EVSARA.Services.Administration;
using Concevis.Diagnostics;
using EVSARA.Services.UPI;
using EVSARA.Services.Interfaces;
using EVSARA.Entities.SektionMutation;

namespace EVSARA.Sections
{
    public class UCSectionManager : UserControl
    {
        private delegate void AsyncDelegate();
        private delegate void BeforeSelectDelegate(TreeNode treeNode);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panelNavigation = new Concevis.Windows.Controls.CPanel();
            this.treeViewSections = new System.Windows.Forms.TreeView();
            this.panelSections = new Concevis.Windows.Controls.CPanel();
            this.panelMutation = new Concevis.Windows.Controls.CPanel();
            this.labelBenutzerNr = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelMutDat = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panelNavigation.SuspendLayout();
            this.panelMutation.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panelNavigation);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.panelSections);
            this.splitContainer.Panel2.Controls.Add(this.panelMutation);
            this.splitContainer.Size = new System.Drawing.Size(844, 693);
            this.splitContainer.SplitterDistance = 192;
            this.splitContainer.TabIndex = 0;
            // 
            // panelNavigation
            // 
            this.panelNavigation.BorderColor = System.Drawing.Color.DarkGray;
            this.panelNavigation.BorderSides = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelNavigation.Controls.Add(this.treeViewSections);
            this.panelNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNavigation.GradientColorA = System.Drawing.Color.WhiteSmoke;
            this.panelNavigation.GradientColorB = System.Drawing.Color.Silver;
            this.panelNavigation.Location = new System.Drawing.Point(0, 0);
            this.panelNavigation.Name = "panelNavigation";
            this.panelNavigation.Padding = new System.Windows.Forms.Padding(1);
            this.panelNavigation.Size = new System.Drawing.Size(192, 693);
            this.panelNavigation.TabIndex = 1;
            // 
            // treeViewSections
            // 
            this.treeViewSections.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSections.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeViewSections.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewSections.HideSelection = false;
            this.treeViewSections.Location = new System.Drawing.Point(1, 1);
            this.treeViewSections.Name = "treeViewSections";
            this.treeViewSections.ShowLines = false;
            this.treeViewSections.ShowPlusMinus = false;
            this.treeViewSections.ShowRootLines = false;
            this.treeViewSections.Size = new System.Drawing.Size(190, 691);
            this.treeViewSections.TabIndex = 0;
            this.treeViewSections.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewSections_DrawNode);
            this.treeViewSections.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewSections_BeforeSelect);
            this.treeViewSections.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSections_AfterSelect);
            // 
            // panelSections
            // 
            this.panelSections.BorderColor = System.Drawing.Color.DarkGray;
            this.panelSections.BorderSides = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelSections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSections.GradientColorA = System.Drawing.Color.WhiteSmoke;
            this.panelSections.GradientColorB = System.Drawing.Color.Silver;
            this.panelSections.Location = new System.Drawing.Point(0, 0);
            this.panelSections.Name = "panelSections";
            this.panelSections.Padding = new System.Windows.Forms.Padding(1);
            this.panelSections.Size = new System.Drawing.Size(648, 676);
            this.panelSections.TabIndex = 0;
            // 
            // panelMutation
            // 
            this.panelMutation.AutoScroll = true;
            this.panelMutation.BorderColor = System.Drawing.Color.DarkGray;
            this.panelMutation.BorderSides = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelMutation.Controls.Add(this.labelBenutzerNr);
            this.panelMutation.Controls.Add(this.label3);
            this.panelMutation.Controls.Add(this.labelMutDat);
            this.panelMutation.Controls.Add(this.label1);
            this.panelMutation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMutation.GradientColorA = System.Drawing.Color.WhiteSmoke;
            this.panelMutation.GradientColorB = System.Drawing.Color.Silver;
            this.panelMutation.Location = new System.Drawing.Point(0, 676);
            this.panelMutation.Name = "panelMutation";
            this.panelMutation.Padding = new System.Windows.Forms.Padding(1);
            this.panelMutation.Size = new System.Drawing.Size(648, 17);
            this.panelMutation.TabIndex = 1;
            // 
            // labelBenutzerNr
            // 
            this.labelBenutzerNr.AutoSize = true;
            this.labelBenutzerNr.BackColor = System.Drawing.Color.Transparent;
            this.labelBenutzerNr.Location = new System.Drawing.Point(460, 2);
            this.labelBenutzerNr.Margin = new System.Windows.Forms.Padding(0);
            this.labelBenutzerNr.Name = "labelBenutzerNr";
            this.labelBenutzerNr.Size = new System.Drawing.Size(0, 13);
            this.labelBenutzerNr.TabIndex = 3;
            this.labelBenutzerNr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(320, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 13);
            this.label3.TabIndex = 2;
            this.label3.Tag = "LABEL_LETZTE_SPEICHERNDE_PERSON";
            this.label3.Text = "Letzte speichernde Person:";
            // 
            // labelMutDat
            // 
            this.labelMutDat.AutoSize = true;
            this.labelMutDat.BackColor = System.Drawing.Color.Transparent;
            this.labelMutDat.Location = new System.Drawing.Point(200, 2);
            this.labelMutDat.Margin = new System.Windows.Forms.Padding(0);
            this.labelMutDat.Name = "labelMutDat";
            this.labelMutDat.Size = new System.Drawing.Size(0, 13);
            this.labelMutDat.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(5, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "LABEL_LETZTES_MUTATIONSDATUM";
            this.label1.Text = "Letztes Mutationsdatum:";
            // 
            // UCSectionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainer);
            this.Name = "UCSectionManager";
            this.Size = new System.Drawing.Size(844, 693);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panelNavigation.ResumeLayout(false);
            this.panelMutation.ResumeLayout(false);
            this.panelMutation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal SplitContainer splitContainer;
        private CPanel panelNavigation;
        private TreeView treeViewSections;
        private CPanel panelSections;
        private CPanel panelMutation;
        private Label label1;
        private Label labelBenutzerNr;
        private Label label3;
        private Label labelMutDat;

        #region Zusätzliche Felder und Methoden
        private TreeNode m_activeSectionNode = null;
        private Font m_categoryFont = null;
        private DossierDetailDlg m_dossierDetailDlg = null;
        private Dictionary<string, TreeNode> m_CategoryNodes = new Dictionary<string, TreeNode>();
        private Dictionary<string, TreeNode> m_SectionNodes = new Dictionary<string, TreeNode>();

        /// <summary>
        /// Liste der aktuellen Sektionen
        /// </summary>
        private Dictionary<int, Sektion> m_sektionList = null;

        private SectionService m_sectionService = new SectionService(Program.s_dbObjectFactory, Program.s_UserPermissions, AdministrationService.IsDalrivikVersion());
        public DossierDetailDlg DossierDetailDlg
        {
            get
            {
                return m_dossierDetailDlg;
            }
        }
        public ShDossierEx ShDossierEx
        {
            get
            {
                return m_dossierDetailDlg.ShDossierEx;
            }
        }
        public bool VersionActive
        {
            get
            {
                return m_sectionService.VersionActive;
            }
            set
            {
                m_sectionService.VersionActive = value;
            }
        }
        public bool HasWritePermission
        {
            get
            {
                return m_sectionService.HasWritePermission;
            }
            set
            {
                m_sectionService.HasWritePermission = value;
                if (m_dossierDetailDlg != null)
                {
                    m_dossierDetailDlg.HasWritePermission = value;
                }
            }
        }
        public SectionService SectionService
        {
            get
            {
                return m_sectionService;
            }
        }

        public UCSectionManager()
        {
            InitializeComponent();
            m_categoryFont = new Font(treeViewSections.Font, FontStyle.Regular);
            m_upiService.Authenticate();
            this.treeViewSections.MouseWheel += (sender, e) =>
            {
                if (m_activeSectionNode != null)
                {
                    UCSectionPanelBase activeSection = m_activeSectionNode.Tag as UCSectionPanelBase;
                    if (activeSection != null)
                    {
                        activeSection.DoMouseWheel(e);
                    }
                }
            };
        }

        public void Initialize(DossierDetailDlg dossierDetailDlg)
        {
            m_dossierDetailDlg = dossierDetailDlg;
            m_sektionList = BoSektion.GetSektionList(Program.s_dbObjectFactory, (int)Program.s_SpracheId.Value);
            UCSectionPanelBase sectionPanel = null;
            sectionPanel = new UCSectionIdAntragsteller(m_upiService);
            AddSection(sectionPanel);
            sectionPanel = new UCSectionDemoAntragsteller(m_upiService);
            AddSection(sectionPanel);
            sectionPanel = new UCSectionWeitereMitgliederUe(m_upiService);
            AddSection(sectionPanel);
            sectionPanel = new UCSectionWeitereMitgliederHh(m_upiService);
            AddSection(sectionPanel);
            sectionPanel = new UCSectionWohnsituation();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionArbeitAusbildung();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionGesundheit();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionEinnahmenUE();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionEinnahmenAntragsteller();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionEinnahmenMitgliederUe();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionVermoegen();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionBelastungen();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionFinanzArbeitFamilie();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionGesundheitWohnen();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionSozialesStationaereEinrichtung();
            AddSection(sectionPanel);

            if (!Program.s_bIsDalrivikVersion)
            {
                sectionPanel = new UCSectionBudget();
                AddSection(sectionPanel);
            }

            sectionPanel = new UCSectionVerwaltungLeistungen();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionVerwaltungLeistungenAlbv();
            AddSection(sectionPanel);
            sectionPanel = new UCSectionVerwaltungLeistungenZlZh();
            AddSection(sectionPanel);
            
            string configImport = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.User, Program.s_sUserConfigKeyName + "\\user", "KantonaleAuswahl", "Standard");

            if (configImport == Properties.Resources.IDS_KANTONALE_AUSWAHL_ZH)
            {
                sectionPanel = new UCSectionZHMerkmal1();
                AddSection(sectionPanel);
                sectionPanel = new UCSectionZHMerkmal2();
                AddSection(sectionPanel);
                sectionPanel = new UCSectionZHMerkmal3();
                AddSection(sectionPanel);
                sectionPanel = new UCSectionZHMerkmal4();
                AddSection(sectionPanel);
            }
            else if (configImport == Properties.Resources.IDS_KANTONALE_AUSWAHL_DALRIVIK)
            {
                sectionPanel = new Sections.Dalrivik.UCSectionDalrivikInfoDossier();
                AddSection(sectionPanel);
                sectionPanel = new Sections.Dalrivik.UCSectionDalrivikMesuresInsertion();
                AddSection(sectionPanel);
                sectionPanel = new Sections.Dalrivik.UCSectionDalrivikBudget();
                AddSection(sectionPanel);
                sectionPanel = new Sections.Dalrivik.UCSectionDalrivikModalites();
                AddSection(sectionPanel);
            }
            treeViewSections.ExpandAll();
            treeViewSections.Font = m_categoryFont;
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.Initialize(this);
            }
            SelectSection(Properties.Resources.IDS_SECTION_NAME_ID_ANTRAGSTELLER);
            HasWritePermission = Program.s_UserPermissions.HasPermission(Permission.SchreibrechtSektionenManager);
        }

        public void LoadSettings(String sUserConfigKeyName)
        {
            String sConfigPath = sUserConfigKeyName + "\\" + this.Name;
            splitContainer.SplitterDistance = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.User, sConfigPath, "SplitterDistance", splitContainer.SplitterDistance);

            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.LoadSettings(sConfigPath);
            }
        }

        public void SaveSettings(String sUserConfigKeyName)
        {
            String sConfigPath = sUserConfigKeyName + "\\" + this.Name;
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.User, sConfigPath, "SplitterDistance", splitContainer.SplitterDistance);

            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.SaveSettings(sConfigPath);
            }
        }


        #region Events

        /// <summary>
        /// Wenn in der aktuellen Section ungültige Werte sind kann nicht in eine andere Section umgeschaltet werden.
        /// </summary>
        private void treeViewSections_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Parent == null)
            {// evt. Kategorieknote wurde geklickt
                e.Cancel = true;
                // die erste aktive Section der Kategorie auswählen
                this.BeginInvoke(new BeforeSelectDelegate(SelectNextActiveSektion), e.Node.FirstNode);
            }
            else if (m_activeSectionNode != null)
            {
                UCSectionPanelBase activeSection = (UCSectionPanelBase)m_activeSectionNode.Tag;
                e.Cancel = !activeSection.OnDeactivatingSectionPanel();
            }
        }

        private void SelectNextActiveSektion(TreeNode treeNode)
        {
            UCSectionPanelBase section = (UCSectionPanelBase)treeNode.Tag;
            while (!section.IsActive() && treeNode != null)
            {// Solange inaktive Sektionen gibt kann gleich nächste Sektion ausgewählt werden.
                treeNode = treeNode.NextVisibleNode;
                if (treeNode != null)
                {
                    if (treeNode.Parent == null)
                    {// evt. Kategorieknote wurde gefunden
                        treeNode = treeNode.FirstNode;
                    }
                    section = (UCSectionPanelBase)treeNode.Tag;
                }
            }
            treeViewSections.SelectedNode = treeNode;
        }

        private void treeViewSections_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeViewSections.SelectedNode != null && treeViewSections.SelectedNode.Tag is UCSectionPanelBase)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)(treeViewSections.SelectedNode.Tag);
                SelectSectionPrivate(section.SectionName);
            }
        }

        private void SelectSectionPrivate(string sSectionName)
        {
            if (m_activeSectionNode != null)
            {
                RefreshDependentSections(m_activeSectionNode);

                // Altes Panel ausblenden
                UCSectionPanelBase activeSection = (UCSectionPanelBase)m_activeSectionNode.Tag;
                activeSection.Hide();
                panelSections.Controls.Remove(activeSection);
            }
            // Aktuelles Panel einblenden
            TreeNode treeNode = m_SectionNodes[sSectionName];
            UCSectionPanelBase currentSection = (UCSectionPanelBase)treeNode.Tag;

            // Panel einbauen
            panelSections.Controls.Add(currentSection);
            currentSection.AutoScroll = true;
            currentSection.Dock = System.Windows.Forms.DockStyle.Fill;
            if (currentSection.IsSectionActive())
            {
                currentSection.Show();
            }
            else
            {
                currentSection.Hide();
                ShowHelp(currentSection.SectionNumber);
            }

            treeViewSections.SelectedNode = treeNode;
            m_activeSectionNode = treeNode;
            this.BeginInvoke(new AsyncDelegate(currentSection.OnActivateSectionPanel));
            ShowLastMutationInfo();
        }

        public bool IsSectionActive(SectionID sectionID)
        {
            return m_sectionService.IsSectionActive(sectionID);
        }

        public bool IsActive(SectionID sectionID)
        {
            return m_sectionService.IsActive(sectionID);
        }

        #endregion

        #region Public Functions
        /// <summary>
        /// Kategorie hinzufügen, falls sie Section sie noch nicht existiert.
        /// Die Section hinzufügen.
        /// </summary>
        public void AddSection(UCSectionPanelBase section)
        {
            TreeNode categoryNode = GetCategoryNode(section.CategoryNumber, section.CategoryName, section.CategoryTitle);
            TreeNode stepNode = new TreeNode();
            stepNode.Text = GetSectionTitle(section.SectionNumber);
            stepNode.Tag = section;
            // Section zur Kategorie hinzufügen
            categoryNode.Nodes.Add(stepNode);
            // Section in dictionary einfügen
            m_SectionNodes.Add(section.SectionName, stepNode);
        }

        private string GetSectionTitle(SectionID sectionID)
        {
            if (m_sektionList.ContainsKey((int)sectionID))
            {
                return m_sektionList[(int)sectionID].Bezeichnung;
            }
            else
            {
                return sectionID.ToString();
            }
        }

        /// <summary>
        /// Selektiert die Section welche durch den Section-Namen eindeutig bestimmt wird
        /// </summary>
        /// <param name="sSectionName"></param>
        public void SelectSection(string sSectionName)
        {
            TreeNode treeNode = m_SectionNodes[sSectionName];
            treeViewSections.SelectedNode = treeNode;
        }

        /// <summary>
        /// Liefert zum Section-Type den Section-Namen
        /// </summary>
        /// <param name="eSection">Section-Type</param>
        /// <returns></returns>
        public string GetSectionName(SectionID eSection)
        {
            string sSectionName = string.Empty;
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                if (section.SectionNumber == eSection)
                {
                    sSectionName = section.SectionName;
                }
            }
            return sSectionName;
        }

        public string GetSectionHelpText(SectionID eSection)
        {
            string sHelp = string.Empty;
            if (m_sektionList.ContainsKey((int)eSection))
            {
                Sektion sektion = m_sektionList[(int)eSection];
                int? leistungsfilterId = DossierDetailDlg.GetLeistungsfilterId();
                sHelp = BoHelp.GetHelpText(sektion.HelpId, leistungsfilterId, Program.s_SpracheId, Program.s_dbObjectFactory);
            }
            return sHelp;
        }

        public UCSectionPanelBase GetSection(string sSectionName)
        {
            return (UCSectionPanelBase)m_SectionNodes[sSectionName].Tag;
        }

        public UCSectionPanelBase GetSection(SectionID eSection)
        {
            var pair = m_SectionNodes.Where(n => ((UCSectionPanelBase)n.Value.Tag).SectionNumber == eSection).FirstOrDefault();
            if (pair.Value != null)
            {
                return (UCSectionPanelBase)pair.Value.Tag;
            }
            return null;
        }

        public void ApplyRenderStyle(RenderStyle renderStyle, Color borderColor)
        {
            panelNavigation.BorderColor = borderColor;
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.ApplyRenderStyle(renderStyle, borderColor);
            }
        }
        #endregion

        /// <summary>
        /// Aktualisiert die Controls der aktuellen DB-Saetze
        /// </summary>
        internal virtual void UpdateControls()
        {
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.UpdateControls();
            }
        }

        internal virtual void EnableControls()
        {
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.EnableControls();
            }
        }

        internal virtual bool InitNew()
        {
            bool bOk = true;
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                bOk &= section.InitNew();
            }
            return bOk;
        }

        internal virtual bool InitEdit()
        {
            bool bOk = true;
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                bOk &= section.InitEdit();
            }
            return bOk;
        }

        internal virtual bool OnAfterInitNew()
        {
            bool bOk = true;
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                bOk &= section.OnAfterInitNew();
            }
            return bOk;
        }

        internal virtual bool OnAfterInitEdit()
        {
            bool bOk = true;
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                bOk &= section.OnAfterInitEdit();
            }
            return bOk;
        }

        internal virtual void ResetErrorState()
        {
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.ResetErrorState();
            }
        }

        internal virtual bool IsModified()
        {
            bool bIsModified = false;
            m_SektionMutations.Clear();
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                if (section.IsSectionActive() && section.IsModified())
                {
                    SektionMutation mutation = new SektionMutation();
                    mutation.Sektion = section.SectionName;
                    m_SektionMutations.Add(mutation);
                    bIsModified = true;
                }
            }
            return bIsModified;
        }

        internal virtual bool ValidateControls()
        {
            bool bOk = true;
            UCSectionPanelBase firstErrorSection = null;
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                bOk &= section.ValidateControls();
                if (!bOk && firstErrorSection == null)
                {
                    firstErrorSection = section;
                }
            }
            if (firstErrorSection != null)
            {// Die Section mit der ersten ungültigen Validierung anfokusieren
                SelectSection(firstErrorSection.SectionName);
                firstErrorSection.GotoControl(firstErrorSection.FirstVarNoValidationError);
            }
            return bOk;
        }

        /// <summary>
        /// Sammelt die Daten der aktuellen Dialogkontrollen im Dossier.
        /// </summary>
        internal virtual bool UpdateData()
        {
            bool bOk = true;
            if (m_activeSectionNode != null)
            {
                RefreshDependentSections(m_activeSectionNode);
            }
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                bOk &= section.UpdateData();
            }
            return bOk;
        }

        private void RefreshDependentSections(TreeNode activeSectionNode)
        {
        }
        #region Private Functions

        private TreeNode GetCategoryNode(CategoryID categoryID, string sCategoryName, string sCategoryTitle)
        {
            TreeNode cat = null;

            if (!m_CategoryNodes.ContainsKey(sCategoryName))
            {
                cat = new TreeNode();
                cat.NodeFont = m_categoryFont;
                cat.ForeColor = Color.Blue;
                cat.Text = sCategoryTitle;
                cat.Tag = sCategoryName;

                treeViewSections.Nodes.Add(cat);

                // Titel
                cat.Text = GetCategoryTitle(categoryID);

                m_CategoryNodes.Add(sCategoryName, cat);
            }
            cat = m_CategoryNodes[sCategoryName];
            return cat;
        }

        private string GetCategoryTitle(CategoryID categoryID)
        {
            if (m_sektionList.ContainsKey((int)categoryID))
            {
                return m_sektionList[(int)categoryID].Bezeichnung;
            }
            else
            {
                return categoryID.ToString();
            }
        }

        public void InitCategories()
        {
            foreach (KeyValuePair<string, TreeNode> pair in m_CategoryNodes)
            {
                TreeNode node = pair.Value;
                node.Text = node.Text;
            }
        }

        public void InitSections()
        {
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.InitSection();
            }
        }

        public void InitSectionEnabled()
        {
            int iLeistungsartId = (ShDossierEx.ShLeistungsartId.HasValue) ? ShDossierEx.ShLeistungsartId.Value : -1;

            // Zuerst die inaktiven Sektionen ermitteln
            m_sectionService.LoadInactiveSections(iLeistungsartId);

            // Sektionssichtbarkeit einstellen
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                TreeNode node = pair.Value;
                UCSectionPanelBase section = (UCSectionPanelBase)node.Tag;

                bool bIsSectionActive = m_sectionService.IsSectionActive(section.SectionNumber);
                section.Visible = bIsSectionActive;
                node.ForeColor = (bIsSectionActive) ? Color.Black : Color.Gray;
            }

            // Kategorien hellgrau färben falls alle Sektionen in der Kategorie hellgrau sind.
            foreach (TreeNode node in m_CategoryNodes.Values)
            {
                if (node.Nodes.OfType<TreeNode>().Where(c => c.ForeColor == Color.Gray).Count() == node.Nodes.Count)
                {
                    node.ForeColor = Color.Gray;
                }
                else
                {
                    node.ForeColor = Color.Blue;
                }
            }
        }

        internal Dictionary<string, Variable> CollectDbControls(Dictionary<string, Variable> variableList)
        {
            if (variableList.Count > 0)
            {
                // Liste der Tags in den Sectionen sammeln.
                foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
                {
                    UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                    variableList = section.CollectDbControls(variableList);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.IDS_VARIABLENLISTE_LEER, Properties.Resources.IDS_APP_NAME);
            }
            return variableList;
        }

        internal void SetBackColors(int nLeistungsfilter, Dictionary<string, Variable> variableList, string sTag)
        {
            bool bIsNeubezueger = ((DossierDetailDlg != null) && (DossierDetailDlg.ShDossierEx != null) && DossierDetailDlg.ShDossierEx.Neubezuegerrecord.HasValue) ? DossierDetailDlg.ShDossierEx.Neubezuegerrecord.Value == 0 : false;
            foreach (KeyValuePair<string, Variable> pair in variableList)
            {
                Variable variable = pair.Value;
                variable.SetBackColor(nLeistungsfilter, variableList, sTag, m_sectionService, bIsNeubezueger);
            }
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.OnAfterSetBackColors();
            }
        }

        /// <summary>
        /// Labelbezeichnung aus der Variabeln- oder Labelbezeichnungstabelle lesen
        /// </summary>
        internal void SetLabels(Dictionary<string, Variable> variableList, Dictionary<string, string> labelList)
        {
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                UCSectionPanelBase section = (UCSectionPanelBase)pair.Value.Tag;
                section.SetLabels();
            }
            SetLabels();
        }

        internal virtual void SetLabels()
        {
            SetLabels(this.Controls);
        }

        private void SetLabels(Control.ControlCollection Controls)
        {
            foreach (Control control in Controls)
            {// hier ist eine rekursive Methode notwendig
                if ((control is System.Windows.Forms.Label) || (control is System.Windows.Forms.CheckBox) || (control is System.Windows.Forms.Button))
                {
                    SetLabel(control);
                }
                else if (control is System.Windows.Forms.GroupBox)
                { // bei der Goupbox muss auch der Groupboxinhalt durchsucht werden
                    SetLabel(control);
                    SetLabels(control.Controls);
                }
                else if (control is System.Windows.Forms.Panel || control is System.Windows.Forms.GroupBox || control is System.Windows.Forms.SplitContainer)
                {
                    SetLabels(control.Controls);
                }
                else if (control is System.Windows.Forms.TabControl)
                {
                    TabControl tabControl = (TabControl)control;
                    foreach (TabPage tabPage in tabControl.TabPages)
                    {
                        SetLabel(tabPage);
                        SetLabels(tabPage.Controls);
                    }
                }
            }
        }

        protected void SetLabel(Control control)
        {
            string sTag = (string)control.Tag;
            if (sTag != null && sTag.Length > 0)
            {
                SetLabel(control, sTag);
            }
        }

        protected void SetLabel(Control control, string sTag)
        {
            string sName = null;
            if (DossierDetailDlg.VariableList.ContainsKey(sTag))
            {
                sName = DossierDetailDlg.VariableList[sTag].Bezeichnung;
                if (control is Label)
                {
                    sName += ":";
                }
            }
            else if (ExistsLabelBezeichnung(sTag))
            {
                sName = GetLabelBezeichnung(sTag);
            }
            if (!string.IsNullOrEmpty(sName))
            {
                control.Text = sName;
            }
            else
            {
                control.Text = sTag;
                control.ForeColor = Color.Red;
            }
        }

        protected bool ExistsLabelBezeichnung(String sCode)
        {
            return DossierDetailDlg.LabelList.ContainsKey(sCode);
        }

        protected string GetLabelBezeichnung(String sCode)
        {
            string sBez = sCode;
            if (ExistsLabelBezeichnung(sCode))
            {
                return DossierDetailDlg.LabelList[sCode];
            }
            return sBez;
        }

        internal void ShowPlausiError(string sSektions, string sVarnos, BoPlausi.ePlausiSource ePlausiSource)
        {
            foreach (KeyValuePair<string, TreeNode> pair in m_SectionNodes)
            {
                pair.Value.Checked = false;
            }
            string[] values = sSektions.Split(',');
            if (ePlausiSource == BoPlausi.ePlausiSource.UEbergreifend)
            {
                foreach (string value in values)
                {
                    int iSectionId;
                    if (int.TryParse(value, out iSectionId))
                    {
                        string sSectionName = GetSectionName((SectionID)iSectionId);
                        if (sSectionName != string.Empty && m_SectionNodes[sSectionName].ForeColor != Color.Gray)
                        {// Anzeigen
                            m_SectionNodes[sSectionName].Checked = true;
                        }
                    }
                }
            }

            foreach (string value in values)
            {
                int iSectionId;
                if (int.TryParse(value, out iSectionId))
                {
                    string sSectionName = GetSectionName((SectionID)iSectionId);
                    if (sSectionName != string.Empty)
                    {// Fahler anzeigen falls auf der Section ungültige Feldnr angezeigt sind.
                        Color foreColor = m_SectionNodes[sSectionName].ForeColor;
                        if (foreColor != Color.Gray)
                        {// Anzeigen
                            if (ePlausiSource == BoPlausi.ePlausiSource.UEbergreifend || ePlausiSource == BoPlausi.ePlausiSource.IntraBetriebsrechnung)
                            {
                                UCSectionPanelBase ucSection = GetSection((SectionID)iSectionId);
                                if (ucSection.ContainsVarno(sVarnos))
                                {
                                    // In dieser Section muss der Fehler angezeigt werden. Zuerst in dieser Section zum Steuerelement springen.
                                    if (GoToSectionControl((SectionID)iSectionId, sVarnos))
                                    {
                                        // Fehlerknoten anmalen
                                        m_SectionNodes[sSectionName].Checked = true;
                                        // Erste Section mit Fehler angezeigt. --> fertig
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        internal bool GoToSectionControl(SectionID sectionID, string sVarnos)
        {
            bool bCursorGotoControl = false;

            string sSectionName = GetSectionName(sectionID);
            if (sSectionName != string.Empty)
            {
                SelectSection(sSectionName);
                Application.DoEvents();
                UCSectionPanelBase ucSection = GetSection(sSectionName);
                string[] var = sVarnos.Split(',');
                bCursorGotoControl = ucSection.GotoControl(var[0]);
            }
            return bCursorGotoControl;
        }

        internal void GotoControl(SectionID sectionID, string sVarno)
        {
            string sSectionName = GetSectionName(sectionID);
            if (sSectionName != string.Empty)
            {
                SelectSection(sSectionName);
                UCSectionPanelBase ucSection = GetSection(sSectionName);
                ucSection.GotoControl(sVarno);
            }
        }

        internal void ShowHelp(string sFeldNr)
        {
            int? leistungsfilterId = m_dossierDetailDlg.GetLeistungsfilterId();
            if (leistungsfilterId.HasValue)
            {
                string sHelpNr = Variable.TransformFeldnr(sFeldNr);
                string sHtml = BoHelp.GetHelpText(sHelpNr, leistungsfilterId.Value, Program.s_SpracheId, Program.s_dbObjectFactory);
                WebBrowser browser = m_dossierDetailDlg.WebBrowserHelp;
                browser.DocumentText = sHtml;
                browser.BringToFront();
            }
        }

        internal void ShowHelp(SectionID sectionID)
        {
            string sHtmlText = GetSectionHelpText(sectionID);
            WebBrowser browser = m_dossierDetailDlg.WebBrowserHelp;
            browser.DocumentText = sHtmlText;
            browser.BringToFront();
        }

        internal void ClearHelp()
        {
            WebBrowser browser = m_dossierDetailDlg.WebBrowserHelp;
            browser.DocumentText = string.Empty;
            browser.BringToFront();
        }

        private void treeViewSections_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            //Current node is selected, draw the custom highlight
            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                Graphics g = e.Graphics;
                UCSectionPanelBase section = (UCSectionPanelBase)(e.Node.Tag);
                bool bIsSectionActive = m_sectionService.IsSectionActive(section.SectionNumber);
                Font nodeFont = GetTreeNodeFont(e.Node);
                Color foreColor = GetTreeNodeForeColor(e.Node, e.State, bIsSectionActive);
                using (SolidBrush selectionBrush = new SolidBrush(System.Drawing.SystemColors.Highlight))
                {
                    //Draw the background to highlight the selected node
                    e.Graphics.FillRectangle(selectionBrush, e.Bounds);
                }
                //Draw the node text
                TextRenderer.DrawText(g, e.Node.Text, nodeFont, e.Bounds, foreColor, TextFormatFlags.Default);
            }
            else if (e.Node.Checked == true)
            {
                Graphics g = e.Graphics;
                UCSectionPanelBase section = (UCSectionPanelBase)(e.Node.Tag);
                bool bIsSectionActive = m_sectionService.IsSectionActive(section.SectionNumber);
                Font nodeFont = GetTreeNodeFont(e.Node);
                Color foreColor = GetTreeNodeForeColor(e.Node, e.State, bIsSectionActive);
                using (SolidBrush selectionBrush = new SolidBrush(Color.MistyRose))
                {
                    //Draw the background to highlight the node with errors
                    e.Graphics.FillRectangle(selectionBrush, e.Bounds);
                }
                //Draw the node text
                TextRenderer.DrawText(g, e.Node.Text, nodeFont, e.Bounds, foreColor, TextFormatFlags.Default);
            }
            else
            {
                //Let the OS handle all other cases
                e.DrawDefault = true;
            }
        }

        private Font GetTreeNodeFont(TreeNode node)
        {
            return m_categoryFont;
        }

        private Color GetTreeNodeForeColor(TreeNode node, TreeNodeStates nodeState, bool bEnabled)
        {
            Color foreColor = Color.Empty;
            if ((nodeState & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                foreColor = (bEnabled) ? Color.White : Color.LightGray;
            }
            else
            {
                foreColor = (bEnabled) ? Color.Black : Color.Gray;
            }
            return foreColor;
        }

        internal Dictionary<BoTabsprung.TabsprungKey, BoTabsprung.TabsprungValue> GetTabsprungForwardList()
        {
            if (m_tabsprungForwardList == null)
            {
                m_tabsprungForwardList = BoTabsprung.GetTabsprungList(Program.s_dbObjectFactory, true);
            }
            return m_tabsprungForwardList;
        }

        internal Dictionary<BoTabsprung.TabsprungKey, BoTabsprung.TabsprungValue> GetTabsprungBackwardList()
        {
            if (m_tabsprungBackwardList == null)
            {
                m_tabsprungBackwardList = BoTabsprung.GetTabsprungList(Program.s_dbObjectFactory, false);
            }
            return m_tabsprungBackwardList;
        }

        private Dictionary<BoTabsprung.TabsprungKey, BoTabsprung.TabsprungValue> m_tabsprungForwardList = null;
        private Dictionary<BoTabsprung.TabsprungKey, BoTabsprung.TabsprungValue> m_tabsprungBackwardList = null;

        #region Mutations

        /// <summary>
        /// Liste der aktuellen Mutationen
        /// </summary>
        private List<SektionMutation> m_SektionMutations = new List<SektionMutation>();

        private IUpi m_upiService = new UPIService(Program.s_sUserConfigKeyName + "\\user", Program.s_dbObjectFactory, Program.s_SedexProfile.CurrentSedexProfile);

        public bool WriteMutations(SektionMutation mutation)
        {
            foreach (SektionMutation sektion in m_SektionMutations)
            {
                var properties = mutation.GetType().GetProperties().Where(x => x.Name != "Sektion" && x.Name != "MutDat");
                foreach (PropertyInfo propertyInfo in properties)
                {
                    sektion.GetType().GetProperty(propertyInfo.Name).SetValue(sektion, propertyInfo.GetValue(mutation, null), null);
                }
            }

            bool bOk = m_sectionService.SaveMutations(m_SektionMutations);
            return bOk;
        }

        /// <summary>
        /// Die letzte Personenmutation anzeigen.
        /// </summary>
        public void ShowLastMutationInfo()
        {
            if (ShDossierEx != null && m_activeSectionNode != null && m_dossierDetailDlg.Operation == CDbDialog.DbOperation.Edit)
            {
                var p = m_sectionService.GetLastMutation(ShDossierEx.ShDossierId, ShDossierEx.Version, ((UCSectionPanelBase)(m_activeSectionNode.Tag)).SectionName);
                if (p != null)
                {
                    this.labelMutDat.Text = p.MutDat.ToString();
                    this.labelBenutzerNr.Text = p.UserId.ToString();
                    this.labelBenutzerNr.Text = labelBenutzerNr.Text + " " + p.Username;
                }
                else
                {
                    this.labelMutDat.Text = string.Empty;
                    this.labelBenutzerNr.Text = string.Empty;
                }
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
