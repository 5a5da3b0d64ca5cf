/*
 * Runs the address, note and task dialogs and the topic work panels against the test database the
 * way a user would. Each test inserts its own rows under keys from NewKey, opens a dialog with
 * Show instead of ShowDialog, fills controls it finds by name, and saves through ClickOk. It then
 * checks the dialog result, the marked fields and the rows in the database, and deletes its rows
 * in a finally block. The constructor sets the static Program fields (object factory, logged-in
 * user, permissions) that every dialog and panel reads. Open builds just enough of the shell
 * around a work panel for it to fill its list.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Office;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.DbControls;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services.Administration;
using EVSARA.SubTopics;
using EVSARA.WorkPanels;
using Microsoft.Win32;
using Xunit;

namespace EVSARA.Tests
{
    // Addresses, notes and tasks through their detail dialogs (shown without a modal loop; OK clicked) and the lists
    // of their topics; the mail to an address.
    [Collection("db")]
    public class AddressNoteTaskTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this field and the constructor run again
        /// before every test.
        /// </summary>
        private readonly CDbObjectFactory m_Factory = Db.Factory();

        /// <summary>
        /// Besides the factory and user 1, the list views get language 1. This must come before any
        /// panel or dialog is created.
        /// </summary>
        public AddressNoteTaskTest()
        {
            Program.s_dbObjectFactory = m_Factory;
            CDbListView.SpracheId = 1;
            LogIn(1);
        }

        /// <summary>
        /// Sets the user number and rebuilds the permission service for it. A panel that is already
        /// open only takes up the change through the login-changed command, as the task test shows.
        /// </summary>
        private void LogIn(int nBenutzerNr)
        {
            Program.s_dbConnectedBenutzerNr.Value = nBenutzerNr;
            Program.s_UserPermissions = new UserPermissionService(nBenutzerNr, false, m_Factory);
        }

        /// <summary>
        /// Searches all descendants by name. Single throws if the name is missing or found twice,
        /// so a renamed control fails the test here.
        /// </summary>
        private static T Find<T>(Control parent, string sName) where T : Control
        {
            return (T)parent.Controls.Find(sName, true).Single();
        }

        // clicks OK; a message box that the save shows is closed and counted
        internal static int ClickOk(CDbDialog dlg)
        {
            // Counts the modal forms other than dlg that the timer closes.
            int nMessages = 0;
            // A WinForms timer ticks on this UI thread. It can only fire while the click is still
            // inside a nested message loop, such as that of a MessageBox the save shows, and every
            // 100 ms it closes such forms.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the open forms first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != dlg && f.Modal).ToList())
                    {
                        nMessages++;
                        form.Close();
                    }
                };
                timer.Start();
                // PerformClick runs the whole save synchronously. The timer is disposed when the
                // using block ends, so a box shown after the click has returned is not counted.
                Find<Button>(dlg, "buttonOk").PerformClick();
            }
            return nMessages;
        }

        private static void Choose(CDbComboBox comboBox, object value)
        {
            // Picks the first item whose database value equals value, skipping an entry with a
            // null DbValue. A null value picks the first item that has any database value. Equals
            // compares the boxed type too, so the int 2 does not match a DbValue of 2L. First
            // throws when nothing matches.
            comboBox.SelectedItem = comboBox.Items.Cast<CDbComboBox.CDbComboBoxItem>().First(i => i.DbValue != null && (value == null || Equals(i.DbValue.Value, value)));
        }

        private static int NewKey(string sTable)
        {
            // Asks the key class for a new id of sTable through the factory and asserts that it
            // got one; the tests use these ids as the primary keys of the rows they insert.
            CDbKey key = new CDbKey();
            key.AddKeyElement("id", typeof(int));
            Assert.True(key.QueryNewKey(sTable, Program.s_dbObjectFactory));
            return (int)key.GetDbValue(0).Value;
        }

        /// <summary>
        /// Optimistic locking: the row is stored with a mut_dat five minutes old and then changed
        /// behind the open dialog with a newer mut_dat. Saving the dialog's own edit must show one
        /// message, keep the dialog open and leave the other change in place.
        /// </summary>
        [Fact]
        public void AddressEditWithStaleMutDatIsRefused()
        {
            int nId = NewKey("adresse");
            Db.Execute("INSERT INTO adresse (adresse_id, adressgruppe_id, nachname, vorname, mut_dat, mut_usr) VALUES (@p0, 2, 'Keller', 'Anna', @p1, 1)", nId, DateTime.Now.AddMinutes(-5));
            try
            {
                CDbKey dbKey = new CDbKey();
                dbKey.AddKeyElement("adresse.adresse_id", typeof(int));
                dbKey.GetDbValue(0).Value = nId;
                using (AdresseDetailDlg dlg = new AdresseDetailDlg { DbObjectFactory = m_Factory, Operation = CDbDialog.DbOperation.Edit, DbKey = dbKey })
                {
                    dlg.Show();
                    // Confirms that the dialog loaded the row before the concurrent update below.
                    Assert.Equal("Behörde", Find<TextBox>(dlg, "textBoxAdressgruppe").Text);
                    // Runs after Show, so the dialog still holds the older mut_dat when OK is
                    // clicked.
                    Db.Execute("UPDATE adresse SET vorname = 'Berta', mut_dat = @p1 WHERE adresse_id = @p0", nId, DateTime.Now);

                    Find<TextBox>(dlg, "textBoxVorname").Text = "Anna Maria";
                    // Exactly one message box is expected: the one that refuses the stale save.
                    Assert.Equal(1, ClickOk(dlg));
                    Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
                    Assert.Equal("Berta", Db.Scalar("SELECT vorname FROM adresse WHERE adresse_id = " + nId));
                }
            }
            finally
            {
                Db.Execute("DELETE FROM adresse WHERE adresse_id = @p0", nId);
            }
        }

        [Fact]
        public void NewNoteForDossierAppearsInItsNotizenTab()
        {
            // One number serves as adresse_id, sh_dossier_id and dossiernummer, so the four rows
            // refer to each other and cleanup deletes them by that same number.
            int nId = NewKey("sh_dossier");
            Db.Execute("INSERT INTO adresse (adresse_id, nachname) VALUES (@p0, 'Notiztest')", nId);
            Db.Execute("INSERT INTO sh_dossier (sh_dossier_id, version, dossiernummer, jahr, sh_leistungsart_id) VALUES (@p0, 0, @p0, 2024, 1)", nId);
            Db.Execute("INSERT INTO sh_dossier_adresse (sh_dossier_id, version, adresse_id) VALUES (@p0, 0, @p0)", nId);
            Db.Execute("INSERT INTO antragsteller (sh_dossier_id, version) VALUES (@p0, 0)", nId);
            try
            {
                using (UCWorkPanelDossiers workPanel = new UCWorkPanelDossiers())
                {
                    CDbListView dossiers = Open(workPanel, Resources.IDS_TOPIC_TITLE_DOSSIERS);
                    ListViewItem dossier = dossiers.Items.Cast<ListViewItem>().Single(i => (int)((CDbKey)i.Tag).GetDbValue(0).Value == nId);
                    // Selected is set and then OnSelectionChanged is called directly, so the panel
                    // loads the selected dossier's sub-topics.
                    Assert.NotEqual(IntPtr.Zero, dossiers.Handle); // a list view's selection needs its window
                    dossier.Selected = true;
                    workPanel.OnSelectionChanged();

                    // The sub-topic view sits in a tab named "tab" plus the sub-topic's resource
                    // name; Single requires exactly one such tab.
                    UCSubTopicViewNotizen notizen = workPanel.Controls.Find("tab" + Resources.IDS_SUBTOPIC_NAME_NOTIZEN, true).Single().Controls.OfType<UCSubTopicViewNotizen>().Single();
                    CDbListView notes = Find<CDbListView>(notizen, "listViewSubTopic");
                    // Before the dialog runs, the dossier must have no notes.
                    notizen.OnRefresh();
                    Assert.Empty(notes.Items);
                    // DbKeyDossier ties the new note to the selected dossier; the Notizen list is
                    // handed to the dialog as its DbListView.
                    using (NotizDetailDlg dlg = new NotizDetailDlg { DbObjectFactory = m_Factory, Operation = CDbDialog.DbOperation.New, DbListView = notes, DbKeyDossier = (CDbKey)dossier.Tag })
                    {
                        dlg.Show();
                        Find<TextBox>(dlg, "textBoxBetreff").Text = "Erstgespräch";
                        // without a type (NOT NULL in notiz) the note is refused, the field marked
                        Assert.Equal(0, ClickOk(dlg));
                        Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
                        Assert.True(Find<CDbEvsaraComboBox>(dlg, "comboBoxNotiztyp").ErrorState);
                        // COUNT(*) comes back as a long, hence 0L: Assert.Equal on boxed values
                        // fails on an int 0.
                        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM notiz WHERE sh_dossier_id = @p0", nId));
                        Choose(Find<CDbEvsaraComboBox>(dlg, "comboBoxNotiztyp"), 2);
                        // After the type is set, the same dialog saves without a message and
                        // closes with OK.
                        Assert.Equal(0, ClickOk(dlg));
                        Assert.Equal(DialogResult.OK, dlg.DialogResult);
                    }

                    // Cleared first, so the Single below counts only the rows this refresh loads.
                    notes.Items.Clear();
                    notizen.OnRefresh();
                    ListViewItem note = notes.Items.Cast<ListViewItem>().Single();
                    // The first element of the note's key is the dossier id.
                    Assert.Equal(nId, ((CDbKey)note.Tag).GetDbValue(0).Value);
                    // Skip(3).Take(4) keeps subitems 3, 4, 5 and 6, and Where drops index 2 of
                    // those, which is subitem 5. Subject, type text and user name are checked in
                    // subitems 3, 4 and 6.
                    Assert.Equal(new[] { "Erstgespräch", "Telefonat", "admin" }, note.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(3).Take(4).Where((s, i) => i != 2).Select(s => s.Text));
                }

                // the note, selected in the Notizen topic, lists its dossier in its Dossiers tab
                int nNote = (int)Db.Scalar("SELECT notiz_id FROM notiz WHERE sh_dossier_id = @p0", nId);
                using (UCWorkPanelNotizen workPanel = new UCWorkPanelNotizen())
                {
                    CDbListView notes = Open(workPanel, Resources.IDS_TOPIC_TITLE_NOTIZEN);
                    Assert.NotEqual(IntPtr.Zero, notes.Handle);
                    // In this topic's list the note id is the key's third element (index 2).
                    notes.Items.Cast<ListViewItem>().Single(i => (int)((CDbKey)i.Tag).GetDbValue(2).Value == nNote).Selected = true;
                    workPanel.OnSelectionChanged();

                    UCSubTopicViewDossiers dossiers = workPanel.Controls.Find("tab" + Resources.IDS_SUBTOPIC_NAME_DOSSIERS, true).Single().Controls.OfType<UCSubTopicViewDossiers>().Single();
                    dossiers.OnRefresh();
                    // Exactly one dossier must be listed, and it must be the test dossier.
                    Assert.Equal(nId, ((CDbKey)Find<CDbListView>(dossiers, "listViewSubTopic").Items.Cast<ListViewItem>().Single().Tag).GetDbValue(0).Value);
                }
            }
            finally
            {
                // Rows are removed before the rows they point to: notes and the dossier's link and
                // applicant rows go before the dossier, and the dossier before the address.
                Db.Execute("DELETE FROM notiz WHERE sh_dossier_id = @p0", nId);
                foreach (string sTable in new[] { "sh_dossier_adresse", "antragsteller", "sh_dossier" })
                {
                    Db.Execute("DELETE FROM " + sTable + " WHERE sh_dossier_id = @p0", nId);
                }
                Db.Execute("DELETE FROM adresse WHERE adresse_id = @p0", nId);
            }
        }

        [Fact]
        public void TaskForAnotherUserIsListedForThatUserOnly()
        {
            // Two new users: the task's recipient, and a third user who must not see the task.
            int nRecipient = NewKey("benutzer"), nThird = NewKey("benutzer");
            foreach (int nBenutzerNr in new[] { nRecipient, nThird })
            {
                // in no group: without the right ViewAll
                Db.Execute("INSERT INTO benutzer (benutzer_nr, benutzer_bez, b_aktiv) VALUES (@p0, @p1, 1)", nBenutzerNr, "test" + nBenutzerNr);
            }
            try
            {
                using (UCWorkPanelPendenzen workPanel = new UCWorkPanelPendenzen())
                using (PendenzDetailDlg dlg = new PendenzDetailDlg { DbObjectFactory = m_Factory, Operation = CDbDialog.DbOperation.New, DbListView = Open(workPanel, Resources.IDS_TOPIC_TITLE_PENDENZEN) })
                {
                    dlg.Show();
                    Find<TextBox>(dlg, "textBoxBetreff").Text = "Rückruf an test" + nRecipient;
                    // The recipient is chosen by its benutzer_nr as the combo box's database
                    // value.
                    Choose(Find<CDbEvsaraComboBox>(dlg, "comboBoxEmpfaenger"), nRecipient);
                    foreach (string sComboBox in new[] { "comboBoxPendenztyp", "comboBoxPrioritaet", "comboBoxPendenzStatus" })
                    {
                        // A null value picks the first real entry, so these required fields are
                        // filled, unlike in TaskWithoutTypePriorityStatusIsRefused.
                        Choose(Find<CDbEvsaraComboBox>(dlg, sComboBox), null);
                    }
                    Assert.Equal(0, ClickOk(dlg));
                }
                // The saved termin row is found by mut_usr, which holds the recipient. Its ins_usr
                // must be user 1, who is logged in by the constructor. The boxed int 1 requires an
                // int column.
                Assert.Equal(1, Db.Scalar("SELECT ins_usr FROM termin WHERE mut_usr = " + nRecipient));

                // The third user opens the topic fresh; the recipient's task must not be among its
                // items.
                LogIn(nThird);
                using (UCWorkPanelPendenzen workPanel = new UCWorkPanelPendenzen())
                {
                    CDbListView listView = Open(workPanel, Resources.IDS_TOPIC_TITLE_PENDENZEN);
                    Assert.DoesNotContain(listView.Items.Cast<ListViewItem>(), i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == "Rückruf an test" + nRecipient));

                    // a login change in the open topic lists the new user's tasks, not the previous user's
                    LogIn(nRecipient);
                    // The same command that Open sends through the split container, here sent to
                    // the open panel only.
                    workPanel.OnWorkPanelCommand(workPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
                    Assert.Contains(listView.Items.Cast<ListViewItem>(), i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == "Rückruf an test" + nRecipient));
                }
            }
            finally
            {
                // The task is found for deletion through mut_usr, the column that held the
                // recipient.
                Db.Execute("DELETE FROM termin WHERE mut_usr = @p0", nRecipient);
                Db.Execute("DELETE FROM benutzer WHERE benutzer_nr IN (@p0, @p1)", nRecipient, nThird);
            }
        }

        // a task without type, priority and status (NOT NULL in termin) is refused, the three fields marked
        [Fact]
        public void TaskWithoutTypePriorityStatusIsRefused()
        {
            using (UCWorkPanelPendenzen workPanel = new UCWorkPanelPendenzen())
            using (PendenzDetailDlg dlg = new PendenzDetailDlg { DbObjectFactory = m_Factory, Operation = CDbDialog.DbOperation.New, DbListView = Open(workPanel, Resources.IDS_TOPIC_TITLE_PENDENZEN) })
            {
                dlg.Show();
                Find<TextBox>(dlg, "textBoxBetreff").Text = "Pendenz ohne Typ";
                // No message box is expected: the refusal only marks the fields.
                Assert.Equal(0, ClickOk(dlg));
                Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
                Assert.All(new[] { "comboBoxPendenztyp", "comboBoxPrioritaet", "comboBoxPendenzStatus" }, s => Assert.True(Find<CDbEvsaraComboBox>(dlg, s).ErrorState));
                // Nothing may be stored under the subject the test typed.
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM termin WHERE betreff = 'Pendenz ohne Typ'"));
            }
        }

        // the topic's work panel in the shell, after the login: its list
        private CDbListView Open(UCWorkPanelListView workPanel, string sTitle)
        {
            // The navigation descriptor registers the panel under its topic name. SelectTopic then
            // shows it, and the login-changed command makes it load its list, which is why the
            // factory and language are set first.
            CWinFrameSplitContainer splitContainer = new CWinFrameSplitContainer();
            UCNavigationPanel navigationPanel = new UCNavigationPanel();
            splitContainer.NavigationPanel = navigationPanel;
            navigationPanel.AddNavigationDescriptor(new CNavigationDescriptor(workPanel.TopicName, sTitle, sTitle, null, workPanel, new UCSubNavigationPanelToolStrip()));
            workPanel.DbObjectFactory = m_Factory;
            workPanel.SpracheId = Program.s_SpracheId;
            navigationPanel.SelectTopic(workPanel.TopicName);
            splitContainer.OnWorkPanelCommand(workPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
            return Find<CDbListView>(workPanel, "listViewMainTopic");
        }

        // E-Mail in the address dialog opens a mail to the address's e-mail in the mail client: the .eml in its outbox
        [Fact]
        public void EmailButtonOpensMailToTheAddress()
        {
            // A new folder per run, so an .eml from an earlier run is never found.
            string sFolder = Path.Combine(Path.GetTempPath(), "evsara-mail-" + Guid.NewGuid().ToString("N"));
            int nId = NewKey("adresse");
            Db.Execute("INSERT INTO adresse (adresse_id, adressgruppe_id, nachname, email, mut_dat, mut_usr) VALUES (@p0, 2, 'Keller', 'anna.keller@example.ch', localtimestamp, 1)", nId);
            object oldOutbox;
            // CMapiWrapper's outbox value in the current user's registry is pointed at the temp
            // folder. The old value is kept, so finally can restore it, or delete the value if
            // there was none.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CMapiWrapper.c_sRegistryKey))
            {
                oldOutbox = key.GetValue(CMapiWrapper.c_sOutboxValue);
                key.SetValue(CMapiWrapper.c_sOutboxValue, sFolder);
            }
            try
            {
                CDbKey dbKey = new CDbKey();
                dbKey.AddKeyElement("adresse.adresse_id", typeof(int));
                dbKey.GetDbValue(0).Value = nId;
                using (AdresseDetailDlg dlg = new AdresseDetailDlg { DbObjectFactory = m_Factory, Operation = CDbDialog.DbOperation.Edit, DbKey = dbKey })
                {
                    dlg.Show();
                    // The dialog is disposed right after the click; the mail file is looked for
                    // afterward.
                    Find<Button>(dlg, "buttonEmail").PerformClick();
                }
                string sEml = null;
                // Polls up to 100 times at 100 ms, about 10 seconds, for the first .eml. The
                // folder may not exist until the file is written.
                for (int i = 0; i < 100 && sEml == null; i++)
                {
                    Thread.Sleep(100);
                    sEml = Directory.Exists(sFolder) ? Directory.GetFiles(sFolder, "*.eml").FirstOrDefault() : null;
                }
                Assert.NotNull(sEml);
                Assert.Contains("To: anna.keller@example.ch", File.ReadAllText(sEml));
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CMapiWrapper.c_sRegistryKey))
                {
                    if (oldOutbox != null)
                    {
                        key.SetValue(CMapiWrapper.c_sOutboxValue, oldOutbox);
                    }
                    else
                    {
                        // Passing false means nothing is thrown if the value is already gone.
                        key.DeleteValue(CMapiWrapper.c_sOutboxValue, false);
                    }
                }
                if (Directory.Exists(sFolder))
                {
                    Directory.Delete(sFolder, true);
                }
                Db.Execute("DELETE FROM adresse WHERE adresse_id = @p0", nId);
            }
        }
    }
}
