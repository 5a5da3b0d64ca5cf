/*
 * Checks the editor metadata that the seeded database provides. The constructor sets the shared
 * static factory and language before each test. Some tests change seeded rows through SQL, and
 * they undo those changes in a finally block so that the other classes in the "db" collection see
 * the seeded state again. Each test builds the program objects it needs (jump tables, variable
 * lists, combo boxes, the search dialog), then checks what the program code returns for the
 * metadata it reads.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Concevis.Data.Common;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms.Db;
using System.Windows.Forms;
using EVSARA.Forms;
using EVSARA.Services;
using EVSARA.Services.Interfaces;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;
using EVSARA.UIHelpers;
using Xunit;

namespace EVSARA.Tests
{
    // The dossier editor's metadata from the seeded database: Leistungsfilter, tab jumps, field colours, choice lists,
    // help texts and the postcode lookup.
    [Collection("db")]
    public class EditorMetaTest
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so these statics are reset every time; a
        /// test that switches the language to 2 does not carry that into the next test.
        /// </summary>
        public EditorMetaTest()
        {
            Program.s_dbObjectFactory = Db.Factory();
            Program.s_SpracheId.Value = 1;
        }

        // ALBV (Leistungsart 25) has Leistungsfilter 4, whose rule skips the Aufnahmedatum: Tab goes from the
        // Zuständigkeit to the Beginn der Anspruchsberechtigung, Shift+Tab back
        [Fact]
        public void TabJumpOfTheLeistungsfilter()
        {
            // The jump keys below are built from this id, so the lookup of Leistungsart 25 has to
            // give filter 4 first.
            int? nLeistungsfilterId = BoShLeistungsart.GetLeistungsfilterId(25, Program.s_dbObjectFactory);
            Assert.Equal(4, nLeistungsfilterId);

            var forward = BoTabsprung.GetTabsprungList(Program.s_dbObjectFactory, true);
            // A key is made of filter id, source field number (here with a ';' suffix, as the
            // controls carry it) and section; the target must be in the same section.
            var target = forward[new BoTabsprung.TabsprungKey(nLeistungsfilterId.Value, "V01.01;gem_slt", (int)SectionID.eIdAntragsteller)];
            Assert.Equal("V01.04", target.NachVariableNr);
            Assert.Equal((int)SectionID.eIdAntragsteller, target.NachSektionId);

            // Passing false loads the reverse table, so the Shift+Tab entry goes from V01.04 back
            // to the suffixed source field.
            var backward = BoTabsprung.GetTabsprungList(Program.s_dbObjectFactory, false);
            Assert.Equal("V01.01;gem_slt", backward[new BoTabsprung.TabsprungKey(4, "V01.04", (int)SectionID.eIdAntragsteller)].NachVariableNr);
            // The jump belongs only to filter 4: filter 1 with the same field and section has no
            // entry, so it keeps the normal tab order.
            Assert.False(forward.ContainsKey(new BoTabsprung.TabsprungKey(1, "V01.01;gem_slt", (int)SectionID.eIdAntragsteller)));
        }

        // the Aufnahmedatum is mandatory for WSH (filter 1) and does not apply to ALBV (filter 4)
        [Fact]
        public void FieldColourFollowsTheLeistungsfilter()
        {
            // The variables of language 1, given their per-filter colours and keyed by field
            // number.
            Dictionary<string, Variable> variableList = BoFilter.GetFilterfarben(BoVariable.GetVariableList(Program.s_dbObjectFactory, 1), Program.s_dbObjectFactory);
            Variable aufnahme = variableList["V01.02"];
            Assert.Equal("Aufnahmedatum", aufnahme.Bezeichnung);
            using (CDbTextBox textBox = new CDbTextBox())
            {
                // The colour is read from this text box, so it is registered under the applicant
                // section before SetBackColor runs.
                aufnahme.SectionDbControlList.Add(new SectionDbControl { DbControl = textBox, SectionID = SectionID.eIdAntragsteller });
                SectionService sectionService = new SectionService(Program.s_dbObjectFactory, null, false);
                // The colour under filter 4 is kept as the reference for the filter 1 call.
                aufnahme.SetBackColor(4, variableList, string.Empty, sectionService, true);
                Color grau = textBox.BackColor;
                // Under filter 1 the same field must take a colour that differs both from the
                // filter 4 colour and from the plain window colour.
                aufnahme.SetBackColor(1, variableList, string.Empty, sectionService, true);
                Assert.NotEqual(grau, textBox.BackColor);
                Assert.NotEqual(SystemColors.Window, textBox.BackColor);
                // Colouring must not count as a change of the control's value.
                Assert.False(sectionService.IsControlValueChangedFromBackColor);
            }
        }

        // a code table lists its active rows in the user's language; an edited record's inactive value stays in the list
        [Fact]
        public void ChoiceListInTheUsersLanguage()
        {
            // Row 6 is made inactive so that the New query has to leave it out; the finally block
            // makes it active again.
            Db.Execute("UPDATE zivilstand SET b_aktiv = 0 WHERE zivilstand_id = 6");
            try
            {
                // Language 2 gives the French labels expected below.
                Program.s_SpracheId.Value = 2;
                CDbValueInt32 current = new CDbValueInt32("zivilstand_id", 6);
                using (CDbComboBox comboBox = new CDbComboBox())
                {
                    comboBox.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_zivilstand", CDbDialog.DbOperation.New, current, true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    // An empty first entry, then the four active rows in French; inactive row 6 is
                    // missing.
                    Assert.Equal(new[] { "", "célibataire", "marié(e)", "veuf/veuve", "divorcé(e)" }, comboBox.Items.Cast<object>().Select(item => item.ToString()));

                    // In Edit mode the query keeps the current value 6 although it is inactive, so
                    // SelectItem can still find and show it.
                    comboBox.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_zivilstand", CDbDialog.DbOperation.Edit, current, true, Program.s_dbObjectFactory, Program.s_SpracheId));
                    comboBox.SelectItem(current);
                    Assert.Equal("lié(e) par un partenariat enregistré", comboBox.SelectedItem.ToString());
                }
            }
            finally
            {
                Db.Execute("UPDATE zivilstand SET b_aktiv = 1 WHERE zivilstand_id = 6");
            }
        }

        // the help of a field whose controls carry a suffix in their tag, in the language, else in German
        [Fact]
        public void HelpTextOfAFieldNumber()
        {
            Program.s_SpracheId.Value = 2;
            // The tag form 'V01.01;j' goes through TransformFeldnr before the lookup, and the
            // seeded French text is expected.
            Assert.Contains("Année d'enquête", BoHelp.GetHelpText(Variable.TransformFeldnr("V01.01;j"), 1, Program.s_SpracheId, Program.s_dbObjectFactory));
            // A catalogue row with a suffixed field number, and a help text that exists only in
            // language 1, so language 2 has nothing of its own.
            Db.Execute("INSERT INTO str_datenkatalog (feldnr, help_id) VALUES ('V98.01;x', 9901)");
            Db.Execute("INSERT INTO str_help_text (help_id, sprache_id, bezeichnung, help_text) VALUES (9901, 1, 'Test', '<html><body>nur deutsch</body></html>')");
            try
            {
                // Asked for the unsuffixed number in language 2, the lookup has to fall back to
                // the German text.
                Assert.Contains("nur deutsch", BoHelp.GetHelpText("V98.01", 1, Program.s_SpracheId, Program.s_dbObjectFactory));
            }
            finally
            {
                // The help text is deleted before the catalogue row that points to it.
                Db.Execute("DELETE FROM str_help_text WHERE help_id = 9901");
                Db.Execute("DELETE FROM str_datenkatalog WHERE feldnr = 'V98.01;x'");
            }
        }

        // a postcode names its place, and the postcode search lists it, only in the years it is valid; the search
        // returns the chosen row's postcode id, postcode and place
        [Fact]
        public void PostcodeOfTheYear()
        {
            // Postcode row 12 now ends on the last day of 2019, so it is valid in 2019 and not in
            // 2020.
            Db.Execute("UPDATE plz SET dat_bis = '2019-12-31' WHERE plz_id = 12");
            try
            {
                string sPlzId, sCode;
                // The place name is returned; the out parameters receive the row id and a code.
                Assert.Equal("Winterthur", Lookup.GetPlzOrtBezeichnung("8404", out sPlzId, 2019, out sCode, Program.s_dbObjectFactory));
                Assert.Equal("12", sPlzId);
                // In 2020 row 12 no longer applies, so 8404 does not give Winterthur.
                Assert.NotEqual("Winterthur", Lookup.GetPlzOrtBezeichnung("8404", out sPlzId, 2020, out sCode, Program.s_dbObjectFactory));

                foreach (int nJahr in new[] { 2020, 2019 })
                {
                    // Id carries the search text and Erhebungsjahr the year whose valid rows are
                    // listed.
                    using (SuchenDlg dlg = new SuchenDlg { SuchenType = SuchenType.eSuchenPlz, Id = "840", Erhebungsjahr = nJahr })
                    {
                        // Show is non-modal, so the result list can be read and clicked without
                        // blocking the test.
                        dlg.Show();
                        ListView listView = (ListView)dlg.Controls.Find("listViewErgebnis", true).Single();
                        List<string> codes = listView.Items.Cast<ListViewItem>().Select(item => item.Text).ToList();
                        Assert.Equal(nJahr == 2019, codes.Contains("8404"));
                        // 8400 is expected in both years; selecting it and pressing OK fills Id,
                        // Code and Bezeichnung.
                        listView.Items[codes.IndexOf("8400")].Selected = true;
                        ((Button)dlg.Controls.Find("buttonOK", true).Single()).PerformClick();
                        Assert.Equal(new[] { "2", "8400", "Winterthur" }, new[] { dlg.Id, dlg.Code, dlg.Bezeichnung });
                    }
                }
            }
            finally
            {
                // Gives row 12 its open end again.
                Db.Execute("UPDATE plz SET dat_bis = NULL WHERE plz_id = 12");
            }
        }
    }
}
