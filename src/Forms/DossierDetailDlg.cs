/*
 * Hosts the detail dialog for one dossier and plugs it into the browse-dialog framework of its
 * base class. Each overridden hook (InitNew/InitEdit, OnAfterInit*, ValidateControls, UpdateData,
 * InsertDb/UpdateDb, OnAfter*Db) first runs on the business object m_shDossierEx and on
 * ucSectionManager, which owns the editable sections, and reaches the base only when that
 * succeeds. A version combo box switches between version 0, the only version the section manager
 * treats as active, and other versions, and each switch reloads the dialog. A plausibility list is
 * filled by one of two SQL sources, chosen from the latest plausi source stored for the dossier,
 * and its entries lead the sections to the faulty field. Record locks taken through LockingService
 * guard saving, plausibility runs, classifying and declassifying, and window layout is read on
 * Load and written on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.Entities;
using EVSARA.Entities.Locking;
using EVSARA.Entities.Model;
using EVSARA.Entities.SektionMutation;
using EVSARA.Print;
using EVSARA.Properties;
using EVSARA.Sections;
using EVSARA.Services;
using EVSARA.Services.Administration;
using EVSARA.Services.Infrastructure;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Klassieren;
using EVSARA.Services.PlausexCentral;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;
using EVSARA.UIHelpers;

namespace EVSARA.Forms
{
    /// <summary>
    /// Most overrides below call ucSectionManager first and the base method only when the sections
    /// succeed, so a section returning false stops the base step and the whole operation returns
    /// false.
    /// </summary>
    public class DossierDetailDlg : CDbBrowseDialog
    {
        /// <summary>
        /// Business object being edited, replaced by a fresh instance in InitNew and InitEdit;
        /// InitDialog makes its DbRow the row bound to the dialog's DB controls, so everything the
        /// controls write lands in this object.
        /// </summary>
        private EVSARA.Services.ShDossierEx m_shDossierEx;
        private RenderStyle m_renderStyle;
        /// <summary>
        /// Key of a plausibility message to preselect. DossierDetailDlg_Load compares only its
        /// first key value, as a string, against the first key value of each list item's CDbKey
        /// tag.
        /// </summary>
        private CDbKey m_dbPlausiKey;
        /// <summary>
        /// True only while EditItem is inside base.EditItem. SetLock checks it, so loading another
        /// item through the browse buttons neither takes a lock nor shows the lock prompt.
        /// </summary>
        private bool m_bEditItem;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainerInner;
        private EVSARA.Sections.UCSectionManager ucSectionManager;
        private Concevis.Windows.Controls.CPanel panelPlausi;
        private System.Windows.Forms.PictureBox pictureBox1;
        protected Concevis.Windows.Controls.Db.CDbListView listViewPlausiregeln;
        protected Concevis.Windows.Controls.CHeaderBar headerBarPlausi;
        private System.Windows.Forms.ImageList imageListPlausi;
        private Concevis.Windows.Controls.CHeaderBar headerBarTitle;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxVersion;
        private System.Windows.Forms.Button buttonPlausi;
        private System.Windows.Forms.SplitContainer splitContainerOuter;
        private Concevis.Windows.Controls.CPanel panelHelp;
        private EVSARA.Controls.TransparentCheckBox checkBoxHelpHorizontal;
        private EVSARA.Controls.TransparentCheckBox checkBoxHelpPinned;
        protected Concevis.Windows.Controls.CHeaderBar headerBarHelp;
        private Concevis.Windows.Controls.CPanel panelHelpContent;
        private System.Windows.Forms.WebBrowser webBrowserHelp;
        private System.Windows.Forms.Button buttonChangeDossier;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonPlausiLast;
        private System.Windows.Forms.Button buttonPlausiNext;
        private System.Windows.Forms.Button buttonPlausiPrev;
        private System.Windows.Forms.Button buttonPlausiFirst;
        protected System.Windows.Forms.Label labelPlausiPosition;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button buttonDeklassieren;
        private System.Windows.Forms.Button buttonKlassieren;
        private EVSARA.Controls.TransparentCheckBox checkBoxHilfe;
        private EVSARA.Controls.TransparentCheckBox checkBoxPlausis;
        private EVSARA.Controls.TransparentCheckBox checkBoxSektionen;
        private System.Windows.Forms.ToolTip toolTipPlausi;
        private System.Windows.Forms.Button buttonDrucken;

        /// <summary>
        /// Null until InitNew or InitEdit has run; callers outside the dialog get the same instance
        /// the controls are bound to, not a copy.
        /// </summary>
        public EVSARA.Services.ShDossierEx ShDossierEx {
            get {
                return this.m_shDossierEx;
            }
        }

        /// <summary>
        /// Read only in ApplyRenderStyle, which runs at the end of LoadSettings during Load, so a
        /// value set after Load shows no effect until LoadSettings runs again.
        /// </summary>
        public RenderStyle RenderStyle {
            get {
                return this.m_renderStyle;
            }
            set {
                this.m_renderStyle = value;
            }
        }

        /// <summary>
        /// Defaults to Gray; like RenderStyle it is pushed to the header bar, the plausi panel and
        /// the sections only by ApplyRenderStyle.
        /// </summary>
        public System.Drawing.Color BorderColor {
            get {
                return this.m_borderColor;
            }
            set {
                this.m_borderColor = value;
            }
        }

        public WebBrowser WebBrowserHelp {
            get {
                return this.webBrowserHelp;
            }
            set {
                this.webBrowserHelp = value;
            }
        }

        /// <summary>
        /// Maps a variable number such as "V01.00" to its Variable, including the DB controls that
        /// show it; CollectVariables rebuilds it during Load, and GetShLeistungsartId,
        /// SetBackColors and CheckNotify all look values up here.
        /// </summary>
        public Dictionary<string, Services.Variable> VariableList {
            get {
                return this.m_VariableList;
            }
            set {
                this.m_VariableList = value;
            }
        }

        /// <summary>
        /// Label texts for the current language, loaded once in the constructor and handed to the
        /// sections in SetLabels.
        /// </summary>
        public Dictionary<string, string> LabelList {
            get {
                return this.m_LabelList;
            }
            set {
                this.m_LabelList = value;
            }
        }

        /// <summary>
        /// Set by the caller before the dialog loads to jump straight to one plausibility message;
        /// null means no preselection.
        /// </summary>
        public CDbKey PlausiID {
            get {
                return this.m_dbPlausiKey;
            }
            set {
                this.m_dbPlausiKey = value;
            }
        }

        /// <summary>
        /// When false, CheckAnfangszustand and CheckAbschluss show no hints; buttonKlassieren_Click
        /// clears it around its save so the reload triggered by that save stays silent.
        /// </summary>
        public bool CheckKlassierung {
            get {
                return this.m_bCheckKlassierung;
            }
            set {
                this.m_bCheckKlassierung = value;
            }
        }

        private Dictionary<string, Services.Variable> m_VariableList = new Dictionary<string, Variable>();
        private Dictionary<string, string> m_LabelList = new Dictionary<string, string>();
        /// <summary>
        /// Floating window that receives panelHelp when the help is unpinned; it lives as long as
        /// the dialog and is closed in DossierDetailDlg_FormClosing.
        /// </summary>
        private HelpForm m_helpForm = new HelpForm();

        /// <summary>
        /// SQL FROM and WHERE templates for the two plausi sources, built in the constructor; the
        /// WHERE templates hold #sh_dossier_id#, #version# and #sprache_id# placeholders that
        /// FillListViewPlausiData replaces.
        /// </summary>
        private string m_sPlausiDefaultTables = String.Empty;
        private string m_sPlausiDefaultWhereClause = String.Empty;
        private string m_sPlausiPlausExDefaultTables = String.Empty;
        private string m_sPlausiPlausExDefaultWhereClause = String.Empty;

        /// <summary>
        /// Source of the rows now shown in listViewPlausiregeln; DrawSubItem picks its column
        /// descriptor list from it and ShowPlausiError passes it on to the sections.
        /// </summary>
        private BoPlausi.ePlausiSource m_currentPlausiSource = BoPlausi.ePlausiSource.eEVSARA;
        private System.Drawing.Color m_borderColor = System.Drawing.Color.Gray;
        private bool m_bCheckKlassierung = true;

        /// <summary>
        /// Column layout for plausibility results stored in sh_dossier_plausi; the last string of
        /// each entry is the SQL expression selected for that column. The status column selects the
        /// constant 3, the same value the PlausEx list builds as "0 + 3".
        /// </summary>
        public static CColumnDescriptorEx[] s_myPlausiColumnDescriptors =
        {
            new CColumnDescriptorEx(Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "sh_dossier_plausi.plausimeldung_id", true),
            new CColumnDescriptorEx("sektions", typeof(string), HorizontalAlignment.Left, true, "vw_plausi.sektions", true),
            new CColumnDescriptorEx("sprung_varno", typeof(string), HorizontalAlignment.Left, true, "vw_plausi.sprung_varno", true),
            new CColumnDescriptorEx(Resources.IDS_STATUS, typeof(System.Drawing.Image), HorizontalAlignment.Left, false, "3", false, 60),
            new CColumnDescriptorEx(Resources.IDS_PLAUSIVERSION, typeof(string), HorizontalAlignment.Right, false, "v_plausiversion.identifikation", false, 90),
            new CColumnDescriptorEx(Resources.IDS_IDENTIFIKATION, typeof(string), HorizontalAlignment.Right, false, "vw_plausi.identifikation", false, 80),
            new CColumnDescriptorEx(Resources.IDS_REGELKLASSE, typeof(string), HorizontalAlignment.Left, false, "v_plausiregel_klasse_bez.bezeichnung", false, 160),
            new CColumnDescriptorEx(Resources.IDS_MELDUNGKLASSE, typeof(string), HorizontalAlignment.Left, false, "v_plausimeldung_klasse_bez.bezeichnung", false, 160),
            new CColumnDescriptorEx(Resources.IDS_BESCHREIBUNG, typeof(string), HorizontalAlignment.Left, true, "v_plausimeldung_bez.meldung", false, 850)
        };

        /// <summary>
        /// Column layout for results stored in sh_dossier_plausi_plausex. The sektions column is a
        /// SQL string literal listing every SectionID value below 200 joined by commas; with enum
        /// values 1, 2, 150 and 210 it becomes '1,2,150'.
        /// </summary>
        public static CColumnDescriptorEx[] s_myPlausiPlausExColumnDescriptors =
        {
            new CColumnDescriptorEx(Resources.IDS_ID, typeof(int), HorizontalAlignment.Right, false, "sh_dossier_plausi_plausex.plausi_nr", true),
            new CColumnDescriptorEx("sektions", typeof(string), HorizontalAlignment.Left, true, "'" + string.Join(",", Enum.GetValues(typeof(SectionID)).Cast<int>().Where(x => x < 200)) + "'", true),
            new CColumnDescriptorEx(Resources.IDS_VARIABLEN_NUMMER, typeof(string), HorizontalAlignment.Right, false, "ISNULL(sh_dossier_plausi_plausex.variabel_nr, ' ')", true),
            new CColumnDescriptorEx(Resources.IDS_STATUS, typeof(System.Drawing.Image), HorizontalAlignment.Left, false, "0 + 3", false, 60),
            new CColumnDescriptorEx(Resources.IDS_PLAUSIVERSION, typeof(string), HorizontalAlignment.Right, false, "board.plausiversion", false, 90),
            new CColumnDescriptorEx(Resources.IDS_PLAUSI_NUMMER, typeof(int), HorizontalAlignment.Right, false, "sh_dossier_plausi_plausex.plausi_nr", false),
            new CColumnDescriptorEx(Resources.IDS_VARIABLEN_NUMMER, typeof(string), HorizontalAlignment.Right, false, "sh_dossier_plausi_plausex.variabel_nr", false, 90),
            new CColumnDescriptorEx(Resources.IDS_MELDUNG, typeof(string), HorizontalAlignment.Left, false, "sh_dossier_plausi_plausex.meldung", false, 850),
            new CColumnDescriptorEx(Resources.IDS_PHASE, typeof(int), HorizontalAlignment.Right, false, "sh_dossier_plausi_plausex.phase_nr", false, 160),
            new CColumnDescriptorEx(Resources.IDS_ETAPPE, typeof(int), HorizontalAlignment.Right, false, "sh_dossier_plausi_plausex.etappe_nr", false, 100)
        };
        #region Standard Methods

		/// <summary>
		/// The order matters: controls must exist before labels and sections are set up, and
		/// InitializeSections hooks the section events before any data is loaded, so the first load
		/// already raises them into this dialog.
		/// </summary>
		public DossierDetailDlg() {
                InitializeComponent();
                LoadLabels();
                InitializeSections();

                // The EVSARA layout is the starting layout; FillListViewPlausiData switches to the
                // PlausEx layout when that source is the latest one.
                this.listViewPlausiregeln.InitListViewColumns(s_myPlausiColumnDescriptors);

                // Every plausi row is joined to its message, rule class, message class, text and
                // plausi version views, and to the dossier row of the same id and version, so rows
                // without a match in any view are left out.
                m_sPlausiDefaultTables = "sh_dossier_plausi " +
                    "JOIN vw_plausi ON vw_plausi.plausimeldung_id = sh_dossier_plausi.plausimeldung_id " +
                    "JOIN v_plausiregel_klasse_bez ON v_plausiregel_klasse_bez.plausiregel_klasse_id = vw_plausi.plausiregel_klasse_id " +
                    "JOIN v_plausimeldung_klasse_bez ON v_plausimeldung_klasse_bez.plausimeldung_klasse_id = vw_plausi.plausimeldung_klasse_id " +
                    "JOIN v_plausimeldung_bez ON v_plausimeldung_bez.plausimeldung_id = sh_dossier_plausi.plausimeldung_id " +
                    "JOIN v_plausiversion ON v_plausiversion.plausiversion_id = sh_dossier_plausi.plausiversion_id " +
                    "JOIN sh_dossier ON sh_dossier.sh_dossier_id = sh_dossier_plausi.sh_dossier_id AND sh_dossier.version = sh_dossier_plausi.version ";

                // Besides dossier id and version, all three text views are forced to one language:
                // they are chained to each other and the last one to #sprache_id#.
                m_sPlausiDefaultWhereClause = "sh_dossier_plausi.sh_dossier_id = #sh_dossier_id# AND sh_dossier_plausi.version = #version# " +
                    "AND v_plausimeldung_klasse_bez.sprache_id = v_plausiregel_klasse_bez.sprache_id AND v_plausiregel_klasse_bez.sprache_id = v_plausimeldung_bez.sprache_id AND v_plausimeldung_bez.sprache_id = #sprache_id# ";
                // Each PlausEx row is joined to a single board row: the subquery takes the board
                // linked to the dossier with the newest export_date_time, so the plausiversion
                // column shows the version of that most recent export.
                m_sPlausiPlausExDefaultTables = "sh_dossier_plausi_plausex " +
                        " JOIN sh_dossier ON sh_dossier.sh_dossier_id = sh_dossier_plausi_plausex.sh_dossier_id AND sh_dossier.version = sh_dossier_plausi_plausex.version " +
                        " JOIN board ON board.board_id = " +
                        "(SELECT TOP 1 board_sh_dossier.board_id FROM board_sh_dossier JOIN board ON board.board_id = board_sh_dossier.board_id " +
                        "WHERE board_sh_dossier.sh_dossier_id = sh_dossier_plausi_plausex.sh_dossier_id " +
                        "ORDER BY board.export_date_time DESC) ";
                // No language filter here; the #sprache_id# replacement in FillListViewPlausiData
                // simply finds nothing to replace in this template.
                m_sPlausiPlausExDefaultWhereClause = " sh_dossier_plausi_plausex.sh_dossier_id = #sh_dossier_id# " +
                    " AND sh_dossier_plausi_plausex.version = #version# ";
            }

        #endregion Standard Methods

        #region Sektionen, Kategorien, Variablen
        /// <summary>
        /// Wires section events to this dialog. GetSection may return null when a section is not
        /// present, so each subscription is guarded; the three Leistungen sections all report
        /// version changes to the same handler.
        /// </summary>
        private void InitializeSections() 
        {
            // Write Change Notification Delegates
            this.ucSectionManager.Initialize(this);
            // A direct cast, not "as": a section registered under this id with another type would
            // throw here instead of being skipped.
            UCSectionIdAntragsteller idAntragsteller = (UCSectionIdAntragsteller)this.ucSectionManager.GetSection(Services.Interfaces.SectionID.ID_ANTRAGSTELLER);
            if (idAntragsteller != null) {
                idAntragsteller.DossierLeistungsartChanged += this.OnDossierLeistungsartChanged;
                idAntragsteller.AntragstellerChanged += this.OnAntragstellerChanged;
            }
            UCSectionVerwaltungLeistungen sectionLeistungenBasis = (UCSectionVerwaltungLeistungen)this.ucSectionManager.GetSection(Services.Interfaces.SectionID.VERWALTUNG_LEISTUNGEN_BASE);
            if (sectionLeistungenBasis != null) {
                sectionLeistungenBasis.DossierVersionChanged += this.OnDossierVersionChanged;
            }
            UCSectionVerwaltungLeistungenAlbv sectionLeistungenAlbv = (UCSectionVerwaltungLeistungenAlbv)this.ucSectionManager.GetSection(Services.Interfaces.SectionID.VERWALTUNG_LEISTUNGEN_ALBV);
            if (sectionLeistungenAlbv != null) {
                sectionLeistungenAlbv.DossierVersionChanged += this.OnDossierVersionChanged;
            }
            UCSectionVerwaltungLeistungenZlZh sectionLeistungenZl2016 = (UCSectionVerwaltungLeistungenZlZh)this.ucSectionManager.GetSection(Services.Interfaces.SectionID.VERWALTUNG_LEISTUNGEN_ZLZH);
            if (sectionLeistungenZl2016 != null) {
                sectionLeistungenZl2016.DossierVersionChanged += this.OnDossierVersionChanged;
            }
        }
        #endregion Sektionen, Kategorien, Variablen 

        #region Data

        /// <summary>
        /// Signals that a new DB item is being inserted.
        /// </summary>
        protected override bool InitNew() {
            bool bRetval = false;

            // A new dossier starts as a fresh business object; its fields are preset below before
            // InitDialog binds its row to the controls, so the controls show these presets.
            this.m_shDossierEx = new EVSARA.Services.ShDossierEx(Program.s_bIsDalrivikVersion);

            // New dossiers always start at version 0, the active version that sections may edit.
            this.m_shDossierEx.DbKey.GetDbValue(ShDossier.DBV_VERSION).Value = 0;
            // Preset values the new record carries until the user changes them; MutUsr is taken
            // from the connected user number.
            this.m_shDossierEx.GemeindeId = -9;
            this.m_shDossierEx.MutUsr = (int)Program.s_dbConnectedBenutzerNr.Value;
            this.m_shDossierEx.Adresse.AdressgruppeId = 1;
            this.m_shDossierEx.Neubezuegerrecord = 0;

            InitDialog();

            // A new dossier has no other version to fall back on, so declassifying stays disabled.
            this.buttonDeklassieren.Enabled = false;

            // The base is asked to start the insert only after the sections accepted InitNew;
            // otherwise false is returned and the dialog does not open for insertion.
            if ( this.ucSectionManager.InitNew()) {
                bRetval = base.InitNew();
            }

            return bRetval;
        }


        /// <summary>
        /// Wraps base.EditItem with m_bEditItem so SetLock stays silent while the item is loaded;
        /// the flag is reset before returning, but not if base.EditItem throws.
        /// </summary>
        protected override bool EditItem( int nIndex ) {
            this.m_bEditItem = true;
            bool bResult = base.EditItem (nIndex);
            this.m_bEditItem = false;
            return bResult;
        }
        /// <summary>
        /// Signals that an existing DB item is being edited.
        /// </summary>
        protected override bool InitEdit() {
            bool bRetval = false;

            // A fresh business object is created and given the dialog key: key value 0 is the
            // dossier id and key value 1 the version, the same positions FillListViewPlausiData
            // substitutes into its WHERE clause.
            this.m_shDossierEx = new EVSARA.Services.ShDossierEx(Program.s_bIsDalrivikVersion);
            this.m_shDossierEx.DbKey.GetDbValue(0).Value = DbKey.GetDbValue(0).Value;
            this.m_shDossierEx.DbKey.GetDbValue(1).Value = DbKey.GetDbValue(1).Value;
            InitDialog();

            // Optimistic locking on the dossier row compares the mutation date column, so a row
            // changed elsewhere since loading is detected at save time.
            EnableOptimisticLocking( String.Empty, ShDossier.DBC_MUT_DAT );

            if ( this.ucSectionManager.InitEdit()) {
                bRetval = base.InitEdit();
            }

            // The address row is protected the same way; this runs after base.InitEdit so it
            // applies to the address that InitEdit has loaded.
            ShDossierEx.Adresse.EnableOptimisticLocking( String.Empty, RowBase.DBC_MUT_DAT );
            // Plausi list counts are shown only in edit mode, so the label is set once the
            // operation is known.
            DisplayPlausiPosition();

            return bRetval;
        }

        /// <summary>
        /// Shows an information box when, for the active version 0 and with checks enabled, the
        /// data layer reports the initial state as missing; the message is filled with dossier
        /// number, surname and first name.
        /// </summary>
        private void CheckAnfangszustand() {
            if (m_bCheckKlassierung && m_shDossierEx.Version == 0 && BoDossier.IsAnfangszustandMissing(m_shDossierEx.ShDossierId, m_shDossierEx.Version, this.DbObjectFactory)) {
                MessageBox.Show(String.Format(Resources.IDS_DOSSIER_ANFANGSZUSTAND_MISSING, m_shDossierEx.Dossiernummer, m_shDossierEx.Adresse.Nachname, m_shDossierEx.Adresse.Vorname), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same pattern as CheckAnfangszustand, but asks whether the reference date for the
        /// dossier's service type is missing.
        /// </summary>
        private void CheckAbschluss() {
            if (m_bCheckKlassierung && m_shDossierEx.Version == 0 && BoDossier.IsStichtagMissing(m_shDossierEx.ShDossierId, m_shDossierEx.Version, m_shDossierEx.ShLeistungsartId, this.DbObjectFactory)) {
                MessageBox.Show(String.Format(Resources.IDS_DOSSIER_STICHTAG_MISSING, m_shDossierEx.Dossiernummer, m_shDossierEx.Adresse.Nachname, m_shDossierEx.Adresse.Vorname), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Gets/retrieves all required initialization data for the dialog to come up.
        /// Attention:  The DbRow bound to the DbControls gets swapped to the BoShDossierEx DbRow!
        /// </summary>
        protected void InitDialog() {
            // From here on, the base dialog reads and writes the business object's own row, so
            // saving the dialog saves m_shDossierEx; the factory is copied so that row uses the
            // dialog's database access.
            this.m_DbRow = this.m_shDossierEx.DbRow;
            this.m_DbRow.DbObjectFactory = this.DbObjectFactory;

            // The version combo is bound directly to the version value inside the key, so
            // selecting an item and the key stay on one object.
            comboBoxVersion.DbValue = this.m_shDossierEx.DbKey.GetDbValue(ShDossier.DBV_VERSION);

            // Categories are only built when the dependent entities could be set up; on failure
            // the header text stays as it was and no categories appear.
            if ( this.m_shDossierEx.InitDependentEntities()) {  // Initialize all Dependent Business Objects
                // load stored data into listviews
                this.headerBarTitle.Text = "";

                this.ucSectionManager.InitCategories();
            }
        }


        /// <summary>
        /// Runs after a new record is prepared: sections are built and enabled, the header and
        /// version list filled, and the first version entry selected before the sections and the
        /// base get their turn.
        /// </summary>
        protected override bool OnAfterInitNew() {
            bool bRetval = false;

            this.ucSectionManager.InitSections();
            this.ucSectionManager.InitSectionEnabled();

            RefreshHeaderBar();
            this.InitComboboxes();

            this.comboBoxVersion.SelectedIndex = 0;

            if (this.ucSectionManager.OnAfterInitNew()) {
                bRetval = base.OnAfterInitNew();
            }

            return bRetval;
        }


        /// <summary>
        /// Called when all data has been loaded from the database.
        /// </summary>
        protected override bool OnAfterInitEdit() {
            bool bRetval = false;

            // Dependent entities are set up again after loading, then read from the database; when
            // reading fails, false is returned at once and neither sections nor base finish the
            // edit setup.
            this.m_shDossierEx.InitDependentEntities();
            this.ucSectionManager.InitSections();

            if ( this.m_shDossierEx.LoadDependentEntities(Program.s_dbObjectFactory, true) )
            {
                this.ucSectionManager.InitSectionEnabled();
            }
            else
            {
                return false;
            }

            RefreshHeaderBar();
            this.InitComboboxes();

            this.comboBoxVersion.SelectItem(this.m_shDossierEx.DbKey.GetDbValue(ShDossier.DBV_VERSION));

            // Reads the version from the selected combo item; after SelectItem this is the
            // dossier's version, and version 0 cannot be declassified.
            if ((int)((CDbValueInt32)(this.comboBoxVersion.SelectedItem as CDbComboBox.CDbComboBoxItem).DbValue).Value == 0) {
                buttonDeklassieren.Enabled = false;
            }
            else {
                buttonDeklassieren.Enabled = Program.s_UserPermissions.HasPermission(Permission.KlassierungErgaenzen);
            }

            if ( this.ucSectionManager.OnAfterInitEdit() ) {
                bRetval = base.OnAfterInitEdit();
            }

            // After setup succeeds or fails, the last mutation info is shown and the two
            // classification hints run; both hints only fire for version 0.
            ucSectionManager.ShowLastMutationInfo();

            CheckAnfangszustand();
            CheckAbschluss();

            return bRetval;
        }

        /// <summary>
        /// Saves an existing dossier. When the lock state is Locked rather than Self or NotLocked,
        /// the save is skipped and true is returned, so the caller proceeds as if it had saved.
        /// </summary>
        protected override bool UpdateDb() {
            LockingService ls = new LockingService(this.DbObjectFactory);

            RecordLocking recordLocking;
            if (ls.GetLockState(out recordLocking, Program.s_LockingUser, ShDossier.StaticTableName, Program.s_LockingGuid, this.m_shDossierEx.ShDossierId, this.m_shDossierEx.Version) == LockingState.Locked)
            {
                return true;
            }

            bool result = base.UpdateDb();

            try
            {
                if (result)
                {
                    // After a successful write the error markers are cleared and the dossier lock
                    // is released; a failure while unlocking is only traced and does not change
                    // the result.
                    ResetErrorState();
                    ls.Unlock(Program.s_LockingUser, ShDossier.StaticTableName, Program.s_LockingGuid,
                        this.m_shDossierEx.ShDossierId, this.m_shDossierEx.Version);
                }

            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
            return result;
        }

        /// <summary>
        /// In edit mode the lock on the dossier version is released before the base cancels; any
        /// exception is traced so cancelling always reaches base.OnCancel.
        /// </summary>
        protected override bool OnCancel() {
            try {
                if (this.m_eDbOperation == DbOperation.OperationEdit) {
                    LockingService ls = new LockingService(this.m_DbObjectFactory);
                    ls.Unlock(Program.s_LockingUser, ShDossier.StaticTableName, Program.s_LockingGuid,
                        this.ShDossierEx.ShDossierId, this.ShDossierEx.Version);
                }

            } catch (Exception ex) {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
            return base.OnCancel();
        }

        /// <summary>
        /// Load handler: the early return skips all setup when the dialog was already marked Abort
        /// during initialisation.
        /// </summary>
        void DossierDetailDlg_Load(object sender, EventArgs e) {

            if ( this.DialogResult == DialogResult.Abort) {
                return;
            }

            // Taken before LoadSettings resizes the form, so the designer size becomes the
            // smallest size the user can shrink the window to.
            this.MinimumSize = this.Size;

            LoadSettings();

            // Variables must be collected before SetLabels, which hands m_VariableList to the
            // sections.
            CollectVariables();
            SetLabels();
            EnableButtons();

            if (PlausiID != null) {
                // Matches by the string form of the first key value; with PlausiID key 17 the item
                // whose tag starts with 17 is chosen, or none if no row carries it.
                ListViewItem listViewItem = this.listViewPlausiregeln.Items.OfType<ListViewItem>()
                    .Where(i => (((CDbKey)i.Tag).GetDbValue(0).Value).ToString() == PlausiID.GetDbValue(0).Value.ToString())
                    .FirstOrDefault();

                if (listViewItem != null) {
                    listViewPlausiregeln.SelectItem(listViewItem.Index, true);

                    // the field is focused once the dialog is shown; a hidden form takes no focus
                    BeginInvoke(new MethodInvoker(ShowPlausiError));
                }

                // A preselected plausi makes sure the plausi panel is visible even if the saved
                // setting had hidden it.
                if (!checkBoxPlausis.Checked) {
                    checkBoxPlausis.Checked = true;
                }
            }

            this.DisplayPlausiPosition();
        }

        /// <summary>
        /// Labels depend only on the program's language, so they are loaded once in the
        /// constructor.
        /// </summary>
        private void LoadLabels()
        {
            this.m_LabelList = BoLabel.GetLabelList(Program.s_dbObjectFactory, (int)Program.s_SpracheId.Value);
        }

        /// <summary>
        /// Builds the variable list in three steps: the variables for the current language, then
        /// their filter colours, then the DB controls the sections register for each variable;
        /// SetBackColors then uses the finished list.
        /// </summary>
        private void CollectVariables()
        {
            this.m_VariableList = BoVariable.GetVariableList(Program.s_dbObjectFactory, (int)Program.s_SpracheId.Value);
            this.m_VariableList = BoFilter.GetFilterfarben(this.m_VariableList, Program.s_dbObjectFactory);
            this.m_VariableList = ucSectionManager.CollectDbControls(this.m_VariableList);

            SetBackColors("");
        }


        private void SetLabels()
        {
            this.ucSectionManager.SetLabels(m_VariableList, m_LabelList);
        }

        /// <summary>
        /// Buttons follow the user's permissions; printing also needs an existing dossier, since
        /// buttonDrucken_Click prints only in edit mode.
        /// </summary>
        private void EnableButtons()
        {
            buttonKlassieren.Enabled = Program.s_UserPermissions.HasPermission(Permission.KlassierungErgaenzen);
            buttonPlausi.Enabled = Program.s_UserPermissions.HasPermission(Permission.PlausibilitaetKorrigieren);
            buttonDrucken.Enabled = Program.s_UserPermissions.HasPermission(Permission.Druck) && this.Operation == DbOperation.OperationEdit;
        }

        /// <summary>
        /// When unsaved changes exist, OK is usable and the dialog is not closing with OK, the user
        /// picks Yes to save through OnOk, No to close without saving, or Cancel to keep the dialog
        /// open.
        /// </summary>
        void DossierDetailDlg_FormClosing(object sender, FormClosingEventArgs e) {
            if (IsModified() && this.buttonOk.Enabled && this.DialogResult != DialogResult.OK) {
                DialogResult res = MessageBox.Show(Resources.IDS_LETZTE_AENDERUNGEN_SPEICHERN, Resources.IDS_AENDERUNGEN_SPEICHERN, MessageBoxButtons.YesNoCancel);

                if (res == DialogResult.Cancel) {
                    e.Cancel = true;
                }
                else if (res == DialogResult.Yes) {
                    this.OnOk();
                }
            }
            // Settings are written and the help window and browser released only when closing goes
            // ahead, so a cancelled close keeps everything alive.
            if (!e.Cancel) {
                this.SaveSettings();
                this.m_helpForm.Close();
                if (this.webBrowserHelp != null) {
                    this.webBrowserHelp.Dispose();
                }
            }
        }

        /// <summary>
        /// Restores the window layout from the user configuration under the user key plus the form
        /// name; every value falls back to the current layout or to 1 (checked) when nothing was
        /// stored.
        /// </summary>
        private void LoadSettings() {
            string key = Program.s_sUserConfigKeyName + "\\" + this.Name;

            this.Size = (Size)CConfigurationManager.ReadConfigPoint(CConfigurationManager.Scope.UserConfig, key, "FormSize", (Point)this.Size);
            this.Location = CConfigurationManager.ReadConfigPoint(CConfigurationManager.Scope.UserConfig, key, "FormPosition", this.Location);
            // Position and size are checked only after both are read; the state comes afterwards,
            // and Manual start position keeps Windows from moving the form again.
            this.CheckPositionAndSize();
            this.WindowState = (FormWindowState)CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, key, "FormState", (int)FormWindowState.Normal);
            this.StartPosition = FormStartPosition.Manual;

            // Setting the check boxes fires their CheckedChanged handlers, so pinning, orientation
            // and panel visibility are applied right here rather than later.
            this.checkBoxHelpHorizontal.Checked = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, key, "HelpHorizontal", 1) == 1;
            this.checkBoxHelpPinned.Checked = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, key, "HelpPinned", 1) == 1;
            this.splitContainerOuter.SplitterDistance = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, key, "SplitterDistanceOuter", this.splitContainerOuter.SplitterDistance);
            this.splitContainerInner.SplitterDistance = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, key, "SplitterDistanceInner", this.splitContainerInner.SplitterDistance);
            this.checkBoxSektionen.Checked = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, key, "Sektionen", 1) == 1;
            this.checkBoxPlausis.Checked = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, key, "Plausis", 1) == 1;
            this.checkBoxHilfe.Checked = CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, key, "Hilfe", 1) == 1;

            this.listViewPlausiregeln.LoadSettings(key);
            // List view and sections store their own settings under the same key, which
            // SaveSettings writes back in the same way.
            this.ucSectionManager.LoadSettings(Program.s_sUserConfigKeyName + "\\" + this.Name);

            ApplyRenderStyle();
        }

        /// <summary>
        /// Mirror of LoadSettings; booleans are stored as 1 or 0, the values LoadSettings compares
        /// against 1.
        /// </summary>
        private void SaveSettings() {
            string key = Program.s_sUserConfigKeyName + "\\" + this.Name;

            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.UserConfig, key, "FormState", (int)this.WindowState);
            CConfigurationManager.WriteConfigPoint(CConfigurationManager.Scope.UserConfig, key, "FormPosition", this.Location);
            CConfigurationManager.WriteConfigPoint(CConfigurationManager.Scope.UserConfig, key, "FormSize", (Point)this.Size);
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.UserConfig, key, "HelpHorizontal", this.checkBoxHelpHorizontal.Checked ? 1 : 0);
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.UserConfig, key, "HelpPinned", this.checkBoxHelpPinned.Checked ? 1 : 0);
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.UserConfig, key, "SplitterDistanceOuter", this.splitContainerOuter.SplitterDistance);
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.UserConfig, key, "SplitterDistanceInner", this.splitContainerInner.SplitterDistance);
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.UserConfig, key, "Sektionen", this.checkBoxSektionen.Checked ? 1 : 0);
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.UserConfig, key, "Plausis", this.checkBoxPlausis.Checked ? 1 : 0);
            CConfigurationManager.WriteConfigInt(CConfigurationManager.Scope.UserConfig, key, "Hilfe", this.checkBoxHilfe.Checked ? 1 : 0);

            this.listViewPlausiregeln.SaveSettings(key);
            this.ucSectionManager.SaveSettings(Program.s_sUserConfigKeyName + "\\" + this.Name);
        }

        /// <summary>
        /// The version list query depends on the operation and the dossier id, so it is rebuilt for
        /// each new or edited dossier.
        /// </summary>
        private void InitComboboxes()
        {
            this.comboBoxVersion.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetVersionQuery(this.m_eDbOperation, this.m_shDossierEx.DbKey.GetDbValue(0), Program.s_dbObjectFactory));
        }

        #endregion Data

        #region Event Handlers
        /// <summary>
        /// Pushes the dialog's render style and border colour to the title bar, the plausi panel
        /// and every section.
        /// </summary>
        private void ApplyRenderStyle() {
            this.headerBarTitle.Renderer = this.RenderStyle;
            this.headerBarTitle.BorderColor = this.BorderColor;

            this.panelPlausi.BorderColor = this.BorderColor;

            this.ucSectionManager.ApplyRenderStyle( this.RenderStyle, this.BorderColor );
        }

        /// <summary>
        /// Sections clear their markers before the base, and the back colours are applied
        /// afterwards so clearing errors does not wipe the filter colours.
        /// </summary>
        protected override void ResetErrorState() {
            this.ucSectionManager.ResetErrorState();
            base.ResetErrorState();
            this.SetBackColors("");
        }

        /// <summary>
        /// Colours the section controls by the filter of the current service type; when no filter
        /// id can be found nothing is recoloured.
        /// </summary>
        public void SetBackColors(string sTag)
        {
            int? leistungsfilterId = this.GetLeistungsfilterId();
            if (leistungsfilterId != null) { 
                this.ucSectionManager.SetBackColors(leistungsfilterId.Value, this.m_VariableList, sTag);
            }
        }

        /// <summary>
        /// Returns null when "V01.00" is not in the variable list, so callers skip colouring. With
        /// the variable present, a selected service type is mapped to its filter id, and no
        /// selection falls back to filter 1.
        /// </summary>
        public int? GetLeistungsfilterId()
        {
            int? leistungsfilterId = null;
            if (this.m_VariableList.ContainsKey("V01.00"))
            {
                var leistungsArt = this.GetShLeistungsartId();
                if (leistungsArt != null)
                {
                    leistungsfilterId = BoShLeistungsart.GetLeistungsfilterId(leistungsArt.Value, Program.s_dbObjectFactory);
                }
                else
                {
                    leistungsfilterId = 1;
                }
            }

            return leistungsfilterId;
        }

        /// <summary>
        /// With "V01.00" present the value comes from the selected item of its first combo box, so
        /// an unsaved choice counts; without the variable it comes from the stored business object,
        /// which may also be null.
        /// </summary>
        private int? GetShLeistungsartId() {
            int? leistungsArt = null;
            if (m_VariableList != null && m_VariableList.ContainsKey("V01.00")) {
                CDbValueInt32 shLeistungsartId = null;
                // Assumes the first control registered for "V01.00" is a CDbComboBox whose
                // selected value is a CDbValueInt32; null means nothing is selected.
                shLeistungsartId = (CDbValueInt32)((CDbComboBox)m_VariableList["V01.00"].SectionDbControlList[0].DbControl).GetSelectedValue();
                if (shLeistungsartId != null) {
                    leistungsArt = (int)shLeistungsartId.Value;
                }
            }
            else {
                leistungsArt = m_shDossierEx.ShLeistungsartId;
            }
            return leistungsArt;
        }

        public bool HasLeistungsart() {
            return this.GetShLeistungsartId() != null;
        }

        /// <summary>
        /// Saves only when something changed or the dossier is new. Unchanged dossiers and dossiers
        /// held by another lock return true without touching the database.
        /// </summary>
        protected override bool SaveDb() {

            if (this.IsModified() || this.Operation == DbOperation.OperationNew)
            {
                // TryLock only does something in edit mode; for a new dossier it returns NotLocked
                // and the insert goes ahead.
                if (this.TryLock() == LockingState.Locked)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            bool bResult = base.SaveDb();

            // Printing needs a stored dossier, so the button is enabled once the first successful
            // save happened and the user may print.
            if (bResult && Program.s_UserPermissions.HasPermission(Permission.Druck)) {
                this.buttonDrucken.Enabled = true;
            }

            return bResult;
        }

        /// <summary>
        /// Saves and keeps the dialog open: after a good save the browse list row is updated (edit)
        /// or appended (new), the dialog reloads in edit mode, and buttons and position are
        /// refreshed.
        /// </summary>
        protected bool OnSaveAndContinue () {
            bool bResult = this.SaveDb();

            if (bResult) {
                this.m_bDidSave = true;

                if (this.DbListView != null) {
                    // Updating uses the first selected index of the browse list, so the item being
                    // edited must still be selected there.
                    if (this.Operation == DbOperation.OperationEdit)
                        this.UpdateRow(this.DbListView.SelectedIndices[0]);
                    else if (this.Operation == DbOperation.OperationNew)
                        this.AppendRow();
                }

                this.OnReloadDialog(DbOperation.OperationEdit);
                this.EnableBrowseButtons();
                this.EnableButtons();
                this.DisplayPosition();
            }

            return bResult;
        }


        /// <summary>
        /// Returns true when nothing needs saving. Otherwise it saves, asking first unless the user
        /// setting DossierSpeichernNachfrage is 0; answering No returns false, so callers stop
        /// their operation.
        /// </summary>
        public bool SaveBeforeOperation(string sText, string sCaption)
        {
            bool bResult = true;
            if (this.IsModified() || this.Operation == DbOperation.OperationNew)
            {
                string key = Program.s_sUserConfigKeyName + "\\allgemein";
                if (CConfigurationManager.ReadConfigInt(CConfigurationManager.Scope.UserConfig, key, "DossierSpeichernNachfrage", 1) == 1)
                {
                    if (MessageBox.Show(sText, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bResult = this.OnSaveAndContinue();
                    }
                    else
                    {
                        bResult = false;
                    }
                }
                else
                {
                    bResult = this.OnSaveAndContinue();
                }
            }

            return bResult;
        }

        /// <summary>
        /// In edit mode the version combo, the plausi list and its tool tips are refreshed first;
        /// then only version 0 is marked active before the sections and the base update their
        /// controls.
        /// </summary>
        protected override void UpdateControls() {
            if (this.m_eDbOperation == DbOperation.OperationEdit) {
                this.comboBoxVersion.SelectItem(this.m_shDossierEx.DbKey.GetDbValue(ShDossier.DBV_VERSION));
                this.FillListViewPlausiData();
                this.SetToolTips(listViewPlausiregeln);
            }

            this.ucSectionManager.VersionActive = (int)this.m_shDossierEx.DbKey.GetDbValue(ShDossier.DBV_VERSION).Value == 0;
            this.ucSectionManager.UpdateControls();
            base.UpdateControls();
        }

        
        /// <summary>
        /// Only the sections decide whether the dossier counts as modified; SaveDb,
        /// SaveBeforeOperation and FormClosing all rely on this answer.
        /// </summary>
        protected override bool IsModified() {
            return this.ucSectionManager.IsModified();
        }

        /// <summary>
        /// Validation of the sections runs first; a failing section keeps the base validation from
        /// running and returns false.
        /// </summary>
        protected override bool ValidateControls() {
            bool bRetval = false;

            if (this.ucSectionManager.ValidateControls()) {
                bRetval = base.ValidateControls();
            }

            return bRetval;
        }


        /// <summary>
        /// Sections move their control values into the data first; the base step runs only when all
        /// sections succeed.
        /// </summary>
        protected override bool UpdateData() {
            bool bRetval = false;

            if (this.ucSectionManager.UpdateData()) {
                bRetval = base.UpdateData();
            }

            return bRetval;
        }

 
        /// <summary>
        /// A new dossier gets its dossier number from the database sequence just before the row is
        /// inserted.
        /// </summary>
        protected override bool InsertDb()
        {

            this.m_shDossierEx.Dossiernummer = (int)BoDossier.GetDossiernummerBySequence(Program.s_dbObjectFactory);

            return base.InsertDb();
        }

        /// <summary>
        /// Dependent entities are inserted within the same transaction as the dossier row; only
        /// then are the header refreshed and section mutations written.
        /// </summary>
        protected override bool OnAfterInsertDb( System.Data.Common.DbTransaction dbTransaction ) {
            bool bRetval = this.m_shDossierEx.InsertDependentEntities(dbTransaction);

            if (bRetval) {
                RefreshHeaderBar();
                this.WriteSektionMutations();
            }

            return bRetval;
        }


        /// <summary>
        /// Same as OnAfterInsertDb, for updates of existing dossiers.
        /// </summary>
        protected override bool OnAfterUpdateDb( System.Data.Common.DbTransaction dbTransaction ) {
            bool bRetval = this.m_shDossierEx.UpdateDependentEntities( dbTransaction );

            if (bRetval) {
                RefreshHeaderBar();
                this.WriteSektionMutations();
            }

            return bRetval;
        }

        /// <summary>
        /// Does nothing for a dialog marked Abort; otherwise base, sections and back colours are
        /// enabled in that order.
        /// </summary>
        protected override void EnableControls()
        {
            if (this.DialogResult == DialogResult.Abort)
            {
                return;
            }

            base.EnableControls();

            this.ucSectionManager.EnableControls();
            this.SetBackColors("");
        }
        #endregion Event Handlers

        #region Methods

        /// <summary>
        /// Overridden with an empty body, so this dialog adds no action of its own for the Next
        /// button.
        /// </summary>
        protected override void OnNextButtonClicked() {
        }

        #region Plausibilisierung
        /// <summary>
        /// Runs the plausibility checks for this dossier. The lock is requested first, the button
        /// is disabled during the run, and the finally block always re-enables it and releases a
        /// lock the dialog holds, even after an early return.
        /// </summary>
        private async void buttonPlausi_Click(object sender, EventArgs e) {
            try
            {
                var lockingStatePlausi = TryLock();

                this.buttonPlausi.Enabled = false;

                if (lockingStatePlausi == LockingState.Locked)
                {
                    return;
                }


                // Checks run on stored data, so unsaved changes must be saved first; declining the
                // save skips the whole run.
                if (this.SaveBeforeOperation(Resources.IDS_DOSSIER_SPEICHERN_PLAUSI, Resources.IDS_PLAUSIBILISIEREN))
                {
                    Cursor c = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    var dossiers = new List<ShDossierEx> { ShDossierEx };

                    // Starts as Error so that the asynchronous path below also runs when the
                    // synchronous service is switched off.
                    var lastPlausiExSucceeded = eResult.Error;

                    var sedexSettings = Program.s_SedexProfile.CurrentSedexProfile;

                    // Sync.Active == 1 sends the dossier to the central service and waits for the
                    // result; on Success the plausi panel is shown and the list reloaded.
                    if (sedexSettings.Sync.Active == 1)
                    {

                        IPlausexCentralSynchronStrategy plausexSyncService = new PlausexCentralService(
                                        (int)Program.s_SpracheId.Value, this.DbObjectFactory, Program.s_sFFSVersion,
                                        sedexSettings, false);

                        lastPlausiExSucceeded = await plausexSyncService.ExecutePlausis(dossiers);

                        if (lastPlausiExSucceeded == eResult.Success)
                        {
                            if (!checkBoxPlausis.Checked)
                            {
                                checkBoxPlausis.Checked = true;
                            }

                            FillListViewPlausiData();
                        }

                    }

                    // The asynchronous service is tried when the synchronous one is off or did not
                    // succeed, but only with valid async settings; otherwise the user gets a
                    // settings hint.
                    if (lastPlausiExSucceeded == eResult.Error)
                    {
                        //check if async is needed
                        if (sedexSettings.Async.Active == 1)
                        {
                            if (!Program.s_SedexProfile.TestAsyncSettings())
                            {
                                MessageBox.Show(
                                    Resources.IDS_INVALID_SEDEX_ASYNC_SETTINGS,
                                    Resources.IDS_SEDEX_SETTINGS, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                            }
                            else
                            {
                                IPlausexCentralAsynchronStrategy plausexService = new PlausexCentralService(
                                        (int)Program.s_SpracheId.Value, this.DbObjectFactory, Program.s_sFFSVersion,
                                        sedexSettings, false);

                                lastPlausiExSucceeded = await plausexService.ExecutePlausis(dossiers);
                                // The asynchronous service's timers are stopped as soon as its
                                // result has arrived.
                                plausexService.StopTimers();

                                if (lastPlausiExSucceeded == eResult.Success)
                                {
                                    if (!checkBoxPlausis.Checked)
                                    {
                                        checkBoxPlausis.Checked = true;
                                    }

                                    FillListViewPlausiData();
                                }
                            }

                        }
                    }

                    // Local checks run only when neither service is active, with the dossier id,
                    // version and mutation user; the local result also gets description tool tips.
                    if (sedexSettings.Sync.Active == 0 && sedexSettings.Async.Active == 0)
                    {

                        //No Web service enabled --> use local plausis
                        if (BoPlausi.ExecutePlausis(
                                    this.m_shDossierEx.MutUsr.Value,
                                    (int)this.m_shDossierEx.DbKey.GetDbValue(0).Value,
                                    (int)this.m_shDossierEx.DbKey.GetDbValue(ShDossier.DBV_VERSION).Value,
                                    "",
                                    Program.s_dbObjectFactory
                            ))
                        {
                            if (!checkBoxPlausis.Checked)
                            {
                                checkBoxPlausis.Checked = true;
                            }

                            this.FillListViewPlausiData();

                            this.SetToolTips(this.listViewPlausiregeln);
                        }
                    }

                    // The previous cursor is restored after the run.
                    Cursor.Current = c;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
            finally
            {
                this.buttonPlausi.Enabled = true;
                Unlock();
            }
        }

        /// <summary>
        /// Reloads the plausi list for the current dossier version, switching columns, tables and
        /// filter to whichever source produced the latest results.
        /// </summary>
        private void FillListViewPlausiData() {

            string key = Program.s_sUserConfigKeyName + "\\" + this.Name;
            // The layout in use is stored before the list is renamed and re-columned; LoadSettings
            // below runs once Name and columns match the chosen source, so each source has its own
            // stored layout.
            this.listViewPlausiregeln.SaveSettings(key);

            m_currentPlausiSource = BoPlausi.GetLatestPlausiSource(this.DbObjectFactory, m_shDossierEx.ShDossierId, m_shDossierEx.Version);

            this.listViewPlausiregeln.Name = "listViewPlausiregeln_EVSARA";

            // The EVSARA layout is the default; it is replaced only when the latest source is
            // PlausEx.
            this.listViewPlausiregeln.InitListViewColumns(s_myPlausiColumnDescriptors);

            string tables = m_sPlausiDefaultTables;
            string whereClause = m_sPlausiDefaultWhereClause;

            if (m_currentPlausiSource == BoPlausi.ePlausiSource.ePlausex)
            {
                this.listViewPlausiregeln.InitListViewColumns(s_myPlausiPlausExColumnDescriptors);

                tables = m_sPlausiPlausExDefaultTables;
                whereClause = m_sPlausiPlausExDefaultWhereClause;
                this.listViewPlausiregeln.Name = "listViewPlausiregeln_PlausEx";
            }

            this.listViewPlausiregeln.LoadSettings(key);

            this.listViewPlausiregeln.DbTables = tables;

           // Placeholders are replaced in turn; dossier id 42 and version 0 give
           // "sh_dossier_plausi.sh_dossier_id = 42 AND sh_dossier_plausi.version = 0" at the start
           // of the EVSARA filter.
           this.listViewPlausiregeln.DbWhereClause = whereClause.Replace("#sprache_id#", Program.s_SpracheId.ToString());
            this.listViewPlausiregeln.DbWhereClause = this.listViewPlausiregeln.DbWhereClause.Replace("#sh_dossier_id#", this.m_shDossierEx.DbKey.GetDbValue(0).Value.ToString());
            this.listViewPlausiregeln.DbWhereClause = this.listViewPlausiregeln.DbWhereClause.Replace("#version#", this.m_shDossierEx.DbKey.GetDbValue(1).Value.ToString());

            // Rows are loaded with the dialog's database access, then the position label is
            // updated to the new item count.
            this.listViewPlausiregeln.FillData(this.DbObjectFactory);

            this.DisplayPlausiPosition();
        }

        /// <summary>
        /// Copies the description text of each row into its tool tip. The column is found by header
        /// text Resources.IDS_BESCHREIBUNG, which only the EVSARA descriptor list uses, so with a
        /// PlausEx list no tool tips are set.
        /// </summary>
        private void SetToolTips(CDbListView listViewPlausiregeln)
        {

            int nColumnTextIndex = -1;
            foreach (ColumnHeader ch in listViewPlausiregeln.Columns)
            {
                if (ch.Text == Resources.IDS_BESCHREIBUNG)
                {
                    nColumnTextIndex = ch.Index;
                    break;
                }
            }
            if (nColumnTextIndex > -1)
            {
                foreach (ListViewItem lvItem in listViewPlausiregeln.Items)
                {
                    lvItem.ToolTipText = lvItem.SubItems[nColumnTextIndex].Text;
                }
            }

        }
        /// <summary>
        /// Displays the selected index and the item count of the plausi list.
        /// </summary>
        protected virtual void DisplayPlausiPosition() {
            // In edit mode shows "selected / total", e.g. "3 / 12" for the third of twelve
            // entries, or just "12" with no selection; new dossiers show nothing.
            if (this.Operation == DbOperation.OperationEdit) {
                if (this.listViewPlausiregeln.SelectedItems.Count > 0) {
                    int nIndex = this.listViewPlausiregeln.SelectedIndices[0];
                    this.labelPlausiPosition.Text = string.Format("{0} / {1}", nIndex + 1, this.listViewPlausiregeln.Items.Count);
                }
                else {
                    labelPlausiPosition.Text = string.Format("{0}", this.listViewPlausiregeln.Items.Count);
                }
            }
            else {
                this.labelPlausiPosition.Text = string.Empty;
            }
        }

        /// <summary>
        /// Updates the HeaderBar caption
        /// </summary>
        private void RefreshHeaderBar() {
            // Builds the title from dossier number, names, year, the abbreviation of the service
            // type, and the initial-state text when Neubezuegerrecord is 0 or the reference-date
            // text otherwise.
            string sLeistungsArt = BoShLeistungsart.GetLeistungsklasseAbkuerzung(this.m_shDossierEx.ShLeistungsartId, (int)Program.s_SpracheId.Value, this.DbObjectFactory);
            this.headerBarTitle.Text = string.Format(
                Resources.IDS_DOSSIER_STATUS_BAR,
                m_shDossierEx.Dossiernummer,
                m_shDossierEx.Adresse.Nachname,
                m_shDossierEx.Adresse.Vorname,
                m_shDossierEx.Jahr,
                m_shDossierEx.Neubezuegerrecord == 0 ? Resources.IDS_ANFANGSZUSTAND : Resources.IDS_STICHTAG,
                sLeistungsArt);

        }

        /// <summary>
        /// Handles a version switch. Only a selection that differs from the loaded version reloads;
        /// the header is refreshed in every case.
        /// </summary>
        private void comboBoxVersion_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.comboBoxVersion.SelectedItem != null) {
                var selectedItem = (this.comboBoxVersion.SelectedItem as CDbComboBox.CDbComboBoxItem);
                var selectedVersion = (CDbValueInt32)selectedItem.DbValue;

                if ((int)this.m_shDossierEx.DbKey.GetDbValue(ShDossier.DBV_VERSION).Value != (int)selectedVersion.Value) {
                    // Pending changes are offered for saving before switching; the result is not
                    // checked, so the switch goes on even if the user declines.
                    if (m_eDbOperation == DbOperation.OperationNew || IsModified())
                    {
                        SaveBeforeOperation(Resources.IDS_LETZTE_AENDERUNGEN_SPEICHERN, Resources.IDS_AENDERUNGEN_SPEICHERN);
                    }

                    // Both the business object key and the dialog key get the new version, because
                    // OnReloadDialog loads by the dialog key.
                    this.m_shDossierEx.DbKey.GetDbValue(ShDossier.DBV_VERSION).Value = selectedVersion.Value;
                    this.DbKey.GetDbValue(ShDossier.DBV_VERSION).Value = selectedVersion.Value;

                    this.ucSectionManager.VersionActive = (int)selectedVersion.Value == 0;

                    // Only versions other than 0 can be switched into edit through
                    // buttonChangeDossier, and only with the DossierWechseln permission.
                    this.buttonChangeDossier.Enabled = !this.ucSectionManager.VersionActive && Program.s_UserPermissions.HasPermission(Permission.DossierWechseln);

                    this.OnReloadDialog(this.m_eDbOperation);

                    // Classifying is offered on version 0, declassifying on other versions;
                    // declassifying is also disabled while version 0 of the dossier shows the
                    // Locked state.
                    if ((int)selectedVersion.Value == 0) {
                        buttonKlassieren.Enabled = Program.s_UserPermissions.HasPermission(Permission.KlassierungErgaenzen);
                        buttonDeklassieren.Enabled = false;
                    }
                    else {
                        buttonKlassieren.Enabled = false;
                        buttonDeklassieren.Enabled = Program.s_UserPermissions.HasPermission(Permission.KlassierungErgaenzen);
                        LockingService ls = new LockingService(this.DbObjectFactory);
                        RecordLocking recordLocking;
                        if (buttonDeklassieren.Enabled && ls.GetLockState(out recordLocking, Program.s_LockingUser, ShDossier.StaticTableName,
                            Program.s_LockingGuid, this.ShDossierEx.ShDossierId, 0) == LockingState.Locked)
                        {
                            buttonDeklassieren.Enabled = false;
                        }
                    }

                    // OK and Save-and-edit follow the DossierWechseln permission after a switch,
                    // whatever OnReloadDialog set before.
                    this.buttonOk.Enabled = Program.s_UserPermissions.HasPermission(Permission.DossierWechseln);
                    this.buttonSaveAndEdit.Enabled = this.buttonOk.Enabled;
                }

                this.RefreshHeaderBar();
            }
        }

        #endregion Event Handlers
        /// <summary>
        /// Double click on exactly one entry updates the position and asks the sections to show the
        /// field in error, using the same key positions as ShowPlausiError.
        /// </summary>
        private void listViewPlausiregeln_DoubleClick(object sender, EventArgs e) {
            if (this.listViewPlausiregeln.SelectedItems.Count == 1) {
                DisplayPlausiPosition();
                CDbKey key = this.listViewPlausiregeln.SelectedKeys[0];
                string sheetId = key.GetDbValue(1).ToString();
                string fieldId = key.GetDbValue(2).ToString();

                this.ucSectionManager.ShowPlausiError(sheetId, fieldId, m_currentPlausiSource);
            }
        }
        /// <summary>
        /// Pinned help lives in the outer split container's second panel and the floating window is
        /// hidden. Unpinned help is moved into m_helpForm, docked to fill it, and that panel is
        /// collapsed.
        /// </summary>
        private void checkBoxHelpPinned_CheckedChanged(object sender, EventArgs e) {
            Panel panel = this.panelHelp;

            if ( this.checkBoxHelpPinned.Checked ) {
                this.m_helpForm.Controls.Remove(panel);
                this.splitContainerOuter.Panel2.Controls.Add(this.panelHelp);
                this.splitContainerOuter.Panel2Collapsed = false;

                panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // The panel is made 4 pixels narrower and 3 pixels lower than the split panel;
                // with a 400 x 300 panel it becomes 396 x 297, then anchoring keeps that margin on
                // resize.
                panel.Size = this.splitContainerOuter.Panel2.Size - new Size( 4, 3);
                
                this.m_helpForm.Hide();
            }
            else {
                Panel pnHelp = this.panelHelp;
                this.splitContainerOuter.Panel2.Controls.Remove(this.panelHelp);
                this.splitContainerOuter.Panel2Collapsed = true;

                pnHelp.Dock = DockStyle.Fill;
                this.m_helpForm.Controls.Add(pnHelp);
                // The help form gets no parent control so it shows as its own top-level window.
                this.m_helpForm.Parent = null;

                this.m_helpForm.Show();
                this.m_helpForm.Focus();
            }
        }

        /// <summary>
        /// Checked stacks help below the sections, unchecked places it beside them.
        /// </summary>
        private void checkBoxHelpHorizontal_CheckedChanged(object sender, EventArgs e) {
            this.splitContainerOuter.Orientation = this.checkBoxHelpHorizontal.Checked ? Orientation.Horizontal : Orientation.Vertical;
        }

        private void OnDossierLeistungsartChanged(object sender, EventArgs e) {
            this.RefreshHeaderBar();
        }

        /// <summary>
        /// A section changed the dossier version: the version list is queried again and redrawn,
        /// version 0 gets its filter colours back, and the header is refreshed.
        /// </summary>
        private void OnDossierVersionChanged(object sender, EventArgs e) {
            this.comboBoxVersion.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetVersionQuery(this.m_eDbOperation, this.m_shDossierEx.DbKey.GetDbValue(0), Program.s_dbObjectFactory));
            this.comboBoxVersion.UpdateControl();

            if(this.m_shDossierEx.Version == 0) {
                this.SetBackColors(string.Empty);
            }

            this.RefreshHeaderBar();
        }

        private void OnAntragstellerChanged(object sender, AntragstellerChangedEventArgs e) {
            this.RefreshHeaderBar();
        }

        /// <summary>
        /// Lets the user edit a non-active version after a warning. The version is marked active so
        /// the following EnableControls enables its controls; a Locked state ends this before the
        /// warning.
        /// </summary>
        private void buttonChangeDossier_Click(object sender, EventArgs e) {
            if (this.TryLock() == LockingState.Locked)
            {
                return;
            }
            MessageBox.Show(Resources.IDS_CHANGE_VERSION, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.ucSectionManager.VersionActive = true;
            this.EnableControls();
        }

        #endregion Methods

        #region Locking
        /// <summary>
        /// Reports the lock state for the shown version in edit mode; a new dossier has no stored
        /// row and counts as Self.
        /// </summary>
        public LockingState HasLock()
        {
            LockingState lockingState = LockingState.NotLocked;
            if (this.m_eDbOperation == DbOperation.OperationEdit)
            {
                LockingService ls = new LockingService(this.DbObjectFactory);
                RecordLocking recordLocking = null;
                lockingState = ls.GetLockState(out recordLocking, Program.s_LockingUser, ShDossier.StaticTableName, Program.s_LockingGuid,
                    this.ShDossierEx.ShDossierId, this.ShDossierEx.Version);
            }
            else
            {
                lockingState = LockingState.Self;
            }

            return lockingState;
        }

        /// <summary>
        /// Tries to take the lock through SetLock, then reads the state again; callers treat Locked
        /// as "held elsewhere, stop". Outside edit mode it returns NotLocked without locking.
        /// </summary>
        public LockingState TryLock()
        {
            LockingState lockingState = LockingState.NotLocked;
            if (this.m_eDbOperation == DbOperation.OperationEdit)
            {
                this.SetLock();

                LockingService ls = new LockingService(this.DbObjectFactory);
                RecordLocking recordLocking = null;
                lockingState = ls.GetLockState(out recordLocking, Program.s_LockingUser, ShDossier.StaticTableName, Program.s_LockingGuid,
                    this.ShDossierEx.ShDossierId, this.ShDossierEx.Version);
            }

            return lockingState;
        }

        /// <summary>
        /// Takes the lock on the shown dossier version in edit mode, except while EditItem loads an
        /// item. Errors are only traced, so callers see the outcome only through the state TryLock
        /// reads afterwards.
        /// </summary>
        public void SetLock()
        {
            try
            {
                if (this.m_eDbOperation == DbOperation.OperationEdit && !this.m_bEditItem)
                {
                    LockingService lockingService = new LockingService(this.DbObjectFactory);
                    RecordLocking recordLocking = null;
                    LockingState lockingState = lockingService.GetLockState(out recordLocking, Program.s_LockingUser, ShDossier.StaticTableName, Program.s_LockingGuid,
                        this.ShDossierEx.ShDossierId, this.ShDossierEx.Version);
                    // The message names the holder from the user table when found, otherwise only
                    // the lock's user name, and asks whether to take the lock over.
                    if (lockingState == LockingState.Locked)
                    {
                        //Meldung von Sperrung an Benutzer geben

                        string username = string.Empty;
                        Benutzer benutzer = BoBenutzer.GetBenutzer(recordLocking.DbUsername, this.DbObjectFactory);
                        if (benutzer != null)
                        {
                            username = string.Format(Resources.IDS_LOCKING_INFO, benutzer.BenutzerNr, benutzer.BenutzerBez, recordLocking.Username, benutzer.Nachname, benutzer.Vorname);
                        }
                        else
                        {
                            username = string.Format(Resources.IDS_LOCKING_INFO_2, recordLocking.Username);
                        }

                        // Yes removes the existing lock and locks the record for the current user,
                        // enabling OK by permission; No disables OK and Save-and-edit, and the
                        // record stays Locked for TryLock.
                        if (MessageBox.Show(username, Resources.IDS_LOCKING_MSG_CAPTION, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            this.buttonOk.Enabled = Program.s_UserPermissions.HasPermission(Permission.DossierWechseln);
                            this.buttonSaveAndEdit.Enabled = this.buttonOk.Enabled;
                            lockingService.Unlock(Program.s_LockingUser, ShDossier.StaticTableName,
                                this.ShDossierEx.ShDossierId, this.ShDossierEx.Version);
                            lockingService.Lock(Program.s_LockingUser,
                                BoBenutzer.GetBenutzerBez((int)Program.s_dbConnectedBenutzerNr.Value, this.DbObjectFactory), ShDossier.StaticTableName,
                                Program.s_LockingGuid, this.ShDossierEx.ShDossierId, this.ShDossierEx.Version);
                        }
                        else
                        {
                            this.buttonOk.Enabled = false;
                            this.buttonSaveAndEdit.Enabled = false;
                        }

                    }
                    else if (lockingState == LockingState.NotLocked)
                    {
                        // A free record is locked for the current user, with the user description
                        // looked up by the connected user number.
                        this.buttonOk.Enabled = Program.s_UserPermissions.HasPermission(Permission.DossierWechseln);
                        this.buttonSaveAndEdit.Enabled = this.buttonOk.Enabled;
                        lockingService.Lock(Program.s_LockingUser,
                            BoBenutzer.GetBenutzerBez((int)Program.s_dbConnectedBenutzerNr.Value, this.DbObjectFactory), ShDossier.StaticTableName,
                            Program.s_LockingGuid, this.ShDossierEx.ShDossierId, this.ShDossierEx.Version);
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Releases the lock only when the current state is Self, so a lock held elsewhere is left
        /// alone.
        /// </summary>
        private void Unlock()
        {
            if (this.m_eDbOperation == DbOperation.OperationEdit)
            {
                LockingService lockingService = new LockingService(this.DbObjectFactory);
                RecordLocking recordLocking = null;
                LockingState lockingState = lockingService.GetLockState(out recordLocking, Program.s_LockingUser, ShDossier.StaticTableName, Program.s_LockingGuid,
                    this.ShDossierEx.ShDossierId, this.ShDossierEx.Version);
                if (lockingState == LockingState.Self)
                {
                    lockingService.Unlock(Program.s_LockingUser, ShDossier.StaticTableName, Program.s_LockingGuid,
                        this.ShDossierEx.ShDossierId, this.ShDossierEx.Version);
                }
            }
        }

        #endregion
        #region Notification

        /// <summary>
        /// Keeps controls of one variable in step: the control's Tag holds the variable number, and
        /// when that variable is shown by more than one control the text is copied to every other
        /// one.
        /// </summary>
        internal void CheckNotify(Control control)
        {
            string variable_nr = (string)control.Tag;
            if (this.m_VariableList.ContainsKey(variable_nr) && this.m_VariableList[variable_nr].SectionDbControlList.Count > 1)
            {
                foreach (SectionDbControl sectionDbControl in this.m_VariableList[variable_nr].SectionDbControlList)
                {
                    if (sectionDbControl.DbControl != control)
                    {
                        sectionDbControl.DbControl.Text = control.Text;
                    }
                }
            }
        }
        #endregion

        #region Plausibilitaet
        /// <summary>
        /// Uses the second and third key values of the selected entry as sheet and field id for the
        /// sections; nothing happens unless exactly one entry is selected.
        /// </summary>
        private void ShowPlausiError()
        {
            if (this.listViewPlausiregeln.SelectedItems.Count == 1)
            {
                CDbKey key = this.listViewPlausiregeln.SelectedKeys[0];
                string sheetId = key.GetDbValue(1).ToString();
                string fieldId = key.GetDbValue(2).ToString();

                this.ucSectionManager.ShowPlausiError(sheetId, fieldId, m_currentPlausiSource);
            }
        }

        /// <summary>
        /// Selects the first entry, updates the label and shows its field; an empty list does
        /// nothing.
        /// </summary>
        private void buttonPlausiFirst_Click(object sender, EventArgs e)
        {
            if (this.listViewPlausiregeln.Items.Count > 0)
            {
                this.listViewPlausiregeln.SelectItem(0, true);
                DisplayPlausiPosition();
                ShowPlausiError();
            }
        }

        private void buttonPlausiPrev_Click(object sender, EventArgs e)
        {
            if (this.listViewPlausiregeln.SelectedItems.Count > 0)
            {
                int index = this.listViewPlausiregeln.SelectedIndices[0];
                // Already on the first entry, Previous does nothing; it does not wrap to the end.
                if (index > 0)
                {
                    index--;
                    this.listViewPlausiregeln.SelectItem(index, true);
                    DisplayPlausiPosition();
                    ShowPlausiError();
                }
            }
        }

        private void buttonPlausiNext_Click(object sender, EventArgs e)
        {
            if (this.listViewPlausiregeln.SelectedItems.Count > 0)
            {
                int index = this.listViewPlausiregeln.SelectedIndices[0];
                // On the last entry Next does nothing, e.g. with 12 entries index 11 stays
                // selected.
                if (index < this.listViewPlausiregeln.Items.Count - 1)
                {
                    index++;
                    this.listViewPlausiregeln.SelectItem(index, true);
                    DisplayPlausiPosition();
                    ShowPlausiError();
                }
            }
        }

        private void buttonPlausiLast_Click(object sender, EventArgs e)
        {
            if (this.listViewPlausiregeln.Items.Count > 0)
            {
                this.listViewPlausiregeln.SelectItem(this.listViewPlausiregeln.Items.Count - 1, true);
                DisplayPlausiPosition();
                ShowPlausiError();
            }
        }

        /// <summary>
        /// Navigation buttons are usable only while an entry is selected, since Previous and Next
        /// start from the selected index.
        /// </summary>
        private void listViewPlausiregeln_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewPlausiregeln.SelectedItems.Count > 0)
            {
                this.buttonPlausiFirst.Enabled = this.buttonPlausiNext.Enabled = this.buttonPlausiPrev.Enabled = this.buttonPlausiLast.Enabled = true;
            }
            else
            {
                this.buttonPlausiFirst.Enabled = this.buttonPlausiNext.Enabled = this.buttonPlausiPrev.Enabled = this.buttonPlausiLast.Enabled = false;
            }
            
            DisplayPlausiPosition();
        }
        #endregion

        /// <summary>
        /// Removes the classification of the shown version after confirmation. The lock comes
        /// first, the finally block always releases it, and errors are traced instead of shown.
        /// </summary>
        private void buttonDeklasssieren_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.TryLock() == LockingState.Locked)
                {
                    return;
                }

                // All versions of the dossier are loaded to find out whether one is newer than the
                // shown version.
                List<Int32> versions = BoDossier.GetDossierVersions(this.m_shDossierEx.ShDossierId, Program.s_dbObjectFactory);

                string versionPatternAlt = "000000";

                int version_to_compare = (int)m_shDossierEx.Version;

                string versionStr = version_to_compare.ToString(versionPatternAlt);

                // Versions are compared after rotating their six-digit form: the last four digits
                // move in front of the first two. Version 12023 becomes "012023", then "202301",
                // i.e. 202301.
                versionStr = versionStr.Substring(versionStr.Length - 4, 4) + versionStr.Substring(0, 2);

                version_to_compare = Int32.Parse(versionStr);


                // Each stored version is rotated the same way; any value above the shown one picks
                // the newer-version warning, otherwise the replace-current-version warning.
                if (versions.Select(v => v.ToString(versionPatternAlt)).ToList().Select(v =>
                {
                    v = v.Substring(v.Length - 4, 4) + v.Substring(0, 2);
                    return Int32.Parse(v);
                }).Where(v => v > version_to_compare).Count() > 0)
                {
                    if (MessageBox.Show(Resources.IDS_DEKLASSIEREN_NEUERE_VERSION,
                        Resources.IDS_DEKLASSIEREN, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    if (MessageBox.Show(Resources.IDS_DEKLASSIEREN_AKTUELLE_VERSION_ERSETZEN,
                            Resources.IDS_DEKLASSIEREN, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }


                // The shown data is saved first; declining the save cancels declassification.
                if (this.SaveBeforeOperation(Resources.IDS_DOSSIER_SPEICHERN_DEKLASSIEREN, Resources.IDS_DEKLASSIEREN))
                {
                    try
                    {
                        IDossierClassify oIDossierClassify = new DossierClassifyService(Program.s_dbObjectFactory);

                        // A separate business object is loaded in full for the same id and
                        // version, so the dialog's own object is not what gets declassified.
                        ShDossierEx m_shDossierExKlassieren = new ShDossierEx(Program.s_bIsDalrivikVersion);

                        m_shDossierExKlassieren.ShDossierId = m_shDossierEx.ShDossierId;
                        m_shDossierExKlassieren.Version = m_shDossierEx.Version;

                        if (m_shDossierExKlassieren.LoadAll(Program.s_dbObjectFactory, true))
                        {
                            oIDossierClassify.Declassify(m_shDossierExKlassieren);

                            // The declassified version is gone: the version list is queried again
                            // and version 0 is shown.
                            this.comboBoxVersion.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetVersionQuery(this.m_eDbOperation, this.m_shDossierEx.DbKey.GetDbValue(0), Program.s_dbObjectFactory));
                            // Selecting index 0 fires comboBoxVersion_SelectedIndexChanged when
                            // the index changes, which reloads the dialog on the first listed
                            // version.
                            this.comboBoxVersion.SelectedIndex = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        CTrace.TraceException(ex.StackTrace, ex.Message, "");
                    }

                }

            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
            finally
            {
                this.Unlock();
            }
        }

        /// <summary>
        /// Creates a classified version from the active data. Lock first, always released in
        /// finally; the version to create comes from DossierKlassierenDlg, started with service
        /// type, year and date of first payment.
        /// </summary>
        private void buttonKlassieren_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.TryLock() == LockingState.Locked)
                {
                    return;
                }

                // Silences the classification hints during the save below; the flag is set back
                // after the whole operation unless an exception skips that line.
                this.CheckKlassierung = false;

                if (this.SaveBeforeOperation(Resources.IDS_DOSSIER_SPEICHERN_KLASSIEREN, Resources.IDS_KLASSIEREN))
                {
                    DossierKlassierenDlg dossierKlassierenDlg = new DossierKlassierenDlg(m_shDossierEx.ShLeistungsartId, m_shDossierEx.Jahr, m_shDossierEx.DatErsteAuszahlung);
                    if (dossierKlassierenDlg.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            IDossierClassify oIDossierClassify = new DossierClassifyService(Program.s_dbObjectFactory);

                            // Classifies the dialog's own business object into the chosen version,
                            // then reloads the version list, header and colours.
                            oIDossierClassify.Classify(this.m_shDossierEx, dossierKlassierenDlg.Version, true);

                            this.comboBoxVersion.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetVersionQuery(this.m_eDbOperation, this.m_shDossierEx.DbKey.GetDbValue(0), Program.s_dbObjectFactory));
                            this.comboBoxVersion.UpdateControl();

                            this.RefreshHeaderBar();
                            SetBackColors("");
                        }
                        catch (Exception ex)
                        {
                            CTrace.TraceException(ex.StackTrace, ex.Message, "");
                        }
                    }

                }
                this.CheckKlassierung = true;
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
            finally
            {
                Unlock();
            }
        }
        /// <summary>
        /// Gibt den Dialog Dossierdetails an den Drucker weiter.
        /// </summary>
        private void buttonDrucken_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Operation == DbOperation.OperationEdit)
                {
                    // Prints the stored dossier version with ListLabel in MultipleJobs mode, using
                    // this window as parent; new dossiers are not printed and errors are only
                    // traced.
                    using (ListLabelControl printControl = new ListLabelControl())
                    {
                        printControl.PrintMode = combit.ListLabel25.LlPrintMode.MultipleJobs;
                        printControl.Print(this.Handle, m_shDossierEx.ShDossierId, m_shDossierEx.Version);
                    }
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// These three toggles collapse or show the sections, the plausi panel and the help, and
        /// are restored from settings in LoadSettings.
        /// </summary>
        private void checkBoxSektionen_CheckedChanged(object sender, EventArgs e)
        {
            this.ucSectionManager.splitContainer.Panel1Collapsed = !this.checkBoxSektionen.Checked;
        }

        private void checkBoxPlausis_CheckedChanged(object sender, EventArgs e)
        {
            this.splitContainerInner.Panel2Collapsed = !this.checkBoxPlausis.Checked;
        }

        /// <summary>
        /// Pinned help is hidden by collapsing its split panel; floating help by hiding m_helpForm.
        /// </summary>
        private void checkBoxHilfe_CheckedChanged(object sender, EventArgs e)
        {
            if(this.checkBoxHelpPinned.Checked)
            {
                this.splitContainerOuter.Panel2Collapsed = !this.checkBoxHilfe.Checked;
            }
            else
            {
                m_helpForm.Visible = this.checkBoxHilfe.Checked;
            }
        }

        /// <summary>
        /// Builds a mutation record with dossier id, version, number, carrier and current user, and
        /// lets the sections write their changes with it; called after dependent entities were
        /// inserted or updated.
        /// </summary>
        private bool WriteSektionMutations()
        {
            SektionMutation sektionMutation = new SektionMutation();
            sektionMutation.ShDossierId = this.m_shDossierEx.ShDossierId;
            sektionMutation.Version = this.m_shDossierEx.Version;
            sektionMutation.Dossiernummer = this.m_shDossierEx.Dossiernummer.Value;
            sektionMutation.SozialleistungstraegerId = this.m_shDossierEx.SozialleistungstraegerId;
            sektionMutation.UserId = (int)Program.s_dbConnectedBenutzerNr.Value;

            return this.ucSectionManager.WriteMutations(sektionMutation);
        }

        /// <summary>
        /// Shows the description of the hovered row in a tool tip 20 pixels below the mouse for
        /// 5000 ms, but only when the mouse is over the description column.
        /// </summary>
        private void listViewPlausiregeln_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            this.toolTipPlausi.Hide(this.listViewPlausiregeln);
            Point p = this.listViewPlausiregeln.PointToClient(MousePosition);
            ListViewHitTestInfo info = this.listViewPlausiregeln.HitTest(p);
            // The hit test locates the sub item under the mouse; its index must fall within the
            // column count before the header text is compared.
            int CurrentSubItem = info.Item.SubItems.IndexOf(info.SubItem);
            if (CurrentSubItem >= 0 && CurrentSubItem < this.listViewPlausiregeln.Columns.Count)
            {
                if (this.listViewPlausiregeln.Columns[CurrentSubItem].Text == Resources.IDS_BESCHREIBUNG)
                {
                    this.toolTipPlausi.Show(e.Item.ToolTipText, this.listViewPlausiregeln, p.X, p.Y + 20, 5000);
                }
            }
        }

        /// <summary>
        /// Headers use the default drawing while rows are drawn in DrawSubItem.
        /// </summary>
        private void listViewPlausiregeln_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }
        private void listViewPlausiregeln_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        //this routine makes it possible to change the font style of listview items
        private void listViewPlausiregeln_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Column index 0 maps to descriptor 3 of the list of the current source; columns whose
            // descriptor type is not string are drawn the default way, so images keep their normal
            // rendering.
            if (((CColumnDescriptor)(this.m_currentPlausiSource == BoPlausi.ePlausiSource.eEVSARA ? s_myPlausiColumnDescriptors : s_myPlausiPlausExColumnDescriptors)[e.ColumnIndex + 3]).ColumnType != typeof(string))
            {
                e.DrawDefault = true;
                return;
            }
            Brush backgroundBrush;
            Color textColor;

            // A selected row uses the highlight colour only while the list has focus, otherwise
            // ControlDark; unselected rows use the window colours.
            if (e.Item.Selected)
            {
                if (this.listViewPlausiregeln.Focused)
                {
                    backgroundBrush = new SolidBrush(SystemColors.Highlight);
                    textColor = SystemColors.HighlightText;
                }
                else
                {
                    backgroundBrush = new SolidBrush(SystemColors.ControlDark);
                    textColor = SystemColors.HighlightText;
                }
            }
            else
            {
                backgroundBrush = new SolidBrush(SystemColors.Window);
                textColor = SystemColors.WindowText;
            }
            Rectangle rectangle = e.Bounds;

            if (object.ReferenceEquals(e.Item.SubItems[0], e.SubItem))
            {
                rectangle.X += 20; // no icons support, hence bounds must be drawn manually starting from 3rd column.
                rectangle.Width -= 20;
            }

            // The background is filled on the whole cell, apart from the 20 pixels skipped in the
            // first column.
            e.Graphics.FillRectangle(backgroundBrush, rectangle);

            int subItemNumber = e.Item.SubItems.IndexOf(e.SubItem);

            // Set the horizontal alignment of the column text.
            TextFormatFlags flags = TextFormatFlags.PreserveGraphicsClipping;

            // The alignment can be right, left, or center
            switch (this.listViewPlausiregeln.Columns[subItemNumber].TextAlign)
            {
                case HorizontalAlignment.Center:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case HorizontalAlignment.Left:
                    flags |= TextFormatFlags.Default;
                    break;
                case HorizontalAlignment.Right:
                    flags |= TextFormatFlags.Right;
                    break;
            }
            // Text is inset by 4 pixels horizontally and 2 vertically; a 100 x 20 cell gives a 92
            // x 16 text area.
            Rectangle layoutRectangle = Rectangle.Inflate(rectangle, -4, -2);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, layoutRectangle, textColor, flags);
        }

        /// <summary>
        /// Checks the service type against year and residence status and may change and save it.
        /// Returns false when the user cancels, when type 50 is found before 2016, or when the save
        /// fails.
        /// </summary>
        internal bool CheckLeistungsart(ShDossierEx shDossierEx)
        {
            bool check = true;
            int? newLeistungsart = null;
            // From 2016 on a new type is derived from the residence status; null means no change
            // and check stays true.
            if (shDossierEx.Jahr >= 2016)
            {
                newLeistungsart = shDossierEx.GetNewShLeistungsartFromAufenthaltStatus(shDossierEx.Jahr);
                if (newLeistungsart != null)
                {
                    if (MessageBox.Show(string.Format(Resources.IDS_LEISTUNGSARTWECHSEL_AUFENTHALTSSTATUS, shDossierEx.Antragsteller.AufenthaltsstatusId, newLeistungsart), Resources.IDS_HINWEIS, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        check = false;
                    }
                }
            }
            else
            {
                //check 40
                if (shDossierEx.ShLeistungsartId == 40)
                {
                    // Before 2016, type 40 is changed to 1 after a notice, e.g. Jahr 2015 with
                    // type 40 ends saved with type 1.
                    MessageBox.Show(Resources.IDS_LEISTUNGSARTWECHSEL_40_JAHR_2015, Resources.IDS_HINWEIS, MessageBoxButtons.OK);
                    newLeistungsart = 1;
                }
                else if (shDossierEx.ShLeistungsartId == 50)
                {
                    MessageBox.Show(string.Format(Resources.IDS_LEISTUNGSARTWECHSEL_50_JAHR_2015, shDossierEx.Antragsteller.AufenthaltsstatusId, shDossierEx.ShLeistungsartId), Resources.IDS_HINWEIS, MessageBoxButtons.OK);
                    check = false;
                }
            }
            // The new type is written into the applicant section, dependent entities are reloaded,
            // and the dossier is saved at once; without that section nothing changes and check
            // stays true.
            if (check && newLeistungsart != null)
            {
                UCSectionIdAntragsteller idSection = (UCSectionIdAntragsteller)this.ucSectionManager.GetSection(Services.Interfaces.SectionID.ID_ANTRAGSTELLER);
                if (idSection != null)
                {
                    idSection.SetLeistungsart(newLeistungsart);
                    m_shDossierEx.LoadDependentEntities(Program.s_dbObjectFactory, true);
                    check = OnSaveAndContinue();
                }
            }
            return check;
        }

        /// <summary>
        /// Releases the designer components container, then the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, their layout and event wiring from the resources; the event hookups
        /// here connect every handler of this dialog to its control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossierDetailDlg));
            Concevis.Windows.Controls.ListViewColumnSorter listViewColumnSorter1 = new Concevis.Windows.Controls.ListViewColumnSorter();
            this.splitContainerInner = new System.Windows.Forms.SplitContainer();
            this.ucSectionManager = new EVSARA.Sections.UCSectionManager();
            this.panelPlausi = new Concevis.Windows.Controls.CPanel();
            this.headerBarPlausi = new Concevis.Windows.Controls.CHeaderBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.buttonPlausiLast = new System.Windows.Forms.Button();
            this.buttonPlausiNext = new System.Windows.Forms.Button();
            this.buttonPlausiPrev = new System.Windows.Forms.Button();
            this.buttonPlausiFirst = new System.Windows.Forms.Button();
            this.labelPlausiPosition = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listViewPlausiregeln = new Concevis.Windows.Controls.Db.CDbListView();
            this.imageListPlausi = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.headerBarTitle = new Concevis.Windows.Controls.CHeaderBar();
            this.buttonPlausi = new System.Windows.Forms.Button();
            this.splitContainerOuter = new System.Windows.Forms.SplitContainer();
            this.panelHelp = new Concevis.Windows.Controls.CPanel();
            this.panelHelpContent = new Concevis.Windows.Controls.CPanel();
            this.webBrowserHelp = new System.Windows.Forms.WebBrowser();
            this.checkBoxHelpHorizontal = new EVSARA.Controls.TransparentCheckBox();
            this.checkBoxHelpPinned = new EVSARA.Controls.TransparentCheckBox();
            this.headerBarHelp = new Concevis.Windows.Controls.CHeaderBar();
            this.buttonChangeDossier = new System.Windows.Forms.Button();
            this.buttonDeklassieren = new System.Windows.Forms.Button();
            this.buttonKlassieren = new System.Windows.Forms.Button();
            this.toolTipPlausi = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxVersion = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.checkBoxHilfe = new EVSARA.Controls.TransparentCheckBox();
            this.checkBoxPlausis = new EVSARA.Controls.TransparentCheckBox();
            this.checkBoxSektionen = new EVSARA.Controls.TransparentCheckBox();
            this.buttonDrucken = new System.Windows.Forms.Button();
            this.panelBrowseBar.SuspendLayout();
            this.panelOkCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerInner)).BeginInit();
            this.splitContainerInner.Panel1.SuspendLayout();
            this.splitContainerInner.Panel2.SuspendLayout();
            this.splitContainerInner.SuspendLayout();
            this.panelPlausi.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerOuter)).BeginInit();
            this.splitContainerOuter.Panel1.SuspendLayout();
            this.splitContainerOuter.Panel2.SuspendLayout();
            this.splitContainerOuter.SuspendLayout();
            this.panelHelp.SuspendLayout();
            this.panelHelpContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonFirst
            // 
            resources.ApplyResources(this.buttonFirst, "buttonFirst");
            // 
            // buttonPrev
            // 
            resources.ApplyResources(this.buttonPrev, "buttonPrev");
            // 
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            // 
            // buttonLast
            // 
            resources.ApplyResources(this.buttonLast, "buttonLast");
            // 
            // labelBrowseSeparator
            // 
            resources.ApplyResources(this.labelBrowseSeparator, "labelBrowseSeparator");
            // 
            // panelBrowseBar
            // 
            this.panelBrowseBar.Controls.Add(this.checkBoxHilfe);
            this.panelBrowseBar.Controls.Add(this.checkBoxPlausis);
            this.panelBrowseBar.Controls.Add(this.checkBoxSektionen);
            this.panelBrowseBar.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panelBrowseBar, "panelBrowseBar");
            this.panelBrowseBar.Controls.SetChildIndex(this.buttonNext, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.buttonPrev, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.buttonFirst, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.labelPosition, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.buttonLast, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.pictureBox1, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.checkBoxSektionen, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.checkBoxPlausis, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.checkBoxHilfe, 0);
            // 
            // labelPosition
            // 
            resources.ApplyResources(this.labelPosition, "labelPosition");
            // 
            // panelOkCancel
            // 
            this.panelOkCancel.Controls.Add(this.buttonDrucken);
            this.panelOkCancel.Controls.Add(this.buttonKlassieren);
            this.panelOkCancel.Controls.Add(this.buttonDeklassieren);
            this.panelOkCancel.Controls.Add(this.buttonPlausi);
            resources.ApplyResources(this.panelOkCancel, "panelOkCancel");
            this.panelOkCancel.Controls.SetChildIndex(this.buttonPlausi, 0);
            this.panelOkCancel.Controls.SetChildIndex(this.buttonOk, 0);
            this.panelOkCancel.Controls.SetChildIndex(this.buttonCancel, 0);
            this.panelOkCancel.Controls.SetChildIndex(this.buttonSaveAndEdit, 0);
            this.panelOkCancel.Controls.SetChildIndex(this.buttonSaveAndNew, 0);
            this.panelOkCancel.Controls.SetChildIndex(this.buttonDeklassieren, 0);
            this.panelOkCancel.Controls.SetChildIndex(this.buttonKlassieren, 0);
            this.panelOkCancel.Controls.SetChildIndex(this.buttonDrucken, 0);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            // 
            // labelOkCancelSeparator
            // 
            resources.ApplyResources(this.labelOkCancelSeparator, "labelOkCancelSeparator");
            // 
            // buttonSaveAndEdit
            // 
            resources.ApplyResources(this.buttonSaveAndEdit, "buttonSaveAndEdit");
            // 
            // buttonSaveAndNew
            // 
            resources.ApplyResources(this.buttonSaveAndNew, "buttonSaveAndNew");
            // 
            // splitContainerInner
            // 
            resources.ApplyResources(this.splitContainerInner, "splitContainerInner");
            this.splitContainerInner.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerInner.Name = "splitContainerInner";
            // 
            // splitContainerInner.Panel1
            // 
            this.splitContainerInner.Panel1.Controls.Add(this.ucSectionManager);
            // 
            // splitContainerInner.Panel2
            // 
            this.splitContainerInner.Panel2.Controls.Add(this.panelPlausi);
            // 
            // ucSectionManager
            // 
            resources.ApplyResources(this.ucSectionManager, "ucSectionManager");
            this.ucSectionManager.HasWritePermission = true;
            this.ucSectionManager.Name = "ucSectionManager";
            this.ucSectionManager.VersionActive = true;
            // 
            // panelPlausi
            // 
            this.panelPlausi.BorderColor = System.Drawing.Color.DarkGray;
            this.panelPlausi.BorderSides = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelPlausi.Controls.Add(this.headerBarPlausi);
            this.panelPlausi.Controls.Add(this.panel2);
            this.panelPlausi.Controls.Add(this.panel1);
            resources.ApplyResources(this.panelPlausi, "panelPlausi");
            this.panelPlausi.GradientColorA = System.Drawing.Color.WhiteSmoke;
            this.panelPlausi.GradientColorB = System.Drawing.Color.Silver;
            this.panelPlausi.Name = "panelPlausi";
            // 
            // headerBarPlausi
            // 
            this.headerBarPlausi.BorderColor = System.Drawing.Color.DarkGray;
            this.headerBarPlausi.BorderSides = System.Windows.Forms.AnchorStyles.None;
            this.headerBarPlausi.CustomGradientColorA = System.Drawing.Color.WhiteSmoke;
            this.headerBarPlausi.CustomGradientColorB = System.Drawing.Color.Silver;
            resources.ApplyResources(this.headerBarPlausi, "headerBarPlausi");
            this.headerBarPlausi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.headerBarPlausi.Image = null;
            this.headerBarPlausi.Name = "headerBarPlausi";
            this.headerBarPlausi.Renderer = Concevis.Windows.Controls.RenderStyle.Professional;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.buttonPlausiLast);
            this.panel2.Controls.Add(this.buttonPlausiNext);
            this.panel2.Controls.Add(this.buttonPlausiPrev);
            this.panel2.Controls.Add(this.buttonPlausiFirst);
            this.panel2.Controls.Add(this.labelPlausiPosition);
            this.panel2.Name = "panel2";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = EVSARA.Properties.Resources.IMG_DOSSIER_PLAUSIBLISIERUNG;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // buttonPlausiLast
            // 
            resources.ApplyResources(this.buttonPlausiLast, "buttonPlausiLast");
            this.buttonPlausiLast.Name = "buttonPlausiLast";
            this.buttonPlausiLast.UseVisualStyleBackColor = true;
            this.buttonPlausiLast.Click += new System.EventHandler(this.buttonPlausiLast_Click);
            // 
            // buttonPlausiNext
            // 
            resources.ApplyResources(this.buttonPlausiNext, "buttonPlausiNext");
            this.buttonPlausiNext.Name = "buttonPlausiNext";
            this.buttonPlausiNext.UseVisualStyleBackColor = true;
            this.buttonPlausiNext.Click += new System.EventHandler(this.buttonPlausiNext_Click);
            // 
            // buttonPlausiPrev
            // 
            resources.ApplyResources(this.buttonPlausiPrev, "buttonPlausiPrev");
            this.buttonPlausiPrev.Name = "buttonPlausiPrev";
            this.buttonPlausiPrev.UseVisualStyleBackColor = true;
            this.buttonPlausiPrev.Click += new System.EventHandler(this.buttonPlausiPrev_Click);
            // 
            // buttonPlausiFirst
            // 
            resources.ApplyResources(this.buttonPlausiFirst, "buttonPlausiFirst");
            this.buttonPlausiFirst.Name = "buttonPlausiFirst";
            this.buttonPlausiFirst.UseVisualStyleBackColor = true;
            this.buttonPlausiFirst.Click += new System.EventHandler(this.buttonPlausiFirst_Click);
            // 
            // labelPlausiPosition
            // 
            resources.ApplyResources(this.labelPlausiPosition, "labelPlausiPosition");
            this.labelPlausiPosition.Name = "labelPlausiPosition";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.listViewPlausiregeln);
            this.panel1.Name = "panel1";
            // 
            // listViewPlausiregeln
            // 
            this.listViewPlausiregeln.AllowColumnReorder = true;
            resources.ApplyResources(this.listViewPlausiregeln, "listViewPlausiregeln");
            this.listViewPlausiregeln.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewPlausiregeln.EnableSorting = true;
            this.listViewPlausiregeln.FullRowSelect = true;
            this.listViewPlausiregeln.HideSelection = false;
            listViewColumnSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
            listViewColumnSorter1.SortColumn = 0;
            this.listViewPlausiregeln.ListViewColumnSorter = listViewColumnSorter1;
            this.listViewPlausiregeln.Name = "listViewPlausiregeln";
            this.listViewPlausiregeln.Order = System.Windows.Forms.SortOrder.Ascending;
            this.listViewPlausiregeln.OwnerDraw = true;
            this.listViewPlausiregeln.SmallImageList = this.imageListPlausi;
            this.listViewPlausiregeln.SortColumn = 0;
            this.listViewPlausiregeln.UseCompatibleStateImageBehavior = false;
            this.listViewPlausiregeln.View = System.Windows.Forms.View.Details;
            this.listViewPlausiregeln.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewPlausiregeln_DrawColumnHeader);
            this.listViewPlausiregeln.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewPlausiregeln_DrawItem);
            this.listViewPlausiregeln.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewPlausiregeln_DrawSubItem);
            this.listViewPlausiregeln.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewPlausiregeln_ItemMouseHover);
            this.listViewPlausiregeln.SelectedIndexChanged += new System.EventHandler(this.listViewPlausiregeln_SelectedIndexChanged);
            this.listViewPlausiregeln.DoubleClick += new System.EventHandler(this.listViewPlausiregeln_DoubleClick);
            // 
            // imageListPlausi
            // 
            this.imageListPlausi.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlausi.ImageStream")));
            this.imageListPlausi.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPlausi.Images.SetKeyName(0, "SortNone16.png");
            this.imageListPlausi.Images.SetKeyName(1, "SortUp16.png");
            this.imageListPlausi.Images.SetKeyName(2, "SortDown16.png");
            this.imageListPlausi.Images.SetKeyName(3, "Warning16.PNG");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // headerBarTitle
            // 
            resources.ApplyResources(this.headerBarTitle, "headerBarTitle");
            this.headerBarTitle.BorderColor = System.Drawing.Color.DarkBlue;
            this.headerBarTitle.BorderSides = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.headerBarTitle.CustomGradientColorA = System.Drawing.Color.Silver;
            this.headerBarTitle.CustomGradientColorB = System.Drawing.Color.Black;
            this.headerBarTitle.ForeColor = System.Drawing.Color.White;
            this.headerBarTitle.Image = null;
            this.headerBarTitle.Name = "headerBarTitle";
            this.headerBarTitle.Renderer = Concevis.Windows.Controls.RenderStyle.Custom;
            // 
            // buttonPlausi
            // 
            resources.ApplyResources(this.buttonPlausi, "buttonPlausi");
            this.buttonPlausi.Name = "buttonPlausi";
            this.buttonPlausi.UseVisualStyleBackColor = true;
            this.buttonPlausi.Click += new System.EventHandler(this.buttonPlausi_Click);
            // 
            // splitContainerOuter
            // 
            resources.ApplyResources(this.splitContainerOuter, "splitContainerOuter");
            this.splitContainerOuter.Name = "splitContainerOuter";
            // 
            // splitContainerOuter.Panel1
            // 
            this.splitContainerOuter.Panel1.Controls.Add(this.splitContainerInner);
            // 
            // splitContainerOuter.Panel2
            // 
            this.splitContainerOuter.Panel2.Controls.Add(this.panelHelp);
            // 
            // panelHelp
            // 
            resources.ApplyResources(this.panelHelp, "panelHelp");
            this.panelHelp.BorderColor = System.Drawing.Color.DarkGray;
            this.panelHelp.BorderSides = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelHelp.Controls.Add(this.panelHelpContent);
            this.panelHelp.Controls.Add(this.checkBoxHelpHorizontal);
            this.panelHelp.Controls.Add(this.checkBoxHelpPinned);
            this.panelHelp.Controls.Add(this.headerBarHelp);
            this.panelHelp.GradientColorA = System.Drawing.Color.WhiteSmoke;
            this.panelHelp.GradientColorB = System.Drawing.Color.Silver;
            this.panelHelp.Name = "panelHelp";
            // 
            // panelHelpContent
            // 
            this.panelHelpContent.BorderColor = System.Drawing.Color.DarkGray;
            this.panelHelpContent.BorderSides = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelHelpContent.Controls.Add(this.webBrowserHelp);
            resources.ApplyResources(this.panelHelpContent, "panelHelpContent");
            this.panelHelpContent.GradientColorA = System.Drawing.Color.WhiteSmoke;
            this.panelHelpContent.GradientColorB = System.Drawing.Color.Silver;
            this.panelHelpContent.Name = "panelHelpContent";
            // 
            // webBrowserHelp
            // 
            resources.ApplyResources(this.webBrowserHelp, "webBrowserHelp");
            this.webBrowserHelp.Name = "webBrowserHelp";
            this.webBrowserHelp.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            // 
            // checkBoxHelpHorizontal
            // 
            resources.ApplyResources(this.checkBoxHelpHorizontal, "checkBoxHelpHorizontal");
            this.checkBoxHelpHorizontal.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxHelpHorizontal.Checked = true;
            this.checkBoxHelpHorizontal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHelpHorizontal.Name = "checkBoxHelpHorizontal";
            this.checkBoxHelpHorizontal.UseVisualStyleBackColor = true;
            this.checkBoxHelpHorizontal.CheckedChanged += new System.EventHandler(this.checkBoxHelpHorizontal_CheckedChanged);
            // 
            // checkBoxHelpPinned
            // 
            resources.ApplyResources(this.checkBoxHelpPinned, "checkBoxHelpPinned");
            this.checkBoxHelpPinned.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxHelpPinned.Checked = true;
            this.checkBoxHelpPinned.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHelpPinned.Name = "checkBoxHelpPinned";
            this.checkBoxHelpPinned.UseVisualStyleBackColor = true;
            this.checkBoxHelpPinned.CheckedChanged += new System.EventHandler(this.checkBoxHelpPinned_CheckedChanged);
            // 
            // headerBarHelp
            // 
            this.headerBarHelp.BorderColor = System.Drawing.Color.DarkGray;
            this.headerBarHelp.BorderSides = System.Windows.Forms.AnchorStyles.None;
            this.headerBarHelp.CustomGradientColorA = System.Drawing.Color.WhiteSmoke;
            this.headerBarHelp.CustomGradientColorB = System.Drawing.Color.Silver;
            resources.ApplyResources(this.headerBarHelp, "headerBarHelp");
            this.headerBarHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.headerBarHelp.Image = null;
            this.headerBarHelp.Name = "headerBarHelp";
            this.headerBarHelp.Renderer = Concevis.Windows.Controls.RenderStyle.Professional;
            // 
            // buttonChangeDossier
            // 
            resources.ApplyResources(this.buttonChangeDossier, "buttonChangeDossier");
            this.buttonChangeDossier.Name = "buttonChangeDossier";
            this.buttonChangeDossier.UseVisualStyleBackColor = true;
            this.buttonChangeDossier.Click += new System.EventHandler(this.buttonChangeDossier_Click);
            // 
            // buttonDeklassieren
            // 
            resources.ApplyResources(this.buttonDeklassieren, "buttonDeklassieren");
            this.buttonDeklassieren.Name = "buttonDeklassieren";
            this.buttonDeklassieren.UseVisualStyleBackColor = true;
            this.buttonDeklassieren.Click += new System.EventHandler(this.buttonDeklasssieren_Click);
            // 
            // buttonKlassieren
            // 
            resources.ApplyResources(this.buttonKlassieren, "buttonKlassieren");
            this.buttonKlassieren.Name = "buttonKlassieren";
            this.buttonKlassieren.UseVisualStyleBackColor = true;
            this.buttonKlassieren.Click += new System.EventHandler(this.buttonKlassieren_Click);
            // 
            // toolTipPlausi
            // 
            this.toolTipPlausi.AutomaticDelay = 100;
            this.toolTipPlausi.AutoPopDelay = 10000;
            this.toolTipPlausi.InitialDelay = 100;
            this.toolTipPlausi.ReshowDelay = 20;
            this.toolTipPlausi.ShowAlways = true;
            // 
            // comboBoxVersion
            // 
            this.comboBoxVersion.AllowDelete = false;
            this.comboBoxVersion.AllowMouseWheelScrolling = false;
            resources.ApplyResources(this.comboBoxVersion, "comboBoxVersion");
            this.comboBoxVersion.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxVersion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersion.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxVersion.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxVersion.FormattingEnabled = true;
            this.comboBoxVersion.HasDefaultFilterValue = false;
            this.comboBoxVersion.Name = "comboBoxVersion";
            this.comboBoxVersion.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxVersion.SelectedIndexChanged += new System.EventHandler(this.comboBoxVersion_SelectedIndexChanged);
            // 
            // checkBoxHilfe
            // 
            resources.ApplyResources(this.checkBoxHilfe, "checkBoxHilfe");
            this.checkBoxHilfe.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxHilfe.Checked = true;
            this.checkBoxHilfe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHilfe.Name = "checkBoxHilfe";
            this.checkBoxHilfe.UseVisualStyleBackColor = false;
            this.checkBoxHilfe.CheckedChanged += new System.EventHandler(this.checkBoxHilfe_CheckedChanged);
            // 
            // checkBoxPlausis
            // 
            resources.ApplyResources(this.checkBoxPlausis, "checkBoxPlausis");
            this.checkBoxPlausis.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPlausis.Checked = true;
            this.checkBoxPlausis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPlausis.Name = "checkBoxPlausis";
            this.checkBoxPlausis.UseVisualStyleBackColor = false;
            this.checkBoxPlausis.CheckedChanged += new System.EventHandler(this.checkBoxPlausis_CheckedChanged);
            // 
            // checkBoxSektionen
            // 
            resources.ApplyResources(this.checkBoxSektionen, "checkBoxSektionen");
            this.checkBoxSektionen.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSektionen.Checked = true;
            this.checkBoxSektionen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSektionen.Name = "checkBoxSektionen";
            this.checkBoxSektionen.UseVisualStyleBackColor = false;
            this.checkBoxSektionen.CheckedChanged += new System.EventHandler(this.checkBoxSektionen_CheckedChanged);
            // 
            // buttonDrucken
            // 
            resources.ApplyResources(this.buttonDrucken, "buttonDrucken");
            this.buttonDrucken.Name = "buttonDrucken";
            this.buttonDrucken.UseVisualStyleBackColor = true;
            this.buttonDrucken.Click += new System.EventHandler(this.buttonDrucken_Click);
            // 
            // DossierDetailDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonChangeDossier);
            this.Controls.Add(this.splitContainerOuter);
            this.Controls.Add(this.comboBoxVersion);
            this.Controls.Add(this.headerBarTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "DossierDetailDlg";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DossierDetailDlg_FormClosing);
            this.Load += new System.EventHandler(this.DossierDetailDlg_Load);
            this.Controls.SetChildIndex(this.headerBarTitle, 0);
            this.Controls.SetChildIndex(this.comboBoxVersion, 0);
            this.Controls.SetChildIndex(this.splitContainerOuter, 0);
            this.Controls.SetChildIndex(this.buttonChangeDossier, 0);
            this.Controls.SetChildIndex(this.panelBrowseBar, 0);
            this.Controls.SetChildIndex(this.labelBrowseSeparator, 0);
            this.Controls.SetChildIndex(this.panelOkCancel, 0);
            this.Controls.SetChildIndex(this.labelOkCancelSeparator, 0);
            this.panelBrowseBar.ResumeLayout(false);
            this.panelBrowseBar.PerformLayout();
            this.panelOkCancel.ResumeLayout(false);
            this.splitContainerInner.Panel1.ResumeLayout(false);
            this.splitContainerInner.Panel1.PerformLayout();
            this.splitContainerInner.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerInner)).EndInit();
            this.splitContainerInner.ResumeLayout(false);
            this.panelPlausi.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainerOuter.Panel1.ResumeLayout(false);
            this.splitContainerOuter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerOuter)).EndInit();
            this.splitContainerOuter.ResumeLayout(false);
            this.panelHelp.ResumeLayout(false);
            this.panelHelp.PerformLayout();
            this.panelHelpContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
