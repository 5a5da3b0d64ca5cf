/*
 * Drives the editor's budget calculations and dialogs against a real database through the static
 * Program state, which the constructor points at user 1 and the de-CH culture and Dispose puts
 * back. Each test first stores a dossier through NewDossier, whose fill callback sets the rows
 * before a single committed save. It then either reloads the dossier into a fresh ShDossierEx or
 * opens it in DossierDetailDlg through Open. Non-public dialog methods are reached by reflection
 * through Invoke and controls by name through Find, so the tests take the same paths as a user's
 * clicks. Every stored dossier id goes into m_Dossiers, and Dispose deletes it whatever the test's
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Concevis.Data.Common;
using Concevis.Windows;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using EVSARA.Forms;
using EVSARA.Properties;
using EVSARA.Sections;
using EVSARA.Services;
using EVSARA.Services.Administration;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;
using Xunit;

namespace EVSARA.Tests
{
    // The editor's budget and benefit administration on a stored dossier: the net need, the Integrationszulagen dialog's
    // totals, its amount dialog's rule MIZ/IZU, the change of year of Verwaltung Leistungen.
    [Collection("db")]
    public class BudgetTest : IDisposable
    {
        /// <summary>
        /// Ids of the dossiers these tests stored. Dispose deletes each of them in versions 132023
        /// and 0, the two versions these tests can leave behind; the cut-off version comes from the
        /// year-change test.
        /// </summary>
        private readonly List<int> m_Dossiers = new List<int>();
        /// <summary>
        /// The field initializer runs before the constructor body switches the thread to de-CH, so
        /// this holds the test runner's own culture for Dispose to restore.
        /// </summary>
        private readonly CultureInfo m_CultureBefore = Thread.CurrentThread.CurrentCulture;

        // the program runs in the regional format de-CH (start.sh), in which the sections format their amounts
        public BudgetTest()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("de-CH");
            // The Program fields are statics shared by all dialogs and services, so they are set
            // afresh for each test instance. The "db" collection makes xUnit run these test
            // classes one after another against this shared state.
            Program.s_dbObjectFactory = Db.Factory();
            Program.s_dbConnectedBenutzerNr.Value = 1;
            Program.s_UserPermissions = new UserPermissionService(1, false, Program.s_dbObjectFactory);
            Program.s_SedexProfile = new SedexProfileManager();
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_CultureBefore;
            // Deletion is per dossier id and version: first the cut-off version, then the current
            // version 0.
            foreach (int nDossier in m_Dossiers)
            {
                BoDossier.DeleteDossier(nDossier, 132023, Program.s_dbObjectFactory);
                BoDossier.DeleteDossier(nDossier, 0, Program.s_dbObjectFactory);
            }
        }

        // a stored dossier of social assistance with the SKOS budget, its applicant and one member of the unit
        private ShDossierEx NewDossier(Action<ShDossierEx> fill)
        {
            // Version 0 is the dossier's current version. QueryNewKey draws a fresh id from the
            // database before anything is saved.
            ShDossierEx dossier = new ShDossierEx(false) { Version = 0 };
            Assert.True(dossier.QueryNewKey());
            // Registered right after the key is drawn, so Dispose removes the dossier even when
            // the save below or a later assertion fails.
            m_Dossiers.Add(dossier.ShDossierId);
            dossier.Jahr = 2023;
            dossier.ShLeistungsartId = 1;
            dossier.BerSkos2005 = 1;
            dossier.Adresse.Nachname = "Budget";
            dossier.Antragsteller.GeschlechtId = 2;
            dossier.AddUePersonEx().Vorname = "Lea";
            // fill runs after the defaults, so a test can override them; FirstYearAloneIsSaved,
            // for example, sets Jahr to null and removes the member.
            fill(dossier);
            // The dossier is saved in one transaction on its own connection and committed, so the
            // rows are visible to later reads on other connections.
            using (DbConnection connection = Program.s_dbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    Assert.True(dossier.SaveAll(Program.s_dbObjectFactory, transaction, false, true));
                    transaction.Commit();
                }
            }
            return dossier;
        }

        /// <summary>
        /// Sets one row of a needs or incomes table, keyed by the row's id. A null nAntwort leaves
        /// the yes/no answer as it is (1 is yes, 2 is no in these tests). The amount is always
        /// written, so a null amount clears it.
        /// </summary>
        private static void Set(Dictionary<int, CDbRow> rows, int nId, int? nAntwort, double? dBetrag)
        {
            if (nAntwort.HasValue)
            {
                rows[nId].GetDbValue("b_in_abklaerung").Value = nAntwort;
            }
            rows[nId].GetDbValue("betrag").Value = dBetrag;
        }

        /// <summary>
        /// Returns the raw boxed value. Assert.Equal on objects needs the same boxed type, so
        /// callers compare with double literals such as 420.0.
        /// </summary>
        private static object Betrag(Dictionary<int, CDbRow> rows, int nId)
        {
            return rows[nId].GetDbValue("betrag").Value;
        }

        // the action with the Dalrivik variant and its cantonal selection, both put back afterwards
        private static void InDalrivik(Action action)
        {
            // The cantonal selection lives under the user's config key in the User scope. The read
            // falls back to "Standard", so when nothing was stored before, "Standard" is what
            // finally writes back.
            string sKey = Program.s_sUserConfigKeyName + "\\user";
            string sAuswahlBefore = CConfigurationManager.ReadConfigString(CConfigurationManager.Scope.User, sKey, "KantonaleAuswahl", "Standard");
            bool bDalrivikBefore = Program.s_bIsDalrivikVersion;
            try
            {
                Program.s_bIsDalrivikVersion = true;
                CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.User, sKey, "KantonaleAuswahl", Resources.IDS_KANTONALE_AUSWAHL_DALRIVIK);
                action();
            }
            finally
            {
                // Both are restored even when the action throws, so a failing Dalrivik test
                // doesn't leave the following tests in that variant.
                Program.s_bIsDalrivikVersion = bDalrivikBefore;
                CConfigurationManager.WriteConfigString(CConfigurationManager.Scope.User, sKey, "KantonaleAuswahl", sAuswahlBefore);
            }
        }

        // the dossier dialog on the stored dossier
        private static DossierDetailDlg Open(ShDossierEx dossier)
        {
            // The key elements come in the same order as the dossier list's keys: sh_dossier_id
            // first, then version, which is always 0 here.
            CDbKey key = new CDbKey();
            key.AddKeyElement(new CDbValueInt32("sh_dossier_id", dossier.ShDossierId));
            key.AddKeyElement(new CDbValueInt32("version", 0));
            DossierDetailDlg dlg = new DossierDetailDlg { DbObjectFactory = Program.s_dbObjectFactory, Operation = CDbDialog.DbOperation.Edit, DbKey = key };
            // InitDialogData is declared non-public on CDbDialog, so it is invoked by reflection;
            // its bool result must be true.
            Assert.True((bool)Invoke(dlg, typeof(CDbDialog), "InitDialogData"));
            return dlg;
        }

        private static UCSectionManager SectionManager(DossierDetailDlg dlg)
        {
            // The section manager is a private field of the dialog. It is read by reflection to
            // reach the sections and to build the Integrationszulagen dialogs on the same manager.
            return (UCSectionManager)typeof(DossierDetailDlg).GetField("ucSectionManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
        }

        private static object Invoke(object target, Type type, string sMethod, params object[] args)
        {
            // GetMethod with NonPublic and Instance doesn't return a base class's private methods,
            // so callers pass the type that declares the method, such as CDbDialog for
            // InitDialogData.
            return type.GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        private static T Find<T>(Control parent, string sName) where T : Control
        {
            // Searches the whole control tree. Single fails the test when no control, or more than
            // one, has that name.
            return (T)parent.Controls.Find(sName, true).Single();
        }

        private static void Choose(CDbComboBox comboBox, int nValue)
        {
            // Equals(object, object) matches only when the item's value is a boxed int equal to
            // nValue; First throws when no item matches.
            comboBox.SelectedItem = comboBox.Items.Cast<CDbComboBox.CDbComboBoxItem>().First(i => i.DbValue != null && Equals(i.DbValue.Value, nValue));
        }

        // with the SKOS budget the gross need is the needs less the sanction (14); the net need less the incomes answered
        // with yes of the applicant and, with further incomes of the unit, of its members, less the allowance (17)
        [Fact]
        public void NetNeedIsTheGrossNeedLessTheIncomesOfTheUnit()
        {
            ShDossierEx dossier = NewDossier(d =>
            {
                // With 1 the member's incomes count; the last step below switches this to 2.
                d.WeitereUeEinkommen = 1;
                Set(d.ShBedarfeDbRow, 13, null, 1000);
                Set(d.ShBedarfeDbRow, 4, null, 800);
                Set(d.ShBedarfeDbRow, 15, null, 300);
                Set(d.ShBedarfeDbRow, 14, null, 100);
                Set(d.ShBedarfeDbRow, 17, null, 50);
                Set(d.ShBedarfeDbRow, 1, null, 999);
                // Income 0 is answered yes (1) and counts with 500. Income 3 is answered no (2),
                // so its 200 doesn't count.
                d.AntragstellerEinkommenList[0].GetDbValue("b_in_abklaerung").Value = 1;
                d.AntragstellerEinkommenList[0].Betrag = 500;
                d.AntragstellerEinkommenList[3].GetDbValue("b_in_abklaerung").Value = 2;
                d.AntragstellerEinkommenList[3].Betrag = 200;
                // The member's income 2 is 300, answered yes.
                Set(d.UePersonList[0].UeEinkommenDbRow, 2, 1, 300);
            });

            // Read back into a fresh object, so the calculation works on the stored rows and not
            // on the values held in memory.
            ShDossierEx read = new ShDossierEx(false) { ShDossierId = dossier.ShDossierId, Version = 0 };
            Assert.True(read.LoadAll(Program.s_dbObjectFactory, true));
            // Needs 13, 4 and 15 give 1000 + 800 + 300 = 2100; less the sanction of 100 the gross
            // need is 2000. Need 1 (999) and the allowance 17 play no part in it.
            Assert.Equal(2000, read.CalcBruttoBedarf());
            // The allowance 17 reduces the counted incomes: 2000 − (500 + 300 − 50) = 1250.
            Assert.Equal(1250, read.CalcNettobedarf());
            // With 2 the member's income drops out: 2000 − (500 − 50) = 1550.
            read.WeitereUeEinkommen = 2;
            Assert.Equal(1550, read.CalcNettobedarf());
        }

        // the Integrationszulagen dialog totals the allowances of the applicant and the members into the needs 15-17
        [Fact]
        public void IntegrationAllowancesAreTotalledIntoNeeds15To17()
        {
            ShDossierEx dossier = NewDossier(d =>
            {
                // Every row is answered yes. Rows 21, 22 and 23 of the applicant and of the
                // members feed needs 15, 16 and 17.
                Set(d.AntragstellerBedarfeDbRow, 21, 1, 300);
                Set(d.AntragstellerBedarfeDbRow, 23, 1, 50);
                Set(d.UePersonList[0].UeBedarfDbRow, 21, 1, 120);
                Set(d.UePersonList[0].UeBedarfDbRow, 22, 1, 200);
            });
            using (DossierDetailDlg dlg = Open(dossier))
            using (IntegrationszulagenDetaillierungDlg izDlg = new IntegrationszulagenDetaillierungDlg(dlg.ShDossierEx, SectionManager(dlg), SectionID.INTEGRATIONSZULAGEN)
                { DbObjectFactory = Program.s_dbObjectFactory, Operation = CDbDialog.DbOperation.Edit })
            {
                Assert.True((bool)Invoke(izDlg, typeof(CDbDialog), "InitDialogData"));
                // The assertions read the totals from the open dossier dialog's ShDossierEx, the
                // object the Integrationszulagen dialog was given.
                Assert.True((bool)Invoke(izDlg, typeof(IntegrationszulagenDetaillierungDlg), "SaveDb"));
                // Need 15 is 300 + 120 = 420 from the two rows 21. Need 16 is 200 from the
                // member's row 22. Need 17 is 50 from the applicant's row 23.
                Assert.Equal(420.0, Betrag(dlg.ShDossierEx.ShBedarfeDbRow, 15));
                Assert.Equal(200.0, Betrag(dlg.ShDossierEx.ShBedarfeDbRow, 16));
                Assert.Equal(50.0, Betrag(dlg.ShDossierEx.ShBedarfeDbRow, 17));
            }
        }

        // in the amount dialog an integration allowance with obstacle (MIZ) excludes the one without (IZU): answering
        // yes to MIZ sets IZU to no and clears its amount
        [Fact]
        public void MizYesSetsIzuNo()
        {
            // The applicant starts with IZU, row 22, answered yes with 200; MIZ is row 21.
            ShDossierEx dossier = NewDossier(d => Set(d.AntragstellerBedarfeDbRow, 22, 1, 200));
            using (DossierDetailDlg dlg = Open(dossier))
            using (IntegrationszulagenDetaillierungBetragDlg betragDlg = new IntegrationszulagenDetaillierungBetragDlg(dlg.ShDossierEx, SectionManager(dlg),
                SectionID.EIN_MIZ_IZU_DETAILLIERUNG_BETRAG, dlg.ShDossierEx.Antragsteller) { DbObjectFactory = Program.s_dbObjectFactory, Operation = CDbDialog.DbOperation.Edit })
            {
                Assert.True((bool)Invoke(betragDlg, typeof(CDbDialog), "InitDialogData"));
                // Value 1 is the yes answer, which the row 21 assertion reads back below.
                Choose(Find<CDbComboBox>(betragDlg, "comboBoxAntwortMIZ"), 1);
                Find<TextBox>(betragDlg, "textBoxBetragMIZ").Text = "250";
                Assert.True((bool)Invoke(betragDlg, typeof(IntegrationszulagenDetaillierungBetragDlg), "SaveDb"));
                Assert.Equal(1, dlg.ShDossierEx.AntragstellerBedarfeDbRow[21].GetDbValue("b_in_abklaerung").Value);
                // The typed text "250" comes back as the double 250.0.
                Assert.Equal(250.0, Betrag(dlg.ShDossierEx.AntragstellerBedarfeDbRow, 21));
                Assert.Equal(2, dlg.ShDossierEx.AntragstellerBedarfeDbRow[22].GetDbValue("b_in_abklaerung").Value);
                // IZU's amount becomes null, not 0.
                Assert.Null(Betrag(dlg.ShDossierEx.AntragstellerBedarfeDbRow, 22));
            }
        }

        // Dalrivik: the social service's (SSR) proposal of the allowances is kept apart from the section's decision (SAS)
        // and totalled over those who get them
        [Fact]
        public void DalrivikProposalIsKeptApartFromTheDecision()
        {
            // Built by hand rather than through NewDossier, with the constructor argument true.
            // This is how these tests create a dossier whose Dalrivik rows are read and written.
            ShDossierEx dossier = new ShDossierEx(true) { Version = 0 };
            Assert.True(dossier.QueryNewKey());
            m_Dossiers.Add(dossier.ShDossierId);
            dossier.ShLeistungsartId = 1;
            UePersonEx uePerson = dossier.AddUePersonEx();
            // SSR rows: the applicant's MIZ is 300, answered yes; the member's MIZ is 100,
            // answered yes; the member's IZU is 80, answered no. The decision row holds an MIZ of
            // 250.
            Set(dossier.AntragstellerBedarfeDalrivikDbRow, 21, 1, 300);
            Set(uePerson.UeBedarfDbRowDalrivik, 21, 1, 100);
            Set(uePerson.UeBedarfDbRowDalrivik, 22, 2, 80);
            Set(dossier.AntragstellerBedarfeDbRow, 21, 1, 250);
            using (DbConnection connection = Program.s_dbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    Assert.True(dossier.SaveAll(Program.s_dbObjectFactory, transaction, false, true));
                    transaction.Commit();
                }
            }

            // Reloaded with the same constructor argument true.
            ShDossierEx read = new ShDossierEx(true) { ShDossierId = dossier.ShDossierId, Version = 0 };
            Assert.True(read.LoadAll(Program.s_dbObjectFactory, true));
            // 300 + 100 = 400. The member's 80 is answered no, so the IZU total stays 0.
            Assert.Equal(400, read.GetTotalMIZ_SSR());
            Assert.Equal(0, read.GetTotalIZU_SSR());
            // Each of the two applicant rows keeps its own amount after the reload.
            Assert.Equal(250.0, Betrag(read.AntragstellerBedarfeDbRow, 21));
            Assert.Equal(300.0, Betrag(read.AntragstellerBedarfeDalrivikDbRow, 21));
        }

        // Dalrivik: a budget of the benefits typed alone (it goes into its row at once) makes the dossier modified, so
        // that Speichern writes it; after Speichern's reload the dossier is unmodified again
        [Fact]
        public void DalrivikBudgetOfTheBenefitsTypedAloneIsSaved()
        {
            InDalrivik(() =>
            {
                ShDossierEx dossier = NewDossier(d => { });
                using (DossierDetailDlg dlg = Open(dossier))
                {
                    // The SAS budget box of the Dalrivik budget section.
                    TextBox textBox = Find<TextBox>(SectionManager(dlg).GetSection(SectionID.DALRIVIK_BUDGET), "textBoxBudgetSAS");
                    textBox.Text = "2300";
                    // Set after Text, because setting Text in Windows Forms resets Modified; the
                    // flag stands for a user's typing.
                    textBox.Modified = true;
                    Assert.True((bool)Invoke(dlg, typeof(DossierDetailDlg), "IsModified"));
                    // Speichern saves and reloads the dossier; true means the save went through.
                    Assert.True((bool)Invoke(dlg, typeof(DossierDetailDlg), "OnSaveAndContinue"));
                    Assert.False((bool)Invoke(dlg, typeof(DossierDetailDlg), "IsModified"));
                }
                // Compared with the string "2300", since wert comes back as text.
                Assert.Equal("2300", Db.Scalar("SELECT wert FROM sh_dossier_zusatzfeld WHERE zusatzfeld_id = 211 AND sh_dossier_id = @p0", dossier.ShDossierId));
            });
        }

        // Dalrivik Info Dossier: the SSR collaborator is the dossier's user, shown by name and login
        [Fact]
        public void DalrivikSsrCollaboratorIsTheDossiersUser()
        {
            InDalrivik(() =>
            {
                // MutUsr 1 makes user 1 the dossier's user; the expected text is that user's name,
                // followed by the login in brackets.
                using (DossierDetailDlg dlg = Open(NewDossier(d => d.MutUsr = 1)))
                {
                    UCSectionPanelBase section = SectionManager(dlg).GetSection(SectionID.GESETZLICHER_UNTERHALT_INFO_DOSSIER);
                    Assert.Equal("Administrator EVSARA (admin)", Find<TextBox>(section, "textBoxDalrivikCollaborateurSSR").Text);
                }
            });
        }

        // Dalrivik Info Dossier in the proposal view, for a user with the SSR proposal and instruction rights and the SAS
        // decision right without its instruction right: the cantonal number is open to input
        [Fact]
        public void DalrivikCantonalNumberIsOpenToTheProposalInstruction()
        {
            // Group and user 9911 exist only for this test. finally removes them in the reverse
            // order of the inserts.
            Db.Execute("INSERT INTO benutzergruppe (gruppen_nr, gruppen_bez) VALUES (9911, 'test9911')");
            // Group 9911 gets every right of group 2 except the single permission passed as @p0.
            Db.Execute("INSERT INTO recht_benutzergruppe (recht_id, gruppen_nr) SELECT recht_id, 9911 FROM recht_benutzergruppe WHERE gruppen_nr = 2 AND recht_id <> @p0",
                (int)Permission.GESETZLICHERUNTERHALTGUIENTSCHEIDSSRENTSCHEIDINSTRUKTIONEN_V0_1);
            Db.Execute("INSERT INTO benutzer (benutzer_nr, benutzer_bez, b_aktiv) VALUES (9911, 'test9911', 1)");
            Db.Execute("INSERT INTO benutzer_benutzergruppe (benutzer_nr, gruppen_nr) VALUES (9911, 9911)");
            try
            {
                // Set inside try, so finally puts user 1's permissions back whatever happens.
                Program.s_UserPermissions = new UserPermissionService(9911, false, Program.s_dbObjectFactory);
                InDalrivik(() =>
                {
                    using (DossierDetailDlg dlg = Open(NewDossier(d => d.MutUsr = 1)))
                    {
                        UCSectionPanelBase section = SectionManager(dlg).GetSection(SectionID.GESETZLICHER_UNTERHALT_INFO_DOSSIER);
                        // ReadOnly false means the cantonal number box takes input.
                        Assert.False(Find<TextBox>(section, "textBoxDalrivikNoCantonal").ReadOnly);
                    }
                });
            }
            finally
            {
                Program.s_UserPermissions = new UserPermissionService(1, false, Program.s_dbObjectFactory);
                Db.Execute("DELETE FROM benutzer_benutzergruppe WHERE benutzer_nr = 9911");
                Db.Execute("DELETE FROM benutzer WHERE benutzer_nr = 9911");
                Db.Execute("DELETE FROM recht_benutzergruppe WHERE gruppen_nr = 9911");
                Db.Execute("DELETE FROM benutzergruppe WHERE gruppen_nr = 9911");
            }
        }

        // a first survey year typed alone into a dossier without one is saved (leaving the box marks it modified) and
        // shown; after Speichern the dossier is unmodified
        [Fact]
        public void FirstYearAloneIsSaved()
        {
            // A dossier with no survey year and no members.
            ShDossierEx dossier = NewDossier(d => { d.Jahr = null; d.UePersonList.Clear(); });
            using (DossierDetailDlg dlg = Open(dossier))
            {
                // Shown so the dialog and its controls have handles, as when a user works in it.
                dlg.Show();
                TextBox textBox = Find<TextBox>(SectionManager(dlg).GetSection(SectionID.VerwLeistungen), "textBoxShDossierJahr");
                textBox.Text = "2026";
                // Set after Text, since setting Text resets Modified.
                textBox.Modified = true;
                // OnLeave is protected on Control. Calling it raises Leave, so the section's
                // handlers run as if the box had been left.
                Invoke(textBox, typeof(Control), "OnLeave", EventArgs.Empty);
                Assert.True((bool)Invoke(dlg, typeof(CDbDialog), "IsModified"));
                // Saves and reads the dossier back. The box is then searched for again, so the
                // assertion sees the section as it is after the save.
                Assert.True((bool)Invoke(dlg, typeof(CDbDialog), "OnSaveAndEdit"));
                Assert.Equal("2026", Find<TextBox>(SectionManager(dlg).GetSection(SectionID.VerwLeistungen), "textBoxShDossierJahr").Text);
                Assert.False((bool)Invoke(dlg, typeof(CDbDialog), "IsModified"));
            }
            // The stored year in version 0 comes back as an int.
            Assert.Equal(2026, Db.Scalar("SELECT jahr FROM sh_dossier WHERE version = 0 AND sh_dossier_id = @p0", dossier.ShDossierId));
        }

        // a change of the survey year (every question answered with yes) saves the dossier, classifies the previous
        // year as its cut-off version 13YYYY with the year's payments and clears the payments of the dossier
        [Fact]
        public void YearChangeClassifiesThePreviousYearAndClearsThePayments()
        {
            ShDossierEx dossier = NewDossier(d =>
            {
                // Two months of 1200 and 1250, so the payment total is 2450.
                d.AuszahlungMonateDbRow[1].GetDbValue("betrag").Value = 1200.0;
                d.AuszahlungMonateDbRow[2].GetDbValue("betrag").Value = 1250.0;
                d.BetragTotAuszahlungen = 2450;
            });
            using (DossierDetailDlg dlg = Open(dossier))
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                UCSectionPanelBase section = SectionManager(dlg).GetSection(SectionID.VerwLeistungen);
                // The text is set without Modified; the Leave handler is invoked directly below.
                Find<TextBox>(section, "textBoxShDossierJahr").Text = "2024";
                // The Leave handler asks its questions in modal message boxes, which block the
                // call until they are answered. This timer keeps ticking inside their message loop
                // and answers each visible one with Yes.
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        form.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
                // The handler is private on UCSectionVerwaltungLeistungen; the sender is null.
                Invoke(section, typeof(UCSectionVerwaltungLeistungen), "textBoxShDossierJahr_Leave", null, EventArgs.Empty);
                Assert.True((bool)Invoke(dlg, typeof(DossierDetailDlg), "SaveDb"));
            }

            // Version 132023 is 13 followed by the previous year 2023. The cut-off keeps the total
            // 2450, which the provider returns as a decimal, and both month rows; COUNT returns a
            // long.
            Assert.Equal(2450m, Db.Scalar("SELECT betrag_tot_auszahlungen FROM sh_dossier WHERE version = 132023 AND sh_dossier_id = @p0", dossier.ShDossierId));
            Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM sh_auszahlung_monat WHERE version = 132023 AND sh_dossier_id = @p0", dossier.ShDossierId));
            // Version 0 now has the year 2024, no total (DBNull) and no month rows.
            Assert.Equal(2024, Db.Scalar("SELECT jahr FROM sh_dossier WHERE version = 0 AND sh_dossier_id = @p0", dossier.ShDossierId));
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT betrag_tot_auszahlungen FROM sh_dossier WHERE version = 0 AND sh_dossier_id = @p0", dossier.ShDossierId));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM sh_auszahlung_monat WHERE version = 0 AND sh_dossier_id = @p0", dossier.ShDossierId));
        }
    }
}
