namespace EVSARA.Sections
{
    using CDbMerkmalCheckBox = EVSARA.DbControls.CDbMerkmalCheckBox;

    partial class UCSectionZHMerkmal1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelSection;
        private System.Windows.Forms.Label label1;
        private CDbMerkmalCheckBox cbMerkmal1;
        private CDbMerkmalCheckBox cbMerkmal2;
        private CDbMerkmalCheckBox cbMerkmal3;
        private CDbMerkmalCheckBox cbMerkmal4;
        private CDbMerkmalCheckBox cbMerkmal5;
        private CDbMerkmalCheckBox cbMerkmal6;
        private System.Windows.Forms.Label label2;
        private CDbMerkmalCheckBox cbMerkmal7;
        private CDbMerkmalCheckBox cbMerkmal8;
        private CDbMerkmalCheckBox cbMerkmal9;
        private CDbMerkmalCheckBox cbMerkmal10;
        private CDbMerkmalCheckBox cbMerkmal11;
        private CDbMerkmalCheckBox cbMerkmal12;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxZusatzfeld;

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
            this.labelSection = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMerkmal1 = new CDbMerkmalCheckBox();
            this.cbMerkmal2 = new CDbMerkmalCheckBox();
            this.cbMerkmal3 = new CDbMerkmalCheckBox();
            this.cbMerkmal4 = new CDbMerkmalCheckBox();
            this.cbMerkmal5 = new CDbMerkmalCheckBox();
            this.cbMerkmal6 = new CDbMerkmalCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMerkmal12 = new CDbMerkmalCheckBox();
            this.cbMerkmal11 = new CDbMerkmalCheckBox();
            this.cbMerkmal10 = new CDbMerkmalCheckBox();
            this.cbMerkmal9 = new CDbMerkmalCheckBox();
            this.cbMerkmal8 = new CDbMerkmalCheckBox();
            this.cbMerkmal7 = new CDbMerkmalCheckBox();
            this.textBoxZusatzfeld = new Concevis.Windows.Controls.Db.CDbTextBox();

            this.SuspendLayout();

            // labelSection
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 12);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(630, 18);
            this.labelSection.TabIndex = 178;
            this.labelSection.Tag = "";
            this.labelSection.Text = "Weitere Merkmale und Probleme";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 14);
            this.label1.TabIndex = 179;
            this.label1.Tag = "";
            this.label1.Text = "Vollständige oder teilweise Erwerbsunfähigkeit";

            // cbMerkmal1
            this.cbMerkmal1.AutoSize = true;
            this.cbMerkmal1.Location = new System.Drawing.Point(15, 84);
            this.cbMerkmal1.Name = "cbMerkmal1";
            this.cbMerkmal1.Size = new System.Drawing.Size(151, 17);
            this.cbMerkmal1.TabIndex = 180;
            this.cbMerkmal1.Tag = "";
            this.cbMerkmal1.Text = "vollständig erwerbsunfähig";
            this.cbMerkmal1.UseVisualStyleBackColor = true;

            // cbMerkmal2
            this.cbMerkmal2.AutoSize = true;
            this.cbMerkmal2.Location = new System.Drawing.Point(15, 109);
            this.cbMerkmal2.Name = "cbMerkmal2";
            this.cbMerkmal2.Size = new System.Drawing.Size(154, 17);
            this.cbMerkmal2.TabIndex = 181;
            this.cbMerkmal2.Tag = "";
            this.cbMerkmal2.Text = "beschränkt erwerbsunfähig";
            this.cbMerkmal2.UseVisualStyleBackColor = true;

            // cbMerkmal3
            this.cbMerkmal3.AutoSize = true;
            this.cbMerkmal3.Location = new System.Drawing.Point(15, 133);
            this.cbMerkmal3.Name = "cbMerkmal3";
            this.cbMerkmal3.Size = new System.Drawing.Size(101, 17);
            this.cbMerkmal3.TabIndex = 182;
            this.cbMerkmal3.Tag = "";
            this.cbMerkmal3.Text = "Altersrentner/-in";
            this.cbMerkmal3.UseVisualStyleBackColor = true;

            // cbMerkmal4
            this.cbMerkmal4.AutoSize = true;
            this.cbMerkmal4.Location = new System.Drawing.Point(15, 157);
            this.cbMerkmal4.Name = "cbMerkmal4";
            this.cbMerkmal4.Size = new System.Drawing.Size(151, 17);
            this.cbMerkmal4.TabIndex = 183;
            this.cbMerkmal4.Tag = "";
            this.cbMerkmal4.Text = "wegen häuslicher Bindung";
            this.cbMerkmal4.UseVisualStyleBackColor = true;

            // cbMerkmal5
            this.cbMerkmal5.AutoSize = true;
            this.cbMerkmal5.Location = new System.Drawing.Point(15, 182);
            this.cbMerkmal5.Name = "cbMerkmal5";
            this.cbMerkmal5.Size = new System.Drawing.Size(170, 17);
            this.cbMerkmal5.TabIndex = 184;
            this.cbMerkmal5.Tag = "";
            this.cbMerkmal5.Text = "aus gesundheitlichen Gründen";
            this.cbMerkmal5.UseVisualStyleBackColor = true;

            // cbMerkmal6
            this.cbMerkmal6.AutoSize = true;
            this.cbMerkmal6.Location = new System.Drawing.Point(15, 207);
            this.cbMerkmal6.Name = "cbMerkmal6";
            this.cbMerkmal6.Size = new System.Drawing.Size(103, 17);
            this.cbMerkmal6.TabIndex = 185;
            this.cbMerkmal6.Tag = "";
            this.cbMerkmal6.Text = "andere Situation";
            this.cbMerkmal6.UseVisualStyleBackColor = true;

            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(310, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 14);
            this.label2.TabIndex = 186;
            this.label2.Tag = "";
            this.label2.Text = "Erwerbslosigkeit";

            // cbMerkmal12
            this.cbMerkmal12.AutoSize = true;
            this.cbMerkmal12.Location = new System.Drawing.Point(313, 207);
            this.cbMerkmal12.Name = "cbMerkmal12";
            this.cbMerkmal12.Size = new System.Drawing.Size(103, 17);
            this.cbMerkmal12.TabIndex = 192;
            this.cbMerkmal12.Tag = "";
            this.cbMerkmal12.Text = "andere Situation";
            this.cbMerkmal12.UseVisualStyleBackColor = true;

            // cbMerkmal11
            this.cbMerkmal11.AutoSize = true;
            this.cbMerkmal11.Location = new System.Drawing.Point(313, 182);
            this.cbMerkmal11.Name = "cbMerkmal11";
            this.cbMerkmal11.Size = new System.Drawing.Size(168, 17);
            this.cbMerkmal11.TabIndex = 191;
            this.cbMerkmal11.Tag = "";
            this.cbMerkmal11.Text = "Absolvierung einer Ausbildung";
            this.cbMerkmal11.UseVisualStyleBackColor = true;

            // cbMerkmal10
            this.cbMerkmal10.AutoSize = true;
            this.cbMerkmal10.Location = new System.Drawing.Point(313, 157);
            this.cbMerkmal10.Name = "cbMerkmal10";
            this.cbMerkmal10.Size = new System.Drawing.Size(157, 17);
            this.cbMerkmal10.TabIndex = 190;
            this.cbMerkmal10.Tag = "";
            this.cbMerkmal10.Text = "Bezug von ALV-Taggeldern";
            this.cbMerkmal10.UseVisualStyleBackColor = true;

            // cbMerkmal9
            this.cbMerkmal9.AutoSize = true;
            this.cbMerkmal9.Location = new System.Drawing.Point(313, 133);
            this.cbMerkmal9.Name = "cbMerkmal9";
            this.cbMerkmal9.Size = new System.Drawing.Size(174, 17);
            this.cbMerkmal9.TabIndex = 189;
            this.cbMerkmal9.Tag = "";
            this.cbMerkmal9.Text = "Anspruch auf ALV in Abklärung";
            this.cbMerkmal9.UseVisualStyleBackColor = true;

            // cbMerkmal8
            this.cbMerkmal8.AutoSize = true;
            this.cbMerkmal8.Location = new System.Drawing.Point(313, 109);
            this.cbMerkmal8.Name = "cbMerkmal8";
            this.cbMerkmal8.Size = new System.Drawing.Size(179, 17);
            this.cbMerkmal8.TabIndex = 188;
            this.cbMerkmal8.Tag = "";
            this.cbMerkmal8.Text = "Anspruch auf ALV ausgeschöpft";
            this.cbMerkmal8.UseVisualStyleBackColor = true;

            // cbMerkmal7
            this.cbMerkmal7.AutoSize = true;
            this.cbMerkmal7.Location = new System.Drawing.Point(313, 84);
            this.cbMerkmal7.Name = "cbMerkmal7";
            this.cbMerkmal7.Size = new System.Drawing.Size(113, 17);
            this.cbMerkmal7.TabIndex = 187;
            this.cbMerkmal7.Tag = "";
            this.cbMerkmal7.Text = "nie ALV-berechtigt";
            this.cbMerkmal7.UseVisualStyleBackColor = true;

            // textBoxZusatzfeld
            this.textBoxZusatzfeld.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxZusatzfeld.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxZusatzfeld.Location = new System.Drawing.Point(15, 333);
            this.textBoxZusatzfeld.Multiline = true;
            this.textBoxZusatzfeld.Name = "textBoxZusatzfeld";
            this.textBoxZusatzfeld.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxZusatzfeld.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxZusatzfeld.Size = new System.Drawing.Size(627, 119);
            this.textBoxZusatzfeld.TabIndex = 193;

            // UCSectionZHMerkmal1
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxZusatzfeld);
            this.Controls.Add(this.cbMerkmal12);
            this.Controls.Add(this.cbMerkmal11);
            this.Controls.Add(this.cbMerkmal10);
            this.Controls.Add(this.cbMerkmal9);
            this.Controls.Add(this.cbMerkmal8);
            this.Controls.Add(this.cbMerkmal7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbMerkmal6);
            this.Controls.Add(this.cbMerkmal5);
            this.Controls.Add(this.cbMerkmal4);
            this.Controls.Add(this.cbMerkmal3);
            this.Controls.Add(this.cbMerkmal2);
            this.Controls.Add(this.cbMerkmal1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelSection);
            this.Name = "UCSectionZHMerkmal1";
            this.Size = new System.Drawing.Size(654, 469);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
