namespace EVSARA.Forms
{
    partial class Board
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Board));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewPhase = new System.Windows.Forms.TreeView();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ucDetailListViewDossier1 = new EVSARA.DetailListViews.UCDetailListViewDossier();
            this.textBoxMeldung = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeViewPhase);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // treeViewPhase
            // 
            resources.ApplyResources(this.treeViewPhase, "treeViewPhase");
            this.treeViewPhase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewPhase.ImageList = this.imageListTreeView;
            this.treeViewPhase.Name = "treeViewPhase";
            this.treeViewPhase.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPhase_AfterSelect);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "cross_red.png");
            this.imageListTreeView.Images.SetKeyName(1, "navigate_green.png");
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.ucDetailListViewDossier1);
            this.splitContainer2.Panel2.Controls.Add(this.textBoxMeldung);
            // 
            // ucDetailListViewDossier1
            // 
            this.ucDetailListViewDossier1.BoardId = 0;
            resources.ApplyResources(this.ucDetailListViewDossier1, "ucDetailListViewDossier1");
            this.ucDetailListViewDossier1.DossierEdited = false;
            this.ucDetailListViewDossier1.Erhebungsjahr = 0;
            ((System.Windows.Forms.Control)(this.ucDetailListViewDossier1)).Name = "ucDetailListViewDossier1";
            this.ucDetailListViewDossier1.TopicName = "";
            this.ucDetailListViewDossier1.UserConfigKeyName = "";
            // 
            // textBoxMeldung
            // 
            resources.ApplyResources(this.textBoxMeldung, "textBoxMeldung");
            this.textBoxMeldung.Name = "textBoxMeldung";
            this.textBoxMeldung.ReadOnly = true;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // Board
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Board";
            this.ShowIcon = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Board_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewPhase;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageListTreeView;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private EVSARA.DetailListViews.UCDetailListViewDossier ucDetailListViewDossier1;
        private System.Windows.Forms.TextBox textBoxMeldung;
    }
}
