/*
 * Shows one board as a tree of its phases and stages next to a list of dossiers, and keeps the
 * window layout per user. The constructor loads phases and stages from BoardRepository once and
 * builds the tree. Selecting a tree node passes a phase or stage number to the dossier list
 * control. Selecting dossiers in that control fills the read-only message box. OnShown restores
 * layout settings from user configuration, and OnClosing writes them back and sets the dialog
 * result from whether a dossier was edited.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EVSARA.Services.Repository;

namespace EVSARA.Forms
{
    public partial class Board : Form
    {
        /// <summary>
        /// These hold the constructor arguments. The export id appears only in the root node's
        /// text. The board id selects the phases, stages and dossiers. m_nErhebungsjahr is handed
        /// to the list control's Erhebungsjahr property.
        /// </summary>
        private string m_sExportId = string.Empty;
        private int m_nBoardId = 0;
        private int m_nErhebungsjahr = 0;

        /// <summary>
        /// Stage captions keyed as "phase_stage", so phase 3 stage 2 looks up "3_2". Phase 1 needs
        /// only one entry because GetEtappeBez answers every phase-1 stage with the same text
        /// without consulting this table.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> m_EtappeBez = new System.Collections.Generic.Dictionary<string, string> {
            {
                "1_1",
                Properties.Resources.IDS_BOARD_PHASE_1_ETAPPE_X
            },
            {
                "2_1",
                Properties.Resources.IDS_BOARD_PHASE_2_ETAPPE_1
            },
            {
                "2_2",
                Properties.Resources.IDS_BOARD_PHASE_2_ETAPPE_2
            },
            {
                "2_3",
                Properties.Resources.IDS_BOARD_PHASE_2_ETAPPE_3
            },
            {
                "2_4",
                Properties.Resources.IDS_BOARD_PHASE_2_ETAPPE_4
            },
            {
                "2_5",
                Properties.Resources.IDS_BOARD_PHASE_2_ETAPPE_5
            },
            {
                "3_1",
                Properties.Resources.IDS_BOARD_PHASE_3_ETAPPE_1
            },
            {
                "3_2",
                Properties.Resources.IDS_BOARD_PHASE_3_ETAPPE_2
            },
            {
                "3_3",
                Properties.Resources.IDS_BOARD_PHASE_3_ETAPPE_3
            },
            {
                "3_4",
                Properties.Resources.IDS_BOARD_PHASE_3_ETAPPE_4
            },
            {
                "3_5",
                Properties.Resources.IDS_BOARD_PHASE_3_ETAPPE_5
            },
            {
                "3_6",
                Properties.Resources.IDS_BOARD_PHASE_3_ETAPPE_6
            },
            {
                "3_7",
                Properties.Resources.IDS_BOARD_PHASE_3_ETAPPE_7
            },
            {
                "3_8",
                Properties.Resources.IDS_BOARD_PHASE_3_ETAPPE_8
            },
            {
                "4_1",
                Properties.Resources.IDS_BOARD_PHASE_4_ETAPPE_1
            },
            {
                "4_2",
                Properties.Resources.IDS_BOARD_PHASE_4_ETAPPE_2
            },
            {
                "4_3",
                Properties.Resources.IDS_BOARD_PHASE_4_ETAPPE_3
            },
            {
                "4_4",
                Properties.Resources.IDS_BOARD_PHASE_4_ETAPPE_4
            },
            {
                "4_5",
                Properties.Resources.IDS_BOARD_PHASE_4_ETAPPE_5
            },
            {
                "4_6",
                Properties.Resources.IDS_BOARD_PHASE_4_ETAPPE_6
            },
            {
                "4_7",
                Properties.Resources.IDS_BOARD_PHASE_4_ETAPPE_7
            },
            {
                "4_8",
                Properties.Resources.IDS_BOARD_PHASE_4_ETAPPE_8
            },
            {
                "4_9",
                Properties.Resources.IDS_BOARD_PHASE_4_ETAPPE_9
            }
        };

        /// <summary>
        /// InitializeComponent must run first so the controls exist. The three fields must be set
        /// before InitTreeView, which reads the board id and the export id. The selection handler
        /// is attached only after the tree and BoardId are in place.
        /// </summary>
        public Board(int nBoardId, string sExportId, int nErhebungsjahr)
        {
            this.InitializeComponent();
            this.m_nBoardId = nBoardId;
            this.m_sExportId = sExportId;
            this.m_nErhebungsjahr = nErhebungsjahr;
            this.InitTreeView();
            this.InitListView();
            this.ucDetailListViewDossier1.SelectedIndexChanged += this.UcDetailListViewDossier1_SelectedIndexChanged;
            this.ucDetailListViewDossier1.Erhebungsjahr = m_nErhebungsjahr;
        }

        /// <summary>
        /// Fills the message box from the selected dossier keys. With nothing selected, the box
        /// keeps its previous text instead of being cleared.
        /// </summary>
        private void UcDetailListViewDossier1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ucDetailListViewDossier1.SelectedKeys.Count() > 0)
                this.textBoxMeldung.Text = this.ucDetailListViewDossier1.GetMeldungText(this.ucDetailListViewDossier1.SelectedKeys);
        }

        /// <summary>
        /// Each value is read under the per-user key built from the program's config key name and
        /// the form name, with the current value as default, so a first start keeps the designer
        /// layout. Size is stored as a Point, hence the casts. The reads happen before
        /// base.OnShown, so handlers of the Shown event see the restored layout.
        /// </summary>
        protected override void OnShown(System.EventArgs e)
        {
            this.Size = (System.Drawing.Size) Concevis.Windows.CConfigurationManager.ReadConfigPoint(Concevis.Windows.CConfigurationManager.Scope.User, Program.s_sUserConfigKeyName + "\\" + Name, "FormSize", (System.Drawing.Point) this.Size);
            this.Location = Concevis.Windows.CConfigurationManager.ReadConfigPoint(Concevis.Windows.CConfigurationManager.Scope.User, Program.s_sUserConfigKeyName + "\\" + Name, "FormPosition", this.Location);
            this.WindowState = (FormWindowState) Concevis.Windows.CConfigurationManager.ReadConfigInt(Concevis.Windows.CConfigurationManager.Scope.User, Program.s_sUserConfigKeyName + "\\" + Name, "FormState", (int) FormWindowState.Normal);
            this.splitContainer1.SplitterDistance = Concevis.Windows.CConfigurationManager.ReadConfigInt(Concevis.Windows.CConfigurationManager.Scope.User, Program.s_sUserConfigKeyName + "\\" + Name, "VerticalSplitterPosition", this.splitContainer1.SplitterDistance);
            this.ucDetailListViewDossier1.LoadSettings(Program.s_sUserConfigKeyName + "\\" + Name);
            base.OnShown(e);
        }

        /// <summary>
        /// Builds three levels: a root node for the export, one node per phase, and under each
        /// phase the stages whose PhaseNr matches. A node's status number doubles as its image
        /// index into imageListTreeView, which names index 0 and index 1. Phase and stage nodes
        /// carry their entity in Tag, which treeViewPhase_AfterSelect uses to filter the dossier
        /// list; the root node has no Tag.
        /// </summary>
        private void InitTreeView()
        {
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            BoardRepository boardRepository = new BoardRepository(Program.s_dbObjectFactory);
            System.Collections.Generic.List<EVSARA.Entities.Model.Phase> phasen = boardRepository.GetPhasen(this.m_nBoardId);
            System.Collections.Generic.List<EVSARA.Entities.Model.Etappe> etappen = boardRepository.GetEtappen(this.m_nBoardId);
            System.Collections.Generic.List<TreeNode> treeNodes = new System.Collections.Generic.List<TreeNode>();
            // flag stays true only while every phase counts as done. Because it starts true, a
            // board without phases shows a green, collapsed root.
            bool flag = true;
            foreach (EVSARA.Entities.Model.Phase phase in phasen)
            {
                System.Collections.Generic.List<EVSARA.Entities.Model.Etappe> list = (from x in etappen
                                                                                      where x.PhaseNr == phase.PhaseNr
                                                                                      select x).ToList<EVSARA.Entities.Model.Etappe>();
                System.Collections.Generic.List<TreeNode> treeNodes2 = new System.Collections.Generic.List<TreeNode>();
                bool flag2 = true;
                foreach (EVSARA.Entities.Model.Etappe etappe in list)
                {
                    TreeNode treeNode = new TreeNode(string.Format(Properties.Resources.IDS_BOARD_ETAPPE_NODE_FMT, etappe.EtappeNr, GetEtappeBez(etappe.PhaseNr, etappe.EtappeNr)), etappe.EtappeStatus, etappe.EtappeStatus)
                    {
                        Tag = etappe
                    };
                    // flag2 depends on the phase status, not on the stage: it stays true when the
                    // phase status is 1. It also stays true for a phase with no stages, since it
                    // is only ANDed inside this loop.
                    flag2 &= (phase.PhaseStatus == 1);
                    treeNodes2.Add(treeNode);
                }
                TreeNode treeNode2 = new TreeNode(string.Format(Properties.Resources.IDS_BOARD_PHASE_NODE_FMT, phase.PhaseNr), phase.PhaseStatus, phase.PhaseStatus, treeNodes2.ToArray())
                {
                    Tag = phase
                };
                // Phases with status 0 start expanded so their stages are visible.
                if (phase.PhaseStatus == 0)
                {
                    treeNode2.Expand();
                }
                if (flag2)
                {
                    treeNode2.BackColor = System.Drawing.Color.LightGreen;
                }
                flag &= flag2;
                treeNodes.Add(treeNode2);
            }
            // The root uses image 1 when all phases count as done, otherwise image 0. A finished
            // export is shown green and collapsed; an unfinished one is expanded.
            TreeNode treeNode3 = new TreeNode(string.Format(Properties.Resources.IDS_BOARD_EXPORT_NODE_FMT, this.m_sExportId), flag ? 1 : 0, flag ? 1 : 0, treeNodes.ToArray());
            if (flag)
            {
                treeNode3.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                treeNode3.Expand();
            }
            this.treeViewPhase.Nodes.Add(treeNode3);
            Cursor.Current = current;
        }

        private void InitListView()
        {
            this.ucDetailListViewDossier1.BoardId = this.m_nBoardId;
        }

        /// <summary>
        /// Every phase-1 stage gets the single phase-1 text. Other phases look up "phase_stage" in
        /// m_EtappeBez. A pair not in the table, for example phase 2 stage 6 or phase 5 stage 1,
        /// falls back to the unknown-phase text.
        /// </summary>
        private string GetEtappeBez(int nPhaseNr, int nEtappeNr)
        {
            string text = Properties.Resources.IDS_BOARD_PHASE_UNBEKANNT;
            if (nPhaseNr == 1)
            {
                text = Properties.Resources.IDS_BOARD_PHASE_1_ETAPPE_X;
            }
            else if (this.m_EtappeBez.ContainsKey(string.Format("{0}_{1}", nPhaseNr, nEtappeNr)))
            {
                text = this.m_EtappeBez[string.Format("{0}_{1}", nPhaseNr, nEtappeNr)];
            }
            return text;
        }

        private void Board_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Reacts only to selections made by keyboard or mouse, so selections set in code do not
        /// reload the list. The root node (no Tag) clears both filters. A phase node filters by
        /// phase number only, and a stage node filters by phase and stage number.
        /// </summary>
        private void treeViewPhase_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
            {
                if (this.treeViewPhase.SelectedNode == null || this.treeViewPhase.SelectedNode.Tag == null)
                {
                    this.ucDetailListViewDossier1.RefreshList(null, null);
                    return;
                }
                if (this.treeViewPhase.SelectedNode.Tag is EVSARA.Entities.Model.Phase)
                {
                    this.ucDetailListViewDossier1.RefreshList(new int?((this.treeViewPhase.SelectedNode.Tag as EVSARA.Entities.Model.Phase).PhaseNr), null);
                    return;
                }
                if (this.treeViewPhase.SelectedNode.Tag is EVSARA.Entities.Model.Etappe)
                {
                    this.ucDetailListViewDossier1.RefreshList(new int?((this.treeViewPhase.SelectedNode.Tag as EVSARA.Entities.Model.Etappe).PhaseNr), new int?((this.treeViewPhase.SelectedNode.Tag as EVSARA.Entities.Model.Etappe).EtappeNr));
                }
            }
        }

        /// <summary>
        /// Writes state, position, size and the list's settings under the same key OnShown reads
        /// them from. The form's DialogResult becomes OK only if a dossier was edited in the list.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            Concevis.Windows.CConfigurationManager.WriteConfigInt(Concevis.Windows.CConfigurationManager.Scope.User, Program.s_sUserConfigKeyName + "\\" + Name, "FormState", (int) WindowState);
            Concevis.Windows.CConfigurationManager.WriteConfigPoint(Concevis.Windows.CConfigurationManager.Scope.User, Program.s_sUserConfigKeyName + "\\" + Name, "FormPosition", this.Location);
            Concevis.Windows.CConfigurationManager.WriteConfigPoint(Concevis.Windows.CConfigurationManager.Scope.User, Program.s_sUserConfigKeyName + "\\" + Name, "FormSize", (System.Drawing.Point) this.Size);
            this.ucDetailListViewDossier1.SaveSettings(Program.s_sUserConfigKeyName + "\\" + Name);
            this.DialogResult = (this.ucDetailListViewDossier1.DossierEdited ? DialogResult.OK : DialogResult.Cancel);
            base.OnClosing(e);
        }
    }
}
