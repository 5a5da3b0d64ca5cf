/*
 * A modal options dialog. The caller passes three availability flags, and on load every radio
 * option that depends on an unavailable flag is disabled and option 0 is preselected. The OK
 * button copies the checked radio button's numeric Tag into GEDOption, and the cancel button sets
 * it to -1. Both buttons carry DialogResult values, so a ShowDialog caller reads GEDOption after
 * the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EVSARA.Forms.Dalrivik
{
	public class GEDDlg : Form
	{
		readonly bool m_bDatumVonBis;
		readonly bool m_bTypeDoc;
		readonly bool m_bSubTypeDoc;

		private IContainer components = null;
		private GroupBox groupBoxOptions;
		private RadioButton rbCantonalNo;
		private Button btnInterrompre;
		private Button btnAccesGED;
		private RadioButton rbCantonalDateDuASousGroupe;
		private RadioButton rbCantonalDataDuAGroupe;
		private RadioButton rbCantonalSousGroupe;
		private RadioButton rbCantonalGroupe;
		private RadioButton rbCanonalDateDuA;

		public int GEDOption { get; private set; }

		public GEDDlg(bool bDatumVonBis, bool bTypeDoc, bool bSubTypeDoc)
		{
			InitializeComponent();
			m_bDatumVonBis = bDatumVonBis;
			m_bTypeDoc	   = bTypeDoc;
			m_bSubTypeDoc  = bSubTypeDoc;
		}

		private void GEDDlg_Load(object sender, EventArgs e)
		{
			// Without a date range, options 1, 4 and 5 are disabled.
			if (! m_bDatumVonBis)
			{
				rbCanonalDateDuA.Enabled			= false;
				rbCantonalDataDuAGroupe.Enabled		= false;
				rbCantonalDateDuASousGroupe.Enabled	= false;
			}

			// Without a document type, options 2 and 4 are disabled.
			if (! m_bTypeDoc)
			{
				rbCantonalGroupe.Enabled		 = false;
				rbCantonalDataDuAGroupe.Enabled  = false;
			}

			// Without a sub-type, options 3 and 5 are disabled.
			if (! m_bSubTypeDoc)
			{
				rbCantonalSousGroupe.Enabled		= false;
				rbCantonalDateDuASousGroupe.Enabled = false;
			}

			// Option 0 is never disabled, so it is always a valid default.
			rbCantonalNo.Checked = true;
		}

		private void btnAccesGED_Click(object sender, EventArgs e)
		{
			// OfType keeps only the radio buttons, which skips the two buttons in the same group
			// box.
			RadioButton btn = groupBoxOptions.Controls.OfType<RadioButton>().Where(c => c.Checked).FirstOrDefault();

			if (btn != null && btn.Tag != null)
			{
				int nOption;
				// A Tag of "4" gives GEDOption 4. If the parse fails, the previous value stays,
				// which is 0 on a new dialog.
				if (int.TryParse(btn.Tag.ToString(), out nOption))
					GEDOption = nOption;
			}
		}

		private void btnInterrompre_Click(object sender, EventArgs e)
		{
			GEDOption = -1;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			groupBoxOptions				= new GroupBox();
			btnInterrompre				= new Button();
			btnAccesGED					= new Button();
			rbCantonalDateDuASousGroupe	= new RadioButton();
			rbCantonalDataDuAGroupe		= new RadioButton();
			rbCantonalSousGroupe		= new RadioButton();
			rbCantonalGroupe			= new RadioButton();
			rbCanonalDateDuA			= new RadioButton();
			rbCantonalNo				= new RadioButton();
			groupBoxOptions.SuspendLayout();
			SuspendLayout();
			// 
			// groupBoxOptions
			// 
			groupBoxOptions.Controls.Add(btnInterrompre);
			groupBoxOptions.Controls.Add(btnAccesGED);
			groupBoxOptions.Controls.Add(rbCantonalDateDuASousGroupe);
			groupBoxOptions.Controls.Add(rbCantonalDataDuAGroupe);
			groupBoxOptions.Controls.Add(rbCantonalSousGroupe);
			groupBoxOptions.Controls.Add(rbCantonalGroupe);
			groupBoxOptions.Controls.Add(rbCanonalDateDuA);
			groupBoxOptions.Controls.Add(rbCantonalNo);
			groupBoxOptions.Location = new System.Drawing.Point(13, 13);
			groupBoxOptions.Name = "groupBoxOptions";
			groupBoxOptions.Size = new System.Drawing.Size(452, 172);
			groupBoxOptions.TabIndex = 0;
			groupBoxOptions.TabStop = false;
			groupBoxOptions.Text = "Options";
			// 
			// btnInterrompre
			// 
			btnInterrompre.DialogResult = DialogResult.Cancel;
			btnInterrompre.Location = new System.Drawing.Point(366, 50);
			btnInterrompre.Name = "btnInterrompre";
			btnInterrompre.Size = new System.Drawing.Size(80, 27);
			btnInterrompre.TabIndex = 7;
			btnInterrompre.Text = "interrompre";
			btnInterrompre.UseVisualStyleBackColor = true;
			btnInterrompre.Click += btnInterrompre_Click;
			// 
			// btnAccesGED
			// 
			btnAccesGED.DialogResult = DialogResult.OK;
			btnAccesGED.Location = new System.Drawing.Point(366, 17);
			btnAccesGED.Name = "btnAccesGED";
			btnAccesGED.Size = new System.Drawing.Size(80, 27);
			btnAccesGED.TabIndex = 6;
			btnAccesGED.Text = "Accès GED";
			btnAccesGED.UseVisualStyleBackColor = true;
			btnAccesGED.Click += btnAccesGED_Click;
			// 
			// rbCantonalDateDuASousGroupe
			// 
			rbCantonalDateDuASousGroupe.AutoSize = true;
			rbCantonalDateDuASousGroupe.Location = new System.Drawing.Point(7, 141);
			rbCantonalDateDuASousGroupe.Name = "rbCantonalDateDuASousGroupe";
			rbCantonalDateDuASousGroupe.Size = new System.Drawing.Size(236, 17);
			rbCantonalDateDuASousGroupe.TabIndex = 5;
			rbCantonalDateDuASousGroupe.TabStop = true;
			rbCantonalDateDuASousGroupe.Tag = "5";
			rbCantonalDateDuASousGroupe.Text = "N° cantonal + Date du ... à ... + Sous-groupe";
			rbCantonalDateDuASousGroupe.UseVisualStyleBackColor = true;
			// 
			// rbCantonalDataDuAGroupe
			// 
			rbCantonalDataDuAGroupe.AutoSize = true;
			rbCantonalDataDuAGroupe.Location = new System.Drawing.Point(7, 117);
			rbCantonalDataDuAGroupe.Name = "rbCantonalDataDuAGroupe";
			rbCantonalDataDuAGroupe.Size = new System.Drawing.Size(211, 17);
			rbCantonalDataDuAGroupe.TabIndex = 4;
			rbCantonalDataDuAGroupe.TabStop = true;
			rbCantonalDataDuAGroupe.Tag = "4";
			rbCantonalDataDuAGroupe.Text = "N° cantonal + Date du ... à ... + Groupe";
			rbCantonalDataDuAGroupe.UseVisualStyleBackColor = true;
			// 
			// rbCantonalSousGroupe
			// 
			rbCantonalSousGroupe.AutoSize = true;
			rbCantonalSousGroupe.Location = new System.Drawing.Point(7, 93);
			rbCantonalSousGroupe.Name = "rbCantonalSousGroupe";
			rbCantonalSousGroupe.Size = new System.Drawing.Size(153, 17);
			rbCantonalSousGroupe.TabIndex = 3;
			rbCantonalSousGroupe.TabStop = true;
			rbCantonalSousGroupe.Tag = "3";
			rbCantonalSousGroupe.Text = "N° cantonal + Sous-groupe";
			rbCantonalSousGroupe.UseVisualStyleBackColor = true;
			// 
			// rbCantonalGroupe
			// 
			rbCantonalGroupe.AutoSize = true;
			rbCantonalGroupe.Location = new System.Drawing.Point(7, 68);
			rbCantonalGroupe.Name = "rbCantonalGroupe";
			rbCantonalGroupe.Size = new System.Drawing.Size(128, 17);
			rbCantonalGroupe.TabIndex = 2;
			rbCantonalGroupe.TabStop = true;
			rbCantonalGroupe.Tag = "2";
			rbCantonalGroupe.Text = "N° cantonal + Groupe";
			rbCantonalGroupe.UseVisualStyleBackColor = true;
			// 
			// rbCanonalDateDuA
			// 
			rbCanonalDateDuA.AutoSize = true;
			rbCanonalDateDuA.Location = new System.Drawing.Point(7, 45);
			rbCanonalDateDuA.Name = "rbCanonalDateDuA";
			rbCanonalDateDuA.Size = new System.Drawing.Size(164, 17);
			rbCanonalDateDuA.TabIndex = 1;
			rbCanonalDateDuA.TabStop = true;
			rbCanonalDateDuA.Tag = "1";
			rbCanonalDateDuA.Text = "N° cantonal + Date du ... à ...";
			rbCanonalDateDuA.UseVisualStyleBackColor = true;
			// 
			// rbCantonalNo
			// 
			rbCantonalNo.AutoSize = true;
			rbCantonalNo.Location = new System.Drawing.Point(7, 22);
			rbCantonalNo.Name = "rbCantonalNo";
			rbCantonalNo.Size = new System.Drawing.Size(81, 17);
			rbCantonalNo.TabIndex = 0;
			rbCantonalNo.TabStop = true;
			rbCantonalNo.Tag = "0";
			rbCantonalNo.Text = "N° cantonal";
			rbCantonalNo.UseVisualStyleBackColor = true;
			// 
			// GEDDlg
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(477, 194);
			Controls.Add(groupBoxOptions);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "GEDDlg";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "GED";
			Load += GEDDlg_Load;
			groupBoxOptions.ResumeLayout(false);
			groupBoxOptions.PerformLayout();
			ResumeLayout(false);
		}
	}
}
