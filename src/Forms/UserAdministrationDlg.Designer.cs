namespace EVSARA.Forms
{
    partial class UserAdministrationDlg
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAdministrationDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.treeViewGroupsAndUsers = new System.Windows.Forms.TreeView();
            this.imageListGroupUsers = new System.Windows.Forms.ImageList(this.components);
            this.labelInfo = new System.Windows.Forms.Label();
            this.listViewRights = new System.Windows.Forms.ListView();
            this.rbBenutzer = new System.Windows.Forms.RadioButton();
            this.rbGruppen = new System.Windows.Forms.RadioButton();
            this.buttonPasswortAendern = new System.Windows.Forms.Button();
            this.buttonBenutzerInfoAendern = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonNeueGruppe = new System.Windows.Forms.Button();
            this.buttonNeuerBenutzer = new System.Windows.Forms.Button();
            this.buttonGruppeLoeschen = new System.Windows.Forms.Button();
            this.buttonBenutzerLoeschen = new System.Windows.Forms.Button();
            this.buttonSchliessen = new System.Windows.Forms.Button();
            this.buttonAlleBenutzerLoeschen = new System.Windows.Forms.Button();
            this.buttonAlleGruppenLoeschen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // treeViewGroupsAndUsers
            // 
            this.treeViewGroupsAndUsers.HideSelection = false;
            resources.ApplyResources(this.treeViewGroupsAndUsers, "treeViewGroupsAndUsers");
            this.treeViewGroupsAndUsers.ImageList = this.imageListGroupUsers;
            this.treeViewGroupsAndUsers.Name = "treeViewGroupsAndUsers";
            this.treeViewGroupsAndUsers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGroupsAndUsers_AfterSelect);
            // 
            // imageListGroupUsers
            // 
            this.imageListGroupUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGroupUsers.ImageStream")));
            this.imageListGroupUsers.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGroupUsers.Images.SetKeyName(0, "group-26.png");
            this.imageListGroupUsers.Images.SetKeyName(1, "user-26.png");
            // 
            // labelInfo
            // 
            this.labelInfo.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelInfo.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // 
            // listViewRights
            // 
            this.listViewRights.CheckBoxes = true;
            this.listViewRights.FullRowSelect = true;
            this.listViewRights.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.listViewRights, "listViewRights");
            this.listViewRights.MultiSelect = false;
            this.listViewRights.Name = "listViewRights";
            this.listViewRights.UseCompatibleStateImageBehavior = false;
            this.listViewRights.View = System.Windows.Forms.View.List;
            this.listViewRights.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewRights_ItemChecked);
            // 
            // rbBenutzer
            // 
            resources.ApplyResources(this.rbBenutzer, "rbBenutzer");
            this.rbBenutzer.Name = "rbBenutzer";
            this.rbBenutzer.TabStop = true;
            this.rbBenutzer.UseVisualStyleBackColor = true;
            this.rbBenutzer.CheckedChanged += new System.EventHandler(this.rbBenutzer_CheckedChanged);
            // 
            // rbGruppen
            // 
            resources.ApplyResources(this.rbGruppen, "rbGruppen");
            this.rbGruppen.Name = "rbGruppen";
            this.rbGruppen.TabStop = true;
            this.rbGruppen.UseVisualStyleBackColor = true;
            this.rbGruppen.CheckedChanged += new System.EventHandler(this.rbGruppen_CheckedChanged);
            // 
            // buttonPasswortAendern
            // 
            resources.ApplyResources(this.buttonPasswortAendern, "buttonPasswortAendern");
            this.buttonPasswortAendern.Name = "buttonPasswortAendern";
            this.buttonPasswortAendern.UseVisualStyleBackColor = true;
            this.buttonPasswortAendern.Click += new System.EventHandler(this.buttonPasswortAendern_Click);
            // 
            // buttonBenutzerInfoAendern
            // 
            resources.ApplyResources(this.buttonBenutzerInfoAendern, "buttonBenutzerInfoAendern");
            this.buttonBenutzerInfoAendern.Name = "buttonBenutzerInfoAendern";
            this.buttonBenutzerInfoAendern.UseVisualStyleBackColor = true;
            this.buttonBenutzerInfoAendern.Click += new System.EventHandler(this.buttonBenutzerInfoAendern_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonNeueGruppe
            // 
            resources.ApplyResources(this.buttonNeueGruppe, "buttonNeueGruppe");
            this.buttonNeueGruppe.Name = "buttonNeueGruppe";
            this.buttonNeueGruppe.UseVisualStyleBackColor = true;
            this.buttonNeueGruppe.Click += new System.EventHandler(this.buttonNeueGruppe_Click);
            // 
            // buttonNeuerBenutzer
            // 
            resources.ApplyResources(this.buttonNeuerBenutzer, "buttonNeuerBenutzer");
            this.buttonNeuerBenutzer.Name = "buttonNeuerBenutzer";
            this.buttonNeuerBenutzer.UseVisualStyleBackColor = true;
            this.buttonNeuerBenutzer.Click += new System.EventHandler(this.buttonNeuerBenutzer_Click);
            // 
            // buttonGruppeLoeschen
            // 
            resources.ApplyResources(this.buttonGruppeLoeschen, "buttonGruppeLoeschen");
            this.buttonGruppeLoeschen.Name = "buttonGruppeLoeschen";
            this.buttonGruppeLoeschen.UseVisualStyleBackColor = true;
            this.buttonGruppeLoeschen.Click += new System.EventHandler(this.buttonGruppeLoeschen_Click);
            // 
            // buttonBenutzerLoeschen
            // 
            resources.ApplyResources(this.buttonBenutzerLoeschen, "buttonBenutzerLoeschen");
            this.buttonBenutzerLoeschen.Name = "buttonBenutzerLoeschen";
            this.buttonBenutzerLoeschen.UseVisualStyleBackColor = true;
            this.buttonBenutzerLoeschen.Click += new System.EventHandler(this.buttonBenutzerLoeschen_Click);
            // 
            // buttonSchliessen
            // 
            this.buttonSchliessen.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonSchliessen, "buttonSchliessen");
            this.buttonSchliessen.Name = "buttonSchliessen";
            this.buttonSchliessen.UseVisualStyleBackColor = true;
            // 
            // buttonAlleBenutzerLoeschen
            // 
            resources.ApplyResources(this.buttonAlleBenutzerLoeschen, "buttonAlleBenutzerLoeschen");
            this.buttonAlleBenutzerLoeschen.Name = "buttonAlleBenutzerLoeschen";
            this.buttonAlleBenutzerLoeschen.UseVisualStyleBackColor = true;
            this.buttonAlleBenutzerLoeschen.Click += new System.EventHandler(this.buttonAlleBenutzerLoeschen_Click);
            // 
            // buttonAlleGruppenLoeschen
            // 
            resources.ApplyResources(this.buttonAlleGruppenLoeschen, "buttonAlleGruppenLoeschen");
            this.buttonAlleGruppenLoeschen.Name = "buttonAlleGruppenLoeschen";
            this.buttonAlleGruppenLoeschen.UseVisualStyleBackColor = true;
            this.buttonAlleGruppenLoeschen.Click += new System.EventHandler(this.buttonAlleGruppenLoeschen_Click);
            // 
            // UserAdministrationDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonSchliessen;
            this.Controls.Add(this.buttonAlleGruppenLoeschen);
            this.Controls.Add(this.buttonAlleBenutzerLoeschen);
            this.Controls.Add(this.buttonSchliessen);
            this.Controls.Add(this.buttonBenutzerLoeschen);
            this.Controls.Add(this.buttonGruppeLoeschen);
            this.Controls.Add(this.buttonNeuerBenutzer);
            this.Controls.Add(this.buttonNeueGruppe);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonBenutzerInfoAendern);
            this.Controls.Add(this.buttonPasswortAendern);
            this.Controls.Add(this.rbGruppen);
            this.Controls.Add(this.rbBenutzer);
            this.Controls.Add(this.listViewRights);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.treeViewGroupsAndUsers);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserAdministrationDlg";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.UserAdministrationDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView treeViewGroupsAndUsers;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.ListView listViewRights;
        private System.Windows.Forms.RadioButton rbBenutzer;
        private System.Windows.Forms.RadioButton rbGruppen;
        private System.Windows.Forms.Button buttonPasswortAendern;
        private System.Windows.Forms.Button buttonBenutzerInfoAendern;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonNeueGruppe;
        private System.Windows.Forms.Button buttonNeuerBenutzer;
        private System.Windows.Forms.Button buttonGruppeLoeschen;
        private System.Windows.Forms.Button buttonBenutzerLoeschen;
        private System.Windows.Forms.Button buttonSchliessen;
        private System.Windows.Forms.ImageList imageListGroupUsers;
        private System.Windows.Forms.Button buttonAlleBenutzerLoeschen;
        private System.Windows.Forms.Button buttonAlleGruppenLoeschen;
    }
}
