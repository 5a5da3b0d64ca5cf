/*
 * Gathers the database access for the tests. Each public method builds SQL text or a
 * stored-procedure call, runs it through a connection or command from Program.s_dbObjectFactory,
 * and returns results as a return value or through ref parameters. GetHashValueForTable calls
 * dbo.sp_get_hash_value for one dossier's rows. Other methods read filter definitions, help texts,
 * validation messages and catalog overviews, or update a test row's status. No state is kept
 * between calls, and each method opens its own connection. The private helpers build the
 * comma-separated lists used for excluded columns and IN lists.
 */
using Concevis.Data.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace EVSARA.Tests.Utils
{
	/// <summary>
	/// The test files for the SQL Testings.
	/// </summary>
	public static class TestSqlHelper
	{		
		/// <summary>
		/// Returns the dossier id for the given dossier number and version.
		/// </summary>
		public static System.Nullable<int> GetDossierId(int nDossierNummer, int nDossierVersion)
		{
			// Starts as null; the result is whatever CDbHelper.ExecuteScalar leaves in it after
			// querying that version and dossier number.
			int? nDossierId = null;

			string sQuery = string.Format(@"SELECT sh_dossier_id FROM sh_dossier WHERE version = {0} AND dossiernummer = {1} ", nDossierVersion, nDossierNummer);
			CDbHelper.ExecuteScalar(Program.s_dbObjectFactory, sQuery, ref nDossierId);
			return nDossierId;
		}

		/// <summary>
		/// Erzeugt einen Hashwert für Tabellen Testee.
		/// </summary>
		public static string GetHashValueForTable(TestDefaultForTable tableTestee, int nDossierId, int nDossierVersion)
		{
			string sHashValue = string.Empty;
			// The dossier id is the key value by default; only the adresse branch below replaces
			// it.
			int? nPrimaryKeyValue = nDossierId;
			string sMoreKeyNamesWithValuesString = string.Empty;

			//temporarye ausnahme für Adressen
			if (tableTestee.Tablename == "adresse")
			{
				// Address rows are linked through sh_dossier_adresse, so their key is that
				// dossier's adresse_id for the given version rather than the dossier id.
				string sQuery = string.Format(
					@"SELECT adresse_id FROM sh_dossier_adresse
							WHERE sh_dossier_adresse.version = {0} AND sh_dossier_adresse.sh_dossier_id = {1} ", 
					nDossierVersion, nDossierId);

				CDbHelper.ExecuteScalar(Program.s_dbObjectFactory, sQuery, ref nPrimaryKeyValue);
				
			}

			// Without a key value no procedure is called and the method returns an empty string.
			if (nPrimaryKeyValue.HasValue)
			{
				// Each DefaultValues attribute becomes an excluded column, so attributes col1 and
				// col2 give "col1,col2". DefaultValues must not be null here.
				string sCharSeparatedList = TestSqlHelper.GetCharacterSeparatedList(tableTestee.DefaultValues, ',');

				using (var connection = Program.s_dbObjectFactory.CreateConnection())
				{
					var command = connection.CreateCommand();
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = "dbo.sp_get_hash_value";

					DbParameter parameter = command.CreateParameter();
					parameter.ParameterName = "@primaryKeyValue";
					parameter.DbType = DbType.Int32;
					parameter.Value = nPrimaryKeyValue.Value;
					command.Parameters.Add(parameter);

					parameter = command.CreateParameter();
					parameter.ParameterName = "@tablename";
					parameter.Value = tableTestee.Tablename;
					parameter.DbType = DbType.String;
					command.Parameters.Add(parameter);

					parameter = command.CreateParameter();
					parameter.ParameterName = "@primaryKeyName";
					// A null or blank PrimaryKeyName falls back to sh_dossier_id.
					parameter.Value = string.IsNullOrWhiteSpace(tableTestee.PrimaryKeyName) ? "sh_dossier_id" : tableTestee.PrimaryKeyName;
					parameter.DbType = DbType.String;
					command.Parameters.Add(parameter);

					parameter = command.CreateParameter();
					parameter.ParameterName = "@moreKeyNamesWithValue";
					// Always empty, so no extra key columns are passed.
					parameter.Value = sMoreKeyNamesWithValuesString;
					parameter.DbType = DbType.String;
					command.Parameters.Add(parameter);

					parameter = command.CreateParameter();
					parameter.ParameterName = "@exceptionColumns";
					parameter.Value = sCharSeparatedList;
					parameter.DbType = DbType.String;
					command.Parameters.Add(parameter);

					parameter = command.CreateParameter();
					parameter.ParameterName = "@orderByClause";
					parameter.Value = tableTestee.OrderBy;
					parameter.DbType = DbType.String;
					command.Parameters.Add(parameter);

					//über hasversion prüfen ob es sich um einen versionierten Datensatz handelt
					parameter = command.CreateParameter();
					parameter.ParameterName = "@hasVersion";
					// The procedure is told that every table except adresse is versioned.
					parameter.Value = tableTestee.Tablename != "adresse";
					parameter.DbType = DbType.Boolean;
					command.Parameters.Add(parameter);

					parameter = command.CreateParameter();
					parameter.ParameterName = "@version";
					parameter.DbType = DbType.Int32;
					parameter.Value = nDossierVersion;
					command.Parameters.Add(parameter);

					parameter = command.CreateParameter();
					parameter.ParameterName = "@delimiter";
					// Matches the comma used to build @exceptionColumns.
					parameter.Value = ',';  
					parameter.DbType = DbType.String;
					command.Parameters.Add(parameter);

					//Output Parameter
					parameter = new SqlParameter("@result", SqlDbType.NVarChar, 42);
					parameter.Direction = ParameterDirection.Output;
					command.Parameters.Add(parameter);

					try
					{
						command.Connection.Open();
						command.ExecuteNonQuery();
						command.Connection.Close();
						// A null or DBNull output leaves the empty string as the result.
						if (parameter.Value != null && parameter.Value != DBNull.Value)
						{
							sHashValue = (string)parameter.Value;
						}					
					}
					catch (Exception ex)
					{
						// Any failure, including one while opening the connection, is rethrown
						// with the procedure and table name and the original exception as the
						// inner exception.
						throw new Exception(string.Format("Der Command {0} konnt auf der Tabelle {1} nicht ausgeführt werden.", command.CommandText, tableTestee.Tablename), ex); 
					}
				}
			}
			return sHashValue;
		}

		/// <summary>
		/// Erstellt das Test File für die klassierung aus einem Dossier
		/// </summary>
		public static bool GetKlassierenTestDaten(int nDossierId, int nDossierVersion, ref DateTime? dtErsteZahlung, ref int? nErhebungsjahr)
		{
			bool bHasRows = false;

			// An aggregate without GROUP BY returns exactly one row, even when no dossier matches.
			// MIN skips NULLs, so the first column is the earliest first-payment date of the
			// dossier and its ue_person_albv rows. The second column is the dossier's year.
			string sSql = string.Format(
							@"SELECT 
									MIN(dat_erste_auszahlung),
									(SELECT jahr FROM sh_dossier WHERE version = {0} AND sh_dossier_id = {1})
									FROM 
									(
										SELECT dat_erste_auszahlung FROM sh_dossier WHERE version = {0} AND sh_dossier_id = {1}
										UNION
										SELECT dat_erste_auszahlung FROM ue_person_albv WHERE version = {0} AND sh_dossier_id = {1}

									) AS x ", nDossierVersion, nDossierId);

			using (var cmd = Program.s_dbObjectFactory.CreateCommand(sSql))
			{
				cmd.Connection.Open();
				var dr = cmd.ExecuteReader();
				if (dr.HasRows)
				{
					int nCount = 0;
					while (dr.Read())
					{
						nCount++;
						// Both outputs are reset for each row, so a NULL column yields null rather
						// than the caller's earlier value.
						dtErsteZahlung = null;
						nErhebungsjahr = null;

						//erste Zahlung
						if (!dr.IsDBNull(0))
						{
							dtErsteZahlung = dr.GetDateTime(0);
						}

						//erhebungsjahr/klassierungsjahr
						if (!dr.IsDBNull(1))
						{
							nErhebungsjahr = dr.GetInt32(1);
						}
					}
					// Because the aggregate yields a single row, this is true whenever the query
					// runs; both outputs may still be null when nothing matched.
					bHasRows = nCount == 1;
				}
			}
			return bHasRows;
		}

		/// <summary>
		/// Die Methode gibt den from und Where Teil der Query aus.
		/// </summary>
		public static bool GetSearchFilterParameter(string sFilterName, int nSpracheId, ref string sFrom, ref string sWhere)
		{
			bool bHasRows = false;

			// Looks up the FROM and WHERE text of the filter with the given name and language,
			// restricted to filter class 2. The name is passed as a parameter, while the language
			// id is formatted into the text.
			string sSql = string.Format(
							@"SELECT 
									c_filter.sql_from, c_filter.sql_where 
								FROM 
									c_filter_Bez
									JOIN c_filter ON c_filter_bez.filter_id = c_filter.filter_id
								 WHERE
								 filter_klasse_id = 2
								 AND sprache_id  = {0} 
								 AND c_filter_bez.bezeichnung = @filterName ", nSpracheId);

			using (var cmd = Program.s_dbObjectFactory.CreateCommand(sSql))
			{
				var parameter = cmd.CreateParameter();
				parameter.ParameterName = "@filterName";
				parameter.DbType = DbType.String;
				// A null name is sent as an empty string, so the parameter always has a value.
				parameter.Value = sFilterName ?? string.Empty;
				cmd.Parameters.Add(parameter);

				cmd.Connection.Open();
				var dr = cmd.ExecuteReader();
				if (dr.HasRows)
				{
					int nCount = 0;
					while (dr.Read())
					{
						nCount++;
						// The outputs are reset for each row, so with several matches they hold
						// the last row's text and the method returns false. With no match they
						// keep the caller's values.
						sFrom = string.Empty;
						sWhere = string.Empty;

						//die ids aus dem sql from
						if (!dr.IsDBNull(0))
						{
							sFrom = dr.GetString(0);
						}

						//die Ids aus dem sql Where
						if (!dr.IsDBNull(1))
						{
							sWhere = dr.GetString(1);
						}
					}
					bHasRows = nCount == 1;
				}
			}
			return bHasRows;
		}

		/// <summary>
		/// Die Methode führt die übergebene Suchabfrage aus und sammelt die Ids der Ergebnisse.
		/// </summary>
		public static void GetSearchFilterResult(string sQuery, ref List<int> nResultList)
		{
		
			// Runs sQuery as given and appends the first column of every row to nResultList,
			// skipping NULLs. The list is not cleared first, so results add to whatever it already
			// held. The first column must be an int, because GetInt32 reads it.
			using (var connection = Program.s_dbObjectFactory.CreateConnection())
			{
				connection.Open();
				var cmd = connection.CreateCommand();
				cmd.CommandText = sQuery;

				var dr2 = cmd.ExecuteReader();
				if (dr2.HasRows)
					{
						while (dr2.Read())
						{
							if (!dr2.IsDBNull(0))
							{
								nResultList.Add(dr2.GetInt32(0));
							}
						}
				}
				connection.Close();

			}


		}

		/// <summary>
		/// Die Methode gibt eine Liste für den HelpNamen
		/// </summary>
		public static void GetHelpNames(List<int> helpIdList, ref List<string> nResultList)
		{
			// An empty list skips the query, which would otherwise end in an empty IN ().
			if (helpIdList.Count > 0)
			{				
				// For example, ids 4 and 9 give help_id IN (4,9). ISNULL turns a missing name into
				// an empty string, so every returned row adds an entry, in the order the database
				// returns the rows.
				string sSql = string.Format("SELECT IsNUll(bezeichnung, '') FROM str_help_text WHERE help_id IN ({0})", GetInStringFromList(helpIdList));

				using (var connection = Program.s_dbObjectFactory.CreateConnection())
				{
					connection.Open();
					var cmd = connection.CreateCommand();				
					cmd.CommandText = sSql; 

					var dr2 = cmd.ExecuteReader();
					if (dr2.HasRows)
					{
						while (dr2.Read())
						{
							if (!dr2.IsDBNull(0))
							{
								nResultList.Add(dr2.GetString(0));
							}
						}
					}
					connection.Close();
				}
			}
		}

		/// <summary>
		/// Die Methode gibt eine Liste von Testdaten für die Helptexte zurück, deren Id in der übergebenen Liste enthalten ist (alle, wenn die Liste leer ist)
		/// </summary>
		public static void GetHelpTextTestValues(List<int> notInHelpIdList, ref Dictionary<int, Tuple<string, string>> oDataValues)
		{
			// An empty list selects all rows through 1 = 1; otherwise only the listed ids are
			// selected, so [3,5] gives help_id IN (3,5). Ordering by id and then language puts a
			// language-1 row before the language-2 row of the same id.
			string sSql = string.Format(@"SELECT help_id, help_text, sprache_id FROM str_help_text WHERE {0} ORDER BY help_id, sprache_id ",
				notInHelpIdList.Count() > 0 ? string.Format("help_id IN ({0})", GetInStringFromList(notInHelpIdList)) : "1 = 1");

			using (var connection = Program.s_dbObjectFactory.CreateConnection())
			{
				connection.Open();
				var cmd = connection.CreateCommand();
				cmd.CommandText = sSql;

				var dr2 = cmd.ExecuteReader();
				string sHelpTextDeu = string.Empty;
				if (dr2.HasRows)
				{
					while (dr2.Read())
					{
						if (!dr2.IsDBNull(0) && !dr2.IsDBNull(2))
						{
							// The language-1 text is held until the next language-2 row.
							if (dr2.GetInt32(2) == 1 && !dr2.IsDBNull(1))
							{
								sHelpTextDeu = dr2.GetString(1);
							}

							if (dr2.GetInt32(2) == 2 && !dr2.IsDBNull(1))
							{
								// Each language-2 row adds one entry keyed by help_id, pairing the
								// held language-1 text with this row's text. A help_id that occurs
								// twice makes Dictionary.Add throw.
								oDataValues.Add(dr2.GetInt32(0), new Tuple<string, string>(sHelpTextDeu, dr2.GetString(1)));
								sHelpTextDeu = string.Empty;
							}
						}
					}					
				}

				connection.Close();
			}
		}

		/// <summary>
		/// Gibt die aktuellen Daten für die Plausimeldungen in ein Dictionary. Key ist hier die Id der Plausimeldung, (string = varNo, string = Fehlermeldung, string = Fehlermeldung der zweiten Sprache)
		/// </summary>
		public static void GetPlausmeldungTestValues(ref Dictionary<int, Tuple<string, string, string>> oDataValues, ref string sError)
		{
			// Reads every validation message with its varno and its text in each language.
			// Ordering by message id and then language puts the language-1 row before the
			// language-2 row of the same message.
			string sSql = @"SELECT 
	v_plausimeldung.plausimeldung_id,
	v_plausimeldung.varno,
	v_plausimeldung_bez.meldung,
	v_plausimeldung_bez.sprache_id
FROM
	v_plausimeldung
	JOIN v_plausimeldung_bez ON v_plausimeldung_bez.plausimeldung_id = v_plausimeldung.plausimeldung_id
ORDER BY v_plausimeldung.plausimeldung_id, v_plausimeldung_bez.sprache_id";

			using (var connection = Program.s_dbObjectFactory.CreateConnection())
			{
				connection.Open();
				var cmd = connection.CreateCommand();
				cmd.CommandText = sSql;

				var dr2 = cmd.ExecuteReader();
				string sVarNo = string.Empty;
				string sFehlerMeldung = string.Empty;
				if (dr2.HasRows)
				{
					while (dr2.Read())
					{
						if (!dr2.IsDBNull(0) && !dr2.IsDBNull(2))
						{
							// The language-1 row supplies the varno and the first-language
							// message, and both are held for the following language-2 row.
							if (dr2.GetInt32(3) == 1 && !dr2.IsDBNull(1))
							{
								sVarNo = dr2.GetString(1);
								sFehlerMeldung = dr2.GetString(2);
							}

							if (dr2.GetInt32(3) == 2 && !dr2.IsDBNull(1))
							{
								// An id already in the dictionary is reported by appending a line
								// to sError instead of throwing, so the other messages are still
								// collected.
								if (oDataValues.ContainsKey(dr2.GetInt32(0)))
								{
									sError +=  string.Format("Fehler in GetPlausmeldungTestValues die Varno und Texte der Plausimeldung mit der Id {0} konnte nicht hinzugefügt werden.", dr2.GetInt32(0)) + Environment.NewLine;
								}
								else
								{
									// The entry takes the varno and message from the held
									// language-1 row and the second-language message from this
									// row.
									oDataValues.Add(dr2.GetInt32(0), new Tuple<string, string, string>(sVarNo, sFehlerMeldung, dr2.GetString(2)));
								}							
								// Clearing after each language-2 row keeps a held text from being
								// paired with a later message.
								sVarNo = string.Empty;
								sFehlerMeldung = string.Empty;
							}
						}
					}
				}

				connection.Close();
			}
		}

		public static DataTable GetStrDatenkatalogTable()
		{
			DataTable oDataTable = new DataTable();

			// The inner join keeps only catalog entries whose help_id is some message's section
			// help; each row gives the field number, varno and help id.
			string sSql = string.Format(@"SELECT feldNr, varno, help_id
											FROM 
											str_datenkatalog
											JOIN v_plausimeldung ON str_datenkatalog.help_id = v_plausimeldung.sektion_help");

			using (var connection = Program.s_dbObjectFactory.CreateConnection())
			{
				var cmd = connection.CreateCommand();
				cmd.CommandText = sSql;

				connection.Open();
				var dr = cmd.ExecuteReader();
				// DataTable.Load reads the whole result before the connection closes.
				oDataTable.Load(dr);
				connection.Close();
			}
			return oDataTable;
		}

		public static DataTable GetPlausiOverviewDataTable()
		{
			// The inner join keeps only messages that have a text row. Help-text and catalog
			// columns stay NULL where no match exists, and the help text is matched in the
			// language of the message.
			return GetDataTable(@"SELECT 
								v_plausimeldung.plausimeldung_id  AS 'PlausimeldungId', 
								v_plausimeldung.plausi_id  AS 'Plausimeldung PlausiId', 
								v_plausimeldung.sektion_help  AS 'Plausimeldung Sektionhelp', 
								v_plausimeldung_bez.sprache_id  AS 'Plausimeldung Sprache',
								v_plausimeldung.sektions  AS 'Plausimeldung Sektions',
								v_plausimeldung.varno  AS 'Plausi Varno' , 
								v_plausimeldung_bez.meldung AS 'Plausimeldung Meldung',
								str_help_text.help_text AS 'Helptext', 
								str_datenkatalog.feldNr AS 'Datenkatalog Feldnummer', 
								str_datenkatalog.tabelle AS 'Datanekatalog Tabelle',
								str_datenkatalog.xpath AS 'Datanekatalog XPath'
							FROM 
								v_plausimeldung
								JOIN v_plausimeldung_bez ON v_plausimeldung.plausimeldung_id = v_plausimeldung_bez.plausimeldung_id
								LEFT JOIN str_help_text ON v_plausimeldung.sektion_help = str_help_text.help_id AND str_help_text.sprache_id = v_plausimeldung_bez.sprache_id
								LEFT JOIN str_datenkatalog ON v_plausimeldung.sektion_help  = str_datenkatalog.help_id 
							ORDER BY v_plausimeldung.plausimeldung_id, plausi_id, v_plausimeldung_bez.sprache_id");
		}

		/// <summary>
		/// Die Methode gibt eine Übersicht der Plausimeldungen die in der Datenkatalog auftauchen
		/// </summary>
		public static DataTable GetPlausiOnDatenkatalog()
		{
			// Starts from str_datenkatalog, so every catalog entry appears; the message columns
			// are NULL where its help_id matches no section help.
			return GetDataTable(@"SELECT 
								v_plausimeldung.plausimeldung_id  AS 'PlausimeldungId', 
								v_plausimeldung.plausi_id  AS 'Plausimeldung PlausiId', 
								v_plausimeldung.sektion_help  AS 'Plausimeldung Sektionhelp', 
								v_plausimeldung_bez.sprache_id  AS 'Plausimeldung Sprache',
								v_plausimeldung.sektions  AS 'Plausimeldung Sektions',
								v_plausimeldung.varno  AS 'Plausi Varno' , 
								v_plausimeldung_bez.meldung AS 'Plausimeldung Meldung',
								str_help_text.help_text AS 'Helptext', 
								str_datenkatalog.feldNr AS 'Datenkatalog Feldnummer', 
								str_datenkatalog.tabelle AS 'Datanekatalog Tabelle',
								str_datenkatalog.xpath AS 'Datanekatalog XPath'
							FROM
								str_datenkatalog 
								LEFT JOIN v_plausimeldung ON str_datenkatalog.help_id = v_plausimeldung.sektion_help 
								LEFT JOIN v_plausimeldung_bez ON v_plausimeldung.plausimeldung_id = v_plausimeldung_bez.plausimeldung_id
								LEFT JOIN str_help_text ON v_plausimeldung.sektion_help = str_help_text.help_id AND str_help_text.sprache_id = v_plausimeldung_bez.sprache_id	

							ORDER BY v_plausimeldung.plausimeldung_id, plausi_id, v_plausimeldung_bez.sprache_id");
		}

		/// <summary>
		/// Die Methode gibt eine Übersicht der Plausimeldungen die in den Helptexten auftauchen
		/// </summary>
		public static DataTable GetPlausiOnHelpText()
		{
			// Starts from str_help_text, so every help-text row appears in each of its languages;
			// messages are matched by section help and by the help text's language.
			return GetDataTable(@"SELECT 
							v_plausimeldung.plausimeldung_id  AS 'PlausimeldungId', 
							v_plausimeldung.plausi_id  AS 'Plausimeldung PlausiId', 
							v_plausimeldung.sektion_help  AS 'Plausimeldung Sektionhelp', 
							v_plausimeldung_bez.sprache_id  AS 'Plausimeldung Sprache',
							v_plausimeldung.sektions  AS 'Plausimeldung Sektions',
							v_plausimeldung.varno  AS 'Plausi Varno' , 
							v_plausimeldung_bez.meldung AS 'Plausimeldung Meldung',
							str_help_text.help_text AS 'Helptext', 
							str_datenkatalog.feldNr AS 'Datenkatalog Feldnummer', 
							str_datenkatalog.tabelle AS 'Datanekatalog Tabelle',
							str_datenkatalog.xpath AS 'Datanekatalog XPath'
						FROM
							str_help_text  
							LEFT JOIN v_plausimeldung ON str_help_text.help_id = v_plausimeldung.sektion_help 
							LEFT JOIN v_plausimeldung_bez ON v_plausimeldung.plausimeldung_id = v_plausimeldung_bez.plausimeldung_id AND str_help_text.sprache_id = v_plausimeldung_bez.sprache_id	
							LEFT JOIN str_datenkatalog ON v_plausimeldung.sektion_help = str_datenkatalog.help_id 
						ORDER BY v_plausimeldung.plausimeldung_id, plausi_id, v_plausimeldung_bez.sprache_id");
		}

		#region TestUtils

		/// <summary>
		/// Befüllt das Data Table für den übergebenen Query
		/// </summary>
		private static DataTable GetDataTable(string sQuery)
		{
			// Loads the full result into a new table, so the caller gets data that no longer needs
			// the connection closed below.
			var oDatatable = new DataTable();

			using (var connection = Program.s_dbObjectFactory.CreateConnection())
			{
				var command = connection.CreateCommand();
				command.CommandText = sQuery;
				connection.Open();

				var dr = command.ExecuteReader();
				oDatatable.Load(dr);
				connection.Close();
			}
			return oDatatable;
		}

		/// <summary>
		/// Erstellt eine Komma separierte String Liste aus einer TestValue Liste
		/// </summary>
		private static string GetCharacterSeparatedList(List<TestValues> list, char cSeparator)
		{
			string sReturn = string.Empty;

			foreach (TestValues item in list)
			{
				// Attributes a and b give "a,b," and the next step cuts the trailing comma to
				// "a,b"; an empty list gives an empty string.
				sReturn = sReturn + item.Attribute +  ",";
			}

			if (sReturn.Length > 0)
				sReturn = sReturn.Substring(0, sReturn.Length - 1);

			return sReturn;
		}

		private static string GetInStringFromList(List<int> list)
		{
			string sReturn = string.Empty;

			foreach (int item in list)
			{
				// For example, 3 and 7 give "3,7," and then "3,7". An empty list gives an empty
				// string, which is why the callers check the count before building an IN list.
				sReturn = sReturn + item + ",";
			}

			if (sReturn.Length > 0)
				sReturn = sReturn.Substring(0, sReturn.Length - 1);

			return sReturn;
		}
		#endregion

		/// <summary>
		/// Die Methode aktualisert das Datum und den Status im Testfall.
		/// </summary>
		public static void UpdateTestStatus(int nTestNummer, Testfaelle.EnumTestResult enumTestResult)
		{
			using (var connection = Program.s_dbObjectFactory.CreateConnection())
			{
				var command = connection.CreateCommand();
				// Sets letzter_lauf to the database server's current time and letzter_status to
				// the enum's numeric value, for the test row with that number.
				command.CommandText = string.Format("UPDATE testfall SET letzter_lauf = GetDate(), letzter_status = {0} WHERE nummer = {1}", (int)enumTestResult, nTestNummer);
				connection.Open();

				command.ExecuteNonQuery();
				connection.Close();
			}
		}

		/// <summary>
		/// Die Methode gibt den Delete Termin Sql Befehl zurück
		/// </summary>
		public static string GetDeleteTerminSQLCommand()
		{
			// Has no WHERE clause, so running it removes every row of termin; this method only
			// returns the text and runs nothing.
			return "DELETE FROM termin";
		}

		/// <summary>
		/// Gibt die Farben Objects für den xPath zurück
		/// </summary>
		public static List<TestValues> GetColorValues(string sXpath)
		{
			var retValues = new List<TestValues>();
			
			// The first column prefixes each leistungsfilter_id, so 12 becomes
			// leistungsfilter_id12. The LIKE with wildcards on both sides matches any catalog
			// xpath that contains the given text.
			var query = @"SELECT 
										'leistungsfilter_id' + CONVERT(VARCHAR(MAX), leistungsfilter_id),
										filterfarbe
									FROM
										str_datenkatalog 
										JOIN str_filterfarbe ON str_datenkatalog.feldNr = str_filterfarbe.feldNr
									WHERE
										xpath LIKE '%'+@xPath+'%'";


			using (var connection = Program.s_dbObjectFactory.CreateConnection())
			{
				using (var command = connection.CreateCommand())
				{
					command.CommandText = query;
					var parameter = command.CreateParameter();
					parameter.ParameterName = "@xPath";
					parameter.DbType = System.Data.DbType.String;
					//---alle row Nodes entfernen.
					parameter.Value = sXpath.Replace("z:row", string.Empty);
					command.Parameters.Add(parameter);
					connection.Open();

					using (var dr = command.ExecuteReader())
					{
						while (dr.Read())
						{
							// Each row becomes a TestValues with the prefixed id as attribute and
							// the filter colour as value.
							retValues.Add(new TestValues(dr.GetString(0), dr.GetString(1)));
						}
					}
				}
				connection.Close();
			}

			return retValues;
		}
	}
}
