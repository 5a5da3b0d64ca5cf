/*
 * Shows the further members of the support unit in an owner-drawn list, with a detail panel for
 * the income entries of the selected person and a yes/no combo box that decides whether those
 * incomes count toward a read-only total. InitSection binds the combo box and the total box and
 * subscribes to the person and Leistungsart events of ShDossierEx. DisplayControls and those
 * events rebuild the list from ShDossierEx.UePersonList, reselecting the remembered person or else
 * the first one. A selection change first writes pending edits of the previous person through
 * UpdateData, then loads the new one into the panel. The section-panel lifecycle calls are passed
 * on to the detail panel, mostly only while it is visible.
 */
using EVSARA.Entities.Model;
using EVSARA.EntityPanels;
using EVSARA.Services;
using EVSARA.Services.Extensions;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;
using EVSARA.ViewBindings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Controls;

namespace EVSARA.Sections
{
    public partial class UCSectionEinnahmenMitgliederUe : UCSectionPanelBase
    {

        /// <summary>
        /// Passes the category and section identifiers and resource strings to the base. It then
        /// creates the designer controls, sets up the list, and forwards mouse-wheel events from
        /// the nested detail panel to this panel's OnMouseWheel.
        /// </summary>
        public UCSectionEinnahmenMitgliederUe()
            : base(Properties.Resources.IDS_CATEGORY_NAME_FINANZIELLE_SITUATION,
                   Properties.Resources.IDS_CATEGORY_TITLE_FINANZIELLE_SITUATION,
                   CategoryID.Einnahmen,
                   Properties.Resources.IDS_SECTION_NAME_EINNAHMEN_MITGLIEDER_UE,
                   Properties.Resources.IDS_SECTION_TITLE_EINNAHMEN_MITGLIEDER_UE,
                   SectionID.EinnahmenMitgliederUe)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it configures listViewMitgliederUe, which
            // exists only after the designer code has created it.
            InitListViews();
            ucEntityPanelWeitereMitgliederEinkommenUe.MouseWheel += ucEntityPanelWeitereMitgliederEinkommenUe_MouseWheel ;
        }

        /// <summary>
        /// Table list for the member query, filled by InitListViews.
        /// </summary>
        private string m_sMitgliederUeDefaultTables = string.Empty;
        /// <summary>
        /// Join and filter clause for the member query, filled by InitListViews; the #...# tokens
        /// are placeholders, not SQL.
        /// </summary>
        private string m_sMitgliederUeDefaultWhereClause = string.Empty;
        /// <summary>
        /// Holds the result of base.IsModified() taken just before a selection change commits data
        /// through UpdateData, so IsModified still reports true for that change afterwards.
        /// Initialize and InitSection reset it to false.
        /// </summary>
        private bool m_bModified = false;

        /// <summary>
        /// Initialize-Methode des Panels UCSectionEinnahmenMitgliederUe
        /// </summary>
        /// <param name="ucSectionManager"></param>
        public override void Initialize(UCSectionManager ucSectionManager)
        {
            // Cleared before base initialization so an earlier dossier's modification state does
            // not carry over.
            m_bModified = false;
            base.Initialize(ucSectionManager);

            // Runs after base.Initialize, so the detail panel gets the SectionNumber and
            // SectionName as the base holds them after its own initialization.
            ucEntityPanelWeitereMitgliederEinkommenUe.Initialize(ucSectionManager, SectionNumber, SectionName);
        }

        /// <summary>
        /// Wird ausgelöst, wenn das UC angezeigt wird
        /// </summary>
        public override void OnActivateSectionPanel()
        {
            // While a person's detail panel is shown, focus goes into it and the base activation
            // is skipped.
            if (ucEntityPanelWeitereMitgliederEinkommenUe.Visible)
            {
                ucEntityPanelWeitereMitgliederEinkommenUe.Focus();
                return;
            }
            base.OnActivateSectionPanel();
        }

        /// <summary>
        /// InitSection-Methode des Panels UCSectionEinnahmenMitgliederUe
        /// </summary>
        public override void InitSection()
        {
            m_bModified = false;
            base.InitSection();

            // The combo box is bound to the dossier row value b_weitere_ue_einkommen; "1" in that
            // value turns the total on.
            AddControl(comboBoxUeWeitereEinkommen, DossierDbRow.GetDbValue("b_weitere_ue_einkommen"));
            // The total is bound to a new string db value built by the factory rather than to a
            // dossier column. NoUserInput marks it as display-only.
            var source = (CDbValueString)CDbValueFactory.CreateDbValue("total_betrag_mitglieder_ue", typeof(string), true);
            AddControl(textBoxTotalBetragMitgliederUE, source);
            textBoxTotalBetragMitgliederUE.NoUserInput = true;

            // The event is subscribed before InitPanel, so amount changes raised while the panel
            // initializes already reach einkommenBetrag_Changed.
            ucEntityPanelWeitereMitgliederEinkommenUe.EinkommenBetragChanged += einkommenBetrag_Changed;
            ucEntityPanelWeitereMitgliederEinkommenUe.InitPanel();

            // Removing each handler before adding it again means repeated InitSection calls leave
            // exactly one subscription per event; removing a handler that is not subscribed does
            // nothing.
            ShDossierEx.UePersonAdded -= uePerson_Added;
            ShDossierEx.UePersonDeleted -= uePerson_Deleted;
            ShDossierEx.UePersonUpdated -= uePerson_Updated;
            ShDossierEx.LeistungsartChanged -= leistungsart_changed;

            ShDossierEx.UePersonAdded += uePerson_Added;
            ShDossierEx.UePersonDeleted += uePerson_Deleted;
            ShDossierEx.UePersonUpdated += uePerson_Updated;
            ShDossierEx.LeistungsartChanged += leistungsart_changed;
        }

        /// <summary>
        /// LoadSettings-Methode des Panels UCSectionEinnahmenMitgliederUe
        /// </summary>
        /// <param name="sUserConfigKeyName"></param>
        public override void LoadSettings(string sUserConfigKeyName)
        {
            // Builds the settings key from the user key, a backslash and this control's Name. For
            // example, "Cfg" becomes "Cfg\UCSectionEinnahmenMitgliederUe".
            string sSectionConfigKeyName = sUserConfigKeyName + "\\" + this.Name;
            listViewMitgliederUe.LoadSettings(sSectionConfigKeyName);
        }

        /// <summary>
        /// SaveSettings-Methode des Panels UCSectionEinnahmenMitgliederUe
        /// </summary>
        /// <param name="sUserConfigKeyName"></param>
        public override void SaveSettings(string sUserConfigKeyName)
        {
            // Uses the same key as LoadSettings so that saved list settings are found again on
            // load.
            string sSectionConfigKeyName = sUserConfigKeyName + "\\" + this.Name;
            listViewMitgliederUe.SaveSettings(sSectionConfigKeyName);
        }

        #region Event Handlers

        private void listViewMitgliederUe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips selection changes that happen while the base is updating controls, so
            // programmatic selection does not write data or reload the panel.
            if (!m_bIsUpdateControls)
            {
                // Acts only when exactly one item is selected. Selection changes in which no item
                // is selected, for example while moving from one item to another, are ignored.
                if (listViewMitgliederUe.SelectedItems.Count == 1)
                {
                    // The base state is taken before UpdateData commits it. UpdateData writes the
                    // panel's edits into the person that is still SelectedUePersonEx, because that
                    // value only changes in ShowUePersonEinkommenDetail below.
                    m_bModified = base.IsModified();
                    UpdateData();

                    // The item's Tag carries the UePersonEx it represents.
                    var ueEx = (UePersonEx)listViewMitgliederUe.SelectedItems[0].Tag;
                    ShowUePersonEinkommenDetail(ueEx);
                    // The panel's total counts only when the combo box value is "1".
                    ucEntityPanelWeitereMitgliederEinkommenUe.CalcTotal((comboBoxUeWeitereEinkommen.CurrentValueAsString == "1"));
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole list, which also keeps the current selection or selects the first
        /// person.
        /// </summary>
        private void uePerson_Added(object sender, EventArgs e)
        {
            InitUePersonenList();
        }

        /// <summary>
        /// Hides the panel first, so it stays hidden if the rebuilt list has no selected person,
        /// for example when the deleted person was the selected one. The rebuild is followed by new
        /// totals and a dossier event so that other listeners refresh.
        /// </summary>
        private void uePerson_Deleted(object sender, EventArgs e)
        {
            ucEntityPanelWeitereMitgliederEinkommenUe.Visible = false;
            InitUePersonenList();
            CalcTotalBetraege();
            ShDossierEx.OnEinkommenBetragChanged(EventArgs.Empty);
        }

        private void uePerson_Updated(object sender, UePersonChangedEventArgs e)
        {
            var uepersonEx = e.ChangedUePersonEx;
            var personChanged = e.ChangedType;
            // Tag is an object, so == compares references: only the item holding this exact
            // UePersonEx instance matches.
            var ueItem = listViewMitgliederUe.Items.OfType<ListViewItem>().Where(l => l.Tag == uepersonEx);
            // Nothing is changed unless exactly one list item matches.
            if (ueItem.Count() == 1)
            {
                var i = ueItem.First();
                if (personChanged == PersonChangedType.Nachname)
                {
                    // Sub-items 1 to 4 hold last name, first name, gender and relationship. Only
                    // the column of the changed property is rewritten, and gender and relationship
                    // texts are looked up in the program's current language.
                    i.SubItems[1].Text = uepersonEx.Nachname;
                }
                if (personChanged == PersonChangedType.Vorname)
                {
                    i.SubItems[2].Text = uepersonEx.Vorname;
                }
                if (personChanged == PersonChangedType.Geschlecht)
                {
                    i.SubItems[3].Text = BoStammdaten.GetGeschlechtBez(uepersonEx.GeschlechtId, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
                if (personChanged == PersonChangedType.Verwandtschaftsgrad)
                {
                    i.SubItems[4].Text = BoStammdaten.GetVerwandtschaftsgradBez(uepersonEx.VerwandtschaftsgradId, Program.s_SpracheId, Program.s_dbObjectFactory);
                }

                // When the changed person is also the selected one, the section and detail panel
                // controls are refreshed to show the new value.
                if (listViewMitgliederUe.SelectedItems.Count == 1 && listViewMitgliederUe.SelectedItems[0].Tag == i.Tag)
                {
                   UpdateControls();
                }
            }

        }

        private void einkommenBetrag_Changed(object sender, EinkommenBetragChangedEventArgs e)
        {
            // An amount change is only reflected when a person is selected in the list.
            if (listViewMitgliederUe.SelectedUePersonEx != null)
            {
                CalcTotalBetraege();
                ShDossierEx.OnEinkommenBetragChanged(EventArgs.Empty);
            }
        }

        private void textBoxTotalBetragMitgliederUE_TextChanged(object sender, EventArgs e)
        {
            // The total text is written with format "N", which includes group separators.
            // Double.TryParse accepts those separators in the current culture, so "1,234.50" reads
            // back as 1234.5 under en-US. If parsing fails, TotalBetragEinkommenUE keeps its
            // previous value.
            if (Double.TryParse(textBoxTotalBetragMitgliederUE.Text, out double d))
            {
                ShDossierEx.TotalBetragEinkommenUE = d;
            }
        }

        private void leistungsart_changed(object sender, EventArgs e)
        {
            // Reloads the yes/no items of the combo box when the Leistungsart changes.
            InitComboboxes();
        }

        private void listViewMitgliederUe_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Column headers are drawn by the system; only cells are painted by hand.
            e.DrawDefault = true;
        }

        /// <summary>
        /// Nothing is drawn here; in Details view each cell is painted by
        /// listViewMitgliederUe_DrawSubItem.
        /// </summary>
        private void listViewMitgliederUe_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        private void listViewMitgliederUe_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Brush brush;
            Color textColor;
            // A selected row uses the highlight color while the list has focus and ControlDark
            // when it does not. Unselected rows use the window colors.
            if (e.Item.Selected)
            {
                if (((ListView)sender).Focused)
                {
                    brush = new SolidBrush(SystemColors.Highlight);
                    textColor = SystemColors.HighlightText;
                }
                else
                {
                    brush = new SolidBrush(SystemColors.ControlDark);
                    textColor = SystemColors.HighlightText;
                }
            }
            else
            {
                brush = new SolidBrush(SystemColors.Window);
                textColor = SystemColors.WindowText;
            }

            Rectangle rect = e.Bounds;
            // The first column is shifted 20 px to the right and narrowed by 20 px, and that strip
            // is not painted.
            if (e.Item.SubItems[0] == e.SubItem)
            {
                rect.X += 20;
                rect.Width -= 20;
            }

            e.Graphics.FillRectangle(brush, rect);
            TextFormatFlags flags = TextFormatFlags.PreserveGraphicsClipping;
            // The text is inset 4 px horizontally and 2 px vertically. For example, a first-column
            // cell at (0,0) sized 100x17 becomes rect (20,0,80,17) and text bounds (24,2,72,13).
            Rectangle bounds = Rectangle.Inflate(rect, -4, -2);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, bounds, textColor, flags);
        }
        private void listViewMitgliederUe_Enter(object sender, EventArgs e)
        {
            // Shows the help for the list's Tag, which the designer sets to "V99.04".
            ShowHelp((string)listViewMitgliederUe.Tag);
        }

        private void listViewMitgliederUe_SizeChanged(object sender, EventArgs e)
        {
              // Sizes the flow panel to its three children plus three times its own top and bottom
              // margin. With the default margin of 3, heights of 100, 381 and 25 give
              // 100+381+25+3*(3+3) = 524.
              flowLayoutPanelMitglieder.Height = listViewMitgliederUe.Height + ucEntityPanelWeitereMitgliederEinkommenUe.Height + panelTotal.Height + 3 *(flowLayoutPanelMitglieder.Margin.Top + flowLayoutPanelMitglieder.Margin.Bottom);
        }
        private void comboBoxUeWeitereEinkommen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The panel is notified only if the combo box value parses as an integer; an empty or
            // non-numeric value skips this step.
            if (Int32.TryParse(comboBoxUeWeitereEinkommen.CurrentValueAsString, out var IntValue))
            {
                ucEntityPanelWeitereMitgliederEinkommenUe.OnWeitereEinkommenChanged(IntValue);
            }

            // The dossier flag is true only for the value "1"; any other value, including empty,
            // sets it to false.
            ShDossierEx.UePersonList.WeitereUEEinkommen = comboBoxUeWeitereEinkommen.CurrentValueAsString == "1";

            // The section total, the panel total and the dossier event are refreshed in that
            // order, so listeners see the new total.
            CalcTotalBetraege();
            ucEntityPanelWeitereMitgliederEinkommenUe.CalcTotal((comboBoxUeWeitereEinkommen.CurrentValueAsString == "1"));
            ShDossierEx.OnEinkommenBetragChanged(EventArgs.Empty);
        }

        private void ucEntityPanelWeitereMitgliederEinkommenUe_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Lets wheel scrolling over the nested panel scroll this section.
            OnMouseWheel(e);
        }

        #endregion Event Handlers

        private void InitListViews()
        {
            // Turns off the sorting that the designer enabled, so list items keep the order of
            // UePersonList.
            listViewMitgliederUe.EnableSorting = false;
            listViewMitgliederUe.InitListViewColumns(UePersonenColumnDescriptor.ColumnDescriptor);
            m_sMitgliederUeDefaultTables = "ue_person, v_geschlecht_bez, v_verwandtschaftsgrad_bez";
            // The query joins each person to the gender and relationship description views,
            // limited to one language. The #...# placeholders stand for dossier id, version and
            // language id.
            m_sMitgliederUeDefaultWhereClause = "ue_person.sh_dossier_id = #sh_dossier_id#"
                                                + " AND ue_person.version = #version#"
                                                + " AND v_geschlecht_bez.geschlecht_id = ue_person.geschlecht_id" +
                                                " AND v_geschlecht_bez.sprache_id = #sprache_id#"
                                                + " AND v_verwandtschaftsgrad_bez.verwandtschaftsgrad_id = ue_person.verwandtschaftsgrad_id"
                                                + " AND v_verwandtschaftsgrad_bez.sprache_id = #sprache_id#";
        }

        /// <summary>
        /// The parameter shadows the field of the same name. Each column whose header still matches
        /// a default resource text gets its label id, and is renamed only if a label for that id
        /// exists. A header already renamed to a different text no longer matches and is left as it
        /// is.
        /// </summary>
        private void SetColumnHeader(CDbListView listViewMitgliederUe)
        {
            foreach (ColumnHeader ch in listViewMitgliederUe.Columns)
            {
                string id = string.Empty;
                if (ch.Text == Properties.Resources.IDS_MITGLIED)
                {
                    id = "HEADER_MITGLIED";
                }
                else if (ch.Text == Properties.Resources.IDS_NACHNAME)
                {
                    id = "HEADER_NACHNAME";
                }
                else if (ch.Text == Properties.Resources.IDS_VORNAME)
                {
                    id = "HEADER_VORNAME";
                }
                else if (ch.Text == Properties.Resources.IDS_GESCHLECHT)
                {
                    id = "HEADER_GESCHLECHT";
                }
                else if (ch.Text == Properties.Resources.IDS_BEZIEHUNGSTYP)
                {
                    id = "HEADER_BEZIEHUNGSTYP";
                }

                if (id != string.Empty)
                {
                    if (ExistsLabelBezeichnung(id))
                    {
                        ch.Text = GetLabelBezeichnung(id);
                    }
                }
            }
        }
        private void InitUePersonenList()
        {
            // Sets the label text that listViewMitgliederUe uses to name each member.
            listViewMitgliederUe.MitgliedUeBez = GetLabelBezeichnung("LABEL_MITGLIED_UE");
            SetColumnHeader(listViewMitgliederUe);

            listViewMitgliederUe.Items.Clear();
            // Counts only the items actually added, so it matches list positions when deleted
            // entries are skipped. For example, with [A, B deleted, C] and C remembered, C is at
            // position 1.
            int listviewItemIndex = 0;
            for (int i = 0; i < ShDossierEx.UePersonList.Count; i++)
            {
                if (!ShDossierEx.UePersonList[i].Deleted)
                {
                    var ueEx = ShDossierEx.UePersonList[i];
                    listViewMitgliederUe.AddItem(ueEx);
                    // With a remembered person, only the item with the same UePersonId is selected
                    // and shown. Without one, the first added person is selected at position 0,
                    // and ShowUePersonEinkommenDetail then sets SelectedUePersonEx, so later
                    // iterations take the first branch.
                    if (listViewMitgliederUe.SelectedUePersonEx != null)
                    {
                        if (ueEx.UePersonId == listViewMitgliederUe.SelectedUePersonEx.UePersonId)
                        {
                            listViewMitgliederUe.SelectItem(listviewItemIndex, true);
                            ShowUePersonEinkommenDetail(ueEx);
                        }
                    }
                    else
                    {
                        listViewMitgliederUe.SelectItem(0, true);
                        ShowUePersonEinkommenDetail(ueEx);
                    }
                    listviewItemIndex++;
                }
            }
            // Fits the surrounding panel to the height the list reports for its current items.
            panelMitgliederUe.Height =listViewMitgliederUe.GetListViewHeight();
        
        }

        private void ShowUePersonEinkommenDetail(UePersonEx uePersonEx)
        {
            // The panel gets a 1-based counter taken from the first selected position, so position
            // 2 gives 3. If nothing is selected, it uses the person's UePersonId instead.
            int uePersonCounter = listViewMitgliederUe.SelectedIndices.Count > 0 ?
                                 listViewMitgliederUe.SelectedIndices.OfType<int>().First() + 1 :
                                 uePersonEx.UePersonId;
            listViewMitgliederUe.SelectedUePersonEx = uePersonEx;  // Die .SelectedUePersonEx muss vor dem InitEntity gesetzt werden
            ucEntityPanelWeitereMitgliederEinkommenUe.InitEntity(uePersonEx, uePersonCounter);
            // The entity is set first, then combo items, control values and colors are loaded, and
            // only then is the panel made visible.
            ucEntityPanelWeitereMitgliederEinkommenUe.InitComboboxes();
            ucEntityPanelWeitereMitgliederEinkommenUe.UpdateControls();
            ucEntityPanelWeitereMitgliederEinkommenUe.SetBackColors();
            ucEntityPanelWeitereMitgliederEinkommenUe.Visible = true;
        }

        private void InitPersonenLists()
        {
            // The panel becomes visible again only if InitUePersonenList selects a person.
            ucEntityPanelWeitereMitgliederEinkommenUe.Visible = false;
            InitUePersonenList();
        }

        private void CalcTotalBetraege()
        {
            // Only the value "1" counts the incomes; any other value shows 0.
            if (comboBoxUeWeitereEinkommen.CurrentValueAsString == "1")
            {
                // Sums Betrag of entries with InAbklaerung == 1 over non-deleted persons. Sum over
                // nullable values skips nulls and gives 0 when nothing matches, so .Value is safe
                // here. For example, A has 100 (flag 1) and 50 (flag 0) and B has 200 (flag 1),
                // giving 300, shown as "300.00" under en-US.
                double totalUePerson =
                    ShDossierEx.UePersonList.Where(p => !p.Deleted).Sum(
                        pk => pk.UePersonEinkommen.Where(b => b.InAbklaerung == 1).Sum(b => b.Betrag)).Value;

                textBoxTotalBetragMitgliederUE.Text = totalUePerson.ToString("N");
            }
            else
            {
                double totalUePerson = 0.0;
                textBoxTotalBetragMitgliederUE.Text = totalUePerson.ToString("N");
            }
        }


        public void InitComboboxes()
        {
            // Loads the yes/no answers from the code table v_antwort for the current database
            // operation and the bound value b_weitere_ue_einkommen, in the program's language.
            CDbQueryObject dbQuery = ComboBoxQueryHelper.GetCodetableQuery(
                "v_antwort",
                m_eDbOperation,
                DossierDbRow.GetDbValue("b_weitere_ue_einkommen"),
                true,
                Program.s_dbObjectFactory,
                Program.s_SpracheId);
            comboBoxUeWeitereEinkommen.QueryItems(Program.s_dbObjectFactory, dbQuery);
        }
        #region EVSARA section panel base methods

        /// <summary>
        /// sammelt alle Controls des Panels in die Liste, falls es sich bei den Controls um solche mit Variablen-/Tabellenund Spaltenbindung für Stats handelt (Für das DBControlBinding)
        /// </summary>
        /// <param name="variableList">Liste zum Speichern der DBControl-Variablenbindungen</param>
        /// <returns></returns>
        internal override Dictionary<string, Variable> CollectDbControls(Dictionary<string, Variable> variableList)
        {
            // The same dictionary is passed through the base and then the detail panel, so both
            // add their bindings to it.
            variableList = base.CollectDbControls(variableList);
            variableList = ucEntityPanelWeitereMitgliederEinkommenUe.CollectDbControls(variableList);
            return variableList;
        }

        /// <summary>
        /// SetLabels-Methode des UCSectionEinnahmenMitgliederUe
        /// </summary>
        internal override void SetLabels()
        {
            // Labels are set on the section first and then on the detail panel.
            base.SetLabels();

            ucEntityPanelWeitereMitgliederEinkommenUe.SetLabels();
        }

        /// <summary>
        /// OnAfterInitNew-Methode
        /// </summary>
        /// <returns>Ergebnis der Basisklasse</returns>
        public override bool OnAfterInitNew()
        {
            bool bRetValue = true;

            // The combo box items are loaded before the base runs its after-init logic; since
            // bRetValue stays true, the result is the base's.
            InitComboboxes();

            return bRetValue && base.OnAfterInitNew();
        }

        /// <summary>
        /// OnAfterInitEdit-Methode
        /// </summary>
        /// <returns>Ergebnis der Basisklasse</returns>
        public override bool OnAfterInitEdit()
        {
            bool bRetValue = true;

            // Same order as OnAfterInitNew, for opening an existing dossier.
            InitComboboxes();

            return bRetValue && base.OnAfterInitEdit();
        }

        /// <summary>
        /// IsModified-Methode des Panels UCSectionEinnahmenMitgliederUe
        /// </summary>
        /// <returns></returns>
        public override bool IsModified()
        {
            // Starts from the value saved at the last selection change.
            bool bRetValue = m_bModified;

            foreach (var ueEx in ShDossierEx.UePersonList)
            {
                // Counts as a change: a new person not deleted, an existing person modified and
                // not deleted, or an existing person deleted. A person that is both new and
                // deleted does not count.
                if (ueEx.IsNew && !ueEx.Deleted)
                {
                    bRetValue = true;
                }
                else if (!ueEx.IsNew && ueEx.Modified && !ueEx.Deleted)
                {
                    bRetValue = true;
                }
                else if (!ueEx.IsNew && ueEx.Deleted)
                {
                    bRetValue = true;
                }
            }
            // The panel's unsaved edits count only while it is visible.
            if (ucEntityPanelWeitereMitgliederEinkommenUe.Visible)
            {
                bRetValue |= ucEntityPanelWeitereMitgliederEinkommenUe.IsModified();
            }

            bRetValue |= base.IsModified();
            return bRetValue;
        }

        /// <summary>
        /// ValidateControls-Methode des UCSectionEinnahmenMitgliederUe
        /// </summary>
        /// <returns></returns>
        public override bool ValidateControls()
        {
            // The detail panel is validated only while visible. Because &= does not short-circuit,
            // every validation runs even after one has failed, and any failure makes the result
            // false.
            bool bRetValue = base.ValidateControls();

            if (ucEntityPanelWeitereMitgliederEinkommenUe.Visible)
            {
                bRetValue &= ucEntityPanelWeitereMitgliederEinkommenUe.ValidateControls();
            }

            bRetValue &= base.ValidateControls();

            return bRetValue;
        }

        /// <summary>
        /// UpdateControls-Methode des UCSectionEinnahmenMitgliederUe
        /// </summary>
        public override void UpdateControls()
        {
            base.UpdateControls();

            // The panel is refreshed only while visible, and the section total is always
            // recomputed afterwards.
            if (ucEntityPanelWeitereMitgliederEinkommenUe.Visible)
            {
                ucEntityPanelWeitereMitgliederEinkommenUe.UpdateControls();
            }

            CalcTotalBetraege();
        }

        /// <summary>
        /// DisplayControls-Methode des UCSectionEinnahmenMitgliederUe
        /// </summary>
        public override void DisplayControls()
        {
            // For a saved dossier, a remembered person from another dossier id or version is
            // dropped, so the rebuilt list selects its first person instead.
            if (ShDossierEx.IsNew == false)
            {
                if (listViewMitgliederUe.SelectedUePersonEx != null)
                {
                    if (ShDossierEx.ShDossierId != listViewMitgliederUe.SelectedUePersonEx.ShDossierId ||
                       ShDossierEx.Version != listViewMitgliederUe.SelectedUePersonEx.Version)
                    {
                        listViewMitgliederUe.SelectedUePersonEx = null;
                    }
                }
            }

            InitPersonenLists();

            // Unlike CalcTotalBetraege, this sum does not look at the combo box value.
            double dTotalBetrag = (double)ShDossierEx.UePersonList.
                                                Where(p => p.Deleted == false).
                                                Sum(pk => pk.UePersonEinkommen.
                                                   Where(b => b.InAbklaerung == 1).
                                                       Sum(b => b.Betrag)).Value;

            textBoxTotalBetragMitgliederUE.Text = dTotalBetrag.ToString("N");
        }

        /// <summary>
        /// UpdateData-Methode
        /// </summary>
        /// <returns></returns>
        public override bool UpdateData()
        {
            bool bRetValue = base.UpdateData();
            // Panel data is written and its list row refreshed only when the panel reports
            // changes. A false result from either the base or the panel makes the result false.
            if (ucEntityPanelWeitereMitgliederEinkommenUe.IsModified())
            {
                bRetValue &= ucEntityPanelWeitereMitgliederEinkommenUe.UpdateData();

                //Aktualisieren des Eintrags im ListView
                listViewMitgliederUe.UpdateUePersonenItem();
            }

            return bRetValue;
        }

        /// <summary>
        /// EnableControls-Methode des UCSectionEinnahmenMitgliederUe
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // The panel's controls are enabled only while it is visible.
            if (ucEntityPanelWeitereMitgliederEinkommenUe.Visible)
            {
                ucEntityPanelWeitereMitgliederEinkommenUe.EnableControls();
            }
        }
        /// <summary>
        /// ShowPlausiError-Methode des UCSectionEinnahmenMitgliederUe
        /// </summary>
        /// <param name="sVarnos"></param>
        internal override bool ShowPlausiError(string sVarnos)
        {
            bool bRetValue = false;
            // Uses only the part before the first comma, split on dots, and needs exactly three
            // parts. For example, "10.2.5,10.3.1" gives ["10","2","5"]: the second list item is
            // selected and shown, and "10.p.5" is mapped to a field number for the panel.
            string[] varnos = sVarnos.Split(',')[0].Split('.');
            if (varnos.Length == 3)
            {
                var sIndex = varnos[1];
                int iIndex = 0;
                if (Int32.TryParse(sIndex, out iIndex))        // Selektieren des UE-Person Items in der ListView
                {
                    // An index outside 1 to Items.Count selects nothing, but the middle part is
                    // still replaced with "p", so the panel looks for the field on the person
                    // already shown.
                    if (iIndex >= 1 && iIndex <= listViewMitgliederUe.Items.Count)
                    {
                        listViewMitgliederUe.SelectItem(iIndex - 1, true);
                        var ueEx = (UePersonEx)listViewMitgliederUe.SelectedItems[0].Tag;

                        ShowUePersonEinkommenDetail(ueEx);
                    }
                    varnos[1] = "p";
                }

                // A middle part that is already "p" also goes straight to the panel; any other
                // non-numeric middle part returns false.
                if (varnos[1] == "p")
                {
                    string sFeldnr = string.Join(".", varnos).Varno2Feldnr();
                    bRetValue = ucEntityPanelWeitereMitgliederEinkommenUe.GotoControl(sFeldnr);
                }
            }
            return bRetValue;
        }
        /// <summary>
        /// ContainsVarno-Methode des UCSectionEinnahmenMitgliederUe
        /// </summary>
        /// <param name="sVarnos"></param>
        internal override bool ContainsVarno(string sVarnos)
        {
            bool bRetValue = false;
            string[] varnos = sVarnos.Split(',')[0].Split('.');
            // Only a numeric middle part is accepted. Unlike ShowPlausiError, a literal "p"
            // returns false, and the index is not range-checked before being replaced by "p".
            if (varnos.Length == 3)
            {
                var sIndex = varnos[1];
                int iIndex = 0;
                if (Int32.TryParse(sIndex, out iIndex))
                {
                    varnos[1] = "p";
                    string sFeldnr = string.Join(".", varnos).Varno2Feldnr();
                    bRetValue = ucEntityPanelWeitereMitgliederEinkommenUe.ContainsVarno(sFeldnr);
                }
            }
            return bRetValue;
        }

        /// <summary>
        /// GotoControl-Methode des UCSectionEinnahmenMitgliederUe
        /// </summary>
        /// <param name="sVarno"></param>
        internal override bool GotoControl(string sVarno)
        {
            // Controls of the section itself are tried first; person fields fall back to the
            // plausi error lookup.
            var bRetValue = base.GotoControl(sVarno);
            if (!bRetValue)
            {
                bRetValue = ShowPlausiError(sVarno);
            }
            return bRetValue;
        }

        /// <summary>
        /// ProcessCmdKey-Methode des UCSectionEinnahmenMitgliederUe
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bRetValue = false;

            // Tab moves forward and Shift+Tab moves backward through ProcessKeyTab with the member
            // list. Other keys, or tabs it does not handle, go to the base.
            if (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift))
            {
                bRetValue = ProcessKeyTab(listViewMitgliederUe, keyData == Keys.Tab);
            }

            if (!bRetValue)
            {
                bRetValue = base.ProcessCmdKey(ref msg, keyData);
            }
            return bRetValue;
        }
        internal override void ShowPersonDetail(ListViewItem listViewItem)
        {
            // The item's Tag carries the person whose incomes are then shown.
            var ueEx = (UePersonEx)listViewItem.Tag;
            ShowUePersonEinkommenDetail(ueEx);
        }

        /// <summary>
        /// Liefert das erste Eingabefeld in der Tabreihenfolge des UCs.
        /// </summary>
        /// <returns>Erstes Eingabefeld in der Tabreihenfolge.</returns>
        internal override Control GetFirstEnabledControl()
        {
            // Tab order within this section begins at the first field of the detail panel.
            return ucEntityPanelWeitereMitgliederEinkommenUe.GetFirstEnabledControl();
        }
        /// <summary>
        /// Liefert das letzte Eingabefeld in der Tabreihenfolge des UCs.
        /// </summary>
        /// <returns>Letztes Eingabefeld in der Tabreihenfolge.</returns>
        internal override Control GetLastEnabledControl()
        {

            // Tab order within this section ends at the last field of the detail panel.
            return ucEntityPanelWeitereMitgliederEinkommenUe.GetLastEnabledControl();
        }
        #endregion EVSARA section panel base methods

    }
}
