/*
 * Drives the administration dialogs and business calls against the test database, then checks what
 * they stored. SaveDialog and Invoke reach a dialog's non-public InitDialogData and OnOk through
 * reflection, so the dialog saves as if OK were pressed after the given texts were typed. Other
 * tests show a real dialog and click its buttons, and a timer answers the message boxes that would
 * otherwise block. Each test creates rows under test names or ids from 9901 up and deletes them
 * again in a finally block, because every test of the "db" collection shares the one database.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Forms.Administration;
using EVSARA.Services.Administration;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using Concevis.Windows.Forms.Db;
using Xunit;

namespace EVSARA.Tests
{
    // The Administration topic: users, groups and rights as UserAdministrationDlg saves them, the institutions'
    // assignments, the dossier number reset; the user's own password change (Datei > Passwort ändern).
    [Collection("db")]
    public class AdministrationTest
    {
        public AdministrationTest()
        {
            // xUnit creates a new instance for each test, so every test starts with a fresh static
            // factory and connected user 1, whatever an earlier test left there.
            Program.s_dbObjectFactory = Db.Factory();
            Program.s_dbConnectedBenutzerNr.Value = 1;
        }

        // a dialog's OK as the user presses it, after the typed values (control name -> text)
        private static bool SaveDialog(CDbDialog dlg, params string[] controlTexts)
        {
            // The dialog reads and writes through this factory, so it must be set before
            // InitDialogData loads the dialog's data.
            dlg.DbObjectFactory = Program.s_dbObjectFactory;
            Invoke(dlg, "InitDialogData");
            // controlTexts holds pairs, a field name followed by its text, so an odd count reads
            // past the end. The name is looked up as a private instance field of the dialog's
            // runtime type, and a wrong name gives a null field that fails the cast's use.
            for (int i = 0; i < controlTexts.Length; i += 2)
            {
                ((Control)dlg.GetType().GetField(controlTexts[i], BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg)).Text = controlTexts[i + 1];
            }
            // The texts must be in place before OnOk runs, because OnOk's bool is the result of
            // saving them.
            return (bool)Invoke(dlg, "OnOk");
        }

        private static object Invoke(object target, string sMethod)
        {
            // The method is looked up on CDbDialog itself and invoked on target with no arguments.
            // The result is whatever the method returns, or null for a void method.
            return typeof(CDbDialog).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
        }

        // a new user in a new group that has a few rights but not the administrator's logs in with his password and
        // has exactly his group's rights
        [Fact]
        public void NewUserLogsInWithTheRightsOfHisGroupOnly()
        {
            // Insert mode makes OK create new rows. After the save, User and Group carry the
            // numbers that the rows below link by.
            BenutzerErstellenDlg benutzerDlg = new BenutzerErstellenDlg { Operation = CDbDialog.DbOperation.Insert };
            GruppeErstellenDlg gruppeDlg = new GruppeErstellenDlg { Operation = CDbDialog.DbOperation.Insert };
            try
            {
                // The password and its confirmation are typed identically.
                Assert.True(SaveDialog(benutzerDlg, "textBoxBenutzerBez", "test.sachbearbeiter", "textBoxNachname", "Muster",
                    "textBoxPasswort", "Sozial-1", "textBoxPasswortBestaetigen", "Sozial-1"));
                Assert.True(SaveDialog(gruppeDlg, "textBoxGruppenBez", "Test-Sachbearbeitung"));
                // The membership row uses the numbers that the two dialogs assigned on save.
                Assert.True(new BenutzerBenutzergruppe { BenutzerNr = benutzerDlg.User.BenutzerNr, GruppenNr = gruppeDlg.Group.GruppenNr }.Save(Program.s_dbObjectFactory));
                foreach (Permission permission in new[] { Permission.COMMON, Permission.I, Permission.J })
                {
                    // All three rights are granted to the new group.
                    Assert.True(new RechtBenutzergruppe { RechtId = (int)permission, GruppenNr = gruppeDlg.Group.GruppenNr }.Save(Program.s_dbObjectFactory));
                }
                // J is removed again, leaving COMMON and I. The later check that J is missing
                // shows the delete took effect.
                Assert.True(new RechtBenutzergruppe { RechtId = (int)Permission.J, GruppenNr = gruppeDlg.Group.GruppenNr }.Delete(Program.s_dbObjectFactory));

                // Only the exact stored password is accepted; a different one is refused.
                Assert.True(new UserProvider(Program.s_dbObjectFactory).CheckBenutzer("test.sachbearbeiter", "Sozial-1"));
                Assert.False(new UserProvider(Program.s_dbObjectFactory).CheckBenutzer("test.sachbearbeiter", "Sozial-2"));
                IPermission rights = new UserPermissionService(BoBenutzer.GetBenutzerNr("test.sachbearbeiter", Program.s_dbObjectFactory), false, Program.s_dbObjectFactory);
                // S_EVSARA_DOSSIER was never saved for the group, yet it is expected, so the
                // permission service derives it from what the user has. IsAdmin and A were never
                // granted, and J was deleted.
                Assert.True(rights.HasPermission(Permission.COMMON) && rights.HasPermission(Permission.S_EVSARA_DOSSIER));
                Assert.False(rights.HasPermission(Permission.IsAdmin) || rights.HasPermission(Permission.J) || rights.HasPermission(Permission.A));
                // The user's group list names only the one new group.
                Assert.Equal(new[] { "Test-Sachbearbeitung" }, BoAdmin.GetGroupsByUser(benutzerDlg.User.BenutzerNr, Program.s_dbObjectFactory).Cast<Benutzergruppe>().Select(g => g.GruppenBez));
            }
            finally
            {
                // Child rows are deleted first. Their subqueries find the ids by the test names,
                // so the user and group rows must still exist when these run. Deleting by name
                // also clears rows that a failed earlier run left behind.
                Db.Execute("DELETE FROM recht_benutzergruppe WHERE gruppen_nr IN (SELECT gruppen_nr FROM benutzergruppe WHERE gruppen_bez = 'Test-Sachbearbeitung')");
                Db.Execute("DELETE FROM benutzer_benutzergruppe WHERE benutzer_nr IN (SELECT benutzer_nr FROM benutzer WHERE benutzer_bez = 'test.sachbearbeiter')");
                Db.Execute("DELETE FROM benutzer WHERE benutzer_bez = 'test.sachbearbeiter'");
                Db.Execute("DELETE FROM benutzergruppe WHERE gruppen_bez = 'Test-Sachbearbeitung'");
            }
        }

        // Datei > Passwort ändern with a wrong current password: the refused check's one message, the password kept
        [Fact]
        public void OwnPasswordChangeWithWrongOldPasswordShowsOneMessage()
        {
            // The stored password is read first, so it can be compared after the refused change.
            string sPwd = BoBenutzer.GetBenutzerPwd("admin", Program.s_dbObjectFactory);
            using (BenutzerPasswortAendernDlg dlg = new BenutzerPasswortAendernDlg(BoBenutzer.GetBenutzer("admin", Program.s_dbObjectFactory)) { DbObjectFactory = Program.s_dbObjectFactory })
            {
                // Show makes the dialog live before its fields are filled and OK is clicked.
                dlg.Show();
                foreach (string[] control in new[] { new[] { "textBoxPasswortAlt", "falsch" }, new[] { "textBoxPasswort", "Neu-1" }, new[] { "textBoxPasswortBestaetigen", "Neu-1" } })
                {
                    // Find searches nested containers too, and Single requires exactly one control
                    // with that name.
                    dlg.Controls.Find(control[0], true).Single().Text = control[1];
                }
                // The wrong old password must stop the change, and ClickOk's count must be exactly
                // one.
                Assert.Equal(1, AddressNoteTaskTest.ClickOk(dlg));
            }
            // An unchanged stored value proves that nothing was written.
            Assert.Equal(sPwd, BoBenutzer.GetBenutzerPwd("admin", Program.s_dbObjectFactory));
        }

        // the administrator, his group and right are protected; in UserAdministrationDlg (questions answered with yes)
        // Benutzer löschen on one user of the group Benutzer leaves the Gruppen view with the users that remain, and
        // "delete all users" removes every other user: only the administrator is left, with his membership
        [Fact]
        public void UserDeletesRemoveEveryUserButTheAdministrator()
        {
            // The protected names are checked directly on the service, without the dialog.
            IAdministration administration = new AdministrationService(Program.s_dbObjectFactory);
            Assert.True(administration.IsAdminName("admin") && administration.IsAdminGroupName("Administratoren") && administration.IsReservedGroupName("Benutzer"));
            Assert.False(administration.IsAdminName("test.a") || administration.IsReservedGroupName("Test-Gruppe"));
            Assert.True(administration.IsAdminRightName("Administration") && !administration.IsAdminRightName("Drucken"));
            try
            {
                // Two test users are put directly into group 2, so the group has members besides
                // the administrator to delete.
                Db.Execute("INSERT INTO benutzer (benutzer_nr, benutzer_bez) VALUES (9901, 'test.a'), (9902, 'test.b')");
                Db.Execute("INSERT INTO benutzer_benutzergruppe (benutzer_nr, gruppen_nr) VALUES (9901, 2), (9902, 2)");

                // The dialog and the timer are disposed at the end of the block, even when an
                // assert fails.
                using (UserAdministrationDlg dlg = new UserAdministrationDlg())
                using (Timer timer = new Timer { Interval = 100 })
                {
                    dlg.Show();
                    // Each delete asks for confirmation in a modal message box, which blocks
                    // PerformClick until it is answered. The timer's Tick runs on the UI thread
                    // inside that modal loop every 100 ms and sets DialogResult to Yes on each
                    // visible message box, which closes it. ToList copies the open forms first,
                    // because closing a form changes Application.OpenForms.
                    timer.Tick += (sender, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                        {
                            form.DialogResult = DialogResult.Yes;
                        }
                    };
                    timer.Start();
                    // In the view shown first, users are top-level nodes. test.a is selected
                    // before the delete button acts on the selection.
                    TreeView tree = (TreeView)dlg.Controls.Find("treeViewGroupsAndUsers", true).Single();
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "test.a");
                    ((Button)dlg.Controls.Find("buttonBenutzerLoeschen", true).Single()).PerformClick();
                    ((RadioButton)dlg.Controls.Find("rbGruppen", true).Single()).Checked = true;
                    // After switching to Gruppen, the top-level nodes carry Benutzergruppe tags
                    // and their children are the group's users. Only names starting with "test."
                    // are compared, so other members of group 2 do not matter.
                    TreeNode gruppe = tree.Nodes.Cast<TreeNode>().Single(n => ((Benutzergruppe)n.Tag).GruppenNr == 2);
                    Assert.Equal(new[] { "test.b" }, gruppe.Nodes.Cast<TreeNode>().Select(n => n.Text).Where(s => s.StartsWith("test.")));

                    ((Button)dlg.Controls.Find("buttonAlleBenutzerLoeschen", true).Single()).PerformClick();
                }
                // The membership count covers the whole table, not just the test ids, so it shows
                // the delete reached every user's memberships.
                Assert.Equal(new[] { "admin" }, BoAdmin.GetBenutzer(Program.s_dbObjectFactory).Cast<Benutzer>().Select(b => b.BenutzerBez));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM benutzer_benutzergruppe"));
            }
            finally
            {
                // The rows are deleted by id in case a failing assert left the test users in
                // place.
                Db.Execute("DELETE FROM benutzer_benutzergruppe WHERE benutzer_nr IN (9901, 9902)");
                Db.Execute("DELETE FROM benutzer WHERE benutzer_nr IN (9901, 9902)");
            }
        }

        // Neu in Gemeinde-Institution einrichten: an institution with assignments active in the year takes those over
        // from the master data (not the ones that ended or start later), once; one without active assignments has none
        [Fact]
        public void TakeOverInsertsTheAssignmentsActiveInTheYear()
        {
            try
            {
                // Institution 4 has assignments active in 2004, so the take-over has something to
                // insert.
                Assert.True(BoSozialleistungstraeger.HasAktiveZustaendigkeiten(Program.s_dbObjectFactory, 4, 2004));
                Assert.True(BoSozialleistungstraeger.InsertShZustaendigkeit(Program.s_dbObjectFactory, 4, 2004));
                // The second call also returns true, yet the aggregate below still shows only two
                // rows, so repeating the take-over adds no duplicates.
                Assert.True(BoSozialleistungstraeger.InsertShZustaendigkeit(Program.s_dbObjectFactory, 4, 2004));
                // string_agg joins gemeinde_id/sh_leistungstyp_id for every row, ordered by
                // gemeinde_id. The result is two rows, for 351 and 371, each of type 1.
                Assert.Equal("351/1 371/1", Db.Scalar("SELECT string_agg(gemeinde_id || '/' || sh_leistungstyp_id, ' ' ORDER BY gemeinde_id) FROM sh_zustaendigkeit WHERE sozialleistungstraeger_id = 4"));
                Assert.True(BoSozialleistungstraeger.ShZustaendigkeitExists(Program.s_dbObjectFactory, 4, 371));

                Assert.False(BoSozialleistungstraeger.HasAktiveZustaendigkeiten(Program.s_dbObjectFactory, 5, 2016));
                // The delete removes every assignment of institution 4, including the one for 351
                // checked next.
                Assert.True(BoSozialleistungstraeger.DeleteShZustaendigkeit(Program.s_dbObjectFactory, 4));
                Assert.False(BoSozialleistungstraeger.ShZustaendigkeitExists(Program.s_dbObjectFactory, 4, 351));
            }
            finally
            {
                // This runs even on failure, so the take-over cannot leave assignments behind.
                Db.Execute("DELETE FROM sh_zustaendigkeit WHERE sozialleistungstraeger_id = 4");
            }
        }

        // Dossiernummer zuruecksetzen: the dossier count that refuses it counts every dossier; the reset makes the
        // next number 1 again. Status "bearbeitet" zuruecksetzen clears the flag of all dossiers and counts them.
        [Fact]
        public void DossierCountAndNumberReset()
        {
            // The count before serves as the baseline, because the shared database may already
            // hold dossiers.
            int nDossiers = BoDossier.GetDossierCount(Program.s_dbObjectFactory);
            try
            {
                // Both rows share sh_dossier_id 9901 but have different versions. Only the first
                // is flagged bearbeitet and draws a number from the sequence.
                Db.Execute("INSERT INTO sh_dossier (sh_dossier_id, version, dossiernummer, b_bearbeitet) VALUES (9901, 0, nextval('sh_dossier_dossiernummer_seq'), 1), (9901, 132024, 1, 0)");
                // Two rows raise the count by one, so dossiers are counted by id, not by version
                // row.
                Assert.Equal(nDossiers + 1, BoDossier.GetDossierCount(Program.s_dbObjectFactory));
                // The first reset clears at least the test's flag. The second finds none left and
                // returns 0, so the result is the number of rows changed.
                Assert.True(BoDossier.ResetBearbeitetFlagForAllDossiers(Program.s_dbObjectFactory) >= 1);
                Assert.Equal(0, BoDossier.ResetBearbeitetFlagForAllDossiers(Program.s_dbObjectFactory));
            }
            finally
            {
                Db.Execute("DELETE FROM sh_dossier WHERE sh_dossier_id = 9901");
            }
            // The reset runs only after the test rows are gone. The nextval in the insert had
            // advanced the sequence, and after the reset the sequence must give 1.
            Assert.True(BoDossier.ResetIdentityValueDossiernummer(Program.s_dbObjectFactory));
            Assert.Equal(1L, BoDossier.GetDossiernummerBySequence(Program.s_dbObjectFactory));
        }
    }
}
