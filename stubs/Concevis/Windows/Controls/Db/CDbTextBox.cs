// Stand-in for the vendor framework Concevis (data-bound controls): CDbTextBox, a text box bound to one value (DbValue):
// UpdateControl shows the value's display text, ValidateControl checks the text against the value's kind (error
// state otherwise), UpdateData writes the text into the value; it is modified while its text differs from the value's.
// Modified (the Windows Forms mark of typed text) is cleared when the program changes the text or binds the box anew.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class CDbTextBox : TextBox, IDbControl
    {
        public static Color s_DefaultReadOnlyBackColor = SystemColors.Control;
        public static Color s_ErrorBackColor = Color.Red;

        private bool m_bErrorState;
        private CDbValueBase m_DbValue;

        public static bool StaticSelectTextOnEnter { get; set; }

        // a box bound to a value (anew, as its dialog loads the record) is unmodified
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbValueBase DbValue
        {
            get { return m_DbValue; }
            set
            {
                m_DbValue = value;
                Modified = false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ErrorState
        {
            get { return m_bErrorState; }
            set
            {
                m_bErrorState = value;
                SetColors();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NoUserInput { get; set; }

        public Color NormalBackColor { get; set; }

        public Color ReadOnlyBackColor { get; set; }

        public bool SelectTextOnEnter { get; set; }

        // text that the program changes (not typed) leaves the box unmodified, as Windows Forms does; setting the text
        // it has keeps the mark
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (value != base.Text)
                {
                    base.Text = value;
                    Modified = false;
                }
            }
        }

        public virtual bool ValidateControl()
        {
            bool bOk = NoUserInput || DbValue == null || DbValue.TestString(Text);
            ErrorState = !bOk;
            return bOk;
        }

        public virtual void UpdateControl()
        {
            Text = DbValue == null ? string.Empty : DbValue.GetString();
            ErrorState = false;
        }

        public virtual bool UpdateData()
        {
            if (DbValue != null && !NoUserInput)
            {
                try
                {
                    DbValue.SetString(Text);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    ErrorState = true;
                    return false;
                }
            }
            return true;
        }

        // the text differs from the value's display text
        public virtual bool IsModified()
        {
            return !NoUserInput && !ReadOnly && Enabled && DbValue != null && DbValue.GetString() != Text;
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            SetColors();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (StaticSelectTextOnEnter || SelectTextOnEnter)
            {
                SelectAll();
            }
        }

        private void SetColors()
        {
            ForeColor = m_bErrorState ? Color.White : SystemColors.WindowText;
            if (m_bErrorState)
            {
                BackColor = s_ErrorBackColor;
            }
            else if (ReadOnly)
            {
                BackColor = ReadOnlyBackColor.IsEmpty ? s_DefaultReadOnlyBackColor : ReadOnlyBackColor;
            }
            else
            {
                BackColor = NormalBackColor.IsEmpty ? SystemColors.Window : NormalBackColor;
            }
        }
    }
}
