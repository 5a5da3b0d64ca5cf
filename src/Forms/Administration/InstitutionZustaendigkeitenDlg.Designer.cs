namespace EVSARA.Forms.Administration
{
    partial class InstitutionZustaendigkeitenDlg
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstitutionZustaendigkeitenDlg));
            Concevis.Windows.Controls.ListViewColumnSorter listViewColumnSorter1 = new Concevis.Windows.Controls.ListViewColumnSorter();
            this.dbListView = new Concevis.Windows.Controls.Db.CDbListView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblInfoText = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dbListView
            // 
            this.dbListView.AllowColumnReorder = true;
            resources.ApplyResources(this.dbListView, "dbListView");
            this.dbListView.EnableSorting = true;
            this.dbListView.FullRowSelect = true;
            this.dbListView.HideSelection = false;
            listViewColumnSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
            listViewColumnSorter1.SortColumn = 0;
            this.dbListView.ListViewColumnSorter = listViewColumnSorter1;
            this.dbListView.Name = "dbListView";
            this.dbListView.Order = System.Windows.Forms.SortOrder.Ascending;
            this.dbListView.SortColumn = 0;
            this.dbListView.UseCompatibleStateImageBehavior = false;
            this.dbListView.View = System.Windows.Forms.View.Details;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EVSARA.Properties.Resources.IMG_HINWEIS;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblInfoText
            // 
            resources.ApplyResources(this.lblInfoText, "lblInfoText");
            this.lblInfoText.Name = "lblInfoText";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // InstitutionZustaendigkeitenDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblInfoText);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dbListView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstitutionZustaendigkeitenDlg";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InstitutionZustaendigkeitenDlg_FormClosing);
            this.Load += new System.EventHandler(this.InstitutionZustaendigkeitenDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Concevis.Windows.Controls.Db.CDbListView dbListView;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblInfoText;
        private System.Windows.Forms.Button button1;
    }
}
