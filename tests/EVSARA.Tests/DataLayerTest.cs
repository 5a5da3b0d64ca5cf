/*
 * Checks the data layer against PostgreSQL: the helper queries' SQL, the dossier list's filter
 * commands, row reads and writes with their change-date check, and keys drawn from the database.
 * Each test inserts its own rows with ids such as 9901 and 9902 directly, calls the code under
 * test, and deletes those rows in finally, child tables before parents. Tests that build a work
 * panel first set the static user, permissions and list language, because the panel reads them
 * from Program.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.Properties;
using EVSARA.Services.Administration;
using EVSARA.SubTopics;
using EVSARA.Tests.Testfaelle;
using EVSARA.Tests.Utils;
using EVSARA.WorkPanels;
using Xunit;

namespace EVSARA.Tests
{
    // The data layer on PostgreSQL: the first commit's T-SQL runs as written, rows round-trip with optimistic
    // locking, keys come from the database.
    [Collection("db")]
    public class DataLayerTest
    {
        public DataLayerTest()
        {
            // xUnit creates a new instance for each test, so each test gets a fresh static
            // factory.
            Program.s_dbObjectFactory = Db.Factory();
        }

        [Fact]
        public void IsNullInTestHelperQuery()
        {
            try
            {
                // One name is NULL and the other is set, to show how NULL comes back.
                Db.Execute("INSERT INTO str_help_text (help_id, sprache_id, bezeichnung) VALUES (9901, 1, NULL), (9902, 1, 'Hilfe')");
                List<string> names = new List<string>();
                // The helper appends the names it finds to the list passed by ref.
                TestSqlHelper.GetHelpNames(new List<int> { 9901, 9902 }, ref names);
                names.Sort();
                // A NULL name comes back as an empty string. After sorting, "" comes first.
                Assert.Equal(new[] { "", "Hilfe" }, names);
            }
            finally
            {
                Db.Execute("DELETE FROM str_help_text WHERE help_id IN (9901, 9902)");
            }
        }

        [Fact]
        public void ConvertVarcharMaxConcatenationAndLikeWithParameter()
        {
            try
            {
                Db.Execute("INSERT INTO str_datenkatalog (feldnr, xpath) VALUES ('T99', '/dossier/z:rowtestperson/geburt')");
                Db.Execute("INSERT INTO str_filterfarbe (feldnr, leistungsfilter_id, filterfarbe) VALUES ('T99', 7, 'Rot')");
                // The search text is a parameter of a LIKE and matches part of the xpath. The
                // attribute joins the column name with the filter id, so 7 becomes
                // "leistungsfilter_id7".
                List<TestValues> values = TestSqlHelper.GetColorValues("testperson/geb");
                Assert.Single(values);
                Assert.Equal("leistungsfilter_id7", values[0].Attribute);
                Assert.Equal("Rot", values[0].Value);
                // A text that appears in no xpath gives an empty list.
                Assert.Empty(TestSqlHelper.GetColorValues("TESTPERSON/xyz"));
            }
            finally
            {
                Db.Execute("DELETE FROM str_filterfarbe WHERE feldnr = 'T99'");
                Db.Execute("DELETE FROM str_datenkatalog WHERE feldnr = 'T99'");
            }
        }

        [Fact]
        public void GetDateInUpdate()
        {
            try
            {
                Db.Execute("INSERT INTO testfall (testfall_id, nummer, name) VALUES (9901, 9901, 'Test')");
                // Warnung is stored as status 1.
                TestSqlHelper.UpdateTestStatus(9901, EnumTestResult.Warnung);
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT letzter_status FROM testfall WHERE nummer = 9901")));
                DateTime lastRun = Convert.ToDateTime(Db.Scalar("SELECT letzter_lauf FROM testfall WHERE nummer = 9901"));
                // The last run comes from the database's current time. The five-minute margin
                // allows for differences between the database clock and the test machine's clock.
                Assert.InRange(lastRun, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
            }
            finally
            {
                Db.Execute("DELETE FROM testfall WHERE nummer = 9901");
            }
        }

        [Fact]
        public void TopOneInJoinPicksLatestBoard()
        {
            try
            {
                // The second board was exported later, and its plausiversion is "neu".
                Db.Execute("INSERT INTO board (board_id, export_date_time, plausiversion) VALUES (9901, '2024-01-10', 'alt'), (9902, '2024-03-10', 'neu')");
                Db.Execute("INSERT INTO board_sh_dossier (board_id, sh_dossier_id, version) VALUES (9901, 9901, 0), (9902, 9901, 0)");
                // The dossier's plausi row belongs to the later board.
                Db.Execute("INSERT INTO sh_dossier_plausi_plausex (board_id, sh_dossier_id, version, plausi_nr) VALUES (9902, 9901, 0, 1)");
                Db.Execute("INSERT INTO sh_dossier (sh_dossier_id, version, jahr) VALUES (9901, 0, 2024)");
                // The FROM clause is taken from a new instance's private field, so the query joins
                // exactly as the subtopic does.
                string sTables = (string)typeof(UCSubTopicViewPlausifehlerPlausEx).GetField("m_sDefaultTables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new UCSubTopicViewPlausifehlerPlausEx());
                // Scalar reads the first row, so expecting "neu" means the join brings the later
                // board for the dossier.
                Assert.Equal("neu", Db.Scalar("SELECT board.plausiversion FROM " + sTables + " WHERE sh_dossier.sh_dossier_id = 9901"));
            }
            finally
            {
                Db.Execute("DELETE FROM sh_dossier_plausi_plausex WHERE sh_dossier_id = 9901");
                Db.Execute("DELETE FROM board_sh_dossier WHERE sh_dossier_id = 9901");
                Db.Execute("DELETE FROM board WHERE board_id IN (9901, 9902)");
                Db.Execute("DELETE FROM sh_dossier WHERE sh_dossier_id = 9901");
            }
        }

        // the dossier list's filters "Fehlender Abschluss" (DATEPART, DATEDIFF, GETDATE, datetime + days, YEAR, UNION)
        // and "Fehlende Anfangszustände" (CONVERT(datetime, '1.1.2004', 104)) run as the Dossiers topic applies them
        [Fact]
        public void DossierListFiltersWithDateIdioms()
        {
            CDbObjectFactory factory = Program.s_dbObjectFactory;
            Program.s_dbConnectedBenutzerNr.Value = 1;
            Program.s_UserPermissions = new UserPermissionService(1, false, factory);
            // The list's language is set before the panel loads any text.
            CDbListView.SpracheId = 1;
            // 9901: last payment 10.08.2020 + 184 days falls in its year 2021; first payment 15.03.2020 without a version 2020
            // 9902: year 2020, first payment in 2003
            InsertDossier(9901, 2021, "2020-03-15", "2020-08-10");
            InsertDossier(9902, 2020, "2003-05-01", "2020-08-10");
            try
            {
                using (CWinFrameSplitContainer splitContainer = new CWinFrameSplitContainer())
                {
                    UCNavigationPanel navigationPanel = new UCNavigationPanel();
                    splitContainer.NavigationPanel = navigationPanel;
                    UCWorkPanelDossiers workPanel = new UCWorkPanelDossiers();
                    navigationPanel.AddNavigationDescriptor(new CNavigationDescriptor(workPanel.TopicName, Resources.IDS_TOPIC_TITLE_DOSSIERS, Resources.IDS_TOPIC_TITLE_DOSSIERS, null, workPanel, new UCSubNavigationPanelToolStrip()));
                    workPanel.DbObjectFactory = factory;
                    workPanel.SpracheId = Program.s_SpracheId;
                    navigationPanel.SelectTopic(workPanel.TopicName);
                    // The login command loads the list for the connected user, showing both test
                    // dossiers.
                    splitContainer.OnWorkPanelCommand(workPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
                    CDbListView listView = (CDbListView)workPanel.Controls.Find("listViewMainTopic", true).Single();
                    Assert.Equal(new[] { 9901, 9902 }, Listed(listView));

                    splitContainer.OnWorkPanelCommand(workPanel.TopicName, Resources.IDS_COMMAND_NAME_DOSSIER_ABSCHLUSS);
                    // The Abschluss filter keeps only 9901, given the dates above.
                    Assert.Equal(new[] { 9901 }, Listed(listView));

                    splitContainer.OnWorkPanelCommand(workPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
                    splitContainer.OnWorkPanelCommand(workPanel.TopicName, Resources.IDS_COMMAND_NAME_DOSSIER_ANFANGSZUSTAENDE);
                    Assert.Equal(new[] { 9901 }, Listed(listView));

                    // a login change to a user without the right AB lists his own dossiers only, and back to user 1 all
                    Db.Execute("INSERT INTO benutzer (benutzer_nr, benutzer_bez, b_aktiv) VALUES (9901, 'test9901', 1)");
                    // Test user 9901 is given no memberships or rights, so he sees neither test
                    // dossier. User 1 runs last, which restores the full list and matches the
                    // state the finally block sets.
                    foreach (int nBenutzerNr in new[] { 9901, 1 })
                    {
                        // The panel reads Program's user and permissions when it handles the login
                        // command, so both are set before it is sent.
                        Program.s_dbConnectedBenutzerNr.Value = nBenutzerNr;
                        Program.s_UserPermissions = new UserPermissionService(nBenutzerNr, false, factory);
                        splitContainer.OnWorkPanelCommand(workPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
                        Assert.Equal(nBenutzerNr == 1 ? new[] { 9901, 9902 } : new int[0], Listed(listView));
                    }
                }
            }
            finally
            {
                // The user is reset to 1 even on failure, so later tests run as him.
                Program.s_dbConnectedBenutzerNr.Value = 1;
                Program.s_UserPermissions = new UserPermissionService(1, false, factory);
                Db.Execute("DELETE FROM benutzer WHERE benutzer_nr = 9901");
                // Both child tables are cleared before sh_dossier.
                foreach (string sTable in new[] { "sh_dossier_adresse", "antragsteller", "sh_dossier" })
                {
                    Db.Execute("DELETE FROM " + sTable + " WHERE sh_dossier_id IN (9901, 9902)");
                }
                Db.Execute("DELETE FROM adresse WHERE adresse_id IN (9901, 9902)");
            }
        }

        private static void InsertDossier(int nId, int nJahr, string sErsteAuszahlung, string sLetzteZahlung)
        {
            // The address id equals the dossier id, and the link row uses @p0 for both columns.
            Db.Execute("INSERT INTO adresse (adresse_id, nachname) VALUES (@p0, 'Test')", nId);
            // The yyyy-MM-dd strings parse the same way under any culture.
            Db.Execute("INSERT INTO sh_dossier (sh_dossier_id, version, jahr, sh_leistungsart_id, dat_erste_auszahlung, dat_letzte_zahlung) VALUES (@p0, 0, @p1, 1, @p2, @p3)",
                nId, nJahr, DateTime.Parse(sErsteAuszahlung), DateTime.Parse(sLetzteZahlung));
            Db.Execute("INSERT INTO sh_dossier_adresse (sh_dossier_id, version, adresse_id) VALUES (@p0, 0, @p0)", nId);
            Db.Execute("INSERT INTO antragsteller (sh_dossier_id, version) VALUES (@p0, 0)", nId);
        }

        private static int[] Listed(CDbListView listView)
        {
            // The first key value is the dossier id. Filtering to the test ids and sorting makes
            // the result independent of other rows and of the list's order.
            return listView.Items.Cast<ListViewItem>().Select(i => (int)((CDbKey)i.Tag).GetDbValue(0).Value).Where(n => n >= 9901 && n <= 9902).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void RowRoundTripRefusesConflictingMutDat()
        {
            CDbObjectFactory factory = Db.Factory();
            CDbKey key = new CDbKey();
            key.AddKeyElement("adresse.adresse_id", typeof(int));
            key.GetDbValue(0).Value = 9901;
            try
            {
                CDbRow row = new CDbRow("adresse", key, factory);
                row.AddDbValue(CDbValueFactory.CreateDbValue("nachname", typeof(string), true, "Muster"));
                // mut_dat is the change date that the row checks on update and delete.
                row.AddDbValue(CDbValueFactory.CreateDbValue("mut_dat", typeof(DateTime), true));
                // Passing null means no transaction. On failure, the row's message becomes the
                // assertion message.
                Assert.True(row.InsertDb(null), row.LastErrorMessage);

                CDbRow mine = new CDbRow("adresse", key, factory);
                // Two independent copies read the same state, like two users.
                CDbRow theirs = new CDbRow("adresse", key, factory);
                Assert.True(mine.SelectDb());
                Assert.True(theirs.SelectDb());
                Assert.Equal("Muster", mine.GetDbValue("nachname").Value);

                using (DbConnection connection = factory.CreateConnection())
                {
                    connection.Open();
                    // theirs updates the row in a committed transaction, changing the stored row
                    // after mine was read.
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        theirs.SetDbValue("nachname", "Meier");
                        Assert.True(theirs.UpdateDb(transaction), theirs.LastErrorMessage);
                        transaction.Commit();
                    }
                }
                mine.SetDbValue("vorname", "Anna");
                // mine still holds the old mut_dat, so both its update and its delete are refused,
                // and the row stays as theirs wrote it.
                Assert.False(mine.UpdateDb(null));
                Assert.False(mine.DeleteDb(null));
                Assert.Equal("Meier", Db.Scalar("SELECT nachname FROM adresse WHERE adresse_id = 9901"));

                // theirs' own update left it current, so its delete succeeds, and a fresh select
                // then finds nothing.
                Assert.True(theirs.DeleteDb(null), theirs.LastErrorMessage);
                Assert.False(new CDbRow("adresse", key, factory).SelectDb());
            }
            finally
            {
                Db.Execute("DELETE FROM adresse WHERE adresse_id = 9901");
            }
        }

        [Fact]
        public void QueryNewKeyGivesDistinctKeys()
        {
            CDbObjectFactory factory = Db.Factory();
            HashSet<int> keys = new HashSet<int>();
            for (int i = 0; i < 3; i++)
            {
                CDbKey key = new CDbKey();
                key.AddKeyElement("notiz_id", typeof(int));
                // QueryNewKey fills the key's only element from the database for the notiz table.
                Assert.True(key.QueryNewKey("notiz", factory));
                keys.Add((int)key.GetDbValue(0).Value);
            }
            // The set keeps only distinct values, so a count of 3 means no key repeated.
            Assert.Equal(3, keys.Count);
        }
    }
}
