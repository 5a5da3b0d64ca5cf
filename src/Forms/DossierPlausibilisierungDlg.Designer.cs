namespace EVSARA.Forms
{
  partial class DossierPlausibilisierungDlg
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossierPlausibilisierungDlg));
      this.textBoxShDossierJahr = new EVSARA.DbControls.CDbNumericTextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.comboBoxBenutzer = new Concevis.Windows.Controls.Db.CDbComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // textBoxShDossierJahr
      // 
      this.textBoxShDossierJahr.BackColor = System.Drawing.SystemColors.Window;
      this.textBoxShDossierJahr.ForceUpdatableWithNoUserInputSet = false;
      this.textBoxShDossierJahr.ForeColor = System.Drawing.SystemColors.WindowText;
      resources.ApplyResources(this.textBoxShDossierJahr, "textBoxShDossierJahr");
      this.textBoxShDossierJahr.MaxValue = null;
      this.textBoxShDossierJahr.MinLength = 0;
      this.textBoxShDossierJahr.MinValue = null;
      this.textBoxShDossierJahr.Name = "textBoxShDossierJahr";
      this.textBoxShDossierJahr.NormalBackColor = System.Drawing.SystemColors.Window;
      this.textBoxShDossierJahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
      this.textBoxShDossierJahr.Tag = "V01.01;j";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // comboBoxBenutzer
      // 
      this.comboBoxBenutzer.AllowDelete = false;
      this.comboBoxBenutzer.BackColor = System.Drawing.SystemColors.Window;
      this.comboBoxBenutzer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxBenutzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxBenutzer.ForeColor = System.Drawing.SystemColors.WindowText;
      this.comboBoxBenutzer.FormattingEnabled = true;
      resources.ApplyResources(this.comboBoxBenutzer, "comboBoxBenutzer");
      this.comboBoxBenutzer.Name = "comboBoxBenutzer";
      this.comboBoxBenutzer.NormalBackColor = System.Drawing.SystemColors.Window;
      this.comboBoxBenutzer.Sorted = true;
      this.comboBoxBenutzer.Tag = "";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // DossierPlausibilisierungDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.comboBoxBenutzer);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.textBoxShDossierJahr);
      this.Controls.Add(this.label7);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DossierPlausibilisierungDlg";
      this.ShowIcon = false;
      this.Load += new System.EventHandler(this.DossierPlausibilisierungDlg_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private EVSARA.DbControls.CDbNumericTextBox textBoxShDossierJahr;
    private System.Windows.Forms.Label label7;
    private Concevis.Windows.Controls.Db.CDbComboBox comboBoxBenutzer;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
  }
}
