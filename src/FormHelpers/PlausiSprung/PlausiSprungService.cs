/*
 * Moves input focus to the form control for a variable number. The number is turned into a field
 * number and matched against the Tag strings of the data-bound controls. The tab page holding the
 * match is selected before the control is focused. The second control list is only searched for
 * TabControls, and ContainsPanelControl walks panels recursively to find which page owns the
 * control.
 */
using EVSARA.Services.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EVSARA.FormHelpers.PlausiSprung
{
    /// <summary>
    /// Plausi sprung Serrvice.
    /// </summary>
    public class PlausiSprungService : IPlausiSprung
    {
        /// <summary>
        /// DbControls.
        /// </summary>
        private ArrayList m_dbControls;
        /// <summary>
        /// Controls.
        /// </summary>
        private List<Control> m_controls;

        /// <summary>
        /// Plausi sprung Service ctor.
        /// </summary>
        public PlausiSprungService(ArrayList dbControls, List<Control> controls)
        {
            m_dbControls = dbControls;
            m_controls = controls;
        }

        /// <summary>
        /// Move focus to control. 
        /// </summary>
        public bool GotoControl(string sVarno)
        {
            bool bRet = false;
            string sFeldnr = sVarno.Varno2Feldnr();

            Control control = null;
            foreach (Control c in m_dbControls)
            {
                // The first pass needs an exact Tag match, and a disabled control can win it.
                if (sFeldnr == (string)c.Tag)
                {
                    control = c;
                    break;
                }
            }

            if (control == null)
            {
                foreach (Control c in m_dbControls)
                {
                    // Fallback pass: a Tag that contains the field number followed by a semicolon
                    // matches, for example field "12" in "12;13;". Only enabled controls qualify
                    // here.
                    if (c.Tag != null && ((string)c.Tag).Contains(sFeldnr + ";") && c.Enabled == true)
                    {
                        control = c;
                        break;
                    }
                }
            }

            if (control != null)
            {
                bool bFound = false;
                foreach (Control c in m_controls)
                {
                    // Only top-level TabControls in the list are searched. The first page found
                    // that contains the control is selected, so the control is visible before it
                    // gets focus.
                    if (c is TabControl)
                    {
                        TabControl tabContainer = (TabControl)c;
                        foreach (TabPage tabpage in tabContainer.TabPages)
                        {
                            if (ContainsPanelControl(tabpage, control))
                            {
                                tabContainer.SelectedTab = tabpage;
                                bFound = true;
                                break;
                            }
                        }
                        if (bFound == true) { break; }
                    }
                }

                // A disabled exact match still has its tab selected, but the method returns false
                // without focusing it.
                if (control.Enabled)
                {
                    control.Focus();
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Check if panel contains control. 
        /// </summary>
        public bool ContainsPanelControl(Panel panel, Control control)
        {
            if (panel != null && control != null)
            {
                foreach (var p in panel.Controls)
                {
                    // TabPage derives from Panel, so nested panels and pages are searched
                    // depth-first. A control inside a non-Panel container such as a GroupBox is
                    // not found.
                    if ((p is Panel && ContainsPanelControl((Panel)p, control) == true) || p == control)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
