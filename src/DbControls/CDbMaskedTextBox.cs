/*
 * Implements the IDbControl contract on a MaskedTextBox. UpdateControl fills the text from the
 * bound DbValue, and ValidateControl and IsModified test the trimmed text against it. UpdateData
 * writes the trimmed text back. ErrorState, ReadOnly, NoUserInput and the two back-color
 * properties all lead to SetColors, which picks the colors. DbValue must be assigned before these
 * methods run, because they dereference it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Diagnostics;
using System.Data.Common;

namespace EVSARA.DbControls
{
	public class CDbMaskedTextBox : MaskedTextBox, IDbControl
	{
		private Color m_NormalBackColor = SystemColors.Window;
		public static Color s_DefaultReadOnlyBackColor = SystemColors.Control;
		private Color m_ReadOnlyBackColor = s_DefaultReadOnlyBackColor;

		private CDbValueBase	m_DbValue;
		private bool			m_bErrorState;
		private bool			m_bNoUserInput;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CDbValueBase DbValue
		{
			get {return m_DbValue;}
			set
			{
				m_DbValue = value;
				// Only an exact CDbValueString, not a subclass, passes its length limit on to the
				// box.
				if(m_DbValue != null && m_DbValue.GetType() == typeof(CDbValueString))
					this.MaxLength = ((CDbValueString) m_DbValue).MaxLength;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ErrorState
		{
			get {return m_bErrorState;}
			set
			{
				m_bErrorState = value;
				SetColors(m_bErrorState);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool NoUserInput
		{
			get {return m_bNoUserInput;}
			set
			{
				m_bNoUserInput = value;
				
				// Clearing NoUserInput later does not undo the ReadOnly state or the back color
				// set here.
				if(m_bNoUserInput)
				{
					ReadOnly = true;
					NormalBackColor = SystemColors.Control;
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string CurrentValueAsString{get {return this.Text.Trim();}}

		public Color NormalBackColor
		{
			get {return m_NormalBackColor;}
			set {m_NormalBackColor = value; SetColors();}
		}

		public Color ReadOnlyBackColor
		{
			get {return m_ReadOnlyBackColor;}
			set {m_ReadOnlyBackColor = value; SetColors();}
		}

		public new bool ReadOnly
		{
			get { return base.ReadOnly; }
			set 
			{
				base.ReadOnly = value;
				SetColors();
			}
		}
		public CDbMaskedTextBox()
		{
			m_bErrorState = false;
		}

		public virtual bool ValidateControl()
		{
			bool bResult = true;

			// Read-only, disabled or no-input boxes always pass and keep their current ErrorState.
			if(!ReadOnly && Enabled && !m_bNoUserInput)
			{
				bResult = m_DbValue.TestString(this.Text.Trim());
				ErrorState = !bResult;
			}
			return bResult;
		}

		public void UpdateControl()
		{
			Text = m_DbValue.GetString();
		}

		public bool UpdateData()
		{
			bool bResult = true;

			if(!m_bNoUserInput)
			{
				try
				{
					// A failing SetString is traced and reported as false instead of being thrown
					// to the caller.
					m_DbValue.SetString(this.Text.Trim());
				}
				catch(Exception ex)
				{
					CTrace.TraceException(ex.StackTrace, ex.Message);
					bResult = false;
				}
			}
			
			return bResult;
		}

		public bool IsModified()
		{
			bool bIsModified = false;

			if(!ReadOnly && Enabled && !m_bNoUserInput)
				bIsModified = m_DbValue.GetString().Trim() != this.Text.Trim();

			return bIsModified;
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			// The call is deferred with BeginInvoke so the caret moves to the start after the
			// focus handling that follows Enter, letting an empty mask fill from its first
			// position.
			if (string.IsNullOrWhiteSpace(CurrentValueAsString))
				this.BeginInvoke(new MethodInvoker(delegate { this.Select(0, 0); }));
		}

		private void SetColors(bool? bErrorState = null)
		{
			// When called from ErrorState with false, a stored state of false, an editable box and
			// a background that is not red, the colors need no change, so it returns early.
			if(bErrorState.HasValue)
				if(bErrorState == false && m_bErrorState == false && !ReadOnly && Enabled && this.BackColor != Color.Red)
					return;

			// The else belongs to if(ErrorState): an editable box turns red with white text on
			// error and takes normal colors otherwise.
			if(!ReadOnly && Enabled)
				if(ErrorState)
				{
					this.ForeColor = Color.White;
					this.BackColor = Color.Red;
				}
			else
				{
					this.ForeColor = SystemColors.WindowText;
					this.BackColor = NormalBackColor;
				}

			if(ReadOnly && Enabled)
			{
				this.ForeColor = SystemColors.WindowText;
				this.BackColor = m_ReadOnlyBackColor;
			}

			// This runs last, so a disabled box gets gray colors whatever the branches above
			// chose.
			if(!Enabled)
			{
				this.ForeColor = SystemColors.GrayText;
				this.BackColor = SystemColors.Control;
			}
		}

	}
}
