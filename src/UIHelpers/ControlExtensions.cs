/*
 * Extension helpers for Windows Forms. They search a control tree for an exact type, mark invalid
 * text boxes in red while validating them, and trim every text box below a container. The
 * validators both colour the box and return the result, so the caller only has to act on the bool.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EVSARA.UIHelpers
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Recurses depth first: the descendants of each child come before the direct children. The
        /// filter compares exact types, so subclasses of type are left out, and the starting
        /// control itself is never included.
        /// </summary>
        public static IEnumerable<Control> GetAll(this Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => ctrl.GetAll(type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// The text is invalid when the Uri constructor rejects it; relative text such as a bare
        /// host name throws and counts as invalid. Empty or blank text gets a red background, and
        /// any other bad text gets a red foreground.
        /// </summary>
        public static bool ValidateUrl(this TextBox textBox)
        {
            bool result = true;
            try
            {
                textBox.ForeColor = Color.Black;
                new Uri(textBox.Text);
                result = true;
            }
            catch (Exception)
            {
                if (string.IsNullOrWhiteSpace(textBox.Text))
                {
                    textBox.BackColor = Color.Red;
                }
                else
                {
                    textBox.ForeColor = Color.Red;
                }
                result = false;
            }
            return result;
        }

        public static bool ValidateIsEmpty(this TextBox textBox)
        {
            bool result = true;
            // Resets the background first, so a box marked red earlier returns to normal once it
            // has text.
            textBox.BackColor = System.Drawing.SystemColors.Window;
            if (String.IsNullOrWhiteSpace(textBox.Text))
            {
                textBox.BackColor = Color.Red;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Trims the control itself when it is a TextBox, then walks every descendant. Nested
        /// containers are handled by the recursive call.
        /// </summary>
        public static void TrimTextInputs(this Control c)
        {
            if (c is TextBox)
            {
                c.Text = c.Text.Trim();
            }
            foreach (Control ctrl in c.Controls)
            {
                if (ctrl is TextBox)
                {
                    ctrl.Text = ctrl.Text.Trim();
                }
                if (ctrl.HasChildren)
                {
                    TrimTextInputs(ctrl);
                }
            }
        }
    }
}
