namespace EVSARA.Forms
{
	partial class GemeindeInstitutionscodeEinrichtenDlg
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
			this.components = new System.ComponentModel.Container();
			Concevis.Windows.Controls.ListViewColumnSorter listViewColumnSorter1 = new Concevis.Windows.Controls.ListViewColumnSorter();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GemeindeInstitutionscodeEinrichtenDlg));
			this.dbListView = new Concevis.Windows.Controls.Db.CDbListView();
			this.btnNeu = new System.Windows.Forms.Button();
			this.btnLoeschen = new System.Windows.Forms.Button();
			this.buttonAusnahme = new System.Windows.Forms.Button();
			this.buttonBeenden = new System.Windows.Forms.Button();
			this.numericErhebungsjahr = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericErhebungsjahr)).BeginInit();
			this.SuspendLayout();
			// 
			// dbListView
			// 
			this.dbListView.AllowColumnReorder = true;
			this.dbListView.EnableSorting = true;
			this.dbListView.FullRowSelect = true;
			this.dbListView.HideSelection = false;
			listViewColumnSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
			listViewColumnSorter1.SortColumn = 0;
			this.dbListView.ListViewColumnSorter = listViewColumnSorter1;
			resources.ApplyResources(this.dbListView, "dbListView");
			this.dbListView.Name = "dbListView";
			this.dbListView.Order = System.Windows.Forms.SortOrder.Ascending;
			this.dbListView.SortColumn = 0;
			this.dbListView.UseCompatibleStateImageBehavior = false;
			this.dbListView.View = System.Windows.Forms.View.Details;
			this.dbListView.SelectedIndexChanged += new System.EventHandler(this.dbListView_SelectedIndexChanged);
			this.dbListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dbListView_MouseDoubleClick);
			// 
			// btnNeu
			// 
			resources.ApplyResources(this.btnNeu, "btnNeu");
			this.btnNeu.Name = "btnNeu";
			this.btnNeu.UseVisualStyleBackColor = true;
			this.btnNeu.Click += new System.EventHandler(this.btnNeu_Click);
			// 
			// btnLoeschen
			// 
			resources.ApplyResources(this.btnLoeschen, "btnLoeschen");
			this.btnLoeschen.Name = "btnLoeschen";
			this.btnLoeschen.UseVisualStyleBackColor = true;
			this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
			// 
			// buttonAusnahme
			// 
			resources.ApplyResources(this.buttonAusnahme, "buttonAusnahme");
			this.buttonAusnahme.Name = "buttonAusnahme";
			this.buttonAusnahme.UseVisualStyleBackColor = true;
			this.buttonAusnahme.Click += new System.EventHandler(this.buttonAusnahme_Click);
			// 
			// buttonBeenden
			// 
			this.buttonBeenden.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonBeenden, "buttonBeenden");
			this.buttonBeenden.Name = "buttonBeenden";
			this.buttonBeenden.UseVisualStyleBackColor = true;
			// 
			// numericErhebungsjahr
			// 
			resources.ApplyResources(this.numericErhebungsjahr, "numericErhebungsjahr");
			this.numericErhebungsjahr.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
			this.numericErhebungsjahr.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
			this.numericErhebungsjahr.Name = "numericErhebungsjahr";
			this.numericErhebungsjahr.Value = new decimal(new int[] { 2000, 0, 0, 0 });
			this.numericErhebungsjahr.ValueChanged += new System.EventHandler(this.numericErhebungsjahr_ValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// GemeindeInstitutionscodeEinrichtenDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonBeenden;
			this.Controls.Add(this.numericErhebungsjahr);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonBeenden);
			this.Controls.Add(this.buttonAusnahme);
			this.Controls.Add(this.btnLoeschen);
			this.Controls.Add(this.btnNeu);
			this.Controls.Add(this.dbListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GemeindeInstitutionscodeEinrichtenDlg";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GemeindeInstitutionscodeEinrichtenDlg_FormClosing);
			this.Load += new System.EventHandler(this.GemeindeInstitutionscodeEinrichtenDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericErhebungsjahr)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Concevis.Windows.Controls.Db.CDbListView dbListView;
		private System.Windows.Forms.Button btnNeu;
		private System.Windows.Forms.Button btnLoeschen;
		private System.Windows.Forms.Button buttonAusnahme;
		private System.Windows.Forms.Button buttonBeenden;
		private System.Windows.Forms.NumericUpDown numericErhebungsjahr;
		private System.Windows.Forms.Label label2;
	}
}
