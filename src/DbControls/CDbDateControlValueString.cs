/*
 * Date entry control whose bound value is a string that must parse as a date. The user types into
 * the text box or picks a date from a calendar dialog opened by the drop-down button.
 * UpdateControl and UpdateData move text between the box and the bound CDbValueString, and
 * ValidateControl parses the text as a date without touching the bound value. TextChanged fires on
 * every text change; DateEdited fires when focus leaves after a change or when a calendar date is
 * accepted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Windows.Controls.Db;
using Concevis.Data.Common;

namespace EVSARA.DbControls
{
    /// <summary>
	/// Summary description for CDbDateControlValueString.
	/// </summary>
	public class CDbDateControlValueString : UserControl, IDbControl
	{
		/// <summary>
		/// Holds the button width read right after InitializeComponent; OnLayout resets the button
		/// to it on every layout pass.
		/// </summary>
		private int m_nUnscaledButtonWidth = 20;
		protected TextBox tbDate;
		private Concevis.Windows.Controls.CDropDownButton btnShowEditor;
		private System.ComponentModel.IContainer components;
		private Color m_NormalBackColor = SystemColors.Window;
		private Color m_ReadOnlyBackColor = CDbTextBox.s_DefaultReadOnlyBackColor;
		private CDbValueString m_DbValue;
        private Boolean m_bErrorState;
        private Boolean m_bNoUserInput;
        private Boolean m_bReadOnly;
        private Boolean m_bDateEdited;

		public event EventHandler TextChanged;
		public event EventHandler DateEdited;

		public CDbDateControlValueString() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_nUnscaledButtonWidth = this.btnShowEditor.Width;
            m_bErrorState = false;
		}

		#region IDbControl Members

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CDbValueBase DbValue
		{
			get { return m_DbValue; }
			set
			{
				// A throwaway date value, used only to test whether the incoming value's text
				// parses as a date; a null Value skips the test.
				var zDummy = CDbValueFactory.CreateDbValue(typeof (DateTime));
				if (value.Value != null && !zDummy.TestString(value.Value.ToString()))
				{
					throw new ArgumentException("[CDbDateControlValueString.DbValue]: Der Wert muss den Typ <CDbValueDateTime> haben.");
				}

				// The as cast stores null when the value is not a CDbValueString, even if its text
				// passed the test.
				this.m_DbValue = value as CDbValueString;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean ErrorState { get { return m_bErrorState; } set { SetErrorState(value); } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean NoUserInput { get { return m_bNoUserInput; } set { m_bNoUserInput = value; } }

        public virtual bool ValidateControl()
		{
			var bResult = true;

			if (IsActive() && !m_bNoUserInput)
			{
				var zCompare = new CDbValueDateTime();
				zCompare.Nullable = m_DbValue.Nullable;
				// The typed text is parsed with the bound value's nullability; the bound value
				// itself is not changed.
				bResult = zCompare.TestString(tbDate.Text);

				SetErrorState(!bResult);
			}

			return bResult;
		}

		public virtual void UpdateControl()
		{
            tbDate.Text = m_DbValue.GetString();
        }

		public virtual bool UpdateData()
		{
            var bResult = true;

            if (!m_bNoUserInput)
			{
                try
                {
                    // SetString throws on text it cannot take, and the catch turns that into a
                    // false result.
                    m_DbValue.SetString(tbDate.Text);
                }
                catch
				{
                    bResult = false;
                }
            }

            return bResult;
        }

		public virtual bool IsModified()
		{
            var bModified = false;

            if (IsActive() && !m_bNoUserInput)
			{
                bModified = m_DbValue.GetString() != tbDate.Text;
            }

            return bModified;
        }
		#endregion

		#region ErrorSate
		private void SetErrorState(Boolean bError)
		{
			m_bErrorState = bError;
			SetColors();
		}

		protected virtual void SetColors()
		{
			// The checks run in this order, so a disabled control always ends gray, and the red
			// error colors show only while the box is editable.
			if (!ReadOnly && Enabled)
			{
				if (m_bErrorState)
				{
					tbDate.ForeColor = Color.White;
					tbDate.BackColor = Color.Red;
				}
				else
				{
					tbDate.ForeColor = SystemColors.WindowText;
					tbDate.BackColor = NormalBackColor;
				}
			}

			if (ReadOnly && Enabled)
			{
				tbDate.ForeColor = SystemColors.WindowText;
				tbDate.BackColor = ReadOnlyBackColor;
			}

			if (!Enabled)
			{
                tbDate.ForeColor = SystemColors.GrayText;
                tbDate.BackColor = SystemColors.Control;
            }
		}

		#endregion

		private Boolean IsActive()
		{
            return Enabled;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public virtual string CurrentValueAsString { get { return Text; } }

        public override string Text { get { return tbDate.Text; } set { tbDate.Text = value; } }

		public bool ReadOnly
				{
					get { return m_bReadOnly; }
					set
					{
						m_bReadOnly = value;
			tbDate.ReadOnly = value;
			// The calendar button is disabled along with the text box, so no date can be picked
			// while read-only.
			btnShowEditor.Enabled = !value;
						SetColors();
					}
				}

		[Category("Appearance"), Description("Determines the Normal Back Color")]
		public Color NormalBackColor
		{
			get { return m_NormalBackColor; }
			set
			{
				m_NormalBackColor = value;
				SetColors();
			}
		}

		[Category("Appearance"), Description("Determines the ReadOnly Back Color")]
		public Color ReadOnlyBackColor
		{
			get { return m_ReadOnlyBackColor; }
			set
			{
				m_ReadOnlyBackColor = value;
				SetColors();
			}
		}

		[Category("Appearance"), Description("Determines if ShowEditorButton will be used in Tab Stop"), DefaultValue(true)]
		public bool ShowEditorButtonTabStop
		{
			get { return btnShowEditor.TabStop; }
			set { btnShowEditor.TabStop = value; }
		}

		protected virtual string InitialDate
		{
			get { return tbDate.Text; }
		}

		#region Event Handling	

		private void btnShowEditor_Click(object sender, EventArgs e)
		{
			CDbValueDateTime zInitDate = null;
			var bSetInitVal = true;

			try
			{
				// Parses the current text into a non-nullable date; if that throws, the dialog
				// opens without a preset date.
				zInitDate = new CDbValueDateTime(m_DbValue.AttributeName);
				zInitDate.Nullable = false;
				zInitDate.SetString(InitialDate);
			}
			catch
			{
				bSetInitVal = false;
			}

			var zMonthCalDlg = new MonthCalendarDlg();
			if (bSetInitVal)
			{
				zMonthCalDlg.SelectedDate.Value = zInitDate.Value;
			}

			zMonthCalDlg.StartPosition = FormStartPosition.Manual;
			// Places the dialog right-aligned just below the control. With Location (100, 50),
			// Width 229, Height 20 and a dialog 200 wide, the point is (129, 70) in parent
			// coordinates, which PointToScreen turns into screen coordinates.
			var nX = Location.X + Width - zMonthCalDlg.Width;
			var nY = Location.Y + Height;
			var zLocation = new Point(nX, nY);
			zMonthCalDlg.Location = Parent.PointToScreen(zLocation);

			if (zMonthCalDlg.ShowDialog() == DialogResult.OK)
			{
				// Setting the text runs tbDate_TextChanged, and DateEdited is then raised
				// directly, so an accepted calendar date counts as an edit at once.
				tbDate.Text = zMonthCalDlg.SelectedDate.GetString();
				OnSelectedDateChanged();
				OnDateEdited();
			}
		}
		#endregion

		protected virtual bool OnTextChanged()
		{
			if (TextChanged != null)
			{
				// Subscribers receive null event arguments.
				TextChanged(this, null);
			}

			return true;
		}

		protected virtual bool OnSelectedDateChanged()
		{
			return true;
		}

		private void tbDate_TextChanged(object sender, EventArgs e)
		{
			// Marks the text as changed since focus entered, so tbDate_Leave will raise
			// DateEdited.
			m_bDateEdited = true;
			OnSelectedDateChanged();
			OnTextChanged();
		}

		private void tbDate_Enter(object sender, EventArgs e)
		{
			m_bDateEdited = false;
			// SelectAll is posted to run after the current message is handled, so the whole text
			// ends up selected once focus processing is done.
			this.BeginInvoke(new Action(tbDate.SelectAll));
		}

		private void tbDate_Leave(object sender, EventArgs e)
		{
			// Leaving without a change raises nothing.
			if (m_bDateEdited)
			{
				OnDateEdited();
			}
		}

		protected virtual void OnDateEdited()
		{
			if (DateEdited != null)
			{
				DateEdited(this, null);
			}
		}

		#region Windows.Forms
		protected override void OnLayout(LayoutEventArgs e)
		{
			// Keeps the button as tall as the text box and at its initial width, and sizes the
			// control to the text box height.
			btnShowEditor.Height = tbDate.Height;
			btnShowEditor.Width = m_nUnscaledButtonWidth;
			Height = tbDate.Height;
	
			base.OnLayout (e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Colors are reapplied because SetColors depends on Enabled.
			SetColors();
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDbDateControlValueString));
			this.btnShowEditor = new Concevis.Windows.Controls.CDropDownButton();
			this.tbDate = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnShowEditor
			// 
			this.btnShowEditor.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnShowEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnShowEditor.Image")));
			this.btnShowEditor.Location = new System.Drawing.Point(209, 0);
			this.btnShowEditor.Name = "btnShowEditor";
			this.btnShowEditor.Size = new System.Drawing.Size(20, 20);
			this.btnShowEditor.TabIndex = 1;
			this.btnShowEditor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnShowEditor.UseVisualStyleBackColor = true;
			this.btnShowEditor.Click += new System.EventHandler(this.btnShowEditor_Click);
			// 
			// tbDate
			// 
			this.tbDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbDate.Location = new System.Drawing.Point(0, 0);
			this.tbDate.Name = "tbDate";
			this.tbDate.Size = new System.Drawing.Size(209, 20);
			this.tbDate.TabIndex = 0;
			this.tbDate.TextChanged += new System.EventHandler(this.tbDate_TextChanged);
			this.tbDate.Enter += new System.EventHandler(this.tbDate_Enter);
			this.tbDate.Leave += new System.EventHandler(this.tbDate_Leave);
			// 
			// CDbDateControlValueString
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbDate);
			this.Controls.Add(this.btnShowEditor);
			this.Name = "CDbDateControlValueString ";
			this.Size = new System.Drawing.Size(229, 20);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
