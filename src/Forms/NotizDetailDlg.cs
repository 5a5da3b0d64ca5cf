/*
 * Shows and edits a single note record in a database browse dialog, reusing CDbBrowseDialog's
 * new/edit flow. For a new note, InitNew seeds the note's key from the dossier key set beforehand
 * through DbKeyDossier; for an edit, InitEdit copies the full key from the dialog's own DbKey.
 * Both paths then call InitDialog, which binds the form controls to columns of the note's row and
 * stores that row in m_DbRow for the base class. The note-type combo box is filled only in the
 * after-init hooks. The save buttons follow the user's write-notes permission, and saving stamps
 * the connected user as the note's last modifier.
 */
using System;
using System.Windows.Forms;
using EVSARA.Entities.Model;
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;
using Db = System.Data;
using Concevis.Diagnostics;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;

namespace EVSARA.Forms
{
    public class NotizDetailDlg : CDbBrowseDialog
    {
        /// <summary>
        /// Recreated on every InitNew or InitEdit; its DbRow becomes m_DbRow, so the bound controls
        /// read and write this object.
        /// </summary>
        private Notiz               m_notiz;
        /// <summary>
        /// Must be set before a new note is initialised, because InitNew reads its first two key
        /// values.
        /// </summary>
        private CDbKey              m_dbKeyDossier;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxKommentar;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxBetreff;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label2;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxNotiztyp;
        private System.Windows.Forms.Label label3;
        private EVSARA.DbControls.CDbNumericTextBox textBoxDauerStd;
        private System.Windows.Forms.Label label4;
        private EVSARA.DbControls.CDbNumericTextBox textBoxDauerMin;
        private System.Windows.Forms.Label label10;
        private Concevis.Windows.Controls.Db.CDbDateControl dateControlInsDat;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxMutUsr;
        /// <summary>
        /// Gets or sets the db key dossier.
        /// </summary>
        /// <value>The db key dossier.</value>
        public CDbKey DbKeyDossier
        {
            get { return m_dbKeyDossier; }
            set { m_dbKeyDossier = value; }
        }

        public NotizDetailDlg()
        {
            InitializeComponent();
            textBoxDauerStd.AllowSeparator = false;
            textBoxDauerMin.AllowSeparator = false;
        }

        protected override bool InitNew()
        {
            m_notiz = new Notiz();
            // A new note inherits only the first two key parts from the dossier; QueryNewKey hands
            // key generation to the note itself.
            m_notiz.DbKey.GetDbValue(0).Value                = DbKeyDossier.GetDbValue(0).Value;
            m_notiz.DbKey.GetDbValue(1).Value                = DbKeyDossier.GetDbValue(1).Value;

            InitDialog();
            return base.InitNew();
        }

        protected override bool InitEdit()
        {
            m_notiz = new Notiz();
            // An edit copies all three key parts, which together identify the existing note.
            m_notiz.DbKey.GetDbValue(0).Value                 = DbKey.GetDbValue(0).Value;
            m_notiz.DbKey.GetDbValue(1).Value                 = DbKey.GetDbValue(1).Value;
            m_notiz.DbKey.GetDbValue(2).Value                 = DbKey.GetDbValue(2).Value;

            InitDialog();
            // Only edits turn on optimistic locking, using the mut_dat column; new notes skip it.
            EnableOptimisticLocking(string.Empty, 
                                    "mut_dat");
            return base.InitEdit();
        }

        protected override bool OnAfterInitNew()
        {
            // The combo query reads Operation and the row's current notiztyp_id, so it runs after
            // the base init rather than in InitDialog.
            InitComboboxes();
            return base.OnAfterInitNew();
        }

        protected override bool OnAfterInitEdit()
        {
            InitComboboxes();
            return base.OnAfterInitEdit();
        }

        /// <summary>
        /// initializes the dialog.
        /// </summary>
        protected void InitDialog()
        {
            // The permission is re-read on every init, and both EnableControls and the Load
            // handler gate the save buttons on it.
            this.HasWritePermission = EVSARA.Program.s_UserPermissions.HasPermission(EVSARA.Services.Administration.Permission.WriteNotes);

            // The base class works through m_DbRow, so it must be set before AddControl binds
            // columns to it.
            m_DbRow = m_notiz.DbRow;
            m_DbRow.DbObjectFactory = DbObjectFactory;

            AddControl(textBoxBetreff,          "betreff");
            AddControl(comboBoxNotiztyp,        "notiztyp_id");
            AddControl(textBoxMutUsr,           "mut_usr");
            AddControl(textBoxDauerStd,         "dauer_std");
            AddControl(textBoxDauerMin,         "dauer_min");
            AddControl(dateControlInsDat,       "ins_dat");
            AddControl(textBoxKommentar,        "kommentar");

            // The modifier box only displays a name, and DisplaySozialarbeiter fills its text.
            textBoxMutUsr.NoUserInput = true;
        }

        protected override void EnableControls()
        {
            base.EnableControls();

            // This runs after the base enabling, so a user without write permission cannot end up
            // with active save buttons.
            buttonSaveAndEdit.Enabled = HasWritePermission;
            buttonOk.Enabled = HasWritePermission;
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();
            DisplaySozialarbeiter();
        }

        protected override bool UpdateData()
        {
            bool rc = false;

            if (base.UpdateData())
            {
                // The modifier is stamped only when the base update succeeds, and the cast assumes
                // the connected user number holds an int.
                m_notiz.MutUsr =  (int)Program.s_dbConnectedBenutzerNr.Value;

                rc = true;
            }
            return rc;
        }

        protected override bool QueryNewKey()
        {
            return m_notiz.QueryNewKey();
        }

        private void DisplaySozialarbeiter()
        {
            // An edit shows the stored modifier, while a new note shows the current user, who
            // UpdateData will record as modifier.
            if (Operation == DbOperation.Edit)
            {
                textBoxMutUsr.Text = BoBenutzer.GetBenutzerBez(m_notiz.MutUsr.Value, Program.s_dbObjectFactory);
                return;
            }

            textBoxMutUsr.Text = BoBenutzer.GetBenutzerBez((int)Program.s_dbConnectedBenutzerNr.Value, Program.s_dbObjectFactory);
        }

        private void InitComboboxes()
        {
            comboBoxNotiztyp.QueryItems(DbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_notiztyp", Operation, m_DbRow.GetDbValue("notiztyp_id"), true, Program.s_dbObjectFactory, Program.s_SpracheId));
        }

        private void NotizDetailDlg_Load(object sender, EventArgs e)
        {
            // This applies the same permission gating as EnableControls when the form first loads.
            buttonSaveAndEdit.Enabled   = HasWritePermission;
            buttonOk.Enabled            = buttonSaveAndEdit.Enabled;
        }

        protected override bool OnSaveAndEdit()
        {
            bool rc = base.OnSaveAndEdit();

            if (rc)
            {
                // The error state is cleared only after a successful save, so a failed save keeps
                // its error markers.
                ResetErrorState();
            }

            return rc;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is null when the designer created no container-owned components.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode fr die Designeruntersttzung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor gendert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotizDetailDlg));
            this.textBoxKommentar = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxBetreff = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxNotiztyp = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDauerStd = new EVSARA.DbControls.CDbNumericTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxDauerMin = new EVSARA.DbControls.CDbNumericTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dateControlInsDat = new Concevis.Windows.Controls.Db.CDbDateControl();
            this.textBoxMutUsr = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.panelBrowseBar.SuspendLayout();
            this.panelOkCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.panelBrowseBar.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panelBrowseBar, "panelBrowseBar");
            this.panelBrowseBar.Controls.SetChildIndex(this.buttonNext, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.buttonPrev, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.buttonFirst, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.labelPosition, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.buttonLast, 0);
            this.panelBrowseBar.Controls.SetChildIndex(this.pictureBox1, 0);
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
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label11.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Name = "label22";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxNotiztyp
            // 
            this.comboBoxNotiztyp.AllowDelete = false;
            this.comboBoxNotiztyp.AllowMouseWheelScrolling = false;
            this.comboBoxNotiztyp.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxNotiztyp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxNotiztyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNotiztyp.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxNotiztyp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxNotiztyp.FormattingEnabled = true;
            this.comboBoxNotiztyp.HasDefaultFilterValue = false;
            resources.ApplyResources(this.comboBoxNotiztyp, "comboBoxNotiztyp");
            this.comboBoxNotiztyp.Name = "comboBoxNotiztyp";
            this.comboBoxNotiztyp.NormalBackColor = System.Drawing.SystemColors.Window;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxDauerStd
            // 
            this.textBoxDauerStd.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDauerStd.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxDauerStd.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxDauerStd, "textBoxDauerStd");
            this.textBoxDauerStd.MaxValue = null;
            this.textBoxDauerStd.MinLength = 0;
            this.textBoxDauerStd.MinValue = null;
            this.textBoxDauerStd.Name = "textBoxDauerStd";
            this.textBoxDauerStd.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxDauerStd.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // textBoxDauerMin
            // 
            this.textBoxDauerMin.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDauerMin.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxDauerMin.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxDauerMin, "textBoxDauerMin");
            this.textBoxDauerMin.MaxValue = null;
            this.textBoxDauerMin.MinLength = 0;
            this.textBoxDauerMin.MinValue = null;
            this.textBoxDauerMin.Name = "textBoxDauerMin";
            this.textBoxDauerMin.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxDauerMin.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // dateControlInsDat
            // 
            resources.ApplyResources(this.dateControlInsDat, "dateControlInsDat");
            this.dateControlInsDat.Name = "dateControlInsDat";
            this.dateControlInsDat.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlInsDat.ReadOnly = false;
            this.dateControlInsDat.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // textBoxMutUsr
            // 
            this.textBoxMutUsr.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxMutUsr.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxMutUsr, "textBoxMutUsr");
            this.textBoxMutUsr.Name = "textBoxMutUsr";
            this.textBoxMutUsr.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxMutUsr.ReadOnly = true;
            this.textBoxMutUsr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxMutUsr);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dateControlInsDat);
            this.Controls.Add(this.textBoxDauerMin);
            this.Controls.Add(this.textBoxDauerStd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxNotiztyp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxBetreff);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxKommentar);
            this.Name = "NotizDetailDlg";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.NotizDetailDlg_Load);
            this.Controls.SetChildIndex(this.panelBrowseBar, 0);
            this.Controls.SetChildIndex(this.labelBrowseSeparator, 0);
            this.Controls.SetChildIndex(this.panelOkCancel, 0);
            this.Controls.SetChildIndex(this.labelOkCancelSeparator, 0);
            this.Controls.SetChildIndex(this.textBoxKommentar, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.textBoxBetreff, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.comboBoxNotiztyp, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.textBoxDauerStd, 0);
            this.Controls.SetChildIndex(this.textBoxDauerMin, 0);
            this.Controls.SetChildIndex(this.dateControlInsDat, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.textBoxMutUsr, 0);
            this.panelBrowseBar.ResumeLayout(false);
            this.panelOkCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
