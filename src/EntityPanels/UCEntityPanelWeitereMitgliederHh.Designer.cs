namespace EVSARA.EntityPanels
{
    partial class UCEntityPanelWeitereMitgliederHh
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
            this.textBoxHhPersonVersichertennummer = new EVSARA.DbControls.CDbSozialVersNrTextBox();
            this.textBoxHhPersonAhvNr = new EVSARA.DbControls.CDbAhvNrTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxHhPersonVerwandtschaftsgradId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxHhPersonBSeparateUnterstuetzung = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.textBoxHhPersonVorname = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.textBoxHhPersonNachname = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelDetails = new System.Windows.Forms.Panel();
            this.comboBoxHhPersonGeschlechtId = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dateControlHhPersonDatGeburt = new Concevis.Windows.Controls.Db.CDbDateControl();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxHhPersonNationalitaetLandCode = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonHhPersonNationalitaetLand = new System.Windows.Forms.Button();
            this.labelhhPersonNationalitaetLand = new System.Windows.Forms.Label();
            this.textBoxGeburtsort = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxFruehererName = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonHhPersonGeburtslandId = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelHhPersonGeburtsortLand = new System.Windows.Forms.Label();
            this.textBoxGeburtsLandId = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panelDetails.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxHhPersonVersichertennummer
            // 
            this.textBoxHhPersonVersichertennummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHhPersonVersichertennummer.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonVersichertennummer.Culture = new System.Globalization.CultureInfo("");
            this.textBoxHhPersonVersichertennummer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxHhPersonVersichertennummer.Location = new System.Drawing.Point(313, 165);
            this.textBoxHhPersonVersichertennummer.Mask = "000.0000.0000.00";
            this.textBoxHhPersonVersichertennummer.Name = "textBoxHhPersonVersichertennummer";
            this.textBoxHhPersonVersichertennummer.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonVersichertennummer.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxHhPersonVersichertennummer.Size = new System.Drawing.Size(306, 20);
            this.textBoxHhPersonVersichertennummer.TabIndex = 13;
            this.textBoxHhPersonVersichertennummer.Tag = "V05.i.4";
            this.textBoxHhPersonVersichertennummer.TextChanged += new System.EventHandler(this.textBoxHhPersonVersichertennummer_TextChanged);
            // 
            // textBoxHhPersonAhvNr
            // 
            this.textBoxHhPersonAhvNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHhPersonAhvNr.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonAhvNr.Culture = new System.Globalization.CultureInfo("");
            this.textBoxHhPersonAhvNr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxHhPersonAhvNr.Location = new System.Drawing.Point(313, 138);
            this.textBoxHhPersonAhvNr.Mask = "000.00.000.000";
            this.textBoxHhPersonAhvNr.Name = "textBoxHhPersonAhvNr";
            this.textBoxHhPersonAhvNr.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonAhvNr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxHhPersonAhvNr.Size = new System.Drawing.Size(306, 20);
            this.textBoxHhPersonAhvNr.TabIndex = 11;
            this.textBoxHhPersonAhvNr.Tag = "V05.i.3";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 27);
            this.label1.TabIndex = 12;
            this.label1.Tag = "V05.i.4";
            this.label1.Text = "Sozialversicherungsnummer des HH-Mitglieds (neue AHV-Nummer):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(304, 27);
            this.label3.TabIndex = 10;
            this.label3.Tag = "V05.i.3";
            this.label3.Text = "Kennnummer des HH-Mitglieds (AHV-Nummer):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(304, 27);
            this.label5.TabIndex = 6;
            this.label5.Tag = "V05.i.1";
            this.label5.Text = "Beziehungstyp zur antragstellenden Person:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxHhPersonVerwandtschaftsgradId
            // 
            this.comboBoxHhPersonVerwandtschaftsgradId.AllowDelete = true;
            this.comboBoxHhPersonVerwandtschaftsgradId.AllowMouseWheelScrolling = false;
            this.comboBoxHhPersonVerwandtschaftsgradId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxHhPersonVerwandtschaftsgradId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxHhPersonVerwandtschaftsgradId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxHhPersonVerwandtschaftsgradId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHhPersonVerwandtschaftsgradId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxHhPersonVerwandtschaftsgradId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxHhPersonVerwandtschaftsgradId.FormattingEnabled = true;
            this.comboBoxHhPersonVerwandtschaftsgradId.HasDefaultFilterValue = false;
            this.comboBoxHhPersonVerwandtschaftsgradId.Location = new System.Drawing.Point(313, 84);
            this.comboBoxHhPersonVerwandtschaftsgradId.Name = "comboBoxHhPersonVerwandtschaftsgradId";
            this.comboBoxHhPersonVerwandtschaftsgradId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxHhPersonVerwandtschaftsgradId.Size = new System.Drawing.Size(306, 21);
            this.comboBoxHhPersonVerwandtschaftsgradId.TabIndex = 7;
            this.comboBoxHhPersonVerwandtschaftsgradId.Tag = "V05.i.1";
            this.comboBoxHhPersonVerwandtschaftsgradId.SelectedIndexChanged += new System.EventHandler(this.comboBoxHhPersonVerwandtschaftsgradId_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(304, 27);
            this.label2.TabIndex = 8;
            this.label2.Tag = "V05.i.2";
            this.label2.Text = "Separate Unterstützung (eigenes Dossier):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxHhPersonBSeparateUnterstuetzung
            // 
            this.comboBoxHhPersonBSeparateUnterstuetzung.AllowDelete = true;
            this.comboBoxHhPersonBSeparateUnterstuetzung.AllowMouseWheelScrolling = false;
            this.comboBoxHhPersonBSeparateUnterstuetzung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxHhPersonBSeparateUnterstuetzung.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxHhPersonBSeparateUnterstuetzung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxHhPersonBSeparateUnterstuetzung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHhPersonBSeparateUnterstuetzung.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxHhPersonBSeparateUnterstuetzung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxHhPersonBSeparateUnterstuetzung.FormattingEnabled = true;
            this.comboBoxHhPersonBSeparateUnterstuetzung.HasDefaultFilterValue = false;
            this.comboBoxHhPersonBSeparateUnterstuetzung.Location = new System.Drawing.Point(313, 111);
            this.comboBoxHhPersonBSeparateUnterstuetzung.Name = "comboBoxHhPersonBSeparateUnterstuetzung";
            this.comboBoxHhPersonBSeparateUnterstuetzung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxHhPersonBSeparateUnterstuetzung.Size = new System.Drawing.Size(306, 21);
            this.comboBoxHhPersonBSeparateUnterstuetzung.TabIndex = 9;
            this.comboBoxHhPersonBSeparateUnterstuetzung.Tag = "V05.i.2";
            // 
            // textBoxHhPersonVorname
            // 
            this.textBoxHhPersonVorname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHhPersonVorname.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonVorname.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxHhPersonVorname.Location = new System.Drawing.Point(313, 30);
            this.textBoxHhPersonVorname.Name = "textBoxHhPersonVorname";
            this.textBoxHhPersonVorname.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonVorname.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxHhPersonVorname.Size = new System.Drawing.Size(306, 20);
            this.textBoxHhPersonVorname.TabIndex = 3;
            this.textBoxHhPersonVorname.Tag = "V05.i.6";
            this.textBoxHhPersonVorname.TextChanged += new System.EventHandler(this.textBoxHhPersonVorname_TextChanged);
            // 
            // textBoxHhPersonNachname
            // 
            this.textBoxHhPersonNachname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHhPersonNachname.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonNachname.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxHhPersonNachname.Location = new System.Drawing.Point(313, 3);
            this.textBoxHhPersonNachname.Name = "textBoxHhPersonNachname";
            this.textBoxHhPersonNachname.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonNachname.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxHhPersonNachname.Size = new System.Drawing.Size(306, 20);
            this.textBoxHhPersonNachname.TabIndex = 1;
            this.textBoxHhPersonNachname.Tag = "V05.i.5";
            this.textBoxHhPersonNachname.TextChanged += new System.EventHandler(this.textBoxHhPersonNachname_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(304, 27);
            this.label4.TabIndex = 2;
            this.label4.Tag = "V05.i.6";
            this.label4.Text = "Vorname:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(304, 27);
            this.label6.TabIndex = 0;
            this.label6.Tag = "V05.i.5";
            this.label6.Text = "Name:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDetails
            // 
            this.panelDetails.Controls.Add(this.tableLayoutPanelMain);
            this.panelDetails.Location = new System.Drawing.Point(0, 0);
            this.panelDetails.Margin = new System.Windows.Forms.Padding(0);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Size = new System.Drawing.Size(628, 340);
            this.panelDetails.TabIndex = 0;
            // 
            // comboBoxHhPersonGeschlechtId
            // 
            this.comboBoxHhPersonGeschlechtId.AllowDelete = true;
            this.comboBoxHhPersonGeschlechtId.AllowMouseWheelScrolling = false;
            this.comboBoxHhPersonGeschlechtId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxHhPersonGeschlechtId.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxHhPersonGeschlechtId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxHhPersonGeschlechtId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHhPersonGeschlechtId.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxHhPersonGeschlechtId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxHhPersonGeschlechtId.FormattingEnabled = true;
            this.comboBoxHhPersonGeschlechtId.HasDefaultFilterValue = false;
            this.comboBoxHhPersonGeschlechtId.Location = new System.Drawing.Point(313, 192);
            this.comboBoxHhPersonGeschlechtId.Name = "comboBoxHhPersonGeschlechtId";
            this.comboBoxHhPersonGeschlechtId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxHhPersonGeschlechtId.Size = new System.Drawing.Size(306, 21);
            this.comboBoxHhPersonGeschlechtId.TabIndex = 15;
            this.comboBoxHhPersonGeschlechtId.Tag = "V05.i.8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(3, 189);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(304, 27);
            this.label7.TabIndex = 14;
            this.label7.Tag = "V05.i.8";
            this.label7.Text = "Geschlecht:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateControlHhPersonDatGeburt
            // 
            this.dateControlHhPersonDatGeburt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateControlHhPersonDatGeburt.Location = new System.Drawing.Point(313, 219);
            this.dateControlHhPersonDatGeburt.Name = "dateControlHhPersonDatGeburt";
            this.dateControlHhPersonDatGeburt.NormalBackColor = System.Drawing.SystemColors.Window;
            this.dateControlHhPersonDatGeburt.ReadOnly = false;
            this.dateControlHhPersonDatGeburt.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.dateControlHhPersonDatGeburt.Size = new System.Drawing.Size(80, 20);
            this.dateControlHhPersonDatGeburt.TabIndex = 17;
            this.dateControlHhPersonDatGeburt.Tag = "V05.i.9";
            this.dateControlHhPersonDatGeburt.DateEdited += new System.EventHandler(this.dateControlHhPersonDatGeburt_DateEdited);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(3, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(304, 27);
            this.label8.TabIndex = 16;
            this.label8.Tag = "V05.i.9";
            this.label8.Text = "Geburtsdatum (tt.mm.jjjj):";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxHhPersonNationalitaetLandCode
            // 
            this.textBoxHhPersonNationalitaetLandCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxHhPersonNationalitaetLandCode.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonNationalitaetLandCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxHhPersonNationalitaetLandCode.Location = new System.Drawing.Point(3, 3);
            this.textBoxHhPersonNationalitaetLandCode.Name = "textBoxHhPersonNationalitaetLandCode";
            this.textBoxHhPersonNationalitaetLandCode.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxHhPersonNationalitaetLandCode.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxHhPersonNationalitaetLandCode.Size = new System.Drawing.Size(80, 20);
            this.textBoxHhPersonNationalitaetLandCode.TabIndex = 20;
            this.textBoxHhPersonNationalitaetLandCode.Tag = "V05.i.10";
            this.textBoxHhPersonNationalitaetLandCode.TextChanged += new System.EventHandler(this.textBoxHhPersonNationalitaetLandCode_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(276, 27);
            this.label9.TabIndex = 18;
            this.label9.Tag = "V05.i.10";
            this.label9.Text = "Nationalität:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonHhPersonNationalitaetLand
            // 
            this.buttonHhPersonNationalitaetLand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonHhPersonNationalitaetLand.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonHhPersonNationalitaetLand.Location = new System.Drawing.Point(285, 3);
            this.buttonHhPersonNationalitaetLand.Name = "buttonHhPersonNationalitaetLand";
            this.buttonHhPersonNationalitaetLand.Size = new System.Drawing.Size(22, 21);
            this.buttonHhPersonNationalitaetLand.TabIndex = 19;
            this.buttonHhPersonNationalitaetLand.UseVisualStyleBackColor = true;
            this.buttonHhPersonNationalitaetLand.Click += new System.EventHandler(this.buttonHhPersonNationalitaetLand_Click);
            this.buttonHhPersonNationalitaetLand.Enter += new System.EventHandler(this.buttonHhPersonNationalitaetLand_Enter);
            // 
            // labelhhPersonNationalitaetLand
            // 
            this.labelhhPersonNationalitaetLand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelhhPersonNationalitaetLand.AutoSize = true;
            this.labelhhPersonNationalitaetLand.BackColor = System.Drawing.Color.Transparent;
            this.labelhhPersonNationalitaetLand.Location = new System.Drawing.Point(89, 7);
            this.labelhhPersonNationalitaetLand.Name = "labelhhPersonNationalitaetLand";
            this.labelhhPersonNationalitaetLand.Size = new System.Drawing.Size(31, 13);
            this.labelhhPersonNationalitaetLand.TabIndex = 21;
            this.labelhhPersonNationalitaetLand.Text = "Land";
            // 
            // textBoxGeburtsort
            // 
            this.textBoxGeburtsort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGeburtsort.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxGeburtsort.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxGeburtsort.Location = new System.Drawing.Point(313, 273);
            this.textBoxGeburtsort.Name = "textBoxGeburtsort";
            this.textBoxGeburtsort.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxGeburtsort.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxGeburtsort.Size = new System.Drawing.Size(306, 20);
            this.textBoxGeburtsort.TabIndex = 23;
            this.textBoxGeburtsort.Tag = "V05.i.11";
            this.textBoxGeburtsort.TextChanged += new System.EventHandler(this.textBoxGeburtsort_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(3, 270);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(304, 27);
            this.label14.TabIndex = 22;
            this.label14.Tag = "V05.i.11";
            this.label14.Text = "Geburtsort:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFruehererName
            // 
            this.textBoxFruehererName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFruehererName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxFruehererName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxFruehererName.Location = new System.Drawing.Point(313, 57);
            this.textBoxFruehererName.Name = "textBoxFruehererName";
            this.textBoxFruehererName.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxFruehererName.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxFruehererName.Size = new System.Drawing.Size(306, 20);
            this.textBoxFruehererName.TabIndex = 5;
            this.textBoxFruehererName.Tag = "V05.i.7";
            this.textBoxFruehererName.TextChanged += new System.EventHandler(this.textBoxFruehererName_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(3, 54);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(304, 27);
            this.label15.TabIndex = 4;
            this.label15.Tag = "V05.i.7";
            this.label15.Text = "Früherer Name:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonHhPersonGeburtslandId
            // 
            this.buttonHhPersonGeburtslandId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonHhPersonGeburtslandId.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
            this.buttonHhPersonGeburtslandId.Location = new System.Drawing.Point(285, 3);
            this.buttonHhPersonGeburtslandId.Name = "buttonHhPersonGeburtslandId";
            this.buttonHhPersonGeburtslandId.Size = new System.Drawing.Size(22, 22);
            this.buttonHhPersonGeburtslandId.TabIndex = 25;
            this.buttonHhPersonGeburtslandId.UseVisualStyleBackColor = true;
            this.buttonHhPersonGeburtslandId.Click += new System.EventHandler(this.buttonHhPersonGeburtslandId_Click);
            this.buttonHhPersonGeburtslandId.Enter += new System.EventHandler(this.buttonHhPersonGeburtslandId_Enter);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Location = new System.Drawing.Point(3, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(276, 28);
            this.label16.TabIndex = 24;
            this.label16.Tag = "V05.i.12";
            this.label16.Text = "Geburtsland:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel4, 1, 11);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel5, 1, 9);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel3, 0, 11);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel2, 0, 9);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxHhPersonNachname, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxHhPersonVorname, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxGeburtsort, 1, 10);
            this.tableLayoutPanelMain.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxFruehererName, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.label14, 0, 10);
            this.tableLayoutPanelMain.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.label2, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxHhPersonVerwandtschaftsgradId, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxHhPersonBSeparateUnterstuetzung, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.label3, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxHhPersonAhvNr, 1, 5);
            this.tableLayoutPanelMain.Controls.Add(this.dateControlHhPersonDatGeburt, 1, 8);
            this.tableLayoutPanelMain.Controls.Add(this.label1, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.label8, 0, 8);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxHhPersonGeschlechtId, 1, 7);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxHhPersonVersichertennummer, 1, 6);
            this.tableLayoutPanelMain.Controls.Add(this.label7, 0, 7);
            this.tableLayoutPanelMain.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 12;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333335F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(622, 325);
            this.tableLayoutPanelMain.TabIndex = 28;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.buttonHhPersonGeburtslandId, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 297);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(310, 28);
            this.tableLayoutPanel3.TabIndex = 24;
            // 
            // labelHhPersonGeburtsortLand
            // 
            this.labelHhPersonGeburtsortLand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHhPersonGeburtsortLand.AutoSize = true;
            this.labelHhPersonGeburtsortLand.BackColor = System.Drawing.Color.Transparent;
            this.labelHhPersonGeburtsortLand.Location = new System.Drawing.Point(89, 7);
            this.labelHhPersonGeburtsortLand.Name = "labelHhPersonGeburtsortLand";
            this.labelHhPersonGeburtsortLand.Size = new System.Drawing.Size(220, 13);
            this.labelHhPersonGeburtsortLand.TabIndex = 27;
            this.labelHhPersonGeburtsortLand.Text = "Land";
            // 
            // textBoxGeburtsLandId
            // 
            this.textBoxGeburtsLandId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGeburtsLandId.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxGeburtsLandId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxGeburtsLandId.Location = new System.Drawing.Point(3, 4);
            this.textBoxGeburtsLandId.Name = "textBoxGeburtsLandId";
            this.textBoxGeburtsLandId.NormalBackColor = System.Drawing.SystemColors.Window;
            this.textBoxGeburtsLandId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.textBoxGeburtsLandId.Size = new System.Drawing.Size(80, 20);
            this.textBoxGeburtsLandId.TabIndex = 26;
            this.textBoxGeburtsLandId.Tag = "V05.i.12";
            this.textBoxGeburtsLandId.TextChanged += new System.EventHandler(this.textBoxGeburtsLandId_TextChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.buttonHhPersonNationalitaetLand, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 243);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(310, 27);
            this.tableLayoutPanel2.TabIndex = 18;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.labelHhPersonGeburtsortLand, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.textBoxGeburtsLandId, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(310, 297);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(312, 28);
            this.tableLayoutPanel4.TabIndex = 25;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.labelhhPersonNationalitaetLand, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.textBoxHhPersonNationalitaetLandCode, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(310, 243);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(312, 27);
            this.tableLayoutPanel5.TabIndex = 19;
            // 
            // UCEntityPanelWeitereMitgliederHh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panelDetails);
            this.Name = "UCEntityPanelWeitereMitgliederHh";
            this.Size = new System.Drawing.Size(628, 341);
            this.panelDetails.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        private Concevis.Windows.Controls.Db.CDbTextBox textBoxHhPersonNachname;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxHhPersonVorname;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelDetails;
        private System.Windows.Forms.Label labelhhPersonNationalitaetLand;
        private System.Windows.Forms.Button buttonHhPersonNationalitaetLand;
        private Concevis.Windows.Controls.Db.CDbDateControl dateControlHhPersonDatGeburt;
        private System.Windows.Forms.Label label7;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxHhPersonGeschlechtId;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxHhPersonNationalitaetLandCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxHhPersonVerwandtschaftsgradId;
        private System.Windows.Forms.Label label2;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxHhPersonBSeparateUnterstuetzung;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxGeburtsort;
        private System.Windows.Forms.Label label14;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxFruehererName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button buttonHhPersonGeburtslandId;
        private System.Windows.Forms.Label label16;
        private EVSARA.DbControls.CDbSozialVersNrTextBox textBoxHhPersonVersichertennummer;
        private EVSARA.DbControls.CDbAhvNrTextBox textBoxHhPersonAhvNr;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Concevis.Windows.Controls.Db.CDbTextBox textBoxGeburtsLandId;
        private System.Windows.Forms.Label labelHhPersonGeburtsortLand;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    }
}
