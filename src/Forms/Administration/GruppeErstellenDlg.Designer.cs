namespace EVSARA.Forms.Administration
{
    partial class GruppeErstellenDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GruppeErstellenDlg));
            this.labelGruppenBez = new System.Windows.Forms.Label();
            this.textBoxGruppenBez = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOkCancel
            // 
            resources.ApplyResources(this.panelOkCancel, "panelOkCancel");
            // 
            // labelGruppenBez
            // 
            resources.ApplyResources(this.labelGruppenBez, "labelGruppenBez");
            this.labelGruppenBez.Name = "labelGruppenBez";
            // 
            // textBoxGruppenBez
            // 
            resources.ApplyResources(this.textBoxGruppenBez, "textBoxGruppenBez");
            this.textBoxGruppenBez.Name = "textBoxGruppenBez";
            // 
            // GruppeErstellenDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelGruppenBez);
            this.Controls.Add(this.textBoxGruppenBez);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GruppeErstellenDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelGruppenBez;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxGruppenBez;
    }
}
