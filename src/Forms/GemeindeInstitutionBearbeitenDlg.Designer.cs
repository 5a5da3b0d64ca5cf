namespace EVSARA.Forms
{
	partial class GemeindeInstitutionBearbeitenDlg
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GemeindeInstitutionBearbeitenDlg));
			this.label1 = new System.Windows.Forms.Label();
			this.labelGemeindeCode = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxGemeindeCode = new System.Windows.Forms.TextBox();
			this.textBoxInstitutionsCode = new System.Windows.Forms.TextBox();
			this.textBoxDienstname = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.buttonGemeindeSuchen = new System.Windows.Forms.Button();
			this.buttonInstitutionSuchen = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.numericErhebungsjahr = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericErhebungsjahr)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.label1.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// labelGemeindeCode
			// 
			resources.ApplyResources(this.labelGemeindeCode, "labelGemeindeCode");
			this.labelGemeindeCode.Name = "labelGemeindeCode";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// textBoxGemeindeCode
			// 
			resources.ApplyResources(this.textBoxGemeindeCode, "textBoxGemeindeCode");
			this.textBoxGemeindeCode.Name = "textBoxGemeindeCode";
			this.textBoxGemeindeCode.ReadOnly = true;
			// 
			// textBoxInstitutionsCode
			// 
			resources.ApplyResources(this.textBoxInstitutionsCode, "textBoxInstitutionsCode");
			this.textBoxInstitutionsCode.Name = "textBoxInstitutionsCode";
			this.textBoxInstitutionsCode.ReadOnly = true;
			// 
			// textBoxDienstname
			// 
			resources.ApplyResources(this.textBoxDienstname, "textBoxDienstname");
			this.textBoxDienstname.Name = "textBoxDienstname";
			this.textBoxDienstname.ReadOnly = true;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Black;
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// buttonGemeindeSuchen
			// 
			this.buttonGemeindeSuchen.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
			resources.ApplyResources(this.buttonGemeindeSuchen, "buttonGemeindeSuchen");
			this.buttonGemeindeSuchen.Name = "buttonGemeindeSuchen";
			this.buttonGemeindeSuchen.UseVisualStyleBackColor = true;
			this.buttonGemeindeSuchen.Click += new System.EventHandler(this.buttonGemeindeSuchen_Click);
			// 
			// buttonInstitutionSuchen
			// 
			this.buttonInstitutionSuchen.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
			resources.ApplyResources(this.buttonInstitutionSuchen, "buttonInstitutionSuchen");
			this.buttonInstitutionSuchen.Name = "buttonInstitutionSuchen";
			this.buttonInstitutionSuchen.UseVisualStyleBackColor = true;
			this.buttonInstitutionSuchen.Click += new System.EventHandler(this.buttonInstitutionSuchen_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// numericErhebungsjahr
			// 
			resources.ApplyResources(this.numericErhebungsjahr, "numericErhebungsjahr");
			this.numericErhebungsjahr.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
			this.numericErhebungsjahr.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
			this.numericErhebungsjahr.Name = "numericErhebungsjahr";
			this.numericErhebungsjahr.Value = new decimal(new int[] { 2000, 0, 0, 0 });
			// 
			// GemeindeInstitutionBearbeitenDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.numericErhebungsjahr);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonInstitutionSuchen);
			this.Controls.Add(this.buttonGemeindeSuchen);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxDienstname);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBoxInstitutionsCode);
			this.Controls.Add(this.textBoxGemeindeCode);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelGemeindeCode);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GemeindeInstitutionBearbeitenDlg";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.GemeindeInstutitionBearbeitenDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericErhebungsjahr)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelGemeindeCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxGemeindeCode;
		private System.Windows.Forms.TextBox textBoxInstitutionsCode;
		private System.Windows.Forms.TextBox textBoxDienstname;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button buttonGemeindeSuchen;
		private System.Windows.Forms.Button buttonInstitutionSuchen;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericErhebungsjahr;
	}
}
