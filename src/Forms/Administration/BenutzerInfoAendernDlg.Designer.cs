namespace EVSARA.Forms.Administration
{
    partial class BenutzerInfoAendernDlg
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BenutzerInfoAendernDlg));
            this.SuspendLayout();
            // 
            // BenutzerInfoAendernDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BenutzerInfoAendernDlg";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
