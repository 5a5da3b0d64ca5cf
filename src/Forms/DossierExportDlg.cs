/*
 * Runs a dossier export from a modal dialog that collects the export year, an optional institution
 * filter, a target path and a mail recipient. The Load handler fills the controls from
 * EVSARARegistryService values and from BoFachstelle. The export button validates the year and
 * writes the settings back. Unless the dialog is in reconstruction mode, it then runs plausibility
 * and classification over the year's dossier keys before ExportProgressDlg writes the file. It can
 * then mail the file with extension.xml and version.xml, and replaces panel1 with a summary in
 * panel2. The two handlers share the year and institution through the fields below.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using EVSARA.Services.Impex;
using EVSARA.Entities;
using EVSARA.Services.Repository;
using EVSARA.Services.Infrastructure;
using EVSARA.Services.Utils;

using Concevis.Windows.Forms;
using Concevis.Windows.Controls.Db;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Office;
using EVSARA.Properties;

namespace EVSARA.Forms
{
    public partial class DossierExportDlg : Form
    {
        #region interne Variablen
        /// <summary>
        /// Defaults to the year before the current one: running in year N shows N-1 in the text
        /// box. The export click overwrites it with the parsed text box value.
        /// </summary>
        protected int m_nExportjahr = DateTime.Now.Year - 1; //Default auf Vorjahr setzen
        /// <summary>
        /// Stays -1 unless the institution checkbox is checked and an item is selected. Whatever it
        /// holds is passed to both the plausibility key query and ExportProgressDlg.
        /// </summary>
        protected int m_nInstitutionId = -1; //Institution_Id des ausspezifizierten Exports

        /// <summary>
        /// When true, the export click skips plausibility and classification and goes straight to
        /// ExportProgressDlg.
        /// </summary>
        private bool m_bRekonstruktion;
        /// <summary>
        /// Decides whether the institution checkbox and combo are shown and filled on Load.
        /// </summary>
        private bool m_bInstitutionen;
        #endregion

        #region Konstruktor
        public DossierExportDlg(bool bInstitutionen, bool bRekonstruktion)
        {
            m_bInstitutionen = bInstitutionen;
            m_bRekonstruktion = bRekonstruktion;

            InitializeComponent();

            // Set after InitializeComponent because the control only exists from then on.
            textBoxExportjahr.AllowSeparator = false;
        }

        /// <summary>
        /// The stored "Action" value of 1 unchecks mail, and any other value, including the default
        /// 0, checks it. This mirrors the export click, which stores 0 for checked and 1 for
        /// unchecked.
        /// </summary>
        private void DossierExportDlg_Load(object sender, EventArgs e)
        {
            //Exportjahr
            textBoxExportjahr.Text = m_nExportjahr.ToString();

            //Email versenden?
            checkBoxEmail.Checked = (EVSARARegistryService.GetValue(Program.s_sUserConfigKeyName + @"\allgemein", "Action", 0) != 1);

            //Fachstellenmail setzen            
            textBoxEmail.Text = BoFachstelle.GetEmailFachstelle(Program.s_dbObjectFactory);
            
            //Exportpfad
            textBoxPfad.Text = EVSARARegistryService.GetValue(Program.s_sUserConfigKeyName + @"\user", "ExpFilePath");

            //Institutionen-Specials            
            if (m_bInstitutionen)
            {
                // Starts checked, so selecting an institution restricts the export without further
                // clicks.
                checkBoxInstitution.Checked = true;
                comboBoxInstitution.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetInstitutionQuery());
            }
            else
            {
                // Without institution mode both controls are hidden, and the unchecked checkbox
                // keeps m_nInstitutionId at -1 on export.
                checkBoxInstitution.Visible = false;
                comboBoxInstitution.Visible = false;
            }

            // Needed explicitly because setting Checked to its current value raises no
            // CheckedChanged, so the handler alone would not sync the read-only state.
            textBoxEmail.ReadOnly = !checkBoxEmail.Checked;
        }
        #endregion

        #region private Funktionen
        /// <summary>
        /// Returns true only when the progress dialog is neither marked Cancel right after
        /// construction nor closed with Cancel. A dialog already marked Cancel is never shown.
        /// </summary>
        private bool DoKlassieren(List<CDbKey> keys)
        {
            bool bRet = false;
            KlassierenProgressDlg dlg = new KlassierenProgressDlg(keys, true); //Direktschreiben ist immer true
            if ((dlg.DialogResult != DialogResult.Cancel) && (dlg.ShowDialog() != DialogResult.Cancel))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Same guard as DoKlassieren: a Cancel result before or after ShowDialog yields false and
        /// stops the export.
        /// </summary>
        private bool DoPlausibilisieren(List<CDbKey> keys)
        {
            bool bRet = false;
            PlausiProgressDlg dlg = new PlausiProgressDlg(keys);
            if ((dlg.DialogResult != DialogResult.Cancel) && (dlg.ShowDialog() != DialogResult.Cancel))
            {
                bRet = true;
            }

            return bRet;
        }
        /// <summary>
        /// Runs after the export file was written (and mailed if chosen).
        /// </summary>
        protected virtual void OnExportCompleted(string sExportFileName)
        {
        }
        #endregion

        #region Button Eventhandler
        /// <summary>
        /// Controls stay locked during the long steps, and only the Abbrechen button is re-enabled
        /// at the end on every path. On success the form switches to the summary view.
        /// </summary>
        private void buttonExportieren_Click(object sender, EventArgs e)
        {
            //Exportjahr prüfen
            if (textBoxExportjahr.TextLength != 4)
            {
                // Only the length is checked: "2023" passes, "23" or "20234" turns the box red and
                // nothing else happens.
                textBoxExportjahr.BackColor = Color.Red;
                textBoxExportjahr.ForeColor = Color.White;

                return;
            }
            // Resets the warning colors from an earlier failed attempt.
            textBoxExportjahr.BackColor = Color.White;
            textBoxExportjahr.ForeColor = Color.Black;

            //user-Einstellungen sichern
            EVSARARegistryService.SetValue(Program.s_sUserConfigKeyName + @"\allgemein", "Action", checkBoxEmail.Checked ? 0 : 1);
            EVSARARegistryService.SetValue(Program.s_sUserConfigKeyName + @"\allgemein", "Email", textBoxEmail.Text);
            EVSARARegistryService.SetValue(Program.s_sUserConfigKeyName + @"\user", "ExpFilePath", textBoxPfad.Text);

            //nicht mehr abbrechbare Aktionen sperren
            buttonAbbrechen.Enabled = false;
            // From here the export steps cannot be aborted through the form.
            buttonExportieren.Enabled = false;
            buttonPfad.Enabled = false;

            //Ausspezifizierung evtl. anpassen
            m_nInstitutionId = -1;
            // Both conditions are needed: in non-institution mode the combo is never filled, so
            // SelectedIndex stays -1.
            if ((checkBoxInstitution.Checked) && (comboBoxInstitution.SelectedIndex > -1))
            {
                CDbComboBox.CDbComboBoxItem item = (CDbComboBox.CDbComboBoxItem)comboBoxInstitution.SelectedItem;
                // The combo item's database value is cast to int as the institution id.
                m_nInstitutionId = (int)item.DbValue.Value;
            }

            //Exportjahr merken, für Exportprogress
            Int32.TryParse(textBoxExportjahr.Text, out m_nExportjahr);

            //falls Dossiers vorhanden, zunächst Plausibilisieren und Klassieren
            bool bOk = true;
            // In reconstruction mode bOk stays true and no dossier keys are fetched.
            if (!m_bRekonstruktion)
            {
                List<CDbKey> keys = BoPlausi.GetPlausiDossiersKeys(Program.s_dbObjectFactory, m_nExportjahr, m_nInstitutionId);
                // With no keys for the year and institution, the export runs directly.
                if (keys.Count > 0)
                {
                    bOk = DoPlausibilisieren(keys);
                    if (bOk)
                    {
                        // Classification only runs on dossiers whose plausibility run was not
                        // cancelled.
                        bOk = DoKlassieren(keys);
                    }
                }
            }

            //Export ausführen
            if (bOk)
            {
                // ExportProgressDlg is handed the parsed year and institution id.
                ExportProgressDlg expdlg = new ExportProgressDlg(m_nExportjahr, m_nInstitutionId);
                
                // Same pre-show Cancel guard as the plausibility and classification dialogs.
                if (expdlg.DialogResult != DialogResult.Cancel)
                {
                    if (expdlg.ShowDialog() != DialogResult.Cancel)
                    {
                        //Exportdateipfad generieren
                        string sExportFileName = expdlg.GeneratedExportFileName;
                        string sExportPath = expdlg.ExportPath;
                        // This value is the file name shown in the summary text.
                        string sDar = sExportFileName;

                        //Daten versenden
                        if (checkBoxEmail.Checked) //Email
                        {
                            //Hinweis zum Mailversand
                            ExportMailHinweisDlg mailDlg = new ExportMailHinweisDlg();
                            // The hint is modal, so mail composition starts only after it is
                            // closed.
                            mailDlg.ShowDialog();

                            //Email versenden
                            CMapiWrapper mapi = new CMapiWrapper();
                            // Errors from the mail wrapper are reported through OnSendMailError
                            // instead of being thrown here.
                            mapi.SendMailError += new EventHandler<EventArgs>(OnSendMailError);
                            mapi.AddRecipientTo(textBoxEmail.Text);

                            //attach export
                            mapi.AddAttachment(sExportFileName);

                            //extension.xml
                            mapi.AddAttachment(Path.GetDirectoryName(sExportFileName) + @"\extension.xml");

                            //version.xml
                            mapi.AddAttachment(Path.GetDirectoryName(sExportFileName) + @"\version.xml");
                            // The subject carries the current date and time. Sending is
                            // asynchronous, so OnExportCompleted runs without waiting for the
                            // mail.
                            mapi.SendMailPopupAsynch("Exportdatei vom: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + @".", string.Empty); 
                        }

                        // Runs whether or not mail was chosen, after any mail was started.
                        OnExportCompleted(sExportFileName);

                        //Info über Exportdaten aufbauen
                        string sInfo = "";
                        sInfo += "--------------------------------------------------------------------------------------\r\n";
                        sInfo += Resources.IDS_DATEI + ": \r\n'" + sDar + "'\r\n";
                        sInfo += "--------------------------------------------------------------------------------------\r\n";

                        //Anzahl versandter Dossiers
                        List<Extension> list = expdlg.Extensions;
                        // When Extensions is null, no summary is built, panel1 stays visible and
                        // the export and path buttons stay disabled.
                        if (list != null)
                        {
                            foreach (Extension ext in list)
                            {
                                // Each extension adds a line of display name and value followed by
                                // a separator.
                                sInfo += ext.DisplayName + " " + ext.Item + "\r\n--------------------------------------------------------------------------------------\r\n";
                            }
                            int nAnzDossiers = 0;
                            // Item holds a bracketed number, e.g. "(42)". After stripping the
                            // brackets Convert.ToInt32 yields 42, and a missing entry leaves 0.
                            Extension total = list.Where(ext => ext.Name == "TotalDossiers").FirstOrDefault();
                            if (total != null)
                            {
                                nAnzDossiers = Convert.ToInt32(total.Item.Replace("(", "").Replace(")", ""));
                            }
                            int nAnzStichtage = 0;
                            Extension stichtage = list.Where(ext => ext.Name == "ErwarteteStichtage").FirstOrDefault();
                            if (stichtage != null)
                            {
                                nAnzStichtage = Convert.ToInt32(stichtage.Item.Replace("(", "").Replace(")", ""));
                            }
                            // The label text is used as a format string: the first placeholder
                            // receives the expected reporting dates, the second the dossier count.
                            labelAnzahlDossiers.Text = string.Format(labelAnzahlDossiers.Text, nAnzStichtage, nAnzDossiers);             

                            //Exportinfo anzeigen
                            textBoxExportInfo.Text = sInfo;
                            // panel2 takes over panel1's place and size so the summary fills the
                            // same area.
                            panel2.Size = panel1.Size;
                            panel2.Location = panel1.Location;
                            panel1.Visible = false;
                            panel2.Visible = true;

                            //nur noch Beenden-Button
                            buttonAbbrechen.Text = Resources.IDS_BEENDEN;
                            // Only the renamed Abbrechen button remains to close the dialog.
                            buttonPfad.Visible = false;
                            buttonExportieren.Visible = false;
                        }
                    }
                }
            }
            else
            {
                //Buttons wieder einschalten
                buttonExportieren.Enabled = true;
                // After a cancelled plausibility or classification the user can adjust settings
                // and export again.
                buttonPfad.Enabled = true;
            }
            
            //Abbrechen-Button ist immer erlaubt
            buttonAbbrechen.Enabled = true;
        }

        /// <summary>
        /// Chooses the export file. An existing path prefills the dialog's folder and name.
        /// </summary>
        private void buttonPfad_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.AddExtension = true;
            dlg.DefaultExt = "exp";
            dlg.Filter = "Export|*.exp";
            try
            {
                // An empty path opens the dialog at its default location.
                if (textBoxPfad.Text.Length > 0)
                {
                    // Path methods can throw on malformed text. The exception is traced and the
                    // dialog opens without a prefill.
                    dlg.InitialDirectory = Path.GetDirectoryName(textBoxPfad.Text);
                    dlg.FileName = Path.GetFileName(textBoxPfad.Text);
                }
            }
            catch (Exception ex)
            {
                //ignore
                CTrace.TraceException(ex.StackTrace, ex.Message, string.Empty);
            }
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only a confirmed choice replaces the path, so a cancelled dialog keeps the old
                // value.
                textBoxPfad.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// The recipient box is editable only while mail sending is checked.
        /// </summary>
        private void checkBoxEmail_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEmail.Checked)
            {
                textBoxEmail.ReadOnly = false;
            }
            else
            {
                textBoxEmail.ReadOnly = true;
            }
        }
        /// <summary>
        /// Handles errors raised by the mail wrapper, whose sending runs asynchronously.
        /// </summary>
        private void OnSendMailError(object sender, EventArgs e)
        {
            CMapiWrapper mapi = sender as CMapiWrapper;

            // Shows a message only when there is text and the error code is above 1.
            if (mapi.LastErrorMessage != string.Empty && mapi.LastErrorCode > 1)
            {
                Action DoAction = () =>
                {
                    MessageBox.Show(this, mapi.LastErrorMessage);
                };
                // BeginInvoke marshals the message box onto the form's UI thread.
                BeginInvoke(DoAction);
            }
        }
        #endregion
    }
}
