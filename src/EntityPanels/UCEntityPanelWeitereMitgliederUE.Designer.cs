#pragma warning disable 1591

namespace EVSARA.EntityPanels {
	partial class UCEntityPanelWeitereMitgliederUe {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.textBoxFruehererName = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.dateControlUePersonTagmonat = new EVSARA.DbControls.CDbFormattedDateControl();
			this.labelUePersonGeburtsortLand = new System.Windows.Forms.Label();
			this.buttonUePersonGeburtslandId = new System.Windows.Forms.Button();
			this.textBoxGeburtsLandId = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.textBoxGeburtsort = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.checkBoxSeitGeburt = new Concevis.Windows.Controls.Db.CDbCheckBox();
			this.textBoxUePersonInChSeitJahr = new EVSARA.DbControls.CDbNumericTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.comboBoxUePersonAufenthaltsstatusId = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.labelUePersonNationalitaetLand = new System.Windows.Forms.Label();
			this.buttonUePersonNationalitaetLand = new System.Windows.Forms.Button();
			this.textBoxUePersonNationalitaetLandCode = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.comboBoxUePersonZivilstandId = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxUePersonGeburtsjahr = new EVSARA.DbControls.CDbNumericTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxUePersonGeschlechtId = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxUePersonVerwandtschaftsgradId = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.comboBoxUePersonBeschaeftigungsgradId = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.comboBoxUePersonErwerbsituationIndx4 = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.comboBoxUePersonErwerbsituationIndx3 = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.comboBoxUePersonErwerbsituationIndx2 = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.comboBoxUePersonErwerbsituationIndx1 = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.comboBoxUePersonAusbildungId = new EVSARA.DbControls.CDbEvsaraComboBox();
			this.textBoxUePersonVersichertennummer = new EVSARA.DbControls.CDbSozialVersNrTextBox();
			this.textBoxUePersonVorname = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.textBoxUePersonNachname = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxFruehererName
			// 
			this.textBoxFruehererName.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxFruehererName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxFruehererName.Location = new System.Drawing.Point(309, 58);
			this.textBoxFruehererName.Name = "textBoxFruehererName";
			this.textBoxFruehererName.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxFruehererName.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxFruehererName.Size = new System.Drawing.Size(306, 20);
			this.textBoxFruehererName.TabIndex = 5;
			this.textBoxFruehererName.Tag = "V05.p.14";
			this.textBoxFruehererName.TextChanged += new System.EventHandler(this.textBoxFruehererName_TextChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(18, 61);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(80, 13);
			this.label15.TabIndex = 4;
			this.label15.Tag = "V05.p.14";
			this.label15.Text = "Früherer Name:";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(4, 116);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(621, 265);
			this.tabControl1.TabIndex = 8;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tabPage1.Controls.Add(this.dateControlUePersonTagmonat);
			this.tabPage1.Controls.Add(this.labelUePersonGeburtsortLand);
			this.tabPage1.Controls.Add(this.buttonUePersonGeburtslandId);
			this.tabPage1.Controls.Add(this.textBoxGeburtsLandId);
			this.tabPage1.Controls.Add(this.label16);
			this.tabPage1.Controls.Add(this.textBoxGeburtsort);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.checkBoxSeitGeburt);
			this.tabPage1.Controls.Add(this.textBoxUePersonInChSeitJahr);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.comboBoxUePersonAufenthaltsstatusId);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.labelUePersonNationalitaetLand);
			this.tabPage1.Controls.Add(this.buttonUePersonNationalitaetLand);
			this.tabPage1.Controls.Add(this.textBoxUePersonNationalitaetLandCode);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.comboBoxUePersonZivilstandId);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.textBoxUePersonGeburtsjahr);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.comboBoxUePersonGeschlechtId);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.comboBoxUePersonVerwandtschaftsgradId);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(613, 239);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Tag = "TAB_DEMOGRAFIE_WEITERER_MITGLIEDER";
			this.tabPage1.Text = "Demografie weiterer Mitglieder der UE";
			// 
			// dateControlUePersonTagmonat
			// 
			this.dateControlUePersonTagmonat.Day = 0;
			this.dateControlUePersonTagmonat.Location = new System.Drawing.Point(551, 58);
			this.dateControlUePersonTagmonat.Margin = new System.Windows.Forms.Padding(4);
			this.dateControlUePersonTagmonat.Month = 0;
			this.dateControlUePersonTagmonat.Name = "dateControlUePersonTagmonat";
			this.dateControlUePersonTagmonat.NormalBackColor = System.Drawing.SystemColors.Window;
			this.dateControlUePersonTagmonat.ReadOnly = false;
			this.dateControlUePersonTagmonat.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.dateControlUePersonTagmonat.ShowEditorButtonTabStop = false;
			this.dateControlUePersonTagmonat.Size = new System.Drawing.Size(55, 20);
			this.dateControlUePersonTagmonat.TabIndex = 7;
			this.dateControlUePersonTagmonat.Tag = "V05.p.03;1";
			this.dateControlUePersonTagmonat.Year = 0;
			this.dateControlUePersonTagmonat.DateEdited += new System.EventHandler(this.dateControlUePersonTagmonat_DateEdited);
			this.dateControlUePersonTagmonat.Leave += new System.EventHandler(this.dateControlUePersonTagmonat_Leave);
			// 
			// labelUePersonGeburtsortLand
			// 
			this.labelUePersonGeburtsortLand.AutoSize = true;
			this.labelUePersonGeburtsortLand.BackColor = System.Drawing.Color.Transparent;
			this.labelUePersonGeburtsortLand.Location = new System.Drawing.Point(387, 217);
			this.labelUePersonGeburtsortLand.Name = "labelUePersonGeburtsortLand";
			this.labelUePersonGeburtsortLand.Size = new System.Drawing.Size(31, 13);
			this.labelUePersonGeburtsortLand.TabIndex = 24;
			this.labelUePersonGeburtsortLand.Text = "Land";
			// 
			// buttonUePersonGeburtslandId
			// 
			this.buttonUePersonGeburtslandId.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
			this.buttonUePersonGeburtslandId.Location = new System.Drawing.Point(273, 213);
			this.buttonUePersonGeburtslandId.Name = "buttonUePersonGeburtslandId";
			this.buttonUePersonGeburtslandId.Size = new System.Drawing.Size(22, 23);
			this.buttonUePersonGeburtslandId.TabIndex = 22;
			this.buttonUePersonGeburtslandId.UseVisualStyleBackColor = true;
			this.buttonUePersonGeburtslandId.Click += new System.EventHandler(this.buttonUePersonGeburtslandId_Click);
			this.buttonUePersonGeburtslandId.Enter += new System.EventHandler(this.buttonUePersonGeburtslandId_Enter);
			// 
			// textBoxGeburtsLandId
			// 
			this.textBoxGeburtsLandId.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxGeburtsLandId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxGeburtsLandId.Location = new System.Drawing.Point(301, 214);
			this.textBoxGeburtsLandId.Name = "textBoxGeburtsLandId";
			this.textBoxGeburtsLandId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxGeburtsLandId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxGeburtsLandId.Size = new System.Drawing.Size(80, 20);
			this.textBoxGeburtsLandId.TabIndex = 23;
			this.textBoxGeburtsLandId.Tag = "V05.p.16";
			this.textBoxGeburtsLandId.EnabledChanged += new System.EventHandler(this.textBoxGeburtsLandId_EnabledChanged);
			this.textBoxGeburtsLandId.TextChanged += new System.EventHandler(this.textBoxGeburtsLandId_TextChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(10, 217);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(67, 13);
			this.label16.TabIndex = 21;
			this.label16.Tag = "V05.p.16";
			this.label16.Text = "Geburtsland:";
			// 
			// textBoxGeburtsort
			// 
			this.textBoxGeburtsort.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxGeburtsort.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxGeburtsort.Location = new System.Drawing.Point(301, 188);
			this.textBoxGeburtsort.Name = "textBoxGeburtsort";
			this.textBoxGeburtsort.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxGeburtsort.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxGeburtsort.Size = new System.Drawing.Size(306, 20);
			this.textBoxGeburtsort.TabIndex = 20;
			this.textBoxGeburtsort.Tag = "V05.p.15";
			this.textBoxGeburtsort.TextChanged += new System.EventHandler(this.textBoxGeburtsort_TextChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(10, 191);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(59, 13);
			this.label14.TabIndex = 19;
			this.label14.Tag = "V05.p.15";
			this.label14.Text = "Geburtsort:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(438, 61);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(83, 13);
			this.label11.TabIndex = 6;
			this.label11.Tag = "V05.p.03;1";
			this.label11.Text = "Tag und Monat:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// checkBoxSeitGeburt
			// 
			this.checkBoxSeitGeburt.AutoSize = true;
			this.checkBoxSeitGeburt.Location = new System.Drawing.Point(387, 164);
			this.checkBoxSeitGeburt.Name = "checkBoxSeitGeburt";
			this.checkBoxSeitGeburt.Size = new System.Drawing.Size(79, 17);
			this.checkBoxSeitGeburt.TabIndex = 18;
			this.checkBoxSeitGeburt.Tag = "V05.p.07;chk";
			this.checkBoxSeitGeburt.Text = "Seit Geburt";
			this.checkBoxSeitGeburt.UseVisualStyleBackColor = true;
			this.checkBoxSeitGeburt.CheckedChanged += new System.EventHandler(this.checkBoxSeitGeburt_CheckedChanged);
			// 
			// textBoxUePersonInChSeitJahr
			// 
			this.textBoxUePersonInChSeitJahr.AllowSeparator = false;
			this.textBoxUePersonInChSeitJahr.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonInChSeitJahr.ForceUpdatableWithNoUserInputSet = false;
			this.textBoxUePersonInChSeitJahr.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxUePersonInChSeitJahr.Location = new System.Drawing.Point(301, 162);
			this.textBoxUePersonInChSeitJahr.MaxLength = 4;
			this.textBoxUePersonInChSeitJahr.MaxValue = 9999;
			this.textBoxUePersonInChSeitJahr.MinLength = 4;
			this.textBoxUePersonInChSeitJahr.MinValue = 1753;
			this.textBoxUePersonInChSeitJahr.Name = "textBoxUePersonInChSeitJahr";
			this.textBoxUePersonInChSeitJahr.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonInChSeitJahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxUePersonInChSeitJahr.Size = new System.Drawing.Size(80, 20);
			this.textBoxUePersonInChSeitJahr.TabIndex = 17;
			this.textBoxUePersonInChSeitJahr.Tag = "V05.p.07";
			this.textBoxUePersonInChSeitJahr.TextChanged += new System.EventHandler(this.textBoxUePersonInChSeitJahr_TextChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 165);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(128, 13);
			this.label10.TabIndex = 16;
			this.label10.Tag = "V05.p.07";
			this.label10.Text = "In der Schweiz seit wann:";
			// 
			// comboBoxUePersonAufenthaltsstatusId
			// 
			this.comboBoxUePersonAufenthaltsstatusId.AllowDelete = true;
			this.comboBoxUePersonAufenthaltsstatusId.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonAufenthaltsstatusId.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonAufenthaltsstatusId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonAufenthaltsstatusId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonAufenthaltsstatusId.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonAufenthaltsstatusId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonAufenthaltsstatusId.FormattingEnabled = true;
			this.comboBoxUePersonAufenthaltsstatusId.Location = new System.Drawing.Point(301, 136);
			this.comboBoxUePersonAufenthaltsstatusId.Name = "comboBoxUePersonAufenthaltsstatusId";
			this.comboBoxUePersonAufenthaltsstatusId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonAufenthaltsstatusId.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonAufenthaltsstatusId.TabIndex = 15;
			this.comboBoxUePersonAufenthaltsstatusId.Tag = "V05.p.06";
			this.comboBoxUePersonAufenthaltsstatusId.SelectionChangeCommitted += new System.EventHandler(this.comboBoxUePersonAufenthaltsstatusId_SelectionChangeCommitted);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(10, 139);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(91, 13);
			this.label9.TabIndex = 14;
			this.label9.Tag = "V05.p.06";
			this.label9.Text = "Aufenthaltsstatus:";
			// 
			// labelUePersonNationalitaetLand
			// 
			this.labelUePersonNationalitaetLand.AutoSize = true;
			this.labelUePersonNationalitaetLand.BackColor = System.Drawing.Color.Transparent;
			this.labelUePersonNationalitaetLand.Location = new System.Drawing.Point(387, 113);
			this.labelUePersonNationalitaetLand.Name = "labelUePersonNationalitaetLand";
			this.labelUePersonNationalitaetLand.Size = new System.Drawing.Size(31, 13);
			this.labelUePersonNationalitaetLand.TabIndex = 13;
			this.labelUePersonNationalitaetLand.Text = "Land";
			// 
			// buttonUePersonNationalitaetLand
			// 
			this.buttonUePersonNationalitaetLand.Image = global::EVSARA.Properties.Resources.IMG_SEARCH16;
			this.buttonUePersonNationalitaetLand.Location = new System.Drawing.Point(273, 109);
			this.buttonUePersonNationalitaetLand.Name = "buttonUePersonNationalitaetLand";
			this.buttonUePersonNationalitaetLand.Size = new System.Drawing.Size(22, 23);
			this.buttonUePersonNationalitaetLand.TabIndex = 11;
			this.buttonUePersonNationalitaetLand.UseVisualStyleBackColor = true;
			this.buttonUePersonNationalitaetLand.Click += new System.EventHandler(this.buttonUePersonNationalitaetLand_Click);
			this.buttonUePersonNationalitaetLand.Enter += new System.EventHandler(this.buttonUePersonNationalitaetLand_Enter);
			// 
			// textBoxUePersonNationalitaetLandCode
			// 
			this.textBoxUePersonNationalitaetLandCode.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonNationalitaetLandCode.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxUePersonNationalitaetLandCode.Location = new System.Drawing.Point(301, 110);
			this.textBoxUePersonNationalitaetLandCode.Name = "textBoxUePersonNationalitaetLandCode";
			this.textBoxUePersonNationalitaetLandCode.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonNationalitaetLandCode.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxUePersonNationalitaetLandCode.Size = new System.Drawing.Size(80, 20);
			this.textBoxUePersonNationalitaetLandCode.TabIndex = 12;
			this.textBoxUePersonNationalitaetLandCode.Tag = "V05.p.05";
			this.textBoxUePersonNationalitaetLandCode.EnabledChanged += new System.EventHandler(this.textBoxUePersonNationalitaetLandCode_EnabledChanged);
			this.textBoxUePersonNationalitaetLandCode.TextChanged += new System.EventHandler(this.textBoxUePersonNationalitaetLandCode_TextChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(10, 113);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(63, 13);
			this.label8.TabIndex = 10;
			this.label8.Tag = "V05.p.05";
			this.label8.Text = "Nationalität:";
			// 
			// comboBoxUePersonZivilstandId
			// 
			this.comboBoxUePersonZivilstandId.AllowDelete = true;
			this.comboBoxUePersonZivilstandId.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonZivilstandId.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonZivilstandId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonZivilstandId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonZivilstandId.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonZivilstandId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonZivilstandId.FormattingEnabled = true;
			this.comboBoxUePersonZivilstandId.Location = new System.Drawing.Point(301, 84);
			this.comboBoxUePersonZivilstandId.Name = "comboBoxUePersonZivilstandId";
			this.comboBoxUePersonZivilstandId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonZivilstandId.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonZivilstandId.TabIndex = 9;
			this.comboBoxUePersonZivilstandId.Tag = "V05.p.04";
			this.comboBoxUePersonZivilstandId.SelectionChangeCommitted += new System.EventHandler(this.comboBoxUePersonZivilstandId_SelectionChangeCommitted);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(10, 87);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(55, 13);
			this.label7.TabIndex = 8;
			this.label7.Tag = "V05.p.04";
			this.label7.Text = "Zivilstand:";
			// 
			// textBoxUePersonGeburtsjahr
			// 
			this.textBoxUePersonGeburtsjahr.AllowSeparator = false;
			this.textBoxUePersonGeburtsjahr.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonGeburtsjahr.ForceUpdatableWithNoUserInputSet = false;
			this.textBoxUePersonGeburtsjahr.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxUePersonGeburtsjahr.Location = new System.Drawing.Point(301, 58);
			this.textBoxUePersonGeburtsjahr.MaxLength = 4;
			this.textBoxUePersonGeburtsjahr.MaxValue = null;
			this.textBoxUePersonGeburtsjahr.MinLength = 4;
			this.textBoxUePersonGeburtsjahr.MinValue = 1753;
			this.textBoxUePersonGeburtsjahr.Name = "textBoxUePersonGeburtsjahr";
			this.textBoxUePersonGeburtsjahr.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonGeburtsjahr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxUePersonGeburtsjahr.Size = new System.Drawing.Size(80, 20);
			this.textBoxUePersonGeburtsjahr.TabIndex = 5;
			this.textBoxUePersonGeburtsjahr.Tag = "V05.p.03";
			this.textBoxUePersonGeburtsjahr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxUePersonGeburtsjahr.TextChanged += new System.EventHandler(this.textBoxUePersonGeburtsjahr_TextChanged);
			this.textBoxUePersonGeburtsjahr.Leave += new System.EventHandler(this.textBoxUePersonGeburtsjahr_Leave);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 61);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 13);
			this.label6.TabIndex = 4;
			this.label6.Tag = "V05.p.03";
			this.label6.Text = "Geburtsjahr:";
			// 
			// comboBoxUePersonGeschlechtId
			// 
			this.comboBoxUePersonGeschlechtId.AllowDelete = true;
			this.comboBoxUePersonGeschlechtId.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonGeschlechtId.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonGeschlechtId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonGeschlechtId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonGeschlechtId.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonGeschlechtId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonGeschlechtId.FormattingEnabled = true;
			this.comboBoxUePersonGeschlechtId.Location = new System.Drawing.Point(301, 32);
			this.comboBoxUePersonGeschlechtId.Name = "comboBoxUePersonGeschlechtId";
			this.comboBoxUePersonGeschlechtId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonGeschlechtId.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonGeschlechtId.TabIndex = 3;
			this.comboBoxUePersonGeschlechtId.Tag = "V05.p.02";
			this.comboBoxUePersonGeschlechtId.SelectionChangeCommitted += new System.EventHandler(this.comboBoxUePersonGeschlecht_SelectionChangeCommitted);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 13);
			this.label2.TabIndex = 2;
			this.label2.Tag = "V05.p.02";
			this.label2.Text = "Geschlecht:";
			// 
			// comboBoxUePersonVerwandtschaftsgradId
			// 
			this.comboBoxUePersonVerwandtschaftsgradId.AllowDelete = true;
			this.comboBoxUePersonVerwandtschaftsgradId.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonVerwandtschaftsgradId.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonVerwandtschaftsgradId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonVerwandtschaftsgradId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonVerwandtschaftsgradId.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonVerwandtschaftsgradId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonVerwandtschaftsgradId.FormattingEnabled = true;
			this.comboBoxUePersonVerwandtschaftsgradId.Location = new System.Drawing.Point(301, 6);
			this.comboBoxUePersonVerwandtschaftsgradId.Name = "comboBoxUePersonVerwandtschaftsgradId";
			this.comboBoxUePersonVerwandtschaftsgradId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonVerwandtschaftsgradId.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonVerwandtschaftsgradId.TabIndex = 1;
			this.comboBoxUePersonVerwandtschaftsgradId.Tag = "V05.p.01";
			this.comboBoxUePersonVerwandtschaftsgradId.SelectionChangeCommitted += new System.EventHandler(this.comboBoxUePersonVerwandtschaftsgradId_SelectionChangeCommitted);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(285, 26);
			this.label5.TabIndex = 0;
			this.label5.Tag = "V05.p.01";
			this.label5.Text = "Beziehungstyp zur antragstellenden Person:";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tabPage2.Controls.Add(this.label20);
			this.tabPage2.Controls.Add(this.label19);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.comboBoxUePersonBeschaeftigungsgradId);
			this.tabPage2.Controls.Add(this.label13);
			this.tabPage2.Controls.Add(this.comboBoxUePersonErwerbsituationIndx4);
			this.tabPage2.Controls.Add(this.comboBoxUePersonErwerbsituationIndx3);
			this.tabPage2.Controls.Add(this.comboBoxUePersonErwerbsituationIndx2);
			this.tabPage2.Controls.Add(this.comboBoxUePersonErwerbsituationIndx1);
			this.tabPage2.Controls.Add(this.label12);
			this.tabPage2.Controls.Add(this.label18);
			this.tabPage2.Controls.Add(this.comboBoxUePersonAusbildungId);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(613, 239);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Tag = "TAB_NUR_PERSONEN_UEBER_14_JAHRE";
			this.tabPage2.Text = "Nur Personen über 14 Jahre";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(10, 113);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(82, 13);
			this.label20.TabIndex = 11;
			this.label20.Tag = "V05.p.104";
			this.label20.Text = "Erwerbsituation:";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(10, 87);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(82, 13);
			this.label19.TabIndex = 10;
			this.label19.Tag = "V05.p.103";
			this.label19.Text = "Erwerbsituation:";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(10, 61);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(82, 13);
			this.label17.TabIndex = 9;
			this.label17.Tag = "V05.p.102";
			this.label17.Text = "Erwerbsituation:";
			// 
			// comboBoxUePersonBeschaeftigungsgradId
			// 
			this.comboBoxUePersonBeschaeftigungsgradId.AllowDelete = true;
			this.comboBoxUePersonBeschaeftigungsgradId.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonBeschaeftigungsgradId.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonBeschaeftigungsgradId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonBeschaeftigungsgradId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonBeschaeftigungsgradId.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonBeschaeftigungsgradId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonBeschaeftigungsgradId.FormattingEnabled = true;
			this.comboBoxUePersonBeschaeftigungsgradId.Location = new System.Drawing.Point(301, 136);
			this.comboBoxUePersonBeschaeftigungsgradId.Name = "comboBoxUePersonBeschaeftigungsgradId";
			this.comboBoxUePersonBeschaeftigungsgradId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonBeschaeftigungsgradId.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonBeschaeftigungsgradId.TabIndex = 8;
			this.comboBoxUePersonBeschaeftigungsgradId.Tag = "V05.p.11";
			this.comboBoxUePersonBeschaeftigungsgradId.SelectedIndexChanged += new System.EventHandler(this.comboBoxUePersonBeschaeftigungsgradId_SelectedIndexChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(10, 139);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(104, 13);
			this.label13.TabIndex = 7;
			this.label13.Tag = "V05.p.11";
			this.label13.Text = "Beschäftigungsgrad:";
			// 
			// comboBoxUePersonErwerbsituationIndx4
			// 
			this.comboBoxUePersonErwerbsituationIndx4.AllowDelete = true;
			this.comboBoxUePersonErwerbsituationIndx4.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonErwerbsituationIndx4.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonErwerbsituationIndx4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonErwerbsituationIndx4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonErwerbsituationIndx4.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonErwerbsituationIndx4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonErwerbsituationIndx4.FormattingEnabled = true;
			this.comboBoxUePersonErwerbsituationIndx4.Location = new System.Drawing.Point(301, 110);
			this.comboBoxUePersonErwerbsituationIndx4.Name = "comboBoxUePersonErwerbsituationIndx4";
			this.comboBoxUePersonErwerbsituationIndx4.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonErwerbsituationIndx4.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonErwerbsituationIndx4.TabIndex = 6;
			this.comboBoxUePersonErwerbsituationIndx4.Tag = "V05.p.104";
			this.comboBoxUePersonErwerbsituationIndx4.SelectedIndexChanged += new System.EventHandler(this.OnErwerbsituationChanged);
			// 
			// comboBoxUePersonErwerbsituationIndx3
			// 
			this.comboBoxUePersonErwerbsituationIndx3.AllowDelete = true;
			this.comboBoxUePersonErwerbsituationIndx3.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonErwerbsituationIndx3.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonErwerbsituationIndx3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonErwerbsituationIndx3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonErwerbsituationIndx3.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonErwerbsituationIndx3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonErwerbsituationIndx3.FormattingEnabled = true;
			this.comboBoxUePersonErwerbsituationIndx3.Location = new System.Drawing.Point(301, 84);
			this.comboBoxUePersonErwerbsituationIndx3.Name = "comboBoxUePersonErwerbsituationIndx3";
			this.comboBoxUePersonErwerbsituationIndx3.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonErwerbsituationIndx3.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonErwerbsituationIndx3.TabIndex = 5;
			this.comboBoxUePersonErwerbsituationIndx3.Tag = "V05.p.103";
			this.comboBoxUePersonErwerbsituationIndx3.SelectedIndexChanged += new System.EventHandler(this.OnErwerbsituationChanged);
			// 
			// comboBoxUePersonErwerbsituationIndx2
			// 
			this.comboBoxUePersonErwerbsituationIndx2.AllowDelete = true;
			this.comboBoxUePersonErwerbsituationIndx2.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonErwerbsituationIndx2.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonErwerbsituationIndx2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonErwerbsituationIndx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonErwerbsituationIndx2.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonErwerbsituationIndx2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonErwerbsituationIndx2.FormattingEnabled = true;
			this.comboBoxUePersonErwerbsituationIndx2.Location = new System.Drawing.Point(301, 58);
			this.comboBoxUePersonErwerbsituationIndx2.Name = "comboBoxUePersonErwerbsituationIndx2";
			this.comboBoxUePersonErwerbsituationIndx2.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonErwerbsituationIndx2.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonErwerbsituationIndx2.TabIndex = 4;
			this.comboBoxUePersonErwerbsituationIndx2.Tag = "V05.p.102";
			this.comboBoxUePersonErwerbsituationIndx2.SelectedIndexChanged += new System.EventHandler(this.OnErwerbsituationChanged);
			// 
			// comboBoxUePersonErwerbsituationIndx1
			// 
			this.comboBoxUePersonErwerbsituationIndx1.AllowDelete = true;
			this.comboBoxUePersonErwerbsituationIndx1.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonErwerbsituationIndx1.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonErwerbsituationIndx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonErwerbsituationIndx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonErwerbsituationIndx1.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonErwerbsituationIndx1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonErwerbsituationIndx1.FormattingEnabled = true;
			this.comboBoxUePersonErwerbsituationIndx1.Location = new System.Drawing.Point(301, 32);
			this.comboBoxUePersonErwerbsituationIndx1.Name = "comboBoxUePersonErwerbsituationIndx1";
			this.comboBoxUePersonErwerbsituationIndx1.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonErwerbsituationIndx1.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonErwerbsituationIndx1.TabIndex = 3;
			this.comboBoxUePersonErwerbsituationIndx1.Tag = "V05.p.101";
			this.comboBoxUePersonErwerbsituationIndx1.SelectedIndexChanged += new System.EventHandler(this.OnErwerbsituationChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(10, 35);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(82, 13);
			this.label12.TabIndex = 2;
			this.label12.Tag = "V05.p.101";
			this.label12.Text = "Erwerbsituation:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(10, 9);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(185, 13);
			this.label18.TabIndex = 0;
			this.label18.Tag = "V05.p.09";
			this.label18.Text = "Höchste abgeschlossene Ausbildung:";
			// 
			// comboBoxUePersonAusbildungId
			// 
			this.comboBoxUePersonAusbildungId.AllowDelete = true;
			this.comboBoxUePersonAusbildungId.AllowMouseWheelScrolling = false;
			this.comboBoxUePersonAusbildungId.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonAusbildungId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxUePersonAusbildungId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUePersonAusbildungId.ForceUpdatableWithNoUserInputSet = false;
			this.comboBoxUePersonAusbildungId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUePersonAusbildungId.FormattingEnabled = true;
			this.comboBoxUePersonAusbildungId.Location = new System.Drawing.Point(301, 6);
			this.comboBoxUePersonAusbildungId.Name = "comboBoxUePersonAusbildungId";
			this.comboBoxUePersonAusbildungId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBoxUePersonAusbildungId.Size = new System.Drawing.Size(306, 21);
			this.comboBoxUePersonAusbildungId.TabIndex = 1;
			this.comboBoxUePersonAusbildungId.Tag = "V05.p.09";
			this.comboBoxUePersonAusbildungId.SelectionChangeCommitted += new System.EventHandler(this.comboBoxUePersonAusbildungId_SelectionChangeCommitted);
			// 
			// textBoxUePersonVersichertennummer
			// 
			this.textBoxUePersonVersichertennummer.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonVersichertennummer.Culture = new System.Globalization.CultureInfo("");
			this.textBoxUePersonVersichertennummer.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxUePersonVersichertennummer.Location = new System.Drawing.Point(309, 84);
			this.textBoxUePersonVersichertennummer.Mask = "000.0000.0000.00";
			this.textBoxUePersonVersichertennummer.Name = "textBoxUePersonVersichertennummer";
			this.textBoxUePersonVersichertennummer.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonVersichertennummer.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxUePersonVersichertennummer.Size = new System.Drawing.Size(306, 20);
			this.textBoxUePersonVersichertennummer.TabIndex = 7;
			this.textBoxUePersonVersichertennummer.Tag = "V05.p.08";
			this.textBoxUePersonVersichertennummer.TextChanged += new System.EventHandler(this.textBoxUePersonVersichertennummer_TextChanged);
			// 
			// textBoxUePersonVorname
			// 
			this.textBoxUePersonVorname.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonVorname.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxUePersonVorname.Location = new System.Drawing.Point(309, 32);
			this.textBoxUePersonVorname.Name = "textBoxUePersonVorname";
			this.textBoxUePersonVorname.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonVorname.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxUePersonVorname.Size = new System.Drawing.Size(306, 20);
			this.textBoxUePersonVorname.TabIndex = 3;
			this.textBoxUePersonVorname.Tag = "V05.p.13";
			this.textBoxUePersonVorname.TextChanged += new System.EventHandler(this.textBoxUePersonVorname_TextChanged);
			// 
			// textBoxUePersonNachname
			// 
			this.textBoxUePersonNachname.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonNachname.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxUePersonNachname.Location = new System.Drawing.Point(309, 6);
			this.textBoxUePersonNachname.Name = "textBoxUePersonNachname";
			this.textBoxUePersonNachname.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxUePersonNachname.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.textBoxUePersonNachname.Size = new System.Drawing.Size(306, 20);
			this.textBoxUePersonNachname.TabIndex = 1;
			this.textBoxUePersonNachname.Tag = "V05.p.12";
			this.textBoxUePersonNachname.TextChanged += new System.EventHandler(this.textBoxUePersonNachname_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 87);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(244, 13);
			this.label4.TabIndex = 6;
			this.label4.Tag = "V05.p.08";
			this.label4.Text = "Sozialversicherungsnummer (neue AHV-Nummer): ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 2;
			this.label1.Tag = "V05.p.13";
			this.label1.Text = "Vorname:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(18, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 13);
			this.label3.TabIndex = 0;
			this.label3.Tag = "V05.p.12";
			this.label3.Text = "Name:";
			// 
			// UCEntityPanelWeitereMitgliederUe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.textBoxFruehererName);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.textBoxUePersonVersichertennummer);
			this.Controls.Add(this.textBoxUePersonVorname);
			this.Controls.Add(this.textBoxUePersonNachname);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Name = "UCEntityPanelWeitereMitgliederUe";
			this.Size = new System.Drawing.Size(632, 390);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Concevis.Windows.Controls.Db.CDbTextBox textBoxFruehererName;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxGeburtsort;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label11;
		private Concevis.Windows.Controls.Db.CDbCheckBox checkBoxSeitGeburt;
		private EVSARA.DbControls.CDbNumericTextBox textBoxUePersonInChSeitJahr;
		private System.Windows.Forms.Label label10;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonAufenthaltsstatusId;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label labelUePersonNationalitaetLand;
		private System.Windows.Forms.Button buttonUePersonNationalitaetLand;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxUePersonNationalitaetLandCode;
		private System.Windows.Forms.Label label8;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonZivilstandId;
		private System.Windows.Forms.Label label7;
		private EVSARA.DbControls.CDbNumericTextBox textBoxUePersonGeburtsjahr;
		private System.Windows.Forms.Label label6;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonGeschlechtId;
		private System.Windows.Forms.Label label2;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonVerwandtschaftsgradId;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tabPage2;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonBeschaeftigungsgradId;
		private System.Windows.Forms.Label label13;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonErwerbsituationIndx4;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonErwerbsituationIndx3;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonErwerbsituationIndx2;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonErwerbsituationIndx1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label18;
		private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUePersonAusbildungId;
		private EVSARA.DbControls.CDbSozialVersNrTextBox textBoxUePersonVersichertennummer;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxUePersonVorname;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxUePersonNachname;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelUePersonGeburtsortLand;
		private System.Windows.Forms.Button buttonUePersonGeburtslandId;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxGeburtsLandId;
		private System.Windows.Forms.Label label16;
		private DbControls.CDbFormattedDateControl dateControlUePersonTagmonat;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label17;
	}
}
#pragma warning restore 1591
