/*
 * Tests the dossier list's commands against a real database. InsertDossier creates the rows with
 * plain SQL, and the commands run through the list's work panel, the progress and copy dialogs, or
 * DossierClassifyService directly. Modal dialogs are driven by WhenShown, whose timer ticks inside
 * the modal loop. Modeless ones are driven by clicking their buttons and pumping messages until
 * Close is enabled again. The two cancel tests hold a database lock on a second connection, so the
 * run waits at a known point before it is cancelled. Dossier ids are collected in m_Dossiers and
 * deleted in Dispose, together with their boards.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Administration;
using EVSARA.Services.Klassieren;
using EVSARA.Services.Repository;
using EVSARA.SubTopics;
using EVSARA.WorkPanels;
using Xunit;

namespace EVSARA.Tests
{
    // The commands of the dossier list: filter search, processed flag, delete, local plausibility check,
    // classification and takeover, through the work panel, the progress dialogs and the services they call.
    [Collection("db")]
    public class DossierListTest : IDisposable
    {
        /// <summary>
        /// One factory per test instance. It is also set as Program's static factory, so the
        /// dialogs work on the same database.
        /// </summary>
        private readonly CDbObjectFactory m_Factory = Db.Factory();
        private readonly List<int> m_Dossiers = new List<int>();

        public DossierListTest()
        {
            Program.s_dbObjectFactory = m_Factory;
            Program.s_dbConnectedBenutzerNr.Value = 1;
            Program.s_UserPermissions = new UserPermissionService(1, false, m_Factory);
            // A static shared by every CDbListView.
            CDbListView.SpracheId = 1;
        }

        public void Dispose()
        {
            foreach (int nId in m_Dossiers)
            {
                // Boards linked to the dossier are deleted first, found through board_sh_dossier
                // while that link still exists; the central-check test creates one.
                Db.Execute("DELETE FROM board WHERE board_id IN (SELECT board_id FROM board_sh_dossier WHERE sh_dossier_id = @p0)", nId);
                Db.Execute(SqlStatementsDossier.DeleteShDossier(nId));
            }
        }

        // the stored filter "Dossiers des Erhebungsjahres" with the year 2031 lists the dossier of 2031, not the one of 2032
        [Fact]
        public void StoredFilterNarrowsDossierList()
        {
            int nDossier2031 = InsertDossier(2031, new DateTime(1970, 1, 1));
            int nDossier2032 = InsertDossier(2032, new DateTime(1970, 1, 1));
            WithDossierPanel((splitContainer, listView) =>
            {
                // Before filtering, the 2032 dossier is listed; the filter must remove it.
                Assert.Contains(nDossier2032, Listed(listView));
                // Registered before the command, because the command opens FilterDlg modally and
                // returns only after the dialog closes.
                WhenShown<FilterDlg>(f => true, dlg =>
                {
                    ListBox listBox = dlg.Controls.OfType<ListBox>().Single();
                    listBox.SelectedItem = listBox.Items.Cast<object>().Single(f => f.ToString() == "Dossiers des Erhebungsjahres");
                    dlg.Controls.OfType<Panel>().Single().Controls.OfType<TextBox>().Single().Text = "2031";
                    dlg.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                splitContainer.OnWorkPanelCommand(Resources.IDS_TOPIC_NAME_DOSSIERS, Resources.IDS_COMMAND_NAME_FILTERSEARCH);
                Assert.Contains(nDossier2031, Listed(listView));
                Assert.DoesNotContain(nDossier2032, Listed(listView));
            });
        }

        // the context menu's "bearbeitet" sets the flag of the selected dossier and shows its image; the next click clears it
        [Fact]
        public void BearbeitetCommandTogglesFlag()
        {
            int nDossier = InsertDossier(2026, new DateTime(1970, 1, 1));
            WithDossierPanel((splitContainer, listView) =>
            {
                // The first pass expects 1 and the second 0: each click flips the flag.
                for (int nExpected = 1; nExpected >= 0; nExpected--)
                {
                    // The item is looked up by id on each pass rather than kept, so each click
                    // hits the dossier's item as the list shows it at that moment.
                    ListViewItem item = listView.Items.Cast<ListViewItem>().Single(i => Id(i) == nDossier);
                    listView.SelectedItems.Clear();
                    item.Selected = true;
                    listView.ContextMenuStrip.Items.Find(Resources.IDS_COMMAND_NAME_DOSSIER_BEARBEITET, false).Single().PerformClick();

                    // Convert.ToInt32 accepts whatever integer type the column returns.
                    Assert.Equal(nExpected, Convert.ToInt32(Db.Scalar("SELECT b_bearbeitet FROM sh_dossier WHERE version = 0 AND sh_dossier_id = " + nDossier)));
                    item = listView.Items.Cast<ListViewItem>().Single(i => Id(i) == nDossier);
                    // Image 4 on the first column while the flag is set, 0 once it is cleared.
                    Assert.Equal(nExpected == 1 ? 4 : 0, listView.GetSubItemImage(item.Index, 0));
                }
            });
        }

        // deleting the current version deletes every version of the dossier with its rows and its address
        [Fact]
        public void DeleteRemovesEveryVersion()
        {
            int nDossier = InsertDossier(2026, new DateTime(1970, 1, 1));
            // Classifying adds version 132026, so the dossier has two versions to delete.
            Assert.True(new DossierClassifyService(m_Factory).Classify(Dossier(nDossier, 0), 132026, true));
            // Read before the delete, which removes the link row.
            int nAdresse = Convert.ToInt32(Db.Scalar("SELECT adresse_id FROM sh_dossier_adresse WHERE version = 0 AND sh_dossier_id = " + nDossier));

            Assert.Equal(DialogResult.OK, new DossierDeleteProgressDlg(new List<CDbKey> { Key(nDossier, 0) }).ShowDialog());

            // These counts run over every version.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM sh_dossier WHERE sh_dossier_id = " + nDossier));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM antragsteller WHERE sh_dossier_id = " + nDossier));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM adresse WHERE adresse_id = " + nAdresse));
        }

        // a dossier that can't be found stops the deletion: the dossiers deleted before it are back
        [Fact]
        public void DeleteRollsBackOnFailure()
        {
            int nDossier = InsertDossier(2026, new DateTime(1970, 1, 1));

            // Id -1 doesn't exist. The first dossier is deleted before that key is reached, so a
            // Cancel result with the rows still present shows that the run undid the deletion.
            Assert.Equal(DialogResult.Cancel, new DossierDeleteProgressDlg(new List<CDbKey> { Key(nDossier, 0), Key(-1, 0) }).ShowDialog());

            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM sh_dossier WHERE sh_dossier_id = " + nDossier));
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM sh_dossier_adresse WHERE sh_dossier_id = " + nDossier));
        }

        // copying the current version with the new benefit type ALBV (another class) empties what the copy dialog names
        // for it (first payment, granted amount, admission date, the applicant's residence, the members' residence
        // status) in the new dossier; the original keeps its values
        [Fact]
        public void CopyWithNewLeistungsartResetsNamedFields()
        {
            int nDossier = InsertDossier(2026, new DateTime(1970, 1, 1));
            // These are the named fields, each expected to be empty in the copy.
            Db.Execute("UPDATE sh_dossier SET dat_erste_auszahlung = '2026-02-01', betrag_zugesprochen = 1200 WHERE sh_dossier_id = @p0", nDossier);
            Db.Execute("UPDATE antragsteller SET ust_plz = '8400' WHERE sh_dossier_id = @p0", nDossier);
            // A member whose residence status is 1.
            Db.Execute("INSERT INTO ue_person (sh_dossier_id, version, ue_person_id, nachname, aufenthaltsstatus_id) VALUES (@p0, 0, 1, 'Kind', 1)", nDossier);

            int nCopy;
            using (DossierKopierenDlg dlg = new DossierKopierenDlg(Key(nDossier, 0)))
            {
                // Shown modeless, so the test can set its controls before clicking OK.
                dlg.Show();
                ((CheckBox)dlg.Controls.Find("checkBoxNeuerLeistungstyp", true).Single()).Checked = true;
                CDbComboBox comboBox = (CDbComboBox)dlg.Controls.Find("comboBoxLeistungsart", true).Single();
                comboBox.SelectedItem = comboBox.Items.OfType<CDbComboBox.CDbComboBoxItem>().Single(i => i.DbValue != null && Equals(i.DbValue.Value, 25));
                // The OK click below shows a message box modally; the timer answers it with OK.
                WhenShown<Form>(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.OK);
                ((Button)dlg.Controls.Find("buttonOK", true).Single()).PerformClick();
                // The first element of DbCopyKey is the copy's id. It is registered so that
                // Dispose removes the copy too.
                nCopy = (int)dlg.DbCopyKey.GetDbValue(0).Value;
                m_Dossiers.Add(nCopy);
            }

            Assert.NotEqual(nDossier, nCopy);
            // The copy gets the current calendar year as jahr, along with the new benefit type and
            // the empty fields.
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM sh_dossier WHERE version = 0 AND sh_leistungsart_id = 25 AND dat_erste_auszahlung IS NULL " +
                "AND betrag_zugesprochen IS NULL AND dat_aufnahme IS NULL AND jahr = " + DateTime.Now.Year + " AND sh_dossier_id = " + nCopy));
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT ust_plz FROM antragsteller WHERE version = 0 AND sh_dossier_id = " + nCopy));
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT aufenthaltsstatus_id FROM ue_person WHERE version = 0 AND sh_dossier_id = " + nCopy));
            Assert.Equal("8400", Db.Scalar("SELECT ust_plz FROM antragsteller WHERE version = 0 AND sh_dossier_id = " + nDossier));
        }

        // the local check writes the message "birth date missing" for the dossier without a birth date, none for the other
        [Fact]
        public void LocalPlausiRunWritesMessageOfBrokenRule()
        {
            int nOhneGeburt = InsertDossier(2026, null);
            int nMitGeburt = InsertDossier(2026, new DateTime(1970, 1, 1));

            Assert.Equal(DialogResult.OK, new PlausiProgressDlg(new List<CDbKey> { Key(nOhneGeburt, 0), Key(nMitGeburt, 0) }).ShowDialog());

            // One row with message 1 for the dossier without a birth date, and no row at all for
            // the other.
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM sh_dossier_plausi WHERE plausimeldung_id = 1 AND version = 0 AND sh_dossier_id = " + nOhneGeburt));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM sh_dossier_plausi WHERE sh_dossier_id = " + nMitGeburt));
        }

        // Abbrechen while the check waits for the dossiers (locked by the test): the dialog stays open until the run has
        // stopped and rolled back
        [Fact]
        public void CancelledPlausiRunClosesWhenItHasStopped()
        {
            int nOhneGeburt = InsertDossier(2026, null);
            int nMitGeburt = InsertDossier(2026, new DateTime(1970, 1, 1));
            bool bReleased = false;
            // The test's own connection, apart from the one the dialog's run uses.
            using (DbConnection connection = m_Factory.CreateConnection())
            using (PlausiProgressDlg dlg = new PlausiProgressDlg(new List<CDbKey> { Key(nOhneGeburt, 0), Key(nMitGeburt, 0) }))
            using (Timer timer = new Timer { Interval = 300 })
            {
                connection.Open();
                DbTransaction transaction = connection.BeginTransaction();
                int nRows = 0;
                // ACCESS EXCLUSIVE blocks even reads of sh_dossier from other connections, so the
                // check waits until this transaction ends.
                Assert.True(CDbHelper.ExecuteNonQuery(transaction, "LOCK TABLE sh_dossier IN ACCESS EXCLUSIVE MODE", ref nRows));
                int nTicks = 0;
                // Ticks every 300 ms inside ShowDialog's loop. The first tick presses Abbrechen
                // while the run waits; the second releases the lock by rolling back.
                timer.Tick += (sender, e) =>
                {
                    if (++nTicks == 1)
                    {
                        ((Button)dlg.Controls.Find("buttonCancel", true).Single()).PerformClick();
                    }
                    else if (nTicks == 2)
                    {
                        transaction.Rollback();
                        // Set only on the second tick, so the assertion after ShowDialog shows
                        // that the dialog didn't close before the lock was gone.
                        bReleased = true;
                    }
                };
                timer.Start();
                Assert.Equal(DialogResult.Cancel, dlg.ShowDialog());
                Assert.True(bReleased);
            }
            // No message is left, since the run stopped and rolled back.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM sh_dossier_plausi WHERE sh_dossier_id = " + nOhneGeburt));
        }

        // a dossier whose last check was central has the central Plausifehler tab; its message has the local tab's status image
        [Fact]
        public void CentralPlausifehlerTabShowsStatusImage()
        {
            int nDossier = InsertDossier(2026, null);
            // next_key('board') gives the next board id from the database.
            int nBoard = Convert.ToInt32(Db.Scalar("SELECT next_key('board')"));
            // A board with an export time, linked to the dossier's version 0, holding one central
            // message 2001.
            Db.Execute("INSERT INTO board (board_id, board_art_id, export_date_time, plausiversion) VALUES (@p0, 1, GETDATE(), '3.12')", nBoard);
            Db.Execute("INSERT INTO board_sh_dossier (board_id, sh_dossier_id, version) VALUES (@p0, @p1, 0)", nBoard, nDossier);
            Db.Execute("INSERT INTO sh_dossier_plausi_plausex (board_id, sh_dossier_id, version, plausi_nr) VALUES (@p0, @p1, 0, 2001)", nBoard, nDossier);
            WithDossierPanel((splitContainer, listView) =>
            {
                // The selection is set in code, so OnSelectionChanged is called by hand for the
                // panel to follow it.
                listView.Items.Cast<ListViewItem>().Single(i => Id(i) == nDossier).Selected = true;
                UCWorkPanelDossiers workPanel = (UCWorkPanelDossiers)splitContainer.WorkPanel;
                workPanel.OnSelectionChanged();
                // The tab named "tab" plus the central sub topic's name holds that sub topic's
                // view.
                UCSubTopicView plausEx = workPanel.Controls.Find("tab" + Resources.IDS_SUBTOPIC_NAME_PLAUSIFEHLER_PLAUSEX, true).Single().Controls.OfType<UCSubTopicViewPlausifehlerPlausEx>().Single();
                plausEx.OnRefresh();
                CDbListView messages = (CDbListView)plausEx.Controls.Find("listViewSubTopic", true).Single();
                Assert.Equal(3, messages.GetSubItemImage(messages.Items.Cast<ListViewItem>().Single().Index, 0));
                // More than 3 images means index 3 exists. With no image list, ?. yields null and
                // the comparison is false.
                Assert.True(messages.SmallImageList?.Images.Count > 3);
            });
        }

        // classifying writes the month version 32026 and the cut-off 132026 with the dependent rows; declassifying the
        // cut-off puts it back as version 0 and removes it
        [Fact]
        public void ClassifyWritesVersionAndDeclassifyRemovesIt()
        {
            int nDossier = InsertDossier(2026, new DateTime(1970, 1, 1));
            // A member, so that ue_person is among the tables copied.
            Db.Execute("INSERT INTO ue_person (sh_dossier_id, version, ue_person_id, nachname) VALUES (@p0, 0, 1, 'Kind')", nDossier);
            DossierClassifyService service = new DossierClassifyService(m_Factory);

            // First month version 32026, then cut-off 132026, each classified from version 0.
            foreach (int nVersion in new[] { 32026, 132026 })
            {
                Assert.True(service.Classify(Dossier(nDossier, 0), nVersion, true));
                foreach (string sTable in new[] { "sh_dossier", "sh_dossier_adresse", "antragsteller", "ue_person" })
                {
                    Assert.Equal(1L, Db.Scalar(string.Format("SELECT COUNT(*) FROM {0} WHERE sh_dossier_id = {1} AND version = {2}", sTable, nDossier, nVersion)));
                }
            }

            // The year is changed in version 0, so the assertion below can see that declassifying
            // restores 2026.
            Db.Execute("UPDATE sh_dossier SET jahr = 2027 WHERE version = 0 AND sh_dossier_id = @p0", nDossier);
            // Declassifying 132026 puts it back as version 0 and removes it; 32026 stays.
            Assert.True(service.Declassify(Dossier(nDossier, 132026)));

            Assert.Equal(new[] { 0, 32026 }, BoDossier.GetDossierVersions(nDossier, m_Factory));
            Assert.Equal(2026, Convert.ToInt32(Db.Scalar("SELECT jahr FROM sh_dossier WHERE version = 0 AND sh_dossier_id = " + nDossier)));
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM ue_person WHERE version = 0 AND sh_dossier_id = " + nDossier));
        }

        // the takeover of the year 2003 transfers the user's two dossiers of that year into sh_klientel and says so
        [Fact]
        public void TakeoverCountsTransferredDossiers()
        {
            // Two dossiers of 2003, both with mut_usr 1.
            int[] naDossiers = { InsertDossier(2003, new DateTime(1970, 1, 1)), InsertDossier(2003, new DateTime(1970, 1, 1)) };

            using (DossierUebernahmeDlg dlg = new DossierUebernahmeDlg())
            {
                // Shown modeless. The dialog's work goes on after the click returns, so the loop
                // pumps messages until Close is enabled again or 60 seconds pass.
                dlg.Show();
                dlg.Controls.Find("textBoxExportjahr", true).Single().Text = "2003";
                Button buttonClose = (Button)dlg.Controls.Find("buttonClose", true).Single();
                ((Button)dlg.Controls.Find("buttonWorkStart", true).Single()).PerformClick();
                DateTime dtEnd = DateTime.Now.AddSeconds(60);
                while (!buttonClose.Enabled && DateTime.Now < dtEnd)
                {
                    Application.DoEvents();
                }

                // The label states the count of transferred dossiers, 2.
                Assert.Equal(string.Format(Resources.IDS_DOSSIER_UEBERNAHME_CONFIRMED, 2), dlg.Controls.Find("labelInfo", true).Single().Text);
            }
            Assert.Equal(2L, Db.Scalar(string.Format("SELECT COUNT(*) FROM sh_klientel WHERE jahr = 2003 AND sh_dossier_id IN ({0}, {1})", naDossiers[0], naDossiers[1])));
        }

        // Alte Klassierungen löschen, Stichtage: after a search for 2001, Start for 2000 deletes the classification of
        // 2000 only, not that of 2001 which the search listed
        [Fact]
        public void DeletingOldClassificationsDeletesThoseOfTheStartedYearOnly()
        {
            int nDossier = InsertDossier(2001, new DateTime(1970, 1, 1));
            DossierClassifyService service = new DossierClassifyService(m_Factory);
            // One dossier with the cut-offs of both 2000 and 2001.
            Assert.True(service.Classify(Dossier(nDossier, 0), 132000, true));
            Assert.True(service.Classify(Dossier(nDossier, 0), 132001, true));

            using (DossierKlassierungenLoeschenDlg dlg = new DossierKlassierungenLoeschenDlg())
            {
                dlg.Show();
                ((CheckBox)dlg.Controls.Find("checkBoxStichtage", true).Single()).Checked = true;
                Control textBoxJahr = dlg.Controls.Find("textBoxJahr", true).Single();
                // The search for 2001 fills the list with the 2001 cut-off.
                textBoxJahr.Text = "2001";
                ((Button)dlg.Controls.Find("buttonSuchen", true).Single()).PerformClick();
                // The year is changed after the search; Start takes the 2000 typed now, not the
                // listed rows.
                textBoxJahr.Text = "2000";
                Button buttonClose = (Button)dlg.Controls.Find("buttonClose", true).Single();
                ((Button)dlg.Controls.Find("buttonWorkStart", true).Single()).PerformClick();
                DateTime dtEnd = DateTime.Now.AddSeconds(60);
                while (!buttonClose.Enabled && DateTime.Now < dtEnd)
                {
                    Application.DoEvents();
                }
            }
            // Only 132000 is gone.
            Assert.Equal(new[] { 0, 132001 }, BoDossier.GetDossierVersions(nDossier, m_Factory));
        }

        // Alte Klassierungen löschen, cancelled while the second of three classifications is deleted (held by a lock
        // until then): all three are there again
        [Fact]
        public void CancelledDeletionOfOldClassificationsKeepsThemAll()
        {
            DossierClassifyService service = new DossierClassifyService(m_Factory);
            for (int i = 0; i < 3; i++)
            {
                Assert.True(service.Classify(Dossier(InsertDossier(2000, new DateTime(1970, 1, 1)), 0), 132000, true));
            }

            using (DossierKlassierungenLoeschenDlg dlg = new DossierKlassierungenLoeschenDlg())
            using (DbConnection connection = m_Factory.CreateConnection())
            {
                dlg.Show();
                ((CheckBox)dlg.Controls.Find("checkBoxStichtage", true).Single()).Checked = true;
                dlg.Controls.Find("textBoxJahr", true).Single().Text = "2000";
                ((Button)dlg.Controls.Find("buttonSuchen", true).Single()).PerformClick();
                CDbListView listView = (CDbListView)dlg.Controls.Find("dbListViewKlassierungen", true).Single();
                // The search lists all three, which are exactly the ids in m_Dossiers here.
                Assert.Equal(m_Dossiers, Listed(listView).OrderBy(n => n));
                connection.Open();
                DbTransaction transaction = connection.BeginTransaction();
                int nRows = 0;
                // FOR UPDATE locks the cut-off row of the second listed dossier, so its deletion
                // waits for this transaction.
                Assert.True(CDbHelper.ExecuteNonQuery(transaction, "SELECT 1 FROM sh_dossier WHERE version = 132000 AND sh_dossier_id = " + Id(listView.Items[1]) + " FOR UPDATE", ref nRows));

                Control labelProgress = dlg.Controls.Find("labelProgress", true).Single();
                Button buttonClose = (Button)dlg.Controls.Find("buttonClose", true).Single();
                ((Button)dlg.Controls.Find("buttonWorkStart", true).Single()).PerformClick();
                DateTime dtEnd = DateTime.Now.AddSeconds(60);
                // Waits for "1 of 3": the first deletion is done and the second is held by the
                // lock. dtEnd bounds both waits together.
                while (labelProgress.Text != string.Format(Resources.IDS_DOSSIER_OPERATION_PROGRESS, 1, 3) && DateTime.Now < dtEnd)
                {
                    Application.DoEvents();
                }
                ((Button)dlg.Controls.Find("buttonWorkCancel", true).Single()).PerformClick();
                // The rollback releases the lock after the cancel click, so the run can go on, see
                // the cancel and roll back.
                transaction.Rollback();
                while (!buttonClose.Enabled && DateTime.Now < dtEnd)
                {
                    Application.DoEvents();
                }
            }
            // Every dossier still has versions 0 and 132000.
            Assert.All(m_Dossiers, n => Assert.Equal(new[] { 0, 132000 }, BoDossier.GetDossierVersions(n, m_Factory)));
        }

        // a current dossier (version 0) of user 1 with its address and applicant
        private int InsertDossier(int nJahr, DateTime? dtGeburt)
        {
            CDbKey key = new CDbKey();
            // One element is reused for two sequences, the dossier's and the address's; its value
            // is read after each QueryNewKey.
            key.AddKeyElement("id", typeof(int));
            Assert.True(key.QueryNewKey("sh_dossier", m_Factory));
            int nId = (int)key.GetDbValue(0).Value;
            Assert.True(key.QueryNewKey("adresse", m_Factory));
            int nAdresse = (int)key.GetDbValue(0).Value;
            // Registered before the inserts, so Dispose cleans up even when an insert fails.
            m_Dossiers.Add(nId);

            Db.Execute("INSERT INTO adresse (adresse_id, nachname, vorname, mut_usr) VALUES (@p0, 'Test', 'Dossierliste', 1)", nAdresse);
            // dossiernummer equals the id; user 1, with one person in the household and one in the
            // unit.
            Db.Execute("INSERT INTO sh_dossier (sh_dossier_id, version, dossiernummer, jahr, sh_leistungsart_id, anz_personen_hh, anz_personen_ue, dat_aufnahme, mut_usr) " +
                "VALUES (@p0, 0, @p0, @p1, 1, 1, 1, '2020-01-01', 1)", nId, nJahr);
            Db.Execute("INSERT INTO sh_dossier_adresse (sh_dossier_id, version, adresse_id) VALUES (@p0, 0, @p1)", nId, nAdresse);
            // A null birth date gives an applicant without one, for the plausibility tests.
            Db.Execute("INSERT INTO antragsteller (sh_dossier_id, version, dat_geburt) VALUES (@p0, 0, @p1)", nId, dtGeburt);
            return nId;
        }

        private static ShDossierEx Dossier(int nId, int nVersion)
        {
            // An unloaded dossier object carrying only its id and version.
            return new ShDossierEx(false) { ShDossierId = nId, Version = nVersion };
        }

        private static CDbKey Key(int nId, int nVersion)
        {
            // Element order is id first, then version; Id reads element 0.
            CDbKey key = new CDbKey();
            key.AddKeyElement(new CDbValueInt32("sh_dossier_id", nId));
            key.AddKeyElement(new CDbValueInt32("version", nVersion));
            return key;
        }

        private static int Id(ListViewItem item)
        {
            // Each list item's Tag is its dossier's key.
            return (int)((CDbKey)item.Tag).GetDbValue(0).Value;
        }

        private static IEnumerable<int> Listed(CDbListView listView)
        {
            // ToList takes the ids as they are at the time of the call.
            return listView.Items.Cast<ListViewItem>().Select(Id).ToList();
        }

        // the Dossiers topic in the shell, shown in a form
        private void WithDossierPanel(Action<CWinFrameSplitContainer, CDbListView> test)
        {
            // A real form is shown, so the controls get handles and a layout.
            using (Form form = new Form())
            using (CWinFrameSplitContainer splitContainer = new CWinFrameSplitContainer() { Dock = DockStyle.Fill, UserConfigKeyName = Program.s_sUserConfigKeyName })
            {
                UCNavigationPanel navigationPanel = new UCNavigationPanel();
                splitContainer.NavigationPanel = navigationPanel;
                form.Controls.Add(splitContainer);
                form.Show();
                UCWorkPanelDossiers workPanel = new UCWorkPanelDossiers();
                navigationPanel.AddNavigationDescriptor(new CNavigationDescriptor(workPanel.TopicName, Resources.IDS_TOPIC_TITLE_DOSSIERS, Resources.IDS_TOPIC_TITLE_DOSSIERS, null, workPanel, new UCSubNavigationPanelToolStrip()));
                workPanel.DbObjectFactory = m_Factory;
                workPanel.SpracheId = Program.s_SpracheId;
                navigationPanel.SelectTopic(workPanel.TopicName);
                // The LOGIN_CHANGED command fills the dossier list for the current user.
                splitContainer.OnWorkPanelCommand(workPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
                test(splitContainer, (CDbListView)workPanel.Controls.Find("listViewMainTopic", true).Single());
            }
        }

        // drives the dialog of type T that matches once it is shown (modally)
        private static void WhenShown<T>(Func<T, bool> match, Action<T> drive) where T : Form
        {
            // Polls every 50 ms because the caller is blocked in a modal ShowDialog, and Windows
            // Forms timers keep ticking inside that modal loop.
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    // Disposed before drive, so a matching form is driven only once.
                    timer.Dispose();
                    drive(form);
                }
            };
            timer.Start();
        }
    }
}
