// Stand-in for the vendor framework Concevis (data-bound controls): MonthCalendarDlg, the date picker of the date
// controls: a month calendar that opens on SelectedDate (today if it is empty); a click on a day or OK takes it.
using System;
using System.Drawing;
using System.Windows.Forms;
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public class MonthCalendarDlg : Form
    {
        private readonly MonthCalendar m_Calendar = new MonthCalendar();

        public MonthCalendarDlg()
        {
            SelectedDate = new CDbValueDateTime();
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Datum";
            m_Calendar.MaxSelectionCount = 1;
            m_Calendar.Location = new Point(0, 0);
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            Controls.Add(m_Calendar);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            Size calendarSize = m_Calendar.PreferredSize;
            buttonOk.Bounds = new Rectangle(calendarSize.Width - 170, calendarSize.Height + 6, 80, 23);
            buttonCancel.Bounds = new Rectangle(calendarSize.Width - 85, calendarSize.Height + 6, 80, 23);
            ClientSize = new Size(calendarSize.Width, calendarSize.Height + 35);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            m_Calendar.DateSelected += (sender, e) =>
            {
                DialogResult = DialogResult.OK;
            };
            FormClosing += (sender, e) =>
            {
                if (DialogResult == DialogResult.OK)
                {
                    SelectedDate.Value = m_Calendar.SelectionStart.Date;
                }
            };
        }

        public CDbValueDateTime SelectedDate { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            m_Calendar.SetDate(SelectedDate.IsNull ? DateTime.Today : (DateTime)SelectedDate.Value);
            base.OnLoad(e);
        }
    }
}
