/*
 * Animates a label as a waiting indicator: a one-second WinForms timer adds a dot on each of three
 * ticks, then strips the dots on the fourth. Dispose stops and releases the timer.
 */
using System;
using System.Windows.Forms;




namespace EVSARA.UIHelpers
{
    public class WaitingLabel: IDisposable
    {
        private Timer m_timer;
        private int m_nCount;
        private Label m_waitingLabel;

        public WaitingLabel(Label waitingLabel)
        {
            m_waitingLabel = waitingLabel;
            m_timer =  new Timer();
            m_timer.Interval = 1000;
            m_timer.Tick += M_timer_Tick;
            m_timer.Start();
        }

        public void Dispose()
        {
            m_timer.Stop();
            m_timer.Dispose();
        }

        /// <summary>
        /// Sequence: "Text" becomes "Text.", "Text..", "Text...", then "Text" again. Replace
        /// removes every period in the label, including any that were in its original text.
        /// </summary>
        private void M_timer_Tick(object sender, EventArgs e)
        {
            m_nCount++;
            if (m_nCount < 4)
            {
                m_waitingLabel.Text += ".";
            }
            else
            {
                m_waitingLabel.Text = m_waitingLabel.Text.Replace(".", string.Empty);
                m_nCount = 0;
            }
            
        }


    }
}
