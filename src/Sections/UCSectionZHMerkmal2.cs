/*
 * A panel page shows eleven feature checkboxes under four headed groups, plus a free-text box, and
 * ties each control to a dossier database value. The constructor passes this page's category and
 * section identifiers and resource strings to the base panel, then builds the layout. InitSection
 * pairs every control with its stored value through AddControl after the base setup.
 * UpdateControls and UpdateData add no logic of their own and only return or run the base
 * behaviour.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Concevis.Windows;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using EVSARA.DbControls;
using EVSARA.Entities;
using EVSARA.Properties;
using EVSARA.Services.Interfaces;

namespace EVSARA.Sections
{
	public class UCSectionZHMerkmal2 : UCSectionPanelBase
	{
		/// <summary> Erforderliche Designervariable. </summary>
		private IContainer components;

		private Label labelSection;

		private Label label2;

		private Label label1;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal17;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal16;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal15;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal14;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal13;

		private CDbTextBox textBoxZusatzfeld;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal20;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal19;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal18;

		private Label label3;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal21;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal22;

		private Label label4;

		private EVSARA.DbControls.CDbMerkmalCheckBox cbMerkmal23;

		/// <summary>
		/// The six base arguments name the category, then the section, each as a display name, a
		/// title and an ID.
		/// </summary>
		public UCSectionZHMerkmal2()
			: base(Resources.IDS_CATEGORY_NAME_ZUSATZFRAGEN_KT_ZH, Resources.IDS_CATEGORY_TITLE_ZUSATZFRAGEN_KT_ZH, EVSARA.Services.Interfaces.CategoryID.ZUSATZFRAGEN_KT_ZURICH, Resources.IDS_SECTION_NAME_MERKMALE_SEITE_2, Resources.IDS_SECTION_TITLE_MERKMALE_SEITE_2, EVSARA.Services.Interfaces.SectionID.ZH_MERKMALE_2)
		{
			InitializeComponent();
		}

		public override void InitSection()
		{
			// The base initialization runs first, so the page's own bindings are added afterwards.
			base.InitSection();
			// Each checkbox number is the same as its row index: cbMerkmal13 reads
			// ShMerkmalDbRow[13]. A new cbMerkmal24 would need row 24.
			AddControl(cbMerkmal13, ShDossierEx.ShMerkmalDbRow[13].GetDbValue("wert"));
			AddControl(cbMerkmal14, ShDossierEx.ShMerkmalDbRow[14].GetDbValue("wert"));
			AddControl(cbMerkmal15, ShDossierEx.ShMerkmalDbRow[15].GetDbValue("wert"));
			AddControl(cbMerkmal16, ShDossierEx.ShMerkmalDbRow[16].GetDbValue("wert"));
			AddControl(cbMerkmal17, ShDossierEx.ShMerkmalDbRow[17].GetDbValue("wert"));
			AddControl(cbMerkmal18, ShDossierEx.ShMerkmalDbRow[18].GetDbValue("wert"));
			AddControl(cbMerkmal19, ShDossierEx.ShMerkmalDbRow[19].GetDbValue("wert"));
			AddControl(cbMerkmal20, ShDossierEx.ShMerkmalDbRow[20].GetDbValue("wert"));
			AddControl(cbMerkmal21, ShDossierEx.ShMerkmalDbRow[21].GetDbValue("wert"));
			AddControl(cbMerkmal22, ShDossierEx.ShMerkmalDbRow[22].GetDbValue("wert"));
			AddControl(cbMerkmal23, ShDossierEx.ShMerkmalDbRow[23].GetDbValue("wert"));
			// The text box reads from the separate additional-field rows, at index 110, not from
			// the feature rows.
			AddControl(textBoxZusatzfeld, ShDossierEx.ShDossierZusatzfeldDbRow[110].GetDbValue("wert"));
		}

		public override void UpdateControls()
		{
			base.UpdateControls();
		}

		public override bool UpdateData()
		{
			// Returns the base result unchanged, so this page adds no checks of its own.
			return base.UpdateData();
		}

		/// <summary> Die verwendeten Ressourcen bereinigen. </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in InitializeComponent, so the null check is what keeps
			// this call from failing.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary> Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden. </summary>
		private void InitializeComponent()
		{
			labelSection = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			cbMerkmal17 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			cbMerkmal16 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			cbMerkmal15 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			cbMerkmal14 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			cbMerkmal13 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			textBoxZusatzfeld = new Concevis.Windows.Controls.Db.CDbTextBox();
			cbMerkmal20 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			cbMerkmal19 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			cbMerkmal18 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			label3 = new System.Windows.Forms.Label();
			cbMerkmal21 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			cbMerkmal22 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			label4 = new System.Windows.Forms.Label();
			cbMerkmal23 = new EVSARA.DbControls.CDbMerkmalCheckBox();
			SuspendLayout();
			//
			// labelSection
			//
			labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
			labelSection.ForeColor = System.Drawing.Color.White;
			labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			labelSection.Location = new System.Drawing.Point(12, 12);
			labelSection.Name = "labelSection";
			labelSection.Size = new System.Drawing.Size(630, 18);
			labelSection.TabIndex = 179;
			labelSection.Tag = "";
			labelSection.Text = "Weitere Merkmale und Probleme";
			labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label2
			//
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label2.Location = new System.Drawing.Point(310, 48);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(205, 14);
			label2.TabIndex = 188;
			label2.Text = "Sozialversicherung, Sozialleistung";
			//
			// label1
			//
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label1.Location = new System.Drawing.Point(12, 48);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(195, 14);
			label1.TabIndex = 187;
			label1.Text = "zu geringes Erwerbseinkommen";
			//
			// cbMerkmal17
			//
			cbMerkmal17.AutoSize = true;
			cbMerkmal17.Location = new System.Drawing.Point(15, 182);
			cbMerkmal17.Name = "cbMerkmal17";
			cbMerkmal17.Size = new System.Drawing.Size(103, 17);
			cbMerkmal17.TabIndex = 193;
			cbMerkmal17.Text = "andere Situation";
			cbMerkmal17.UseVisualStyleBackColor = true;
			//
			// cbMerkmal16
			//
			cbMerkmal16.AutoSize = true;
			cbMerkmal16.Location = new System.Drawing.Point(15, 157);
			cbMerkmal16.Name = "cbMerkmal16";
			cbMerkmal16.Size = new System.Drawing.Size(164, 17);
			cbMerkmal16.TabIndex = 192;
			cbMerkmal16.Text = "bei teilweiser Erwerbstätigkeit";
			cbMerkmal16.UseVisualStyleBackColor = true;
			//
			// cbMerkmal15
			//
			cbMerkmal15.AutoSize = true;
			cbMerkmal15.Location = new System.Drawing.Point(15, 133);
			cbMerkmal15.Name = "cbMerkmal15";
			cbMerkmal15.Size = new System.Drawing.Size(112, 17);
			cbMerkmal15.TabIndex = 191;
			cbMerkmal15.Text = "infolge Ausbildung";
			cbMerkmal15.UseVisualStyleBackColor = true;
			//
			// cbMerkmal14
			//
			cbMerkmal14.AutoSize = true;
			cbMerkmal14.Location = new System.Drawing.Point(15, 109);
			cbMerkmal14.Name = "cbMerkmal14";
			cbMerkmal14.Size = new System.Drawing.Size(278, 17);
			cbMerkmal14.TabIndex = 190;
			cbMerkmal14.Text = "selbstständig erwerbend (ungenügendes Einkommen)";
			cbMerkmal14.UseVisualStyleBackColor = true;
			//
			// cbMerkmal13
			//
			cbMerkmal13.AutoSize = true;
			cbMerkmal13.Location = new System.Drawing.Point(15, 84);
			cbMerkmal13.Name = "cbMerkmal13";
			cbMerkmal13.Size = new System.Drawing.Size(152, 17);
			cbMerkmal13.TabIndex = 189;
			cbMerkmal13.Text = "trotz voller Erwerbstätigkeit";
			cbMerkmal13.UseVisualStyleBackColor = true;
			//
			// textBoxZusatzfeld
			//
			textBoxZusatzfeld.BackColor = System.Drawing.SystemColors.Window;
			textBoxZusatzfeld.ForeColor = System.Drawing.SystemColors.WindowText;
			textBoxZusatzfeld.Location = new System.Drawing.Point(15, 333);
			textBoxZusatzfeld.Multiline = true;
			textBoxZusatzfeld.Name = "textBoxZusatzfeld";
			textBoxZusatzfeld.NormalBackColor = System.Drawing.SystemColors.Window;
			textBoxZusatzfeld.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			textBoxZusatzfeld.Size = new System.Drawing.Size(627, 119);
			textBoxZusatzfeld.TabIndex = 194;
			//
			// cbMerkmal20
			//
			cbMerkmal20.AutoSize = true;
			cbMerkmal20.Location = new System.Drawing.Point(313, 133);
			cbMerkmal20.Name = "cbMerkmal20";
			cbMerkmal20.Size = new System.Drawing.Size(131, 17);
			cbMerkmal20.TabIndex = 197;
			cbMerkmal20.Text = "Zahlung unterbrochen";
			cbMerkmal20.UseVisualStyleBackColor = true;
			//
			// cbMerkmal19
			//
			cbMerkmal19.AutoSize = true;
			cbMerkmal19.Location = new System.Drawing.Point(313, 109);
			cbMerkmal19.Name = "cbMerkmal19";
			cbMerkmal19.Size = new System.Drawing.Size(188, 17);
			cbMerkmal19.TabIndex = 196;
			cbMerkmal19.Text = "beantragt, ausstehender Bescheid";
			cbMerkmal19.UseVisualStyleBackColor = true;
			//
			// cbMerkmal18
			//
			cbMerkmal18.AutoSize = true;
			cbMerkmal18.Location = new System.Drawing.Point(313, 84);
			cbMerkmal18.Name = "cbMerkmal18";
			cbMerkmal18.Size = new System.Drawing.Size(219, 17);
			cbMerkmal18.TabIndex = 195;
			cbMerkmal18.Text = "Sozialversicherungsleistung ungenügend";
			cbMerkmal18.UseVisualStyleBackColor = true;
			//
			// label3
			//
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label3.Location = new System.Drawing.Point(12, 222);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(97, 14);
			label3.TabIndex = 198;
			label3.Text = "Überschuldung";
			//
			// cbMerkmal21
			//
			cbMerkmal21.AutoSize = true;
			cbMerkmal21.Location = new System.Drawing.Point(15, 252);
			cbMerkmal21.Name = "cbMerkmal21";
			cbMerkmal21.Size = new System.Drawing.Size(71, 17);
			cbMerkmal21.TabIndex = 199;
			cbMerkmal21.Text = "Schulden";
			cbMerkmal21.UseVisualStyleBackColor = true;
			//
			// cbMerkmal22
			//
			cbMerkmal22.AutoSize = true;
			cbMerkmal22.Location = new System.Drawing.Point(313, 252);
			cbMerkmal22.Name = "cbMerkmal22";
			cbMerkmal22.Size = new System.Drawing.Size(188, 17);
			cbMerkmal22.TabIndex = 201;
			cbMerkmal22.Text = "mangelnde berufliche Qualifikation";
			cbMerkmal22.UseVisualStyleBackColor = true;
			//
			// label4
			//
			label4.AutoSize = true;
			label4.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label4.Location = new System.Drawing.Point(310, 222);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(219, 14);
			label4.TabIndex = 200;
			label4.Text = "Berufliche / Sprachliche Qualifikation";
			//
			// cbMerkmal23
			//
			cbMerkmal23.AutoSize = true;
			cbMerkmal23.Location = new System.Drawing.Point(313, 276);
			cbMerkmal23.Name = "cbMerkmal23";
			cbMerkmal23.Size = new System.Drawing.Size(196, 17);
			cbMerkmal23.TabIndex = 202;
			cbMerkmal23.Text = "mangelnde sprachliche Qualifikation";
			cbMerkmal23.UseVisualStyleBackColor = true;
			//
			// UCSectionZHMerkmal2
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(cbMerkmal23);
			Controls.Add(cbMerkmal22);
			Controls.Add(label4);
			Controls.Add(cbMerkmal21);
			Controls.Add(label3);
			Controls.Add(cbMerkmal20);
			Controls.Add(cbMerkmal19);
			Controls.Add(cbMerkmal18);
			Controls.Add(textBoxZusatzfeld);
			Controls.Add(cbMerkmal17);
			Controls.Add(cbMerkmal16);
			Controls.Add(cbMerkmal15);
			Controls.Add(cbMerkmal14);
			Controls.Add(cbMerkmal13);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(labelSection);
			Name = "UCSectionZHMerkmal2";
			Size = new System.Drawing.Size(654, 469);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
