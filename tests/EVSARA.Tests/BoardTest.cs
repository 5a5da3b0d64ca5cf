/*
 * Builds the Board topic inside a navigation shell against the test database, adds three board
 * rows of its own, and checks which of them the panel allows to be deleted and which remain under
 * a stored filter. Process-wide state is set first: the static factory, connected user 1 with his
 * permissions, the list's language, the thread culture and the retention days in the registry. The
 * finally block restores the culture and the registry value and removes the rows. The private
 * members CanDoDelete, m_FilterStack and ApplyFilterStack are reached through reflection.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.WinFrame;
using EVSARA.Properties;
using EVSARA.Services.Administration;
using EVSARA.WorkPanels;
using Microsoft.Win32;
using Xunit;

namespace EVSARA.Tests
{
    // The Board topic (UCWorkPanelBoard) in the shell, with the retention days of the registry (K\allgemein), under the
    // regional format of a Swiss desktop (start.sh), in which the list's dates are read back.
    [Collection("db")]
    public class BoardTest
    {
        // the Board lists its export entries; one may be deleted only without central messages and once its export lies
        // more than the retention days back; a stored filter on the table board narrows the list
        [Fact]
        public void BoardEntryWithMessagesOrInsideRetentionDaysCannotBeDeleted()
        {
            CDbObjectFactory factory = Db.Factory();
            Program.s_dbObjectFactory = factory;
            Program.s_dbConnectedBenutzerNr.Value = 1;
            Program.s_UserPermissions = new UserPermissionService(1, false, factory);
            CDbListView.SpracheId = 1;
            // The previous culture is kept so the finally block can give the thread back as it
            // found it.
            CultureInfo cultureBefore = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("de-CH");
            string sKey = Program.s_sUserConfigKeyName + @"\allgemein";
            // The old value is read before it is overwritten. Null means it was absent, so the
            // finally block deletes it rather than writing null.
            object fristBefore = Registry.CurrentUser.CreateSubKey(sKey).GetValue("FristInaktiveBoardEintraegeLoeschen");
            // Thirty days lies between the entries' ages of 100 and 5 days, which splits them into
            // old and recent.
            Registry.CurrentUser.CreateSubKey(sKey).SetValue("FristInaktiveBoardEintraegeLoeschen", 30, RegistryValueKind.DWord);

            // next_key supplies ids that cannot collide with existing rows.
            int nDossierId = Convert.ToInt32(Db.Scalar("SELECT next_key('sh_dossier')"));
            int[] boardIds = new int[3];
            for (int i = 0; i < boardIds.Length; i++)
            {
                boardIds[i] = Convert.ToInt32(Db.Scalar("SELECT next_key('board')"));
                // Board 0 has status 1 and is 100 days old, board 1 has status 3 and is 100 days
                // old, and board 2 has status 1 and is 5 days old. Each export_id is "BoardTest-"
                // plus its index, which is how the rows are found in the list.
                Db.Execute("INSERT INTO board (board_id, board_art_id, board_status_id, export_date_time, export_id, erhebungsperiode) " +
                    "VALUES (@p0, 2, @p1, localtimestamp - make_interval(days => @p2), @p3, '2089-01-01')", boardIds[i], i == 1 ? 3 : 1, i == 2 ? 5 : 100, "BoardTest-" + i);
                Db.Execute("INSERT INTO board_sh_dossier (board_id, sh_dossier_id, version) VALUES (@p0, @p1, 0)", boardIds[i], nDossierId);
            }
            // Only board 1 gets a central message.
            Db.Execute("INSERT INTO sh_dossier_plausi_plausex (board_id, sh_dossier_id, version, plausi_nr, meldung) VALUES (@p0, @p1, 0, 1, 'Meldung')", boardIds[1], nDossierId);
            try
            {
                using (CWinFrameSplitContainer splitContainer = new CWinFrameSplitContainer())
                {
                    UCNavigationPanel navigationPanel = new UCNavigationPanel();
                    splitContainer.NavigationPanel = navigationPanel;
                    UCWorkPanelBoard workPanel = new UCWorkPanelBoard();
                    // The topic is registered with its panel so that SelectTopic can show it and
                    // fill its list.
                    navigationPanel.AddNavigationDescriptor(new CNavigationDescriptor(workPanel.TopicName, Resources.IDS_TOPIC_TITLE_BOARD, Resources.IDS_TOPIC_TITLE_BOARD, null, workPanel, new UCSubNavigationPanelToolStrip()));
                    workPanel.DbObjectFactory = factory;
                    workPanel.SpracheId = Program.s_SpracheId;
                    navigationPanel.SelectTopic(workPanel.TopicName);

                    CDbListView listView = (CDbListView)workPanel.Controls.Find("listViewMainTopic", true).Single();
                    // Column 4 shows the export id. Other boards may be listed too, so only the
                    // test's prefixed rows are counted.
                    Assert.Equal(3, listView.Items.Cast<ListViewItem>().Count(item => item.SubItems[4].Text.StartsWith("BoardTest-")));
                    // Reading Handle creates the native list view before any items are selected.
                    Assert.NotEqual(IntPtr.Zero, listView.Handle);
                    MethodInfo canDoDelete = typeof(UCWorkPanelBoard).GetMethod("CanDoDelete", BindingFlags.NonPublic | BindingFlags.Instance);
                    bool[] deletable = boardIds.Select(nBoardId =>
                    {
                        foreach (ListViewItem item in listView.Items)
                        {
                            // The first value of each item's key is its board id. Exactly one item
                            // is selected per board, because CanDoDelete judges the current
                            // selection.
                            item.Selected = (int)((CDbKey)item.Tag).GetDbValue(0).Value == nBoardId;
                        }
                        Assert.Single(listView.SelectedItems);
                        return (bool)canDoDelete.Invoke(workPanel, null);
                    }).ToArray();
                    // Board 0 is 100 days old, past the 30 days, and has no message, so it is
                    // true. Board 1 has a message, so it is false. Board 2 is 5 days old, within
                    // the 30 days, so it is false.
                    Assert.Equal(new[] { true, false, false }, deletable);

                    // A filter on status 3 replaces the panel's own stack and is applied, as a
                    // stored filter would be.
                    CFilterStack filterStack = new CFilterStack(workPanel.TopicName, "board", "board.board_id");
                    filterStack.PushFilter("board", "board.board_status_id = 3", "Fehlerhafte Exporte");
                    typeof(UCWorkPanelListView).GetField("m_FilterStack", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(workPanel, filterStack);
                    typeof(UCWorkPanelListView).GetMethod("ApplyFilterStack", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(workPanel, null);
                    // Only board 1 has status 3.
                    Assert.Equal(new[] { "BoardTest-1" }, listView.Items.Cast<ListViewItem>().Select(item => item.SubItems[4].Text).Where(sText => sText.StartsWith("BoardTest-")));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultureBefore;
                Db.Execute("DELETE FROM sh_dossier_plausi_plausex WHERE sh_dossier_id = @p0", nDossierId);
                Db.Execute("DELETE FROM board_sh_dossier WHERE sh_dossier_id = @p0", nDossierId);
                // The child tables are cleared first. ANY matches the whole id array passed as one
                // parameter.
                Db.Execute("DELETE FROM board WHERE board_id = ANY(@p0)", boardIds);
                if (fristBefore == null)
                {
                    // Passing false means no error is raised if the value is already gone.
                    Registry.CurrentUser.CreateSubKey(sKey).DeleteValue("FristInaktiveBoardEintraegeLoeschen", false);
                }
                else
                {
                    Registry.CurrentUser.CreateSubKey(sKey).SetValue("FristInaktiveBoardEintraegeLoeschen", fristBefore);
                }
            }
        }
    }
}
