/*
 * Edits the benefit-administration fields of a dossier and keeps a running total of twelve monthly
 * payments. InitSection pairs each control with a value from DossierDbRow, or with one of
 * ShDossierEx's twelve month rows, and OnAfterInitNew/OnAfterInitEdit fill the combo lists.
 * UpdateControls copies the survey year and first-payment date into two fields. The Leave handlers
 * compare later input against these copies to detect a year change, then run the DoJahreswechsel
 * sequence: save, check, optional classification, optional clearing of amounts. The classify
 * button's state is recalculated from several fields, and each classification raises
 * DossierVersionChanged.
 */
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Administration;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Klassieren;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;
using EVSARA.UIHelpers;
using System;
using System.Linq;
using System.Windows.Forms;
using static EVSARA.Entities.Model.ShDossierZusatzfeld;

namespace EVSARA.Sections
{
    /// <summary>
    /// Dossier detail section (Verwaltung Leistungen).
    /// </summary>
    public partial class UCSectionVerwaltungLeistungen : UCSectionPanelBase
    {
        /// <summary>
        /// Last accepted survey year, loaded from ShDossierEx.Jahr in UpdateControls and replaced
        /// when a year change goes through. The Leave handlers compare typed input against it, so
        /// null means there is no earlier year to change from.
        /// </summary>
        private int? m_nErhebungsjahr;
        /// <summary>
        /// First-payment date as last seen by UpdateControls or the Leave handler. A parsed date
        /// that differs from it triggers CheckJahreswechsel, and it is also handed to the
        /// classification dialog as the start date.
        /// </summary>
        private DateTime? m_dtDatErsteAuszahlung;

        /// <summary>
        /// Raised after a classification run, whether it comes from the Klassieren button or from
        /// DoJahreswechsel, so listeners can react to the new dossier version.
        /// </summary>
        public event EventHandler<EventArgs> DossierVersionChanged;

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="UCSectionVerwaltungLeistungen"/> class.
        /// </summary>
        public UCSectionVerwaltungLeistungen()
            : base(Resources.IDS_CATEGORY_NAME_SOZIALLEISTUNG, Resources.IDS_CATEGORY_TITLE_SOZIALLEISTUNG, CategoryID.Dossier,
                   Resources.IDS_SECTION_NAME_VERWALTUNG_LEISTUNGEN, Resources.IDS_SECTION_TITLE_VERWALTUNG_LEISTUNGEN, SectionID.VerwLeistungen)
        {
            InitializeComponent();
            // Separators are switched off for the year and month-count boxes so they hold plain
            // integers, which int.TryParse in textBoxShDossierJahr_Leave and int.Parse in
            // DoJahreswechsel rely on.
            textBoxShDossierJahr.AllowSeparator = false;
            textBoxShDossierDauerUnterstuetzungMt.AllowSeparator = false;

            // Each date control's editor button is removed from the tab order, and PerformLayout
            // is called so the change takes effect in the layout at once.
            dateControlShDossierDatErsteAuszahlung.ShowEditorButtonTabStop = false;
            dateControlShDossierDatErsteAuszahlung.PerformLayout();
            dateControlShDossierDatLetzteZahlung.ShowEditorButtonTabStop = false;
            dateControlShDossierDatLetzteZahlung.PerformLayout();
            dateControlShDossierDatAbgeschlossen.ShowEditorButtonTabStop = false;
            dateControlShDossierDatAbgeschlossen.PerformLayout();
            // Hooked here rather than in the designer. Every text change of the first-payment date
            // re-evaluates whether the Klassieren button may be enabled.
            dateControlShDossierDatErsteAuszahlung.TextChanged += new EventHandler(this.dateControlShDossierDatErsteAuszahlung_TextChanged);

            // Select plus ToList is used only for its side effect: each combo box directly on the
            // control or inside either table panel gets the mouse-wheel handler. Union compares by
            // reference, so a combo found by both routes is hooked once.
            Controls.OfType<CDbEvsaraComboBox>().Union(GetPanelControls<CDbEvsaraComboBox>()).Select(c => { c.MouseWheel += this.comboBox_MouseWheel; return c; }).ToList();
        }
        #endregion ctor

        #region initComboBoxes
        /// <summary>
        /// Init the Comboboxes.
        /// </summary>
        private void InitComboboxes()
        {
            // The request-type list depends on the dossier's benefit type as well as the stored
            // value, so leistungsart_changed re-queries it with the same arguments. A null item is
            // added so the field can be left empty.
            comboBoxShDossierAntragsartId.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetLAKCodetableQuery("v_antragsart", DossierDbRow.GetDbValue("sh_leistungsart_id"), m_eDbOperation, DossierDbRow.GetDbValue("antragsart_id"), bAddNullItem: true, Program.s_dbObjectFactory, Program.s_SpracheId));
            // The three yes/no questions share the v_antwort code table; each query is seeded with
            // its own stored column value.
            comboBoxShDossierBFrueherUnterstuetzt.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, DossierDbRow.GetDbValue("b_frueher_unterstuetzt"), bAddNullItem: true, Program.s_dbObjectFactory, Program.s_SpracheId));
            comboBoxShDossierBBezugStichtag.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, DossierDbRow.GetDbValue("b_bezug_stichtag"), bAddNullItem: true, Program.s_dbObjectFactory, Program.s_SpracheId));
            comboBoxShDossierBUeberbrueckung.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_antwort", m_eDbOperation, DossierDbRow.GetDbValue("b_ueberbrueckung"), bAddNullItem: true, Program.s_dbObjectFactory, Program.s_SpracheId));
            comboBoxShDossierBeendigungsgrundId.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetCodetableQuery("v_beendigungsgrund", m_eDbOperation, DossierDbRow.GetDbValue("beendigungsgrund_id"), bAddNullItem: true, Program.s_dbObjectFactory, Program.s_SpracheId));
        }
        #endregion initComboBoxes

        #region Monatsbeitragäinderung
        /// <summary>
        /// The designer attaches this to TextChanged of all twelve month boxes. Any change
        /// recalculates the total, whether the user typed it or code set it, as in the clearing
        /// done by buttonBetraegeLoeschen_Click and DoJahreswechsel.
        /// </summary>
        private void OnMonatsBeitragChanged(object sender, EventArgs e)
        {
            CalcTotal();
        }
        #endregion

        #region ButtonClicks

        private void buttonTotalUebertragen_Click(object sender, EventArgs e)
        {
            // A TryLock result of Locked aborts the click before any field is touched.
            if (m_ucSectionManager.DossierDetailDlg.TryLock() == LockingState.Locked)
                return;

            double dTotal;
            // The read-only total is parsed back through Converter.ParseBetrag and written with
            // the "N" format into the yearly payout field. The format gives two decimals and
            // culture-specific separators, e.g. 1234.5 becomes "1,234.50" under an English
            // culture.
            Converter.ParseBetrag(textBoxTotal, out dTotal);
            textBoxShDossierBetragTotAuszahlungen.Text = dTotal.ToString("N");
        }

        private void buttonBetraegeLoeschen_Click(object sender, EventArgs e)
        {
            // Same lock check as the transfer button; a result of Locked leaves the amounts
            // unchanged.
            if (m_ucSectionManager.DossierDetailDlg.TryLock() == LockingState.Locked)
                return;

            //Abstimmung
            var messageBox = MessageBox.Show(Resources.IDS_DELETE_BETRAEGE, Resources.IDS_DELETE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // The box offers only Yes and No, so No is the only way to cancel.
            if (messageBox == DialogResult.No)
            {
                return;
            }

            // Text boxes are gathered from the control and both panels, then filtered by Name, so
            // renaming a box silently drops it from the clearing. The selection is the twelve
            // month boxes plus the yearly payout total. Clearing the months fires
            // OnMonatsBeitragChanged, which brings the total to zero; the sickness-cost total is
            // not cleared here.
            foreach (CDbTextBox ctrl in Controls.OfType<CDbTextBox>().Union(GetPanelControls<CDbTextBox>())
                                                                      .Where(t => t.Name == "textBoxJanuar" ||
                                                                             t.Name == "textBoxFebruar" ||
                                                                             t.Name == "textBoxMaerz" ||
                                                                             t.Name == "textBoxApril" ||
                                                                             t.Name == "textBoxMai" ||
                                                                             t.Name == "textBoxJuni" ||
                                                                             t.Name == "textBoxJuli" ||
                                                                             t.Name == "textBoxAugust" ||
                                                                             t.Name == "textBoxSeptember" ||
                                                                             t.Name == "textBoxOktober" ||
                                                                             t.Name == "textBoxNovember" ||
                                                                             t.Name == "textBoxDezember" ||
                                                                             t.Name == "textBoxShDossierBetragTotAuszahlungen"))
            {
                ctrl.Text = string.Empty;
            }
        }

        #endregion
        #region ValueChanges

        /// <summary>
        /// Subscribed to ShDossierEx.LeistungsartChanged in InitSection. A new benefit type changes
        /// the valid request types and the benefit filter, so the list is re-queried and the button
        /// state is recalculated.
        /// </summary>
        private void leistungsart_changed(object sender, EventArgs e)
        {
            comboBoxShDossierAntragsartId.QueryItems(Program.s_dbObjectFactory,
                ComboBoxQueryHelper.GetLAKCodetableQuery("v_antragsart", DossierDbRow.GetDbValue("sh_leistungsart_id"), m_eDbOperation, DossierDbRow.GetDbValue("antragsart_id"), bAddNullItem: true, Program.s_dbObjectFactory, Program.s_SpracheId));

            EnableKlassierenButton();
        }

        private void comboBoxShDossierAntragsartId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While m_bIsUpdateControls is set, EnableKlassierenButton would yield false, so
            // without this guard a change during a control update would switch the button off.
            // UpdateControls and EnableControls settle the state afterwards.
            if (!m_bIsUpdateControls)
                EnableKlassierenButton();
        }

        private void textBoxShDossierBetragZugesprochen_TextChanged(object sender, EventArgs e)
        {
            // Same guard as for the request type. The awarded amount must parse as a number for
            // most benefit filters.
            if (!m_bIsUpdateControls)
                EnableKlassierenButton();
        }

        private void dateControlShDossierDatErsteAuszahlung_TextChanged(object sender, EventArgs e)
        {
            // Same guard; the first-payment date must parse for the button to be enabled.
            if (!m_bIsUpdateControls)
                EnableKlassierenButton();
        }

        /// <summary>
        /// Event handler if the control leave.
        /// Check if DatErsteAuszahlung change. If yes than check if year change too. 
        /// If Year change than ask the user whether do the Jahreswechsel.
        /// </summary>
        private void dateControlShDossierDatErsteAuszahlung_Leave(object sender, EventArgs e)
        {
            try
            {
                // A dossier without a year has nothing to change from. This check also precedes
                // CheckJahreswechsel, which reads m_nErhebungsjahr.Value.
                if (!ShDossierEx.Jahr.HasValue)
                    return;

                DateTime dtDatErsteAuszahlung;
                // An empty or unparsable date leaves the stored copy unchanged, so the next
                // parsable date is still compared against the older value.
                if (!DateTime.TryParse(dateControlShDossierDatErsteAuszahlung.CurrentValueAsString, out dtDatErsteAuszahlung))
                    return;

                //neue Auszahlungsdatum
                if (m_dtDatErsteAuszahlung != dtDatErsteAuszahlung)
                {
                    // Example: stored year 2010, new date 15.03.2011. The years differ, so the
                    // user is asked about moving to 2011; a date still in 2010 asks nothing. The
                    // copy is updated whether the user accepts or declines, so leaving again
                    // without edits does not ask twice.
                    CheckJahreswechsel(dtDatErsteAuszahlung);

                    m_dtDatErsteAuszahlung = dtDatErsteAuszahlung;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the check or the year change is traced and swallowed instead
                // of escaping from the Leave event.
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
        }

        /// <summary>
        /// Event handler if the control leave.
        /// Check if year change. 
        /// If Year change than ask the user whether do the Jahreswechsel.
        /// </summary>
        private void textBoxShDossierJahr_Leave(object sender, EventArgs e)
        {
            // In edit mode a directly typed year is treated as a decided change: with a stored
            // previous year, DoJahreswechsel runs without the confirmation question that
            // CheckJahreswechsel asks in other modes.
            if (m_eDbOperation == CDbDialog.DbOperation.EDIT)
            {
                // If the box's own validation fails, ShDossierEx.Jahr and the stored copy stay as
                // they were.
                if (!textBoxShDossierJahr.ValidateControl())
                {
                    return;
                }

                int nErhebungsjahr;

                if (int.TryParse(textBoxShDossierJahr.Text, out nErhebungsjahr))
                {
                    if (nErhebungsjahr != m_nErhebungsjahr)
                    {
                        // Example: stored 2010, typed 2011, so DoJahreswechsel(2010) runs. With no
                        // stored year, as for the first year entered, the box is only marked
                        // modified.
                        if (m_nErhebungsjahr.HasValue)
                        {
                            int nPrevErhebungsjahr = m_nErhebungsjahr.Value;

                            DoJahreswechsel(nPrevErhebungsjahr);
                        }
                        else
                        {
                            textBoxShDossierJahr.Modified = true;
                        }
                        // Jahr and the stored copy are set after DoJahreswechsel returns. During
                        // it, ShDossierEx.Jahr still holds the old year while the text box holds
                        // the new one.
                        ShDossierEx.Jahr = nErhebungsjahr;
                        m_nErhebungsjahr = nErhebungsjahr;
                    }
                }
                else
                {
                    // A cleared or non-numeric year empties Jahr and marks the box modified, but
                    // keeps the stored copy.
                    ShDossierEx.Jahr = null;
                    textBoxShDossierJahr.Modified = true;
                }
            }
            else
            {
                int nErhebungsjahr;
                // Outside edit mode the change goes through CheckJahreswechsel, which asks nothing
                // for a first year. Jahr and the stored copy then take the typed year even if the
                // user declined the change.
                if (int.TryParse(textBoxShDossierJahr.Text, out nErhebungsjahr))
                {
                    if (m_nErhebungsjahr != nErhebungsjahr)
                    {
                        CheckJahreswechsel(nErhebungsjahr);

                        m_nErhebungsjahr = nErhebungsjahr;
                        ShDossierEx.Jahr = nErhebungsjahr;
                    }
                }
                else
                {
                    ShDossierEx.Jahr = null;
                }
            }
        }

        /// <summary>
        /// Event handler if the button create is clicked.
        /// </summary>
        private void buttonAnfangszustandKlassieren_Click(object sender, EventArgs e)
        {
            try
            {
                // Sperre reinstellen
                if (m_ucSectionManager.DossierDetailDlg.TryLock() == LockingState.Locked)
                    return;

                // Unsaved changes are saved first. CheckKlassierung is switched off around the
                // save and restored afterwards, and a false result from SaveBeforeOperation skips
                // the classification.
                bool bRet = true;
                if (IsModified())
                {
                    m_ucSectionManager.DossierDetailDlg.CheckKlassierung = false; // nicht klassieren
                    bRet = m_ucSectionManager.DossierDetailDlg.SaveBeforeOperation(Resources.IDS_LETZTE_AENDERUNGEN_SPEICHERN, Resources.IDS_AENDERUNGEN_SPEICHERN);
                    m_ucSectionManager.DossierDetailDlg.CheckKlassierung = true;
                }

                if (bRet)
                {
                    // The dialog receives the benefit type and the stored first-payment date. On
                    // OK, its chosen Version drives Classify on the dossier. The button is then
                    // re-evaluated, since it depends on HasAnfangszustand, and listeners are
                    // notified.
                    DossierKlassierenDlg ofrm = new DossierKlassierenDlg(ShDossierEx.ShLeistungsartId, m_dtDatErsteAuszahlung);

                    if (ofrm.ShowDialog() == DialogResult.OK)
                    {
                        IDossierClassify dossierClassifier = new DossierClassifyService(Program.s_dbObjectFactory);
                        dossierClassifier.Classify(ShDossierEx, ofrm.Version, true);

                        EnableKlassierenButton();

                        if (DossierVersionChanged != null)
                        {
                            DossierVersionChanged(this, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are traced and swallowed; the user sees no message here.
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
        }

        private void dateControlShDossierDatLetzteZahlung_TextChanged(object sender, EventArgs e)
        {
            // The closing field shows six months after the last payment, formatted as MM.yyyy: for
            // example 31.08.2012 gives "02.2013". An unparsable date empties the field. AddMonths
            // clamps the day to the month's length, which has no effect here because only month
            // and year are shown.
            if (DateTime.TryParse(dateControlShDossierDatLetzteZahlung.CurrentValueAsString, out DateTime dLetzteZahlung))
            {
                dateControlShDossierDatAbgeschlossen.Text = dLetzteZahlung.AddMonths(6).ToString("MM.yyyy");
            }
            else
                dateControlShDossierDatAbgeschlossen.Text = string.Empty;
        }

        private void shAuszahlungMonat_Changed(object sender, ShAuszahlungMonatChangedEventArgs e)
        {
            // Subscribed in InitDalrivik. The monthly amount is written as "N" text, or as empty
            // text when Betrag has no value, and each write recalculates the total. A MonatId
            // outside 1–12 falls through the switch and changes nothing.
            ShAuszahlungMonat shAuszahlungMonat = e.ChangedShAuszahlungMonat;

            string sTemp = shAuszahlungMonat.Betrag.HasValue ? ((double)shAuszahlungMonat.Betrag.Value).ToString("N") : string.Empty;
            switch (shAuszahlungMonat.MonatId)
            {
                case 1:
                    textBoxJanuar.Text = sTemp;
                   break;
                case 2:
                    textBoxFebruar.Text = sTemp;
                    break;
                case 3:
                    textBoxMaerz.Text = sTemp;
                    break;
                case 4:
                    textBoxApril.Text = sTemp;
                    break;
                case 5:
                    textBoxMai.Text = sTemp;
                    break;
                case 6:
                    textBoxJuni.Text = sTemp;
                    break;
                case 7:
                    textBoxJuli.Text = sTemp;
                    break;
                case 8:
                    textBoxAugust.Text = sTemp;
                    break;
                case 9:
                    textBoxSeptember.Text = sTemp;
                    break;
                case 10:
                    textBoxOktober.Text = sTemp;
                    break;
                case 11:
                    textBoxNovember.Text = sTemp;
                    break;
                case 12:
                    textBoxDezember.Text = sTemp;
                    break;
            }
        }
        #endregion

        #region Implementation of the interface UCActiveSection

        /// <summary>
        /// Loads parameters of the section from user settings.
        /// </summary>
        /// <param name="sUserConfigKeyName">Key name in the user config file.</param>
        public override void LoadSettings(string sUserConfigKeyName)
        {
        }

        /// <summary>
        /// Save parameters of the section in user settings and reload the section.
        /// </summary>
        /// <param name="sUserConfigKeyName">Key name in the user config file.</param>
        public override void SaveSettings(string sUserConfigKeyName)
        {
        }
        #endregion

        #region Section initialize

        /// <summary>
        /// Init the controls.
        /// </summary>
        public override void InitSection()
        {
            // The base initialisation runs first. Each control is then handed to AddControl
            // together with its database value: dossier columns for the upper fields, month rows
            // for the monthly boxes.
            base.InitSection();

            #region Init der DbControls

            AddControl(comboBoxShDossierAntragsartId, DossierDbRow.GetDbValue("antragsart_id"));
            AddControl(comboBoxShDossierBFrueherUnterstuetzt, DossierDbRow.GetDbValue("b_frueher_unterstuetzt"));
            AddControl(comboBoxShDossierBBezugStichtag, DossierDbRow.GetDbValue("b_bezug_stichtag"));
            AddControl(comboBoxShDossierBUeberbrueckung, DossierDbRow.GetDbValue("b_ueberbrueckung"));
            AddControl(comboBoxShDossierBeendigungsgrundId, DossierDbRow.GetDbValue("beendigungsgrund_id"));
            AddControl(textBoxShDossierDauerUnterstuetzungMt, DossierDbRow.GetDbValue("dauer_unterstuetzung_mt"));
            AddControl(textBoxShDossierBetragZugesprochen, DossierDbRow.GetDbValue("betrag_zugesprochen"));
            AddControl(dateControlShDossierDatErsteAuszahlung, DossierDbRow.GetDbValue("dat_erste_auszahlung"));
            AddControl(textBoxShDossierJahr, DossierDbRow.GetDbValue("jahr"));
            AddControl(textBoxShDossierBetragTotAuszahlungen, DossierDbRow.GetDbValue("betrag_tot_auszahlungen"));
            AddControl(textBoxShDossierBetragTotAuszKrankheit, DossierDbRow.GetDbValue("betrag_tot_ausz_krankheit"));
            AddControl(dateControlShDossierDatLetzteZahlung, DossierDbRow.GetDbValue("dat_letzte_zahlung"));
            AddControl(dateControlShDossierDatAbgeschlossen, DossierDbRow.GetDbValue("dat_abgeschlossen"));

            // AuszahlungMonateDbRow is indexed 1 to 12 here, the same numbering that MonatId uses
            // in shAuszahlungMonat_Changed.
            AddControl(textBoxJanuar, ShDossierEx.AuszahlungMonateDbRow[1].GetDbValue("betrag"));
            AddControl(textBoxFebruar, ShDossierEx.AuszahlungMonateDbRow[2].GetDbValue("betrag"));
            AddControl(textBoxMaerz, ShDossierEx.AuszahlungMonateDbRow[3].GetDbValue("betrag"));
            AddControl(textBoxApril, ShDossierEx.AuszahlungMonateDbRow[4].GetDbValue("betrag"));
            AddControl(textBoxMai, ShDossierEx.AuszahlungMonateDbRow[5].GetDbValue("betrag"));
            AddControl(textBoxJuni, ShDossierEx.AuszahlungMonateDbRow[6].GetDbValue("betrag"));
            AddControl(textBoxJuli, ShDossierEx.AuszahlungMonateDbRow[7].GetDbValue("betrag"));
            AddControl(textBoxAugust, ShDossierEx.AuszahlungMonateDbRow[8].GetDbValue("betrag"));
            AddControl(textBoxSeptember, ShDossierEx.AuszahlungMonateDbRow[9].GetDbValue("betrag"));
            AddControl(textBoxOktober, ShDossierEx.AuszahlungMonateDbRow[10].GetDbValue("betrag"));
            AddControl(textBoxNovember, ShDossierEx.AuszahlungMonateDbRow[11].GetDbValue("betrag"));
            AddControl(textBoxDezember, ShDossierEx.AuszahlungMonateDbRow[12].GetDbValue("betrag"));
            // The total has no dossier column. A standalone double value named "total" is created
            // so the read-only box can be registered like the others, and CalcTotal writes into
            // it.
            CDbValueDouble dbValue = (CDbValueDouble)CDbValueFactory.CreateDbValue("total", typeof(double), true);
            AddControl(textBoxTotal, dbValue);

            // The closing-date format is month and year only, which matches the MM.yyyy text
            // written by dateControlShDossierDatLetzteZahlung_TextChanged.
            dateControlShDossierDatErsteAuszahlung.Format = "dd.MM.yyyy";
            dateControlShDossierDatLetzteZahlung.Format = "dd.MM.yyyy";
            dateControlShDossierDatAbgeschlossen.Format = "MM.yyyy";
            textBoxTotal.NoUserInput = true;

            #endregion Init der DbControls

            // Removing before adding keeps exactly one handler on the dossier object when
            // InitSection runs more than once.
            ShDossierEx.LeistungsartChanged -= this.leistungsart_changed;
            ShDossierEx.LeistungsartChanged += this.leistungsart_changed;

            // InitDalrivik tests the same program flag again inside; both checks must hold for the
            // amount field to become display-only.
            if (Program.s_bIsDalrivikVersion)
                InitDalrivik();
        }

        /// <summary>
        /// Init all Dalrivik stuff.
        /// </summary>
        private void InitDalrivik()
        {
            // Monthly amounts raised by ShDossierEx are mirrored into the month boxes.
            ShDossierEx.ShAuszahlungMonatChanged += shAuszahlungMonat_Changed;

            if (Program.s_bIsDalrivikVersion)
            {
                // The awarded amount becomes display-only and cyan like the other computed fields,
                // with ForceUpdatableWithNoUserInputSet turned on. Its value comes from the
                // BudgetSASPrestations supplementary field, hooked below with the remove-then-add
                // pattern. If the list has no such field, nothing is hooked.
                textBoxShDossierBetragZugesprochen.NoUserInput = true;
                textBoxShDossierBetragZugesprochen.ReadOnly = true;
                textBoxShDossierBetragZugesprochen.NormalBackColor = System.Drawing.Color.Cyan;
                textBoxShDossierBetragZugesprochen.ReadOnlyBackColor = System.Drawing.Color.Cyan;
                textBoxShDossierBetragZugesprochen.ForceUpdatableWithNoUserInputSet = true;
                var Budget = ShDossierEx.ShDossierZusatzfeldListDalrivik.ShDossierZusatzFeld.Where(z => z.ZusatzfeldId == (int)ShDossierZusatzfeldID.BudgetSASPrestations).FirstOrDefault();
                if (Budget != null)
                {
                    Budget.ZusatzFeldWertChanged -= zusatzfeldBudgetSASPrestationsSASChanged;
                    Budget.ZusatzFeldWertChanged += zusatzfeldBudgetSASPrestationsSASChanged;
                }
            }
        }

        /// <summary>
        /// Init den Inhalt der Combobox.
        /// </summary>
        /// <returns></returns>
        public override bool OnAfterInitNew()
        {
            // Combo lists are queried from the current row's stored values before the base handler
            // runs.
            InitComboboxes();

            return base.OnAfterInitNew();
        }

        /// <summary>
        /// Init den Inhalt der Combobox.
        /// </summary>
        /// <returns></returns>
        public override bool OnAfterInitEdit()
        {
            InitComboboxes();

            return base.OnAfterInitEdit();
        }
        #endregion Section initialize

        #region Update controls

        /// <summary>
        /// Updates the controls of the section with the actual record data.
        /// </summary>
        public override void UpdateControls()
        {
            // After the base class fills the controls, both stored copies are reset to the record.
            // The Leave handlers then compare against stored values only, and the total is rebuilt
            // from the month boxes.
            base.UpdateControls();

            m_nErhebungsjahr = ShDossierEx.Jahr;
            m_dtDatErsteAuszahlung = ShDossierEx.DatErsteAuszahlung;
            CalcTotal();
        }

        /// <summary>
        /// Updates the the actual record data with the controls of the section.
        /// </summary>
        /// <returns>If true, the data has successfully been updated.</returns>
        public override bool UpdateData()
        {
            bool bDataUpdated = false;

            if (base.UpdateData())
                bDataUpdated = true;

            return bDataUpdated;
        }
        #endregion Update controls

        #region Control handling

        /// <summary>
        /// Enables the controls of the section according to the application/section state.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // The transfer button is off for Wbsl benefit types and in an inactive section.
            // Without a benefit type, bIsWbsl stays false.
            bool bActive = IsActive();

            bool bIsWbsl = false;
            if (ShDossierEx.ShLeistungsartId.HasValue)
            {
                bIsWbsl = BoDossier.IsWbsl(ShDossierEx.ShLeistungsartId, Program.s_dbObjectFactory);
            }

            buttonTotalUebertragen.Enabled = !bIsWbsl && bActive;
            buttonBetraegeLoeschen.Enabled = bActive;

            EnableKlassierenButton();
        }

        /// <summary>
        /// Validates the state of the controls according to the DB field states returned by the database.
        /// </summary>
        /// <returns>If true, the data is valid for saving.</returns>
        public override bool ValidateControls()
        {
            // An inactive section skips validation and reports valid, so its fields do not block
            // saving.
            bool bValid = true;

            if (IsActive())
                bValid &= base.ValidateControls();

            return bValid;
        }

        internal override void SetLabels()
        {
            base.SetLabels();
            // Must run after base.SetLabels, because the width check reads the label texts it set.
            IncreaseWidthForLongLabels();
        }

        private void IncreaseWidthForLongLabels()
        {
            // If any month label exceeds 25 characters, the control, month table, header and
            // section title each grow by 50 pixels. Widths are added to rather than set, so each
            // call that finds a long label widens them again.
            int maxLength = 25;
            int increase = 50;
            if ( IsLabelLengthGT(labelJanuar, maxLength) || IsLabelLengthGT(labelFebruar, maxLength) ||  IsLabelLengthGT(labelMaerz, maxLength) || 
                IsLabelLengthGT(labelApril, maxLength) || IsLabelLengthGT(labelMai, maxLength) || IsLabelLengthGT(labelJuni, maxLength) ||
                IsLabelLengthGT(labelJuli, maxLength) || IsLabelLengthGT(labelAugust, maxLength) || IsLabelLengthGT(labelSeptember, maxLength) ||
                IsLabelLengthGT(labelOktober, maxLength) || IsLabelLengthGT(labelNovember, maxLength) || IsLabelLengthGT(labelDezember, maxLength))
            {
                this.Width += increase;
                tableLayoutPanelMonate.Width += increase;
                labelMonateHeader.Width += increase;
                labelSection.Width += increase;
            }
        }

        private bool IsLabelLengthGT(Label label, int nMaxLength)
        {
            // A missing label or text counts as not too long.
            return label != null && label.Text != null && label.Text.Length > nMaxLength;
        }


        private void CalcTotal()
        {
            double betrag = 0d;
            // The twelve month boxes are found by Name in the control and both panels, and the
            // value ParseBetrag returns for each is summed; betrag only receives each out value.
            // Example: 100 and 250.5 give 350.5, shown with "N" formatting as "350.50" under an
            // English culture. The result goes to the text and to the DbValue.
            double total = Controls.OfType<CDbTextBox>().Union(GetPanelControls<CDbTextBox>()).Where(t => t.Name == "textBoxJanuar"
                                                                                   || t.Name == "textBoxFebruar" || t.Name == "textBoxMaerz" || t.Name == "textBoxApril"
                                                                                   || t.Name == "textBoxMai" || t.Name == "textBoxJuni" || t.Name == "textBoxJuli"
                                                                                   || t.Name == "textBoxAugust" || t.Name == "textBoxSeptember" || t.Name == "textBoxOktober"
                                                                                   || t.Name == "textBoxNovember" || t.Name == "textBoxDezember")
                                                    .Sum(c => Converter.ParseBetrag(c, out betrag));
            textBoxTotal.Text = total.ToString("N");
            textBoxTotal.DbValue.Value = total.ToString("N");
        }

        /// <summary>
        /// Gibt alle Panelinhalte nach einem Controltyp gefiltert zurück.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private System.Collections.Generic.IEnumerable<T> GetPanelControls<T>() where T : Control
        {
            // Only direct children of each panel are returned. Union compares by reference, so a
            // control present in both lists appears once.
            return tableLayoutPanelAuszahlung.Controls.OfType<T>().Union(tableLayoutPanelMonate.Controls.OfType<T>());
        }

        #endregion Control handling

        #region Helper methods

        /// <summary>
        /// Regelt ob der Button an und ausgeschalten ist.
        /// </summary>
        /// <returns></returns>
        private bool EnableKlassierenButton()
        {
            // The button is enabled only when every check passes. No control update may be
            // running, the user must have CanClassifyDossier, and the benefit type must exist and
            // not be Wbsl. The dossier must be new or lack an initial state. A request type is
            // needed unless the filter is AGSHINPASP or AGSHAUSLASP. A numeric awarded amount is
            // needed unless the filter is JURASOUVERAINITIALGESUCHASP. The first-payment date must
            // parse.
            bool bEnabled = false;

            if (!m_bIsUpdateControls && Program.s_UserPermissions.HasPermission(Permission.CanClassifyDossier))
            {
                if (ShDossierEx.ShLeistungsartId.HasValue)
                {
                    int nLeistungsartId = ShDossierEx.ShLeistungsartId.Value;
                    if (!BoDossier.IsWbsl(nLeistungsartId, Program.s_dbObjectFactory))
                    {
                        if (ShDossierEx.IsNew || !BoDossier.HasAnfangszustand(ShDossierEx.ShDossierId, Program.s_dbObjectFactory))
                        {
                            // Precondition: GetLeistungsfilterId must return a value for this
                            // benefit type, otherwise .Value throws InvalidOperationException.
                            int nLeistungsfilterId = BoShLeistungsart.GetLeistungsfilterId(nLeistungsartId, Program.s_dbObjectFactory).Value;

                            if (((nLeistungsfilterId == (int)ShLeistungsfilterID.AGSHINPASP) ||
                                 (nLeistungsfilterId == (int)ShLeistungsfilterID.AGSHAUSLASP)) ||
                                 comboBoxShDossierAntragsartId.SelectedItem != null) 
                            {
                                double dZugesprochen;
                                if ((nLeistungsfilterId == (int)ShLeistungsfilterID.JURASOUVERAINITIALGESUCHASP) ||
                                    double.TryParse(textBoxShDossierBetragZugesprochen.Text, out dZugesprochen))
                                {
                                    DateTime dtBEZahlungsbeginn;
                                    bEnabled = DateTime.TryParse(dateControlShDossierDatErsteAuszahlung.CurrentValueAsString, out dtBEZahlungsbeginn);
                                }
                            }
                        }
                    }
                }
            }

            buttonAnfangszustandKlassieren.Enabled = bEnabled;

            return bEnabled;
        }

        private void CheckJahreswechsel(DateTime dtDatErsteAuszahlung)
        {
            // Compares the date's year with the stored survey year. Example: stored 2010, date
            // 05.01.2011. The user is asked about 2011; Yes writes 2011 into the year box and the
            // stored copy, then calls DoJahreswechsel(2010).
            if (m_nErhebungsjahr != dtDatErsteAuszahlung.Year)
            {
                int nPrevErhebungsjahr = m_nErhebungsjahr.Value;

                // Focus and the left-button state are captured before the message box takes focus.
                // Afterwards, a button being clicked with the left mouse button gets PerformClick
                // so the user's click still takes effect, and any other control gets focus back.
                Form currentForm = Form.ActiveForm;
                Control currentControl = ActiveControl != null ? ActiveControl : currentForm?.ActiveControl;
                bool bMouseClick = Control.MouseButtons == System.Windows.Forms.MouseButtons.Left;

                if (MessageBox.Show(string.Format(Resources.IDS_JAHRESWECHSEL_VORNEHMEN, dtDatErsteAuszahlung.Year), SectionName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    textBoxShDossierJahr.Text = dtDatErsteAuszahlung.Year.ToString();
                    m_nErhebungsjahr = dtDatErsteAuszahlung.Year;

                    DoJahreswechsel(nPrevErhebungsjahr);
                }
                // Focus is restored whether the user answered Yes or No.
                if (currentControl != null)
                {
                    if (currentControl is Button && bMouseClick)
                        ((Button)currentControl).PerformClick();
                    else
                        currentControl.Focus();
                }
            }
        }

        /// <summary>
        /// This works like the date overload but takes the year typed directly into the year box,
        /// and it only looks up the form's active control, not this section's. The first year of a new dossier
        /// changes no year.
        /// </summary>
        private void CheckJahreswechsel(int nErhebungsjahr)
        {
            if (m_nErhebungsjahr.HasValue && m_nErhebungsjahr != nErhebungsjahr)
            {
                int nPrevErhebungsjahr = m_nErhebungsjahr.Value;

                Form currentForm = Form.ActiveForm;
                Control currentControl = currentForm?.ActiveControl;
                bool bMouseClick = Control.MouseButtons == System.Windows.Forms.MouseButtons.Left;

                // On Yes the year is written into the box before DoJahreswechsel, which reads the
                // new year from that box.
                if (MessageBox.Show(string.Format(Resources.IDS_JAHRESWECHSEL_VORNEHMEN, nErhebungsjahr), SectionName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    textBoxShDossierJahr.Text = nErhebungsjahr.ToString();
                    m_nErhebungsjahr = nErhebungsjahr;

                    DoJahreswechsel(nPrevErhebungsjahr);
                }
                if (currentControl != null)
                {
                    if (currentControl is Button && bMouseClick)
                        ((Button)currentControl).PerformClick();
                    else
                        currentControl.Focus();
                }
            }
        }

        private void DoJahreswechsel(int nPrevErhebungsjahr)
        {
            // Steps run in a fixed order: save pending changes, let the dialog check the benefit
            // type, optionally classify under the previous year, optionally clear amounts. A false
            // result from either of the first two ends the sequence before any question is asked.
            bool bRet = true;
            if (IsModified())
            {
                bRet = m_ucSectionManager.DossierDetailDlg.SaveBeforeOperation(Resources.IDS_LETZTE_AENDERUNGEN_SPEICHERN, Resources.IDS_AENDERUNGEN_SPEICHERN);
            }
            if (bRet)
            {
                bRet = m_ucSectionManager.DossierDetailDlg.CheckLeistungsart(ShDossierEx);
            }
            if (bRet)
            {
                // The new year is read from the box rather than ShDossierEx.Jahr, because callers
                // update Jahr only after this returns. int.Parse requires the box to hold a number
                // at this point.
                int nErhebungsjahr = int.Parse(textBoxShDossierJahr.Text);
                bool bHandleKlassifierung = true;
                // Moving back, e.g. from 2010 to 2009, skips the classification question, but the
                // clearing question below is still asked.
                if (nPrevErhebungsjahr > nErhebungsjahr)
                    bHandleKlassifierung = false; //wechsel von 2010 auf 2009 sollte keine klassisfikation abwärts verursachen
                if (bHandleKlassifierung &&
                    MessageBox.Show(string.Format(Resources.IDS_JAHRESWECHSEL_STICHTAG_ERZEUGEN, nPrevErhebungsjahr), SectionName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The version number is the previous year prefixed with "13", e.g. 2009
                    // becomes "132009" and then 132009.
                    String version = "13" + nPrevErhebungsjahr;

                    IDossierClassify dossierClassifier = new DossierClassifyService(Program.s_dbObjectFactory);
                    dossierClassifier.Classify(ShDossierEx, Int32.Parse(version), true);

                    if (DossierVersionChanged != null)
                    {
                        DossierVersionChanged(this, new EventArgs());
                    }
                }

                // On Yes, both yearly totals and all twelve month boxes are cleared, and each
                // month clearing recalculates the total. The total box is then set to zero in "N"
                // format, e.g. "0.00".
                if (MessageBox.Show(Resources.IDS_DELETE_DOSSIER_AUSZAHLUNGEN, SectionName, MessageBoxButtons.YesNo) == DialogResult.Yes) 
                {
                    textBoxShDossierBetragTotAuszahlungen.Text = "";
                    textBoxShDossierBetragTotAuszKrankheit.Text = "";

                    textBoxJanuar.Text = "";
                    textBoxFebruar.Text = "";
                    textBoxMaerz.Text = "";
                    textBoxApril.Text = "";
                    textBoxMai.Text = "";
                    textBoxJuni.Text = "";
                    textBoxJuli.Text = "";
                    textBoxAugust.Text = "";
                    textBoxSeptember.Text = "";
                    textBoxOktober.Text = "";
                    textBoxNovember.Text = "";
                    textBoxDezember.Text = "";
                    textBoxTotal.Text = 0.ToString("N");
                }
            }
        }

        private void zusatzfeldBudgetSASPrestationsSASChanged(object sender, ZusatzFeldChangedEventArgs e)
        {
            // Only the BudgetSASPrestations field is handled. Setting the text fires TextChanged
            // and re-evaluates the button; Modified is then reset so the box does not report this
            // programmatic change as modified. A numeric value is also stored in
            // ShDossierEx.BetragZugesprochen; a non-numeric one updates only the box.
            if (e.m_nZusatzfeldId == (int)ShDossierZusatzfeldID.BudgetSASPrestations)
            {
                double value = 0;
                textBoxShDossierBetragZugesprochen.Text = e.m_sValue; //wird ValueChanged ausgelöst, so ist die Klassierung dann möglich
                textBoxShDossierBetragZugesprochen.Modified = false;
                
                if (double.TryParse(e.m_sValue, out value))
                {
                    ShDossierEx.BetragZugesprochen = value;
                }
            }
        }
        #endregion Helper methods
    }
}
