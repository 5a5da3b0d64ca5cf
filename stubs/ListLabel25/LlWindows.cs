// Stand-in for combit List & Label 25 (combit.ListLabel25): the engine's windows, plain ones: the print options
// (printer or preview), the preview and the designer (the variables with their values beside the project's text).
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace combit.ListLabel25
{
    internal static class LlWindows
    {
        // printer or preview; Abbrechen raises LL_User_Aborted_Exception
        internal static bool AskPreview(bool bPreview)
        {
            using (Form form = NewForm("Drucken", new Size(300, 130)))
            {
                RadioButton printer = new RadioButton { Text = "Drucker (Druckordner)", Location = new Point(12, 12), AutoSize = true, Checked = !bPreview };
                RadioButton preview = new RadioButton { Text = "Vorschau", Location = new Point(12, 38), AutoSize = true, Checked = bPreview };
                form.Controls.AddRange(new Control[] { printer, preview });
                AddButtons(form, "OK", "Abbrechen");
                if (form.ShowDialog() != DialogResult.OK)
                {
                    throw new LL_User_Aborted_Exception();
                }
                return preview.Checked;
            }
        }

        internal static void Preview(string sTitle, string sText)
        {
            using (Form form = NewForm("Vorschau - " + sTitle, new Size(640, 480)))
            {
                form.Controls.Add(TextBox(sText, true));
                AddButtons(form, null, "Schliessen");
                form.ShowDialog();
            }
        }

        // the variables and the project's text; a double-click puts {name} into the text, Speichern writes the file
        internal static void Design(IWin32Window owner, string sTitle, string sProjectFile, Dictionary<string, KeyValuePair<string, LlFieldType>> variables)
        {
            // Unlike List & Label, whose designer is a graphical report designer, this stub shows
            // the project file as plain text. A double-click puts a variable's {name} into it, and
            // Speichern writes the text back to sProjectFile unchanged.
            using (Form form = NewForm("Designer - " + (string.IsNullOrEmpty(sTitle) ? Path.GetFileName(sProjectFile) : sTitle), new Size(900, 560)))
            {
                TextBox text = TextBox(File.Exists(sProjectFile) ? File.ReadAllText(sProjectFile) : string.Empty, false);
                ListView list = new ListView { Dock = DockStyle.Left, Width = 400, View = View.Details, FullRowSelect = true };
                list.Columns.Add("Variable", 150);
                list.Columns.Add("Wert", 170);
                list.Columns.Add("Typ", 60);
                foreach (KeyValuePair<string, KeyValuePair<string, LlFieldType>> variable in variables)
                {
                    list.Items.Add(new ListViewItem(new[] { variable.Key, variable.Value.Key, variable.Value.Value.ToString() }));
                }
                list.ItemActivate += (sender, e) => text.SelectedText = "{" + list.SelectedItems[0].Text + "}";
                form.Controls.AddRange(new Control[] { text, list });
                Button save = AddButtons(form, "Speichern", "Schliessen");
                save.DialogResult = DialogResult.None;
                save.Click += (sender, e) => File.WriteAllText(sProjectFile, text.Text);
                form.ShowDialog(owner);
            }
        }

        private static Form NewForm(string sText, Size clientSize)
        {
            return new Form { Text = sText, ClientSize = clientSize, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false, MinimizeBox = false };
        }

        private static TextBox TextBox(string sText, bool bReadOnly)
        {
            TextBox box = new TextBox { Text = sText, ReadOnly = bReadOnly, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };
            box.Select(0, 0);
            return box;
        }

        // a bottom bar with an accept button (sOk, may be null) and a cancel button; returns the accept button
        private static Button AddButtons(Form form, string sOk, string sCancel)
        {
            Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button cancel = new Button { Text = sCancel, DialogResult = DialogResult.Cancel, Size = new Size(90, 25), Location = new Point(bar.Width - 100, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            bar.Controls.Add(cancel);
            form.CancelButton = cancel;
            Button ok = null;
            if (sOk != null)
            {
                ok = new Button { Text = sOk, DialogResult = DialogResult.OK, Size = new Size(90, 25), Location = new Point(bar.Width - 196, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right };
                bar.Controls.Add(ok);
                form.AcceptButton = ok;
            }
            form.Controls.Add(bar);
            return ok;
        }
    }
}
