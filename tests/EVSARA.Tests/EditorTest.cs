/*
 * Runs the dossier editor against the test database. Each test gets a fresh instance that points
 * the shared static Program.s_dbObjectFactory at that database. NewDossier builds a dossier and
 * records its id so Dispose can delete it. Save and Load round-trip the dossier through its own
 * connection, always as version 0 on load. The dialog tests build DossierDetailDlg with Open and
 * call its non-public CDbDialog methods by reflection with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Locking;
using EVSARA.Entities.Model;
using EVSARA.Forms;
using EVSARA.Sections;
using EVSARA.Services;
using EVSARA.Services.Administration;
using EVSARA.Services.Infrastructure;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Klassieren;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;
using Xunit;

namespace EVSARA.Tests
{
    // The dossier editor below its dialog: a dossier with its rows saved and read back (ShDossierEx), the optimistic
    // lock on sh_dossier.mut_dat, the record lock of the first edit (LockingService).
    [Collection("db")]
    public class EditorTest : IDisposable
    {
        /// <summary>
        /// Ids of the dossiers made by NewDossier. Each id is added right after QueryNewKey, before
        /// any save, so Dispose also removes dossiers from tests that fail part way.
        /// </summary>
        private readonly List<int> m_Dossiers = new List<int>();

        public EditorTest()
        {
            // xUnit makes a new instance for every test, so the static factory that Save, Load,
            // Open and Dispose use is set again each time. The "db" collection keeps these tests
            // from running in parallel on that shared static.
            Program.s_dbObjectFactory = Db.Factory();
        }

        public void Dispose()
        {
            // Version 132024 is the one Classify creates in ChoosingAVersionKeepsTheListsKey. It
            // is deleted for every recorded id, before the working version 0 below.
            m_Dossiers.ForEach(n => BoDossier.DeleteDossier(n, 132024, Program.s_dbObjectFactory));
            m_Dossiers.ForEach(n => BoDossier.DeleteDossier(n, 0, Program.s_dbObjectFactory));
        }

        private ShDossierEx NewDossier()
        {
            // QueryNewKey must succeed and fill ShDossierId before the id can be recorded and the
            // rows filled.
            ShDossierEx dossier = new ShDossierEx(false) { Version = 0 };
            Assert.True(dossier.QueryNewKey());
            m_Dossiers.Add(dossier.ShDossierId);
            dossier.Jahr = 2024;
            dossier.ShLeistungsartId = 1;
            dossier.Adresse.Nachname = "Muster";
            dossier.Adresse.Vorname = "Anna";
            dossier.Antragsteller.GeschlechtId = 2;
            dossier.Antragsteller.DatGeburt = new DateTime(1980, 5, 17);
            // Only this one amount row gets a value, so exactly one sh_ausgabe row is expected
            // after the first save.
            dossier.ShAusgabenDbRow[2].GetDbValue("betrag").Value = 125.5;
            UePersonEx uePerson = dossier.AddUePersonEx();
            uePerson.Vorname = "Ben";
            uePerson.Geburtsjahr = 2010;
            uePerson.UePersonErwerbsiteDbRow[1].GetDbValue("erwerbsituation_id").Value = 3;
            return dossier;
        }

        /// <summary>
        /// bFirstVersion is true for the first save of a new dossier and false for later saves of a
        /// loaded one.
        /// </summary>
        private static void Save(ShDossierEx dossier, bool bFirstVersion)
        {
            using (DbConnection connection = Program.s_dbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    // If SaveAll returns false or throws (as with the stale mut_dat below), Commit
                    // is skipped. The transaction is then disposed uncommitted, which rolls it
                    // back under ADO.NET.
                    Assert.True(dossier.SaveAll(Program.s_dbObjectFactory, transaction, false, bFirstVersion));
                    transaction.Commit();
                }
            }
        }

        private static ShDossierEx Load(int nShDossierId)
        {
            // A fresh object with only the key set, so whatever it holds after LoadAll came from
            // the database and not from the instance that was saved.
            ShDossierEx dossier = new ShDossierEx(false) { ShDossierId = nShDossierId, Version = 0 };
            Assert.True(dossier.LoadAll(Program.s_dbObjectFactory, true));
            return dossier;
        }

        // a new dossier gets a Dossiernummer; its address, applicant, amounts and UE member read back as saved; empty
        // rows (the other amounts, unticked measures) are not written; the address is its user's own, so the Adressen
        // topic lists it without Auswertung
        [Fact]
        public void NewDossierGetsDossiernummerAndReadsBackItsRows()
        {
            ShDossierEx dossier = NewDossier();
            dossier.MutUsr = 1;
            Save(dossier, true);
            // The MutUsr set above carries through to the address row.
            Assert.Equal(1, Db.Scalar("SELECT mut_usr FROM adresse WHERE adresse_id = " + dossier.Adresse.AdresseId));

            ShDossierEx read = Load(dossier.ShDossierId);
            Assert.NotNull(read.Dossiernummer);
            Assert.Equal(dossier.Dossiernummer, read.Dossiernummer);
            Assert.Equal("Muster", read.Adresse.Nachname);
            Assert.Equal("Anna", read.Adresse.Vorname);
            Assert.Equal(2, read.Antragsteller.GeschlechtId);
            Assert.Equal(new DateTime(1980, 5, 17), read.Antragsteller.DatGeburt);
            Assert.Equal(125.5, read.ShAusgabenDbRow[2].GetDbValue("betrag").Value);
            UePersonEx uePerson = Assert.Single(read.UePersonList);
            Assert.Equal("Ben", uePerson.Vorname);
            Assert.Equal(2010, uePerson.Geburtsjahr);
            Assert.Equal(3, uePerson.UePersonErwerbsiteDbRow[1].GetDbValue("erwerbsituation_id").Value);
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM sh_ausgabe WHERE sh_dossier_id = " + dossier.ShDossierId));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM sh_massnahme WHERE sh_dossier_id = " + dossier.ShDossierId));

            // a deleted member is gone after the next save; a ticked measure is written
            read.UePersonList[0].Deleted = true;
            // The loaded list holds measure 21 even though no sh_massnahme row was written.
            // Clearing Deleted is what ticks it.
            read.ShMassnahmeList.First(m => m.MassnahmeId == 21).Deleted = false;
            Save(read, false);
            ShDossierEx again = Load(dossier.ShDossierId);
            Assert.Empty(again.UePersonList);
            Assert.False(again.ShMassnahmeList.First(m => m.MassnahmeId == 21).Deleted);
        }

        // the dossier dialog shows a stored dossier with all its sections; saving it unchanged writes nothing (no new
        // mut_dat, no section log)
        [Fact]
        public void UnchangedDossierIsNotWritten()
        {
            ShDossierEx dossier = NewDossier();
            Save(dossier, true);
            // Read before the dialog opens; an equal value afterwards shows the row was not
            // updated.
            object mutDat = Db.Scalar("SELECT mut_dat FROM sh_dossier WHERE sh_dossier_id = " + dossier.ShDossierId);
            using (DossierDetailDlg dlg = Open(dossier))
            {
                // Loads the stored dossier into dlg.ShDossierEx. The later checks need it.
                Assert.True((bool)Invoke(dlg, "InitDialogData"));
                Assert.Equal("Muster", dlg.ShDossierEx.Adresse.Nachname);
                Assert.False((bool)Invoke(dlg, "IsModified"));
                Assert.True((bool)Invoke(dlg, "SaveDb"));
            }
            Assert.Equal(mutDat, Db.Scalar("SELECT mut_dat FROM sh_dossier WHERE sh_dossier_id = " + dossier.ShDossierId));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM sektion_mutation WHERE sh_dossier_id = " + dossier.ShDossierId));
        }

        // choosing the other member of the unit in Weitere Mitglieder UE shows it and is no edit: the dossier takes no
        // record lock and stays unmodified
        [Fact]
        public void ChoosingAnotherMemberIsNoEdit()
        {
            ShDossierEx dossier = NewDossier();
            dossier.UePersonList[0].GeschlechtId = 1;
            // Two UE members, so the list has a second item to choose.
            dossier.AddUePersonEx().GeschlechtId = 2;
            Save(dossier, true);
            using (DossierDetailDlg dlg = Open(dossier))
            {
                Assert.True((bool)Invoke(dlg, "InitDialogData"));
                dlg.Show();
                UCSectionManager sectionManager = (UCSectionManager)dlg.Controls.Find("ucSectionManager", true).Single();
                ((CDbListView)sectionManager.GetSection(SectionID.MitgliederUeSection).Controls.Find("listViewMitgliederUe", true).Single()).SelectItem(1, true);
                Assert.False((bool)Invoke(dlg, "IsModified"));
                // A record lock would appear as a record_locking row whose id1 is the dossier id.
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM record_locking WHERE id1 = " + dossier.ShDossierId));
            }
        }

        // Tab on the last field of the first household member (Geburtsland) goes to the second member's first field,
        // Name; Shift+Tab there goes back to the first member
        [Fact]
        public void TabMovesAcrossHouseholdMembers()
        {
            ShDossierEx dossier = NewDossier();
            dossier.AddHhPerson().Nachname = "Erster";
            // Two household members give the list two items, 0 and 1, for Tab to move between.
            dossier.AddHhPerson().Nachname = "Zweiter";
            Save(dossier, true);
            using (DossierDetailDlg dlg = Open(dossier))
            {
                Assert.True((bool)Invoke(dlg, "InitDialogData"));
                dlg.Show();
                UCSectionManager sectionManager = (UCSectionManager)dlg.Controls.Find("ucSectionManager", true).Single();
                UCSectionPanelBase section = sectionManager.GetSection(SectionID.SCHEME_WEITERE_MITGLIEDER_HH);
                CDbListView list = (CDbListView)section.Controls.Find("listViewMitgliederHh", true).Single();
                list.SelectItem(0, true);
                // Puts the focus on the control tagged V05.i.12, the Geburtsland field of the
                // selected first member.
                Assert.True(sectionManager.GoToSectionControl(SectionID.SCHEME_WEITERE_MITGLIEDER_HH, "V05.i.12"));
                // ProcessCmdKey is protected, so it is reached by reflection. An empty Message is
                // enough because only the key is checked here, and a true result means the key was
                // handled.
                MethodInfo processCmdKey = section.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True((bool)processCmdKey.Invoke(section, new object[] { new System.Windows.Forms.Message(), System.Windows.Forms.Keys.Tab }));
                Assert.Equal(1, list.SelectedIndices[0]);
                // The focused control after Tab is the one tagged V05.i.5, the second member's
                // Name field.
                Assert.Equal("V05.i.5", section.GetActiveControl().Tag);
                Assert.True((bool)processCmdKey.Invoke(section, new object[] { new System.Windows.Forms.Message(), System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Tab }));
                Assert.Equal(0, list.SelectedIndices[0]);
            }
        }

        // Speichern writes the changed name and shows the dossier again without locking it anew, so that after OK the
        // dossier has no record lock
        [Fact]
        public void SaveAndEditThenOkLeavesNoLock()
        {
            ShDossierEx dossier = NewDossier();
            Save(dossier, true);
            using (DossierDetailDlg dlg = Open(dossier))
            {
                dlg.Show();
                dlg.Controls.Find("textBoxAdresseNachname", true).Single().Text = "Neu";
                // OnSaveAndEdit saves and keeps the dialog open. OnOk then closes it, and the lock
                // check below runs after the dialog is disposed.
                Invoke(dlg, "OnSaveAndEdit");
                Invoke(dlg, "OnOk");
            }
            Assert.Equal("Neu", Load(dossier.ShDossierId).Adresse.Nachname);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM record_locking WHERE id1 = " + dossier.ShDossierId));
        }

        // choosing a classified version in the dossier opened from the list shows that version and leaves the list's row
        // with its key (version 0), which browsing and opening from the list show
        [Fact]
        public void ChoosingAVersionKeepsTheListsKey()
        {
            ShDossierEx dossier = NewDossier();
            Save(dossier, true);
            // Creates the classified version 132024 from a freshly loaded copy, so the dialog has
            // a second version to offer.
            Assert.True(new DossierClassifyService(Program.s_dbObjectFactory).Classify(Load(dossier.ShDossierId), 132024, false));
            using (DossierDetailDlg dlg = Open(dossier))
            using (CDbListView list = new CDbListView())
            {
                // Sets the dialog up as opened from the list: its key becomes the Tag of a list
                // row and its own DbKey is cleared. This leaves InitDialogData to take the key
                // from DbListView.
                CDbKey rowKey = dlg.DbKey;
                list.Items.Add(new System.Windows.Forms.ListViewItem("Muster") { Tag = rowKey });
                dlg.DbKey = null;
                dlg.DbListView = list;
                Assert.True((bool)Invoke(dlg, "InitDialogData"));
                ((CDbComboBox)dlg.Controls.Find("comboBoxVersion", true).Single()).SelectItem(new CDbValueInt32("version", 132024));
                Assert.Equal(132024, dlg.ShDossierEx.Version);
                // Index 1 is the version element that Open added second. It still reads 0, so
                // changing the version did not write into the list row's key object.
                Assert.Equal(0, rowKey.GetDbValue(1).Value);
            }
        }

        // the dossier dialog on the stored dossier, for the administrator
        private static DossierDetailDlg Open(ShDossierEx dossier)
        {
            // User 1 is the seeded administrator, as LoginTest checks. These process-wide statics
            // are set before the dialog is built.
            Program.s_dbConnectedBenutzerNr.Value = 1;
            Program.s_UserPermissions = new UserPermissionService(1, false, Program.s_dbObjectFactory);
            Program.s_SedexProfile = new SedexProfileManager();
            CDbKey key = new CDbKey();
            // The key order matters: sh_dossier_id is element 0 and version is element 1, the
            // index that ChoosingAVersionKeepsTheListsKey reads.
            key.AddKeyElement(new CDbValueInt32("sh_dossier_id", dossier.ShDossierId));
            key.AddKeyElement(new CDbValueInt32("version", 0));
            return new DossierDetailDlg { DbObjectFactory = Program.s_dbObjectFactory, Operation = CDbDialog.DbOperation.Edit, DbKey = key };
        }

        private static object Invoke(CDbDialog dlg, string sMethod)
        {
            // The name is looked up on CDbDialog, so the method must be declared there. A name not
            // found gives null here and a NullReferenceException on Invoke. The result is boxed,
            // and null for a void method.
            return typeof(CDbDialog).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, null);
        }

        // a version changed by someone else since it was read is not overwritten
        [Fact]
        public void UpdateWithStaleMutDatIsRefused()
        {
            ShDossierEx dossier = NewDossier();
            Save(dossier, true);
            ShDossierEx first = Load(dossier.ShDossierId);
            // Both copies are read before either is saved, so they carry the same mut_dat.
            ShDossierEx second = Load(dossier.ShDossierId);

            first.Adresse.Nachname = "Erste";
            // This save sets a new mut_dat, and the copy in second becomes stale.
            Save(first, false);
            second.Jahr = 2023;
            // The refused save is never committed, so neither the Jahr nor any other change of
            // second is stored.
            Assert.Throws<DBConcurrencyException>(() => Save(second, false));

            ShDossierEx read = Load(dossier.ShDossierId);
            Assert.Equal("Erste", read.Adresse.Nachname);
            Assert.Equal(2024, read.Jahr);
        }

        // another session's lock is reported with its holder; the own session sees its own lock; taking it over
        // removes the foreign lock
        [Fact]
        public void ForeignRecordLockIsReportedWithItsHolder()
        {
            LockingService lockingService = new LockingService(Program.s_dbObjectFactory);
            Guid otherSession = Guid.NewGuid();
            Guid ownSession = Guid.NewGuid();
            // Clears any lock left on record 9901/0 before the foreign lock is taken.
            lockingService.Unlock("PC7\\meier", ShDossier.StaticTableName, 9901, 0);
            lockingService.Lock("PC7\\meier", "admin", ShDossier.StaticTableName, otherSession, 9901, 0);
            try
            {
                RecordLocking recordLocking;
                // Another user with another session sees Locked, and the out parameter names the
                // holder and its database user.
                Assert.Equal(LockingState.Locked, lockingService.GetLockState(out recordLocking, "PC1\\huber", ShDossier.StaticTableName, ownSession, 9901, 0));
                Assert.Equal("PC7\\meier", recordLocking.Username);
                Assert.Equal("admin", recordLocking.DbUsername);
                // The holder's own user and session see Self.
                Assert.Equal(LockingState.Self, lockingService.GetLockState(out recordLocking, "PC7\\meier", ShDossier.StaticTableName, otherSession, 9901, 0));

                // Unlocking with the own session does not remove a lock held by another session,
                // so the state stays Locked.
                lockingService.Unlock("PC1\\huber", ShDossier.StaticTableName, ownSession, 9901, 0);
                Assert.Equal(LockingState.Locked, lockingService.GetLockState(out recordLocking, "PC1\\huber", ShDossier.StaticTableName, ownSession, 9901, 0));
                // Unlocking without a session is the takeover: it removes the lock whoever holds
                // it.
                lockingService.Unlock("PC1\\huber", ShDossier.StaticTableName, 9901, 0);
                Assert.Equal(LockingState.NotLocked, lockingService.GetLockState(out recordLocking, "PC1\\huber", ShDossier.StaticTableName, ownSession, 9901, 0));
            }
            finally
            {
                // Removes the foreign lock even when an assertion above fails.
                lockingService.Unlock("PC7\\meier", ShDossier.StaticTableName, 9901, 0);
            }
        }
    }
}
