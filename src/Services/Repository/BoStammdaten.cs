using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Concevis.Data.Common;

namespace EVSARA.Services.Repository
{
    public static class BoStammdaten
    {
        /// <summary>
        /// The tables that the master-data update writes, with their key columns.
        /// </summary>
        private static readonly Dictionary<string, string[]> s_dictStammdatenTabellen = new Dictionary<string, string[]>
        {
            { "gemeinde", new[] { "gemeinde_id" } },
            { "plz", new[] { "plz_id" } },
            { "kanton", new[] { "kanton_id" } },
            { "kanton_bez", new[] { "kanton_id", "sprache_id" } },
            { "land", new[] { "land_id" } },
            { "land_bez", new[] { "land_id", "sprache_id" } },
            { "beruf", new[] { "beruf_id" } },
            { "beruf_bez", new[] { "beruf_id", "sprache_id" } },
            { "sozialleistungstraeger", new[] { "sozialleistungstraeger_id" } }
        };

        private const string c_sOptionStand = "stammdaten_stand";

        /// <summary>
        /// The occupation's name in the language, its male or female form for the sex (1, 2) where there is one; empty
        /// if there is none.
        /// </summary>
        public static string GetBerufBezeichnung(string sBerufId, int nSpracheId, int nGeschlechtId, CDbObjectFactory dbObjectFactory)
        {
            return GetBezeichnung(dbObjectFactory, "beruf", "t.beruf_id = @p0", sBerufId, nSpracheId, null,
                "COALESCE(CASE @p3 WHEN 1 THEN b.bezeichnung_m WHEN 2 THEN b.bezeichnung_w END, b.bezeichnung)", nGeschlechtId);
        }

        /// <summary>
        /// The place of the postcode (its plz_id as text, as the postcode search and lookup give it) valid in the survey year
        /// (any year if none); empty if there is none.
        /// </summary>
        public static string GetGemeindeBezeichnung(string sPlzId, int? nErhebungsjahr, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            int nPlzId;
            return int.TryParse(sPlzId, out nPlzId) ? Convert.ToString(DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT ort FROM v_plz WHERE plz_id = @p0"
                + " AND (@p1 = 0 OR ((dat_von IS NULL OR year(dat_von) <= @p1) AND (dat_bis IS NULL OR year(dat_bis) >= @p1)))", nPlzId, nErhebungsjahr ?? 0)) : string.Empty;
        }

        public static string GetGeschlechtBez(int? nGeschlechtId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            return GetBezeichnung(dbObjectFactory, "geschlecht", "t.geschlecht_id = @p0", nGeschlechtId, spracheId.Value, null);
        }

        /// <summary>
        /// The name of the canton or country with this code, valid in the survey year; empty if there is none.
        /// </summary>
        public static string GetKantonLandBezeichnung(string sCode, int nSpracheId, int? nErhebungsjahr, CDbObjectFactory dbObjectFactory)
        {
            return GetBezeichnung(dbObjectFactory, "kanton_land", "t.code = @p0", sCode, nSpracheId, nErhebungsjahr);
        }

        /// <summary>
        /// The name of the country with this code, valid in the survey year; empty if there is none.
        /// </summary>
        public static string GetLandBezeichnung(string sCode, int nSpracheId, int? nErhebungsjahr, CDbObjectFactory dbObjectFactory)
        {
            return GetBezeichnung(dbObjectFactory, "land", "t.code = @p0", sCode, nSpracheId, nErhebungsjahr);
        }

        public static string GetVerwandtschaftsgradBez(int? nVerwandtschaftsgradId, CDbValueInt32 spracheId, CDbObjectFactory dbObjectFactory)
        {
            return GetBezeichnung(dbObjectFactory, "verwandtschaftsgrad", "t.verwandtschaftsgrad_id = @p0", nVerwandtschaftsgradId, spracheId.Value, null);
        }

        // the label (v_<table>_bez b, sLabel of it) in the language of the row of v_<table> t that sWhere (value @p0)
        // finds, valid in the year if one is given; empty for none or no value. sLabel may use @p3 (label parameter).
        private static string GetBezeichnung(CDbObjectFactory dbObjectFactory, string sTable, string sWhere, object value, object spracheId, int? nJahr,
            string sLabel = "b.bezeichnung", int nLabelParameter = 0)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return Convert.ToString(DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT " + sLabel + " FROM v_" + sTable + " t JOIN v_" + sTable + "_bez b ON b." + sTable + "_id = t." + sTable + "_id"
                + " WHERE " + sWhere + " AND b.sprache_id = @p1 AND (@p2 = 0 OR ((t.dat_von IS NULL OR year(t.dat_von) <= @p2) AND (t.dat_bis IS NULL OR year(t.dat_bis) >= @p2)))",
                value, spracheId, nJahr ?? 0, nLabelParameter));
        }

        /// <summary>
        /// The stand (yyyy-MM-dd) of the master data in the database (db_option stammdaten_stand); empty before the
        /// first update.
        /// </summary>
        public static string GetStammdatenStand(CDbObjectFactory dbObjectFactory)
        {
            return Convert.ToString(DbCommandHelper.Scalar(dbObjectFactory, null, "SELECT option_value FROM db_option WHERE option_name = @p0", c_sOptionStand));
        }

        /// <summary>
        /// Writes the master data (root with Stand; one element Tabelle per table, Name = table, one element Zeile per
        /// row with its columns as attributes, empty = NULL) in one transaction: a row whose key is missing is inserted,
        /// a row that differs is updated (mut_usr, mut_dat where the table has them), then the stand is stored. Tables
        /// other than the master-data tables and unknown columns are refused. reportProgress gets percent and the
        /// table's Bezeichnung before each table. Returns the number of rows inserted or changed.
        /// </summary>
        public static int UpdateStammdaten(CDbObjectFactory dbObjectFactory, int nBenutzerNr, XElement stammdaten, Action<int, string> reportProgress)
        {
            List<XElement> tabellen = stammdaten.Elements("Tabelle").ToList();
            int nChanged = 0;
            using (DbConnection connection = dbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    for (int i = 0; i < tabellen.Count; i++)
                    {
                        string sTable = (string)tabellen[i].Attribute("Name");
                        string[] saKeys;
                        if (sTable == null || !s_dictStammdatenTabellen.TryGetValue(sTable, out saKeys))
                        {
                            throw new InvalidDataException("Keine Stammdatentabelle: " + sTable);
                        }
                        reportProgress(100 * i / tabellen.Count, (string)tabellen[i].Attribute("Bezeichnung") ?? sTable);

                        Dictionary<string, Type> columns = GetColumns(transaction, sTable);
                        foreach (XElement zeile in tabellen[i].Elements("Zeile"))
                        {
                            nChanged += WriteRow(transaction, sTable, saKeys, columns, zeile, nBenutzerNr);
                        }
                        if (saKeys.Length == 1 && columns[saKeys[0]] == typeof(int))
                        {
                            // new keys that the program makes must not meet the service's rows
                            DbCommandHelper.Execute(dbObjectFactory, transaction, "UPDATE key_generator SET last_key = (SELECT MAX(" + saKeys[0] + ") FROM " + sTable + ") WHERE table_name = @p0 AND last_key < (SELECT MAX(" + saKeys[0] + ") FROM " + sTable + ")", sTable);
                        }
                    }
                    if (DbCommandHelper.Execute(dbObjectFactory, transaction, "UPDATE db_option SET option_value = @p0 WHERE option_name = @p1", (string)stammdaten.Attribute("Stand"), c_sOptionStand) == 0)
                    {
                        DbCommandHelper.Execute(dbObjectFactory, transaction, "INSERT INTO db_option (option_name, option_value) VALUES (@p1, @p0)", (string)stammdaten.Attribute("Stand"), c_sOptionStand);
                    }
                    transaction.Commit();
                }
            }
            return nChanged;
        }

        // the columns of the table and their types
        private static Dictionary<string, Type> GetColumns(DbTransaction transaction, string sTable)
        {
            Dictionary<string, Type> columns = new Dictionary<string, Type>();
            using (DbCommand command = DbCommandHelper.Command(null, transaction, "SELECT * FROM " + sTable + " WHERE 1 = 0"))
            using (DbDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    columns[reader.GetName(i)] = reader.GetFieldType(i);
                }
            }
            return columns;
        }

        // inserts or updates one row; 1 if it was written, 0 if it was as given
        private static int WriteRow(DbTransaction transaction, string sTable, string[] saKeys, Dictionary<string, Type> columns, XElement zeile, int nBenutzerNr)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (XAttribute attribute in zeile.Attributes())
            {
                string sColumn = attribute.Name.LocalName;
                if (!columns.ContainsKey(sColumn))
                {
                    throw new InvalidDataException(sTable + ": keine Spalte " + sColumn);
                }
                values[sColumn] = attribute.Value == string.Empty ? DBNull.Value : Convert.ChangeType(attribute.Value, columns[sColumn], CultureInfo.InvariantCulture);
            }
            object[] keyValues = saKeys.Select(sKey => values[sKey]).ToArray();
            string sWhere = string.Join(" AND ", saKeys.Select((sKey, i) => sKey + " = @p" + i));
            List<string> dataColumns = values.Keys.Except(saKeys).ToList();

            bool bExists = false;
            bool bEqual = true;
            using (DbCommand command = DbCommandHelper.Command(null, transaction, "SELECT " + string.Join(", ", saKeys.Concat(dataColumns)) + " FROM " + sTable + " WHERE " + sWhere, keyValues))
            using (DbDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    bExists = true;
                    for (int i = 0; i < dataColumns.Count; i++)
                    {
                        bEqual &= Equals(reader.GetValue(saKeys.Length + i), values[dataColumns[i]]);
                    }
                }
            }
            if (bExists && bEqual)
            {
                return 0;
            }

            if (columns.ContainsKey("mut_usr"))
            {
                values["mut_usr"] = nBenutzerNr;
            }
            if (columns.ContainsKey("mut_dat"))
            {
                values["mut_dat"] = DateTime.Now;
            }
            if (bExists)
            {
                List<string> setColumns = values.Keys.Except(saKeys).ToList();
                DbCommandHelper.Execute(null, transaction, "UPDATE " + sTable + " SET " + string.Join(", ", setColumns.Select((sColumn, i) => sColumn + " = @p" + (saKeys.Length + i))) + " WHERE " + sWhere,
                    keyValues.Concat(setColumns.Select(sColumn => values[sColumn])).ToArray());
            }
            else
            {
                if (columns.ContainsKey("ins_dat"))
                {
                    values["ins_dat"] = DateTime.Now;
                }
                List<string> insertColumns = values.Keys.ToList();
                DbCommandHelper.Execute(null, transaction, "INSERT INTO " + sTable + " (" + string.Join(", ", insertColumns) + ") VALUES (" + string.Join(", ", insertColumns.Select((sColumn, i) => "@p" + i)) + ")",
                    insertColumns.Select(sColumn => values[sColumn]).ToArray());
            }
            return 1;
        }
    }
}
