namespace EVSARA.Forms.Administration
{
    partial class BenutzerErstellenDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BenutzerErstellenDlg));
            this.labelBenutzerBez = new System.Windows.Forms.Label();
            this.textBoxBenutzerBez = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelNachname = new System.Windows.Forms.Label();
            this.textBoxNachname = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelVorname = new System.Windows.Forms.Label();
            this.textBoxVorname = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelTelefon = new System.Windows.Forms.Label();
            this.textBoxTelefon = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxEmail = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelPasswort = new System.Windows.Forms.Label();
            this.textBoxPasswort = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.labelPasswortBestaetigen = new System.Windows.Forms.Label();
            this.textBoxPasswortBestaetigen = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOkCancel
            // 
            resources.ApplyResources(this.panelOkCancel, "panelOkCancel");
            // 
            // labelBenutzerBez
            // 
            resources.ApplyResources(this.labelBenutzerBez, "labelBenutzerBez");
            this.labelBenutzerBez.Name = "labelBenutzerBez";
            // 
            // textBoxBenutzerBez
            // 
            resources.ApplyResources(this.textBoxBenutzerBez, "textBoxBenutzerBez");
            this.textBoxBenutzerBez.Name = "textBoxBenutzerBez";
            // 
            // labelNachname
            // 
            resources.ApplyResources(this.labelNachname, "labelNachname");
            this.labelNachname.Name = "labelNachname";
            // 
            // textBoxNachname
            // 
            resources.ApplyResources(this.textBoxNachname, "textBoxNachname");
            this.textBoxNachname.Name = "textBoxNachname";
            // 
            // labelVorname
            // 
            resources.ApplyResources(this.labelVorname, "labelVorname");
            this.labelVorname.Name = "labelVorname";
            // 
            // textBoxVorname
            // 
            resources.ApplyResources(this.textBoxVorname, "textBoxVorname");
            this.textBoxVorname.Name = "textBoxVorname";
            // 
            // labelTelefon
            // 
            resources.ApplyResources(this.labelTelefon, "labelTelefon");
            this.labelTelefon.Name = "labelTelefon";
            // 
            // textBoxTelefon
            // 
            resources.ApplyResources(this.textBoxTelefon, "textBoxTelefon");
            this.textBoxTelefon.Name = "textBoxTelefon";
            // 
            // labelEmail
            // 
            resources.ApplyResources(this.labelEmail, "labelEmail");
            this.labelEmail.Name = "labelEmail";
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.Name = "textBoxEmail";
            // 
            // labelPasswort
            // 
            resources.ApplyResources(this.labelPasswort, "labelPasswort");
            this.labelPasswort.Name = "labelPasswort";
            // 
            // textBoxPasswort
            // 
            resources.ApplyResources(this.textBoxPasswort, "textBoxPasswort");
            this.textBoxPasswort.Name = "textBoxPasswort";
            // 
            // labelPasswortBestaetigen
            // 
            resources.ApplyResources(this.labelPasswortBestaetigen, "labelPasswortBestaetigen");
            this.labelPasswortBestaetigen.Name = "labelPasswortBestaetigen";
            // 
            // textBoxPasswortBestaetigen
            // 
            resources.ApplyResources(this.textBoxPasswortBestaetigen, "textBoxPasswortBestaetigen");
            this.textBoxPasswortBestaetigen.Name = "textBoxPasswortBestaetigen";
            // 
            // BenutzerErstellenDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelBenutzerBez);
            this.Controls.Add(this.textBoxBenutzerBez);
            this.Controls.Add(this.labelNachname);
            this.Controls.Add(this.textBoxNachname);
            this.Controls.Add(this.labelVorname);
            this.Controls.Add(this.textBoxVorname);
            this.Controls.Add(this.labelTelefon);
            this.Controls.Add(this.textBoxTelefon);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.labelPasswort);
            this.Controls.Add(this.textBoxPasswort);
            this.Controls.Add(this.labelPasswortBestaetigen);
            this.Controls.Add(this.textBoxPasswortBestaetigen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BenutzerErstellenDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label labelBenutzerBez;
        protected Concevis.Windows.Controls.Db.CDbTextBox textBoxBenutzerBez;
        protected System.Windows.Forms.Label labelNachname;
        protected Concevis.Windows.Controls.Db.CDbTextBox textBoxNachname;
        protected System.Windows.Forms.Label labelVorname;
        protected Concevis.Windows.Controls.Db.CDbTextBox textBoxVorname;
        protected System.Windows.Forms.Label labelTelefon;
        protected Concevis.Windows.Controls.Db.CDbTextBox textBoxTelefon;
        protected System.Windows.Forms.Label labelEmail;
        protected Concevis.Windows.Controls.Db.CDbTextBox textBoxEmail;
        protected System.Windows.Forms.Label labelPasswort;
        protected Concevis.Windows.Controls.Db.CDbTextBox textBoxPasswort;
        protected System.Windows.Forms.Label labelPasswortBestaetigen;
        protected Concevis.Windows.Controls.Db.CDbTextBox textBoxPasswortBestaetigen;
    }
}
