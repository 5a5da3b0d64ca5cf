/*
 * A wait window with no control box and a marquee progress bar. A one-second timer starts when the
 * form is first shown and animates the label by adding dots. The timer is stopped and disposed
 * when the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVSARA.Forms
{

    public class Warten : Form
    {
        private Timer m_timer;
        private int m_nCount = 0;

        private IContainer components = null;
        private ProgressBar progressBar1;
        private Label label1;

        public Warten()
        {
            InitializeComponent();

            // With no control box, the title bar offers no close button.
            ControlBox = false;

            m_timer = new Timer();
            m_timer.Interval = 1000;
            m_timer.Tick += M_timer_Tick;

        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The timer starts here, not in the constructor, so the dots begin only once the form
            // is visible.
            m_timer.Start();
        }

        private void M_timer_Tick(object sender, EventArgs e)
        {
            m_nCount++;
            // Ticks 1 to 3 each add one dot. Tick 4 removes the dots and resets the count, so the
            // label cycles from zero to three dots.
            if (m_nCount < 4)
            {
                label1.Text += ".";
                return;
            }
            label1.Text = label1.Text.Replace(".", string.Empty);
            m_nCount = 0;

        }



        protected override void OnClosing(CancelEventArgs e)
        {
            m_timer.Stop();
            m_timer.Dispose();
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Warten));
            progressBar1 = new ProgressBar();
            label1 = new Label();
            SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(progressBar1, "progressBar1");
            progressBar1.Name = "progressBar1";
            progressBar1.Style = ProgressBarStyle.Marquee;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // Warten
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(progressBar1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Warten";
            ShowIcon = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
