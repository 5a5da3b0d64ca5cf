// Stand-in for the remote-support program FastClient.exe (FastViewer), which EVSARA starts from PGM\Wartung
// (Hilfe > FastViewer): remote support can't be had here, so it shows one window that says what it stands in for.
using System.Drawing;
using System.Windows.Forms;

static class FastClient
{
    static void Main()
    {
        Application.EnableVisualStyles();
        Form form = new Form { Text = "FastClient", ClientSize = new Size(420, 120), StartPosition = FormStartPosition.CenterScreen };
        Label label = new Label
        {
            Text = "Stand-in für das Fernwartungsprogramm FastViewer (FastClient.exe).\r\nEine Fernwartungssitzung ist hier nicht möglich.",
            Location = new Point(12, 12),
            Size = new Size(396, 50)
        };
        Button close = new Button { Text = "Schliessen", DialogResult = DialogResult.Cancel, Location = new Point(323, 80), Size = new Size(85, 25) };
        form.Controls.AddRange(new Control[] { label, close });
        form.CancelButton = close;
        form.ShowDialog();
    }
}
