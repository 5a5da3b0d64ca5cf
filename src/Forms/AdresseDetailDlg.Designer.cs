namespace EVSARA.Forms
{
	partial class AdresseDetailDlg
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdresseDetailDlg));
			this.label14 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxAdresse1 = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.textBoxAdresse2 = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxPlz = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.textBoxOrt = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.textBoxTitelFunktion = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.textBoxFruehererName = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.textBoxFirmaAmt = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.textBoxNachname = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.textBoxVorname = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.labelAnrede = new System.Windows.Forms.Label();
			this.labelNachname = new System.Windows.Forms.Label();
			this.labelVorname = new System.Windows.Forms.Label();
			this.textBoxAnrede = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxAdresseId = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.textBoxAdressgruppe = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonTelefonMobil = new System.Windows.Forms.Button();
			this.buttonTelefonP = new System.Windows.Forms.Button();
			this.buttonTelefonZ = new System.Windows.Forms.Button();
			this.buttonTelefonG = new System.Windows.Forms.Button();
			this.textBoxTelefonGeschaeft = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.textBoxTelefonZentrale = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.textBoxTelefonPrivat = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.textBoxTelefonMobil = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.buttonEmail = new System.Windows.Forms.Button();
			this.textBoxEmail = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.textBoxFax = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.textBoxKommentar = new Concevis.Windows.Controls.Db.CDbTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelBrowseBar.SuspendLayout();
			this.panelOkCancel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonFirst
			// 
			resources.ApplyResources(this.buttonFirst, "buttonFirst");
			// 
			// buttonPrev
			// 
			resources.ApplyResources(this.buttonPrev, "buttonPrev");
			// 
			// buttonNext
			// 
			resources.ApplyResources(this.buttonNext, "buttonNext");
			// 
			// buttonLast
			// 
			resources.ApplyResources(this.buttonLast, "buttonLast");
			// 
			// labelBrowseSeparator
			// 
			resources.ApplyResources(this.labelBrowseSeparator, "labelBrowseSeparator");
			// 
			// panelBrowseBar
			// 
			this.panelBrowseBar.Controls.Add(this.pictureBox1);
			resources.ApplyResources(this.panelBrowseBar, "panelBrowseBar");
			this.panelBrowseBar.Controls.SetChildIndex(this.buttonNext, 0);
			this.panelBrowseBar.Controls.SetChildIndex(this.buttonPrev, 0);
			this.panelBrowseBar.Controls.SetChildIndex(this.buttonFirst, 0);
			this.panelBrowseBar.Controls.SetChildIndex(this.labelPosition, 0);
			this.panelBrowseBar.Controls.SetChildIndex(this.buttonLast, 0);
			this.panelBrowseBar.Controls.SetChildIndex(this.pictureBox1, 0);
			// 
			// labelPosition
			// 
			resources.ApplyResources(this.labelPosition, "labelPosition");
			// 
			// panelOkCancel
			// 
			resources.ApplyResources(this.panelOkCancel, "panelOkCancel");
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			// 
			// labelOkCancelSeparator
			// 
			resources.ApplyResources(this.labelOkCancelSeparator, "labelOkCancelSeparator");
			// 
			// buttonSaveAndEdit
			// 
			resources.ApplyResources(this.buttonSaveAndEdit, "buttonSaveAndEdit");
			// 
			// buttonSaveAndNew
			// 
			resources.ApplyResources(this.buttonSaveAndNew, "buttonSaveAndNew");
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Name = "label14";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Name = "label7";
			// 
			// textBoxAdresse1
			// 
			this.textBoxAdresse1.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textBoxAdresse1, "textBoxAdresse1");
			this.textBoxAdresse1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxAdresse1.Name = "textBoxAdresse1";
			this.textBoxAdresse1.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxAdresse1.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// textBoxAdresse2
			// 
			this.textBoxAdresse2.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textBoxAdresse2, "textBoxAdresse2");
			this.textBoxAdresse2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxAdresse2.Name = "textBoxAdresse2";
			this.textBoxAdresse2.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxAdresse2.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Name = "label9";
			// 
			// textBoxPlz
			// 
			this.textBoxPlz.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textBoxPlz, "textBoxPlz");
			this.textBoxPlz.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxPlz.Name = "textBoxPlz";
			this.textBoxPlz.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxPlz.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// textBoxOrt
			// 
			this.textBoxOrt.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textBoxOrt, "textBoxOrt");
			this.textBoxOrt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxOrt.Name = "textBoxOrt";
			this.textBoxOrt.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxOrt.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Name = "label18";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Name = "label17";
			// 
			// textBoxTitelFunktion
			// 
			this.textBoxTitelFunktion.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxTitelFunktion.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxTitelFunktion, "textBoxTitelFunktion");
			this.textBoxTitelFunktion.Name = "textBoxTitelFunktion";
			this.textBoxTitelFunktion.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxTitelFunktion.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// textBoxFruehererName
			// 
			this.textBoxFruehererName.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxFruehererName.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxFruehererName, "textBoxFruehererName");
			this.textBoxFruehererName.Name = "textBoxFruehererName";
			this.textBoxFruehererName.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxFruehererName.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// textBoxFirmaAmt
			// 
			this.textBoxFirmaAmt.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxFirmaAmt.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxFirmaAmt, "textBoxFirmaAmt");
			this.textBoxFirmaAmt.Name = "textBoxFirmaAmt";
			this.textBoxFirmaAmt.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxFirmaAmt.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// textBoxNachname
			// 
			this.textBoxNachname.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxNachname.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxNachname, "textBoxNachname");
			this.textBoxNachname.Name = "textBoxNachname";
			this.textBoxNachname.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxNachname.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// textBoxVorname
			// 
			this.textBoxVorname.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxVorname.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxVorname, "textBoxVorname");
			this.textBoxVorname.Name = "textBoxVorname";
			this.textBoxVorname.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxVorname.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// labelAnrede
			// 
			resources.ApplyResources(this.labelAnrede, "labelAnrede");
			this.labelAnrede.Name = "labelAnrede";
			// 
			// labelNachname
			// 
			resources.ApplyResources(this.labelNachname, "labelNachname");
			this.labelNachname.Name = "labelNachname";
			// 
			// labelVorname
			// 
			resources.ApplyResources(this.labelVorname, "labelVorname");
			this.labelVorname.Name = "labelVorname";
			// 
			// textBoxAnrede
			// 
			this.textBoxAnrede.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxAnrede.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxAnrede, "textBoxAnrede");
			this.textBoxAnrede.Name = "textBoxAnrede";
			this.textBoxAnrede.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxAnrede.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// textBoxAdresseId
			// 
			this.textBoxAdresseId.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxAdresseId.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxAdresseId, "textBoxAdresseId");
			this.textBoxAdresseId.Name = "textBoxAdresseId";
			this.textBoxAdresseId.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxAdresseId.ReadOnly = true;
			this.textBoxAdresseId.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// textBoxAdressgruppe
			// 
			this.textBoxAdressgruppe.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxAdressgruppe.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxAdressgruppe, "textBoxAdressgruppe");
			this.textBoxAdressgruppe.Name = "textBoxAdressgruppe";
			this.textBoxAdressgruppe.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxAdressgruppe.ReadOnly = true;
			this.textBoxAdressgruppe.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// buttonTelefonMobil
			// 
			this.buttonTelefonMobil.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.buttonTelefonMobil, "buttonTelefonMobil");
			this.buttonTelefonMobil.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTelefonMobil.Name = "buttonTelefonMobil";
			this.buttonTelefonMobil.UseVisualStyleBackColor = false;
			// 
			// buttonTelefonP
			// 
			this.buttonTelefonP.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.buttonTelefonP, "buttonTelefonP");
			this.buttonTelefonP.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTelefonP.Name = "buttonTelefonP";
			this.buttonTelefonP.UseVisualStyleBackColor = false;
			// 
			// buttonTelefonZ
			// 
			this.buttonTelefonZ.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.buttonTelefonZ, "buttonTelefonZ");
			this.buttonTelefonZ.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTelefonZ.Name = "buttonTelefonZ";
			this.buttonTelefonZ.UseVisualStyleBackColor = false;
			// 
			// buttonTelefonG
			// 
			this.buttonTelefonG.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.buttonTelefonG, "buttonTelefonG");
			this.buttonTelefonG.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonTelefonG.Name = "buttonTelefonG";
			this.buttonTelefonG.UseVisualStyleBackColor = false;
			// 
			// textBoxTelefonGeschaeft
			// 
			this.textBoxTelefonGeschaeft.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxTelefonGeschaeft.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxTelefonGeschaeft, "textBoxTelefonGeschaeft");
			this.textBoxTelefonGeschaeft.Name = "textBoxTelefonGeschaeft";
			this.textBoxTelefonGeschaeft.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxTelefonGeschaeft.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Name = "label16";
			// 
			// textBoxTelefonZentrale
			// 
			this.textBoxTelefonZentrale.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxTelefonZentrale.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxTelefonZentrale, "textBoxTelefonZentrale");
			this.textBoxTelefonZentrale.Name = "textBoxTelefonZentrale";
			this.textBoxTelefonZentrale.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxTelefonZentrale.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// textBoxTelefonPrivat
			// 
			this.textBoxTelefonPrivat.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxTelefonPrivat.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxTelefonPrivat, "textBoxTelefonPrivat");
			this.textBoxTelefonPrivat.Name = "textBoxTelefonPrivat";
			this.textBoxTelefonPrivat.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxTelefonPrivat.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Name = "label20";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Name = "label21";
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Name = "label23";
			// 
			// textBoxTelefonMobil
			// 
			this.textBoxTelefonMobil.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxTelefonMobil.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxTelefonMobil, "textBoxTelefonMobil");
			this.textBoxTelefonMobil.Name = "textBoxTelefonMobil";
			this.textBoxTelefonMobil.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxTelefonMobil.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// buttonEmail
			// 
			this.buttonEmail.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.buttonEmail, "buttonEmail");
			this.buttonEmail.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			this.buttonEmail.Name = "buttonEmail";
			this.buttonEmail.UseVisualStyleBackColor = false;
			this.buttonEmail.Click += new System.EventHandler(this.buttonEmail_Click);
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxEmail.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxEmail.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Name = "label19";
			// 
			// textBoxFax
			// 
			this.textBoxFax.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxFax.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxFax, "textBoxFax");
			this.textBoxFax.Name = "textBoxFax";
			this.textBoxFax.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxFax.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.Name = "label22";
			// 
			// textBoxKommentar
			// 
			this.textBoxKommentar.AcceptsReturn = true;
			this.textBoxKommentar.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxKommentar.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.textBoxKommentar, "textBoxKommentar");
			this.textBoxKommentar.Name = "textBoxKommentar";
			this.textBoxKommentar.NormalBackColor = System.Drawing.SystemColors.Window;
			this.textBoxKommentar.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.label4.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.label5.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.label6.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.label10.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.label11.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// AdresseDetailDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBoxKommentar);
			this.Controls.Add(this.buttonEmail);
			this.Controls.Add(this.textBoxEmail);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.textBoxFax);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.buttonTelefonMobil);
			this.Controls.Add(this.buttonTelefonP);
			this.Controls.Add(this.buttonTelefonZ);
			this.Controls.Add(this.buttonTelefonG);
			this.Controls.Add(this.textBoxTelefonGeschaeft);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.textBoxTelefonZentrale);
			this.Controls.Add(this.textBoxTelefonPrivat);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.textBoxTelefonMobil);
			this.Controls.Add(this.textBoxAdressgruppe);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxAdresseId);
			this.Controls.Add(this.textBoxAnrede);
			this.Controls.Add(this.textBoxNachname);
			this.Controls.Add(this.textBoxVorname);
			this.Controls.Add(this.labelAnrede);
			this.Controls.Add(this.labelNachname);
			this.Controls.Add(this.labelVorname);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.textBoxAdresse1);
			this.Controls.Add(this.textBoxAdresse2);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.textBoxPlz);
			this.Controls.Add(this.textBoxOrt);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.textBoxTitelFunktion);
			this.Controls.Add(this.textBoxFruehererName);
			this.Controls.Add(this.textBoxFirmaAmt);
			this.Name = "AdresseDetailDlg";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.AdresseDetailDlg_Load);
			this.Controls.SetChildIndex(this.panelBrowseBar, 0);
			this.Controls.SetChildIndex(this.labelBrowseSeparator, 0);
			this.Controls.SetChildIndex(this.panelOkCancel, 0);
			this.Controls.SetChildIndex(this.labelOkCancelSeparator, 0);
			this.Controls.SetChildIndex(this.textBoxFirmaAmt, 0);
			this.Controls.SetChildIndex(this.textBoxFruehererName, 0);
			this.Controls.SetChildIndex(this.textBoxTitelFunktion, 0);
			this.Controls.SetChildIndex(this.label17, 0);
			this.Controls.SetChildIndex(this.label18, 0);
			this.Controls.SetChildIndex(this.textBoxOrt, 0);
			this.Controls.SetChildIndex(this.textBoxPlz, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.textBoxAdresse2, 0);
			this.Controls.SetChildIndex(this.textBoxAdresse1, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.Controls.SetChildIndex(this.labelVorname, 0);
			this.Controls.SetChildIndex(this.labelNachname, 0);
			this.Controls.SetChildIndex(this.labelAnrede, 0);
			this.Controls.SetChildIndex(this.textBoxVorname, 0);
			this.Controls.SetChildIndex(this.textBoxNachname, 0);
			this.Controls.SetChildIndex(this.textBoxAnrede, 0);
			this.Controls.SetChildIndex(this.textBoxAdresseId, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.textBoxAdressgruppe, 0);
			this.Controls.SetChildIndex(this.textBoxTelefonMobil, 0);
			this.Controls.SetChildIndex(this.label23, 0);
			this.Controls.SetChildIndex(this.label21, 0);
			this.Controls.SetChildIndex(this.label20, 0);
			this.Controls.SetChildIndex(this.textBoxTelefonPrivat, 0);
			this.Controls.SetChildIndex(this.textBoxTelefonZentrale, 0);
			this.Controls.SetChildIndex(this.label16, 0);
			this.Controls.SetChildIndex(this.textBoxTelefonGeschaeft, 0);
			this.Controls.SetChildIndex(this.buttonTelefonG, 0);
			this.Controls.SetChildIndex(this.buttonTelefonZ, 0);
			this.Controls.SetChildIndex(this.buttonTelefonP, 0);
			this.Controls.SetChildIndex(this.buttonTelefonMobil, 0);
			this.Controls.SetChildIndex(this.label22, 0);
			this.Controls.SetChildIndex(this.textBoxFax, 0);
			this.Controls.SetChildIndex(this.label19, 0);
			this.Controls.SetChildIndex(this.textBoxEmail, 0);
			this.Controls.SetChildIndex(this.buttonEmail, 0);
			this.Controls.SetChildIndex(this.textBoxKommentar, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.panelBrowseBar.ResumeLayout(false);
			this.panelOkCancel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxAdresse1;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxAdresse2;
		private System.Windows.Forms.Label label9;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxPlz;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxOrt;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxTitelFunktion;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxFruehererName;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxFirmaAmt;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxNachname;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxVorname;
		private System.Windows.Forms.Label labelAnrede;
		private System.Windows.Forms.Label labelNachname;
		private System.Windows.Forms.Label labelVorname;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxAnrede;
		private System.Windows.Forms.Label label3;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxAdresseId;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxAdressgruppe;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonTelefonMobil;
		private System.Windows.Forms.Button buttonTelefonP;
		private System.Windows.Forms.Button buttonTelefonZ;
		private System.Windows.Forms.Button buttonTelefonG;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxTelefonGeschaeft;
		private System.Windows.Forms.Label label16;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxTelefonZentrale;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxTelefonPrivat;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label23;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxTelefonMobil;
		private System.Windows.Forms.Button buttonEmail;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxEmail;
		private System.Windows.Forms.Label label19;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxFax;
		private System.Windows.Forms.Label label22;
		private Concevis.Windows.Controls.Db.CDbTextBox textBoxKommentar;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
	}
}
