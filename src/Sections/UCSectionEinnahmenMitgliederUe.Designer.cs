using EVSARA.ViewBindings;
using System;
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Controls;

namespace EVSARA.Sections
{
    partial class UCSectionEinnahmenMitgliederUe
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            Concevis.Windows.Controls.ListViewColumnSorter listViewColumnSorter1 = new Concevis.Windows.Controls.ListViewColumnSorter();
            this.comboBoxUeWeitereEinkommen = new EVSARA.DbControls.CDbEvsaraComboBox();
            this.labelSection = new System.Windows.Forms.Label();
            this.labelWeitereUeEinkommen = new System.Windows.Forms.Label();
            this.flowLayoutPanelMitglieder = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMitgliederUe = new System.Windows.Forms.Panel();
            this.listViewMitgliederUe = new EVSARA.DbControls.CDbUePersonenListView();
            this.ucEntityPanelWeitereMitgliederEinkommenUe = new EVSARA.EntityPanels.UCEntityPanelWeitereMitgliederEinkommenUe();
            this.panelTotal = new System.Windows.Forms.Panel();
            this.textBoxTotalBetragMitgliederUE = new EVSARA.DbControls.CDbNumericTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanelMitglieder.SuspendLayout();
            this.panelMitgliederUe.SuspendLayout();
            this.panelTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxUeWeitereEinkommen
            // 
            this.comboBoxUeWeitereEinkommen.AllowDelete = false;
            this.comboBoxUeWeitereEinkommen.AllowMouseWheelScrolling = false;
            this.comboBoxUeWeitereEinkommen.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxUeWeitereEinkommen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxUeWeitereEinkommen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUeWeitereEinkommen.ForceUpdatableWithNoUserInputSet = false;
            this.comboBoxUeWeitereEinkommen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxUeWeitereEinkommen.FormattingEnabled = true;
            this.comboBoxUeWeitereEinkommen.HasDefaultFilterValue = false;
            this.comboBoxUeWeitereEinkommen.Location = new System.Drawing.Point(12, 61);
            this.comboBoxUeWeitereEinkommen.Name = "comboBoxUeWeitereEinkommen";
            this.comboBoxUeWeitereEinkommen.NormalBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxUeWeitereEinkommen.Size = new System.Drawing.Size(135, 21);
            this.comboBoxUeWeitereEinkommen.TabIndex = 2;
            this.comboBoxUeWeitereEinkommen.Tag = "V10.30";
            this.comboBoxUeWeitereEinkommen.SelectedIndexChanged += new System.EventHandler(this.comboBoxUeWeitereEinkommen_SelectedIndexChanged);
            // 
            // labelSection
            // 
            this.labelSection.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.labelSection.ForeColor = System.Drawing.Color.White;
            this.labelSection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSection.Location = new System.Drawing.Point(12, 10);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(676, 18);
            this.labelSection.TabIndex = 0;
            this.labelSection.Tag = "LABEL_EINNAHMEN_WEITERE_MITGLIEDER";
            this.labelSection.Text = "Einnahmen weiterer Mitglieder der UE";
            this.labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWeitereUeEinkommen
            // 
            this.labelWeitereUeEinkommen.AutoSize = true;
            this.labelWeitereUeEinkommen.Location = new System.Drawing.Point(10, 37);
            this.labelWeitereUeEinkommen.Name = "labelWeitereUeEinkommen";
            this.labelWeitereUeEinkommen.Size = new System.Drawing.Size(604, 13);
            this.labelWeitereUeEinkommen.TabIndex = 1;
            this.labelWeitereUeEinkommen.Tag = "V10.30";
            this.labelWeitereUeEinkommen.Text = "Erhalten weitere Mitglieder der Unterstützungseinheit Erwerbseinkommen, Sozialversicherungsleistung oder Unterhaltsbeiträge?";
            // 
            // flowLayoutPanelMitglieder
            // 
            this.flowLayoutPanelMitglieder.Controls.Add(this.panelMitgliederUe);
            this.flowLayoutPanelMitglieder.Controls.Add(this.ucEntityPanelWeitereMitgliederEinkommenUe);
            this.flowLayoutPanelMitglieder.Controls.Add(this.panelTotal);
            this.flowLayoutPanelMitglieder.Location = new System.Drawing.Point(9, 95);
            this.flowLayoutPanelMitglieder.Name = "flowLayoutPanelMitglieder";
            this.flowLayoutPanelMitglieder.Size = new System.Drawing.Size(680, 530);
            this.flowLayoutPanelMitglieder.TabIndex = 246;
            // 
            // panelMitgliederUe
            // 
            this.panelMitgliederUe.Controls.Add(this.listViewMitgliederUe);
            this.panelMitgliederUe.Location = new System.Drawing.Point(3, 3);
            this.panelMitgliederUe.Name = "panelMitgliederUe";
            this.panelMitgliederUe.Size = new System.Drawing.Size(671, 100);
            this.panelMitgliederUe.TabIndex = 247;
            // 
            // listViewMitgliederUe
            // 
            this.listViewMitgliederUe.AllowColumnReorder = true;
            this.listViewMitgliederUe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewMitgliederUe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMitgliederUe.EnableSorting = true;
            this.listViewMitgliederUe.FullRowSelect = true;
            this.listViewMitgliederUe.HideSelection = false;
            listViewColumnSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
            listViewColumnSorter1.SortColumn = 0;
            this.listViewMitgliederUe.ListViewColumnSorter = listViewColumnSorter1;
            this.listViewMitgliederUe.Location = new System.Drawing.Point(0, 0);
            this.listViewMitgliederUe.MitgliedUeBez = "{0}. weiteres Mitglied der Unterstützungseinheit";
            this.listViewMitgliederUe.Name = "listViewMitgliederUe";
            this.listViewMitgliederUe.Order = System.Windows.Forms.SortOrder.Ascending;
            this.listViewMitgliederUe.OwnerDraw = true;
            this.listViewMitgliederUe.SelectedUePersonEx = null;
            this.listViewMitgliederUe.Size = new System.Drawing.Size(671, 100);
            this.listViewMitgliederUe.SortColumn = 0;
            this.listViewMitgliederUe.TabIndex = 0;
            this.listViewMitgliederUe.Tag = "V99.04";
            this.listViewMitgliederUe.UseCompatibleStateImageBehavior = false;
            this.listViewMitgliederUe.View = System.Windows.Forms.View.Details;
            this.listViewMitgliederUe.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewMitgliederUe_DrawColumnHeader);
            this.listViewMitgliederUe.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewMitgliederUe_DrawItem);
            this.listViewMitgliederUe.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewMitgliederUe_DrawSubItem);
            this.listViewMitgliederUe.SelectedIndexChanged += new System.EventHandler(this.listViewMitgliederUe_SelectedIndexChanged);
            this.listViewMitgliederUe.SizeChanged += new System.EventHandler(this.listViewMitgliederUe_SizeChanged);
            this.listViewMitgliederUe.Enter += new System.EventHandler(this.listViewMitgliederUe_Enter);
            // 
            // ucEntityPanelWeitereMitgliederEinkommenUe
            // 
            this.ucEntityPanelWeitereMitgliederEinkommenUe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEntityPanelWeitereMitgliederEinkommenUe.AutoSize = true;
            this.ucEntityPanelWeitereMitgliederEinkommenUe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucEntityPanelWeitereMitgliederEinkommenUe.DbOperation = default(Concevis.Windows.Forms.Db.CDbDialog.DbOperation);
            this.ucEntityPanelWeitereMitgliederEinkommenUe.Entity = null;
            this.ucEntityPanelWeitereMitgliederEinkommenUe.Location = new System.Drawing.Point(5, 111);
            this.ucEntityPanelWeitereMitgliederEinkommenUe.Margin = new System.Windows.Forms.Padding(5);
            this.ucEntityPanelWeitereMitgliederEinkommenUe.Name = "ucEntityPanelWeitereMitgliederEinkommenUe";
            this.ucEntityPanelWeitereMitgliederEinkommenUe.SectionName = null;
            this.ucEntityPanelWeitereMitgliederEinkommenUe.Size = new System.Drawing.Size(671, 381);
            this.ucEntityPanelWeitereMitgliederEinkommenUe.TabIndex = 0;
            // 
            // panelTotal
            // 
            this.panelTotal.AutoSize = true;
            this.panelTotal.Controls.Add(this.textBoxTotalBetragMitgliederUE);
            this.panelTotal.Controls.Add(this.label1);
            this.panelTotal.Location = new System.Drawing.Point(3, 500);
            this.panelTotal.Name = "panelTotal";
            this.panelTotal.Size = new System.Drawing.Size(654, 25);
            this.panelTotal.TabIndex = 1;
            // 
            // textBoxTotalBetragMitgliederUE
            // 
            this.textBoxTotalBetragMitgliederUE.BackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalBetragMitgliederUE.ForceUpdatableWithNoUserInputSet = false;
            this.textBoxTotalBetragMitgliederUE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxTotalBetragMitgliederUE.Location = new System.Drawing.Point(542, 2);
            this.textBoxTotalBetragMitgliederUE.MaxValue = null;
            this.textBoxTotalBetragMitgliederUE.MinLength = 0;
            this.textBoxTotalBetragMitgliederUE.MinValue = null;
            this.textBoxTotalBetragMitgliederUE.Name = "textBoxTotalBetragMitgliederUE";
            this.textBoxTotalBetragMitgliederUE.NormalBackColor = System.Drawing.SystemColors.Control;
            this.textBoxTotalBetragMitgliederUE.ReadOnly = true;
            this.textBoxTotalBetragMitgliederUE.ReadOnlyBackColor = System.Drawing.Color.Cyan;
            this.textBoxTotalBetragMitgliederUE.Size = new System.Drawing.Size(109, 20);
            this.textBoxTotalBetragMitgliederUE.TabIndex = 1;
            this.textBoxTotalBetragMitgliederUE.TabStop = false;
            this.textBoxTotalBetragMitgliederUE.Tag = "V99.10";
            this.textBoxTotalBetragMitgliederUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxTotalBetragMitgliederUE.TextChanged += new System.EventHandler(this.textBoxTotalBetragMitgliederUE_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(142, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "V99.10";
            this.label1.Text = "Total Einnahmen aller weiteren Mitglieder der Unterstützungseinheit:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UCSectionEinnahmenMitgliederUe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.comboBoxUeWeitereEinkommen);
            this.Controls.Add(this.labelSection);
            this.Controls.Add(this.labelWeitereUeEinkommen);
            this.Controls.Add(this.flowLayoutPanelMitglieder);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCSectionEinnahmenMitgliederUe";
            this.Size = new System.Drawing.Size(829, 629);
            this.flowLayoutPanelMitglieder.ResumeLayout(false);
            this.flowLayoutPanelMitglieder.PerformLayout();
            this.panelMitgliederUe.ResumeLayout(false);
            this.panelTotal.ResumeLayout(false);
            this.panelTotal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelSection;
        private System.Windows.Forms.Label labelWeitereUeEinkommen;
        private EVSARA.DbControls.CDbEvsaraComboBox comboBoxUeWeitereEinkommen;

        private DbControls.CDbUePersonenListView listViewMitgliederUe;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMitglieder;
        private System.Windows.Forms.Panel panelMitgliederUe;
        private EntityPanels.UCEntityPanelWeitereMitgliederEinkommenUe ucEntityPanelWeitereMitgliederEinkommenUe;
        private System.Windows.Forms.Panel panelTotal;
        private DbControls.CDbNumericTextBox textBoxTotalBetragMitgliederUE;
        private System.Windows.Forms.Label label1;
    }
}
