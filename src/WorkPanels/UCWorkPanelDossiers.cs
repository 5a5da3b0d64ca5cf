using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Forms.WinFrame;

using combit.ListLabel25;

using EVSARA.Forms;
using EVSARA.Print;
using EVSARA.Services;
using EVSARA.Services.Administration;
using EVSARA.Services.Interfaces;
using EVSARA.Services.PlausexCentral;
using EVSARA.Services.Repository;
using EVSARA.SubTopics;
using EVSARA.UIHelpers;

using EVSARA.Entities.Locking;
using EVSARA.Entities.Model;

using EVSARA.Services.Infrastructure;
using EVSARA.Services.Klassieren;
using EVSARA.Properties;

namespace EVSARA.WorkPanels
{
    /// <summary>
    /// Fills the list view, filter strings, subtopic list and toolbar inherited from
    /// UCWorkPanelMainSubTopicView, and overrides its OnX hooks to add dossier-specific commands
    /// and permission checks.
    /// </summary>
    public class UCWorkPanelDossiers : UCWorkPanelMainSubTopicView
    {
        /// <summary>
        /// The first two entries are the key columns, dossier id and version, flagged as keys.
        /// Every other entry is a visible column. The order sets the column positions that
        /// BEARBEITET_INDEX, HandleDalrivikColumns (insert at 19) and FindDossiernummerColumnIndex
        /// depend on.
        /// </summary>
        protected CColumnDescriptorEx[] m_ColumnDescriptors = new CColumnDescriptorEx[]
            {
                new CColumnDescriptorEx(Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "sh_dossier.sh_dossier_id", true),
                new CColumnDescriptorEx(Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "sh_dossier.version", true),
                new CColumnDescriptorEx(Resources.IDS_BEARBEITET, typeof(Image), HorizontalAlignment.Left, false, "CASE WHEN ISNULL(sh_dossier.b_bearbeitet,0) = 0 THEN 0 ELSE 4 END", false),
                new CColumnDescriptorEx(Resources.IDS_DOSSIERNUMMER, typeof(int), HorizontalAlignment.Right, true, "sh_dossier.dossiernummer", false),
                new CColumnDescriptorEx(Resources.IDS_JAHR, typeof(int), HorizontalAlignment.Right, true, "sh_dossier.jahr", false),
                new CColumnDescriptorEx(Resources.IDS_NACHNAME, typeof(string), HorizontalAlignment.Left, true, "adresse.nachname", false),
                new CColumnDescriptorEx(Resources.IDS_VORNAME, typeof(string), HorizontalAlignment.Left, true, "adresse.vorname", false),
                new CColumnDescriptorEx(Resources.IDS_AUFENTHALTSSTATUS, typeof(string), HorizontalAlignment.Left, true, "v_aufenthaltsstatus_bez.bezeichnung", false),
                new CColumnDescriptorEx(Resources.IDS_ZIVILSTAND, typeof(string), HorizontalAlignment.Left, true, "v_zivilstand_bez.bezeichnung", false),
                new CColumnDescriptorEx(Resources.IDS_GEMEINDE, typeof(string), HorizontalAlignment.Left, true, "v_gemeinde.name", false),
                new CColumnDescriptorEx(Resources.IDS_LEISTUNGSART, typeof(string), HorizontalAlignment.Left, true, "v_sh_leistungsart_bez.bezeichnung", false),
                new CColumnDescriptorEx(Resources.IDS_NEUBEZUEGER, typeof(string), HorizontalAlignment.Left, true, "v_neubezuegerrecord_bez.bezeichnung", false),
                new CColumnDescriptorEx(Resources.IDS_DIENSTNUMMER, typeof(int), HorizontalAlignment.Right, true, "sh_dossier.sozialleistungstraeger_id", false),
                new CColumnDescriptorEx(Resources.IDS_ANZ_PERSONEN_UE, typeof(string), HorizontalAlignment.Right, true, "sh_dossier.anz_personen_ue", false),
                new CColumnDescriptorEx(Resources.IDS_ANZ_PERSONEN_HH, typeof(string), HorizontalAlignment.Right, true, "sh_dossier.anz_personen_hh", false),
                new CColumnDescriptorEx(Resources.IDS_NETTOBEDARF, typeof(double), HorizontalAlignment.Right, true, "CASE WHEN (sh_dossier.sh_leistungsart_id >= 23 AND sh_dossier.sh_leistungsart_id <= 37) \r\nTHEN \r\n\t(CASE WHEN sh_dossier.sh_leistungsart_id = 25 \r\n\t\tTHEN null \r\n\t\tELSE 0.00 END)\r\nELSE sh_dossier.betrag_nettobedarf_skos END", false),
                new CColumnDescriptorEx(Resources.IDS_ZUGESPR_LEISTUNG, typeof(double), HorizontalAlignment.Right, true, "CASE WHEN sh_dossier.sh_leistungsart_id = 25 THEN null ELSE sh_dossier.betrag_zugesprochen END ", false),
                new CColumnDescriptorEx(Resources.IDS_ERSTE_AUSZAHLUNG, typeof(DateTime), HorizontalAlignment.Left, true, "CASE WHEN sh_dossier.sh_leistungsart_id = 25 THEN null ELSE sh_dossier.dat_erste_auszahlung END", false),
                new CColumnDescriptorEx(Resources.IDS_ABSCHLUSS, typeof(DateTime), HorizontalAlignment.Left, true, "sh_dossier.dat_abgeschlossen", false),
                new CColumnDescriptorEx(Resources.IDS_SOZIALARBEITER, typeof(string), HorizontalAlignment.Left, true, "benutzer.benutzer_bez", false),
                new CColumnDescriptorEx(Resources.IDS_IN_BEARBEITUNG_VON, typeof(string),HorizontalAlignment.Left, true, "dbo.fc_get_locking_user(record_locking.username, record_locking.db_username)", false)
            };

        private System.ComponentModel.IContainer components;
        private ImageList imageListListView;
        private ImageList imageListTab;
        /// <summary>
        /// WHERE text for the "Fehlende Anfangszustände" filter. OnLoginChanged may append the user
        /// restriction to it.
        /// </summary>
        private string m_sFehlendeAnfangszustaendeWhereClause = string.Empty;
        /// <summary>
        /// FROM text for the second and third UNION branches of the missing-closure query. Because
        /// the user restriction is appended to this text, it lands in the ON clause of the last
        /// INNER JOIN in each of those branches.
        /// </summary>
        private string m_sFehlenderAbschlussTables = string.Empty;
        /// <summary>
        /// Tail of the missing-closure query. It closes the first branch's WHERE and appends two
        /// UNION SELECTs, so it only works where the caller supplies SELECT, FROM and WHERE in
        /// front of it.
        /// </summary>
        private string m_sFehlenderAbschlussWhereClause = string.Empty;
        /// <summary>
        /// The exact restriction text appended at the last login, kept so that the next login can
        /// strip it out of every clause with Replace. It is empty when the user holds permission
        /// AB.
        /// </summary>
        private string m_sUserWhereExtension = string.Empty;

        /// <summary>
        /// Tracks which Plausi-error tab variant is currently shown, so that OnSelectionChanged
        /// only swaps tabs when the source changes. It starts as EVSARA because the constructor
        /// adds the local variant.
        /// </summary>
        private BoPlausi.ePlausiSource m_eLastSelectedPlausiSource;
        /// <summary>
        /// Kept so that OnContextMenu can update this item's text and enabled state on every
        /// opening of the menu.
        /// </summary>
        private ToolStripMenuItem m_contextMenuItemDossierBearbeitet;

        /// <summary>
        /// Subitem index of the Bearbeitet image column, which is the first visible column because
        /// the two key descriptors are not shown.
        /// </summary>
        private const int BEARBEITET_INDEX = 0;

        /// <summary>
        /// Image index that the Bearbeitet SQL CASE returns for rows whose b_bearbeitet is null or
        /// 0.
        /// </summary>
        private const int IMAGE_NONE_INDEX = 0;

        /// <summary>
        /// Matches the 4 in the Bearbeitet SQL CASE and the "Active16.png" entry at index 4 of
        /// imageListListView.
        /// </summary>
        private const int IMAGE_BEARBEITET_INDEX = 4;

        /// <summary>
        /// HandleDalrivikColumns runs before InitializeComponent and before the columns are initialised
        /// in OnInitialize, so that the extra Dalrivik column is already part of m_ColumnDescriptors
        /// when it is used.
        /// </summary>
        public UCWorkPanelDossiers()
        {
            this.HandleDalrivikColumns();
            this.InitializeComponent();
            var registryAnswer = string.Empty;

            this.TopicName = Resources.IDS_TOPIC_NAME_DOSSIERS;
            this.UserConfigKeyName = Program.s_sUserConfigKeyName;
            this.TopicTable = "sh_dossier";
            this.TopicKeys = "sh_dossier.sh_dossier_id";
            // #sprache_id# is left in place here and replaced with the current language id when
            // the text is used (SetDefaultFilter, OnNew, OnEdit). The LEFT OUTER JOINs keep
            // dossiers whose lookups are missing.
            this.m_sDefaultTables = @"sh_dossier 
 INNER JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id AND sh_dossier_adresse.version = sh_dossier.version 
 INNER JOIN adresse ON adresse.adresse_id = sh_dossier_adresse.adresse_id 
 INNER JOIN antragsteller ON antragsteller.sh_dossier_id = sh_dossier.sh_dossier_id AND antragsteller.version = sh_dossier.version 
 LEFT OUTER JOIN v_gemeinde ON v_gemeinde.gemeinde_id = sh_dossier.gemeinde_id 
 LEFT OUTER JOIN v_sh_leistungsart_bez ON v_sh_leistungsart_bez.sh_leistungsart_id = sh_dossier.sh_leistungsart_id 
 LEFT OUTER JOIN v_neubezuegerrecord_bez ON v_neubezuegerrecord_bez.neubezuegerrecord_id = sh_dossier.b_neubezuegerrecord 
 LEFT OUTER JOIN v_aufenthaltsstatus_bez ON v_aufenthaltsstatus_bez.aufenthaltsstatus_id = antragsteller.aufenthaltsstatus_id 
  AND v_aufenthaltsstatus_bez.sprache_id = #sprache_id#  
  LEFT OUTER JOIN v_zivilstand_bez ON v_zivilstand_bez.zivilstand_id = antragsteller.zivilstand_id AND v_zivilstand_bez.sprache_id = #sprache_id# 
 LEFT OUTER JOIN benutzer ON benutzer.benutzer_nr = sh_dossier.mut_usr 
 LEFT OUTER JOIN record_locking ON record_locking.id1 = sh_dossier.sh_dossier_id AND record_locking.id2 = sh_dossier.version 
 LEFT OUTER JOIN v_sh_leistungsart ON v_sh_leistungsart.sh_leistungsart_id = sh_dossier.sh_leistungsart_id 
 LEFT OUTER JOIN v_sh_leistungsklasse ON v_sh_leistungsklasse.sh_leistungsklasse_id = v_sh_leistungsart.sh_leistungsklasse_id ";

            // Only version 0 rows are listed. The "IS NULL OR" tests let rows through when a LEFT
            // JOIN on the two bez views found no match, so that the language filter does not drop
            // them.
            this.m_sDefaultWhereClause = @"sh_dossier.version = 0 AND (v_sh_leistungsart_bez.sprache_id IS NULL OR v_sh_leistungsart_bez.sprache_id = #sprache_id#) AND (v_neubezuegerrecord_bez.sprache_id IS NULL OR v_neubezuegerrecord_bez.sprache_id = #sprache_id#) ";
            this.m_sTransferTables = this.m_sDefaultTables;
            // Limits the default query to dossier ids stored in the selektion table under the
            // #selektion_id# placeholder.
            this.m_sTransferWhereClause = this.m_sDefaultWhereClause + " AND sh_dossier.sh_dossier_id IN (SELECT id0 FROM selektion WHERE selektion_id = #selektion_id#) AND sh_dossier.version = 0";

            // Matches open dossiers: no end reason, or a missing closing date, or a closing year
            // of 9998 or later. They must also have Leistungsart 1 to 6 and a first payment after
            // 1.1.2004 (style 104 reads dd.mm.yyyy) more than 42 days ago, and no row whose
            // version equals the first-payment year. For example, a first payment 50 days ago
            // passes the 42-day test and one 30 days ago does not.
            this.m_sFehlendeAnfangszustaendeWhereClause = @" sh_dossier.version = 0 
 AND (sh_dossier.beendigungsgrund_id < 0 OR sh_dossier.beendigungsgrund_id is null OR datepart(yyyy, sh_dossier.dat_abgeschlossen) >= 9998 OR sh_dossier.dat_abgeschlossen is null) 
 AND (sh_dossier.sh_leistungsart_id >= 1 and sh_dossier.sh_leistungsart_id <= 6) 
 AND (sh_dossier.dat_erste_auszahlung > convert(datetime,'1.1.2004',104)) 
 AND (datediff(dy, sh_dossier.dat_erste_auszahlung, getdate()) > 42) 
 AND (datepart(yyyy, sh_dossier.dat_erste_auszahlung) < 9998) 
 AND (sh_dossier.sh_dossier_id NOT IN (SELECT sh_dossier_id FROM sh_dossier WHERE version = datepart(yyyy, dat_erste_auszahlung))) 
 AND v_sh_leistungsart_bez.sprache_id = #sprache_id# AND v_neubezuegerrecord_bez.sprache_id = #sprache_id# ";

            // Unlike m_sDefaultTables, this text joins the Leistungsart, Neubezüger and
            // Leistungsklasse views with INNER JOIN, so rows without those lookups drop out of the
            // UNION branches. The trailing space keeps the INNER JOIN that OnInitialize appends
            // separate from the preceding text.
            this.m_sFehlenderAbschlussTables = @" sh_dossier 
 INNER JOIN sh_dossier_adresse ON sh_dossier_adresse.sh_dossier_id = sh_dossier.sh_dossier_id AND sh_dossier_adresse.version = sh_dossier.version 
 INNER JOIN adresse ON sh_dossier_adresse.adresse_id = adresse.adresse_id 
 INNER JOIN antragsteller ON antragsteller.sh_dossier_id = sh_dossier.sh_dossier_id AND antragsteller.version = sh_dossier.version 
 LEFT OUTER JOIN v_gemeinde ON v_gemeinde.gemeinde_id = sh_dossier.gemeinde_id 
 INNER JOIN v_sh_leistungsart_bez ON v_sh_leistungsart_bez.sh_leistungsart_id = sh_dossier.sh_leistungsart_id 
 INNER JOIN v_neubezuegerrecord_bez ON v_neubezuegerrecord_bez.neubezuegerrecord_id = sh_dossier.b_neubezuegerrecord 
 LEFT OUTER JOIN v_aufenthaltsstatus_bez ON v_aufenthaltsstatus_bez.aufenthaltsstatus_id = antragsteller.aufenthaltsstatus_id 
 AND v_aufenthaltsstatus_bez.sprache_id = #sprache_id#  
  LEFT OUTER JOIN v_zivilstand_bez ON v_zivilstand_bez.zivilstand_id = antragsteller.zivilstand_id AND v_zivilstand_bez.sprache_id = #sprache_id#  
 LEFT OUTER JOIN benutzer ON benutzer.benutzer_nr = sh_dossier.mut_usr 
 LEFT OUTER JOIN record_locking ON record_locking.id1 = sh_dossier.sh_dossier_id AND record_locking.id2 = sh_dossier.version 
 INNER JOIN v_sh_leistungsart ON v_sh_leistungsart.sh_leistungsart_id = sh_dossier.sh_leistungsart_id 
 INNER JOIN v_sh_leistungsklasse ON v_sh_leistungsklasse.sh_leistungsklasse_id = v_sh_leistungsart.sh_leistungsklasse_id ";

            // The second argument matches the imageListTab entries set in InitializeComponent: 0
            // Adresse, 1 Notiz, 2 mind_map, 3 BOARD.
            this.AddSubTopic(Resources.IDS_SUBTOPIC_TITLE_ADRESSEN, 0, new UCSubTopicViewAdressen(), Resources.IDS_TOPIC_NAME_ADRESSEN);
            this.AddSubTopic(Resources.IDS_SUBTOPIC_TITLE_NOTIZEN, 1, new UCSubTopicViewNotizen(), Resources.IDS_TOPIC_NAME_NOTIZEN);

            // registryAnswer receives text through the ref parameter. Here it is discarded, while
            // RefreshSubTopicTabs traces it.
            if (RegistryHelper.IsRegistryFeatureBoardEnabled(ref registryAnswer))
            {
                this.AddSubTopic(Resources.IDS_SUBTOPIC_TITLE_BOARD, 3, new UCSubTopicViewBoard(), Resources.IDS_TOPIC_NAME_BOARD);
            }

            // Starts with the local Plausifehler view. OnSelectionChanged later replaces it with
            // the Plausex view when needed.
            this.AddSubTopic(Resources.IDS_SUBTOPIC_TITLE_PLAUSIFEHLER, 2, new UCSubTopicViewPlausifehler());
            this.m_eLastSelectedPlausiSource = BoPlausi.ePlausiSource.EVSARA;
        }
        /// <summary>
        /// Builds columns, toolbar and context menu, and the missing-closure clause. It is called
        /// again from OnLoginChanged when the Dalrivik column was added.
        /// </summary>
        protected override void OnInitialize()
        {
            // The base initialisation runs before the columns and commands are added on top of it.
            base.OnInitialize();

            // Uses the current m_ColumnDescriptors, so the Dalrivik column shows up only if
            // HandleDalrivikColumns has already inserted it.
            this.InitListViewColumns(this.m_ColumnDescriptors);

            // Each button is appended at the end, because Items.Count is always the index just
            // past the last item.
            this.InsertToolStripButton(this.toolStripCommands.Items.Count, Resources.IDS_COMMAND_NAME_DOSSIER_PLAUSIBILISIERUNG, Resources.IDS_COMMAND_TITLE_DOSSIER_PLAUSIBILISIERUNG, Resources.IMG_DOSSIER_PLAUSIBLISIERUNG);
            this.InsertToolStripButton(this.toolStripCommands.Items.Count, Resources.IDS_COMMAND_NAME_DOSSIER_KLASSIEREN, Resources.IDS_COMMAND_TITLE_DOSSIER_KLASSIEREN, Resources.IMG_DOSSIER_KLASSIEREN);
            this.InsertToolStripButton(this.toolStripCommands.Items.Count, Resources.IDS_COMMAND_NAME_SUCHEN, Resources.IDS_COMMAND_TITLE_SUCHEN, Resources.IMG_SEARCH16);
            this.InsertToolStripButton(this.toolStripCommands.Items.Count, Resources.IDS_COMMAND_NAME_DOSSIER_BEARBEITET, Resources.IDS_COMMAND_TITLE_DOSSIER_BEARBEITET, Resources.IMG_DOSSIER_BEARBEITET);

            this.AddContextMenuItem(Resources.IDS_COMMAND_TITLE_DOSSIER_KOPIEREN, Resources.IDS_COMMAND_NAME_DOSSIER_KOPIEREN, Resources.IMG_DOSSIER_KOPIEREN);
            // The returned item is stored for EnableDossierBearbeitet, which updates its text and
            // enabled state.
            this.m_contextMenuItemDossierBearbeitet = this.AddContextMenuItem(Resources.IDS_COMMAND_TITLE_DOSSIER_BEARBEITET, Resources.IDS_COMMAND_NAME_DOSSIER_BEARBEITET, Resources.IMG_DOSSIER_BEARBEITET);

            // This also runs InitToolbarCommands, which applies the permission state to the
            // navigation commands added here.
            this.InitNavigationPanelCommands();

            // Built after InitListViewColumns because each UNION SELECT repeats
            // listViewMainTopic.DbAttributes, which must match the column list of the first
            // branch. Branch one takes open dossiers of active Leistungsklassen. Branch two takes
            // b_aktiv_wbsl classes except Leistungsart 25. Both need a last payment more than 180
            // days ago, and that payment plus 184 days must still fall in or before the dossier
            // year. For example, a payment in May plus 184 days stays in the same year and passes,
            // while one in July plus 184 days moves into the next year and fails. Branch three
            // covers Leistungsart 25 through vw_AlbvAbschlussKriterium.
            this.m_sFehlenderAbschlussWhereClause = @"sh_dossier.version = 0 
 AND ( sh_dossier.beendigungsgrund_id < 0 OR sh_dossier.beendigungsgrund_id is null OR datepart(yyyy, sh_dossier.dat_abgeschlossen) >= 9997 OR sh_dossier.dat_abgeschlossen is null )   
 AND (v_sh_leistungsklasse.b_aktiv = 1) 
 AND (datediff(dy, sh_dossier.dat_letzte_zahlung, getdate()) > 180) 
 AND (datepart(yyyy, sh_dossier.dat_letzte_zahlung + 184) <= sh_dossier.jahr) 
 AND v_sh_leistungsart_bez.sprache_id = #sprache_id# AND v_neubezuegerrecord_bez.sprache_id = #sprache_id# 

 UNION 

 SELECT " + this.listViewMainTopic.DbAttributes + @" FROM " + this.m_sFehlenderAbschlussTables + @" WHERE sh_dossier.version = 0 
 AND (datepart(yyyy, sh_dossier.dat_abgeschlossen) >= 9997 OR sh_dossier.dat_abgeschlossen is null ) 
 AND (v_sh_leistungsklasse.b_aktiv_wbsl = 1 AND sh_dossier.sh_leistungsart_id <> 25) 
 AND (datediff(dy, sh_dossier.dat_letzte_zahlung, getdate()) > 180) 
 AND (datepart(yyyy, sh_dossier.dat_letzte_zahlung + 184) <= sh_dossier.jahr) 
 AND v_sh_leistungsart_bez.sprache_id = #sprache_id# AND v_neubezuegerrecord_bez.sprache_id = #sprache_id# 

 UNION
 
SELECT " + this.listViewMainTopic.DbAttributes + @" FROM " + this.m_sFehlenderAbschlussTables + @"INNER JOIN vw_AlbvAbschlussKriterium ON vw_AlbvAbschlussKriterium.sh_dossier_id = sh_dossier.sh_dossier_id and vw_AlbvAbschlussKriterium.version = sh_dossier.version
WHERE sh_dossier.version = 0 
 AND (sh_dossier.sh_leistungsart_id = 25) 
 AND (vw_AlbvAbschlussKriterium.b_bezug_stichtag = 2) 
 AND (DatePart(yyyy, sh_dossier.dat_abgeschlossen) >= 9998 OR sh_dossier.dat_abgeschlossen is null) 
 AND (datediff(dy, vw_AlbvAbschlussKriterium.dat_letzte_zahlung, getdate()) > 184) 
 AND (year(vw_AlbvAbschlussKriterium.dat_letzte_zahlung + 184) <= sh_dossier.jahr) 
 AND v_sh_leistungsart_bez.sprache_id = #sprache_id# AND v_neubezuegerrecord_bez.sprache_id = #sprache_id# ";
        }

        /// <summary>
        /// Works from the first selected key only. It rebuilds the Plausifehler tab only when the
        /// latest plausi source of that dossier differs from m_eLastSelectedPlausiSource, so moving
        /// between dossiers of the same source leaves the tab alone.
        /// </summary>
        public override void OnSelectionChanged()
        {
            base.OnSelectionChanged();

            UCSubTopicView newPlausifehlerSubTopic = null;
            var selectedKeys = this.GetSelectedKeys();

            // A key must carry both id and version, because both are cast to int for the source
            // lookup below.
            if (selectedKeys.Count() > 0 && selectedKeys[0].DbValues.Count == 2)
            {
                var latestPlausiSource = BoPlausi.GetLatestPlausiSource(this.DbObjectFactory, (int)selectedKeys[0].GetDbValue(0).Value, (int)selectedKeys[0].GetDbValue(1).Value);

                int selectedTabIndex = this.tabControlSubTopics.TabPages.IndexOf(this.tabControlSubTopics.SelectedTab);

                DrawingControl.SuspendDrawing(this);
                // Switches to the local view only when the latest source is EVSARA and the local
                // view is not already shown.
                if (BoPlausi.ePlausiSource.EVSARA == latestPlausiSource && this.m_eLastSelectedPlausiSource != BoPlausi.ePlausiSource.EVSARA)
                {
                    var tabPage = this.GetCurrentSubTopic(this.tabControlSubTopics.SelectedTab);

                    if (tabPage != null)
                    {
                        tabPage.SaveSettings(Program.s_sUserConfigKeyName);
                    }

                    newPlausifehlerSubTopic = new UCSubTopicViewPlausifehler();
                    newPlausifehlerSubTopic.LoadSettings(Program.s_sUserConfigKeyName);

                    // Removes the Plausex variant by its subtopic name and adds the local one
                    // under the shared title with tab image 2.
                    this.RemoveSubTopic(Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER_PLAUSEX);
                    this.AddSubTopic(Resources.IDS_SUBTOPIC_TITLE_PLAUSIFEHLER, 2, newPlausifehlerSubTopic);

                    this.m_eLastSelectedPlausiSource = BoPlausi.ePlausiSource.EVSARA;
                }
                else if (BoPlausi.ePlausiSource.PLAUSEX == latestPlausiSource && this.m_eLastSelectedPlausiSource != BoPlausi.ePlausiSource.PLAUSEX)
                {
                    // This mirrors the branch above for the PLAUSEX source: it saves the current
                    // settings and then swaps in the Plausex view.
                    var tabPage = this.GetCurrentSubTopic(this.tabControlSubTopics.SelectedTab);

                    if (tabPage != null)
                    {
                        tabPage.SaveSettings(Program.s_sUserConfigKeyName);
                    }

                    newPlausifehlerSubTopic = new UCSubTopicViewPlausifehlerPlausEx();
                    newPlausifehlerSubTopic.LoadSettings(Program.s_sUserConfigKeyName);

                    this.RemoveSubTopic(Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER);
                    this.AddSubTopic(Resources.IDS_SUBTOPIC_TITLE_PLAUSIFEHLER, 2, newPlausifehlerSubTopic);

                    this.m_eLastSelectedPlausiSource = BoPlausi.ePlausiSource.PLAUSEX;
                }

                // If a swap happened, the index may now point to a different tab than the one the
                // user had selected.
                this.tabControlSubTopics.SelectedIndex = selectedTabIndex;

                if (newPlausifehlerSubTopic != null)
                {
                    // A freshly created view has no data yet, so it is refreshed for the current
                    // selection.
                    newPlausifehlerSubTopic.OnRefresh();
                }

                DrawingControl.ResumeDrawing(this);

                this.listViewMainTopic.Focus();
            }

            // The base handler runs a second time, after any tab swap, so it acts on the tab set
            // as it now stands.
            base.OnSelectionChanged();
        }

        /// <summary>
        /// Adds or removes the Board tab to match the registry feature flag, and puts the
        /// Plausifehler tab back when the Board goes away. Each change returns at once. When no
        /// change is needed, any text that the last registry query put into registryAnswer is
        /// traced as an error.
        /// </summary>
        public void RefreshSubTopicTabs()
        {
            var registryAnswer = string.Empty;

            if (RegistryHelper.IsRegistryFeatureBoardEnabled(ref registryAnswer))
            {
                // Checked by topic name, so a second call with the Board already present does
                // nothing here.
                if (!this.m_SubTopicList.Any(x => x.TopicName == Resources.IDS_SUBTOPIC_NAME_BOARD))
                {
                    this.AddSubTopic(Resources.IDS_SUBTOPIC_TITLE_BOARD, 3, new UCSubTopicViewBoard(), null, 2);
                    this.RemoveSubTopic(Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER);
                    return;
                }
            }

            if (!RegistryHelper.IsRegistryFeatureBoardEnabled(ref registryAnswer))
            {
                if (this.m_SubTopicList.Any(x => x.TopicName == Resources.IDS_SUBTOPIC_NAME_BOARD))
                {
                    this.RemoveSubTopic(Resources.IDS_SUBTOPIC_NAME_BOARD);
                    this.AddSubTopic(Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER, 3, new UCSubTopicViewPlausifehler(), null,2);
                    return;
                }
            }

            if (!string.IsNullOrWhiteSpace(registryAnswer))
            {
                CTrace.TraceError(registryAnswer);
            }
        }
        
        #region Allgemeines steuern
        /// <summary>
        /// Registers the navigation-panel commands for this topic under names that
        /// OnWorkPanelCommand dispatches on. All of them use the sub-navigation button type.
        /// </summary>
        void InitNavigationPanelCommands()
        {
            CNavigationDescriptor descNavigation = this.ParentSplitContainer.NavigationPanel.GetNavigationDescriptor(this.TopicName);
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeGenericWithIcon, Resources.IDS_COMMAND_NAME_FILTERSEARCH, Resources.IDS_COMMAND_TITLE_FILTERSEARCH, Resources.IMG_SEARCH16, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeGenericWithIcon, Resources.IDS_COMMAND_NAME_DOSSIER_ANFANGSZUSTAENDE, Resources.IDS_COMMAND_TITLE_DOSSIER_ANFANGSZUSTAENDE, Resources.IMG_SEARCH16, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeGenericWithIcon, Resources.IDS_COMMAND_NAME_DOSSIER_ABSCHLUSS, Resources.IDS_COMMAND_TITLE_DOSSIER_ABSCHLUSS, Resources.IMG_SEARCH16, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));
            // A separator line between the search commands above and the action commands below.
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeSeparator, null, null, null, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeGenericWithIcon, Resources.IDS_COMMAND_NAME_DOSSIER_PLAUSIBILISIERUNG, Resources.IDS_COMMAND_TITLE_DOSSIER_PLAUSIBILISIERUNG, Resources.IMG_DOSSIER_PLAUSIBLISIERUNG, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeGenericWithIcon, Resources.IDS_COMMAND_NAME_DOSSIER_UEBERNAHME, Resources.IDS_COMMAND_TITLE_DOSSIER_UEBERNAHME, Resources.IMG_DOSSIER_UEBERNAHME, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeGenericWithIcon, Resources.IDS_COMMAND_NAME_EXPORT, Resources.IDS_COMMAND_TITLE_EXPORT, Resources.IMG_EXPORT, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeGenericWithIcon, Resources.IDS_COMMAND_NAME_BACKUP, Resources.IDS_COMMAND_TITLE_BACKUP, Resources.IMG_BACKUP, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeGenericWithIcon, Resources.IDS_COMMAND_NAME_IMPORT, Resources.IDS_COMMAND_TITLE_IMPORT, Resources.IMG_IMPORT, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));
            descNavigation.AddCommand(new CNavigationCommandDescriptor(CNavigationCommandDescriptor.NavigationCommandType.CommandTypeGenericWithIcon, Resources.IDS_COMMAND_NAME_DOSSIER_DRUCKEN, Resources.IDS_COMMAND_TITLE_DOSSIER_DRUCKEN, Resources.IMG_DRUCKEN, CNavigationCommandDescriptor.NavigationButtonCommandType.ButtonCommandTypeSubNavigation));

            // Must follow the AddCommand calls, because InitToolbarCommands looks up the commands
            // added here by name.
            this.InitToolbarCommands();
        }

        /// <summary>
        /// Enables the navigation commands by permission and then has the sub-navigation tool strip
        /// rebuild itself from the descriptor. It runs again on every login change.
        /// </summary>
        void InitToolbarCommands()
        {
            CNavigationDescriptor descNavigation = this.ParentSplitContainer.NavigationPanel.GetNavigationDescriptor(this.TopicName);
            // A direct cast, so it throws InvalidCastException if the sub-navigation panel is of
            // another type.
            var subNavigationPanel = (UCSubNavigationPanelToolStrip)descNavigation.SubNavigationPanel;

            // Without a permission set the commands keep whatever enabled state they already had.
            if (Program.s_UserPermissions != null)
            {
                descNavigation.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_DOSSIER_PLAUSIBILISIERUNG).Enabled = Program.s_UserPermissions.HasPermission(Permission.E);
                descNavigation.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_DOSSIER_UEBERNAHME).Enabled = Program.s_UserPermissions.HasPermission(Permission.A);
                descNavigation.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_DOSSIER_PLAUSIBILISIERUNG).Enabled = Program.s_UserPermissions.HasPermission(Permission.E);
                descNavigation.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_DOSSIER_UEBERNAHME).Enabled = Program.s_UserPermissions.HasPermission(Permission.J);

                string registryAnswer = null;
                // Export is enabled only when the user has permission A and the Board feature is
                // on. OnWorkPanelCommand then opens the Board topic for it.
                descNavigation.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_EXPORT).Enabled = Program.s_UserPermissions.HasPermission(Permission.A) && RegistryHelper.IsRegistryFeatureBoardEnabled(ref registryAnswer);
                descNavigation.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_BACKUP).Enabled = Program.s_UserPermissions.HasPermission(Permission.A);
                descNavigation.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_IMPORT).Enabled = Program.s_UserPermissions.HasPermission(Permission.A);
                descNavigation.GetNavigationCommandDescriptor(Resources.IDS_COMMAND_NAME_DOSSIER_DRUCKEN).Enabled = Program.s_UserPermissions.HasPermission(Permission.C);
            }

            // The tool strip is rebuilt after the Enabled flags are set, so it shows the state set
            // above.
            subNavigationPanel.InitToolbarCommands(descNavigation);
        }

        /// <summary>
        /// After an OK it refreshes this topic and the Adressen topic and reloads all three
        /// subtopics, since a new dossier also brings new address data.
        /// </summary>
        protected override void OnNew()
        {
            if (this.CanDoNew())
            {
                // The list view is reset to the default query, with the language placeholder
                // filled in, before it is handed to the dialog.
                this.listViewMainTopic.DbTables = this.m_sDefaultTables;
                this.listViewMainTopic.DbWhereClause = this.m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                var ucDossierDetailDlg = new DossierDetailDlg()
                {
                    Operation = CDbDialog.DbOperation.New,
                    DbObjectFactory = this.DbObjectFactory,
                    DbListView = this.listViewMainTopic,
                    RenderStyle = ParentSplitContainer.Renderer,
                    BorderColor = ParentSplitContainer.BorderColor,
                };
                
                // Cancel leaves the list and subtopics as they were.
                if (ucDossierDetailDlg.ShowDialog() == DialogResult.OK)
                {
                    this.OnRefresh(this.TopicName);

                    this.OnRefreshTopics(Resources.IDS_TOPIC_NAME_ADRESSEN);
                    this.OnSubTopicRefresh(Resources.IDS_SUBTOPIC_NAME_ADRESSEN);
                    this.OnSubTopicRefresh(Resources.IDS_SUBTOPIC_NAME_NOTIZEN);
                    this.OnSubTopicRefresh(Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER);
                }
            }
        }

        /// <summary>
        /// Both OK and Abort refresh the related topics and subtopics. Only Abort also refreshes
        /// this topic's list.
        /// </summary>
        protected override void OnEdit()
        {
            if (this.CanDoEdit())
            {
                this.listViewMainTopic.DbTables = this.m_sDefaultTables;
                this.listViewMainTopic.DbWhereClause = this.m_sDefaultWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                // Unlike OnNew, the dialog gets no renderer or border colour.
                var dlgResult = new DossierDetailDlg() { DbObjectFactory = this.DbObjectFactory, Operation = CDbDialog.DbOperation.Edit, DbListView = this.listViewMainTopic }.ShowDialog();

                // Any other dialog result leaves every view unchanged.
                if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Abort)
                {
                    this.OnRefreshTopics(Resources.IDS_TOPIC_NAME_ADRESSEN);
                    this.OnRefreshTopics(Resources.IDS_TOPIC_NAME_NOTIZEN);

                    this.OnSubTopicRefresh(Resources.IDS_SUBTOPIC_NAME_ADRESSEN);
                    this.OnSubTopicRefresh(Resources.IDS_SUBTOPIC_NAME_NOTIZEN);
                    this.OnSubTopicRefresh(Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER);

                    /* Topic wird nur refreshed, wenn Dossier auf der aktuellen Ansicht
                     * verschwindet
                     */
                    if (dlgResult == DialogResult.Abort)
                    {
                        this.OnRefresh(this.TopicName);
                    }
                }
            }
        }

        protected override bool CanDoNew()
        {
            bool bCanDoNew = base.CanDoNew();

            if (bCanDoNew)
            {
                bCanDoNew = Program.s_UserPermissions.HasPermission(Permission.J);
            }

            return bCanDoNew;
        }

        protected override bool CanDoEdit()
        {
            bool bCanDoEdit = base.CanDoEdit();

            if (bCanDoEdit)
            {
                bCanDoEdit = Program.s_UserPermissions.HasPermission(Permission.I);
            }

            return bCanDoEdit;
        }

        protected override bool CanDoDelete()
        {
            bool bCanDoDelete = base.CanDoDelete();

            if (bCanDoDelete)
            {
                bCanDoDelete = Program.s_UserPermissions.HasPermission(Permission.L);
            }

            return bCanDoDelete;
        }

        public override void OnSetTitle()
        {
            string topicTitle = string.Empty;

            if (this.listViewMainTopic.FocusedItem != null)
            {
                ListViewItem item = this.listViewMainTopic.FocusedItem;

                topicTitle = topicTitle.Trim();
                char[] chars = new char[] { ',' };
                topicTitle = topicTitle.TrimStart(chars);
                topicTitle = topicTitle.TrimEnd(chars);
            }

            this.headerBarMainTopic.Text = topicTitle;
        }

        /// <summary>
        /// Copying needs exactly one selected row and permission AA. The Bearbeitet item follows
        /// the all-or-none rule of EnableDossierBearbeitet.
        /// </summary>
        public override bool OnContextMenu()
        {
            int nSelectedItems = this.listViewMainTopic.SelectedIndices.Count;

            
            this.EnableContextMenuItemByKey(Resources.IDS_COMMAND_NAME_DOSSIER_KOPIEREN, (nSelectedItems == 1 && (Program.s_UserPermissions.HasPermission(Permission.AA))));
            this.EnableDossierBearbeitet(this.m_contextMenuItemDossierBearbeitet);

            return base.OnContextMenu();
        }

        /// <summary>
        /// Only commands for this topic are handled, and each branch returns after its work. If the
        /// Board feature is off, Export falls through the chain and nothing happens.
        /// </summary>
        public override void OnWorkPanelCommand(string sTopicName, string sCommandName)
        {
            if (sTopicName == this.TopicName)
            {
                if (sCommandName == Resources.IDS_COMMAND_NAME_FILTERSEARCH)
                {
                    this.OnFilterSearch();
                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_LOGIN_CHANGED)
                {
                    // The toolbar commands are rebuilt after the login change, because the
                    // permission set may have changed with the new user.
                    this.OnLoginChanged();
                    this.InitToolbarCommands();
                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_EXPORT)
                {
                    var registryAnswer = string.Empty;

                    // Export only switches to the Board topic. No export runs here.
                    if (RegistryHelper.IsRegistryFeatureBoardEnabled(ref registryAnswer))
                    {
                        Program.s_MainForm.SelectTopic(Resources.IDS_TOPIC_NAME_BOARD);
                        return;
                    }
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_KOPIEREN)
                {
                    // The Kopieren context item is enabled only for exactly one selected row (see
                    // OnContextMenu), so index 0 is that row.
                    var formDossierKopieren = new DossierKopierenDlg(this.GetSelectedKeys()[0]);

                    if (formDossierKopieren.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.OnRefresh(this.TopicName);

                        var copyKey = formDossierKopieren.DbCopyKey;

                        if (copyKey != null)
                        {
                            // After the refresh, the copy is found by comparing id and version of
                            // each item's CDbKey tag with the copy key, and then selected. If the
                            // copy does not appear in the current filter, nothing is selected.
                            ListViewItem selectedDosItem = this.listViewMainTopic.Items.Cast<ListViewItem>().ToList().Where(x => (int)((CDbKey)x.Tag).GetDbValue(0).Value == (int)copyKey.GetDbValue(0).Value && (int)((CDbKey)x.Tag).GetDbValue(1).Value == (int)copyKey.GetDbValue(1).Value).FirstOrDefault();

                            if (selectedDosItem != null)
                            {
                                this.listViewMainTopic.SelectItem(selectedDosItem.Index, true);
                            }
                        }
                    }

                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_PLAUSIBILISIERUNG)
                {
                    DoPlausiblisierenFromWorkPanelCommand();
                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_UEBERNAHME)
                {
                    DoDossierUebernahme();
                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_ANFANGSZUSTAENDE)
                {
                    // Uses the current filter tables with the missing-initial-state clause, with
                    // the language id filled in.
                    string sFehlendeAnfanszustaendeWhereClause = this.m_sFehlendeAnfangszustaendeWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                    this.ApplyFilter(this.m_sFilterTables, sFehlendeAnfanszustaendeWhereClause, "Fehlende Anfangszustände");

                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_ABSCHLUSS)
                {
                    // Uses m_sDefaultTables as the FROM of the first UNION branch, because that
                    // branch refers to the v_sh_leistungsklasse columns joined there.
                    string sFehlenderAbschlussWhereClause = this.m_sFehlenderAbschlussWhereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());

                    this.ApplyFilter(this.m_sDefaultTables, sFehlenderAbschlussWhereClause, "Fehlender Abschluss");

                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_BACKUP)
                {
                    DoBackup();
                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_IMPORT)
                {
                    DoImport();
                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_DRUCKEN)
                {
                    DoPrint();
                    return;
                }
                else if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_BEARBEITET)
                {
                    // This is the last branch, so it needs no return.
                    DoChangeBearbeitetStatus();
                }
            }
        }

        protected override void OnDbConnectionChanged()
        {
            base.OnDbConnectionChanged();
        }

        /// <summary>
        /// The new user restriction is appended only after the old one has been stripped and the
        /// columns have been rebuilt. Afterwards any active filter that no longer matches the
        /// restriction state is dropped.
        /// </summary>
        protected override void OnLoginChanged()
        {
            bool bHasUserWhereExtension = false;
            string sUserWhereExtension = string.Empty;

            // The restriction of the previous login is taken out again before the new one is set.
            if (this.m_sUserWhereExtension.Length > 0)
            {
                this.m_sDefaultWhereClause = this.m_sDefaultWhereClause.Replace(this.m_sUserWhereExtension, string.Empty);
                this.m_sTransferWhereClause = this.m_sTransferWhereClause.Replace(this.m_sUserWhereExtension, string.Empty);
                this.m_sFehlendeAnfangszustaendeWhereClause = this.m_sFehlendeAnfangszustaendeWhereClause.Replace(this.m_sUserWhereExtension, string.Empty);
                this.m_sFehlenderAbschlussTables = this.m_sFehlenderAbschlussTables.Replace(this.m_sUserWhereExtension, string.Empty);
                this.m_sFehlenderAbschlussWhereClause = this.m_sFehlenderAbschlussWhereClause.Replace(this.m_sUserWhereExtension, string.Empty);
                this.m_sUserWhereExtension = string.Empty;
            }

            // The Dalrivik column can appear after login. OnInitialize then rebuilds the columns and
            // the missing-closure clause with the new select list.
            if (this.HandleDalrivikColumns())
            {
                this.OnInitialize();
            }

            // Users without permission AB see only dossiers they last changed. For benutzer number
            // 17 the extension is " AND sh_dossier.mut_usr = 17 ".
            if (!Program.s_UserPermissions.HasPermission(Permission.AB))
            {
                // Value is cast to int, so an unset benutzer number throws here.
                sUserWhereExtension = string.Format(" AND sh_dossier.mut_usr = {0} ", (int)Program.s_dbConnectedBenutzerNr.Value);

                this.m_sDefaultWhereClause = this.m_sDefaultWhereClause + sUserWhereExtension;
                this.m_sTransferWhereClause = this.m_sTransferWhereClause + sUserWhereExtension;
                this.m_sFehlendeAnfangszustaendeWhereClause = this.m_sFehlendeAnfangszustaendeWhereClause + sUserWhereExtension;
                // The missing-closure clause contains the FROM text of its second and third
                // branches verbatim. Replacing the old text with the extended one puts the
                // restriction into the last INNER JOIN condition of both branches.
                string sOldFehlenderAbschlussTables = this.m_sFehlenderAbschlussTables;
                this.m_sFehlenderAbschlussTables = this.m_sFehlenderAbschlussTables + sUserWhereExtension;
                this.m_sFehlenderAbschlussWhereClause = this.m_sFehlenderAbschlussWhereClause.Replace(sOldFehlenderAbschlussTables, this.m_sFehlenderAbschlussTables);
                this.m_sUserWhereExtension = sUserWhereExtension;

                bHasUserWhereExtension = true;
            }

            // Runs after the where clauses are final, so the base class sees the restricted texts.
            base.OnLoginChanged();

            // Without a filter stack there is no user filter to check, so the default filter is
            // set directly.
            if (this.m_FilterStack == null)
            {
                SetDefaultFilter();
            }
            else
            {
                // The text checked below matches both the login extension and the one
                // OnFilterSearch appends, because both contain "AND sh_dossier.mut_usr =".
                string whereClause = this.m_FilterStack.GetFilterWhereClause();

                if (bHasUserWhereExtension)
                {
                    // A restricted user whose filter lacks the restriction would see other users'
                    // dossiers, so the stack is cleared.
                    if (!whereClause.Contains("AND sh_dossier.mut_usr ="))
                    {
                        this.m_FilterStack.ClearStack();
                        SetDefaultFilter();
                    }
                }
                else
                {
                    if (whereClause.Contains("AND sh_dossier.mut_usr ="))
                    {
                        this.m_FilterStack.ClearStack();
                        SetDefaultFilter();
                    }
                }
            }
        }

        /// <summary>
        /// Creates the selection manager and filter stack on first use, shows FilterDlg and pushes
        /// the result. Users without AB get the mut_usr restriction appended to the filter they
        /// chose.
        /// </summary>
        protected override void OnFilterSearch()
        {
            if (this.m_SelectionManager == null)
            {
                this.m_SelectionManager = CSelectionManagerFactory.CreateSelectionManager(this.DbObjectFactory);
            }

            if (this.m_FilterStack == null)
            {
                this.m_FilterStack = new CFilterStack(this.TopicName, this.m_sTopicTable, this.m_sTopicKeys);
            }

            var filterDlg = new FilterDlg(this.DbObjectFactory, this.TopicName, this.ParentSplitContainer.UserConfigKeyName);
            filterDlg.Renderer = this.Renderer;
            filterDlg.SpracheId = this.SpracheId;
            // Drill-down is offered only when filter tables exist, and on SQL Server only with a
            // single-column key. TopicKeys here is "sh_dossier.sh_dossier_id", which has no comma,
            // so only the filter tables decide.
            filterDlg.DrillDown = (this.DbObjectFactory.Database != CDbObjectFactory.DatabaseProduct.MsSqlServer || !this.m_sTopicKeys.Contains(",")) && (this.m_sFilterTables != string.Empty);

            if (filterDlg.ShowDialog() == DialogResult.OK)
            {
                // A filter that does not drill down starts fresh: the stack is cleared and any
                // transfer selection is deleted.
                if (!filterDlg.DrillDown)
                {
                    this.m_FilterStack.ClearStack();

                    if (this.m_TransferSelectionManager != null)
                    {
                        this.m_TransferSelectionManager.Delete();
                        this.m_TransferSelectionManager = null;
                    }
                }

                string filterWhereClause = filterDlg.GetFilter().SqlWhere;

                // Same text as the login extension apart from the leading space, so
                // OnLoginChanged's Contains check recognises it.
                if (!Program.s_UserPermissions.HasPermission(Permission.AB))
                {
                    string whereExtension = string.Empty;
                    whereExtension = string.Format("AND sh_dossier.mut_usr = {0} ", (int)Program.s_dbConnectedBenutzerNr.Value);
                    filterWhereClause += whereExtension;
                }

                
                // The from and display text come from the dialog, and only the where clause
                // carries the restriction.
                this.m_FilterStack.PushFilter(filterDlg.GetFilter().SqlFrom, filterWhereClause, filterDlg.GetFilterInfo().FilterAnzeige);

                this.ApplyFilterStack();
            }
        }

        /// <summary>
        /// Toolbar buttons added in OnInitialize land here. The search and bearbeitet commands
        /// share their handlers with the navigation path.
        /// </summary>
        protected override void OnToolStripCommand(string sCommandName)
        {
            if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_PLAUSIBILISIERUNG)
            {
                this.DoPlausibilisieren();
                return;
            }
            else if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_KLASSIEREN)
            {
                this.DoKlassieren();
                return;
            }
            else if (sCommandName == Resources.IDS_COMMAND_NAME_SUCHEN)
            {
                DoSearch();
                return;
            }
            else if (sCommandName == Resources.IDS_COMMAND_NAME_DOSSIER_BEARBEITET)
            {
                DoChangeBearbeitetStatus();
            }
        }

        /// <summary>
        /// Sends Ctrl+F through ProcessCmdKey with an empty Message, so the search runs through
        /// whatever handles that shortcut, and then gives the list focus back.
        /// </summary>
        public void DoSearch()
        {
            Message msg = new Message();
            Keys keyData = Keys.F | Keys.Control;
            this.ProcessCmdKey(ref msg, keyData);
            this.listViewMainTopic.Focus();
        }

        /// <summary>
        /// Each button is looked up by name and skipped if it is not on the tool strip. This
        /// matters for FS export, which OnInitialize does not add.
        /// </summary>
        protected override void EnableButtons()
        {
            base.EnableButtons();

            var btnKlassieren = this.toolStripCommands.Items.OfType<ToolStripButton>().Where(t => t.Name == Resources.IDS_COMMAND_NAME_DOSSIER_KLASSIEREN).FirstOrDefault();

            if (btnKlassieren != null)
            {
                // Klassieren needs exactly one selected row, matching DoKlassieren, which acts
                // only on a single key.
                btnKlassieren.Enabled = (this.listViewMainTopic.SelectedItems.Count == 1 && (Program.s_UserPermissions.HasPermission(Permission.H)));
            }

            var btnPlausiblisieren = this.toolStripCommands.Items.OfType<ToolStripButton>().Where(t => t.Name == Resources.IDS_COMMAND_NAME_DOSSIER_PLAUSIBILISIERUNG).FirstOrDefault();

            if (btnPlausiblisieren != null)
            {
                // Plausibilisieren works on any number of selected rows.
                btnPlausiblisieren.Enabled = (this.listViewMainTopic.SelectedItems.Count > 0 && (Program.s_UserPermissions.HasPermission(Permission.E)));
            }

            var btnFsExport = this.toolStripCommands.Items.OfType<ToolStripButton>().Where(t => t.Name == Resources.IDS_COMMAND_NAME_FS_EXPORT).FirstOrDefault();

            if (btnFsExport != null)
            {
                // Requires at least one selected row and permission A.
                btnFsExport.Enabled = (this.listViewMainTopic.SelectedItems.Count > 0 && (Program.s_UserPermissions.HasPermission(Permission.A)));
            }

            var btnBearbeitet = this.toolStripCommands.Items.OfType<ToolStripButton>().Where(t => t.Name == Resources.IDS_COMMAND_NAME_DOSSIER_BEARBEITET).FirstOrDefault();

            if (btnBearbeitet != null)
            {
                this.EnableDossierBearbeitet<ToolStripButton>(btnBearbeitet);
            }
        }

        /// <summary>
        /// Refuses the whole delete if any selected dossier is locked. Otherwise it asks the base
        /// class, runs DossierDeleteProgressDlg on the keys and removes the rows from the list on
        /// success. The Adressen and Notizen topics are refreshed in every case after the lock
        /// check.
        /// </summary>
        protected override bool OnDelete()
        {
            // The keys are taken once and used for both the lock check and the progress dialog.
            var selectedDossierKeys = this.GetSelectedKeys().ToList();

            LockingService locking = new LockingService(this.DbObjectFactory);
            RecordLocking recLocking = null;

            // Each key's id and version are checked against the lock table for this user and GUID.
            // One LOCKED dossier is enough to stop the delete.
            if (selectedDossierKeys.Where((k) => locking.GetLockState(out recLocking, Program.s_LockingUser, ShDossier.StaticTableName, Program.s_LockingGuid, (int)k.GetDbValue(0).Value, (int)k.GetDbValue(1).Value) == LockingState.LOCKED).ToList().Count() > 0)
            {
                MessageBox.Show(Resources.IDS_DOSSIERS_LOESCHEN_LOCKED, Resources.IDS_APP_NAME);

                return false;
            }
            
            // The delete dialog runs only when the base call returns true.
            var bOk = base.OnDelete();

            if (bOk)
            {
                var dlg = new DossierDeleteProgressDlg(selectedDossierKeys);
                bOk = dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }

            if (bOk)
            {
                UIUpdateDataHelper.RemoveFromListView(this.listViewMainTopic);
            }

            // The refresh runs even if the base call or the dialog returned false.
            this.OnRefreshTopics(Resources.IDS_TOPIC_NAME_ADRESSEN);
            this.OnRefreshTopics(Resources.IDS_TOPIC_NAME_NOTIZEN);

            return bOk;
        }

        /// <summary>
        /// Reports success without doing any work of its own.
        /// </summary>
        public override bool DeleteSelectedRows()
        {
            return true;
        }

        /// <summary>
        /// A transfer that results in exactly one row, with nothing selected, selects that row so
        /// that the subtopics show it.
        /// </summary>
        protected override void OnReceiveTransfer(CSelectionManager transferSelectionManager)
        {
            base.OnReceiveTransfer(transferSelectionManager);

            if (this.listViewMainTopic.Items.Count == 1 && this.listViewMainTopic.SelectedIndices.Count == 0)
            {
                this.listViewMainTopic.SelectItem(0, true);
            }
        }
#endregion Allgemeines steuern

        #region Plausis

        /// <summary>
        /// Returns to the caller at its first await, so callers continue while a central run is
        /// still going.
        /// </summary>
        private async void DoPlausibilisieren()
        {
            // Any Sedex channel set to 1 routes the check to the central service. The local check
            // runs only when both flags are 0.
            if (Program.s_SedexProfile.CurrentSedexProfile.Sync.Active == 1 ||
                Program.s_SedexProfile.CurrentSedexProfile.Async.Active == 1)
            {
                // True also covers the cases where the years differed or errors were found. The
                // Board is refreshed only while its tab is the one selected.
                if (await DoPlausiblisierenPlausexCentral())
                {
                    // The tab name is "tab" followed by the subtopic name.
                    if(this.tabControlSubTopics.SelectedTab.Name == "tab" + Resources.IDS_SUBTOPIC_NAME_BOARD)
                    {
                        this.OnRefreshTopics(Resources.IDS_SUBTOPIC_NAME_BOARD);
                    }
                }
            }

            // Tested again after the await, so the flags are read as they are after the central
            // run.
            if (Program.s_SedexProfile.CurrentSedexProfile.Sync.Active == 0 &&
                Program.s_SedexProfile.CurrentSedexProfile.Async.Active == 0)
            {
                DoPlausibilisierenLocal();
            }
        }

        /// <summary>
        /// A dialog whose constructor already set DialogResult to Cancel is never shown. Only a
        /// shown dialog closed with something other than Cancel yields true.
        /// </summary>
        private bool DoPlausibilisierenLocal(List<CDbKey> keys)
        {
            bool bPlausisRun = false;

            var dlg = new PlausiProgressDlg(keys);
            // Checks the state left by the constructor before ShowDialog.
            if (dlg.DialogResult != DialogResult.Cancel)
            {
                if (dlg.ShowDialog() != DialogResult.Cancel)
                {
                    bPlausisRun = true;
                }
            }

            return bPlausisRun;
        }

        /// <summary>
        /// Runs the local check on the selected keys and reloads the Plausifehler subtopic unless
        /// the dialog was cancelled.
        /// </summary>
        private void DoPlausibilisierenLocal()
        {
            var dlg = new PlausiProgressDlg(this.GetSelectedKeys().ToList());

            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                this.OnSubTopicRefresh(Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER);
            }
        }

        /// <summary>
        /// Replaces the list with the year/user filter from the dialog, selects all rows and checks
        /// them. The Plausifehler tab is selected right away, even while a central run may still be
        /// going.
        /// </summary>
        private void DoPlausiblisierenFromWorkPanelCommand()
        {
            var dlg = new DossierPlausibilisierungDlg();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The label is shown as the filter description.
                this.ApplyFilter(dlg.FilterTables, dlg.FilterWhereClause, "Plausibilisieren Erhebungsjahr/Benutzer");
                this.listViewMainTopic.SelectAllItems();
                // Raises Application.Idle so that handlers tied to it run now, before the
                // selection count is read.
                Application.RaiseIdle(new EventArgs());

                if (this.listViewMainTopic.SelectedItems.Count > 0)
                {
                    // Only runs when the filter returned at least one row.
                    DoPlausibilisieren();
                    this.SelectSubTopic(Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER);
                }
            }
        }

        /// <summary>
        /// Loads every selected dossier in full and refuses mixed years. Sync is tried only for
        /// sync profiles with at most 5 dossiers, then async when sync failed or was skipped. For
        /// example, 6 selected dossiers skip sync and go straight to async if async is active.
        /// </summary>
        private async Task<bool> DoPlausiblisierenPlausexCentral()
        {
            bool plausibilized = false;
            var selectedKeys = this.GetSelectedKeys().ToList();

            var dossiers = new List<ShDossierEx>();

            foreach (var key in selectedKeys)
            {
                // The key values are read by column name here, while other methods read them by
                // position 0 and 1.
                var tempDossier = new ShDossierEx(Program.s_bIsDalrivikVersion) {ShDossierId = (int) key.GetDbValue("sh_dossier.sh_dossier_id").Value, Version = (int) key.GetDbValue("sh_dossier.version").Value};
                tempDossier.LoadAll(this.DbObjectFactory, loadForView: true);
                dossiers.Add(tempDossier);
            }

            // All dossiers must share one Jahr. For example, dossiers from two different years
            // give two groups and stop here.
            if (dossiers.GroupBy(d => d.Jahr).Count() > 1)
            {
                MessageBox.Show(Resources.IDS_MASSENPLAUSI_PLAUSEX_CENTRAL_ERHEBUNGSJAHR, Resources.IDS_PLAUSIBILISIEREN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns true although nothing was checked, so DoPlausibilisieren treats the case
                // as handled.
                return true;
            }

            eResult result = eResult.Unsuccessful;
            // The result starts as Unsuccessful, so skipping sync lets the async block below run.
            if (Program.s_SedexProfile.CurrentSedexProfile.Sync.Active == 1 &&
                dossiers.Count <= 5)
            {
                var syncService = (IPlausexCentralSynchronStrategy)new PlausexCentralService((int)Program.s_SpracheId.Value, this.DbObjectFactory, Program.s_sFFSVersion, Program.s_SedexProfile.CurrentSedexProfile, false);
                result = await syncService.ExecutePlausis(dossiers);
            }

            // Async runs when sync was skipped or failed, but only after TestAsyncSettings passes.
            if (result == eResult.Unsuccessful && Program.s_SedexProfile.CurrentSedexProfile.Async.Active == 1)
            {
                if (!Program.s_SedexProfile.TestAsyncSettings())
                {
                    MessageBox.Show(Resources.IDS_INVALID_SEDEX_ASYNC_SETTINGS, Resources.IDS_SEDEX_SETTINGS, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    IPlausexCentralAsynchronStrategy plausexService = new PlausexCentralService((int)Program.s_SpracheId.Value, this.DbObjectFactory, Program.s_sFFSVersion, Program.s_SedexProfile.CurrentSedexProfile, false);
                    result = await plausexService.ExecutePlausis(dossiers);
                    // The async service's timers are stopped once the awaited run completes.
                    plausexService.StopTimers();
                }
                
            }

            // Calls OnSelectionChanged so that the Plausifehler tab switches to the Plausex view.
            if (result == eResult.Successful) // Plausibilisierung erfolgreich durchgeführt
            {
                plausibilized = true;
                OnSelectionChanged();
            }
            else if(result == eResult.Unsuccessful) // Plausibilisierung nicht erfolgreich durchgeführt
            {
                plausibilized = false;
            }
            else // Plausibilisierung erfolgreich durchgeführt, es wurden Fehler gefunden
            {
                // Any result other than Successful and Unsuccessful counts as a completed run.
                plausibilized = true;
            }

            return plausibilized;
        }

        #endregion Plausis

        /// <summary>
        /// Counts the non-key columns in front of the Dossiernummer heading. With the default array
        /// this skips the two keys, counts Bearbeitet and returns 1. If the heading is missing, it
        /// returns the number of non-key columns.
        /// </summary>
        private int FindDossiernummerColumnIndex(CColumnDescriptorEx[] m_ColumnDescriptors)
        {
            int nIndex = 0;
            foreach (var colDes in m_ColumnDescriptors)
            {
                // Key descriptors are skipped, so the index is a visible-column position.
                if (!colDes.IsKey)
                {
                    if (colDes.ColumnHeading == Resources.IDS_DOSSIERNUMMER)
                    {
                        break;
                    }
                    nIndex += 1;
                } 
            }

            return nIndex;
        }

        /// <summary>
        /// Same pattern as DoPlausibilisierenLocal(List): a dialog that is already cancelled is
        /// never shown, and a cancelled run returns false.
        /// </summary>
        private bool DoKlassieren(List<CDbKey> keys)
        {
            bool klassified = false;

            var dlg = new KlassierenProgressDlg(keys, true);
            if (dlg.DialogResult != DialogResult.Cancel)
            {
                if (dlg.ShowDialog() != DialogResult.Cancel)
                {
                    klassified = true;
                }
            }

            return klassified;
        }

        /// <summary>
        /// Acts only when exactly one key is selected. It loads the dossier, lets the user pick a
        /// version in DossierKlassierenDlg and classifies with it. Any exception is traced and not
        /// rethrown.
        /// </summary>
        private void DoKlassieren()
        {
            try
            {
                var keys = this.GetSelectedKeys().ToList();

                // More than one selected key means nothing happens, which matches the Klassieren
                // button's single-selection rule.
                if (keys.Count == 1)
                {
                    var dossier = new ShDossierEx(Program.s_bIsDalrivikVersion) {ShDossierId = (int) keys[0].GetDbValue(0).Value, Version = (int) keys[0].GetDbValue(1).Value};

                    // Uses Program.s_dbObjectFactory, while other methods here use
                    // this.DbObjectFactory.
                    if (dossier.LoadAll(Program.s_dbObjectFactory, loadForView:true))
                    {
                        // The dialog is seeded with the Leistungsart, the year and the first
                        // payment date of the loaded dossier.
                        var dlg = new DossierKlassierenDlg(dossier.ShLeistungsartId, dossier.Jahr, dossier.DatErsteAuszahlung);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            var dossierClassify= (IDossierClassify) new DossierClassifyService(Program.s_dbObjectFactory);

                            // The list refreshes only when Classify reports success.
                            if (dossierClassify.Classify(dossier, dlg.Version, true))
                            {
                                OnRefreshTopics(this.TopicName);
                            }
                        }
                    }
                    else
                    {
                        // A dossier that cannot be loaded is traced as an empty result set and the
                        // list is refreshed.
                        CTrace.TraceError(Resources.IDS_EMPTY_RESULTSET);
                        this.OnRefreshTopics(this.TopicName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the trace receives the exception, so the user sees no message.
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
        }

        /// <summary>
        /// The list refreshes when the dialog is shown and not cancelled. A dialog that is already
        /// cancelled is never shown.
        /// </summary>
        private void DoDossierUebernahme()
        {
            DossierUebernahmeDlg dlg = new DossierUebernahmeDlg();

            if (dlg.DialogResult != DialogResult.Cancel)
            {
                if (dlg.ShowDialog() != DialogResult.Cancel)
                {
                    this.OnRefreshTopics(this.TopicName);
                }
            }
        }

        /// <summary>
        /// Same show-unless-cancelled pattern, wrapped in a try so that errors are traced and not
        /// thrown.
        /// </summary>
        private void DoBackup()
        {
            try
            {
                DossierBackupDlg dlg = new DossierBackupDlg(false);
                if (dlg.DialogResult != DialogResult.Cancel)
                {
                    if (dlg.ShowDialog() != DialogResult.Cancel)
                    {
                        this.OnRefreshTopics(this.TopicName);
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Same pattern as DoBackup, with DossierImportDlg.
        /// </summary>
        private void DoImport()
        {
            try
            {
                DossierImportDlg dlg = new DossierImportDlg();
                if (dlg.DialogResult != DialogResult.Cancel)
                {
                    if (dlg.ShowDialog() != DialogResult.Cancel)
                    {
                        this.OnRefreshTopics(this.TopicName);
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Prints each selected dossier by id and version through one ListLabelControl.
        /// LL_User_Aborted_Exception is swallowed, so a cancel by the user ends the loop quietly
        /// and skips the remaining dossiers. Other errors are traced.
        /// </summary>
        private void DoPrint()
        {
            try
            {
                if (Program.s_UserPermissions.HasPermission(Permission.C))
                {
                    {
                        var keys = this.GetSelectedKeys().ToList();
                        if (keys.Count > 0)
                        {
                            // The control is disposed when the loop ends or throws.
                            using (var printControl = new ListLabelControl())
                            {
                                printControl.PrintMode = LlPrintMode.PrintWork;
                                foreach (var key in keys)
                                {
                                    int shDossierId = (int)key.GetDbValue(0).Value;
                                    int version = (int)key.GetDbValue(1).Value;
                                    // Prints one job per dossier, with this control's window
                                    // handle as parent.
                                    printControl.Print(this.Handle, shDossierId, version);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(Resources.IDS_BITTE_DOSSIER_SELEKTIEREN, Resources.IDS_APP_NAME);
                        }
                    }
                }
            }
            catch (LL_User_Aborted_Exception) { }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Generic over ToolStripItem, so the same rule serves both the context menu item and the
        /// toolbar button. For example, three selected rows with images 0, 0 and 4 match neither
        /// count of 3, so the control is disabled.
        /// </summary>
        private void EnableDossierBearbeitet<T>(T control) where T : ToolStripItem
        {
            if (this.listViewMainTopic.SelectedItems.Count > 0)
            {
                // wenn alle nicht bearbeitet
                if (this.listViewMainTopic.SelectedItems.Cast<ListViewItem>().Count((i => this.listViewMainTopic.GetSubItemImage(i.Index, BEARBEITET_INDEX) == IMAGE_NONE_INDEX)) == this.listViewMainTopic.SelectedItems.Count)
                {
                    // Offers to mark the rows as bearbeitet.
                    control.Text = Resources.IDS_COMMAND_TITLE_DOSSIER_BEARBEITET;
                    control.Enabled = true;
                }
                // wenn alle bearbeitet
                else if (this.listViewMainTopic.SelectedItems.Cast<ListViewItem>().ToList().Count((i => this.listViewMainTopic.GetSubItemImage(i.Index, BEARBEITET_INDEX) == IMAGE_BEARBEITET_INDEX)) == this.listViewMainTopic.SelectedItems.Count)
                {
                    control.Text = Resources.IDS_COMMAND_TITLE_DOSSIER_NICHT_BEARBEITET;
                    control.Enabled = true;
                }
                // wenn gemischt
                else
                {
                    control.Enabled = false;
                }
            }
            else
            {
                control.Enabled = false;
            }
        }

        /// <summary>
        /// Reads only the first selected row's image. If it is not 4, the flag is set to 1,
        /// otherwise to 0. The toolbar and context menu enable this command only when all selected
        /// rows agree, so the first row stands for all of them.
        /// </summary>
        private void DoChangeBearbeitetStatus()
        {
            try
            {
                var keys = this.GetSelectedKeys().ToList();

                if (keys.Count > 0)
                {
                    //BEARBEITET
                    var alleNichtBearbeitet = this.listViewMainTopic.SelectedItems.Cast<ListViewItem>().Take(1).ToList().Count((i => this.listViewMainTopic.GetSubItemImage(i.Index, BEARBEITET_INDEX) == IMAGE_BEARBEITET_INDEX)) <= 0;

                    // All ids share the version of the first key. The list only shows version 0
                    // rows, because the default where clause requires it.
                    BoDossier.SetBearbeitetFlag(keys.Select(k => (int)k.GetDbValue(0).Value).ToList(), (int)keys[0].GetDbValue(1).Value, alleNichtBearbeitet ? 1 : 0, Program.s_dbObjectFactory);

                    this.OnRefreshTopics(this.TopicName);
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Depth-first search that returns the first UCSubTopicView found under root, or null if
        /// none is found.
        /// </summary>
        private UCSubTopicView GetCurrentSubTopic(Control root)
        {
            UCSubTopicView subTopic = null;

            foreach (Control control in root.Controls)
            {
                if (control is UCSubTopicView)
                {
                    subTopic = control as UCSubTopicView;
                    break;
                }

                // Recurses into each child before moving on to the next sibling.
                subTopic = this.GetCurrentSubTopic(control);

                if (subTopic != null)
                {
                    break;
                }
            }

            return subTopic;
        }

        /// <summary>
        /// Resets the filter to the default tables and where clause, with the language id filled
        /// into both, and clears the label before refreshing.
        /// </summary>
        private void SetDefaultFilter()
        {
            // Uses this.SpracheId.Value, so an unset language id throws here.
            this.m_sFilterWhereClause = this.m_sDefaultWhereClause.Replace("#sprache_id#", this.SpracheId.Value.ToString());
            this.m_sFilterTables = this.m_sDefaultTables.Replace("#sprache_id#", this.SpracheId.Value.ToString());
            this.m_sFilterLabel = string.Empty;
            this.OnRefreshButton();
        }

        /// <summary>
        /// In the Dalrivik version, adds the cantonal number column at position 19, which is before the
        /// Sozialarbeiter column. It returns true only when the column was added, so repeated calls
        /// do not add it twice.
        /// </summary>
        private bool HandleDalrivikColumns()
        {
            // Returns false outside the Dalrivik version.
            bool bColumnsChanged = false;

            if (Program.s_bIsDalrivikVersion)
            {
                // Checked by SQL attribute name, so the column is inserted once.
                if (!this.m_ColumnDescriptors.Any(c => c.SqlAttributeName == "sh_dossier.sh_fremd_id"))
                {
                    var columnDescriptors = this.m_ColumnDescriptors.ToList();
                    // Builds a new array instead of changing the old one in place.
                    columnDescriptors.Insert(19, new CColumnDescriptorEx(Resources.IDS_NO_CANTONAL, typeof(string), HorizontalAlignment.Left, true, "sh_dossier.sh_fremd_id", false));
                    this.m_ColumnDescriptors = columnDescriptors.ToArray();
                    bColumnsChanged = true;
                }
            }

            return bColumnsChanged;
        }

        /// <summary>
        /// Disposes the designer container, which owns both image lists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It attaches imageListTab to the subtopic tabs and imageListListView to
        /// the list. The list images' index 4, "Active16.png", is the image that the Bearbeitet
        /// CASE and IMAGE_BEARBEITET_INDEX refer to.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWorkPanelDossiers));
            this.imageListListView = new System.Windows.Forms.ImageList(this.components);
            this.imageListTab = new System.Windows.Forms.ImageList(this.components);
            this.panelBkSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainSub)).BeginInit();
            this.splitContainerMainSub.Panel1.SuspendLayout();
            this.splitContainerMainSub.Panel2.SuspendLayout();
            this.splitContainerMainSub.SuspendLayout();
            this.panelBkMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSubTopics
            // 
            this.tabControlSubTopics.ImageList = this.imageListTab;
            // 
            // listViewMainTopic
            // 
            this.listViewMainTopic.SmallImageList = this.imageListListView;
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
            // imageListTab
            // 
            this.imageListTab.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTab.ImageStream")));
            this.imageListTab.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTab.Images.SetKeyName(0, "Adresse16.PNG");
            this.imageListTab.Images.SetKeyName(1, "Notiz16.PNG");
            this.imageListTab.Images.SetKeyName(2, "mind_map-26.png");
            this.imageListTab.Images.SetKeyName(3, "BOARD_16.png");
            // 
            // UCWorkPanelDossiers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCWorkPanelDossiers";
            this.SuppressSubTopicRefreshOnBrowseDialogOpen = false;
            this.panelBkSub.ResumeLayout(false);
            this.splitContainerMainSub.Panel1.ResumeLayout(false);
            this.splitContainerMainSub.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainSub)).EndInit();
            this.splitContainerMainSub.ResumeLayout(false);
            this.panelBkMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
