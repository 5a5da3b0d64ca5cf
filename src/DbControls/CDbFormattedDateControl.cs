/*
 * Shows a date in a custom pattern, "MM.yyyy" by default, by hiding the base control's tbDate and
 * docking a second text box, tbFormattedDate, over it. tbDate keeps the full date string that the
 * base class loads, validates and stores. Text typed into tbFormattedDate is copied into tbDate
 * unparsed. When tbDate changes through data load, the picker or focus leaving an edited box,
 * ShowFormattedDate parses it and rewrites tbFormattedDate. Two flags stop the copies from
 * echoing: m_bFormatDate marks code writes to tbFormattedDate, and m_bManualTextEdit marks copies
 * of user typing into tbDate.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Concevis.Windows.Controls.Db;

namespace EVSARA.DbControls
{
	public class CDbFormattedDateControl : CDbDateControl
	{
		private string m_sFormat = "MM.yyyy";

		private bool m_bFormatDate = false;
		
		/// <summary>
		/// Set by typing and cleared on Enter, so Leave reformats only after an actual edit.
		/// </summary>
		private bool m_bFormattedDateEdited = false;
		private bool m_bManualTextEdit = false;
		
		/// <summary>
		/// These are the parts of the last date that parsed; they stay 0 until ShowFormattedDate
		/// succeeds once.
		/// </summary>
		private int m_nDay = 0;
		private int m_nMonth = 0;
		private int m_nYear = 0;
		private System.Windows.Forms.TextBox tbFormattedDate;
		private System.ComponentModel.IContainer components;

		#region public declaration
		public CDbFormattedDateControl()
		{
			InitializeComponent();

			// Runs after the picker changes tbDate, so the display follows a picked date.
			DateEdited+= new EventHandler(DateControl_DateEdited);

			tbDate.Visible = false;
			ShowEditorButtonTabStop = false;
		}

		public override string CurrentValueAsString
		{
			// Returns the hidden full date, not the formatted display text.
			get {return tbDate.Text;}
		}

		public override string Text
		{
			get { return tbFormattedDate.Text; }
			set { tbFormattedDate.Text = value; }
		}
		#endregion

		#region public properties
		[Category("Appearance")]
		[Description("Determines which Format is used")]
		[DefaultValue("MM.yyyy")]
		public string Format
		{
			get { return m_sFormat;} 
			set
			{
				m_sFormat = value;
				// The box accepts as many characters as the pattern has, e.g. 7 for "MM.yyyy".
				tbFormattedDate.MaxLength = m_sFormat.Length;
			} 
		}

		public int Day
		{
			get { return m_nDay; }
			set { m_nDay = value; }
		}

		public int Month
		{
			get { return m_nMonth; }
			set { m_nMonth = value; }
		}

		public int Year
		{
			get { return m_nYear; }
			set { m_nYear = value; }
		}

		#endregion

		protected override string InitialDate
		{
			get
			{
				if (tbDate.Text == String.Empty)
				{
					// An empty date opens the picker in the current Year, with the day clamped to
					// the month's length. Year is 0 until a date has been parsed, so the present
					// year is used then.
					int nYear = Year > 0 ? Year : DateTime.Now.Year;
					// Example: with Year 2023 and today being 29 February, Math.Min(29, 28) gives
					// 28, so the picker opens on 28 February 2023.
					DateTime date = new DateTime(nYear, DateTime.Now.Month, Math.Min(DateTime.Now.Day, DateTime.DaysInMonth(nYear, DateTime.Now.Month)));
					return date.ToShortDateString();
				}
				else
					return tbDate.Text;
			}
		}
		#region public functions

		public override void UpdateControl()
		{
			base.UpdateControl();

			// The flag keeps tbFormattedDate_TextChanged from copying the raw text back into
			// tbDate; ShowFormattedDate then replaces it if it parses.
			m_bFormatDate = true;
			tbFormattedDate.Text = tbDate.Text;
			m_bFormatDate = false;

			ShowFormattedDate();
		}

		#endregion

		#region protected functions

		protected override void SetColors()
		{
			base.SetColors();

			// tbDate is hidden, so its colors and editable state are mirrored onto the visible
			// box.
			tbFormattedDate.ForeColor = tbDate.ForeColor;
			tbFormattedDate.BackColor = tbDate.BackColor;
			tbFormattedDate.ReadOnly = tbDate.ReadOnly;
			tbFormattedDate.Enabled = tbDate.Enabled;
		}

		protected override bool OnTextChanged()
		{
			// This is skipped while user typing is being copied in, so a partly typed value is not
			// reformatted under the cursor.
			if(!m_bManualTextEdit)
				ShowFormattedDate();

			return base.OnTextChanged();
		}
		#endregion

		#region private functions
		public void DateControl_DateEdited(object sender, EventArgs e)
		{
			ShowFormattedDate();
		}

		public void ShowFormattedDate()
		{
			string sDate	= tbDate.Text;
			string sResult	= String.Empty;

			DateTime date;
#pragma warning disable
			// Parses with the current culture, and text that does not parse leaves the display and
			// stored parts unchanged. Example: "15.03.2024" with "MM.yyyy" shows "03.2024".
			if(DateTime.TryParse(sDate, out date))
#pragma warning restore
			{
				m_nDay		= date.Day;
				m_nMonth	= date.Month;
				m_nYear		= date.Year;
				sResult = date.ToString(Format);

				if(tbFormattedDate.Text != sResult)
				{
					m_bFormatDate = true;
					tbFormattedDate.Text = sResult;
					m_bFormatDate = false;
				}
			}
		}

		private void tbFormattedDate_TextChanged(object sender, EventArgs e)
		{
			if(!m_bFormatDate)
			{
				m_bFormattedDateEdited = true;
				m_bManualTextEdit = true;
				// User typing goes straight into tbDate; reformatting waits until focus leaves.
				tbDate.Text = tbFormattedDate.Text;
				m_bManualTextEdit = false;
			}
		}

		private void tbFormattedDate_Enter(object sender, EventArgs e)
		{
			m_bFormattedDateEdited = false;
		}

		private void tbFormattedDate_Leave(object sender, EventArgs e)
		{
			if(m_bFormattedDateEdited)
				ShowFormattedDate();
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.tbFormattedDate = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbFormattedDate
            // 
            this.tbFormattedDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFormattedDate.Location = new System.Drawing.Point(0, 0);
            this.tbFormattedDate.Name = "tbFormattedDate";
            this.tbFormattedDate.Size = new System.Drawing.Size(209, 20);
            this.tbFormattedDate.TabIndex = 0;
            this.tbFormattedDate.TextChanged += new System.EventHandler(this.tbFormattedDate_TextChanged);
            this.tbFormattedDate.Enter += new System.EventHandler(this.tbFormattedDate_Enter);
            this.tbFormattedDate.Leave += new System.EventHandler(this.tbFormattedDate_Leave);
            // 
            // CDbFormattedDateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbFormattedDate);
            this.Name = "CDbFormattedDateControl";
            this.ShowEditorButtonTabStop = false;
            this.Controls.SetChildIndex(this.tbDate, 0);
            this.Controls.SetChildIndex(this.tbFormattedDate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
