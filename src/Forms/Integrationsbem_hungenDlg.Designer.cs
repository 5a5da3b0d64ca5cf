using Concevis.Windows.Controls.Db;
using EVSARA.DbControls;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace EVSARA.Forms;

partial class IntegrationsbemühungenDlg
{
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(IntegrationsbemühungenDlg));
            this.buttonAlleZulagenLoeschen = new System.Windows.Forms.Button();
            this.labelSozialeGründeOderMassahmen = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelAntragstellendePerson = new System.Windows.Forms.Label();
            this.comboBoxInAbklaerung = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.comboBoxGrundMassnahme = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.textBoxGeburtsjahr = new Concevis.Windows.Controls.Db.CDbTextBox();
            this.flowLayoutUePersonIntegrationszulage = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOkCancel
            // 
            resources.ApplyResources(this.panelOkCancel, "panelOkCancel");
            // 
            // labelOkCancelSeparator
            // 
            resources.ApplyResources(this.labelOkCancelSeparator, "labelOkCancelSeparator");
            // 
            // buttonSaveAndEdit
            // 
            resources.ApplyResources(this.buttonSaveAndEdit, "buttonSaveAndEdit");
            // 
            // buttonAlleZulagenLoeschen
            // 
            resources.ApplyResources(this.buttonAlleZulagenLoeschen, "buttonAlleZulagenLoeschen");
            this.buttonAlleZulagenLoeschen.Name = "buttonAlleZulagenLoeschen";
            this.buttonAlleZulagenLoeschen.Tag = "BUTTON_ALLE_BEMUEHUNGEN_LOESCHEN";
            this.buttonAlleZulagenLoeschen.UseVisualStyleBackColor = true;
            this.buttonAlleZulagenLoeschen.Click += new System.EventHandler(this.OnAlleZulagenLöschen);
            // 
            // labelSozialeGründeOderMassahmen
            // 
            this.labelSozialeGründeOderMassahmen.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSozialeGründeOderMassahmen.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelSozialeGründeOderMassahmen, "labelSozialeGründeOderMassahmen");
            this.labelSozialeGründeOderMassahmen.Name = "labelSozialeGründeOderMassahmen";
            this.labelSozialeGründeOderMassahmen.Tag = "LABEL_SOZIALE_GRUENDE_ODER_MASSNAHMEN";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.label6.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.Tag = "V99.14";
            // 
            // labelAntragstellendePerson
            // 
            resources.ApplyResources(this.labelAntragstellendePerson, "labelAntragstellendePerson");
            this.labelAntragstellendePerson.Name = "labelAntragstellendePerson";
            this.labelAntragstellendePerson.Tag = "LABEL_ANTRAGSTELLENDE_PERSON";
            // 
            // comboBoxInAbklaerung
            // 
            this.comboBoxInAbklaerung.AllowDelete = false;
            this.comboBoxInAbklaerung.AllowMouseWheelScrolling = false;
            this.comboBoxInAbklaerung.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxInAbklaerung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxInAbklaerung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInAbklaerung.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxInAbklaerung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxInAbklaerung.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInAbklaerung, "comboBoxInAbklaerung");
            this.comboBoxInAbklaerung.Name = "comboBoxInAbklaerung";
            this.comboBoxInAbklaerung.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxInAbklaerung.Tag = "V10.211";
            // 
            // comboBoxGrundMassnahme
            // 
            this.comboBoxGrundMassnahme.AllowDelete = false;
            this.comboBoxGrundMassnahme.AllowMouseWheelScrolling = false;
            this.comboBoxGrundMassnahme.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxGrundMassnahme.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxGrundMassnahme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGrundMassnahme.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxGrundMassnahme.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxGrundMassnahme.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGrundMassnahme, "comboBoxGrundMassnahme");
            this.comboBoxGrundMassnahme.Name = "comboBoxGrundMassnahme";
            this.comboBoxGrundMassnahme.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxGrundMassnahme.Tag = "V10.213";
            // 
            // textBoxGeburtsjahr
            // 
            this.textBoxGeburtsjahr.BackColor = System.Drawing.Color.Cyan;
            this.textBoxGeburtsjahr.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textBoxGeburtsjahr, "textBoxGeburtsjahr");
            this.textBoxGeburtsjahr.Name = "textBoxGeburtsjahr";
            this.textBoxGeburtsjahr.NormalBackColor = System.Drawing.Color.Cyan;
            this.textBoxGeburtsjahr.ReadOnly = true;
            this.textBoxGeburtsjahr.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxGeburtsjahr.Tag = "V99.14";
            // 
            // flowLayoutUePersonIntegrationszulage
            // 
            resources.ApplyResources(this.flowLayoutUePersonIntegrationszulage, "flowLayoutUePersonIntegrationszulage");
            this.flowLayoutUePersonIntegrationszulage.Name = "flowLayoutUePersonIntegrationszulage";
            // 
            // IntegrationsbemühungenDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutUePersonIntegrationszulage);
            this.Controls.Add(this.textBoxGeburtsjahr);
            this.Controls.Add(this.comboBoxGrundMassnahme);
            this.Controls.Add(this.comboBoxInAbklaerung);
            this.Controls.Add(this.labelAntragstellendePerson);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelSozialeGründeOderMassahmen);
            this.Controls.Add(this.buttonAlleZulagenLoeschen);
            this.Name = "IntegrationsbemühungenDlg";
            this.ShowIcon = false;
            this.Tag = "TITEL_INTEGRATIONSBEMUEHUNGEN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IntegrationsbemühungenDlg_FormClosing);
            this.Load += new System.EventHandler(this.IntegrationszulagenDlg_Load);
            this.Controls.SetChildIndex(this.buttonAlleZulagenLoeschen, 0);
            this.Controls.SetChildIndex(this.labelSozialeGründeOderMassahmen, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.labelAntragstellendePerson, 0);
            this.Controls.SetChildIndex(this.comboBoxInAbklaerung, 0);
            this.Controls.SetChildIndex(this.comboBoxGrundMassnahme, 0);
            this.Controls.SetChildIndex(this.textBoxGeburtsjahr, 0);
            this.Controls.SetChildIndex(this.flowLayoutUePersonIntegrationszulage, 0);
            this.Controls.SetChildIndex(this.panelOkCancel, 0);
            this.Controls.SetChildIndex(this.labelOkCancelSeparator, 0);
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FlowLayoutPanel flowLayoutUePersonIntegrationszulage;
        private Button buttonAlleZulagenLoeschen;
        private Label labelSozialeGründeOderMassahmen;
        private Label label6;
        private Label labelAntragstellendePerson;
        private CDbEvsaraComboBox comboBoxInAbklaerung;
        private CDbEvsaraComboBox comboBoxGrundMassnahme;
        private CDbTextBox textBoxGeburtsjahr;
    }
