/*
 * A data-bound section panel for four expense rows, indexes 1 to 4 of ShDossierEx.ShAusgabenDbRow.
 * Each row has a drop-down bound to its "b_in_abklaerung" column, and rows 1, 2 and 4 also have a
 * right-aligned amount box bound to "betrag". The constructor builds the layout and attaches a
 * mouse-wheel handler to every combo box. InitSection registers each control with its database
 * value through AddControl. OnAfterInitNew and OnAfterInitEdit fill the combo boxes from the
 * "v_antwort" code table before handing control to the base class. The remaining overrides only
 * delegate to the base.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVSARA.DbControls;
using EVSARA.Entities;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Utils;

namespace EVSARA.Sections
{
    /// <summary>
    /// Control for Belastungen-section.
    /// </summary>
    public class UCSectionBelastungen : UCSectionPanelBase
    {
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent here does not assign it, so
        /// it may stay null.
        /// </summary>
        private IContainer components;
        private Label labelSection;
        private Label label9;
        /// <summary>
        /// Amount fields for rows 4, 2 and 1; row 3 (Einkommenspfändung) has a combo box but no
        /// amount.
        /// </summary>
        private CDbNumericTextBox textBoxBetragUnterhaltsbeitrag;
        private CDbNumericTextBox textBoxBetragSchuldenbelastung;
        private Label label6;
        private CDbNumericTextBox textBoxBetragWeitereVersicherungsprämien;
        private CDbEvsaraComboBox comboBoxUnterhaltsbeitrag;
        private Label labelUnterhaltsbeitrag;
        private CDbEvsaraComboBox comboBoxEinkommenspfändung;
        private Label labelEinkommenspfändung;
        private CDbEvsaraComboBox comboBoxSchuldenbelastung;
        private Label labelSchuldenbelastung;
        private CDbEvsaraComboBox comboBoxWeitereVersicherungsprämien;
        private Label labelWeitereVersicherungsprämien;
        private Label label1;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public UCSectionBelastungen()
            : base(Resources.IDS_CATEGORY_NAME_FINANZIELLE_SITUATION,
                Resources.IDS_CATEGORY_TITLE_FINANZIELLE_SITUATION, Services.Interfaces.CategoryID.FinanzielleSituation,
                Resources.IDS_SECTION_NAME_BELASTUNGEN, Resources.IDS_SECTION_TITLE_BELASTUNGEN,
                SectionID.Belastungen)
        {

            InitializeComponent();

            // ToList forces the lazy Select to run; without it the lambda would never execute and
            // no handler would be attached. OfType only sees direct children, which covers all
            // four combo boxes because InitializeComponent adds them straight to this.Controls.
            this.Controls.OfType<CDbEvsaraComboBox>().Select(c =>
            {
                c.MouseWheel += comboBox_MouseWheel;
                return c;
            }).ToList();

        }

        /// <summary>Loads the section related user settings.</summary>
        /// <param name="sUserConfigKeyName">Name of the configuration key used to load user settings.</param>
        /// <remarks>
        /// Implementers should call the corresponding base method at the start of the implementation (first) to delegate loading of settings to categories.
        /// </remarks>
        public override void LoadSettings(string sUserConfigKeyName)
        {
        }

        /// <summary>Saves the section related user settings.</summary>
        /// <param name="sUserConfigKeyName">Name of the configuration key used to save user settings.</param>
        /// <remarks>
        /// Implementers should call the corresponding base method at the start of the implementation (first) to delegate saving of settings to categories.
        /// </remarks>
        public override void SaveSettings(string sUserConfigKeyName)
        {
        }

        /// <summary>Called for a section to initialize it after loading a dossier.</summary>
        /// <remarks>Implementers should call the corresponding base method at the start of the implementation (first) to delegate calling to categories.</remarks>
        public override void InitSection()
        {
            // The base runs first, as the documented contract requires, before this section adds
            // its own bindings.
            base.InitSection();

            // Each pair binds a control to one column of one expense row: the index chooses the
            // row and the string chooses the column. Changing an index here also requires changing
            // the matching index in InitComboboxes.
            AddControl(comboBoxWeitereVersicherungsprämien, ShDossierEx.ShAusgabenDbRow[1].GetDbValue("b_in_abklaerung"));
            AddControl(textBoxBetragWeitereVersicherungsprämien, ShDossierEx.ShAusgabenDbRow[1].GetDbValue("betrag"));
            AddControl(comboBoxSchuldenbelastung, ShDossierEx.ShAusgabenDbRow[2].GetDbValue("b_in_abklaerung"));
            AddControl(textBoxBetragSchuldenbelastung, ShDossierEx.ShAusgabenDbRow[2].GetDbValue("betrag"));
            AddControl(comboBoxEinkommenspfändung, ShDossierEx.ShAusgabenDbRow[3].GetDbValue("b_in_abklaerung"));
            AddControl(comboBoxUnterhaltsbeitrag, ShDossierEx.ShAusgabenDbRow[4].GetDbValue("b_in_abklaerung"));
            AddControl(textBoxBetragUnterhaltsbeitrag, ShDossierEx.ShAusgabenDbRow[4].GetDbValue("betrag"));
        }

        /// <summary>Called from dialog to perform custom initialization of a section when initializing a new dossier.</summary>
        /// <returns>True if successful, False otherwise.</returns>
        public override bool OnAfterInitNew()
        {
            // The combo items must be queried before the base continues, so the dropdowns have
            // their answer choices when the dossier is shown.
            InitComboboxes();
            return base.OnAfterInitNew();
        }

        /// <summary>Called from dialog to perform custom initialization of a section when initializing an existing dossier for editing.</summary>
        /// <returns>True if successful, False otherwise.</returns>
        public override bool OnAfterInitEdit()
        {
            InitComboboxes();
            return base.OnAfterInitEdit();
        }

        /// <summary>Checks conditions and updates the data in the owned UpdatableControl(s) if any of the conditions are true.</summary>
        /// <returns>True if successful, False otherwise.</returns>
        /// <remarks>Called from parent, Undo and before save (only if the condition was met somewhere in the category hold open etc.</remarks>
        public override bool UpdateData()
        {
            // The result is exactly the base result: true only when base.UpdateData() returns
            // true, otherwise false.
            var bRet = false;
            if (base.UpdateData())
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>Updates the states of all enableable controls(s) based on a condition which is chosen by the implementor.</summary>
        /// <remarks>All Enableable controls of the owned FormEnabler(s) are updated only if the condition evaluates to true. As an alternative the DbEnableCondition can be used.</remarks>
        public override void UpdateControls()
        {
            base.UpdateControls();
        }

        /// <summary>Enables (or disables) the controls on the section panel.</summary>
        public override void EnableControls()
        {
            base.EnableControls();
        }

        #region private methods

        /// <summary>
        /// Fills each of the four dropdowns from the "v_antwort" code table. Each query gets the
        /// current operation mode, the row's current "b_in_abklaerung" value and the program's
        /// language id, so the same row indexes as in InitSection must be used.
        /// </summary>
        private void InitComboboxes()
        {
            this.comboBoxWeitereVersicherungsprämien.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_antwort",
                    this.m_eDbOperation,
                    ShDossierEx.ShAusgabenDbRow[1].GetDbValue("b_in_abklaerung"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            this.comboBoxSchuldenbelastung.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_antwort",
                    this.m_eDbOperation,
                    ShDossierEx.ShAusgabenDbRow[2].GetDbValue("b_in_abklaerung"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            this.comboBoxEinkommenspfändung.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_antwort",
                    this.m_eDbOperation,
                    ShDossierEx.ShAusgabenDbRow[3].GetDbValue("b_in_abklaerung"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));

            this.comboBoxUnterhaltsbeitrag.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_antwort",
                    this.m_eDbOperation,
                    ShDossierEx.ShAusgabenDbRow[4].GetDbValue("b_in_abklaerung"),
                    true,
                    Program.s_dbObjectFactory,
                    Program.s_SpracheId));
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the component container is released only on an explicit
            // dispose and only if it exists, then the base cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the fixed layout. Each label shares its Tag with the combo box it describes (for
        /// example "V13.021"), and each amount box has the next code after its combo. Tab order
        /// runs through each combo box and then its amount, 0 to 6. Layout is suspended while the
        /// controls are created and resumed once all of them have been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxBetragUnterhaltsbeitrag = new EVSARA.DbControls.CDbNumericTextBox();
            this.textBoxBetragSchuldenbelastung = new EVSARA.DbControls.CDbNumericTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxBetragWeitereVersicherungsprämien = new EVSARA.DbControls.CDbNumericTextBox();
            this.comboBoxUnterhaltsbeitrag = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.labelUnterhaltsbeitrag = new System.Windows.Forms.Label();
            this.comboBoxEinkommenspfändung = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.labelEinkommenspfändung = new System.Windows.Forms.Label();
            this.comboBoxSchuldenbelastung = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.labelSchuldenbelastung = new System.Windows.Forms.Label();
            this.comboBoxWeitereVersicherungsprämien = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.labelWeitereVersicherungsprämien = new System.Windows.Forms.Label();
            this.labelSection = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(497, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 241;
            this.label1.Tag = "LABEL_SFR";
            this.label1.Text = "Sfr.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(497, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 13);
            this.label9.TabIndex = 240;
            this.label9.Tag = "LABEL_SFR";
            this.label9.Text = "Sfr.";
            // 
            // textBoxBetragUnterhaltsbeitrag
            // 
            this.textBoxBetragUnterhaltsbeitrag.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragUnterhaltsbeitrag.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragUnterhaltsbeitrag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragUnterhaltsbeitrag.Location = new System.Drawing.Point(526, 118);
            this.textBoxBetragUnterhaltsbeitrag.MaxValue = null;
            this.textBoxBetragUnterhaltsbeitrag.MinLength = 0;
            this.textBoxBetragUnterhaltsbeitrag.MinValue = null;
            this.textBoxBetragUnterhaltsbeitrag.Name = "textBoxBetragUnterhaltsbeitrag";
            this.textBoxBetragUnterhaltsbeitrag.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragUnterhaltsbeitrag.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragUnterhaltsbeitrag.Size = new System.Drawing.Size(109, 20);
            this.textBoxBetragUnterhaltsbeitrag.TabIndex = 6;
            this.textBoxBetragUnterhaltsbeitrag.Tag = "V13.042";
            this.textBoxBetragUnterhaltsbeitrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxBetragSchuldenbelastung
            // 
            this.textBoxBetragSchuldenbelastung.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragSchuldenbelastung.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragSchuldenbelastung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragSchuldenbelastung.Location = new System.Drawing.Point(526, 61);
            this.textBoxBetragSchuldenbelastung.MaxValue = null;
            this.textBoxBetragSchuldenbelastung.MinLength = 0;
            this.textBoxBetragSchuldenbelastung.MinValue = null;
            this.textBoxBetragSchuldenbelastung.Name = "textBoxBetragSchuldenbelastung";
            this.textBoxBetragSchuldenbelastung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragSchuldenbelastung.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragSchuldenbelastung.Size = new System.Drawing.Size(109, 20);
            this.textBoxBetragSchuldenbelastung.TabIndex = 3;
            this.textBoxBetragSchuldenbelastung.Tag = "V13.022";
            this.textBoxBetragSchuldenbelastung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(497, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 237;
            this.label6.Tag = "LABEL_SFR";
            this.label6.Text = "Sfr.";
            // 
            // textBoxBetragWeitereVersicherungsprämien
            // 
            this.textBoxBetragWeitereVersicherungsprämien.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragWeitereVersicherungsprämien.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxBetragWeitereVersicherungsprämien.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBetragWeitereVersicherungsprämien.Location = new System.Drawing.Point(526, 34);
            this.textBoxBetragWeitereVersicherungsprämien.MaxValue = null;
            this.textBoxBetragWeitereVersicherungsprämien.MinLength = 0;
            this.textBoxBetragWeitereVersicherungsprämien.MinValue = null;
            this.textBoxBetragWeitereVersicherungsprämien.Name = "textBoxBetragWeitereVersicherungsprämien";
            this.textBoxBetragWeitereVersicherungsprämien.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetragWeitereVersicherungsprämien.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxBetragWeitereVersicherungsprämien.Size = new System.Drawing.Size(109, 20);
            this.textBoxBetragWeitereVersicherungsprämien.TabIndex = 1;
            this.textBoxBetragWeitereVersicherungsprämien.Tag = "V13.012";
            this.textBoxBetragWeitereVersicherungsprämien.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboBoxUnterhaltsbeitrag
            // 
            this.comboBoxUnterhaltsbeitrag.AllowDelete = false;
            this.comboBoxUnterhaltsbeitrag.AllowMouseWheelScrolling = false;
            this.comboBoxUnterhaltsbeitrag.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxUnterhaltsbeitrag.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxUnterhaltsbeitrag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnterhaltsbeitrag.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxUnterhaltsbeitrag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxUnterhaltsbeitrag.FormattingEnabled = true;
            this.comboBoxUnterhaltsbeitrag.Location = new System.Drawing.Point(276, 118);
            this.comboBoxUnterhaltsbeitrag.Name = "comboBoxUnterhaltsbeitrag";
            this.comboBoxUnterhaltsbeitrag.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxUnterhaltsbeitrag.Size = new System.Drawing.Size(123, 21);
            this.comboBoxUnterhaltsbeitrag.TabIndex = 5;
            this.comboBoxUnterhaltsbeitrag.Tag = "V13.041";
            // 
            // labelUnterhaltsbeitrag
            // 
            this.labelUnterhaltsbeitrag.AutoSize = true;
            this.labelUnterhaltsbeitrag.Location = new System.Drawing.Point(10, 121);
            this.labelUnterhaltsbeitrag.Name = "labelUnterhaltsbeitrag";
            this.labelUnterhaltsbeitrag.Size = new System.Drawing.Size(218, 13);
            this.labelUnterhaltsbeitrag.TabIndex = 234;
            this.labelUnterhaltsbeitrag.Tag = "V13.041";
            this.labelUnterhaltsbeitrag.Text = "Unterhaltsbeitrag an Ehepartner bzw. Kinder:";
            // 
            // comboBoxEinkommenspfändung
            // 
            this.comboBoxEinkommenspfändung.AllowDelete = false;
            this.comboBoxEinkommenspfändung.AllowMouseWheelScrolling = false;
            this.comboBoxEinkommenspfändung.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxEinkommenspfändung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEinkommenspfändung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEinkommenspfändung.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxEinkommenspfändung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxEinkommenspfändung.FormattingEnabled = true;
            this.comboBoxEinkommenspfändung.Location = new System.Drawing.Point(276, 89);
            this.comboBoxEinkommenspfändung.Name = "comboBoxEinkommenspfändung";
            this.comboBoxEinkommenspfändung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxEinkommenspfändung.Size = new System.Drawing.Size(123, 21);
            this.comboBoxEinkommenspfändung.TabIndex = 4;
            this.comboBoxEinkommenspfändung.Tag = "V13.03";
            // 
            // labelEinkommenspfändung
            // 
            this.labelEinkommenspfändung.AutoSize = true;
            this.labelEinkommenspfändung.Location = new System.Drawing.Point(11, 92);
            this.labelEinkommenspfändung.Name = "labelEinkommenspfändung";
            this.labelEinkommenspfändung.Size = new System.Drawing.Size(115, 13);
            this.labelEinkommenspfändung.TabIndex = 232;
            this.labelEinkommenspfändung.Tag = "V13.03";
            this.labelEinkommenspfändung.Text = "Einkommenspfändung:";
            // 
            // comboBoxSchuldenbelastung
            // 
            this.comboBoxSchuldenbelastung.AllowDelete = false;
            this.comboBoxSchuldenbelastung.AllowMouseWheelScrolling = false;
            this.comboBoxSchuldenbelastung.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSchuldenbelastung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSchuldenbelastung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchuldenbelastung.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxSchuldenbelastung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxSchuldenbelastung.FormattingEnabled = true;
            this.comboBoxSchuldenbelastung.Location = new System.Drawing.Point(276, 61);
            this.comboBoxSchuldenbelastung.Name = "comboBoxSchuldenbelastung";
            this.comboBoxSchuldenbelastung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSchuldenbelastung.Size = new System.Drawing.Size(123, 21);
            this.comboBoxSchuldenbelastung.TabIndex = 2;
            this.comboBoxSchuldenbelastung.Tag = "V13.021";
            // 
            // labelSchuldenbelastung
            // 
            this.labelSchuldenbelastung.AutoSize = true;
            this.labelSchuldenbelastung.Location = new System.Drawing.Point(10, 64);
            this.labelSchuldenbelastung.Name = "labelSchuldenbelastung";
            this.labelSchuldenbelastung.Size = new System.Drawing.Size(260, 13);
            this.labelSchuldenbelastung.TabIndex = 230;
            this.labelSchuldenbelastung.Tag = "V13.021";
            this.labelSchuldenbelastung.Text = "Schuldenbelastung inkl. Steuerschulden (Schätzung):";
            // 
            // comboBoxWeitereVersicherungsprämien
            // 
            this.comboBoxWeitereVersicherungsprämien.AllowDelete = false;
            this.comboBoxWeitereVersicherungsprämien.AllowMouseWheelScrolling = false;
            this.comboBoxWeitereVersicherungsprämien.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxWeitereVersicherungsprämien.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxWeitereVersicherungsprämien.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeitereVersicherungsprämien.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxWeitereVersicherungsprämien.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxWeitereVersicherungsprämien.FormattingEnabled = true;
            this.comboBoxWeitereVersicherungsprämien.Location = new System.Drawing.Point(276, 34);
            this.comboBoxWeitereVersicherungsprämien.Name = "comboBoxWeitereVersicherungsprämien";
            this.comboBoxWeitereVersicherungsprämien.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxWeitereVersicherungsprämien.Size = new System.Drawing.Size(123, 21);
            this.comboBoxWeitereVersicherungsprämien.TabIndex = 0;
            this.comboBoxWeitereVersicherungsprämien.Tag = "V13.011";
            // 
            // labelWeitereVersicherungsprämien
            // 
            this.labelWeitereVersicherungsprämien.AutoSize = true;
            this.labelWeitereVersicherungsprämien.Location = new System.Drawing.Point(10, 37);
            this.labelWeitereVersicherungsprämien.Name = "labelWeitereVersicherungsprämien";
            this.labelWeitereVersicherungsprämien.Size = new System.Drawing.Size(154, 13);
            this.labelWeitereVersicherungsprämien.TabIndex = 228;
            this.labelWeitereVersicherungsprämien.Tag = "V13.011";
            this.labelWeitereVersicherungsprämien.Text = "Weitere Versicherungsprämien:";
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
            this.labelSection.Tag = "LABEL_FINANZIELLE_BELASTUNGEN";
            this.labelSection.Text = "Finanzielle Belastungen der UE";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCSectionBelastungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxBetragUnterhaltsbeitrag);
            this.Controls.Add(this.textBoxBetragSchuldenbelastung);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxBetragWeitereVersicherungsprämien);
            this.Controls.Add(this.comboBoxUnterhaltsbeitrag);
            this.Controls.Add(this.labelUnterhaltsbeitrag);
            this.Controls.Add(this.comboBoxEinkommenspfändung);
            this.Controls.Add(this.labelEinkommenspfändung);
            this.Controls.Add(this.comboBoxSchuldenbelastung);
            this.Controls.Add(this.labelSchuldenbelastung);
            this.Controls.Add(this.comboBoxWeitereVersicherungsprämien);
            this.Controls.Add(this.labelWeitereVersicherungsprämien);
            this.Controls.Add(this.labelSection);
            this.Name = "UCSectionBelastungen";
            this.Size = new System.Drawing.Size(654, 192);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
