/*
 * Provides the shared base for the dossier dialog's section panels. Subclasses register their
 * data-bound controls with AddControl, and the base then runs loading, validation, saving,
 * modification checks and enabling over that one control list. Initialize must supply the section
 * manager before anything else, because nearly every member reaches the dossier dialog, help
 * display and tab-jump tables through it. CollectDbControls links each tagged control to its
 * variable and hooks Enter and change events, which show help, set the dossier lock and refresh
 * back colours unless a programmatic update is running. Tab and Shift+Tab are routed through
 * forward or backward jump tables, and the normal focus order is used when no rule applies.
 */
namespace EVSARA.Sections
{
    using Concevis.Windows.Controls.Db;
    using Concevis.Windows.Controls;
    using Concevis.Windows.Forms.Db;
    using Concevis.Windows.Forms;
    using Concevis.Data.Common;
    using Concevis.Diagnostics;
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using EVSARA;
    using EVSARA.Entities;
    using EVSARA.Services;
    using EVSARA.Services.DbControls;
    using EVSARA.Services.Interfaces;
    using EVSARA.Services.Repository;
    using EVSARA.FormHelpers.PlausiSprung;
    using EVSARA.UIHelpers;
    using EVSARA.DbControls;
    using EVSARA.EntityPanels;

    using TabsprungKey = EVSARA.Services.Repository.BoTabsprung.TabsprungKey;
    using TabsprungValue = EVSARA.Services.Repository.BoTabsprung.TabsprungValue;

    // ***************************************************************************
    // UCSectionPanelBase
    // ***************************************************************************
    public class UCSectionPanelBase : UserControl
    {
        /// <summary>
        /// Category and section identity. Only the parameterised constructor sets these, so a panel
        /// built with the parameterless constructor keeps null names and default numbers.
        /// </summary>
        private string m_sCategoryName;
        private string m_sCategoryTitle;
        private CategoryID m_iCategoryNumber;
        private string m_sSectionName;
        private string m_sSectionTitle;
        private SectionID m_iSectionNumber;
        /// <summary>
        /// Recorded by InitNew or InitEdit so subclasses can tell a new dossier from an edited one.
        /// </summary>
        protected CDbDialog.DbOperation m_eDbOperation;
        /// <summary>
        /// Every entry must implement IDbControl, because the update, validation and modification
        /// loops cast each element to it. AddControl only adds controls that do, and InitSection
        /// empties the list.
        /// </summary>
        protected ArrayList m_ControlArray;
        /// <summary>
        /// Set by Initialize and null until then, while almost every member below dereferences it.
        /// </summary>
        protected UCSectionManager m_ucSectionManager;
        /// <summary>
        /// True only while UpdateControls writes database values into the controls, so the Enter
        /// and change handlers ignore events raised by that programmatic filling.
        /// </summary>
        protected bool m_bIsUpdateControls;
        private string m_sUserConfigKeyName = String.Empty;
        /// <summary>
        /// Tag of the first failing control from ValidateControls, emptied again when a run passes
        /// completely. While it is non-empty, OnActivateSectionPanel does not move focus to the
        /// first control.
        /// </summary>
        protected string m_sFirstVarnoValidationError = String.Empty;

        // IContainer object to use in inbitialize
        // This data must be stored by the "host" container
        // the data must also be disposed by the host
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  Die im Verzeichnis Config angegebene Eigenschaft, die als Schlüssel für das Abspeichern
        ///  von userspezifischen Einstellungen für die einzelnen Sektionspanels verwendet wird
        /// </summary>
        public String UserConfigKeyName
        {
            get
            {
                return m_sUserConfigKeyName;
            }
            set
            {
                m_sUserConfigKeyName = value;
            }
        }

        /// <summary>
        /// Speichert die Varno mit dem ersten Validierungsfehler, damit die Section-Controls
        /// neu validiert und eventuell die rote Umrandung aktualisiert werden kann.
        /// </summary>
        public String FirstVarNoValidationError
        {
            get
            {
                return m_sFirstVarnoValidationError;
            }
            internal set
            {
                m_sFirstVarnoValidationError = value;
            }
        }

        /// <summary>
        /// Resolved through the section manager's dialog on every access, so it always reflects the
        /// dossier the dialog currently holds; this requires Initialize to have run.
        /// </summary>
        protected ShDossierEx ShDossierEx
        {
            get
            {
                return m_ucSectionManager.DossierDetailDlg.ShDossierEx;
            }
        }

        protected CDbRow DossierDbRow
        {
            get
            {
                return ShDossierEx.DbRow;
            }
        }

        /// <summary>
        /// Like DossierDbRow, the Adresse and Antragsteller rows are read from sub-objects of the
        /// current dossier on each access.
        /// </summary>
        protected CDbRow AdresseDbRow
        {
            get
            {
                return ShDossierEx.Adresse.DbRow;
            }
        }

        protected CDbRow AntragstellerDbRow
        {
            get
            {
                return ShDossierEx.Antragsteller.DbRow;
            }
        }

        public String CategoryName
        {
            get
            {
                return m_sCategoryName;
            }
        }

        public String CategoryTitle
        {
            get
            {
                return m_sCategoryTitle;
            }
        }

        public CategoryID CategoryNumber
        {
            get
            {
                return m_iCategoryNumber;
            }
        }

        public String SectionName
        {
            get
            {
                return m_sSectionName;
            }
        }

        public String SectionTitle
        {
            get
            {
                return m_sSectionTitle;
            }
        }

        public SectionID SectionNumber
        {
            get
            {
                return m_iSectionNumber;
            }
        }

        /// <summary>
        /// Both activity checks delegate to the section manager with this panel's SectionNumber.
        /// UpdateControls, UpdateData and IsModified gate on IsSectionActive, while EnableControls
        /// and the UpdateData helper call use IsActive.
        /// </summary>
        public bool IsActive()
        {
            return m_ucSectionManager.IsActive(SectionNumber);
        }

        public bool IsSectionActive()
        {
            return m_ucSectionManager.IsSectionActive(SectionNumber);
        }

        /// <summary>
        /// Leaves the category and section fields at their defaults; only the user-config key and
        /// the empty control list are set up.
        /// </summary>
        public UCSectionPanelBase()
        {
            InitializeComponent();

            // The per-panel settings key is nested under the program-wide key with a
            // \SectionPanels suffix.
            UserConfigKeyName = Program.s_sUserConfigKeyName + "\\SectionPanels";

            m_ControlArray = new ArrayList();
        }

        /// <summary>
        /// Stores the identity first, then builds the control and the empty control list just as
        /// the parameterless constructor does.
        /// </summary>
        public UCSectionPanelBase(String sCategoryName, String sCategoryTitle, CategoryID eCategoryNumber, String sSectionName, String sSectionTitle, SectionID eSectionNumber)
        {
            m_sCategoryName = sCategoryName;
            m_sCategoryTitle = sCategoryTitle;
            m_iCategoryNumber = eCategoryNumber;
            m_sSectionName = sSectionName;
            m_sSectionTitle = sSectionTitle;
            m_iSectionNumber = eSectionNumber;

            InitializeComponent();

            UserConfigKeyName = Program.s_sUserConfigKeyName + "\\SectionPanels";

            m_ControlArray = new ArrayList();
        }

        #region UCSectionPanel methods
        /// <summary>
        /// Must run before any member that touches the dossier, help or tab-jump data. An override
        /// that skips this base call leaves m_ucSectionManager null.
        /// </summary>
        public virtual void Initialize(UCSectionManager ucSectionManager)
        {
            m_ucSectionManager = ucSectionManager;
        }

        /// <summary>
        /// Empty hooks for subclasses; the base keeps no settings of its own.
        /// </summary>
        public virtual void LoadSettings(String sUserConfigKeyName)
        {
        }

        public virtual void SaveSettings(String sUserConfigKeyName)
        {
        }
        #endregion UCSectionPanel methods

        #region User event methods

        /// <summary>
        /// Only registered controls are considered, not every child of the panel, and disabled ones
        /// are skipped. The enabled one with the lowest TabIndex receives focus only when
        /// FirstVarNoValidationError is empty.
        /// </summary>
        public virtual void OnActivateSectionPanel()
        {
            var c = m_ControlArray
               .OfType<Control>()
               .Where(x => x.Enabled)
               .OrderBy(x => x.TabIndex)
               .FirstOrDefault();

            if (c != null)
            {
                if (String.IsNullOrEmpty(FirstVarNoValidationError))
                {
                    c.Focus();
                }
            }

            // Because && binds tighter than ||, help is shown whenever no enabled registered
            // control exists, even with a pending error. Otherwise it is shown only when focus did
            // not land in c and no error is pending.
            if (c == null || !c.Focused && !c.ContainsFocus && String.IsNullOrEmpty(FirstVarNoValidationError))
            {
                // the following code leads to a workaround in which the focus would be set on a specific field but the other field already has the focus
                // therefor we keep this code but only for the case where the section contains no control.

                m_ucSectionManager.ShowHelp(m_iSectionNumber);
            }
        }

        /// <summary>
        /// The base always allows deactivation by returning true.
        /// </summary>
        public virtual bool OnDeactivatingSectionPanel()
        {
            return true;
        }

        #endregion UserEvent methods

        #region Formatdefinition
        /// <summary>
        /// Empty styling hooks for subclasses.
        /// </summary>
        public virtual void ApplyRenderStyle(RenderStyle renderStyle, Color borderColor)
        {
        }

        public virtual void OnAfterSetBackColors()
        {
        }
        #endregion Formatdefinition

        #region Scrollverhalten bei Combobox-Controls auf Sektionen mit Scrollbars unterdrücken
        /// <summary>
        /// Lets code outside the panel run the panel's own OnMouseWheel with an event it received.
        /// </summary>
        public virtual void DoMouseWheel(MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        /// <summary>
        /// Handler a subclass can attach to its combo boxes. When a CDbEvsaraComboBox does not
        /// allow wheel scrolling, the event is passed to the panel's own wheel handling. Other
        /// senders, and combo boxes that allow scrolling, are ignored here.
        /// </summary>
        protected virtual void comboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (sender is CDbEvsaraComboBox)
            {
                if (!(sender as CDbEvsaraComboBox).AllowMouseWheelScrolling)
                {
                    OnMouseWheel(e);
                }
            }
        }
        #endregion Scrollverhalten bei Combobox-Controls auf Sektionen mit Scrollbars unterdrücken

        #region Control Array - Kapselung der im Code benutzten public ArrayList
        /// <summary>
        /// Binds the control to its database value and registers it. A control that does not
        /// implement IDbControl is neither bound nor added, and false is returned. Adding the same
        /// control twice lists it twice.
        /// </summary>
        protected bool AddControl(Control control, CDbValueBase dbValue)
        {
            bool bRetVal = false;

            IDbControl dbControl = control as IDbControl;
            if (dbControl != null)
            {
                dbControl.DbValue = dbValue;

                m_ControlArray.Add(control);

                bRetVal = true;
            }

            return bRetVal;
        }

        /// <summary>
        /// Setzt ErrorState der Controls auf false.
        /// </summary>
        public virtual void ResetErrorState()
        {
            // The foreach casts each entry to IDbControl, which relies on entries having been
            // added through AddControl.
            foreach (IDbControl control in m_ControlArray)
            {
                control.ErrorState = false;
            }
        }

        /// <summary>
        /// Set the Controls to the current DbRows
        /// </summary>
        public virtual void UpdateControls()
        {
            // Skipped entirely when the dossier has a Leistungsart and this section is not active,
            // so the controls keep what they showed.
            if (!m_ucSectionManager.DossierDetailDlg.HasLeistungsart() || IsSectionActive())
            {
                // Raised before the writes so control_Enter and control_ValueChanged treat them as
                // programmatic. It is lowered only after DisplayControls, so display formatting is
                // ignored by those handlers too.
                m_bIsUpdateControls = true;

                for (int i = 0; i < this.m_ControlArray.Count; i++)
                {
                    IDbControl control = (IDbControl)this.m_ControlArray[i];

                    // due to a weired structure of old UCViewPanels, the code [wait_time_1]
                    // update the comboboxes with the content of the adjacent databaserow.
                    control.UpdateControl();

                    // due to a weired structure of old UCViewPanels, the code [wait_time_2]
                    // empties comboboxe, if no content is available in the according databaserows.
                    // This leads to a superflous "changed"-entry at this control, if a dossier has
                    // been saved, loaded from DB and finally saved again.
                    // [wait_time_2] is therefore set in context, to [wait_time_1]
                    // to avoid afore-mentioned description, this code avoids previous clearance of comboboxes.

                    if (control is CDbComboBox && ((IDbControl)control).DbValue.Value == null)
                    {
                        ((CDbComboBox)control).SelectedValue = null;
                    }
                }
                // Runs after every bound value has been loaded, so subclass formatting sees the
                // final values.
                DisplayControls();

                m_bIsUpdateControls = false;
            }
        }

        /// <summary>
        /// Anzeige von Feldinhalten formatieren, die nicht an die Datenbank uebergeben werden
        /// duerfen, aber angezeigt werden sollen.
        /// </summary>
        public virtual void DisplayControls()
        {
        }

        /// <summary>
        /// Validate the Controls in this section
        /// </summary>
        /// <returns>true, if all controls of this section are valid</returns>
        public virtual bool ValidateControls()
        {
            // Each control is validated even after a failure, so every control runs its
            // ValidateControl; the result is the AND of all of them.
            bool bIsValid = true;

            for (int i = 0; i < this.m_ControlArray.Count; i++)
            {
                IDbControl control = (IDbControl)this.m_ControlArray[i];

                bIsValid &= control.ValidateControl();

                // bIsValid stays false after the first failure, so this stores the first control
                // from that failure onward that has a Tag, and only when no tag is stored yet.
                // Example: A fails without a Tag and B passes with Tag B, which stores B.
                if (!bIsValid && FirstVarNoValidationError == string.Empty && ((Control)m_ControlArray[i]).Tag != null)
                {
                    FirstVarNoValidationError = ((Control)m_ControlArray[i]).Tag.ToString();
                }
            }

            if (bIsValid)
            {
                // Falls die gesamte Validierung fehlerfrei ist, muß hier der Speicher der zu prüfenden Varno wieder geleert werden
                // sie wird dann beim UCViewpanelOnActiveSectionChanged neu zur Prüfung geholt.
                FirstVarNoValidationError = string.Empty;
            }

            return bIsValid;
        }

        /// <summary>
        /// Update the data in this section
        /// </summary>
        /// <returns>true, if no error has occured updating the data</returns>
        public virtual bool UpdateData()
        {
            // Returns true without writing when the same Leistungsart test as UpdateControls skips
            // the section. Otherwise the helper writes the controls back and is told whether the
            // section is active.
            Boolean bIsValid = true;

            if (!m_ucSectionManager.DossierDetailDlg.HasLeistungsart() || IsSectionActive())
            {
                bIsValid = UIUpdateDataHelper.UpdateData(m_ControlArray, IsActive());
            }

            return bIsValid;
        }

        /// <summary>
        /// check controls for modification
        /// </summary>
        /// <returns>true, if at less one control has been modified</returns>
        public virtual bool IsModified()
        {
            // There is no early exit, so every modified control is traced before the result is
            // returned.
            bool bIsModified = false;

            if (!m_ucSectionManager.DossierDetailDlg.HasLeistungsart() || IsSectionActive())
            {
                for (int i = 0; i < this.m_ControlArray.Count; i++)
                {
                    IDbControl control = (IDbControl)this.m_ControlArray[i];

                    if (control.IsModified())
                    {
                        CTrace.TraceInfo(((Control)control).Name + " has been modified" + "\n");
                        bIsModified = true;
                    }
                }
            }

            return bIsModified;
        }

        /// <summary>
        /// Methode zum Enablen/Disablen der Controls in einer Sektion
        /// </summary>
        public virtual void EnableControls()
        {
            // isActive is read once. Text, masked and date boxes become read-only rather than
            // disabled, while combo boxes and all other controls are enabled or disabled. Controls
            // flagged NoUserInput are never touched.
            bool isActive = IsActive();

            bool bIsPruefsektion = true;

            foreach (Control c in m_ControlArray)
            {
                if (c is IDbControl && !((IDbControl)c).NoUserInput)
                {
                    if (c is CDbTextBox)
                    {
                        CDbTextBox control = (CDbTextBox)c;

                        control.ReadOnly = !isActive;

                        if (!bIsPruefsektion)
                        {
                            // Jetzt soll alles disabled werden.
                            // Als zusaetzliche Massnahme wird jetzt der Text geloescht.
                            // Kommt naemlich der Fall vor, dass man ein ShG/ShG ohne Mitglieder-/Besitzliste anlegt, hat man doch Inhalt in den Feldern,
                            // die man ändern kann, was aber nicht erwuenscht ist.
                            control.Text = "";
                        }
                    }
                    else if (c is CDbMaskedTextBox)
                    {
                        CDbMaskedTextBox control = (CDbMaskedTextBox)c;

                        control.ReadOnly = !isActive;

                        if (!bIsPruefsektion)
                        {
                            // Jetzt soll alles disabled werden.
                            // Als zusaetzliche Massnahme wird jetzt der Text geloescht.
                            // Kommt naemlich der Fall vor, dass man ein ShG/ShG ohne Mitglieder-/Besitzliste anlegt, hat man doch Inhalt in den Feldern,
                            // die man ändern kann, was aber nicht erwuenscht ist.
                            control.Text = "";
                        }
                    }
                    else if (c is CDbDateControl)
                    {
                        CDbDateControl control = (CDbDateControl)c;

                        control.ReadOnly = !isActive;

                        if (!bIsPruefsektion)
                        {
                            // Jetzt soll alles disabled werden.
                            // Als zusaetzliche Massnahme wird jetzt der Text geloescht.
                            // Kommt naemlich der Fall vor, dass man ein ShG/ShG ohne Mitglieder-/Besitzliste anlegt, hat man doch Inhalt in den Feldern,
                            // die man ändern kann, was aber nicht erwuenscht ist.
                            control.Text = "";
                        }
                    }
                    else if (c is CDbComboBox)
                    {
                        CDbComboBox control = (CDbComboBox)c;

                        control.Enabled = isActive;

                        if (!bIsPruefsektion)
                        {
                            // Jetzt soll alles disabled werden.
                            // Als zusaetzliche Massnahme wird jetzt der Text geloescht.
                            // Kommt naemlich der Fall vor, dass man ein ShG/ShG ohne Mitglieder-/Besitzliste anlegt, hat man doch Inhalt in den Feldern,
                            // die man ändern kann, was aber nicht erwuenscht ist.
                            control.SelectedItem = null;
                        }
                    }
                    else
                    {
                        c.Enabled = isActive;
                    }
                }
            }
        }
        #endregion Control Array

        #region InitMode-Unterscheidungsmethoden
        /// <summary>
        /// Both init methods only record the operation and report success. The matching OnAfterInit
        /// hooks below are empty successes in the base.
        /// </summary>
        public virtual Boolean InitNew()
        {
            m_eDbOperation = CDbDialog.DbOperation.dbNew;

            return true;
        }

        public virtual Boolean InitEdit()
        {
            m_eDbOperation = CDbDialog.DbOperation.dbEdit;

            return true;
        }

        public virtual Boolean OnAfterInitNew()
        {
            return true;
        }

        public virtual Boolean OnAfterInitEdit()
        {
            return true;
        }
        #endregion InitMode-Unterscheidungsmethoden

        #region Init-Section
        /// <summary>
        /// Empties the registered controls so a subclass can register them again from scratch.
        /// Handlers hooked by CollectDbControls stay attached to the control objects themselves.
        /// </summary>
        public virtual void InitSection()
        {
            m_ControlArray.Clear();

            m_ucSectionManager.ShowHelp(this.m_iSectionNumber);
        }
        #endregion Init-Section

        /// <summary>
        /// Links each registered control to its variable. The control's Tag is the variableList
        /// key, a SectionDbControl entry records which section shows it, and Enter, Leave and a
        /// type-specific change event are hooked. Tags that are not keys are skipped silently, and
        /// empty tags are traced. Each call subscribes the handlers again, so each control should
        /// be collected once. The filled dictionary itself is returned.
        /// </summary>
        internal virtual Dictionary<string, Variable> CollectDbControls(Dictionary<string, Variable> variableList)
        {
            foreach (Control control in m_ControlArray)
            {
                if (control is IDbControl)
                {
                    string sVarno = (string)control.Tag;

                    if (sVarno != null && sVarno.Length > 0)
                    {
                        if (variableList.ContainsKey(sVarno))
                        {
                            IDbControl dbControl = (IDbControl)control;
                            // GotoNextTabControl later reads the first entry of this list to find
                            // the section that shows a variable.
                            variableList[sVarno].SectionDbControlList.Add(new SectionDbControl() { DbControl = dbControl, SectionID = SectionNumber });

                            control.Enter += control_Enter;
                            control.Leave += control_Leave;

                            // Ueberwachung von Controls die nicht vom Benutzer gefuellt/geaendert werden koennen  macht keinen Sinn
                            if (!dbControl.NoUserInput)
                            {
                                // Ueberwachung von Aenderungen in Controls
                                if (dbControl is CDbCheckBox)
                                {
                                    ((CDbCheckBox)control).CheckedChanged += control_ValueChanged;
                                }
                                else if (dbControl is CDbSkosCheckBox)
                                {
                                    ((CDbSkosCheckBox)control).CheckedChanged += control_ValueChanged;
                                }
                                else if (dbControl is CDbDateControl)
                                {
                                    ((CDbDateControl)control).TextChanged += control_ValueChanged;
                                }
                                else if (dbControl is CDbComboBox)
                                {
                                    ((CDbComboBox)control).SelectedValueChanged += control_ValueChanged;
                                }
                                else
                                {
                                    // Fallback for every other IDbControl, including masked text
                                    // boxes, where a value change shows as TextChanged.
                                    control.TextChanged += control_ValueChanged;
                                }
                            }
                        }
                    }
                    else
                    {
                        CTrace.TraceInfo(string.Format("Control '{0}' in Section '{1} has no Tag" + "\n", control.Name, this.SectionName));
                    }
                }
            }

            return variableList;
        }

        private void control_Leave(object sender, EventArgs e)
        {
            if (!m_bIsUpdateControls)
            {
            }
        }


        /// <summary>
        /// Shows help for the entered field by its Tag. During UpdateControls, or for a sender that
        /// is not an IDbControl, an empty field number is passed instead.
        /// </summary>
        public void control_Enter(Object sender, EventArgs e)
        {
            string sFeldNr = string.Empty;
            if (!m_bIsUpdateControls && sender is IDbControl)
            {
                sFeldNr = (string)((Control)sender).Tag;
            }

            m_ucSectionManager.ShowHelp(sFeldNr);
        }

        /// <summary>
        /// Reacts to user edits only. It sets the dossier lock unless the section service marks the
        /// change as coming from the back-colour update. It then lets the dialog check
        /// notifications for the control and recolour fields for the control's field number, in
        /// that order.
        /// </summary>
        public void control_ValueChanged(Object sender, EventArgs e)
        {
            if (!m_bIsUpdateControls && sender is IDbControl)
            {
                if (!m_ucSectionManager.SectionService.IsControlValueChangedFromBackColor)
                {
                    m_ucSectionManager.DossierDetailDlg.SetLock();
                }

                m_ucSectionManager.DossierDetailDlg.CheckNotify((Control)sender);

                string sFeldnr = (string)((Control)sender).Tag;
                m_ucSectionManager.DossierDetailDlg.SetBackColors(sFeldnr);
            }
        }

        /// <summary>
        /// Walks the panel's control tree and replaces caption text from each control's Tag.
        /// </summary>
        internal virtual void SetLabels()
        {
            this.SetLabels(this.Controls);
        }

        /// <summary>
        /// Labels, check boxes and buttons are leaves. Group boxes get their own caption and are
        /// then descended, panels are descended without a caption, and each tab page gets a caption
        /// and is descended. Other control types keep their text.
        /// </summary>
        private void SetLabels(Control.ControlCollection Controls)
        {
            foreach (var control in Controls)
            {
                if (control is Label || control is CheckBox || control is Button)
                {
                    SetLabel((Control)control);
                }
                else if (control is GroupBox)
                {
                    SetLabel((Control)control);
                    SetLabels(((GroupBox)control).Controls);
                }
                else if (control is Panel || control is GroupBox)
                {
                    SetLabels(((Control)control).Controls);
                }
                else if (control is TabControl)
                {
                    foreach (TabPage tp in ((TabControl)control).TabPages)
                    {
                        SetLabel(tp);
                        SetLabels(tp.Controls);
                    }
                }
            }
        }

        /// <summary>
        /// Untagged controls keep their designer text.
        /// </summary>
        protected void SetLabel(Control control)
        {
            string sFeldnr = (string)control.Tag;
            if (sFeldnr != null && sFeldnr.Length > 0)
            {
                SetLabel(control, sFeldnr);
            }
        }

        /// <summary>
        /// Looks up the caption first in the dialog's VariableList, then in its LabelList. A Label
        /// gets a trailing colon, so a Bezeichnung of Name becomes Name: on a Label but stays Name
        /// on a check box. If neither list yields text, the tag itself is shown in red, which makes
        /// unmapped captions visible on screen.
        /// </summary>
        protected void SetLabel(Control control, string sTag)
        {
            string sLabel = null;
            if (m_ucSectionManager.DossierDetailDlg.VariableList.ContainsKey(sTag))
            {
                sLabel = m_ucSectionManager.DossierDetailDlg.VariableList[sTag].Bezeichnung;

                if (control is Label && !sLabel.EndsWith(":"))
                {
                    sLabel += ":";
                }
            }
            else if (ExistsLabelBezeichnung(sTag))
            {
                sLabel = GetLabelBezeichnung(sTag);
            }

            if (!string.IsNullOrEmpty(sLabel))
            {
                control.Text = sLabel;
            }
            else
            {
                control.Text = sTag;
                control.ForeColor = Color.Red;
            }
        }

        protected bool ExistsLabelBezeichnung(string sCode)
        {
            return m_ucSectionManager.DossierDetailDlg.LabelList.ContainsKey(sCode);
        }

        /// <summary>
        /// Returns the code itself when LabelList has no entry for it.
        /// </summary>
        protected string GetLabelBezeichnung(string sCode)
        {
            string sBezeichnung = sCode;
            if (this.ExistsLabelBezeichnung(sCode))
            {
                return m_ucSectionManager.DossierDetailDlg.LabelList[sCode];
            }

            return sBezeichnung;
        }

        protected void ShowHelp(string sFeldNr)
        {
            m_ucSectionManager.ShowHelp(sFeldNr);
        }

        /// <summary>
        /// Only the first entry of a comma-separated list is jumped to, so A,B goes to A;
        /// ContainsVarno checks every entry.
        /// </summary>
        internal virtual bool ShowPlausiError(string sVarnos)
        {
            var sVarno = sVarnos.Split(',')[0];

            return GotoControl(sVarno);
        }

        /// <summary>
        /// Stops at the first varno that matches. Each varno is converted with Varno2Feldnr and
        /// matched exactly against control Tags regardless of Enabled. Failing that, it matches an
        /// enabled control whose Tag contains the field number directly followed by a semicolon.
        /// </summary>
        internal virtual bool ContainsVarno(string sVarnos)
        {
            bool found = false;
            string[] varnos = sVarnos.Split(',');
            for (int i = 0; i < varnos.Length; ++i)
            {
                string s = varnos[i];
                found = m_ControlArray.Cast<Control>().Any(x => (string)x.Tag == EVSARA.Services.Extensions.StringExtensions.Varno2Feldnr(s));
                if (!found)
                {
                    found = m_ControlArray.Cast<Control>().Any(x => x.Tag != null && ((string)x.Tag).Contains(EVSARA.Services.Extensions.StringExtensions.Varno2Feldnr(s) + ";") && x.Enabled);
                }

                if (found)
                {
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// A new PlausiSprungService is built on each call from the registered controls and the
        /// panel's direct child controls, so it sees the current lists. Callers treat false as not
        /// reachable from this panel.
        /// </summary>
        internal virtual bool GotoControl(string sVarno)
        {
            IPlausiSprung plausiSprungService = new PlausiSprungService(
                m_ControlArray,
                this.Controls.OfType<Control>().ToList()
                );

            return plausiSprungService.GotoControl(sVarno);
        }

        /// <summary>
        /// Intercepts only plain Tab and Shift+Tab, and only when the dialog has a Leistungsfilter
        /// id. The active control, unwrapped one entity-panel level, supplies its Tag as the lookup
        /// key. When no rule moves focus, base processing applies the normal tab order.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bProcessed = false;

            if (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift))
            {
                CTrace.TraceInfo(string.Format("ProcessCmdKey: msg={0}, keyData={1}\n", msg.ToString(), keyData.ToString()));

                int? nLeistungsfilterId = m_ucSectionManager.DossierDetailDlg.GetLeistungsfilterId();
                if (nLeistungsfilterId != null)
                {
                    Control ActiveControl = this.ActiveControl;

                    if (ActiveControl is UCEntityPanelBase)
                    {
                        ActiveControl = ((UCEntityPanelBase)ActiveControl).ActiveControl;
                    }

                    if (ActiveControl != null)
                    {
                        bProcessed = GotoNextTabControl((int)nLeistungsfilterId, (string)ActiveControl.Tag, keyData == Keys.Tab);
                    }
                }
            }

            if (!bProcessed)
            {
                bProcessed = base.ProcessCmdKey(ref msg, keyData);
            }

            return bProcessed;
        }

        /// <summary>
        /// Helper for subclasses with a member list view. With exactly one item selected, Tab on
        /// the last enabled control or Shift+Tab on the first selects the next or previous item,
        /// shows its detail, and focuses the first or last enabled control. Example: three items,
        /// index 2 selected, Tab on the last control gives index 3, which is out of range, so
        /// nothing moves and false is returned.
        /// </summary>
        protected bool ProcessKeyTab(CDbListView listViewMitglieder, bool bForward)
        {
            bool bDone = false;

            if (listViewMitglieder.SelectedItems.Count == 1)
            {
                Control activeControl = GetActiveControl();

                Control firstControl = GetFirstEnabledControl();
                Control lastControl = GetLastEnabledControl();

                string sVarno = string.Empty;

                int nCurrentIndex = listViewMitglieder.SelectedIndices[0];
                int nNewIndex = nCurrentIndex;

                if (bForward)
                {
                    // KEY_TAB
                    if (activeControl == lastControl)
                    {
                        nNewIndex++;
                    }
                }
                else
                {
                    // KEY_TAB + SHIFT
                    if (activeControl == firstControl)
                    {
                        nNewIndex--;
                    }
                }

                if (nNewIndex != nCurrentIndex && nNewIndex >= 0 && nNewIndex < listViewMitglieder.Items.Count)
                {
                    listViewMitglieder.SelectItem(nNewIndex, true);

                    ShowPersonDetail(listViewMitglieder.SelectedItems[0]);

                    // First and last controls are looked up again because an override of
                    // ShowPersonDetail can change which controls are enabled.
                    if (bForward)
                    {
                        firstControl = GetFirstEnabledControl();
                        if (firstControl != null)
                        {
                            sVarno = (string)firstControl.Tag;
                        }
                    }
                    else
                    {
                        lastControl = GetLastEnabledControl();
                        if (lastControl != null)
                        {
                            sVarno = (string)lastControl.Tag;
                        }
                    }

                    bDone = GotoControl(sVarno);
                }
            }

            return bDone;
        }

        /// <summary>
        /// Empty hook that ProcessKeyTab calls after it changes the selection.
        /// </summary>
        internal virtual void ShowPersonDetail(ListViewItem listViewItem)
        {
        }

        /// <summary>
        /// Unwraps only one level: when focus is inside an entity panel, that panel's active
        /// control is returned.
        /// </summary>
        internal virtual Control GetActiveControl()
        {
            Control ActiveControl = this.ActiveControl;

            if (ActiveControl is UCEntityPanelBase)
            {
                ActiveControl = ((UCEntityPanelBase)ActiveControl).ActiveControl;
            }
            return ActiveControl;
        }

        internal virtual Control GetFirstEnabledControl()
        {
            return FirstEnabledControl(Controls);
        }

        #region FirstEnableControl und recursiver Aufruf
        /// <summary>
        /// Among direct children that are enabled and either tab stops or tab controls, takes the
        /// lowest TabIndex, and a tie keeps the earlier child. Example: TabIndex 3, 1, 1 gives the
        /// second child. A winning tab control is searched into its pages, yielding null if no page
        /// has a candidate. Panels and other containers are not descended.
        /// </summary>
        internal virtual Control FirstEnabledControl(Control.ControlCollection controls)
        {
            Control firstControl = null;
            foreach (Control control in controls)
            {
                // die 1. Control, dass auf Focus reagieren kann ist im Prinzip eine Grenze, falls im Tabsprung=False steht.
                if (control.Enabled)
                {
                    if (control.TabStop || control is TabControl)
                    {
                        if (firstControl == null || firstControl.TabIndex > control.TabIndex)
                        {
                            firstControl = control;
                        }
                    }
                }
            }

            if (firstControl is TabControl)
            {
                firstControl = FirstEnabledControl((TabControl)firstControl);
            }

            return firstControl;
        }

        internal virtual Control FirstEnabledControl(TabControl tabControl)
        {
            // Note: TabControl.SelectedTab doesn't work. Therefore TabPages are enumerated and only pages are checked that are within the visble area of the TabControl.

            Control firstControl = null;
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                TabPage tabPage = tabControl.TabPages[i];

                firstControl = FirstEnabledControl(tabPage.Controls);
                if (firstControl != null)
                {
                    break;
                }
            }

            return firstControl;
        }

        #endregion FirstEnableControl und recursiver Aufruf

        internal virtual Control GetLastEnabledControl()
        {
            return LastEnabledControl(Controls);
        }

        #region LastEnableControl und recursiver Aufruf
        /// <summary>
        /// Mirror of FirstEnabledControl: the highest TabIndex wins and a tie keeps the earlier
        /// child. A winning tab control is searched page by page from the last page backwards.
        /// </summary>
        internal virtual Control LastEnabledControl(Control.ControlCollection controls)
        {
            Control lastControl = null;
            foreach (Control control in controls)
            {
                // die 1. Control, dass auf Focus reagieren kann ist im Prinzip eine Grenze, falls im Tabsprung=False steht.
                if (control.Enabled)
                {
                    if (control.TabStop || control is TabControl)
                    {
                        if (lastControl == null || lastControl.TabIndex < control.TabIndex)
                        {
                            lastControl = control;
                        }
                    }
                }
            }

            if (lastControl is TabControl)
            {
                lastControl = LastEnabledControl((TabControl)lastControl);
            }

            return lastControl;
        }

        internal virtual Control LastEnabledControl(TabControl tabControl)
        {
            // Note: TabControl.SelectedTab doesn't work. Therefore TabPages are enumerated and only pages are checked that are within the visble area of the TabControl.

            Control lastControl = null;
            for (int i = tabControl.TabPages.Count - 1; i >= 0 ; i--)
            {
                TabPage tabPage = tabControl.TabPages[i];

                lastControl = LastEnabledControl(tabPage.Controls);
                if (lastControl != null)
                {
                    break;
                }
            }

            return lastControl;
        }
        #endregion LastEnableControl und recursiver Aufruf

        /// <summary>
        /// Follows the jump table from the active control's variable. The target is first sought in
        /// this section. Failing that, its section comes from NachSektionId, or else from the first
        /// section registered for the variable by CollectDbControls, and the section manager is
        /// asked to go there. If that also fails, the lookup repeats with the target as the new
        /// start, so a chain of rules is followed until one lands or no rule is found.
        /// </summary>
        private bool GotoNextTabControl(int nLeistungsfilterId, string sActiveControl, bool bForward)
        {
            bool bRetVal = false;

            if (sActiveControl != null)
            {
                TabsprungValue tabsprungValue = GetGoToControl(nLeistungsfilterId, sActiveControl, bForward);

                if (tabsprungValue != null)
                {
                    string sNachVariableNr = tabsprungValue.NachVariableNr;

                    bRetVal = GotoControl(sNachVariableNr);
                    if (!bRetVal)
                    {
                        int? nNachSktionID = (int?)tabsprungValue.NachSektionId;
                        if (nNachSktionID == null && m_ucSectionManager.DossierDetailDlg.VariableList.ContainsKey(sNachVariableNr))
                        {
                            // hole die Sektion in der die Variable dargestellt wird
                            List<SectionDbControl> l1 = m_ucSectionManager.DossierDetailDlg.VariableList[sNachVariableNr].SectionDbControlList;
                            // An empty list means no section has registered a control for this
                            // variable, so no section switch is tried.
                            if (l1.Count > 0)
                            {
                                SectionDbControl c1 = l1[0];
                                nNachSktionID = ((int)c1.SectionID);
                            }
                        }

                        if (nNachSktionID != null)
                        {
                            // TabsprungBehind:  
                            bRetVal = m_ucSectionManager.GoToSectionControl((SectionID)nNachSktionID, sNachVariableNr);
                        }
                    }

                    // The repeated lookup still keys on this panel's section number, with
                    // GetGoToControl falling back to section-independent rules.
                    if (!bRetVal)
                    {
                        // TabsprungNext
                        bRetVal = GotoNextTabControl(nLeistungsfilterId, sNachVariableNr, bForward);
                    }
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Picks the forward or backward table, then tries the key bound to this section first. It
        /// then tries the same key with VonSektionId cleared, so a rule without a source section
        /// serves every section lacking a specific one. Returns null when neither key exists.
        /// </summary>
        private TabsprungValue GetGoToControl(int nLeistungsfilterId, string sActiveControl, bool bForward)
        {
            TabsprungValue tabsprungValue = null;

            Dictionary<TabsprungKey, TabsprungValue> TabsprungList = null;
            if (bForward)
            {
                TabsprungList = m_ucSectionManager.GetTabsprungForwardList();
            }
            else
            {
                TabsprungList = m_ucSectionManager.GetTabsprungBackwardList();
            }

            TabsprungKey key = new TabsprungKey(nLeistungsfilterId, sActiveControl, (int)m_iSectionNumber);

            if (TabsprungList.ContainsKey(key))
            {
                tabsprungValue = TabsprungList[key];
            }
            else
            {
                key.VonSektionId = null;

                if (TabsprungList.ContainsKey(key))
                {
                    tabsprungValue = TabsprungList[key];
                }
            }

            return tabsprungValue;
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Form and control initializing
        /// <summary>
        /// Designer layout: font-based autoscaling and a one-pixel padding.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCSectionPanelBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCSectionPanelBase";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ResumeLayout(false);

        }
        #endregion Form and control initializing
    }
}
