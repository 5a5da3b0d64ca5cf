namespace EVSARA.Forms.Administration
{
    partial class PasswortAendernDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswortAendernDlg));
            this.textBoxPasswortBestaetigen = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.textBoxPasswort = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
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
            // textBoxPasswortBestaetigen
            // 
            this.textBoxPasswortBestaetigen.AcceptsReturn = true;
            resources.ApplyResources(this.textBoxPasswortBestaetigen, "textBoxPasswortBestaetigen");
            this.textBoxPasswortBestaetigen.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPasswortBestaetigen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxPasswortBestaetigen.Name = "textBoxPasswortBestaetigen";
            this.textBoxPasswortBestaetigen.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxPasswortBestaetigen.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // textBoxPasswort
            // 
            this.textBoxPasswort.AcceptsReturn = true;
            resources.ApplyResources(this.textBoxPasswort, "textBoxPasswort");
            this.textBoxPasswort.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPasswort.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxPasswort.Name = "textBoxPasswort";
            this.textBoxPasswort.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxPasswort.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // PasswortAendernDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxPasswortBestaetigen);
            this.Controls.Add(this.textBoxPasswort);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Name = "PasswortAendernDlg";
            this.ShowIcon = false;
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.textBoxPasswort, 0);
            this.Controls.SetChildIndex(this.textBoxPasswortBestaetigen, 0);
            this.Controls.SetChildIndex(this.panelOkCancel, 0);
            this.Controls.SetChildIndex(this.labelOkCancelSeparator, 0);
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Concevis.Windows.Controls.Db.CDbTextBox textBoxPasswortBestaetigen;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxPasswort;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
    }
}
