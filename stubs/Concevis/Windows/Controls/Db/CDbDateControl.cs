// Stand-in for the vendor framework Concevis (data-bound controls): CDbDateControl, a date field (text box tbDate,
// dd.MM.yyyy) with a button that opens the calendar (MonthCalendarDlg), bound to one date value. A typed change raises
// TextChanged; leaving the field after an edit, or picking a date, raises DateEdited.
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
        private Button btnShowEditor;
        private bool m_bErrorState;
        private bool m_bReadOnly;
        private bool m_bDateEdited;

        public event EventHandler DateEdited;

        public CDbDateControl()
        {
            tbDate = new TextBox();
            tbDate.Name = "tbDate";
            tbDate.Dock = DockStyle.Fill;
            btnShowEditor = new Button();
            btnShowEditor.Name = "btnShowEditor";
            btnShowEditor.Text = "…";
            btnShowEditor.BackColor = SystemColors.Control;
            btnShowEditor.Dock = DockStyle.Right;
            btnShowEditor.Width = 20;
            Controls.Add(tbDate);
            Controls.Add(btnShowEditor);
            tbDate.Enter += (sender, e) =>
            {
                m_bDateEdited = false;
                if (StaticSelectTextOnEnter)
                {
                    tbDate.SelectAll();
                }
            };
            tbDate.TextChanged += (sender, e) =>
            {
                m_bDateEdited = true;
                OnTextChanged();
            };
            tbDate.Leave += (sender, e) =>
            {
                if (m_bDateEdited)
                {
                    OnDateEdited();
                }
            };
            btnShowEditor.Click += (sender, e) => ShowEditor();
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
                btnShowEditor.Enabled = !value;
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

        public bool ShowEditorButtonTabStop
        {
            get { return btnShowEditor.TabStop; }
            set { btnShowEditor.TabStop = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CurrentValueAsString
        {
            get { return tbDate.Text; }
        }

        // the date the calendar opens on
        protected virtual string InitialDate
        {
            get { return tbDate.Text; }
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
            return !NoUserInput && !m_bReadOnly && Enabled && DbValue != null && DbValue.GetString() != tbDate.Text;
        }

        protected virtual void SetColors()
        {
            tbDate.ForeColor = m_bErrorState ? Color.White : SystemColors.WindowText;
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

        // the typed text changed: TextChanged
        protected virtual bool OnTextChanged()
        {
            base.OnTextChanged(EventArgs.Empty);
            return true;
        }

        protected virtual void OnDateEdited()
        {
            DateEdited?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            Height = tbDate.Height;
            btnShowEditor.Height = tbDate.Height;
            base.OnLayout(e);
        }

        // the calendar below the field; a picked date replaces the text
        private void ShowEditor()
        {
            using (MonthCalendarDlg dlg = new MonthCalendarDlg())
            {
                CDbValueDateTime initialDate = new CDbValueDateTime();
                if (initialDate.TestString(InitialDate))
                {
                    initialDate.SetString(InitialDate);
                    dlg.SelectedDate.Value = initialDate.Value;
                }
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.Location = PointToScreen(new Point(Width - dlg.Width, Height));
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    tbDate.Text = dlg.SelectedDate.GetString();
                    OnDateEdited();
                }
            }
        }
    }
}
