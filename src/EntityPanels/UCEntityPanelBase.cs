using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Data.Common.Entities;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using Concevis.Diagnostics;
using EVSARA.Sections;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.UIHelpers;
using EVSARA.FormHelpers.PlausiSprung;

namespace EVSARA.EntityPanels
{
    /// <summary>
    /// Summary description for UCEntityPanelBase.
    /// </summary>
    public class UCEntityPanelBase : UserControl
    {
        /// <summary>
        /// Entity verwaltet ein Entity-Objekt, ueber das die Felder des Panels abgefragt
        /// bzw. kontrolliert werden.
        /// </summary>
        private CEntityBase m_entity;

        /// <summary>
        /// Fenster Modus
        /// </summary>
        protected CDbDialog.DbOperation m_eDbOperation;

        public CEntityBase Entity
        {
            get { return m_entity; }
            set { m_entity = value; }
        }

        /// <summary>
        /// Angabe, ob der zugeordnet Reiter-Controller aktiv ist
        /// </summary>
        /// <returns>true, wenn zugeordnetes UISection Reiter aktiv ist, sonst false</returns>
        protected bool IsActive()
        {
            return m_ucSectionManager.IsActive(SectionNumber);
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Protected Property ShDossierEx
        /// Liefert das eingebettete ShDossierEx-Datenobjekt
        /// </summary>
        /// <returns></returns>
        protected ShDossierEx ShDossierEx
        {
            get
            {
                return m_ucSectionManager.DossierDetailDlg.ShDossierEx;
            }
        }

        /// <summary>
        /// Nummer des Panels
        /// </summary>
        public SectionID SectionNumber
        {
            get { return m_iSectionNumber; }
        }

        /// <summary>
        /// Name der Section
        /// </summary>
        public String SectionName
        {
            get { return m_sSectionName; }
            set { m_sSectionName = value; }
        }

        /// <summary>
        /// Fenster Modus für InitEntity, Display, Update, ...
        /// </summary>
        public CDbDialog.DbOperation DbOperation
        {
            get { return m_eDbOperation; }
            set { m_eDbOperation = value; }
        }

        /// <summary>
        /// Enthält die erste Variablen-Nr. die einen Validierungsfehler hatte
        /// </summary>
        /// <returns></returns>
        public string FirstVarNoValidationError
        {
            get { return m_sFirstVarnoValidationError; }
            internal set { m_sFirstVarnoValidationError = value; }
        }
        protected string m_sFirstVarnoValidationError = String.Empty;

        /// <summary>
        /// Referenz auf SectionManager des Panels
        /// </summary>
        protected UCSectionManager m_ucSectionManager;

        /// <summary>
        /// Flag, ob gerade UpdateControls laeuft
        /// </summary>
        protected bool m_bIsUpdateControls = false;

        /// <summary>
        /// Nummer des Panels (wie es vom Lifecycle verwendet wird) 
        /// </summary>
        private SectionID m_iSectionNumber;

        /// <summary>
        /// Name der Section
        /// </summary>
        private String m_sSectionName;

        /// <summary>
        /// Liste mit Db-Controls, die im Panel instantiert werden
        /// </summary>
        protected ArrayList m_ControlArray;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initialisiert die UCEntityPanelBase-Klasse
        /// </summary>
        public UCEntityPanelBase()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Starts empty; controls are registered through AddControl, and InitPanel clears the
            // list again.
            m_ControlArray = new ArrayList();
        }

        /// <summary>
        /// Initialisiert den Wizard mit SectionManager und Section Daten
        /// </summary>
        /// <param name="ucSectionManager">Referenz auf SectionManager</param>
        /// <param name="sectionID">SectionID von UCEntityPanelBase</param>
        /// <param name="sectionName">Name von UCEntityPanelBase</param>
        public virtual void Initialize(UCSectionManager ucSectionManager, SectionID sectionID, string sectionName)
        {
            m_ucSectionManager = ucSectionManager;
            m_iSectionNumber = sectionID;
            m_sSectionName = sectionName;
        }

        /// <summary>
        /// Setzt den Focus auf der ersten von den Controls, dann zeigt die passende Hilfetext an
        /// </summary>
        public virtual void OnActivateEntityPanel()
        {
            // Pick the enabled registered control with the lowest TabIndex; FirstOrDefault yields
            // null when no control is registered or none is enabled.
            Control firstControl = m_ControlArray.OfType<Control>().Where(c => c.Enabled).OrderBy(c => c.TabIndex).FirstOrDefault();
            // Focus is set only when the last validation passed; with a recorded error the focus
            // is left where it is.
            if (firstControl != null && string.IsNullOrEmpty(FirstVarNoValidationError))
            {
                firstControl.Focus();
            }

            // Section help is shown when no control can take focus, or when focus did not land in
            // the first control and there is no validation error; a focused control shows its own
            // help through control_Enter instead.
            if (firstControl == null || (!firstControl.Focused && !firstControl.ContainsFocus && string.IsNullOrEmpty(FirstVarNoValidationError)))
                m_ucSectionManager.ShowHelp(m_iSectionNumber);
        }

        /// <summary>
        /// Zustimmung welche noetig ist, um einen Panel zu verlassen
        /// </summary>
        /// <returns></returns>
        public virtual bool OnDeactivatingEntityPanel()
        {
            return true;
        }

        /// <summary>
        /// Fuegt Control zum Panel
        /// </summary>
        /// <param name="control">Control, welches zu Entitypanel zugefügt wird</param>
        /// <param name="dbValue">DbValue, welches dem Control 'Control' zugeordnet wird</param>
        /// <returns>true, falls man Control zu ControlArray zufügen konnte</returns>
        protected bool AddControl(Control control, CDbValueBase dbValue)
        {
            bool result = false;

            // A control that does not implement IDbControl is not registered, so every entry in
            // m_ControlArray can be cast to IDbControl and to Control in the loops below.
            if (control is IDbControl)
            {
                ((IDbControl)control).DbValue = dbValue;
                m_ControlArray.Add(control);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Setzt das DbValue eines bereits registrierten Controls
        /// Wichtig, wenn sich das Entity im Laufe des Bearbeitens geändert hat
        /// </summary>
        /// <param name="control">Registriertes Control, dessen DbValue ersetzt werden soll</param>
        /// <param name="dbValue">Neu zu setztender Value</param>
        /// <returns>true, falls DbVaule gesetzt werden konnte</returns>
        protected bool SetControlDbValue(Control control, CDbValueBase dbValue)
        {
            bool result = false;

            for (int i = 0; i < m_ControlArray.Count; i++)
            {
                IDbControl dbControl = (IDbControl)m_ControlArray[i];

                // Compared by reference, not by equality; only the first matching entry is
                // changed, and false is returned if the control was never registered.
                if ((object)dbControl == (object)control)
                {
                    dbControl.DbValue = dbValue;
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Setzt Fehler Status in allen Kontrollen auf false
        /// </summary>
        public virtual void ResetErrorState()
        {
            foreach (IDbControl control in m_ControlArray)
            {
                control.ErrorState = false;
            }
        }

        /// <summary>
        /// Loest bei allen Controls in Liste DisplayDbValue aus
        /// </summary>
        public virtual void UpdateControls()
        {
            // While this flag is set, control_Enter and control_ValueChanged ignore the events
            // raised by filling the controls, so loading values does not set the lock, notify or
            // show field help.
            m_bIsUpdateControls = true;

            // Alle Daten aus DbValue
            for (int i = 0; i < this.m_ControlArray.Count; i++)
            {
                ((IDbControl)this.m_ControlArray[i]).UpdateControl();
            }

            // Runs after all controls have been filled, so overrides see the current values; the
            // flag is still set at this point.
            DisplayControls();

            // The flag is not reset if UpdateControl or DisplayControls throws, and the change
            // handlers would stay muted.
            m_bIsUpdateControls = false;
        }

        /// <summary>
        /// entspricht UpdateControls ohne Wrappfunktionalität. wird teilweise in für weitere Aktionen überschrieben
        /// </summary>
        public virtual void DisplayControls()
        {
        }

        /// <summary>
        /// Loest bei allen Controls in Liste ValidateControl aus
        /// </summary>
        public virtual bool ValidateControls()
        {
            bool result = true;
            // Cleared before each pass so that a successful validation leaves no old error field
            // behind.
            FirstVarNoValidationError = String.Empty;

            for (int i = 0; i < m_ControlArray.Count; i++)
            {
                IDbControl varControl = (IDbControl)m_ControlArray[i];
                // Every control is validated even after a failure, so all controls get their error
                // state; result stays false once any control fails.
                result &= varControl.ValidateControl();
                // Because result stays false, this check holds for all later controls too; the
                // empty-string test keeps the first failing control's Tag.
                if (!result &&
                   FirstVarNoValidationError == String.Empty)
                {
                    // Tag holds the variable number; a failing control without a Tag yields an
                    // empty string here.
                    FirstVarNoValidationError = Convert.ToString(((Control)m_ControlArray[i]).Tag);
                }
            }

            return result;
        }

        /// <summary>
        /// Loest bei allen Controls in Liste UpdateDbValue aus
        /// Eigentlich gibt es keinen Grund, diese Funktion zu überschreiben - besser wieder so geht
        /// </summary>
        public virtual bool UpdateData()
        {
            // The panel's active state is passed along to the helper, which decides how values are
            // written back.
            return UIUpdateDataHelper.UpdateData(m_ControlArray, IsActive());
        }

        /// <summary>
        /// Prueft, ob sich Inhalt von der ein Controls vom DbValue unterscheiden
        /// </summary>
        public virtual bool IsModified()
        {
            bool result = false;

            // AvdZustand: Check Modified
            if (m_entity != null)
            {
                for (int i = 0; i < m_ControlArray.Count; i++)
                {
                    IDbControl dbTextBox = (IDbControl)m_ControlArray[i];

                    // The loop does not stop at the first hit, so every modified control is
                    // traced.
                    if (dbTextBox.IsModified())
                    {
                        CTrace.TraceInfo(((Control)dbTextBox).Name + " has been modified\n");

                        result = true;
                    }
                }
                // OR-assigned, so a Modified flag already set on the entity is never cleared here.
                m_entity.Modified |= result;
            }

            return result;
        }

        /// <summary>
        /// Passt Enabled-Status abhaengig vom Activated-Status des Panels an
        /// </summary>
        public virtual void EnableControls()
        {
            foreach (Control control in m_ControlArray)
            {
                // Controls marked NoUserInput keep their state regardless of the panel's active
                // state.
                if (control is IDbControl // Nur Db-Controls anpassen
                    && !((IDbControl)control).NoUserInput) // und solange mit User-Input gerechnet werden kann
                {
                    // Text, masked and date controls become read-only instead of disabled when
                    // inactive; all other Db-controls are disabled.
                    if (control is CDbTextBox)
                    {
                        // Panel activated? Ok, dann ReadOnly = !activated!
                        ((CDbTextBox)control).ReadOnly = !IsActive();                        
                    }
                    else if (control is DbControls.CDbMaskedTextBox)
                    {
                        // Panel activated? Ok, dann ReadOnly = !activated!
                        ((DbControls.CDbMaskedTextBox)control).ReadOnly = !IsActive();                        
                    }
                    else if (control is CDbDateControl)
                    {
                        // Panel activated? Ok, dann ReadOnly = !activated!
                        ((CDbDateControl)control).ReadOnly = !IsActive();
                    }
                    else
                    {
                        // ansonsten klassischer VorgangControl.Enabled = m_bActivated;
                        control.Enabled = IsActive();                        
                    }
                }
            }
        }

        /// <summary>
        /// OnInitNew laeuft nach, bei end-user ausgefuehrten InitNew/InitEdit-Vorgaengen
        /// </summary>
        public virtual bool OnAfterInitNew()
        {
            this.m_eDbOperation = CDbDialog.DbOperation.eDbInsert;
            return true;
        }

        /// <summary>
        /// OnInitEdit wird bei end-user ausgefuehrten InitNew/InitEdit-Vorgaengen angesprungen.
        /// Hier sind Zeremonien nacheinander zu arrangieren
        /// </summary>
        public virtual bool OnAfterInitEdit()
        {
            this.m_eDbOperation = CDbDialog.DbOperation.eDbUpdate;
            return true;
        }

        /// <summary>
        /// InitPanel wird immer von InitEntity ausgeführt, um Entities, Controls, Anzeigestatus zu initialisieren
        /// </summary>
        public virtual void InitPanel()
        {
            // Registrations from an earlier initialisation are dropped; derived panels are
            // expected to register their controls again after this.
            m_ControlArray.Clear();
            this.m_ucSectionManager.ShowHelp(this.m_iSectionNumber);
        }

        /// <summary>
        /// Basisfunktion für InitEntity, in UCEntityPanelBase 
        /// </summary>
        public virtual void InitEntity(CEntityBase entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// CollectDbControls sammelt die Controls zu Feldnr
        /// </summary>
        internal Dictionary<string, Variable> CollectDbControls(Dictionary<string, Variable> variableList)
        {
            foreach (Control control in this.m_ControlArray)
            {
                if (control is IDbControl)
                {
                    // Tag holds the variable number that links the control to an entry in the
                    // variable list; Tag must be a string or null, otherwise the cast throws.
                    string sVarNo = (string)control.Tag; 
                    if (sVarNo != null && sVarNo.Length > 0)
                    {
                        // Controls whose variable number is not in the list are neither registered
                        // nor given event handlers.
                        if (variableList.ContainsKey(sVarNo))
                        {
                            IDbControl dbControl = (IDbControl)control;
                            variableList[sVarNo].SectionDbControlList.Add(new SectionDbControl()
                            {
                                DbControl = dbControl,
                                SectionID = this.SectionNumber
                            });
                            // Handlers are added with +=, so calling this method twice for the
                            // same controls attaches each handler twice.
                            control.Enter += new EventHandler(control_Enter);
                            control.Leave += new EventHandler(control_Leave);
                            if (!dbControl.NoUserInput)
                            {
                                // Unterschiedliche Typen behandeln:
                                // TB: TextChanged
                                // DTP: ValueChanged
                                // CB, CHECK: SelectedIndexChanged

                                if (dbControl is CDbCheckBox || dbControl is EVSARA.Services.DbControls.CDbSkosCheckBox)
                                    ((CDbCheckBox)control).CheckedChanged += new EventHandler(this.control_ValueChanged);
                                else if (dbControl is CDbDateControl)
                                    ((CDbDateControl)control).TextChanged += new EventHandler(this.control_ValueChanged);
                                else if (dbControl is CDbComboBox)
                                    ((CDbComboBox)control).SelectedValueChanged += new EventHandler(this.control_ValueChanged);
                                else
                                    control.TextChanged += new EventHandler(this.control_ValueChanged);
                            }
                        }
                    }
                    else
                    {
                        // Controls without a variable number cannot be linked and are only traced.
                        CTrace.TraceInfo(string.Format("Control '{0}' in Section '{1} has no Tag\n", control.Name, this.SectionName));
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

        internal virtual void RemoveDbControls()
        {
            foreach (Control control in this.m_ControlArray)
            {
                if (control is IDbControl)
                {
                    IDbControl dbControl = (IDbControl)control;
                    string sVarNo = (string)control.Tag;
                    if (sVarNo != null && sVarNo.Length > 0)
                    {
                        if (m_ucSectionManager.DossierDetailDlg.VariableList.ContainsKey(sVarNo))
                        {
                            // Removes every entry this section added for the variable, matched by
                            // section number, not by control.
                            m_ucSectionManager.DossierDetailDlg.VariableList[sVarNo].SectionDbControlList.RemoveAll(c => c.SectionID == m_iSectionNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// EventHandler für Enter-Event der Kontrolls in Liste,
        /// zeigt den Hilfetext zur Variablen des Controls an
        /// </summary>
        public void control_Enter(object sender, EventArgs e)
        {
            string sFeldNr = String.Empty;

            // Outside UpdateControls, the Tag of a Db-control selects the field help; otherwise
            // the empty number is passed on.
            if (!m_bIsUpdateControls && // Nicht beim Initialen Display
                sender is IDbControl &&
                ((Control)sender).Tag != null)
            {
                sFeldNr = (string)((Control)sender).Tag;
            }

            // Hilfetext
            m_ucSectionManager.ShowHelp(sFeldNr);
        }

        /// <summary>
        /// zeigt die Hilfe zur aktuellen Variablen
        /// </summary>
        protected void ShowHelp(string sFeldNr)
        {
            m_ucSectionManager.ShowHelp(sFeldNr);
        }

        /// <summary>
        /// EventHandler für ValueChanged-Event der Kontrolls in Liste
        /// </summary>
        public void control_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bIsUpdateControls &&
                sender is IDbControl)
            {
                // The lock is not set when the value change came from the back colour handling.
                if (!m_ucSectionManager.SectionService.IsControlValueChangedFromBackColor)
                    m_ucSectionManager.DossierDetailDlg.SetLock();

                //Benutzerkennung setzen weil Änderung
                if (((Control)sender).Tag != null)
                {
                    // Notify check and back colour update need the variable number, so they run
                    // only for controls with a Tag.
                    m_ucSectionManager.DossierDetailDlg.CheckNotify((Control)sender);                    

                    string sVarNo = (string)((Control)sender).Tag;
                    m_ucSectionManager.DossierDetailDlg.SetBackColors(sVarNo);
                }
            }
        }

        protected virtual void comboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (sender is EVSARA.DbControls.CDbEvsaraComboBox)
            {
                // When wheel scrolling is not allowed for the combo box, the wheel event is passed
                // on to the panel.
                if (!(sender as EVSARA.DbControls.CDbEvsaraComboBox).AllowMouseWheelScrolling)
                {
                    this.OnMouseWheel(e);
                }
            }
        }

        /// <summary>
        /// Loest Initialisierung des Labeltexte aus
        /// </summary>
        internal virtual void SetLabels()
        {
            // Variablenbezeichnungen in Tags in der Designer.cs für Labels und Controls
            SetLabels(Controls);
        }

        // rekursiv
        private void SetLabels(Control.ControlCollection Controls)
        {
            foreach (Control control in Controls)
            {
                // Labels, check boxes and buttons carry their variable number or label key in Tag
                // and get their text from it.
                if (control is Label || control is CheckBox || control is Button)
                {
                    SetLabel(control);
                }
                else if (control is GroupBox)
                {
                    SetLabel(control);
                    SetLabels(control.Controls);
                }
                else if (control is Panel || control is GroupBox)
                {
                    SetLabels(control.Controls);
                }
                else if (control is TabControl)
                {
                    // Each tab page gets its caption from its own Tag and its child controls are
                    // handled too.
                    foreach (TabPage tabPage in ((TabControl)control).TabPages)
                    {
                        SetLabel(tabPage);
                        SetLabels(tabPage.Controls);
                    }
                }
            }
        }

        private void SetLabel(Control control)
        {
            string sTag = (string)control.Tag;
            if (sTag != null && sTag.Length > 0)
            {
                SetLabel(control, sTag);
            }
        }

        private void SetLabel(Control control, string sTag)
        {
            string labelText = GetBezeichnung(control, sTag);

            if (!String.IsNullOrEmpty(labelText))
            {
                control.Text = labelText;
            }
            else
            {
                // Without a label text the raw tag is shown in red, so missing entries stand out
                // on screen.
                control.Text = sTag;
                control.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Uebernimmt Aufruf an SectionManager.GetBezeichnung
        /// (Feldbezeichnung bzw. Listenbezeichnung)
        /// </summary>
        protected string GetBezeichnung(Control control)
        {
            string sTag = (string)control.Tag;
            if (sTag != null && sTag.Length > 0)
            {
                return GetBezeichnung(control, sTag);
            }
            return String.Empty;
        }

        /// <summary>
        /// Uebernimmt Aufruf an SectionManager.GetBezeichnung ueber Enumerable
        /// (Feldbezeichnung bzw. Listenbezeichnung)
        /// </summary>
        private string GetBezeichnung(Control control, string sTag)
        {
            string sBezeichnung = String.Empty;
            // Variable names come first; the label list is used only if the tag is not a variable
            // number.
            if (m_ucSectionManager.DossierDetailDlg.VariableList.ContainsKey(sTag))
            {
                sBezeichnung = m_ucSectionManager.DossierDetailDlg.VariableList[sTag].Bezeichnung;
                // Only labels get a trailing colon, and only if it is not there yet; for "Alter"
                // the text becomes "Alter:".
                if (control is Label && !sBezeichnung.EndsWith(":"))
                {
                    sBezeichnung = sBezeichnung + ":";
                }
            }
            else if (m_ucSectionManager.DossierDetailDlg.LabelList.ContainsKey(sTag))
            {
                sBezeichnung = m_ucSectionManager.DossierDetailDlg.LabelList[sTag];
            }
            return sBezeichnung;
        }

        /// <summary>
        /// Loest Farbmarkierung fuer fehlende/fehlerhafte Felder aus
        /// </summary>
        internal void SetBackColors()
        {
            // Colour marking runs only on the active section; the empty variable number is passed
            // for all fields.
            if (IsActive())
            {
                m_ucSectionManager.DossierDetailDlg.SetBackColors("");
            }
        }

        /// <summary>
        /// Plausi-Sprung
        /// </summary>
        internal virtual bool GotoControl(string sFeldnr)
        {
            // A new service is created per call from the registered controls and the panel's
            // direct child controls.
            return ((IPlausiSprung)new PlausiSprungService(m_ControlArray, Controls.OfType<Control>().ToList())).GotoControl(sFeldnr);
        }

        /// <summary>
        /// Contains Varno
        /// </summary>
        /// <param name="sFeldnr"></param>
        /// <returns></returns>
        public virtual bool ContainsVarno(string sFeldnr)
        {
            // Disabled controls do not count, so a jump to a field on a disabled control is not
            // offered by this panel.
            return m_ControlArray.Cast<Control>().Any(x => sFeldnr == (string)x.Tag && x.Enabled);
        }

        internal virtual Control GetFirstEnabledControl()
        {
            return FirstEnabledControl(Controls);
        }

        /// <summary>
        /// Lowest TabIndex among enabled controls that are tab stops or tab controls; panels are
        /// searched recursively and stand in for their best child.
        /// </summary>
        internal virtual Control FirstEnabledControl(Control.ControlCollection controls)
        {
            Control firstControl = null;
            foreach (Control control in controls)
            {
                Control cTmp = null;
                // A nested panel is compared by the TabIndex of its best child, not by the panel's
                // own TabIndex.
                if (control is Panel)
                {
                    cTmp = FirstEnabledControl(control.Controls);
                }
                else
                {
                    cTmp = control;
                }

                if (cTmp != null && cTmp.Enabled)
                {
                    if (cTmp.TabStop || cTmp is TabControl)
                    {
                        // Strictly lower TabIndex, so on equal values the earlier control in the
                        // collection wins.
                        if (firstControl == null || firstControl.TabIndex > cTmp.TabIndex)
                        {
                            firstControl = cTmp;
                        }
                    }
                }
            }
            // A chosen tab control is replaced by the first matching control on its pages, which
            // may be null.
            if (firstControl is TabControl)
            {
                firstControl = FirstEnabledControl((TabControl)firstControl);
            }
            return firstControl;
        }

        internal virtual Control FirstEnabledControl(TabControl tabControl)
        {
            Control firstControl = null;
            // Pages are searched in order; the first page with a usable control wins.
            for (int iPage = 0; iPage < tabControl.TabPages.Count; iPage++)
            {
                TabPage page = (TabPage)tabControl.TabPages[iPage];
                firstControl = FirstEnabledControl(page.Controls);
                if (firstControl != null)
                {
                    break;
                }
            }
            return firstControl;
        }

        internal virtual Control GetLastEnabledControl()
        {
            return LastEnabledControl(Controls);
        }

        /// <summary>
        /// Mirror of FirstEnabledControl, picking the highest TabIndex instead.
        /// </summary>
        internal virtual Control LastEnabledControl(Control.ControlCollection controls)
        {
            Control lastControl = null;
            foreach (Control control in controls)
            {
                Control cTmp = null;
                if (control is Panel)
                {
                    cTmp = LastEnabledControl(control.Controls);
                }
                else
                {
                    cTmp = control;
                }

                if (cTmp != null && cTmp.Enabled)
                {
                    if (cTmp.TabStop || cTmp is TabControl)
                    {
                        // Strictly higher TabIndex, so on equal values the earlier control in the
                        // collection wins.
                        if (lastControl == null || lastControl.TabIndex < cTmp.TabIndex)
                        {
                            lastControl = cTmp;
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
            Control firstControl = null;
            // Pages are searched from the last one back, so the last page with a usable control
            // wins.
            for (int iPage = tabControl.TabPages.Count - 1; iPage >= 0; iPage--)
            {
                TabPage page = (TabPage)tabControl.TabPages[iPage];
                firstControl = LastEnabledControl(page.Controls);
                if (firstControl != null)
                {
                    break;
                }
            }
            return firstControl;
        }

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
            this.SuspendLayout();
            // 
            // UCEntityPanelBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCEntityPanelBase";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
