namespace EVSARA.Sections
{
    partial class UCSectionGesundheitWohnen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSectionGesundheitWohnen));
            this.labelSection = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGesundheit = new System.Windows.Forms.TabPage();
            this.listViewMassnahmePage1 = new System.Windows.Forms.ListView();
            this.columnMassnahme = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Wohnen = new System.Windows.Forms.TabPage();
            this.listViewMassnahmePage2 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.textBoxKommentar = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.tabControl1.SuspendLayout();
            this.tabPageGesundheit.SuspendLayout();
            this.Wohnen.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSection
            // 
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 10);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(630, 18);
            this.labelSection.TabIndex = 177;
            this.labelSection.Tag = "LABEL_GESUNDHEIT_WOHNEN";
            this.labelSection.Text = "Gesundheit / Unterkunft";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGesundheit);
            this.tabControl1.Controls.Add(this.Wohnen);
            this.tabControl1.Location = new System.Drawing.Point(15, 43);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(627, 199);
            this.tabControl1.TabIndex = 179;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageGesundheit
            // 
            this.tabPageGesundheit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPageGesundheit.Controls.Add(this.listViewMassnahmePage1);
            this.tabPageGesundheit.Location = new System.Drawing.Point(4, 22);
            this.tabPageGesundheit.Name = "tabPageGesundheit";
            this.tabPageGesundheit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGesundheit.Size = new System.Drawing.Size(619, 173);
            this.tabPageGesundheit.TabIndex = 0;
            this.tabPageGesundheit.Tag = "TAB_GESUNDHEIT";
            this.tabPageGesundheit.Text = "1. Gesundheit";
            // 
            // listViewMassnahmePage1
            // 
            this.listViewMassnahmePage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.listViewMassnahmePage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewMassnahmePage1.CheckBoxes = true;
            this.listViewMassnahmePage1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnMassnahme});
            this.listViewMassnahmePage1.FullRowSelect = true;
            this.listViewMassnahmePage1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewMassnahmePage1.HideSelection = false;
            this.listViewMassnahmePage1.Location = new System.Drawing.Point(7, 18);
            this.listViewMassnahmePage1.MultiSelect = false;
            this.listViewMassnahmePage1.Name = "listViewMassnahmePage1";
            this.listViewMassnahmePage1.Size = new System.Drawing.Size(606, 149);
            this.listViewMassnahmePage1.SmallImageList = this.imageList1;
            this.listViewMassnahmePage1.TabIndex = 0;
            this.listViewMassnahmePage1.UseCompatibleStateImageBehavior = false;
            this.listViewMassnahmePage1.View = System.Windows.Forms.View.Details;
            this.listViewMassnahmePage1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewMassnahmePage1_ItemChecked);
            this.listViewMassnahmePage1.SelectedIndexChanged += new System.EventHandler(this.OnMassnahmeSelectedChanged);
            this.listViewMassnahmePage1.Click += new System.EventHandler(this.OnMassnahmeSelectedChanged);
            this.listViewMassnahmePage1.Enter += new System.EventHandler(this.OnMassnahmeEnter);
            // 
            // columnMassnahme
            // 
            this.columnMassnahme.Width = 300;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "edit-26.png");
            // 
            // Wohnen
            // 
            this.Wohnen.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Wohnen.Controls.Add(this.listViewMassnahmePage2);
            this.Wohnen.Location = new System.Drawing.Point(4, 22);
            this.Wohnen.Name = "Wohnen";
            this.Wohnen.Padding = new System.Windows.Forms.Padding(3);
            this.Wohnen.Size = new System.Drawing.Size(619, 173);
            this.Wohnen.TabIndex = 1;
            this.Wohnen.Tag = "TAB_WOHNEN";
            this.Wohnen.Text = "2. Wohnen";
            // 
            // listViewMassnahmePage2
            // 
            this.listViewMassnahmePage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.listViewMassnahmePage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewMassnahmePage2.CheckBoxes = true;
            this.listViewMassnahmePage2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewMassnahmePage2.FullRowSelect = true;
            this.listViewMassnahmePage2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewMassnahmePage2.HideSelection = false;
            this.listViewMassnahmePage2.Location = new System.Drawing.Point(7, 18);
            this.listViewMassnahmePage2.MultiSelect = false;
            this.listViewMassnahmePage2.Name = "listViewMassnahmePage2";
            this.listViewMassnahmePage2.Size = new System.Drawing.Size(606, 149);
            this.listViewMassnahmePage2.SmallImageList = this.imageList1;
            this.listViewMassnahmePage2.TabIndex = 1;
            this.listViewMassnahmePage2.UseCompatibleStateImageBehavior = false;
            this.listViewMassnahmePage2.View = System.Windows.Forms.View.Details;
            this.listViewMassnahmePage2.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewMassnahmePage1_ItemChecked);
            this.listViewMassnahmePage2.SelectedIndexChanged += new System.EventHandler(this.OnMassnahmeSelectedChanged);
            this.listViewMassnahmePage2.Click += new System.EventHandler(this.OnMassnahmeSelectedChanged);
            this.listViewMassnahmePage2.Enter += new System.EventHandler(this.OnMassnahmeEnter);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 300;
            // 
            // textBoxKommentar
            // 
            this.textBoxKommentar.AcceptsReturn = true;
            this.textBoxKommentar.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxKommentar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxKommentar.Location = new System.Drawing.Point(15, 259);
            this.textBoxKommentar.Multiline = true;
            this.textBoxKommentar.Name = "textBoxKommentar";
            this.textBoxKommentar.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxKommentar.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxKommentar.Size = new System.Drawing.Size(623, 131);
            this.textBoxKommentar.TabIndex = 180;
            this.textBoxKommentar.Tag = "V99.19";
            this.textBoxKommentar.TextChanged += new System.EventHandler(this.OnKommentarTextChanged);
            // 
            // UCSectionGesundheitWohnen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxKommentar);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelSection);
            this.Name = "UCSectionGesundheitWohnen";
            this.Size = new System.Drawing.Size(654, 465);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGesundheit.ResumeLayout(false);
            this.Wohnen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSection;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGesundheit;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxKommentar;
        private System.Windows.Forms.ListView listViewMassnahmePage1;
        private System.Windows.Forms.TabPage Wohnen;
        private System.Windows.Forms.ColumnHeader columnMassnahme;
        private System.Windows.Forms.ListView listViewMassnahmePage2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList imageList1;
    }
}
