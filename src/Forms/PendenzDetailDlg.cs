/*
 * Edits a single Pendenz record in a browse dialog. InitNew or InitEdit creates the entity, and
 * InitDialog binds the form controls to its row. OnAfterInitNew and OnAfterInitEdit then fill the
 * combo boxes from queries that depend on the operation and the row's current values. UpdateData
 * stamps the creator on new records. DisplayAbsender shows the creator's name on each control
 * update. Write permission, read once in InitDialog, enables or disables the save buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows.Forms.Db;
using EVSARA.DbControls;
using EVSARA.Entities.BasisEntities;
using EVSARA.Entities.CodeTable;
using EVSARA.Entities.Model;
using EVSARA.Services;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;


namespace EVSARA.Forms
{
    /// <summary>
    /// Dialog für die Anzeige und Pflege von Informationen über eine Pendenz
    /// </summary>
    public class PendenzDetailDlg : CDbBrowseDialog
    {
        /// <summary>
        /// Replaced by a new instance on every InitNew and InitEdit; InitDialog points m_DbRow at
        /// its row, so bound values end up in this entity.
        /// </summary>
        private Pendenz m_pendenz;
        #region Beschreibung
        private Label labelPendenz;
        private CDbEvsaraComboBox comboBoxPendenztyp;
        private Label label2;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxBetreff;
        private Label labelBetreff;
        private Label labelAbsender;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxAbsender;
        private Label label10;
        private Concevis.Windows.Controls.Db.CDbDateControl dateControlErinnerung;
        private Label label1;
        private Label labelFaelligkeitsdatum;
        private Concevis.Windows.Controls.Db.CDbDateControl dateControlFaelligkeit;
        private Label labelPrioritaet;
        private CDbEvsaraComboBox comboBoxPrioritaet;
        private Label labelPendenzStatus;
        private CDbEvsaraComboBox comboBoxPendenzStatus;
        private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxGelesen;
        private Label label3;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxKommentar;
        private CDbEvsaraComboBox comboBoxEmpfaenger;
        private System.ComponentModel.IContainer components;
        #endregion

        public PendenzDetailDlg()
        {
            InitializeComponent();
            // Removes the date editor buttons from the tab order; PerformLayout applies the
            // changed layout right away.
            dateControlErinnerung.ShowEditorButtonTabStop = false;
            dateControlErinnerung.PerformLayout();
            dateControlFaelligkeit.ShowEditorButtonTabStop = false;
            dateControlFaelligkeit.PerformLayout();
        }
        /// <summary>
        /// Initialisiert des Dialog für einen neuen Datensatz
        /// </summary>
        /// <returns>true wenn erfolgreich</returns>
	    protected override bool InitNew()
        {
            // A fresh entity without a key; the controls are bound to it before the base
            // initialisation runs.
            m_pendenz = new Pendenz();
            InitDialog();
            return base.InitNew();
        }
        /// <summary>
        /// Initialisiert des Dialog für die Datensatzänderung
        /// </summary>
        /// <returns>true wenn erfolgreich</returns>
        protected override bool InitEdit()
        {
            // Entitity erzeugen
            m_pendenz = new Pendenz();
            // Schlüssel übergeben
            m_pendenz.DbKey.GetDbValue(0).Value = DbKey.GetDbValue(0).Value;

            // Dialg intitalialisieren
            InitDialog();
            // Optimistic Locking einschalten
            EnableOptimisticLocking("", "mut_dat");
            // The first key value is copied into the new entity before InitDialog binds it, so the
            // base edit logic works on the selected record. Optimistic locking compares the
            // mut_dat column on save.
            return base.InitEdit();
        }

        protected override bool OnAfterInitNew()
        {
            // Runs after the base initialisation because each combo query needs the Operation and
            // the row's current value.
            InitComboboxes();
            return base.OnAfterInitNew();
        }

        protected override bool OnAfterInitEdit()
        {
            InitComboboxes();
            return base.OnAfterInitEdit();
        }


        protected void InitDialog()
        {
            // Evaluated once per initialisation; both EnableControls and the Load handler read
            // this flag to gate the save buttons.
            this.HasWritePermission =
               Program.s_UserPermissions.HasPermission(EVSARA.Services.Administration.Permission.COMMON);
            // The dialog's row and the entity's row are the same object, so every AddControl below
            // writes into m_pendenz.
            m_DbRow = m_pendenz.DbRow;
            m_DbRow.DbObjectFactory = DbObjectFactory;
            // Controls initialisieren
            AddControl(textBoxBetreff, Pendenz.ColNames.Betreff);
            AddControl(comboBoxPendenztyp, Pendenz.ColNames.PendenztypId);
            AddControl(textBoxAbsender, Pendenz.ColNames.InsUsr);
            AddControl(textBoxBetreff, Pendenz.ColNames.Betreff);
            AddControl(dateControlFaelligkeit, Pendenz.ColNames.DatFaelligkeit);
            AddControl(comboBoxEmpfaenger, "mut_usr");
            AddControl(comboBoxPrioritaet, Pendenz.ColNames.TerminprioritaetId);
            AddControl(textBoxKommentar, Pendenz.ColNames.Kommentar);
            AddControl(dateControlErinnerung, Pendenz.ColNames.DatErinnerung);
            AddControl(comboBoxPendenzStatus, Pendenz.ColNames.TerminstatusId);
            AddControl(checkBoxGelesen, Pendenz.ColNames.BGelesen);
            AddControl(textBoxKommentar, Pendenz.ColNames.Kommentar);
            // The sender box is read-only for the user; its text comes from DisplayAbsender, not
            // from typing.
            textBoxAbsender.NoUserInput = true;
        }

        protected override void EnableControls()
        {
            base.EnableControls();
            // Set after the base call so that a missing write permission overrides whatever the
            // base enabled.
            buttonSaveAndEdit.Enabled = HasWritePermission;
            buttonOk.Enabled = HasWritePermission;
        }

        protected override void UpdateControls()
        {
            // DisplayAbsender runs last, so its name text is the final value written to the sender
            // box in this pass.
            base.UpdateControls();
            DisplayAbsender();
        }

        /// <summary>
        /// Überträgt die Dialoginformationen in die Entity
        /// </summary>
        /// <returns>true wenn erfolgreich</returns>
	    protected override bool UpdateData()
        {
            // Stays false when the base transfer fails; in that case no creator is stamped.
            var rc = false;

            // Basisimplementierung
            if (base.UpdateData())
            {
                // Datensatz wird erstellt
                if (Operation == DbOperation.New)
                {
                    // Only new records get the connected user as creator; on edit the stored
                    // InsUsr is kept.
                    m_pendenz.InsUsr = (int)Program.s_dbConnectedBenutzerNr.Value;
                }
                rc = true;
            }
            return rc;
        }

        /// <summary>
        /// Lässt eine neue Identität aufgrund der Schlüsselinformation in der Entität 
        /// durch den Server eines Zentralsystems erzeugen
        /// </summary>
        /// <returns>true wenn erfolgreich</returns>
	    protected override bool QueryNewKey()
        {
            // Key creation is delegated entirely to the entity; the result is passed through
            // unchanged.
            return m_pendenz.QueryNewKey();
        }

        private void DisplayAbsender()
        {
            // On edit, the stored creator's name is shown, and the box is left untouched if InsUsr
            // is null. In every other operation, the current user's name is shown, which matches
            // the value UpdateData writes for new records.
            if (Operation == DbOperation.Edit)
            {
                if (m_pendenz.InsUsr != null)
                    textBoxAbsender.Text = BoBenutzer.GetBenutzerBez(m_pendenz.InsUsr.Value, Program.s_dbObjectFactory);
            }
            else
            {
                textBoxAbsender.Text = BoBenutzer.GetBenutzerBez((int)Program.s_dbConnectedBenutzerNr.Value, Program.s_dbObjectFactory);
            }
        }

        private void InitComboboxes()
        {
            // Each code-table query receives the view name, the operation and the row's current
            // id, together with a flag, the factory and the language id.
            comboBoxPendenztyp.QueryItems(this.DbObjectFactory,
               ComboBoxQueryHelper.GetCodetableQuery("v_pendenztyp", Operation,
                                                 m_DbRow.GetDbValue(PendenztypSchema.ColNames.PendenztypId),
                                                 true,
                                                 Program.s_dbObjectFactory,
                                                 Program.s_SpracheId));
            // Recipients come from a separate query that also receives the row's current MutUsr
            // value.
            comboBoxEmpfaenger.QueryItems(this.DbObjectFactory,
              ComboBoxQueryHelper.GetSozialarbeiterQuery(Operation,
              m_DbRow.GetDbValue(Pendenz.ColNames.MutUsr),
              Program.s_dbObjectFactory));
            comboBoxPrioritaet.QueryItems(this.DbObjectFactory,
               ComboBoxQueryHelper.GetCodetableQuery("v_terminprioritaet", Operation,
                                                 m_DbRow.GetDbValue(Pendenz.ColNames.TerminprioritaetId),
                                                 true,
                                                  Program.s_dbObjectFactory,
                                                 Program.s_SpracheId));
            comboBoxPendenzStatus.QueryItems(this.DbObjectFactory,
               ComboBoxQueryHelper.GetCodetableQuery("v_terminstatus", Operation,
                                                 m_DbRow.GetDbValue(Pendenz.ColNames.TerminstatusId),
                                                 true,
                                                  Program.s_dbObjectFactory,
                                            Program.s_SpracheId));
        }

        private void PendenzDetailDlg_Load(object sender, EventArgs e)
        {
            // Repeats the permission gating from EnableControls, so the save buttons are already
            // set correctly when the form is first shown.
            buttonSaveAndEdit.Enabled = HasWritePermission;
            buttonOk.Enabled = HasWritePermission;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base class always
            // gets the call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendenzDetailDlg));
            this.labelPendenz = new System.Windows.Forms.Label();
            this.comboBoxPendenztyp = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxBetreff = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelBetreff = new System.Windows.Forms.Label();
            this.labelAbsender = new System.Windows.Forms.Label();
            this.textBoxAbsender = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dateControlErinnerung = new Concevis.Windows.Controls.Db.CDbDateControl();
            this.label1 = new System.Windows.Forms.Label();
            this.labelFaelligkeitsdatum = new System.Windows.Forms.Label();
            this.dateControlFaelligkeit = new Concevis.Windows.Controls.Db.CDbDateControl();
            this.labelPrioritaet = new System.Windows.Forms.Label();
            this.comboBoxPrioritaet = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.labelPendenzStatus = new System.Windows.Forms.Label();
            this.comboBoxPendenzStatus = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.checkBoxGelesen = new Concevis.Windows.Controls.Db.CDbCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxKommentar = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.comboBoxEmpfaenger = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.panelBrowseBar.SuspendLayout();
            this.panelOkCancel.SuspendLayout();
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
            resources.ApplyResources(this.panelBrowseBar, "panelBrowseBar");
            // 
            // labelPosition
            // 
            resources.ApplyResources(this.labelPosition, "labelPosition");
            // 
            // panelOkCancel
            // 
            resources.ApplyResources(this.panelOkCancel, "panelOkCancel");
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
            // labelPendenz
            // 
            this.labelPendenz.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelPendenz.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelPendenz, "labelPendenz");
            this.labelPendenz.Name = "labelPendenz";
            // 
            // comboBoxPendenztyp
            // 
            this.comboBoxPendenztyp.AllowDelete = false;
            this.comboBoxPendenztyp.AllowMouseWheelScrolling = false;
            this.comboBoxPendenztyp.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPendenztyp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPendenztyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPendenztyp.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxPendenztyp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxPendenztyp.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPendenztyp, "comboBoxPendenztyp");
            this.comboBoxPendenztyp.Name = "comboBoxPendenztyp";
            this.comboBoxPendenztyp.NormalBackColor = System.Drawing.SystemColors.Window;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxBetreff
            // 
            this.textBoxBetreff.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetreff.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxBetreff, "textBoxBetreff");
            this.textBoxBetreff.Name = "textBoxBetreff";
            this.textBoxBetreff.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxBetreff.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // labelBetreff
            // 
            resources.ApplyResources(this.labelBetreff, "labelBetreff");
            this.labelBetreff.BackColor = System.Drawing.Color.Transparent;
            this.labelBetreff.Name = "labelBetreff";
            // 
            // labelAbsender
            // 
            resources.ApplyResources(this.labelAbsender, "labelAbsender");
            this.labelAbsender.Name = "labelAbsender";
            // 
            // textBoxAbsender
            // 
            this.textBoxAbsender.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAbsender.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxAbsender, "textBoxAbsender");
            this.textBoxAbsender.Name = "textBoxAbsender";
            this.textBoxAbsender.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxAbsender.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // dateControlErinnerung
            // 
            resources.ApplyResources(this.dateControlErinnerung, "dateControlErinnerung");
            this.dateControlErinnerung.Name = "dateControlErinnerung";
            this.dateControlErinnerung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlErinnerung.ReadOnly = false;
            this.dateControlErinnerung.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelFaelligkeitsdatum
            // 
            resources.ApplyResources(this.labelFaelligkeitsdatum, "labelFaelligkeitsdatum");
            this.labelFaelligkeitsdatum.Name = "labelFaelligkeitsdatum";
            // 
            // dateControlFaelligkeit
            // 
            resources.ApplyResources(this.dateControlFaelligkeit, "dateControlFaelligkeit");
            this.dateControlFaelligkeit.Name = "dateControlFaelligkeit";
            this.dateControlFaelligkeit.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlFaelligkeit.ReadOnly = false;
            this.dateControlFaelligkeit.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // labelPrioritaet
            // 
            resources.ApplyResources(this.labelPrioritaet, "labelPrioritaet");
            this.labelPrioritaet.Name = "labelPrioritaet";
            // 
            // comboBoxPrioritaet
            // 
            this.comboBoxPrioritaet.AllowDelete = false;
            this.comboBoxPrioritaet.AllowMouseWheelScrolling = false;
            this.comboBoxPrioritaet.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPrioritaet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPrioritaet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrioritaet.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxPrioritaet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxPrioritaet.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPrioritaet, "comboBoxPrioritaet");
            this.comboBoxPrioritaet.Name = "comboBoxPrioritaet";
            this.comboBoxPrioritaet.NormalBackColor = System.Drawing.SystemColors.Window;
            // 
            // labelPendenzStatus
            // 
            resources.ApplyResources(this.labelPendenzStatus, "labelPendenzStatus");
            this.labelPendenzStatus.Name = "labelPendenzStatus";
            // 
            // comboBoxPendenzStatus
            // 
            this.comboBoxPendenzStatus.AllowDelete = false;
            this.comboBoxPendenzStatus.AllowMouseWheelScrolling = false;
            this.comboBoxPendenzStatus.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPendenzStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPendenzStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPendenzStatus.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxPendenzStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxPendenzStatus.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPendenzStatus, "comboBoxPendenzStatus");
            this.comboBoxPendenzStatus.Name = "comboBoxPendenzStatus";
            this.comboBoxPendenzStatus.NormalBackColor = System.Drawing.SystemColors.Window;
            // 
            // checkBoxGelesen
            // 
            resources.ApplyResources(this.checkBoxGelesen, "checkBoxGelesen");
            this.checkBoxGelesen.Name = "checkBoxGelesen";
            this.checkBoxGelesen.Tag = "V99.07";
            this.checkBoxGelesen.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxKommentar
            // 
            this.textBoxKommentar.AcceptsReturn = true;
            this.textBoxKommentar.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxKommentar.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxKommentar, "textBoxKommentar");
            this.textBoxKommentar.Name = "textBoxKommentar";
            this.textBoxKommentar.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxKommentar.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // comboBoxEmpfaenger
            // 
            this.comboBoxEmpfaenger.AllowDelete = false;
            this.comboBoxEmpfaenger.AllowMouseWheelScrolling = false;
            this.comboBoxEmpfaenger.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxEmpfaenger.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEmpfaenger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEmpfaenger.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxEmpfaenger.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxEmpfaenger.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEmpfaenger, "comboBoxEmpfaenger");
            this.comboBoxEmpfaenger.Name = "comboBoxEmpfaenger";
            this.comboBoxEmpfaenger.NormalBackColor = System.Drawing.SystemColors.Window;
            // 
            // PendenzDetailDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEmpfaenger);
            this.Controls.Add(this.textBoxKommentar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxGelesen);
            this.Controls.Add(this.labelPendenzStatus);
            this.Controls.Add(this.comboBoxPendenzStatus);
            this.Controls.Add(this.labelPrioritaet);
            this.Controls.Add(this.comboBoxPrioritaet);
            this.Controls.Add(this.labelFaelligkeitsdatum);
            this.Controls.Add(this.dateControlFaelligkeit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dateControlErinnerung);
            this.Controls.Add(this.textBoxAbsender);
            this.Controls.Add(this.labelAbsender);
            this.Controls.Add(this.textBoxBetreff);
            this.Controls.Add(this.labelBetreff);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxPendenztyp);
            this.Controls.Add(this.labelPendenz);
            this.Name = "PendenzDetailDlg";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.PendenzDetailDlg_Load);
            this.Controls.SetChildIndex(this.panelBrowseBar, 0);
            this.Controls.SetChildIndex(this.labelBrowseSeparator, 0);
            this.Controls.SetChildIndex(this.panelOkCancel, 0);
            this.Controls.SetChildIndex(this.labelOkCancelSeparator, 0);
            this.Controls.SetChildIndex(this.labelPendenz, 0);
            this.Controls.SetChildIndex(this.comboBoxPendenztyp, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.labelBetreff, 0);
            this.Controls.SetChildIndex(this.textBoxBetreff, 0);
            this.Controls.SetChildIndex(this.labelAbsender, 0);
            this.Controls.SetChildIndex(this.textBoxAbsender, 0);
            this.Controls.SetChildIndex(this.dateControlErinnerung, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateControlFaelligkeit, 0);
            this.Controls.SetChildIndex(this.labelFaelligkeitsdatum, 0);
            this.Controls.SetChildIndex(this.comboBoxPrioritaet, 0);
            this.Controls.SetChildIndex(this.labelPrioritaet, 0);
            this.Controls.SetChildIndex(this.comboBoxPendenzStatus, 0);
            this.Controls.SetChildIndex(this.labelPendenzStatus, 0);
            this.Controls.SetChildIndex(this.checkBoxGelesen, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.textBoxKommentar, 0);
            this.Controls.SetChildIndex(this.comboBoxEmpfaenger, 0);
            this.panelBrowseBar.ResumeLayout(false);
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
