// Stand-in for the vendor framework Concevis (data-bound controls): CDbDateControl, a date field (text box tbDate,
// dd.MM.yyyy) bound to one date value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class CDbDateControl : UserControl, IDbControl
    {
        protected TextBox tbDate;
        private bool m_bErrorState;
        private bool m_bReadOnly;
        private string m_sShownText = string.Empty;

        public event EventHandler DateEdited;

        public CDbDateControl()
        {
            tbDate = new TextBox();
            tbDate.Name = "tbDate";
            tbDate.Dock = DockStyle.Fill;
            Controls.Add(tbDate);
            tbDate.Enter += (sender, e) => { if (StaticSelectTextOnEnter) { tbDate.SelectAll(); } };
        }

        public static bool StaticSelectTextOnEnter { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CDbValueBase DbValue { get; set; }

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

        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set
            {
                m_bReadOnly = value;
                tbDate.ReadOnly = value;
                SetColors();
            }
        }

        public override string Text
        {
            get { return tbDate.Text; }
            set { tbDate.Text = value; }
        }

        public Color NormalBackColor { get; set; }

        public Color ReadOnlyBackColor { get; set; }

        public bool ShowEditorButtonTabStop { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CurrentValueAsString
        {
            get { return tbDate.Text; }
        }

        protected virtual string InitialDate
        {
            get { throw new NotImplementedException("CDbDateControl.InitialDate"); }
        }

        public virtual bool ValidateControl()
        {
            bool bOk = NoUserInput || DbValue == null || DbValue.TestString(tbDate.Text);
            ErrorState = !bOk;
            return bOk;
        }

        public virtual void UpdateControl()
        {
            tbDate.Text = DbValue == null ? string.Empty : DbValue.GetString();
            m_sShownText = tbDate.Text;
            ErrorState = false;
        }

        public virtual bool UpdateData()
        {
            if (DbValue != null && !NoUserInput)
            {
                try
                {
                    DbValue.SetString(tbDate.Text);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    ErrorState = true;
                    return false;
                }
            }
            return true;
        }

        public virtual bool IsModified()
        {
            return !NoUserInput && tbDate.Text != m_sShownText;
        }

        protected virtual void SetColors()
        {
            if (m_bErrorState)
            {
                tbDate.BackColor = CDbTextBox.s_ErrorBackColor;
            }
            else if (m_bReadOnly)
            {
                tbDate.BackColor = ReadOnlyBackColor.IsEmpty ? CDbTextBox.s_DefaultReadOnlyBackColor : ReadOnlyBackColor;
            }
            else
            {
                tbDate.BackColor = NormalBackColor.IsEmpty ? SystemColors.Window : NormalBackColor;
            }
        }

        protected virtual bool OnTextChanged()
        {
            throw new NotImplementedException("CDbDateControl.OnTextChanged");
        }
    }
}
