/*
 * Shows a list of error entries and lets the user choose how to continue. Each of the three
 * buttons stores one ErrorContinueAction in ErrorAction and closes the form, and the caller reads
 * ErrorAction afterwards. Double-clicking an entry only copies its text into SelectedString and
 * leaves the dialog open.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EVSARA.Forms
{

    /// <summary>
    /// Dialog für die Behandlung von fehlerhaften Optionsdateipfaden
    /// </summary>
    public class OptionFehlerhaftePfadeDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private ListBox listBoxError;
        private Button buttonManuell;
        private Button buttonIgnorieren;
        private Button buttonInitialValues;

        /// <summary>
        /// Keeps its default enum value until one of the buttons is clicked, so a caller sees that
        /// default if the form closes any other way.
        /// </summary>
        private ErrorContinueAction m_errorAction;
        private String m_sSelectedString;

        public ErrorContinueAction ErrorAction 
        {
            get { return m_errorAction; }
            internal set { m_errorAction = value; }
        }
        public String SelectedString
        {
            get { return m_sSelectedString; }
            internal set { m_sSelectedString = value; }
        }

        public OptionFehlerhaftePfadeDlg(ArrayList errorList)
        {
            InitializeComponent();
            // The list box shows each ArrayList element through its ToString text, which is the
            // same text the double-click handler copies.
            listBoxError.DataSource = errorList;
            // Hides the title-bar buttons, so the three action buttons are the visible way to
            // close the dialog.
            ControlBox = false;
        }

        private void buttonManuell_Click(object sender, EventArgs e)
        {
            ErrorAction = ErrorContinueAction.ChangeValues;
            Close();
        }

        private void buttonIgnorieren_Click(object sender, EventArgs e)
        {
            ErrorAction = ErrorContinueAction.IgnoreValues;
            Close();
        }

        private void buttonInitialValues_Click(object sender, EventArgs e)
        {
            ErrorAction = ErrorContinueAction.InitialValues;
            Close();
        }

        private void listBoxError_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on an empty area leaves SelectedItem null; SelectedString then keeps
            // its previous value.
            if (listBoxError.SelectedItem != null)
            {
                SelectedString = listBoxError.SelectedItem.ToString();
            }
        }

#region Generated code for Dialog and Tool Window forms

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on an explicit dispose, not during
            // finalization.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionFehlerhaftePfadeDlg));
            this.listBoxError = new System.Windows.Forms.ListBox();
            this.buttonManuell = new System.Windows.Forms.Button();
            this.buttonIgnorieren = new System.Windows.Forms.Button();
            this.buttonInitialValues = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxError
            // 
            this.listBoxError.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxError, "listBoxError");
            this.listBoxError.Name = "listBoxError";
            this.listBoxError.DoubleClick += new System.EventHandler(this.listBoxError_DoubleClick);
            // 
            // buttonManuell
            // 
            resources.ApplyResources(this.buttonManuell, "buttonManuell");
            this.buttonManuell.Name = "buttonManuell";
            this.buttonManuell.UseVisualStyleBackColor = true;
            this.buttonManuell.Click += new System.EventHandler(this.buttonManuell_Click);
            // 
            // buttonIgnorieren
            // 
            resources.ApplyResources(this.buttonIgnorieren, "buttonIgnorieren");
            this.buttonIgnorieren.Name = "buttonIgnorieren";
            this.buttonIgnorieren.UseVisualStyleBackColor = true;
            this.buttonIgnorieren.Click += new System.EventHandler(this.buttonIgnorieren_Click);
            // 
            // buttonInitialValues
            // 
            resources.ApplyResources(this.buttonInitialValues, "buttonInitialValues");
            this.buttonInitialValues.Name = "buttonInitialValues";
            this.buttonInitialValues.UseVisualStyleBackColor = true;
            this.buttonInitialValues.Click += new System.EventHandler(this.buttonInitialValues_Click);
            // 
            // OptionFehlerhaftePfadeDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonInitialValues);
            this.Controls.Add(this.buttonIgnorieren);
            this.Controls.Add(this.buttonManuell);
            this.Controls.Add(this.listBoxError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionFehlerhaftePfadeDlg";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }
        #endregion
#endregion
    }
}
