/*
 * A modal dialog that lets the user choose a classification version from four radio options and
 * returns it as an integer through Version, which stays 0 until OK succeeds. The first constructor
 * offers all options with the current month preselected. The second constructor allows only the
 * initial-state option. Each option change reseeds the date control with its own format and
 * default date. OK turns the control's text into the version number.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;

using Concevis.Data.Common;
using EVSARA.DbControls;
using EVSARA.Services.Repository;
using EVSARA.Properties;

namespace EVSARA.Forms
{
   public class DossierKlassierenDlg : Form
	{
      /// <summary>
      /// January 1 of the survey year, used as the default for the Stichtag option. Only the first
      /// constructor sets it; the second disables that option.
      /// </summary>
      private DateTime m_dtErhebungsjahr;
      private DateTime m_dtErstezahlung;

      private int m_nVersion;

      private IContainer components;
      private Label label1;
      private RadioButton rbAktuell;
      private RadioButton rbAnderesDatum;
      private RadioButton rbAnfangszustand;
      private RadioButton rbStichtagszustand;
      private Label labelVersion;
      private Button buttonOK;
      private Button button2;
      private Label label3;
      private CDbFormattedDateControl dateControlVersion;

		public int Version { get { return m_nVersion; } }

      /// <summary>
      /// IW-Konstruktor
      /// </summary>
      public DossierKlassierenDlg(int? nShLeistungsart, int? nErhebungsjahr, DateTime? dtErstezahlung)
      {

         InitializeComponent();

         // A null year falls back to the current year, so 2019 becomes 01.01.2019.
         m_dtErhebungsjahr = new DateTime(nErhebungsjahr ?? DateTime.Now.Year, 1, 1);
         m_dtErstezahlung = dtErstezahlung ?? DateTime.Now;

         // Anfangszustand nicht bei WBSL
         rbAnfangszustand.Enabled = !BoShLeistungsart.IsWbsl(nShLeistungsart);

         // Setting Checked raises CheckedChanged, which fills the date control, so this must
         // follow InitializeComponent.
         rbAktuell.Checked = true;

      }

      /// <summary>
      /// WBW-Konstruktor
      /// </summary>
      public DossierKlassierenDlg(int? nShLeistungsart, DateTime? dtErstezahlung)
      {

         InitializeComponent();

         m_dtErstezahlung = dtErstezahlung ?? DateTime.Now;

         // Anfangszustand nicht bei WBSL
         rbAnfangszustand.Enabled = !BoShLeistungsart.IsWbsl(nShLeistungsart);

         // nur Anfangszustand verfügbar
         rbAktuell.Enabled = false;
         rbAnderesDatum.Enabled = false;
         rbStichtagszustand.Enabled = false;
         // Checking this option also runs the shared handler, which shows the first-payment year.
         rbAnfangszustand.Checked = true;

      }

      private void DossierKlassierenDlg_Load(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Fires for both the button losing and the button gaining the check. Branching on the one
      /// now checked leaves the control matching it. The month options show MM.yyyy, and the
      /// Aktuell option locks the field.
      /// </summary>
      private void rbOption_CheckedChanged(object sender, System.EventArgs e)
      {
         if (rbAktuell.Checked)
         {
            labelVersion.Text = Resources.IDS_MONAT_JAHR_FORMAT;
            dateControlVersion.Format = "MM.yyyy";
            dateControlVersion.DbValue = new CDbValueDateTime();
            dateControlVersion.DbValue.Value = DateTime.Now;
            dateControlVersion.UpdateControl();
            dateControlVersion.Enabled = false;

         }
         else if (rbAnderesDatum.Checked)
         {
            labelVersion.Text = Resources.IDS_MONAT_JAHR_FORMAT;
            dateControlVersion.Format = "MM.yyyy";
            dateControlVersion.DbValue = new CDbValueDateTime();
            dateControlVersion.DbValue.Value = DateTime.Now;
            dateControlVersion.UpdateControl();
            dateControlVersion.Enabled = true;

         }
         else if (rbAnfangszustand.Checked)
         {
            labelVersion.Text = Resources.IDS_JAHR_FORMAT;
            dateControlVersion.DbValue = new CDbValueDateTime();
            dateControlVersion.DbValue.Value = m_dtErstezahlung;
            dateControlVersion.Format = "yyyy";
            dateControlVersion.UpdateControl();
            dateControlVersion.Enabled = true;

         }
         else if (rbStichtagszustand.Checked)
         {
            labelVersion.Text = Resources.IDS_JAHR_FORMAT;
            dateControlVersion.DbValue = new CDbValueDateTime();
            dateControlVersion.DbValue.Value = m_dtErhebungsjahr;
            dateControlVersion.Format = "yyyy";
            dateControlVersion.UpdateControl();
            dateControlVersion.Enabled = true;

         }
      }

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
         DateTime dt = DateTime.MinValue;

         // The text is accepted if the control's own validation passes or if it parses exactly in
         // the control's current format.
         if (dateControlVersion.ValidateControl() ||
               DateTime.TryParseExact(dateControlVersion.Text, dateControlVersion.Format, null, DateTimeStyles.None, out dt))
         {
            // Dropping the dots yields the number. For example, "03.2024" becomes 32024, and
            // Stichtag "2019" gets the prefix "13" to become 132019.
            string strv = dateControlVersion.Text.Replace(".", "");
            if (rbStichtagszustand.Checked)
            {
               strv = "13" + strv;
            }

            m_nVersion = int.Parse(strv);
         }
         else
         {
            // Resetting to None keeps the dialog open even though buttonOK carries
            // DialogResult.OK.
            this.DialogResult = DialogResult.None;
         }
		}

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Besides the layout loaded from resources, this wires all four radio buttons to the shared
      /// handler and OK to buttonOK_Click.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(DossierKlassierenDlg));
         this.label1 = new Label();
         this.rbAktuell = new RadioButton();
         this.rbAnderesDatum = new RadioButton();
         this.rbAnfangszustand = new RadioButton();
         this.rbStichtagszustand = new RadioButton();
         this.labelVersion = new Label();
         this.buttonOK = new Button();
         this.button2 = new Button();
         this.label3 = new Label();
         this.dateControlVersion = new CDbFormattedDateControl();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.BackColor = SystemColors.AppWorkspace;
         this.label1.ForeColor = Color.White;
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // rbAktuell
         // 
         resources.ApplyResources(this.rbAktuell, "rbAktuell");
         this.rbAktuell.Name = "rbAktuell";
         this.rbAktuell.TabStop = true;
         this.rbAktuell.UseVisualStyleBackColor = true;
         this.rbAktuell.CheckedChanged += new EventHandler(this.rbOption_CheckedChanged);
         // 
         // rbAnderesDatum
         // 
         resources.ApplyResources(this.rbAnderesDatum, "rbAnderesDatum");
         this.rbAnderesDatum.Name = "rbAnderesDatum";
         this.rbAnderesDatum.TabStop = true;
         this.rbAnderesDatum.UseVisualStyleBackColor = true;
         this.rbAnderesDatum.CheckedChanged += new EventHandler(this.rbOption_CheckedChanged);
         // 
         // rbAnfangszustand
         // 
         resources.ApplyResources(this.rbAnfangszustand, "rbAnfangszustand");
         this.rbAnfangszustand.Name = "rbAnfangszustand";
         this.rbAnfangszustand.TabStop = true;
         this.rbAnfangszustand.UseVisualStyleBackColor = true;
         this.rbAnfangszustand.CheckedChanged += new EventHandler(this.rbOption_CheckedChanged);
         // 
         // rbStichtagszustand
         // 
         resources.ApplyResources(this.rbStichtagszustand, "rbStichtagszustand");
         this.rbStichtagszustand.Name = "rbStichtagszustand";
         this.rbStichtagszustand.TabStop = true;
         this.rbStichtagszustand.UseVisualStyleBackColor = true;
         this.rbStichtagszustand.CheckedChanged += new EventHandler(this.rbOption_CheckedChanged);
         // 
         // labelVersion
         // 
         resources.ApplyResources(this.labelVersion, "labelVersion");
         this.labelVersion.Name = "labelVersion";
         // 
         // buttonOK
         // 
         this.buttonOK.DialogResult = DialogResult.OK;
         resources.ApplyResources(this.buttonOK, "buttonOK");
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
         // 
         // button2
         // 
         this.button2.DialogResult = DialogResult.Cancel;
         resources.ApplyResources(this.button2, "button2");
         this.button2.Name = "button2";
         this.button2.UseVisualStyleBackColor = true;
         // 
         // label3
         // 
         this.label3.BackColor = Color.Black;
         this.label3.BorderStyle = BorderStyle.FixedSingle;
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // dateControlVersion
         // 
         this.dateControlVersion.Day = 0;
         resources.ApplyResources(this.dateControlVersion, "dateControlVersion");
         this.dateControlVersion.Month = 0;
         this.dateControlVersion.Name = "dateControlVersion";
         this.dateControlVersion.NormalBackColor = SystemColors.Window;
         this.dateControlVersion.ReadOnly = false;
         this.dateControlVersion.ReadOnlyBackColor = SystemColors.Control;
         this.dateControlVersion.ShowEditorButtonTabStop = false;
         this.dateControlVersion.Tag = "";
         this.dateControlVersion.Year = 0;
         // 
         // DossierKlassierenDlg
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.BackColor = SystemColors.Control;
         this.Controls.Add(this.dateControlVersion);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.button2);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.labelVersion);
         this.Controls.Add(this.rbStichtagszustand);
         this.Controls.Add(this.rbAnfangszustand);
         this.Controls.Add(this.rbAnderesDatum);
         this.Controls.Add(this.rbAktuell);
         this.Controls.Add(this.label1);
         this.FormBorderStyle = FormBorderStyle.Fixed3D;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "DossierKlassierenDlg";
         this.ShowIcon = false;
         this.Load += new EventHandler(this.DossierKlassierenDlg_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
	}
}
