namespace EVSARA.Forms
{
    partial class SuchenDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuchenDlg));
            this.labelSuchen = new System.Windows.Forms.Label();
            this.textBoxSuchen = new System.Windows.Forms.TextBox();
            this.labelErhebungsjahr = new System.Windows.Forms.Label();
            this.numericErhebungsjahr = new System.Windows.Forms.NumericUpDown();
            this.listViewErgebnis = new System.Windows.Forms.ListView();
            this.columnHeaderCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericErhebungsjahr)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSuchen
            // 
            resources.ApplyResources(this.labelSuchen, "labelSuchen");
            this.labelSuchen.Name = "labelSuchen";
            // 
            // textBoxSuchen
            // 
            resources.ApplyResources(this.textBoxSuchen, "textBoxSuchen");
            this.textBoxSuchen.Name = "textBoxSuchen";
            this.textBoxSuchen.TextChanged += new System.EventHandler(this.textBoxSuchen_TextChanged);
            // 
            // labelErhebungsjahr
            // 
            resources.ApplyResources(this.labelErhebungsjahr, "labelErhebungsjahr");
            this.labelErhebungsjahr.Name = "labelErhebungsjahr";
            // 
            // numericErhebungsjahr
            // 
            resources.ApplyResources(this.numericErhebungsjahr, "numericErhebungsjahr");
            this.numericErhebungsjahr.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.numericErhebungsjahr.Minimum = new decimal(new int[] { 1990, 0, 0, 0 });
            this.numericErhebungsjahr.Name = "numericErhebungsjahr";
            this.numericErhebungsjahr.Value = new decimal(new int[] { 1990, 0, 0, 0 });
            // 
            // listViewErgebnis
            // 
            resources.ApplyResources(this.listViewErgebnis, "listViewErgebnis");
            this.listViewErgebnis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCode,
            this.columnHeaderBezeichnung});
            this.listViewErgebnis.FullRowSelect = true;
            this.listViewErgebnis.HideSelection = false;
            this.listViewErgebnis.MultiSelect = false;
            this.listViewErgebnis.Name = "listViewErgebnis";
            this.listViewErgebnis.UseCompatibleStateImageBehavior = false;
            this.listViewErgebnis.View = System.Windows.Forms.View.Details;
            this.listViewErgebnis.SelectedIndexChanged += new System.EventHandler(this.listViewErgebnis_SelectedIndexChanged);
            this.listViewErgebnis.DoubleClick += new System.EventHandler(this.listViewErgebnis_DoubleClick);
            // 
            // columnHeaderCode
            // 
            resources.ApplyResources(this.columnHeaderCode, "columnHeaderCode");
            // 
            // columnHeaderBezeichnung
            // 
            resources.ApplyResources(this.columnHeaderBezeichnung, "columnHeaderBezeichnung");
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAbbrechen
            // 
            resources.ApplyResources(this.buttonAbbrechen, "buttonAbbrechen");
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            // 
            // SuchenDlg
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAbbrechen;
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listViewErgebnis);
            this.Controls.Add(this.numericErhebungsjahr);
            this.Controls.Add(this.labelErhebungsjahr);
            this.Controls.Add(this.textBoxSuchen);
            this.Controls.Add(this.labelSuchen);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuchenDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SuchenDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericErhebungsjahr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelSuchen;
        private System.Windows.Forms.TextBox textBoxSuchen;
        private System.Windows.Forms.Label labelErhebungsjahr;
        private System.Windows.Forms.NumericUpDown numericErhebungsjahr;
        private System.Windows.Forms.ListView listViewErgebnis;
        private System.Windows.Forms.ColumnHeader columnHeaderCode;
        private System.Windows.Forms.ColumnHeader columnHeaderBezeichnung;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAbbrechen;
    }
}
