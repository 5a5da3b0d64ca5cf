/*
 * Copies a dossier, together with its other versions if the user chooses, as a new dossier, and
 * can give the copy a different benefit type. OnLoad reads the source dossier into m_shDossierEx
 * and shows its type in a locked combo box, which the checkbox unlocks. On OK, buttonOK_Click
 * picks the target type and asks for confirmation when the type class changes. GetDossiers then
 * loads the versions to copy, and SaveNewDossiers writes them in one transaction, running
 * CheckDossier on each copy after a class change. The new dossier's key is returned through
 * DbCopyKey. OnLoad has to succeed first, because the OK path reads m_shDossierEx.
 */
using Concevis.Data.Common;
using Concevis.Diagnostics;
using Concevis.Windows.Controls;
using Concevis.Windows.Controls.Db;
using Concevis.Windows.Forms;
using Concevis.Windows.Forms.Db;
using EVSARA.Entities.Model;
using EVSARA.Properties;
using EVSARA.Services;
using EVSARA.Services.Repository;
using EVSARA.Services.Utils;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace EVSARA.Forms
{
    public partial class DossierKopierenDlg : Form
    {
        /// <summary>
        /// Key of the dossier to copy. It is given to the constructor and used by OnLoad to select
        /// the row.
        /// </summary>
        private CDbKey m_dbKey = null;
        /// <summary>
        /// Key of the first saved copy. SaveNewDossiers sets it, and buttonOK_Click resets it to
        /// null when nothing was collected or saving failed.
        /// </summary>
        private CDbKey m_dbCopyKey = null;
        /// <summary>
        /// The source dossier as loaded in OnLoad. buttonOK_Click reads its benefit type and
        /// GetDossiers reads its ShDossierId, so both need OnLoad to have succeeded. If OnLoad
        /// fails, the form closes first.
        /// </summary>
        private ShDossierEx m_shDossierEx = null;

        /// <summary>
        /// Read by the caller after the dialog closes. It is non-null only after a successful save;
        /// after a failed copy it is null and DialogResult is Cancel.
        /// </summary>
        public CDbKey DbCopyKey
        {
            get
            {
                return m_dbCopyKey;
            }
            set
            {
                m_dbCopyKey = value;
            }
        }

        /// <summary>
        /// Only the key is stored here. Nothing is read from the database until the Load event runs
        /// OnLoad.
        /// </summary>
        public DossierKopierenDlg(CDbKey dbKey)
        {
            m_dbKey = dbKey;

            InitializeComponent();
        }

        /// <summary>
        /// Reads the dossier and its dependent entities, fills the benefit-type combo box and
        /// preselects the dossier's current type. A missing row, a failed dependent load or an
        /// exception closes the form, so the OK handler never works on a half-loaded dossier.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            bool bRetValue = true;

            try
            {
                // DbKey and the object factory are set before SelectDb, which reads the row for
                // that key.
                m_shDossierEx = new ShDossierEx(Program.s_bIsDalrivikVersion);
                m_shDossierEx.DbKey = m_dbKey;
                m_shDossierEx.DbRow.DbObjectFactory = Program.s_dbObjectFactory;

                // When SelectDb returns false, no row exists for the key; this case is traced
                // below as an empty result set.
                if (m_shDossierEx.DbRow.SelectDb())
                {
                    m_shDossierEx.InitDependentEntities();

                    if (m_shDossierEx.LoadDependentEntities(Program.s_dbObjectFactory, true))
                    {
                        CDbValueInt32 dbValue = new CDbValueInt32();
                        // A dossier without a benefit type gives a value holding null, which goes
                        // both to the code-table query and to SelectItem.
                        dbValue.Value = m_shDossierEx.ShLeistungsartId.HasValue ? m_shDossierEx.ShLeistungsartId.Value : (int?)null;

                        // The list comes from the v_sh_leistungsart code table in the language
                        // from Program.s_SpracheId. The current value is passed to the query as
                        // well.
                        comboBoxLeistungsart.QueryItems(Program.s_dbObjectFactory, ComboBoxQueryHelper.GetCodetableQuery("v_sh_leistungsart", CDbDialog.DbOperation.DbSelect, dbValue, true, Program.s_dbObjectFactory, Program.s_SpracheId));
                        comboBoxLeistungsart.SelectItem(dbValue);
                        // The combo box stays disabled until the checkbox toggles it. While it is
                        // disabled, buttonOK_Click ignores its selection and keeps the original
                        // type.
                        comboBoxLeistungsart.Enabled = false;
                    }
                    else
                    {
                        bRetValue = false;
                    }
                }
                else
                {
                    CTrace.TraceError(Resources.IDS_EMPTY_RESULTSET);
                    bRetValue = false;
                }
            }
            catch (Exception ex)
            {
                // After an exception bRetValue is still true, so this Close is the only one that
                // runs.
                CTrace.TraceException(ex.StackTrace, ex.Message, String.Empty);
                this.Close();
            }

            // Covers the two failure branches above that did not throw.
            if (!bRetValue)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Flips Enabled instead of reading Checked. This follows the checkbox only because both
        /// start in step: the box is unchecked and OnLoad disables the combo box. If that starting
        /// state changes, ticking the box would lock the combo box instead of unlocking it.
        /// </summary>
        private void checkBoxNeuerLeistungstyp_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxLeistungsart.Enabled = !comboBoxLeistungsart.Enabled;
        }

        /// <summary>
        /// Decides the target type, collects the versions and saves them. When no dossier is
        /// collected or saving returns false, it clears the copy key and sets DialogResult.Cancel.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool bWarningWbsl = false;
            bool bDeleteEinkommenPerson = false;
            int? nNewLeistungsart = null;
            // Both values start as the original type. The new type changes only when the combo box
            // is enabled and has a selection, so with the checkbox unchecked the copy keeps its
            // type and no class checks are requested.
            int? nOldLeistungsart = m_shDossierEx.ShLeistungsartId;
            nNewLeistungsart = m_shDossierEx.ShLeistungsartId;

            CDbComboBox.CDbComboBoxItem item = comboBoxLeistungsart.SelectedItem as CDbComboBox.CDbComboBoxItem;
            if (item != null && comboBoxLeistungsart.Enabled)
            {
                nNewLeistungsart = (int)item.DbValue.Value;

                if (nNewLeistungsart != m_shDossierEx.ShLeistungsartId)
                {
                    // Set only for a move into WBSL, that is, a non-WBSL original and a WBSL
                    // target. The flag is passed to SaveNewDossiers as its first argument, where
                    // it decides whether income rows are deleted.
                    if (!BoShLeistungsart.IsWbsl(m_shDossierEx.ShLeistungsartId) && BoShLeistungsart.IsWbsl(nNewLeistungsart))
                    {
                        bWarningWbsl = true;
                    }

                    // An original dossier without a benefit type is treated as a change of class.
                    if (!m_shDossierEx.ShLeistungsartId.HasValue || !BoShLeistungsart.IsLeistungsklasseEqual(nNewLeistungsart.Value, m_shDossierEx.ShLeistungsartId.Value, Program.s_dbObjectFactory))
                    {
                        // The confirmation text depends on the copy mode. Choosing Cancel leaves
                        // the handler without copying anything. Confirming either message sets the
                        // flag that SaveNewDossiers receives as bCleanDossier, which makes it run
                        // CheckDossier on every copied version.
                        if (rbAlleVersionen.Checked || rbAlleVersionGleicheEP.Checked)
                        {
                            if (MessageBox.Show(Resources.IDS_DOSSIER_KOPIEREN_LA_WECHSEL_ALLE, Resources.IDS_HINWEIS, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                                return;
                        }
                        else if (MessageBox.Show(Resources.IDS_WARNUNG_DOSSIER_KOPIEREN, Resources.IDS_HINWEIS, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                            return;

                        bDeleteEinkommenPerson = true;
                    }
                }
            }

            try
            {
                // An empty list means some version could not be loaded, and it is handled like a
                // failed save.
                List<ShDossierEx> listCopyDossier = GetDossiers(nNewLeistungsart);

                // Because || short-circuits, an empty list never reaches SaveNewDossiers, so no
                // connection or transaction is opened.
                if (listCopyDossier.Count == 0 || !SaveNewDossiers(bWarningWbsl, bDeleteEinkommenPerson, nOldLeistungsart, listCopyDossier))
                {
                    m_dbCopyKey = null;
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, String.Empty);
                this.Close();
            }
        }

        /// <summary>
        /// Loads the versions to copy and stamps each with the target type. Version 0 is loaded
        /// first and sits at index 0; SaveNewDossiers depends on this to share the new dossier id,
        /// address and number. With either all-versions option, every other version from
        /// BoDossier.GetDossierVersions follows. A single failed load clears the list, so a partial
        /// set of versions is never copied.
        /// </summary>
        private List<ShDossierEx> GetDossiers(int? nNewShLeistungsartId)
        {
            List<ShDossierEx> newDossier_list = new List<ShDossierEx>();

            ShDossierEx orgShDossierEx = new ShDossierEx(Program.s_bIsDalrivikVersion);
            orgShDossierEx.DbKey.GetDbValue(0).Value = m_shDossierEx.ShDossierId;
            orgShDossierEx.DbKey.GetDbValue(1).Value = 0; // source version 0

            // If version 0 cannot be loaded, the empty list is returned and the caller cancels.
            if (!orgShDossierEx.LoadAll(Program.s_dbObjectFactory, true))
                return newDossier_list;

            orgShDossierEx.ShLeistungsartId = nNewShLeistungsartId;
            newDossier_list.Add(orgShDossierEx);

            if (rbAlleVersionen.Checked || rbAlleVersionGleicheEP.Checked)
            {
                // Version 0 is filtered out because it is already at index 0. ToList collects the
                // version numbers before the loop starts loading each one.
                foreach (int dossierVersion in BoDossier.GetDossierVersions(m_shDossierEx.ShDossierId, Program.s_dbObjectFactory).Where(v => v != 0).ToList())
                {
                    orgShDossierEx = new ShDossierEx(Program.s_bIsDalrivikVersion);
                    orgShDossierEx.DbKey.GetDbValue(0).Value = m_shDossierEx.ShDossierId;
                    orgShDossierEx.DbKey.GetDbValue(1).Value = dossierVersion; // source version

                    // Dropping versions that were already loaded keeps the result all-or-nothing.
                    if (!orgShDossierEx.LoadAll(Program.s_dbObjectFactory, true))
                    {
                        newDossier_list.Clear();
                        return newDossier_list;
                    }

                    orgShDossierEx.ShLeistungsartId = nNewShLeistungsartId;
                    newDossier_list.Add(orgShDossierEx);
                }
            }
            else
            {
                // Runs only in the current-dossiers mode. orgShDossierEx still refers to version 0
                // here because the loop did not run, so the single copy gets its type set again
                // through SetLeistungsartWithNeubezuegerInit after the plain assignment above.
                orgShDossierEx.SetLeistungsartWithNeubezuegerInit(nNewShLeistungsartId);
            }

            return newDossier_list;
        }

        /// <summary>
        /// Saves all copies as one new dossier inside one transaction. It commits only if every
        /// check and save succeeded and rolls back otherwise, so the copies are committed together
        /// or not at all. buttonOK_Click passes its WBSL flag as bDeleteEinkommen and its
        /// class-change flag as bCleanDossier. Returns false after a rollback or an exception.
        /// </summary>
        private bool SaveNewDossiers(bool bDeleteEinkommen, bool bCleanDossier, int? nOldLeistungsartId, List<ShDossierEx> copy_list)
        {
            bool bRetValue = true;
            DbConnection dbConnection = null;
            DbTransaction dbTransaction = null;

            try
            {
                using (dbConnection = Program.s_dbObjectFactory.CreateConnection())
                {
                    dbConnection.Open();

                    using (dbTransaction = dbConnection.BeginTransaction())
                    {
                        // One new key is drawn for the version 0 copy. The loop writes its
                        // ShDossierId into every item, so all copied versions belong to the same
                        // new dossier.
                        copy_list[0].QueryNewKey();

                        bool bFirst = true;
                        foreach (ShDossierEx item in copy_list)
                        {
                            item.SetNew();
                            item.ShDossierId = copy_list[0].ShDossierId;

                            // The same-EP option keeps each version's Jahr; the other two modes
                            // set Jahr to the calendar year at save time.
                            if (!rbAlleVersionGleicheEP.Checked)
                                item.Jahr = DateTime.Now.Year;

                            // Only the current-dossiers mode clears DatAufnahme and, further down,
                            // deletes the administration section rows.
                            if (!rbAlleVersionen.Checked && !rbAlleVersionGleicheEP.Checked)
                                item.DatAufnahme = null;

                            // The first copy gets a new address key with its insert field cleared.
                            // Later versions reuse that AdresseId, so all versions point to the
                            // one new address.
                            if (bFirst)
                            {
                                item.Adresse.InsDat = null; // clear insert field values for first dossier version
                                item.Adresse.QueryNewKey();
                            }
                            else
                            {
                                item.Adresse.AdresseId = copy_list[0].Adresse.AdresseId;
                            }

                            if (!rbAlleVersionen.Checked && !rbAlleVersionGleicheEP.Checked)
                                item.DeleteSektionVerwaltung(Program.s_dbObjectFactory, dbTransaction);

                            if (bDeleteEinkommen)
                                item.DeleteEinkommen(Program.s_dbObjectFactory, dbTransaction);

                            // Once a check or save fails, bRetValue stays false. The remaining
                            // items are still adjusted but no longer saved, and the loop ends in a
                            // rollback.
                            if (bCleanDossier)
                                bRetValue &= CheckDossier(item, nOldLeistungsartId);

                            if(bRetValue)
                            {
                                // Only the first save passes true as its last argument, and its
                                // key becomes DbCopyKey. Later versions take the first item's
                                // Dossiernummer, which is read after that item was saved.
                                if (bFirst)
                                {
                                    bRetValue &= item.SaveAll(Program.s_dbObjectFactory, dbTransaction, false, true);
                                    m_dbCopyKey = item.DbKey;
                                }
                                else
                                {
                                    item.Dossiernummer = copy_list[0].Dossiernummer;
                                    bRetValue &= item.SaveAll(Program.s_dbObjectFactory, dbTransaction, false, false);
                                }
                            }

                            bFirst = false;
                        }

                        if (bRetValue)
                        {
                            dbTransaction.Commit();
                        }
                        else
                        {
                            dbTransaction.Rollback();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rolls back only when the transaction was begun. The finally block closes the
                // connection whether or not an exception occurred.
                if (dbConnection != null && dbTransaction != null)
                    dbTransaction.Rollback();

                bRetValue = false;
                CTrace.TraceException(ex.StackTrace, ex.Message, String.Empty);
            }
            finally
            {
                if (dbConnection != null)
                    dbConnection.Close();
            }

            return bRetValue;
        }

        #region CleanUp
        /// <summary>
        /// Adapts one copied version to its new benefit type. Each Check method tests whether the
        /// old and new types belong to one group and changes fields only when the dossier enters or
        /// leaves that group. The checks are joined with the non-short-circuit &amp;, so every one
        /// runs even after another has failed. CheckV15052 and CheckKrankenversicherung look only
        /// at the new type, and CalcBedarf runs last, so it computes on the dossier as the checks
        /// left it.
        /// </summary>
        private bool CheckDossier(ShDossierEx shDossierEx, int? nOldLeistungsart)
        {
            bool bRetValue = true;

            bRetValue &=
                CheckWBSL(nOldLeistungsart, shDossierEx) &
                CheckWBSLEinkommensarten(nOldLeistungsart, shDossierEx) &
                CheckALBV(nOldLeistungsart, shDossierEx) &
                CheckMuBe(nOldLeistungsart, shDossierEx) &
                CheckALBV_MuBe(nOldLeistungsart, shDossierEx) &
                CheckKBH(nOldLeistungsart, shDossierEx) &
                CheckZLZH(nOldLeistungsart, shDossierEx) &
                CheckKBH_ZLZH(nOldLeistungsart, shDossierEx) &
                CheckFluestatAsylstat(nOldLeistungsart, shDossierEx) &
                CheckFluestat(nOldLeistungsart, shDossierEx) &
                CheckAsylstat(nOldLeistungsart, shDossierEx);

            // These two return nothing, so they cannot make the result false.
            CheckV15052(shDossierEx);
            CheckKrankenversicherung(shDossierEx);

            return bRetValue &
                CalcBedarf(shDossierEx);
        }

        /// <summary>
        /// Entering WBSL clears a long list of applicant and dossier fields, empties the household
        /// person list and the measure list, and resets the UePerson and employment situation data.
        /// Leaving WBSL resets the employment situation, the housing situation and the WBSL
        /// incomes. Any exception during these changes makes the method return false, which fails
        /// the whole copy.
        /// </summary>
        private bool CheckWBSL(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsWbsl = BoDossier.IsWbsl(nOldLeistungsart, Program.s_dbObjectFactory);
            bool bNewIsWbsl = BoDossier.IsWbsl(shDossierEx.ShLeistungsartId, Program.s_dbObjectFactory);

            try
            {
                if (!bOldIsWbsl && bNewIsWbsl)
                {
                    shDossierEx.Antragsteller.UstPlz = null; // 100
                    shDossierEx.Antragsteller.UstGemeindeId = null;
                    shDossierEx.Antragsteller.UstOrt = null;
                    shDossierEx.Antragsteller.AufPlz = null;
                    shDossierEx.Antragsteller.AufGemeindeId = null;
                    shDossierEx.Antragsteller.AufOrt = null;
                    shDossierEx.Antragsteller.BuergerGemeindeId = null;
                    shDossierEx.Antragsteller.DatInGemeindeSeit = null; // 6
                    shDossierEx.Antragsteller.ZuzugGemGemeindeId = null;
                    shDossierEx.Antragsteller.ZuzugGemLandId = null;
                    shDossierEx.Antragsteller.DatImKantonSeit = null;
                    shDossierEx.Antragsteller.ZuzugKantKantonId = null;
                    shDossierEx.Antragsteller.ZuzugKantLandId = null;
                    shDossierEx.Antragsteller.InChSeitJahr = null;
                    shDossierEx.Antragsteller.AlleinImHh = null; // 18

                    shDossierEx.HhPersonList.Clear();

                    shDossierEx.UePersonList.ResetAufenthaltstatus(); // 10
                    shDossierEx.UePersonList.ResetInChSeitJahr();
                    shDossierEx.UePersonList.ResetAusbildung();
                    shDossierEx.UePersonList.ResetErwerbsituation();
                    shDossierEx.UePersonList.ResetBeschaeftigungsgrad();

                    shDossierEx.AntragstellerErwerbsitList.ChangeErwerbsituation(1); // 4/2008
                    shDossierEx.AntragstellerErwerbsitList.ResetErwerbsituation(2);
                    shDossierEx.AntragstellerErwerbsitList.ResetErwerbsituation(3);
                    shDossierEx.AntragstellerErwerbsitList.ResetErwerbsituation(4);
                    shDossierEx.Antragsteller.ArbeitszeitWoche = null;
                    shDossierEx.Antragsteller.ArbeitUnregelmaessig = null;
                    shDossierEx.Antragsteller.TeilzeitGrund1Id = null;
                    shDossierEx.Antragsteller.TeilzeitGrund2Id = null;
                    shDossierEx.Antragsteller.DatStempelbeginn = null;
                    shDossierEx.Antragsteller.Ausgesteuert = null;
                    shDossierEx.Antragsteller.DatAusgesteuert = null;
                    shDossierEx.Antragsteller.ErlernterBerufId = null;
                    shDossierEx.Antragsteller.AktuellerBerufId = null;
                    shDossierEx.Antragsteller.BrancheId = null;
                    shDossierEx.Antragsteller.AnzArbeitslos3J = null;
                    shDossierEx.Antragsteller.AusbAbgebrochen = null;
                    shDossierEx.Antragsteller.AbgebrAusbildungId = null;
                    shDossierEx.Antragsteller.IvEingliederung = null;

                    shDossierEx.AnzPflegefaelleHh = null; // 12
                    shDossierEx.PflegerId = null;

                    shDossierEx.Antragsteller.KkPraemieMt = null; // 13
                    shDossierEx.Antragsteller.KkPraemienzuschuss = null;
                    shDossierEx.Antragsteller.KkZuschussBetrag = null;

                    // Housing situation 5 or 6 becomes 10, any other value becomes 11, and an
                    // empty value stays empty. For example, 6 gives 10 and 3 gives 11.
                    if (shDossierEx.ShWohnsituationId.HasValue)
                    {
                        int[] list = new int[] { 5, 6 };

                        if (list.Contains(shDossierEx.ShWohnsituationId.Value))
                            shDossierEx.ShWohnsituationId = 10;
                        else
                            shDossierEx.ShWohnsituationId = 11;
                    }

                    shDossierEx.Vermoegensfreibetrag = null; // 20
                    shDossierEx.GuthabenPensionskasse = null;
                    shDossierEx.Wohneigentum = null;

                    shDossierEx.ShMassnahmeList.Clear();

                    shDossierEx.FrueherUnterstuetzt = null;
                    shDossierEx.DauerUnterstuetzungMt = null;

                    // Only grades 2 and 3 are remapped, both to 6; any other grade stays as it is.
                    if (shDossierEx.Antragsteller.BeschaeftigungsgradId.HasValue)
                    {
                        if (shDossierEx.Antragsteller.BeschaeftigungsgradId.HasValue)
                        {
                            switch (shDossierEx.Antragsteller.BeschaeftigungsgradId.Value)
                            {
                                case 2:
                                case 3:
                                    shDossierEx.Antragsteller.BeschaeftigungsgradId = 6;
                                    break;
                            }
                        }
                    }

                    shDossierEx.Ueberbrueckung = null;
                    shDossierEx.BeendigungsgrundId = null;
                }

                if (bOldIsWbsl && !bNewIsWbsl)
                {
                    shDossierEx.AntragstellerErwerbsitList.ResetErwerbsituation(); // 4/2008
                    shDossierEx.Antragsteller.BeschaeftigungsgradId = null;

                    shDossierEx.UePersonList.ResetErwerbsituation();

                    shDossierEx.ShWohnsituationId = null;

                    shDossierEx.ShWbslEinkommenList.ResetEinkommen();
                }
            }
            catch
            {
                bRetValue = false;
            }

            return bRetValue;
        }

        /// <summary>
        /// Acts only when both the old and the new type are WBSL. It picks income type codes from
        /// the new type and the old one. For example, old 23 and new 32 give {3, 4, 5, 7, 15}, old
        /// 25 and new 23 give {6}, and old 34 and new 36 match nothing, so the list stays empty and
        /// nothing changes. If ChangeEinkommen returns true, UeMonatsleistungenBedarf is cleared.
        /// The method always returns true.
        /// </summary>
        private bool CheckWBSLEinkommensarten(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsWbsl = BoDossier.IsWbsl(nOldLeistungsart, Program.s_dbObjectFactory);
            bool bNewIsWbsl = BoDossier.IsWbsl(shDossierEx.ShLeistungsartId, Program.s_dbObjectFactory);
            int[] listEinkommensarten = new int[] { };

            if (bOldIsWbsl && bNewIsWbsl)
            {
                if (shDossierEx.ShLeistungsartId.HasValue)
                {
                    switch (shDossierEx.ShLeistungsartId.Value)
                    {
                        case 23:
                            if (new int[] { 25, 32, 33, 34, 35, 36, 37 }.Contains(nOldLeistungsart.Value))
                                listEinkommensarten = new int[] { 6 };
                            break;
                        case 25:
                        case 32:
                        case 33:
                        case 34:
                            if (new int[] { 23, 25 }.Contains(nOldLeistungsart.Value))
                                listEinkommensarten = new int[] { 3, 4, 5, 7, 15 };
                            break;
                        case 35:
                        case 36:
                        case 37:
                            if (new int[] { 23, 25 }.Contains(nOldLeistungsart.Value))
                                listEinkommensarten = new int[] { 15 };
                            break;
                    }
                }

                if (listEinkommensarten.Length > 0)
                {
                    if (shDossierEx.ShWbslEinkommenList.ChangeEinkommen(listEinkommensarten))
                    {
                        shDossierEx.UeMonatsleistungenBedarf = null;
                    }
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Entering ALBV clears the application and payment fields. Leaving ALBV clears the monthly
        /// income fields only for a WSH or Fluestat_Asylstat target. In every leaving case it also
        /// marks the ALBV row of the applicant and of every UePerson as deleted.
        /// </summary>
        private bool CheckALBV(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsAlbv = BoShLeistungsart.IsALBV(nOldLeistungsart);
            bool bNewIsAlbv = BoShLeistungsart.IsALBV(shDossierEx.ShLeistungsartId);

            if (!bOldIsAlbv && bNewIsAlbv)
            {
                shDossierEx.AntragsartId = null;
                shDossierEx.DatErsteAuszahlung = null; // 15
                shDossierEx.BetragTotAuszahlungen = null;
                shDossierEx.BetragTotAuszKrankheit = null;
                shDossierEx.BezugStichtag = null;
                shDossierEx.DatLetzteZahlung = null;
                shDossierEx.DatAbgeschlossen = null;
            }
            if (bOldIsAlbv && !bNewIsAlbv)
            {
                if (BoShLeistungsart.IsWSH(shDossierEx.ShLeistungsartId) ||
                    BoShLeistungsart.IsFluestat_Asylstat(shDossierEx.ShLeistungsartId))
                {
                    shDossierEx.UeMonatseinkommen = null;
                    shDossierEx.UeMonatserwerbseinkommen = null;
                    shDossierEx.UeMonatssozialversleistungen = null;
                    shDossierEx.UeMonatsleistungenBedarf = null;
                    shDossierEx.UeMonatsZusatzeinkommen = null;
                }

                shDossierEx.AntragstellerAlbv.Deleted = true;

                foreach (UePersonEx item in shDossierEx.UePersonList)
                {
                    item.UePersonAlbv.Deleted = true; // 035
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Leaving MuBe fills defaults for empty WBSL income rows and, for a WSH target, clears two
        /// monthly income fields. Entering MuBe changes nothing.
        /// </summary>
        private bool CheckMuBe(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsMube = BoShLeistungsart.IsMuBe(nOldLeistungsart);
            bool bNewIsMube = BoShLeistungsart.IsMuBe(shDossierEx.ShLeistungsartId);

            if (bOldIsMube && !bNewIsMube)
            {
                shDossierEx.ShWbslEinkommenList.SetDefaultForEmptyEinkommen();

                if (BoShLeistungsart.IsWSH(shDossierEx.ShLeistungsartId))
                {
                    shDossierEx.UeMonatseinkommen = null;
                    shDossierEx.UeMonatsZusatzeinkommen = null;
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Only entering the ALBV_MuBe group changes anything: it clears the housing, flat size,
        /// housing cost and rent share fields.
        /// </summary>
        private bool CheckALBV_MuBe(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsAlbvMube = BoShLeistungsart.IsALBV_MuBe(nOldLeistungsart);
            bool bNewIsAlbvMube = BoShLeistungsart.IsALBV_MuBe(shDossierEx.ShLeistungsartId);

            if (!bOldIsAlbvMube && bNewIsAlbvMube)
            {
                shDossierEx.ShWohnsituationId = null;
                shDossierEx.WohnungsgroesseId = null;
                shDossierEx.WohnkostenInklNk = null;
                shDossierEx.Antragsteller.BetragMietanteil = null;
            }

            return bRetValue;
        }

        /// <summary>
        /// Entering KBH clears HilflosigkeitsgradId and InvaliditaetsgradId for the applicant and
        /// for every UePerson, and also clears KkName. Leaving KBH treats the incomes the same way
        /// CheckMuBe does.
        /// </summary>
        private bool CheckKBH(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsKBH = BoShLeistungsart.IsKbh(nOldLeistungsart);
            bool bNewIsKBH = BoShLeistungsart.IsKbh(shDossierEx.ShLeistungsartId);

            if (!bOldIsKBH && bNewIsKBH)
            {
                shDossierEx.Antragsteller.HilflosigkeitsgradId = (int?)null;
                shDossierEx.Antragsteller.InvaliditaetsgradId = (int?)null;

                foreach (var p in shDossierEx.UePersonList)
                {
                    p.HilflosigkeitsgradId = (int?)null;
                    p.InvaliditaetsgradId = (int?)null;
                }

                shDossierEx.Antragsteller.KkName = (string)null;
            }

            if (bOldIsKBH && !bNewIsKBH)
            {
                shDossierEx.ShWbslEinkommenList.SetDefaultForEmptyEinkommen();

                if (BoShLeistungsart.IsWSH(shDossierEx.ShLeistungsartId))
                {
                    shDossierEx.UeMonatseinkommen = null;
                    shDossierEx.UeMonatsZusatzeinkommen = null;
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Entering ZLZH clears BetragTotAuszahlungen. Leaving it clears the Bund, Kanton and
        /// Gemeinde amounts, deletes the Gesamtvermoegen entry and fills defaults for empty income
        /// rows.
        /// </summary>
        private bool CheckZLZH(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsZLZH = BoShLeistungsart.IsZlzh(nOldLeistungsart);
            bool bNewIsZLZH = BoShLeistungsart.IsZlzh(shDossierEx.ShLeistungsartId);

            if (!bOldIsZLZH && bNewIsZLZH)
            {
                shDossierEx.BetragTotAuszahlungen = null;
            }

            if (bOldIsZLZH && !bNewIsZLZH)
            {
                shDossierEx.ErgaenzungBund = null; // 2
                shDossierEx.BetragZugesprochenElBund = null;
                shDossierEx.BetragAusbezahltElBund = null;

                shDossierEx.BeihilfeKanton = null;
                shDossierEx.BetragZugesprBeihilfeKanton = null;
                shDossierEx.BetragAusbezBeihilfeKanton = null;

                shDossierEx.ZuschussGemeinde = null;
                shDossierEx.BetragZugesprZuschussGem = null;
                shDossierEx.BetragAusbezZuschussGem = null;

                shDossierEx.ShMerkmalList.DeleteGesamtvermoegen();

                shDossierEx.ShWbslEinkommenList.SetDefaultForEmptyEinkommen();
            }

            return bRetValue;
        }

        /// <summary>
        /// Entering the KBH_ZLZH group resets the employment situation and clears the work,
        /// training, care and premium fields. Leaving it clears DatBeginnAnspruch and
        /// BetragTotAuszKrankheit.
        /// </summary>
        private bool CheckKBH_ZLZH(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsKBH_ZLZH = BoShLeistungsart.IsKbh_Zlzh(nOldLeistungsart);
            bool bNewIsKBH_ZLZH = BoShLeistungsart.IsKbh_Zlzh(shDossierEx.ShLeistungsartId);

            if (!bOldIsKBH_ZLZH && bNewIsKBH_ZLZH)
            {
                shDossierEx.AntragstellerErwerbsitList.ResetErwerbsituation(); // 4/2018
                shDossierEx.Antragsteller.ArbeitszeitWoche = null;
                shDossierEx.Antragsteller.ArbeitUnregelmaessig = null;
                shDossierEx.Antragsteller.BeschaeftigungsgradId = null;
                shDossierEx.Antragsteller.Ausgesteuert = null;
                shDossierEx.Antragsteller.DatAusgesteuert = null;
                shDossierEx.Antragsteller.ErlernterBerufId = null;
                shDossierEx.Antragsteller.AktuellerBerufId = null;
                shDossierEx.Antragsteller.BrancheId = null;
                shDossierEx.Antragsteller.AnzArbeitslos3J = null;
                shDossierEx.Antragsteller.AusbildungId = null;
                shDossierEx.Antragsteller.AusbAbgebrochen = null;
                shDossierEx.Antragsteller.AbgebrAusbildungId = null;
                shDossierEx.Antragsteller.IvEingliederung = null;

                shDossierEx.AnzPflegefaelleHh = null; // 12
                shDossierEx.PflegerId = null;

                shDossierEx.Antragsteller.KkPraemieMt = null; // 13
                shDossierEx.Antragsteller.KkPraemienzuschuss = null;
                shDossierEx.Antragsteller.KkZuschussBetrag = null;
            }

            if (bOldIsKBH_ZLZH && !bNewIsKBH_ZLZH)
            {
                shDossierEx.DatBeginnAnspruch = null; // 12
                shDossierEx.BetragTotAuszKrankheit = null;
            }

            return bRetValue;
        }

        /// <summary>
        /// Entering Fluestat_Asylstat clears many applicant and dossier fields and the household
        /// AHV numbers. It also clears the betrag value of the need rows at indexes 1, 2, 3, 6 and
        /// 7. If any of these steps throws, the method returns false and the copy is rolled back.
        /// Leaving the group changes nothing.
        /// </summary>
        private bool CheckFluestatAsylstat(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsFluestatAsylstat = BoShLeistungsart.IsFluestat_Asylstat(nOldLeistungsart);
            bool bNewIsFluestatAsylstat = BoShLeistungsart.IsFluestat_Asylstat(shDossierEx.ShLeistungsartId);

            try
            {
                if (!bOldIsFluestatAsylstat && bNewIsFluestatAsylstat)
                {
                    shDossierEx.Antragsteller.AhvNr3 = null; // 02
                    shDossierEx.Antragsteller.AhvNr8 = null;
                    shDossierEx.Antragsteller.ZvrStrasse = null;
                    shDossierEx.Antragsteller.ZvrHausNr = null;
                    shDossierEx.Antragsteller.UstPlz = null; // 20
                    shDossierEx.Antragsteller.UstGemeindeId = null;
                    shDossierEx.Antragsteller.UstOrt = null;
                    shDossierEx.Antragsteller.AufPlz = null;
                    shDossierEx.Antragsteller.AufGemeindeId = null;
                    shDossierEx.Antragsteller.AufOrt = null;
                    shDossierEx.Antragsteller.BuergerGemeindeId = null;
                    shDossierEx.Antragsteller.DatInGemeindeSeit = null;
                    shDossierEx.Antragsteller.ZuzugGemGemeindeId = null;
                    shDossierEx.Antragsteller.ZuzugGemLandId = null;
                    shDossierEx.Antragsteller.DatImKantonSeit = null;
                    shDossierEx.Antragsteller.ZuzugKantKantonId = null;
                    shDossierEx.Antragsteller.ZuzugKantLandId = null;
                    shDossierEx.HhPersonList.ResetAhvNr();

                    shDossierEx.Antragsteller.ArbeitszeitWoche = null; // 4/2008
                    shDossierEx.Antragsteller.ArbeitUnregelmaessig = null;
                    shDossierEx.Antragsteller.TeilzeitGrund1Id = null;
                    shDossierEx.Antragsteller.TeilzeitGrund2Id = null;
                    shDossierEx.Antragsteller.Ausgesteuert = null;
                    shDossierEx.Antragsteller.DatAusgesteuert = null;
                    shDossierEx.Antragsteller.AnzArbeitslos3J = null;
                    shDossierEx.Antragsteller.AusbAbgebrochen = null;
                    shDossierEx.Antragsteller.AbgebrAusbildungId = null;

                    shDossierEx.AnzPflegefaelleHh = null;
                    shDossierEx.PflegerId = null;

                    shDossierEx.Vermoegensfreibetrag = null;
                    shDossierEx.GuthabenPensionskasse = null;
                    shDossierEx.Wohneigentum = null;
                    shDossierEx.AntragsartId = null;
                    shDossierEx.FrueherUnterstuetzt = null;
                    shDossierEx.DauerUnterstuetzungMt = null;
                    shDossierEx.ShBedarfeDbRow[1].GetDbValue("betrag").Value = null; // 16
                    shDossierEx.ShBedarfeDbRow[2].GetDbValue("betrag").Value = null;
                    shDossierEx.ShBedarfeDbRow[3].GetDbValue("betrag").Value = null;
                    shDossierEx.ShBedarfeDbRow[6].GetDbValue("betrag").Value = null;
                    shDossierEx.ShBedarfeDbRow[7].GetDbValue("betrag").Value = null;

                    shDossierEx.Ueberbrueckung = null;
                }
            }
            catch
            {
                bRetValue = false;
            }

            return bRetValue;
        }

        private bool CheckFluestat(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsFluestat = BoShLeistungsart.IsFluestat(nOldLeistungsart);
            bool bNewIsFluestat = BoShLeistungsart.IsFluestat(shDossierEx.ShLeistungsartId);

            return bRetValue;
        }

        /// <summary>
        /// Only entering Asylstat changes anything; a failure while setting the field returns
        /// false.
        /// </summary>
        private bool CheckAsylstat(int? nOldLeistungsart, ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            bool bOldIsAsylstat = BoShLeistungsart.IsAsylstat(nOldLeistungsart);
            bool bNewIsAsylstat = BoShLeistungsart.IsAsylstat(shDossierEx.ShLeistungsartId);

            try
            {
                if (!bOldIsAsylstat && bNewIsAsylstat)
                {
                    shDossierEx.BerSkos2005 = 1; // neue SKOS-Richtlinien anwenden
                }
            }
            catch
            {
                bRetValue = false;
            }

            return bRetValue;
        }

        /// <summary>
        /// Clears BetragZugesprochen for every new type outside WSH, Fluestat_Asylstat, MuBe and
        /// KBH, whatever the old type was.
        /// </summary>
        private void CheckV15052(ShDossierEx shDossierEx)
        {
            if (!BoShLeistungsart.IsWSH(shDossierEx.ShLeistungsartId) &&
                !BoShLeistungsart.IsFluestat_Asylstat(shDossierEx.ShLeistungsartId) &&
                !BoShLeistungsart.IsMuBe(shDossierEx.ShLeistungsartId) &&
                !BoShLeistungsart.IsKbh(shDossierEx.ShLeistungsartId))
            {
                shDossierEx.BetragZugesprochen = null;
            }
        }

        /// <summary>
        /// The health insurance fields are kept only for WSH and Fluestat_Asylstat targets. For
        /// every other type they are cleared, including KkName, which CheckKBH may already have
        /// cleared.
        /// </summary>
        private void CheckKrankenversicherung(ShDossierEx shDossierEx)
        {
            if (!BoShLeistungsart.IsWSH(shDossierEx.ShLeistungsartId) &&
                !BoShLeistungsart.IsFluestat_Asylstat(shDossierEx.ShLeistungsartId))
            {
                shDossierEx.Antragsteller.KkGrundversicherung = null;
                shDossierEx.Antragsteller.KkZusatzversicherung = null;
                shDossierEx.Antragsteller.KkName = null;
            }
        }

        /// <summary>
        /// WBSL types get both need amounts set to 0, and every other type gets the results of
        /// CalcNettobedarf and CalcBruttoBedarf. The stored values are overwritten in either case,
        /// and the method always returns true.
        /// </summary>
        private bool CalcBedarf(ShDossierEx shDossierEx)
        {
            bool bRetValue = true;
            double dNettoBedarfSkos = 0;
            double dBruttoBedarf = 0;

            if (!BoDossier.IsWbsl(shDossierEx.ShLeistungsartId, Program.s_dbObjectFactory))
            {
                dNettoBedarfSkos = shDossierEx.CalcNettobedarf();
                dBruttoBedarf = shDossierEx.CalcBruttoBedarf();
            }

            shDossierEx.BetragNettobedarfSkos = dNettoBedarfSkos;
            shDossierEx.BetragBruttobedarf = dBruttoBedarf;

            return bRetValue;
        }
        #endregion
    }
}
