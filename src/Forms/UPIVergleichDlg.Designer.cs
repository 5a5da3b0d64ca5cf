namespace EVSARA.Forms
{
    partial class UPIVergleichDlg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UPIVergleichDlg));
            this.labelHinweis = new System.Windows.Forms.Label();
            this.labelKopfUpi = new System.Windows.Forms.Label();
            this.labelKopfDossier = new System.Windows.Forms.Label();
            this.labelVersichertennummer = new System.Windows.Forms.Label();
            this.checkBoxVersichertennummer = new System.Windows.Forms.CheckBox();
            this.labelDossierVersichertennummer = new System.Windows.Forms.Label();
            this.labelNachname = new System.Windows.Forms.Label();
            this.checkBoxNachname = new System.Windows.Forms.CheckBox();
            this.labelDossierNachname = new System.Windows.Forms.Label();
            this.labelVorname = new System.Windows.Forms.Label();
            this.checkBoxVorname = new System.Windows.Forms.CheckBox();
            this.labelDossierVorname = new System.Windows.Forms.Label();
            this.labelFruehererName = new System.Windows.Forms.Label();
            this.checkBoxFruehererName = new System.Windows.Forms.CheckBox();
            this.labelDossierFruehererName = new System.Windows.Forms.Label();
            this.labelGeschlecht = new System.Windows.Forms.Label();
            this.checkBoxGeschlecht = new System.Windows.Forms.CheckBox();
            this.labelDossierGeschlecht = new System.Windows.Forms.Label();
            this.labelGeburtsdatum = new System.Windows.Forms.Label();
            this.checkBoxGeburtsdatum = new System.Windows.Forms.CheckBox();
            this.labelDossierGeburtsdatum = new System.Windows.Forms.Label();
            this.labelNationalitaet = new System.Windows.Forms.Label();
            this.checkBoxNationalitaet = new System.Windows.Forms.CheckBox();
            this.labelDossierNationalitaet = new System.Windows.Forms.Label();
            this.labelGeburtsort = new System.Windows.Forms.Label();
            this.checkBoxGeburtsort = new System.Windows.Forms.CheckBox();
            this.labelDossierGeburtsort = new System.Windows.Forms.Label();
            this.labelGeburtsland = new System.Windows.Forms.Label();
            this.checkBoxGeburtsland = new System.Windows.Forms.CheckBox();
            this.labelDossierGeburtsland = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHinweis
            // 
            resources.ApplyResources(this.labelHinweis, "labelHinweis");
            this.labelHinweis.Name = "labelHinweis";
            // 
            // labelKopfUpi
            // 
            resources.ApplyResources(this.labelKopfUpi, "labelKopfUpi");
            this.labelKopfUpi.Name = "labelKopfUpi";
            // 
            // labelKopfDossier
            // 
            resources.ApplyResources(this.labelKopfDossier, "labelKopfDossier");
            this.labelKopfDossier.Name = "labelKopfDossier";
            // 
            // labelVersichertennummer
            // 
            resources.ApplyResources(this.labelVersichertennummer, "labelVersichertennummer");
            this.labelVersichertennummer.Name = "labelVersichertennummer";
            // 
            // checkBoxVersichertennummer
            // 
            resources.ApplyResources(this.checkBoxVersichertennummer, "checkBoxVersichertennummer");
            this.checkBoxVersichertennummer.Name = "checkBoxVersichertennummer";
            this.checkBoxVersichertennummer.UseVisualStyleBackColor = true;
            // 
            // labelDossierVersichertennummer
            // 
            resources.ApplyResources(this.labelDossierVersichertennummer, "labelDossierVersichertennummer");
            this.labelDossierVersichertennummer.Name = "labelDossierVersichertennummer";
            // 
            // labelNachname
            // 
            resources.ApplyResources(this.labelNachname, "labelNachname");
            this.labelNachname.Name = "labelNachname";
            // 
            // checkBoxNachname
            // 
            resources.ApplyResources(this.checkBoxNachname, "checkBoxNachname");
            this.checkBoxNachname.Name = "checkBoxNachname";
            this.checkBoxNachname.UseVisualStyleBackColor = true;
            // 
            // labelDossierNachname
            // 
            resources.ApplyResources(this.labelDossierNachname, "labelDossierNachname");
            this.labelDossierNachname.Name = "labelDossierNachname";
            // 
            // labelVorname
            // 
            resources.ApplyResources(this.labelVorname, "labelVorname");
            this.labelVorname.Name = "labelVorname";
            // 
            // checkBoxVorname
            // 
            resources.ApplyResources(this.checkBoxVorname, "checkBoxVorname");
            this.checkBoxVorname.Name = "checkBoxVorname";
            this.checkBoxVorname.UseVisualStyleBackColor = true;
            // 
            // labelDossierVorname
            // 
            resources.ApplyResources(this.labelDossierVorname, "labelDossierVorname");
            this.labelDossierVorname.Name = "labelDossierVorname";
            // 
            // labelFruehererName
            // 
            resources.ApplyResources(this.labelFruehererName, "labelFruehererName");
            this.labelFruehererName.Name = "labelFruehererName";
            // 
            // checkBoxFruehererName
            // 
            resources.ApplyResources(this.checkBoxFruehererName, "checkBoxFruehererName");
            this.checkBoxFruehererName.Name = "checkBoxFruehererName";
            this.checkBoxFruehererName.UseVisualStyleBackColor = true;
            // 
            // labelDossierFruehererName
            // 
            resources.ApplyResources(this.labelDossierFruehererName, "labelDossierFruehererName");
            this.labelDossierFruehererName.Name = "labelDossierFruehererName";
            // 
            // labelGeschlecht
            // 
            resources.ApplyResources(this.labelGeschlecht, "labelGeschlecht");
            this.labelGeschlecht.Name = "labelGeschlecht";
            // 
            // checkBoxGeschlecht
            // 
            resources.ApplyResources(this.checkBoxGeschlecht, "checkBoxGeschlecht");
            this.checkBoxGeschlecht.Name = "checkBoxGeschlecht";
            this.checkBoxGeschlecht.UseVisualStyleBackColor = true;
            // 
            // labelDossierGeschlecht
            // 
            resources.ApplyResources(this.labelDossierGeschlecht, "labelDossierGeschlecht");
            this.labelDossierGeschlecht.Name = "labelDossierGeschlecht";
            // 
            // labelGeburtsdatum
            // 
            resources.ApplyResources(this.labelGeburtsdatum, "labelGeburtsdatum");
            this.labelGeburtsdatum.Name = "labelGeburtsdatum";
            // 
            // checkBoxGeburtsdatum
            // 
            resources.ApplyResources(this.checkBoxGeburtsdatum, "checkBoxGeburtsdatum");
            this.checkBoxGeburtsdatum.Name = "checkBoxGeburtsdatum";
            this.checkBoxGeburtsdatum.UseVisualStyleBackColor = true;
            // 
            // labelDossierGeburtsdatum
            // 
            resources.ApplyResources(this.labelDossierGeburtsdatum, "labelDossierGeburtsdatum");
            this.labelDossierGeburtsdatum.Name = "labelDossierGeburtsdatum";
            // 
            // labelNationalitaet
            // 
            resources.ApplyResources(this.labelNationalitaet, "labelNationalitaet");
            this.labelNationalitaet.Name = "labelNationalitaet";
            // 
            // checkBoxNationalitaet
            // 
            resources.ApplyResources(this.checkBoxNationalitaet, "checkBoxNationalitaet");
            this.checkBoxNationalitaet.Name = "checkBoxNationalitaet";
            this.checkBoxNationalitaet.UseVisualStyleBackColor = true;
            // 
            // labelDossierNationalitaet
            // 
            resources.ApplyResources(this.labelDossierNationalitaet, "labelDossierNationalitaet");
            this.labelDossierNationalitaet.Name = "labelDossierNationalitaet";
            // 
            // labelGeburtsort
            // 
            resources.ApplyResources(this.labelGeburtsort, "labelGeburtsort");
            this.labelGeburtsort.Name = "labelGeburtsort";
            // 
            // checkBoxGeburtsort
            // 
            resources.ApplyResources(this.checkBoxGeburtsort, "checkBoxGeburtsort");
            this.checkBoxGeburtsort.Name = "checkBoxGeburtsort";
            this.checkBoxGeburtsort.UseVisualStyleBackColor = true;
            // 
            // labelDossierGeburtsort
            // 
            resources.ApplyResources(this.labelDossierGeburtsort, "labelDossierGeburtsort");
            this.labelDossierGeburtsort.Name = "labelDossierGeburtsort";
            // 
            // labelGeburtsland
            // 
            resources.ApplyResources(this.labelGeburtsland, "labelGeburtsland");
            this.labelGeburtsland.Name = "labelGeburtsland";
            // 
            // checkBoxGeburtsland
            // 
            resources.ApplyResources(this.checkBoxGeburtsland, "checkBoxGeburtsland");
            this.checkBoxGeburtsland.Name = "checkBoxGeburtsland";
            this.checkBoxGeburtsland.UseVisualStyleBackColor = true;
            // 
            // labelDossierGeburtsland
            // 
            resources.ApplyResources(this.labelDossierGeburtsland, "labelDossierGeburtsland");
            this.labelDossierGeburtsland.Name = "labelDossierGeburtsland";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonAbbrechen
            // 
            resources.ApplyResources(this.buttonAbbrechen, "buttonAbbrechen");
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            // 
            // UPIVergleichDlg
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAbbrechen;
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelDossierGeburtsland);
            this.Controls.Add(this.checkBoxGeburtsland);
            this.Controls.Add(this.labelGeburtsland);
            this.Controls.Add(this.labelDossierGeburtsort);
            this.Controls.Add(this.checkBoxGeburtsort);
            this.Controls.Add(this.labelGeburtsort);
            this.Controls.Add(this.labelDossierNationalitaet);
            this.Controls.Add(this.checkBoxNationalitaet);
            this.Controls.Add(this.labelNationalitaet);
            this.Controls.Add(this.labelDossierGeburtsdatum);
            this.Controls.Add(this.checkBoxGeburtsdatum);
            this.Controls.Add(this.labelGeburtsdatum);
            this.Controls.Add(this.labelDossierGeschlecht);
            this.Controls.Add(this.checkBoxGeschlecht);
            this.Controls.Add(this.labelGeschlecht);
            this.Controls.Add(this.labelDossierFruehererName);
            this.Controls.Add(this.checkBoxFruehererName);
            this.Controls.Add(this.labelFruehererName);
            this.Controls.Add(this.labelDossierVorname);
            this.Controls.Add(this.checkBoxVorname);
            this.Controls.Add(this.labelVorname);
            this.Controls.Add(this.labelDossierNachname);
            this.Controls.Add(this.checkBoxNachname);
            this.Controls.Add(this.labelNachname);
            this.Controls.Add(this.labelDossierVersichertennummer);
            this.Controls.Add(this.checkBoxVersichertennummer);
            this.Controls.Add(this.labelVersichertennummer);
            this.Controls.Add(this.labelKopfDossier);
            this.Controls.Add(this.labelKopfUpi);
            this.Controls.Add(this.labelHinweis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UPIVergleichDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelHinweis;
        private System.Windows.Forms.Label labelKopfUpi;
        private System.Windows.Forms.Label labelKopfDossier;
        private System.Windows.Forms.Label labelVersichertennummer;
        private System.Windows.Forms.CheckBox checkBoxVersichertennummer;
        private System.Windows.Forms.Label labelDossierVersichertennummer;
        private System.Windows.Forms.Label labelNachname;
        private System.Windows.Forms.CheckBox checkBoxNachname;
        private System.Windows.Forms.Label labelDossierNachname;
        private System.Windows.Forms.Label labelVorname;
        private System.Windows.Forms.CheckBox checkBoxVorname;
        private System.Windows.Forms.Label labelDossierVorname;
        private System.Windows.Forms.Label labelFruehererName;
        private System.Windows.Forms.CheckBox checkBoxFruehererName;
        private System.Windows.Forms.Label labelDossierFruehererName;
        private System.Windows.Forms.Label labelGeschlecht;
        private System.Windows.Forms.CheckBox checkBoxGeschlecht;
        private System.Windows.Forms.Label labelDossierGeschlecht;
        private System.Windows.Forms.Label labelGeburtsdatum;
        private System.Windows.Forms.CheckBox checkBoxGeburtsdatum;
        private System.Windows.Forms.Label labelDossierGeburtsdatum;
        private System.Windows.Forms.Label labelNationalitaet;
        private System.Windows.Forms.CheckBox checkBoxNationalitaet;
        private System.Windows.Forms.Label labelDossierNationalitaet;
        private System.Windows.Forms.Label labelGeburtsort;
        private System.Windows.Forms.CheckBox checkBoxGeburtsort;
        private System.Windows.Forms.Label labelDossierGeburtsort;
        private System.Windows.Forms.Label labelGeburtsland;
        private System.Windows.Forms.CheckBox checkBoxGeburtsland;
        private System.Windows.Forms.Label labelDossierGeburtsland;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAbbrechen;
    }
}
