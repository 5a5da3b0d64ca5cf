using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Concevis.Data.Common;
using EVSARA.Entities;
using EVSARA.Entities.Model;
using EVSARA.Services.Repository;

namespace EVSARA.Services
{
    /// <summary>
    /// A dossier version (sh_dossier) with its address and every row that belongs to it: applicant, members of the
    /// support unit (UE) and the household (HH), amounts, measures, features. The dependent rows are written as a
    /// whole: those of a saved version are replaced in the caller's transaction; an empty row (no value besides its
    /// key) is not written, a measure only while it is ticked, a person only until it is deleted.
    /// </summary>
    public class ShDossierEx : ShDossier
    {
        // the tables whose rows belong to one dossier version (key sh_dossier_id + version [+ ...])
        private static readonly string[] s_DependentTables =
        {
            "antragsteller", "antragsteller_albv", "antragsteller_bedarf", "antragsteller_einkommen", "antragsteller_erwerbsit",
            "sh_auszahlung_monat", "sh_ausgabe", "sh_bedarf", "sh_massnahme", "sh_merkmal", "sh_dossier_zusatzfeld", "sh_wbsl_einkommen", "sh_zusatzeinkommen",
            "ue_person", "ue_person_albv", "ue_person_bedarf", "ue_person_einkommen", "ue_person_erwerbsit", "hh_person"
        };

        // measures: V14.01-V14.26 are the ids 1-26, V14.29-V14.31 the ids 27-29, the free texts V14.27/V14.28 the ids 99/100
        private static readonly int[] s_MassnahmeIds = Enumerable.Range(1, 29).Concat(new[] { 99, 100 }).ToArray();

        // additional fields: 109-112 canton ZH, the others Dalrivik
        private static readonly int[] s_ZusatzfeldIds = new[] { 1, 2, 3, 4, 20, 21, 25, 144 }.Concat(Enumerable.Range(109, 4)).Concat(Enumerable.Range(185, 59)).ToArray();

        // kinds of income of the applicant and of each member of the support unit: 1 earned income, 2 social insurance
        // benefits, 3 means-tested benefits, 4 other income
        internal static readonly int[] s_EinkommensartIds = { 1, 2, 3, 4 };

        // kinds of income of the support unit (sh_wbsl_einkommen, sh_zusatzeinkommen), as the copy rules of the WBSL
        // kinds of benefit name them
        internal static readonly int[] s_UeEinkommensartIds = { 3, 4, 5, 6, 7, 15 };

        // Dalrivik: the social service's (SSR) proposal of the needs 21-23 of the applicant and the members, stored as
        // the needs 121-123 beside those that the section decides (SAS)
        private const int c_nBedarfsartSSR = 100;

        private readonly bool m_bIsDalrivik;

        public ShDossierEx(bool isDalrivik)
        {
            m_bIsDalrivik = isDalrivik;
            Adresse = new Adresse { IsNew = true };
            InitDependentEntities();
        }

        public event EventHandler EinkommenBetragChanged;
        public event EventHandler UePersonAdded;
        public event EventHandler<UePersonChangedEventArgs> UePersonUpdated;
        public event EventHandler UePersonDeleted;
        public event EventHandler<HhPersonChangedEventArgs> HhPersonUpdated;
        public event EventHandler HhPersonDeleted;
        public event EventHandler<ShAuszahlungMonatChangedEventArgs> ShAuszahlungMonatChanged;

        public Adresse Adresse { get; set; }
        public Antragsteller Antragsteller { get; set; }
        public AntragstellerAlbv AntragstellerAlbv { get; set; }

        public AntragstellerBedarfList AntragstellerBedarfList { get; set; }
        public AntragstellerBedarfList AntragstellerBedarfListDalrivik { get; set; }
        public AntragstellerEinkommenList AntragstellerEinkommenList { get; set; }
        public AntragstellerErwerbsitList AntragstellerErwerbsitList { get; set; }
        public UePersonList UePersonList { get; set; }
        public HhPersonList HhPersonList { get; set; }
        public List<ShMassnahme> ShMassnahmeList { get; set; }
        public ShMerkmalList ShMerkmalList { get; set; }
        public ShWbslEinkommenList ShWbslEinkommenList { get; set; }
        public ShDossierZusatzfeldList ShDossierZusatzfeldListDalrivik { get; set; }

        public Dictionary<int, CDbRow> AntragstellerBedarfeDbRow { get; set; }
        public Dictionary<int, CDbRow> AntragstellerBedarfeDalrivikDbRow { get; set; }
        public Dictionary<int, CDbRow> AntragstellerErwerbsiteDbRow { get; set; }
        public Dictionary<int, CDbRow> AuszahlungMonateDbRow { get; set; }
        public Dictionary<int, CDbRow> ShAusgabenDbRow { get; set; }
        public Dictionary<int, CDbRow> ShBedarfeDbRow { get; set; }
        public Dictionary<int, CDbRow> ShMassnahmeDbRow { get; set; }
        public Dictionary<int, CDbRow> ShMerkmalDbRow { get; set; }
        public Dictionary<int, CDbRow> ShDossierZusatzfeldDbRow { get; set; }
        public Dictionary<int, CDbRow> ShDossierZusatzfeldDalrivikDbRow { get; set; }
        public Dictionary<int, CDbRow> ShZusatzeinkommenDbRow { get; set; }

        public double? TotalBetragEinkommenUE { get; set; }

        /// <summary>
        /// Empty dependent rows and lists; the address is kept (it may already hold the defaults of a new dossier).
        /// </summary>
        public bool InitDependentEntities()
        {
            Antragsteller = new Antragsteller();
            AntragstellerAlbv = new AntragstellerAlbv();
            AntragstellerBedarfeDbRow = Rows("antragsteller_bedarf", "bedarfsart_id", 21, 22, 23);
            AntragstellerBedarfeDalrivikDbRow = m_bIsDalrivik ? BedarfRowsSSR("antragsteller_bedarf") : AntragstellerBedarfeDbRow;
            AntragstellerBedarfList = new AntragstellerBedarfList { DbRow = AntragstellerBedarfeDbRow };
            AntragstellerBedarfListDalrivik = new AntragstellerBedarfList { DbRow = AntragstellerBedarfeDalrivikDbRow };
            AntragstellerErwerbsitList = new AntragstellerErwerbsitList();
            AddRows(AntragstellerErwerbsitList, "antragsteller_erwerbsit", "indx", 1, 2, 3, 4);
            AntragstellerErwerbsiteDbRow = AntragstellerErwerbsitList;
            AuszahlungMonateDbRow = Rows("sh_auszahlung_monat", "monat_id", Enumerable.Range(1, 12).ToArray());
            ShAusgabenDbRow = Rows("sh_ausgabe", "ausgabeart_id", 1, 2, 3, 4);
            ShBedarfeDbRow = Rows("sh_bedarf", "bedarfsart_id", Enumerable.Range(1, 18).ToArray());
            ShMerkmalList = new ShMerkmalList();
            AddRows(ShMerkmalList, "sh_merkmal", "sh_merkmal_id", Enumerable.Range(1, 48).ToArray());
            ShMerkmalDbRow = ShMerkmalList;
            ShWbslEinkommenList = new ShWbslEinkommenList();
            AddRows(ShWbslEinkommenList, "sh_wbsl_einkommen", "sh_einkommensart_id", s_UeEinkommensartIds);
            ShZusatzeinkommenDbRow = Rows("sh_zusatzeinkommen", "sh_einkommensart_id", s_UeEinkommensartIds);

            // a measure is new and not ticked until it is read
            ShMassnahmeList = s_MassnahmeIds.Select(n => new ShMassnahme { MassnahmeId = n, VarNo = string.Format("V14.{0:00}", n <= 26 ? n : n <= 29 ? n + 2 : n - 72), Deleted = true }).ToList();
            ShMassnahmeDbRow = ShMassnahmeList.ToDictionary(m => m.MassnahmeId, m => m.DbRow);
            ShDossierZusatzfeldListDalrivik = new ShDossierZusatzfeldList { ShDossierZusatzFeld = s_ZusatzfeldIds.Select(n => new ShDossierZusatzfeld { ZusatzfeldId = n }).ToList() };
            ShDossierZusatzfeldDbRow = ShDossierZusatzfeldListDalrivik.ShDossierZusatzFeld.ToDictionary(z => z.ZusatzfeldId, z => z.DbRow);
            ShDossierZusatzfeldDalrivikDbRow = ShDossierZusatzfeldDbRow;
            AntragstellerEinkommenList = new AntragstellerEinkommenList();
            AntragstellerEinkommenList.AddRange(s_EinkommensartIds.Select(n => new AntragstellerEinkommen { EinkommensartId = n }));
            UePersonList = new UePersonList();
            HhPersonList = new HhPersonList();
            return true;
        }

        private static Dictionary<int, CDbRow> Rows(string sTableName, string sIdColumn, params int[] ids)
        {
            return AddRows(new Dictionary<int, CDbRow>(), sTableName, sIdColumn, ids);
        }

        internal static Dictionary<int, CDbRow> AddRows(Dictionary<int, CDbRow> rows, string sTableName, string sIdColumn, params int[] ids)
        {
            foreach (int nId in ids)
            {
                rows[nId] = NewRow(sTableName, sIdColumn, nId);
            }
            return rows;
        }

        // the SSR's rows of the needs 21-23 (Dalrivik), by the need they propose
        internal static Dictionary<int, CDbRow> BedarfRowsSSR(string sTableName)
        {
            return new[] { 21, 22, 23 }.ToDictionary(n => n, n => NewRow(sTableName, "bedarfsart_id", n + c_nBedarfsartSSR));
        }

        private static CDbRow NewRow(string sTableName, string sIdColumn, int nId)
        {
            CDbKey dbKey = new CDbKey();
            dbKey.AddKeyElement("sh_dossier_id", typeof(int));
            dbKey.AddKeyElement("version", typeof(int));
            if (sTableName.StartsWith("ue_person_"))
            {
                dbKey.AddKeyElement("ue_person_id", typeof(int));
            }
            dbKey.AddKeyElement(sIdColumn, typeof(int));
            dbKey.GetDbValue(sIdColumn).Value = nId;
            return RowBase.CreateRow(sTableName, dbKey);
        }

        /// <summary>
        /// Reads the dossier row and everything that belongs to it; false if the version doesn't exist.
        /// </summary>
        public bool LoadAll(CDbObjectFactory dbObjectFactory, bool loadForView)
        {
            DbRow.DbObjectFactory = dbObjectFactory;
            if (!DbRow.SelectDb())
            {
                return false;
            }
            IsNew = false;
            InitDependentEntities();
            return LoadDependentEntities(dbObjectFactory, loadForView);
        }

        /// <summary>
        /// Reads the address and the dependent rows of the version given by the key into the rows that
        /// InitDependentEntities prepared (the data controls stay bound to them).
        /// </summary>
        public bool LoadDependentEntities(CDbObjectFactory dbObjectFactory, bool loadForView)
        {
            IsNew = false;
            using (DbConnection connection = dbObjectFactory.CreateConnection())
            {
                connection.Open();
                List<Dictionary<string, object>> links = Read(connection, "sh_dossier_adresse", "adresse_id");
                if (links.Count > 0)
                {
                    Adresse.AdresseId = Convert.ToInt32(links[0]["adresse_id"]);
                    Adresse.DbRow.DbObjectFactory = dbObjectFactory;
                    if (!Adresse.DbRow.SelectDb())
                    {
                        return false;
                    }
                    Adresse.IsNew = false;
                }
                foreach (Dictionary<string, object> values in Read(connection, "antragsteller", "version"))
                {
                    Fill(Antragsteller, values);
                }
                foreach (Dictionary<string, object> values in Read(connection, "antragsteller_albv", "version"))
                {
                    Fill(AntragstellerAlbv, values);
                }
                FillBedarf(AntragstellerBedarfeDbRow, AntragstellerBedarfeDalrivikDbRow, "antragsteller_bedarf", Read(connection, "antragsteller_bedarf", "bedarfsart_id"));
                Fill(AntragstellerErwerbsiteDbRow, "antragsteller_erwerbsit", "indx", Read(connection, "antragsteller_erwerbsit", "indx"));
                Fill(AuszahlungMonateDbRow, "sh_auszahlung_monat", "monat_id", Read(connection, "sh_auszahlung_monat", "monat_id"));
                Fill(ShAusgabenDbRow, "sh_ausgabe", "ausgabeart_id", Read(connection, "sh_ausgabe", "ausgabeart_id"));
                Fill(ShBedarfeDbRow, "sh_bedarf", "bedarfsart_id", Read(connection, "sh_bedarf", "bedarfsart_id"));
                Fill(ShMerkmalDbRow, "sh_merkmal", "sh_merkmal_id", Read(connection, "sh_merkmal", "sh_merkmal_id"));
                Fill(ShWbslEinkommenList, "sh_wbsl_einkommen", "sh_einkommensart_id", Read(connection, "sh_wbsl_einkommen", "sh_einkommensart_id"));
                Fill(ShZusatzeinkommenDbRow, "sh_zusatzeinkommen", "sh_einkommensart_id", Read(connection, "sh_zusatzeinkommen", "sh_einkommensart_id"));
                foreach (Dictionary<string, object> values in Read(connection, "sh_massnahme", "massnahme_id"))
                {
                    ShMassnahme massnahme = ShMassnahmeList.FirstOrDefault(m => m.MassnahmeId == Convert.ToInt32(values["massnahme_id"]));
                    if (massnahme != null)
                    {
                        Fill(massnahme, values);
                        massnahme.Deleted = false;
                    }
                }
                foreach (Dictionary<string, object> values in Read(connection, "sh_dossier_zusatzfeld", "zusatzfeld_id"))
                {
                    ShDossierZusatzfeld zusatzfeld = ShDossierZusatzfeldListDalrivik.ShDossierZusatzFeld.FirstOrDefault(z => z.ZusatzfeldId == Convert.ToInt32(values["zusatzfeld_id"]));
                    if (zusatzfeld != null)
                    {
                        Fill(zusatzfeld, values);
                    }
                }
                foreach (Dictionary<string, object> values in Read(connection, "antragsteller_einkommen", "einkommensart_id"))
                {
                    AntragstellerEinkommen einkommen = AntragstellerEinkommenList.FirstOrDefault(a => a.EinkommensartId == Convert.ToInt32(values["einkommensart_id"]));
                    if (einkommen != null)
                    {
                        Fill(einkommen, values);
                    }
                }
                foreach (Dictionary<string, object> values in Read(connection, "hh_person", "hh_person_id"))
                {
                    HhPerson hhPerson = new HhPerson();
                    Fill(hhPerson, values);
                    HhPersonList.Add(hhPerson);
                }
                LoadUePersons(connection);
            }
            return true;
        }

        private void LoadUePersons(DbConnection connection)
        {
            foreach (Dictionary<string, object> values in Read(connection, "ue_person", "ue_person_id"))
            {
                UePersonEx uePerson = new UePersonEx(m_bIsDalrivik);
                uePerson.InitDependentEntities();
                Fill(uePerson, values);
                UePersonList.Add(uePerson);
            }
            foreach (UePersonEx uePerson in UePersonList)
            {
                Func<Dictionary<string, object>, bool> ofPerson = v => Convert.ToInt32(v["ue_person_id"]) == uePerson.UePersonId;
                FillBedarf(uePerson.UeBedarfDbRow, uePerson.UeBedarfDbRowDalrivik, "ue_person_bedarf", Read(connection, "ue_person_bedarf", "bedarfsart_id").Where(ofPerson));
                Fill(uePerson.UePersonErwerbsiteDbRow, "ue_person_erwerbsit", "indx", Read(connection, "ue_person_erwerbsit", "indx").Where(ofPerson));
                foreach (Dictionary<string, object> values in Read(connection, "ue_person_albv", "ue_person_id").Where(ofPerson))
                {
                    Fill(uePerson.UePersonAlbv, values);
                }
                foreach (Dictionary<string, object> values in Read(connection, "ue_person_einkommen", "einkommensart_id").Where(ofPerson))
                {
                    UePersonEinkommen einkommen = uePerson.UePersonEinkommen.FirstOrDefault(e => e.EinkommensartId == Convert.ToInt32(values["einkommensart_id"]));
                    if (einkommen != null)
                    {
                        Fill(einkommen, values);
                    }
                }
            }
        }

        // the rows of this version in a dependent table, as column -> value
        private List<Dictionary<string, object>> Read(DbConnection connection, string sTableName, string sOrderBy)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT * FROM " + sTableName + " WHERE sh_dossier_id = @sh_dossier_id AND version = @version ORDER BY " + sOrderBy;
                AddKeyParameters(command);
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> values = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            values[reader.GetName(i)] = reader.GetValue(i);
                        }
                        rows.Add(values);
                    }
                }
            }
            return rows;
        }

        private void AddKeyParameters(DbCommand command)
        {
            AddParameter(command, "sh_dossier_id", ShDossierId);
            AddParameter(command, "version", Version);
        }

        private static void AddParameter(DbCommand command, string sName, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = sName;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        private static void Fill(CDbRow dbRow, Dictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> value in values)
            {
                dbRow.GetDbValue(value.Key).Value = value.Value;
            }
        }

        private static void Fill(RowBase entity, Dictionary<string, object> values)
        {
            Fill(entity.DbRow, values);
            entity.IsNew = false;
        }

        private static void Fill(Dictionary<int, CDbRow> rows, string sTableName, string sIdColumn, IEnumerable<Dictionary<string, object>> rowValues)
        {
            foreach (Dictionary<string, object> values in rowValues)
            {
                int nId = Convert.ToInt32(values[sIdColumn]);
                if (!rows.ContainsKey(nId))
                {
                    rows[nId] = NewRow(sTableName, sIdColumn, nId);
                }
                Fill(rows[nId], values);
            }
        }

        // the needs; in the Dalrivik variant those of the SSR (121-123) into the SSR's rows
        private static void FillBedarf(Dictionary<int, CDbRow> rows, Dictionary<int, CDbRow> rowsSSR, string sTableName, IEnumerable<Dictionary<string, object>> rowValues)
        {
            foreach (Dictionary<string, object> values in rowValues)
            {
                int nId = Convert.ToInt32(values["bedarfsart_id"]) - c_nBedarfsartSSR;
                if (rowsSSR != rows && rowsSSR.ContainsKey(nId))
                {
                    Fill(rowsSSR[nId], values);
                }
                else
                {
                    Fill(rows, sTableName, "bedarfsart_id", new[] { values });
                }
            }
        }

        /// <summary>
        /// After the dossier row was inserted: the address (a new one gets its key), its link to the dossier
        /// version and the dependent rows.
        /// </summary>
        public bool InsertDependentEntities(DbTransaction dbTransaction)
        {
            if (Adresse.IsNew)
            {
                if (Adresse.AdresseId == 0 && !Adresse.QueryNewKey())
                {
                    return false;
                }
                // the address belongs to the user who saves the dossier (the Adressen topic lists own ones by mut_usr)
                Adresse.DbRow.GetDbValue("mut_usr").Value = MutUsr;
                Write(Adresse.DbRow.InsertDb(dbTransaction), Adresse.DbRow);
            }
            CDbKey linkKey = new CDbKey();
            linkKey.AddKeyElement("sh_dossier_id", typeof(int));
            linkKey.AddKeyElement("version", typeof(int));
            CDbRow link = RowBase.CreateRow("sh_dossier_adresse", linkKey);
            SetKey(link);
            link.GetDbValue("adresse_id").Value = Adresse.AdresseId;
            Write(link.InsertDb(dbTransaction), link);
            return WriteDependentRows(dbTransaction);
        }

        /// <summary>
        /// After the dossier row was updated: the address (refused if someone changed it meanwhile) and the
        /// dependent rows, which replace those stored.
        /// </summary>
        public bool UpdateDependentEntities(DbTransaction dbTransaction)
        {
            Write(Adresse.DbRow.UpdateDb(dbTransaction), Adresse.DbRow);
            foreach (string sTableName in s_DependentTables)
            {
                DbCommandHelper.Execute(null, dbTransaction, "DELETE FROM " + sTableName + " WHERE sh_dossier_id = @p0 AND version = @p1", ShDossierId, Version);
            }
            return WriteDependentRows(dbTransaction);
        }

        // a refused write (e.g. a row changed by another user) ends the save; the caller rolls back and shows the message
        private static void Write(bool bOk, CDbRow dbRow)
        {
            if (!bOk)
            {
                throw new DBConcurrencyException(dbRow.LastErrorMessage);
            }
        }

        private bool WriteDependentRows(DbTransaction dbTransaction)
        {
            // the members are numbered by their place in the list, as the sections address them
            UePersonList.RemoveAll(p => p.Deleted);
            HhPersonList.RemoveAll(p => p.Deleted);
            for (int i = 0; i < UePersonList.Count; i++)
            {
                UePersonList[i].UePersonId = i + 1;
            }
            for (int i = 0; i < HhPersonList.Count; i++)
            {
                HhPersonList[i].HhPersonId = i + 1;
            }
            foreach (CDbRow dbRow in RowsToWrite())
            {
                SetKey(dbRow);
                if (dbRow.HasDbValue("ins_dat") && dbRow.GetDbValue("ins_dat").IsNull)
                {
                    dbRow.GetDbValue("ins_dat").Value = DateTime.Now;
                }
                Write(dbRow.InsertDb(dbTransaction), dbRow);
            }
            foreach (RowBase entity in new RowBase[] { Antragsteller, AntragstellerAlbv }.Concat(UePersonList).Concat(HhPersonList).Concat(AntragstellerEinkommenList))
            {
                entity.IsNew = false;
                entity.Modified = false;
            }
            foreach (ShMassnahme massnahme in ShMassnahmeList)
            {
                massnahme.IsNew = massnahme.Deleted;
            }
            Adresse.IsNew = false;
            IsNew = false;
            return true;
        }

        private IEnumerable<CDbRow> RowsToWrite()
        {
            yield return Antragsteller.DbRow;
            IEnumerable<CDbRow> valueRows = new[] { AntragstellerAlbv.DbRow }
                .Concat(AntragstellerBedarfeDbRow.Values).Concat(AntragstellerErwerbsiteDbRow.Values).Concat(AuszahlungMonateDbRow.Values)
                .Concat(ShAusgabenDbRow.Values).Concat(ShBedarfeDbRow.Values).Concat(ShMerkmalDbRow.Values).Concat(ShDossierZusatzfeldDbRow.Values)
                .Concat(ShWbslEinkommenList.Values).Concat(ShZusatzeinkommenDbRow.Values).Concat(AntragstellerEinkommenList.Select(e => e.DbRow))
                .Concat(RowsSSR(AntragstellerBedarfeDbRow, AntragstellerBedarfeDalrivikDbRow));
            foreach (CDbRow dbRow in valueRows.Where(HasValues))
            {
                yield return dbRow;
            }
            foreach (ShMassnahme massnahme in ShMassnahmeList.Where(m => !m.Deleted))
            {
                yield return massnahme.DbRow;
            }
            foreach (UePersonEx uePerson in UePersonList)
            {
                yield return uePerson.DbRow;
                IEnumerable<CDbRow> personRows = new[] { uePerson.UePersonAlbv.DbRow }.Concat(uePerson.UeBedarfDbRow.Values).Concat(RowsSSR(uePerson.UeBedarfDbRow, uePerson.UeBedarfDbRowDalrivik))
                    .Concat(uePerson.UePersonErwerbsiteDbRow.Values).Concat(uePerson.UePersonEinkommen.Select(e => e.DbRow));
                foreach (CDbRow dbRow in personRows.Where(HasValues))
                {
                    dbRow.GetDbValue("ue_person_id").Value = uePerson.UePersonId;
                    yield return dbRow;
                }
            }
            foreach (HhPerson hhPerson in HhPersonList)
            {
                yield return hhPerson.DbRow;
            }
        }

        // the SSR's rows of the needs where they are rows of their own (Dalrivik)
        private static IEnumerable<CDbRow> RowsSSR(Dictionary<int, CDbRow> rows, Dictionary<int, CDbRow> rowsSSR)
        {
            return rowsSSR == rows ? Enumerable.Empty<CDbRow>() : rowsSSR.Values;
        }

        // a row with a value besides its key and its bookkeeping columns
        private static bool HasValues(CDbRow dbRow)
        {
            return dbRow.DbValues.Any(v => !v.IsNull && dbRow.DbKey.GetDbValue(v.AttributeName) == null
                && v.AttributeName != "ins_dat" && v.AttributeName != DBC_MUT_DAT && v.AttributeName != "mut_usr");
        }

        private void SetKey(CDbRow dbRow)
        {
            dbRow.GetDbValue("sh_dossier_id").Value = ShDossierId;
            dbRow.GetDbValue("version").Value = Version;
        }

        /// <summary>
        /// Inserts (a new version: with its address on the first version, which also draws the Dossiernummer) or
        /// updates the dossier with all that belongs to it, in the caller's transaction.
        /// </summary>
        public bool SaveAll(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, bool bLoadForView, bool bFirstVersion)
        {
            DbRow.DbObjectFactory = dbObjectFactory;
            Adresse.DbRow.DbObjectFactory = dbObjectFactory;
            if (IsNew)
            {
                if (bFirstVersion)
                {
                    Dossiernummer = (int)BoDossier.GetDossiernummerBySequence(dbObjectFactory);
                }
                else
                {
                    Adresse.IsNew = false;
                }
                Write(DbRow.InsertDb(dbTransaction), DbRow);
                return InsertDependentEntities(dbTransaction);
            }
            Write(DbRow.UpdateDb(dbTransaction), DbRow);
            return UpdateDependentEntities(dbTransaction);
        }

        /// <summary>
        /// The dossier and its address are written as new rows at the next save.
        /// </summary>
        public void SetNew()
        {
            IsNew = true;
            Adresse.IsNew = true;
        }

        /// <summary>
        /// Empties the section "Verwaltung der Leistungen" (its values and the monthly payments) of this dossier
        /// version before it is saved (a copy of the current version starts without them).
        /// </summary>
        public void DeleteSektionVerwaltung(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            foreach (string sColumn in new[] { "antragsart_id", "b_frueher_unterstuetzt", "b_bezug_stichtag", "b_ueberbrueckung", "beendigungsgrund_id",
                "dauer_unterstuetzung_mt", "betrag_zugesprochen", "dat_erste_auszahlung", "betrag_tot_auszahlungen", "betrag_tot_ausz_krankheit",
                "dat_letzte_zahlung", "dat_abgeschlossen" })
            {
                DbRow.GetDbValue(sColumn).Value = null;
            }
            foreach (CDbRow dbRow in AuszahlungMonateDbRow.Values)
            {
                dbRow.GetDbValue("betrag").Value = null;
            }
        }

        /// <summary>
        /// Empties the incomes of the applicant and of the members of the support unit before the version is saved.
        /// </summary>
        public void DeleteEinkommen(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            foreach (RowBase einkommen in AntragstellerEinkommenList.Cast<RowBase>().Concat(UePersonList.SelectMany(p => p.UePersonEinkommen)))
            {
                einkommen.DbRow.GetDbValue("betrag").Value = null;
                einkommen.DbRow.GetDbValue("b_in_abklaerung").Value = null;
            }
        }

        /// <summary>
        /// A new member of the support unit at the end of the list.
        /// </summary>
        public UePersonEx AddUePersonEx()
        {
            UePersonEx uePerson = new UePersonEx(m_bIsDalrivik);
            uePerson.InitDependentEntities();
            uePerson.ShDossierId = ShDossierId;
            uePerson.Version = Version;
            uePerson.UePersonId = UePersonList.Count == 0 ? 1 : UePersonList.Max(p => p.UePersonId) + 1;
            UePersonList.Add(uePerson);
            UePersonAdded?.Invoke(this, EventArgs.Empty);
            return uePerson;
        }

        /// <summary>
        /// A new member of the household at the end of the list.
        /// </summary>
        public HhPerson AddHhPerson()
        {
            HhPerson hhPerson = new HhPerson();
            hhPerson.ShDossierId = ShDossierId;
            hhPerson.Version = Version;
            hhPerson.HhPersonId = HhPersonList.Count == 0 ? 1 : HhPersonList.Max(p => p.HhPersonId) + 1;
            HhPersonList.Add(hhPerson);
            return hhPerson;
        }

        /// <summary>
        /// Gross need less the support unit's income, as the budget computes it; 0 for a WBSL benefit type.
        /// </summary>
        public double CalcNettobedarf()
        {
            return BoDossier.IsWbsl(ShLeistungsartId, Program.s_dbObjectFactory) ? 0 : CalcBruttoBedarf() - GetEinkommenUeTotal(BerSkos2005 == 1);
        }

        /// <summary>
        /// The needs of the budget: with SKOS 2005 the needs 4, 5, 8-13, 15, 16 and 18 less the sanction (14), else the
        /// needs 1-12; the income allowance (17) is no need.
        /// </summary>
        public double CalcBruttoBedarf()
        {
            int[] needs = BerSkos2005 == 1 ? new[] { 4, 5, 8, 9, 10, 11, 12, 13, 15, 16, 18 } : Enumerable.Range(1, 12).ToArray();
            return needs.Sum(n => Betrag(ShBedarfeDbRow[n])) - (BerSkos2005 == 1 ? Betrag(ShBedarfeDbRow[14]) : 0);
        }

        /// <summary>
        /// The incomes that the applicant and, if the support unit has further incomes, its members have (answer 1);
        /// with SKOS 2005 less the income allowance (need 17).
        /// </summary>
        public double GetEinkommenUeTotal(bool bBerSkos2005)
        {
            IEnumerable<CDbRow> incomes = AntragstellerEinkommenList.Select(e => e.DbRow);
            if (WeitereUeEinkommen == 1)
            {
                incomes = incomes.Concat(UePersonList.Where(p => !p.Deleted).SelectMany(p => p.UePersonEinkommen).Select(e => e.DbRow));
            }
            return incomes.Where(r => Equals(r.GetDbValue("b_in_abklaerung").Value, 1)).Sum(Betrag) - (bBerSkos2005 ? Betrag(ShBedarfeDbRow[17]) : 0);
        }

        private static double Betrag(CDbRow dbRow)
        {
            return (double?)dbRow.GetDbValue("betrag").Value ?? 0;
        }

        public double GetTotalMIZ_SSR()
        {
            return GetTotalSSR(ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_MIT_HINDERNIS);
        }

        public double GetTotalIZU_SSR()
        {
            return GetTotalSSR(ShBedarfeDbTable.AntragstellerBedarfId.CONST_INTEGRATIONSZULAGE_OHNE_HINDERNIS);
        }

        public double GetTotalEFB_SSR()
        {
            return GetTotalSSR(ShBedarfeDbTable.AntragstellerBedarfId.CONST_EINKOMMENSFUER_BEDARF);
        }

        // the SSR's proposal of a need: the amounts of the applicant and the members who get it (answer 1)
        private double GetTotalSSR(int nBedarfsartId)
        {
            return new[] { AntragstellerBedarfeDalrivikDbRow[nBedarfsartId] }.Concat(UePersonList.Where(p => !p.Deleted).Select(p => p.UeBedarfDbRowDalrivik[nBedarfsartId]))
                .Where(r => Equals(r.GetDbValue("b_in_abklaerung").Value, 1)).Sum(Betrag);
        }

        /// <summary>
        /// From 2016 the kind of social assistance (1 WSH, 40 refugees, 50 asylum) follows the applicant's residence
        /// status: asylum seekers (N) belong to the asylum kind, provisionally admitted persons (F) to the refugee or
        /// asylum kind, holders of a B permit to WSH or the refugee kind, all others to WSH. The kind that the status
        /// asks for, or null where the kind fits (or the dossier has no kind of social assistance or no status).
        /// </summary>
        public int? GetNewShLeistungsartFromAufenthaltStatus(int? nJahr)
        {
            int? nStatus = Antragsteller.AufenthaltsstatusId;
            if (nJahr < 2016 || !nStatus.HasValue || !(BoShLeistungsart.IsWSH(ShLeistungsartId) || BoShLeistungsart.IsFluestat_Asylstat(ShLeistungsartId)))
            {
                return null;
            }
            int[] naFitting = nStatus == 6 ? new[] { 50 } : nStatus == 5 ? new[] { 50, 40 } : nStatus == 3 ? new[] { 1, 40 } : new[] { 1 };
            return naFitting.Contains(ShLeistungsartId.Value) ? (int?)null : naFitting[0];
        }

        // the kind that the applicant's section committed (its field may have written it already) is announced to the
        // sections
        public void SetLeistungsartWithNeubezuegerInit(int? nShLeistungsartId)
        {
            DbRow.GetDbValue("sh_leistungsart_id").Value = nShLeistungsartId;
            OnLeistungsartChanged(EventArgs.Empty);
        }

        public void OnUePersonUpdated(UePersonChangedEventArgs e)
        {
            UePersonUpdated?.Invoke(this, e);
        }

        public void OnUePersonDeleted(EventArgs e)
        {
            UePersonDeleted?.Invoke(this, e);
        }

        public void OnHhPersonUpdated(HhPersonChangedEventArgs e)
        {
            HhPersonUpdated?.Invoke(this, e);
        }

        public void OnHhPersonDeleted(EventArgs e)
        {
            HhPersonDeleted?.Invoke(this, e);
        }

        public void OnEinkommenBetragChanged(EventArgs e)
        {
            EinkommenBetragChanged?.Invoke(this, e);
        }
    }
}
