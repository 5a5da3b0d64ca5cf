namespace EVSARA.Forms
{
    partial class UPIPersonFoundListDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UPIPersonFoundListDlg));
            this.columnHeaderVersichertennummer = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNachname = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVorname = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFruehererName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGeschlecht = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGeburtsdatum = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGeburtsort = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNationalitaet = new System.Windows.Forms.ColumnHeader();
            this.labelHinweis = new System.Windows.Forms.Label();
            this.listViewPersonen = new System.Windows.Forms.ListView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // columnHeaderVersichertennummer
            // 
            resources.ApplyResources(this.columnHeaderVersichertennummer, "columnHeaderVersichertennummer");
            // 
            // columnHeaderNachname
            // 
            resources.ApplyResources(this.columnHeaderNachname, "columnHeaderNachname");
            // 
            // columnHeaderVorname
            // 
            resources.ApplyResources(this.columnHeaderVorname, "columnHeaderVorname");
            // 
            // columnHeaderFruehererName
            // 
            resources.ApplyResources(this.columnHeaderFruehererName, "columnHeaderFruehererName");
            // 
            // columnHeaderGeschlecht
            // 
            resources.ApplyResources(this.columnHeaderGeschlecht, "columnHeaderGeschlecht");
            // 
            // columnHeaderGeburtsdatum
            // 
            resources.ApplyResources(this.columnHeaderGeburtsdatum, "columnHeaderGeburtsdatum");
            // 
            // columnHeaderGeburtsort
            // 
            resources.ApplyResources(this.columnHeaderGeburtsort, "columnHeaderGeburtsort");
            // 
            // columnHeaderNationalitaet
            // 
            resources.ApplyResources(this.columnHeaderNationalitaet, "columnHeaderNationalitaet");
            // 
            // labelHinweis
            // 
            resources.ApplyResources(this.labelHinweis, "labelHinweis");
            this.labelHinweis.Name = "labelHinweis";
            // 
            // listViewPersonen
            // 
            resources.ApplyResources(this.listViewPersonen, "listViewPersonen");
            this.listViewPersonen.Name = "listViewPersonen";
            this.listViewPersonen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderVersichertennummer,
            this.columnHeaderNachname,
            this.columnHeaderVorname,
            this.columnHeaderFruehererName,
            this.columnHeaderGeschlecht,
            this.columnHeaderGeburtsdatum,
            this.columnHeaderGeburtsort,
            this.columnHeaderNationalitaet});
            this.listViewPersonen.FullRowSelect = true;
            this.listViewPersonen.HideSelection = false;
            this.listViewPersonen.MultiSelect = false;
            this.listViewPersonen.UseCompatibleStateImageBehavior = false;
            this.listViewPersonen.View = System.Windows.Forms.View.Details;
            this.listViewPersonen.SelectedIndexChanged += new System.EventHandler(this.listViewPersonen_SelectedIndexChanged);
            this.listViewPersonen.DoubleClick += new System.EventHandler(this.listViewPersonen_DoubleClick);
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
            // UPIPersonFoundListDlg
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAbbrechen;
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listViewPersonen);
            this.Controls.Add(this.labelHinweis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UPIPersonFoundListDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ColumnHeader columnHeaderVersichertennummer;
        private System.Windows.Forms.ColumnHeader columnHeaderNachname;
        private System.Windows.Forms.ColumnHeader columnHeaderVorname;
        private System.Windows.Forms.ColumnHeader columnHeaderFruehererName;
        private System.Windows.Forms.ColumnHeader columnHeaderGeschlecht;
        private System.Windows.Forms.ColumnHeader columnHeaderGeburtsdatum;
        private System.Windows.Forms.ColumnHeader columnHeaderGeburtsort;
        private System.Windows.Forms.ColumnHeader columnHeaderNationalitaet;
        private System.Windows.Forms.Label labelHinweis;
        private System.Windows.Forms.ListView listViewPersonen;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAbbrechen;
    }
}
