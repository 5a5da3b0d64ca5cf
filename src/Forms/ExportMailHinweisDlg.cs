using System.Drawing;
using System.Windows.Forms;

namespace EVSARA.Forms
{
    /// <summary>
    /// The hint shown before the statistics export is handed to the mail program (DossierExportDlg).
    /// </summary>
    public class ExportMailHinweisDlg : Form
    {
        public ExportMailHinweisDlg()
        {
            Label labelHinweis = new Label();
            Button buttonOk = new Button();
            SuspendLayout();
            labelHinweis.Location = new Point(12, 12);
            labelHinweis.Size = new Size(396, 60);
            labelHinweis.Text = "Das Mailprogramm öffnet nun eine neue Nachricht an die Fachstelle mit der Exportdatei und ihren Beilagen "
                + "(extension.xml, version.xml). Bitte senden Sie die Nachricht ab.";
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(318, 80);
            buttonOk.Size = new Size(90, 23);
            buttonOk.Text = "OK";
            AcceptButton = buttonOk;
            ClientSize = new Size(420, 115);
            Controls.Add(labelHinweis);
            Controls.Add(buttonOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Export per E-Mail";
            ResumeLayout(false);
        }
    }
}
