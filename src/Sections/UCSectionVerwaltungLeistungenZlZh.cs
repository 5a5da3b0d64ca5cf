/*
 * Binds the ZL ZH benefit administration columns of the dossier row: year, first payment, and
 * three benefits each with answer, amount granted and amount paid. It also binds sickness costs,
 * payment in December, last payment and closing month. Changing the last payment recalculates the
 * closing month unless controls are being updated. The classify button saves pending changes with
 * the classification check switched off, asks for a version, classifies and raises
 * DossierVersionChanged on success. The four yes/no combos are refilled from v_antwort on new and
 * on edit.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVSARA.DbControls;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services.Administration;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Klassieren;
using EVSARA.Services.Utils;

namespace EVSARA.Sections
{
    /// <summary>
    /// Benefit administration of the supplementary benefits of the canton of Zurich (ZL ZH), in the pattern of
    /// UCSectionVerwaltungLeistungen: survey year and first payment, the three benefits (federal supplementary benefit,
    /// cantonal allowance, municipal grant: granted or not, amount granted, amount paid), sickness costs paid, payment in
    /// December, last payment and the closing month (last payment + 6 months). "Anfangszustand jetzt klassieren"
    /// classifies the dossier and announces the new version (DossierVersionChanged).
    /// </summary>
    public class UCSectionVerwaltungLeistungenZlZh : UCSectionPanelBase
    {
        // the three benefits: answer column, amount granted, amount paid
        private static readonly string[,] s_saLeistungen =
        {
            { "b_ergaenzung_bund", "betrag_zugesprochen_el_bund", "betrag_ausbezahlt_el_bund" },
            { "b_beihilfe_kanton", "betrag_zugespr_beihilfe_kanton", "betrag_ausbez_beihilfe_kanton" },
            { "b_zuschuss_gemeinde", "betrag_zugespr_zuschuss_gem", "betrag_ausbez_zuschuss_gem" }
        };

        private Label labelSection;
        private Label labelJahr;
        private CDbNumericTextBox textBoxJahr;
        private Label labelErsteAuszahlung;
        private CDbFormattedDateControl dateControlErsteAuszahlung;
        private Label labelZugesprochen;
        private Label labelAusbezahlt;
        private Label[] labelLeistung;
        private CDbEvsaraComboBox[] comboBoxLeistung;
        private CDbNumericTextBox[] textBoxZugesprochen;
        private CDbNumericTextBox[] textBoxAusbezahlt;
        private Label labelKrankheit;
        private CDbNumericTextBox textBoxKrankheit;
        private Label labelBezugStichtag;
        private CDbEvsaraComboBox comboBoxBezugStichtag;
        private Label labelLetzteZahlung;
        private CDbFormattedDateControl dateControlLetzteZahlung;
        private Label labelAbgeschlossen;
        private CDbFormattedDateControl dateControlAbgeschlossen;
        private Button buttonAnfangszustandKlassieren;

        /// <summary>
        /// Raised only when the classify dialog ends with OK and Classify returns true.
        /// </summary>
        public event EventHandler<EventArgs> DossierVersionChanged;

        public UCSectionVerwaltungLeistungenZlZh()
            : base(Resources.IDS_CATEGORY_NAME_SOZIALLEISTUNG, Resources.IDS_CATEGORY_TITLE_SOZIALLEISTUNG, CategoryID.Sozialleistung,
                   Resources.IDS_SECTION_NAME_VERWALTUNG_LEISTUNGEN_ZLZH, Resources.IDS_SECTION_TITLE_VERWALTUNG_LEISTUNGEN_ZLZH,
                   SectionID.VERWALTUNG_LEISTUNGEN_ZLZH)
        {
            InitializeComponent();
            // ToList forces the deferred Select, which attaches the handler to the three benefit
            // combos and the December combo.
            comboBoxLeistung.Concat(new[] { comboBoxBezugStichtag }).Select(c => { c.MouseWheel += comboBox_MouseWheel; return c; }).ToList();
        }

        public override void InitSection()
        {
            base.InitSection();
            AddControl(textBoxJahr, DossierDbRow.GetDbValue("jahr"));
            AddControl(dateControlErsteAuszahlung, DossierDbRow.GetDbValue("dat_erste_auszahlung"));
            for (int i = 0; i < comboBoxLeistung.Length; i++)
            {
                // Row i of s_saLeistungen gives benefit i's answer, granted and paid columns, in
                // that order; its row count (GetLength(0)) sets how many control rows
                // InitializeComponent builds.
                AddControl(comboBoxLeistung[i], DossierDbRow.GetDbValue(s_saLeistungen[i, 0]));
                AddControl(textBoxZugesprochen[i], DossierDbRow.GetDbValue(s_saLeistungen[i, 1]));
                AddControl(textBoxAusbezahlt[i], DossierDbRow.GetDbValue(s_saLeistungen[i, 2]));
            }
            AddControl(textBoxKrankheit, DossierDbRow.GetDbValue("betrag_tot_ausz_krankheit"));
            AddControl(comboBoxBezugStichtag, DossierDbRow.GetDbValue("b_bezug_stichtag"));
            AddControl(dateControlLetzteZahlung, DossierDbRow.GetDbValue("dat_letzte_zahlung"));
            AddControl(dateControlAbgeschlossen, DossierDbRow.GetDbValue("dat_abgeschlossen"));
            // The display format is set after binding and only for these two dates; the closing
            // month is written as MM.yyyy by the handler.
            dateControlErsteAuszahlung.Format = "dd.MM.yyyy";
            dateControlLetzteZahlung.Format = "dd.MM.yyyy";
        }

        public override bool OnAfterInitNew()
        {
            InitComboboxes();
            return base.OnAfterInitNew();
        }

        public override bool OnAfterInitEdit()
        {
            InitComboboxes();
            return base.OnAfterInitEdit();
        }

        private void InitComboboxes()
        {
            foreach (CDbEvsaraComboBox comboBox in comboBoxLeistung.Concat(new[] { comboBoxBezugStichtag }))
            {
                comboBox.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, comboBox.DbValue, true, Program.s_dbObjectFactory, Program.s_SpracheId));
            }
        }

        public override void EnableControls()
        {
            base.EnableControls();
            // The button needs both an active section and the CanClassifyDossier permission.
            buttonAnfangszustandKlassieren.Enabled = IsActive() && Program.s_UserPermissions.HasPermission(Permission.CanClassifyDossier);
        }

        // the closing month is six months after the last payment
        private void dateControlLetzteZahlung_TextChanged(object sender, EventArgs e)
        {
            DateTime dtLetzteZahlung;
            if (!m_bIsUpdateControls)
            {
                // TryParse uses the current culture. A last payment in month 3 gives month 9 of
                // the same year, and month 8 gives month 2 of the next year. Empty or unparsable
                // input clears the closing month.
                dateControlAbgeschlossen.Text = DateTime.TryParse(dateControlLetzteZahlung.CurrentValueAsString, out dtLetzteZahlung) ? dtLetzteZahlung.AddMonths(6).ToString("MM.yyyy") : string.Empty;
            }
        }

        // saves pending changes (without the automatic classification), asks for the version and classifies
        private void buttonAnfangszustandKlassieren_Click(object sender, EventArgs e)
        {
            DossierDetailDlg dossierDetailDlg = m_ucSectionManager.DossierDetailDlg;
            // Nothing happens when TryLock reports Locked.
            if (dossierDetailDlg.TryLock() == LockingState.Locked)
            {
                return;
            }
            // The check is off only for the save and is turned back on right after it.
            dossierDetailDlg.CheckKlassierung = false;
            // Short-circuit: the save prompt appears only when the section is modified, and if the
            // save returns false no version is asked for.
            bool bSaved = !IsModified() || dossierDetailDlg.SaveBeforeOperation(Resources.IDS_LETZTE_AENDERUNGEN_SPEICHERN, Resources.IDS_AENDERUNGEN_SPEICHERN);
            dossierDetailDlg.CheckKlassierung = true;
            if (bSaved)
            {
                // The dialog receives the benefit kind and the first payment date of the dossier.
                DossierKlassierenDlg dlg = new DossierKlassierenDlg(ShDossierEx.ShLeistungsartId, ShDossierEx.DatErsteAuszahlung);
                if (dlg.ShowDialog() == DialogResult.OK && new DossierClassifyService(Program.s_dbObjectFactory).Classify(ShDossierEx, dlg.Version, true))
                {
                    DossierVersionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Caption, Betrag, Antwort and Datum each add their control to Controls themselves and
        /// return it; Datum always places it at x 533.
        /// </summary>
        private Label Caption(string sName, string sTag, int nTop)
        {
            Label label = new Label { Name = sName, Tag = sTag, Location = new Point(10, nTop + 3), Size = new Size(330, 18) };
            Controls.Add(label);
            return label;
        }

        private CDbNumericTextBox Betrag(string sName, string sTag, int nLeft, int nTop, int nTabIndex)
        {
            CDbNumericTextBox textBox = new CDbNumericTextBox { Name = sName, Tag = sTag, Location = new Point(nLeft, nTop), Size = new Size(109, 20), TextAlign = HorizontalAlignment.Right, TabIndex = nTabIndex };
            Controls.Add(textBox);
            return textBox;
        }

        private CDbEvsaraComboBox Antwort(string sName, string sTag, int nLeft, int nTop, int nTabIndex)
        {
            CDbEvsaraComboBox comboBox = new CDbEvsaraComboBox { Name = sName, Tag = sTag, Location = new Point(nLeft, nTop), Size = new Size(100, 21),
                DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed, TabIndex = nTabIndex };
            Controls.Add(comboBox);
            return comboBox;
        }

        private CDbFormattedDateControl Datum(string sName, string sTag, int nTop, int nTabIndex)
        {
            CDbFormattedDateControl dateControl = new CDbFormattedDateControl { Name = sName, Tag = sTag, Location = new Point(533, nTop), Size = new Size(109, 20), TabIndex = nTabIndex };
            Controls.Add(dateControl);
            return dateControl;
        }

        /// <summary>
        /// Rows are 28 pixels apart. The benefit tags are V41.0 plus 3i+1, 3i+2 and 3i+3, so with
        /// three rows they run from V41.01 to V41.09. These rows sit at tops 122, 150 and 178 and
        /// take tab indexes 2 to 10, and the rows below take 11 to 15. AllowSeparator is turned off
        /// for the year box only.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            labelSection = new Label { Name = "labelSection", Tag = "LABEL_VERWALTUNG_LEISTUNGEN_ZLZH", Location = new Point(12, 10), Size = new Size(630, 18),
                BackColor = SystemColors.AppWorkspace, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(labelSection);
            labelJahr = Caption("labelJahr", "V01.01;j", 40);
            textBoxJahr = Betrag("textBoxJahr", "V01.01;j", 533, 40, 0);
            textBoxJahr.AllowSeparator = false;
            labelErsteAuszahlung = Caption("labelErsteAuszahlung", "V15.06", 68);
            dateControlErsteAuszahlung = Datum("dateControlErsteAuszahlung", "V15.06", 68, 1);
            labelZugesprochen = new Label { Name = "labelZugesprochen", Tag = "LABEL_ZUGESPROCHEN", Location = new Point(416, 98), Size = new Size(109, 18), TextAlign = ContentAlignment.BottomRight };
            labelAusbezahlt = new Label { Name = "labelAusbezahlt", Tag = "LABEL_AUSBEZAHLT", Location = new Point(533, 98), Size = new Size(109, 18), TextAlign = ContentAlignment.BottomRight };
            Controls.AddRange(new Control[] { labelZugesprochen, labelAusbezahlt });
            labelLeistung = new Label[s_saLeistungen.GetLength(0)];
            comboBoxLeistung = new CDbEvsaraComboBox[labelLeistung.Length];
            textBoxZugesprochen = new CDbNumericTextBox[labelLeistung.Length];
            textBoxAusbezahlt = new CDbNumericTextBox[labelLeistung.Length];
            for (int i = 0; i < labelLeistung.Length; i++)
            {
                int nTop = 122 + i * 28;
                labelLeistung[i] = Caption("labelLeistung" + i, string.Format("V41.0{0}", 3 * i + 1), nTop);
                labelLeistung[i].Width = 290;
                comboBoxLeistung[i] = Antwort("comboBoxLeistung" + i, string.Format("V41.0{0}", 3 * i + 1), 306, nTop, 2 + 3 * i);
                textBoxZugesprochen[i] = Betrag("textBoxZugesprochen" + i, string.Format("V41.0{0}", 3 * i + 2), 416, nTop, 3 + 3 * i);
                textBoxAusbezahlt[i] = Betrag("textBoxAusbezahlt" + i, string.Format("V41.0{0}", 3 * i + 3), 533, nTop, 4 + 3 * i);
            }
            labelKrankheit = Caption("labelKrankheit", "V15.09", 214);
            labelKrankheit.Width = 500;
            textBoxKrankheit = Betrag("textBoxKrankheit", "V15.09", 533, 214, 11);
            labelBezugStichtag = Caption("labelBezugStichtag", "V16.01", 242);
            labelBezugStichtag.Width = 500;
            comboBoxBezugStichtag = Antwort("comboBoxBezugStichtag", "V16.01", 542, 242, 12);
            labelLetzteZahlung = Caption("labelLetzteZahlung", "V16.02", 270);
            dateControlLetzteZahlung = Datum("dateControlLetzteZahlung", "V16.02", 270, 13);
            dateControlLetzteZahlung.TextChanged += dateControlLetzteZahlung_TextChanged;
            labelAbgeschlossen = Caption("labelAbgeschlossen", "V16.05", 298);
            dateControlAbgeschlossen = Datum("dateControlAbgeschlossen", "V16.05", 298, 14);
            buttonAnfangszustandKlassieren = new Button { Name = "buttonAnfangszustandKlassieren", Tag = "BUTTON_ANFANGSZUSTAND_JETZT_KLASSIEREN", Location = new Point(442, 332), Size = new Size(200, 23),
                TabIndex = 15, UseVisualStyleBackColor = true };
            buttonAnfangszustandKlassieren.Click += buttonAnfangszustandKlassieren_Click;
            Controls.Add(buttonAnfangszustandKlassieren);
            Name = "UCSectionVerwaltungLeistungenZlZh";
            Size = new Size(671, 370);
            ResumeLayout(false);
        }
    }
}
