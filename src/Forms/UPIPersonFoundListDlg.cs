/*
 * Lists register persons as rows of a details list view and hands back the one the user picks
 * through SelectedUpiPerson. The constructor fills the rows and keeps each person in its row's
 * Tag. The selection handler reads the Tag back and enables OK only while a row is selected. A
 * double-click closes the dialog with OK only when a person is held.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EVSARA.Services;
using UPIQuery;

namespace EVSARA.Forms
{
    /// <summary>
    /// The persons that the UPI register found for a search, one a row; the user picks the one to compare
    /// (OK or double-click).
    /// </summary>
    public partial class UPIPersonFoundListDlg : Form
    {
        public UPIPersonFoundListDlg(IEnumerable<IUPIPerson> personList, ShDossierEx shDossierEx)
        {
            InitializeComponent();
            foreach (IUPIPerson person in personList)
            {
                // Coded cells show the label for the dossier's year, and CodeBezeichnung falls
                // back to the raw code when the table has no row for it. A missing birth date
                // leaves the cell empty.
                ListViewItem item = new ListViewItem(new[]
                {
                    person.Versichertennummer, person.Nachname, person.Vorname, person.FruehererName,
                    UPIVergleichDlg.CodeBezeichnung("v_geschlecht", person.Geschlecht, shDossierEx.Jahr),
                    person.Geburtsdatum?.ToString("dd.MM.yyyy"), person.Geburtsort,
                    UPIVergleichDlg.CodeBezeichnung("v_land", person.NationalitaetCode, shDossierEx.Jahr)
                });
                item.Tag = person;
                listViewPersonen.Items.Add(item);
            }
            // With no row selected yet, OK stays off. With an empty list it never turns on, so
            // only Cancel closes.
            buttonOK.Enabled = false;
        }

        public IUPIPerson SelectedUpiPerson { get; set; }

        private void listViewPersonen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SelectedUpiPerson = listViewPersonen.SelectedItems.Count == 1 ? (IUPIPerson)listViewPersonen.SelectedItems[0].Tag : null;
            buttonOK.Enabled = SelectedUpiPerson != null;
        }

        private void listViewPersonen_DoubleClick(object sender, System.EventArgs e)
        {
            if (SelectedUpiPerson != null)
            {
                // Setting DialogResult closes the modal dialog, as the OK button does.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
