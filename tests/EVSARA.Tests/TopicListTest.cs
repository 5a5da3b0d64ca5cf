/*
 * Tests that topic work panels, hosted in a split container with a navigation panel, show database
 * rows and header text once their topic is selected. Each test sets Program's static factory and
 * permissions and the list view's static language id, registers the panel under a navigation
 * descriptor, and selects its topic. It then finds the list or header by control name and checks
 * its text. The Pendenzen test inserts its own termin row and deletes it in a finally block, so
 * the row is removed even when an assertion fails.
 */
using System.Linq;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.Properties;
using EVSARA.Services.Administration;
using EVSARA.WorkPanels;
using Xunit;

namespace EVSARA.Tests
{
    // A topic's work panel in the shell (navigation panel in a CWinFrameSplitContainer) lists the rows of its table.
    [Collection("db")]
    public class TopicListTest
    {
        // a task (termin) inserted into the database is listed when the Pendenzen topic is opened, and after a
        // login change the list still holds it
        [Fact]
        public void PendenzenTopicListsInsertedRow()
        {
            CDbObjectFactory factory = Db.Factory();
            Program.s_dbObjectFactory = factory;
            Program.s_dbConnectedBenutzerNr.Value = 1;
            Program.s_UserPermissions = new UserPermissionService(1, false, factory);
            CDbListView.SpracheId = 1;

            // The key has one int element; QueryNewKey fills it with a new termin_id from the
            // factory, and element 0 then holds the id used for the insert, the lookups and the
            // delete.
            CDbKey key = new CDbKey();
            key.AddKeyElement("termin_id", typeof(int));
            Assert.True(key.QueryNewKey("termin", factory));
            int nTerminId = (int)key.GetDbValue(0).Value;
            // The betreff text inserted here is what AssertListed later looks for among the item's
            // subitems.
            Db.Execute("INSERT INTO termin (termin_id, pendenztyp_id, terminprioritaet_id, terminstatus_id, betreff, ins_usr, mut_usr) VALUES (@p0, 1, 1, 1, @p1, 1, 1)", nTerminId, "Pendenz aus TopicListTest");
            // The try starts only after the insert, so the delete runs only for a row that exists.
            try
            {
                using (CWinFrameSplitContainer splitContainer = new CWinFrameSplitContainer())
                {
                    UCNavigationPanel navigationPanel = new UCNavigationPanel();
                    splitContainer.NavigationPanel = navigationPanel;
                    UCWorkPanelPendenzen workPanel = new UCWorkPanelPendenzen();
                    // The descriptor links the topic name to the panel, so SelectTopic can find
                    // the panel by that name.
                    navigationPanel.AddNavigationDescriptor(new CNavigationDescriptor(workPanel.TopicName, Resources.IDS_TOPIC_TITLE_PENDENZEN, Resources.IDS_TOPIC_TITLE_PENDENZEN, null, workPanel, new UCSubNavigationPanelToolStrip()));
                    workPanel.DbObjectFactory = factory;
                    workPanel.SpracheId = Program.s_SpracheId;

                    // Selecting the topic puts the panel into the container, which Assert.Same
                    // checks.
                    navigationPanel.SelectTopic(workPanel.TopicName);

                    Assert.Same(workPanel, splitContainer.WorkPanel);
                    // Find searches all nested controls, and Single fails unless exactly one
                    // control has this name.
                    CDbListView listView = (CDbListView)workPanel.Controls.Find("listViewMainTopic", true).Single();
                    AssertListed(listView, nTerminId);

                    // The same list view instance is checked again after the login-change command.
                    splitContainer.OnWorkPanelCommand(workPanel.TopicName, Resources.IDS_COMMAND_NAME_LOGIN_CHANGED);
                    AssertListed(listView, nTerminId);
                }
            }
            finally
            {
                Db.Execute("DELETE FROM termin WHERE termin_id = @p0", nTerminId);
            }
        }

        // the Tests topic's header shows the name of the selected test case
        [Fact]
        public void TestsTopicHeaderShowsTheSelectedTestsName()
        {
            CDbObjectFactory factory = Db.Factory();
            Program.s_dbObjectFactory = factory;
            Program.s_UserPermissions = new UserPermissionService(1, false, factory);
            CDbListView.SpracheId = 1;
            TestSettings settings = new TestSettings();
            // Test case 4 is added as active, so the list has an item to focus.
            settings.TestfallSettings.Add(new TestfallSetting(4) { Aktiv = true });
            using (CWinFrameSplitContainer splitContainer = new CWinFrameSplitContainer())
            {
                UCNavigationPanel navigationPanel = new UCNavigationPanel();
                splitContainer.NavigationPanel = navigationPanel;
                UCWorkPanelTests workPanel = new UCWorkPanelTests(settings);
                navigationPanel.AddNavigationDescriptor(new CNavigationDescriptor(workPanel.TopicName, Resources.IDS_TOPIC_TITLE_TESTS, Resources.IDS_TOPIC_TITLE_TESTS, null, workPanel, new UCSubNavigationPanelToolStrip()));
                workPanel.DbObjectFactory = factory;
                workPanel.SpracheId = Program.s_SpracheId;

                navigationPanel.SelectTopic(workPanel.TopicName);
                ((CDbListView)workPanel.Controls.Find("listViewMainTopic", true).Single()).Items[0].Focused = true;
                workPanel.OnSetTitle();

                Assert.Equal("Klassieren: Anfangszustand, Stichtag und freiwillig", workPanel.Controls.Find("headerBarMainTopic", true).Single().Text);
            }
        }

        /// <summary>
        /// Finds the item whose Tag key equals the id; SingleOrDefault throws if two items match.
        /// The item's subitems must then show both the subject and the id as text.
        /// </summary>
        private static void AssertListed(CDbListView listView, int nTerminId)
        {
            ListViewItem item = listView.Items.Cast<ListViewItem>().SingleOrDefault(i => (int)((CDbKey)i.Tag).GetDbValue(0).Value == nTerminId);
            Assert.NotNull(item);
            Assert.Contains(item.SubItems.Cast<ListViewItem.ListViewSubItem>(), s => s.Text == "Pendenz aus TopicListTest");
            Assert.Contains(item.SubItems.Cast<ListViewItem.ListViewSubItem>(), s => s.Text == nTerminId.ToString());
        }
    }
}
