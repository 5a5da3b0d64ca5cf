using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using Concevis.Windows.Forms.Db;
using EVSARA.FormHelpers.PlausiSprung;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Sections;
using EVSARA.Services;
using EVSARA.Services.DbControls;
using EVSARA.Services.Extensions;
using EVSARA.Services.Interfaces;
using EVSARA.UIHelpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EVSARA.Forms
{
    public class ControlFilterDlg : CDbDialog
    {
        private UCSectionManager m_ucSectionManager;

        private SectionID m_sectionID;

        protected bool m_bIsUpdateControls;

        public ControlFilterDlg()
        {
        }

        public ControlFilterDlg(UCSectionManager sectionManager, SectionID sectionID)
        {
            m_ucSectionManager = sectionManager;
            m_sectionID = sectionID;
            // the dialog of a section saves where the section could: editable version, user with write permission
            HasWritePermission = sectionManager.IsActive(sectionID);
        }


        #region eigene Funktionen


        public string GotoVarNo { get; set; }

        /// <summary>
        /// returns true if varno was found
        /// </summary>
        public bool FoundVarno { get; set; }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ControlFilterDlg));
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlFilterDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ControlFilterDlg";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlFilterDlg_FormClosing);
            this.Load += new System.EventHandler(this.ControlFilterDlg_Load);
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// erstellt neue DB-Controls, muß vor ControlFilter.InitEnameArray() aufgerufen werden!
        /// </summary>
        internal virtual void CollectDbControls()
        {
            Dictionary<string, Variable> VariableList = m_ucSectionManager.DossierDetailDlg.VariableList;

            foreach (Control control in m_ControlArray)
            {
                if (control is IDbControl)
                {
                    string sFeldnr = (string)control.Tag;
                    if (sFeldnr != null && sFeldnr.Length > 0)
                    {
                        if (VariableList.ContainsKey(sFeldnr))
                        {
                            IDbControl dbControl = (IDbControl)control;

                            VariableList[sFeldnr].SectionDbControlList.Add(new SectionDbControl { DbControl = dbControl, SectionID = m_sectionID });

                            control.Enter += new EventHandler(control_Enter);   // DbControl control gets focus
                            control.Leave += new EventHandler(control_Leave);   // DbControl loses focus

                            if (!dbControl.NoUserInput)
                            {
                                if (dbControl is CDbCheckBox || dbControl is CDbSkosCheckBox)
                                {
                                    ((CheckBox)(CDbCheckBox)control).CheckedChanged += new EventHandler(control_ValueChanged); // user input
                                }
                                else if (dbControl is CDbDateControl)
                                {
                                    ((CDbDateControl)control).TextChanged += new EventHandler(control_ValueChanged); // user input
                                }
                                else if (dbControl is CDbComboBox)
                                {
                                    ((CDbComboBox)control).SelectedValueChanged += new EventHandler(control_ValueChanged); // user input
                                }
                                else
                                {
                                    control.TextChanged += new EventHandler(control_ValueChanged); // user input
                                }
                            }
                        }
                    }
                    else
                    {
                        CTrace.TraceInfo(string.Format("Control '{0}' in Section '{1} has no Tag\n", control.Name, m_sectionID));
                    }
                }
            }
        }

        internal virtual void RemoveDbControls()
        {
            Dictionary<string, Variable> VariableList = m_ucSectionManager.DossierDetailDlg.VariableList;

            foreach (Control control in m_ControlArray)
            {
                if (control is IDbControl)
                {
                    string sFeldnr = (string)control.Tag;

                    if (sFeldnr != null && sFeldnr.Length > 0)
                    {
                        if (VariableList.ContainsKey(sFeldnr))
                        {
                            Variable varItem = VariableList[sFeldnr];
                            varItem.SectionDbControlList.RemoveAll(c => c.SectionID == m_sectionID);
                        }
                    }
                }
            }
        }

        protected override void EnableControls()
        {
            base.EnableControls();
        }



        protected override bool UpdateData()
        {
            bool bRet = UIUpdateDataHelper.UpdateData(m_ControlArray, true);
            return bRet;
        }

        protected override void UpdateControls()
        {
            m_bIsUpdateControls = true;
            for (int k = 0; k < m_ControlArray.Count; k++)
            {
                ((IDbControl)m_ControlArray[k]).UpdateControl();
            }
            m_bIsUpdateControls = false;
        }

        internal void SetBackColors()
        {
            m_ucSectionManager.DossierDetailDlg.SetBackColors("");
        }



        private void ShowHelp(string sFeldNr)
        {
            m_ucSectionManager.ShowHelp(sFeldNr);
        }

        #endregion

        #region Labels
        /// <summary>
        /// alle Labels eines Controls
        /// und die Tags der untergeordneten Controls
        /// </summary>
        /// <param name="Controls"></param>
        private void SetLabels(Control.ControlCollection Controls)
        {
            foreach (Control control in Controls)
            {
                if (control is Label || control is System.Windows.Forms.CheckBox || control is System.Windows.Forms.Button)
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
                    foreach (TabPage tp in ((TabControl)control).TabPages)
                    {
                        SetLabel(tp);
                        SetLabels(tp.Controls);
                    }
                }
            }
        }

        /// <summary>
        /// Label mit Tag finden und setzen
        /// </summary>
        /// <param name="control"></param>
        private void SetLabel(Control control)
        {
            string tag = (string)control.Tag;
            if (tag != null && tag.Length > 0)
            {
                SetLabel(control, tag);
            }
        }

        /// <param name="control"></param>
        /// <param name="sTag">feldnr, z.B. "B100"</param>
        private void SetLabel(Control control, string sTag)
        {
            string Bezeichnung = GetBezeichnung(control, sTag);
            if (!string.IsNullOrEmpty(Bezeichnung))
            {
                // Label
                control.Text = Bezeichnung;
            }
            else
            {
                // control Tag ist gesetzt, Label nicht in Dictonary vorhanden
                control.Text = sTag;
                control.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Überlädt die Fkt <see cref="GetBezeichnung(Control, string)"/> für den Aufruf von außen
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        protected string GetBezeichnung(Control control)
        {
            string tag = (string)control.Tag;
            if (tag != null && tag.Length > 0)
            {
                return GetBezeichnung(control, tag);
            }
            return string.Empty;
        }

        /// <summary>
        /// Variante, die tag als Parameter erwartet
        /// </summary>
        /// <param name="control"></param>
        /// <param name="sTag"></param>
        /// <returns></returns>
        protected string GetBezeichnung(Control control, string sTag)
        {
            string Bezeichnung = string.Empty;
            if (m_ucSectionManager.DossierDetailDlg.VariableList.ContainsKey(sTag))
            {
                // Variables
                Bezeichnung = m_ucSectionManager.DossierDetailDlg.VariableList[sTag].Bezeichnung;
                if (control is Label && !Bezeichnung.EndsWith(":"))
                {
                    Bezeichnung += ":";
                }
            }
            else
            if (m_ucSectionManager.DossierDetailDlg.LabelList.ContainsKey(sTag))
            {
                // Labels haben den Doppelpunkt schon im Text vorgesehen
                Bezeichnung = m_ucSectionManager.DossierDetailDlg.LabelList[sTag];
            }

            return Bezeichnung;
        }

        #endregion

        /// <summary>
        /// muss für jede section aus DetailDlg... überschrieben werden
        /// </summary>
        internal virtual void SetLabels()
        {
            SetLabel(this);
            SetLabels(this.Controls);
        }

        /// <summary>
        /// Fkt prüft, ob die ControlFilterDlg ein Control mit der Varno enthält
        /// </summary>
        /// <param name="sVarno">z.B. "Var2_100"</param>
        /// <returns>true wenn die Varno enthalten ist, sonst false</returns>
        public virtual bool ContainsVarno(string sVarno)
        {
            string sFeldnr = sVarno.Varno2Feldnr();
            return m_ControlArray.Cast<Control>().Any(x => (sFeldnr == (string)x.Tag));
        }


        /// <summary>
        /// siehe auch GotoFeldNr in CtrlEingabedaten
        /// </summary>
        public virtual bool GotoControl(string  sVarno)
        {
            IPlausiSprung plausi = new PlausiSprungService(m_ControlArray, Controls.OfType<Control>().ToList());

            return plausi.GotoControl(sVarno);
        }

        #region Events
        public virtual void control_Leave(object sender, EventArgs e)
        {
        }

        public virtual void control_Enter(object sender, EventArgs e)
        {
            string sTag = string.Empty;
            if (!m_bIsUpdateControls && sender is IDbControl)
            {
                sTag = (string)((Control)sender).Tag;
            }
            m_ucSectionManager.ShowHelp(sTag);
        }

        /// <summary>
        /// wird getriggert, wenn ein Control des Dialogs den Wert ändert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void control_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bIsUpdateControls && sender is IDbControl)
            {
                if (!m_ucSectionManager.SectionService.IsControlValueChangedFromBackColor)
                {
                    m_ucSectionManager.DossierDetailDlg.SetLock();
                }
                m_ucSectionManager.DossierDetailDlg.CheckNotify((Control)sender);

                // SP-690 erst jetzt den BackColor setzten
                // BackColor wird beim Speichern evaluiert. Question/Answer braucht einen gesetzten BackColor
                string sTag = (string)((Control)sender).Tag;
                m_ucSectionManager.DossierDetailDlg.SetBackColors(sTag);
            }
        }
        #endregion

        private void ControlFilterDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            RemoveDbControls();
        }

        private void ControlFilterDlg_Load(object sender, EventArgs e)
        {
            CollectDbControls();
            SetLabels();
        }
    }
}
