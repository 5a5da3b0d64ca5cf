/*
 * Wraps a List & Label engine to print or design label projects (.lbl files) filled from SQL
 * queries. The user picks form files in a file dialog; for each file, CreateDataSet reads the
 * SQLStatements.xml lying beside it and runs the statements tagged with that file name against the
 * program's database. DefineVars then turns the first row of each result into List & Label
 * variables, and DefineUserVars adds the user fields. The chosen files and the print-options flag
 * stay on the instance between calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;
using combit.ListLabel25;
using Concevis.Diagnostics;
using Concevis.Data.Common;
using System.Collections.Generic;
using System.Resources;

namespace EVSARA.Print{
	#region CListLabelControl
	public class ListLabelControl : IDisposable{
        private const string m_csSQLStatements = "SQLStatements.xml";            
        private const string m_csSQLStatementsSchema = "SQLStatementsSchema.xml";
		#region members

		private ListLabel m_ListLabel;
		private string m_sFormularePath;
		/// <summary>
		/// Files chosen in the last confirmed file dialog; null until a selection succeeds, then
		/// reused by later Print and Design calls.
		/// </summary>
		private string[] m_sFormulare;
        private string m_sUserNachname;
        private string m_sUserVorname;
        private string m_sUserTelefon;
        private string m_sUserEmail;

		#endregion members
        public LlPrintMode PrintMode { get; set; }
        public string UserNachname { get { return m_sUserNachname; } set { m_sUserNachname = value; } }
        public string UserVorname { get { return m_sUserVorname; } set { m_sUserVorname = value; } }
        public string UserTelefon { get { return m_sUserTelefon; } set { m_sUserTelefon = value; } }
        public string UserEmail { get { return m_sUserEmail; } set { m_sUserEmail = value; } }

        /// <summary>
        /// True until the first form is printed; after that the print options dialog is no longer
        /// shown automatically for this instance.
        /// </summary>
        private bool m_bEnablePrintOptions = true;
        private string m_sAusgabemedium = string.Empty;

        #region method implementations

		public ListLabelControl(){
			try{
				m_ListLabel= new ListLabel();
				m_ListLabel.LicensingInfo = "YOUR_LICENSING_INFO";
				// Maps the program's language number: 1 German, 2 French, 3 Italian, anything else
				// German.
				switch((int)Program.s_SpracheId.Value){
				case 1:
					m_ListLabel.Language = LlLanguage.German;
					break;
				case 2: 
					m_ListLabel.Language = LlLanguage.French;
					break;
				case 3:
					m_ListLabel.Language = LlLanguage.Italian;
					break;
				default:
					m_ListLabel.Language = LlLanguage.German;
					break;
				}
				m_ListLabel.Debug = LlDebug.Enabled;
				m_ListLabel.Core.LlSetOption(LlOption.RetainLanguage, 0);
				m_ListLabel.Core.LlSetOption(LlOption.DbPreopen, 0);// 1=2.4 Verhalten, 0=neues optimiertes Verhalten 

                m_sFormularePath = UIHelpers.RegistryHelper.ReadFormularePath();
			}catch(Exception ex){
				// A failure here is traced, not thrown; fields after the failing step keep their
				// defaults, for example m_sFormularePath stays null.
				CTrace.TraceException(ex.StackTrace, ex.Message, "");
			}
		}
		public void Dispose(){
			m_ListLabel.Dispose();
		}
        internal void Design(IntPtr hWnd, int sh_dossier_id, int version)
        {
            string sFilePath;
            try
            {
                // Single selection; if the dialog is cancelled, m_sFormulare keeps any earlier
                // selection and its first file is designed.
                ShowSelFormularDlgBox(false);
                if (m_sFormulare.Count() > 0)sFilePath = m_sFormulare[0];
                else return;
                
                // Starts a fresh variable list so the designer sees only this form's data columns
                // and the user fields.
                m_ListLabel.Core.LlDefineVariableStart();
                DataSet ds = CreateDataSet(sFilePath, sh_dossier_id, version);
                DefineVars(ds);
                DefineUserVars();
                // Opens the designer with hWnd as parent on the chosen file as a label project.
                m_ListLabel.Core.LlDefineLayout(hWnd,
                                                string.Empty,
                                                LlProject.Label,
                                                sFilePath);
            }
            catch (Exception) { }
        }

        #region Private methods
        /// <summary>
        /// Shows List &amp; Label's file selection starting in the forms folder; a user abort
        /// yields an empty string, other exceptions propagate.
        /// </summary>
        private string GetFormularPath(IntPtr hWnd)
        {
            string sFormularPath = m_sFormularePath;

            try
            {
                m_ListLabel.Core.LlSelectFileDlgTitleEx(
                    hWnd,
                    string.Empty,
                    combit.ListLabel25.LlProject.Label,
                    ref sFormularPath);
            }
            catch (combit.ListLabel25.LL_User_Aborted_Exception)
            {
                sFormularPath = string.Empty;
            }

            return sFormularPath;
        }
        /// <summary>
        /// Returns 0 on success, -99 when the file dialog is cancelled, a user abort's HResult, or
        /// the HResult of the last general failure; List &amp; Label errors are only traced and
        /// leave the result unchanged.
        /// </summary>
        internal int Print(IntPtr hWnd, int sh_dossier_id, int version)
        {
            int nResult = 0;
            try
            {
                // The dialog appears only when nothing is selected yet; once chosen, the same
                // files are printed on every later call.
                if (m_sFormulare == null)
                {
                    if (!ShowSelFormularDlgBox()) return -99;
                }
                if (m_sFormulare != null)
                {
                    foreach (string f in m_sFormulare)
                    {
                        try
                        {
                            m_ListLabel.Core.LlDefineVariableStart();
                            DataSet ds = CreateDataSet(f, sh_dossier_id, version);
                            DefineVars(ds);
                            DefineUserVars();

                            // The DataSet that supplied the variables is also bound as the data
                            // source for this print run.
                            m_ListLabel.SetDataBinding(ds);

                            if (m_bEnablePrintOptions)
                            {
                                m_ListLabel.AutoShowPrintOptions = true;
                                m_bEnablePrintOptions = false;
                            }
                            else
                            {
                                m_ListLabel.AutoShowPrintOptions = false;
                            }
                            // The file is passed explicitly, so List & Label's own file selection
                            // is turned off.
                            m_ListLabel.AutoShowSelectFile = false;                            
                            m_ListLabel.Print(LlProject.Label, f);
                        }
                        catch (LL_User_Aborted_Exception ex)
                        {
                            // A user abort ends the whole run at once; remaining files are not
                            // printed.
                            return ex.HResult;
                        }
                        catch (ListLabelException ex)
                        {
                            int nHResult = ex.HResult;
                            CTrace.TraceError(String.Format("ListLabel Error {0}: {1}", ex.HResult, ex.Message));                            
                        }
                        catch (Exception ex)
                        {
                            // Kept as the result, but the loop goes on with the next file.
                            nResult = ex.HResult;
                            CTrace.TraceException(ex.StackTrace, ex.Message, f);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                nResult = ex.HResult;
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
            return nResult;
        }
        /// <summary>
        /// Returns false and leaves m_sFormulare unchanged unless the dialog is confirmed with OK.
        /// </summary>
        private bool ShowSelFormularDlgBox(bool bMultiSelect = true)
        {
            bool bSelOK = false;

            
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = m_sFormularePath;
            ofd.Filter = "List&Label (*.lbl)|*.lbl";
            ofd.FilterIndex = 2;
            ofd.RestoreDirectory = true;
            ofd.Multiselect = bMultiSelect;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                m_sFormulare = ofd.FileNames;
                bSelOK = true;
            }
            return bSelOK;
        }
        /// <summary>
        /// Each sql element whose form attribute equals the form's file name (exact, case-sensitive
        /// comparison) becomes one table. Example: dossier 42, version 3 and language fr turn
        /// *dossier_id* into 42, *version_id* into 3 and *sprache_id* into 'fr'.
        /// </summary>
        private DataSet CreateDataSet(string sFilePath, int dossier_id, int version_id)
        {
            string sFormularName = Path.GetFileName(sFilePath);
            // The statements file must sit in the same folder as the form.
            string sSQLStatementsFilepath = Path.GetDirectoryName(sFilePath) + "\\"+ @m_csSQLStatements;

            XmlDocument xmlSQLStatementsDoc = new XmlDocument();
            try
            {
                xmlSQLStatementsDoc.Load(sSQLStatementsFilepath);
            }
            catch (XmlException exc)
            {
                // A malformed file surfaces as a plain Exception carrying the path; Print traces
                // it and moves on to the next form.
                throw new Exception("Sql Statements file is invalid or not found. " + System.Environment.NewLine + "(" + sSQLStatementsFilepath + "): " + exc.Message);
            }

            // we only extract sql statements based on the form name
            XmlNodeList xmlNodeSQLStatements = xmlSQLStatementsDoc.GetElementsByTagName("sql");

            DataSet ds = new DataSet();
            foreach (XmlNode xmlNodeSQLStatement in xmlNodeSQLStatements)
            {
                string sql =        xmlNodeSQLStatement.InnerText;
                // Both attributes are read for every sql element, matching or not, so each element
                // needs them or the read throws.
                string sFormName =   xmlNodeSQLStatement.Attributes[@"form"].InnerText;
                string language =   xmlNodeSQLStatement.Attributes[@"language"].InnerText;
                if (sFormularName == sFormName)
                {
                    sql = sql.Replace("*dossier_id*", dossier_id.ToString());
                    sql = sql.Replace("*version_id*", version_id.ToString());
                    // Single quotes are doubled so the language stays one SQL string literal, e.g.
                    // d'x becomes 'd''x'.
                    sql = sql.Replace("*sprache_id*", "'"+language.Replace("'", "''")+"'");
                    DataTable dataTable = CreateDataTable(sql,string.Empty);
                    // A failed query returns null and is left out, so the set can hold fewer
                    // tables than matching statements.
                    if (dataTable != null) ds.Tables.Add(dataTable);
                }
            }

            return ds;

        }
        /// <summary>
        /// Each query opens its own connection, which is closed in finally. After any failure the
        /// error is traced and null is returned.
        /// </summary>
        private DataTable CreateDataTable(String sSQL, String sTableName)
        {
            DataTable dataTable;
            DbCommand dbCommand = null;
            Dictionary<string, string> elementsNameDictionary = new Dictionary<string, string>();
            try
            {
                dbCommand = Program.s_dbObjectFactory.CreateCommand(sSQL);
                using (DbDataAdapter adapter = Program.s_dbObjectFactory.CreateDataAdapter(dbCommand))
                {
                    dataTable = new DataTable();
                    adapter.Fill(dataTable);
                    return dataTable;
                }
            }
            catch (DbException exc)
            {
                // Database errors log the failing command text; other errors are logged without
                // context.
                CTrace.TraceException(exc.StackTrace, exc.Message, dbCommand==null?"":dbCommand.CommandText);
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc.StackTrace, exc.Message, string.Empty);
            }
            finally
            {
                if (dbCommand != null && dbCommand.Connection != null)
                {
                    dbCommand.Connection.Close();
                }
            }

            return null;
        }
        /// <summary>
        /// Only the first row of each non-empty table is used, each column becoming a variable
        /// named after it; a name present in two tables is defined twice, the later table last.
        /// </summary>
        private void DefineVars(System.Data.DataSet ds)
        {
            try
            {
                LlFieldType fieldType = default(LlFieldType);
                string fieldValue = string.Empty;
                foreach (System.Data.DataTable t in ds.Tables)
                {
                    if (t.Rows.Count > 0)
                    {
                        foreach (DataColumn col in t.Columns)
                        {
                            // Date is tested first, then numeric, then boolean; any other type,
                            // such as string or Guid, is passed as text.
                            if (col.IsDate())
                            {
                                fieldType = LlFieldType.Date;
                            }
                            else if (col.IsNumeric())
                            {
                                fieldType = LlFieldType.Numeric;
                            }
                            else if (col.IsBoolean())
                            {
                                fieldType = LlFieldType.Boolean;
                            }
                            else
                            {
                                fieldType = LlFieldType.Text;
                            }

                            // DBNull becomes an empty string; other values go through
                            // Convert.ToString, so numbers and dates follow the current culture.
                            if (t.Rows[0].IsNull(col))
                            {
                                fieldValue = "";
                            }
                            else
                            {
                                fieldValue = System.Convert.ToString(t.Rows[0][col]);
                            }
                            m_ListLabel.Core.LlDefineVariableExt(col.ColumnName, fieldValue, fieldType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops defining the remaining columns and tables and is only traced.
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
        }
        private void DefineUserVars()
        {
            try
            {
                // Defined after the data columns, so on a name clash the user value is passed
                // last; a null property is sent as an empty string.
                m_ListLabel.Core.LlDefineVariableExt("user_nachname", this.UserNachname??string.Empty, LlFieldType.Text);
                m_ListLabel.Core.LlDefineVariableExt("user_vorname", this.UserVorname??string.Empty, LlFieldType.Text);
                m_ListLabel.Core.LlDefineVariableExt("user_telefon", this.UserTelefon??string.Empty, LlFieldType.Text);
                m_ListLabel.Core.LlDefineVariableExt("user_email", this.UserEmail??string.Empty, LlFieldType.Text);
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex.StackTrace, ex.Message, "");
            }
        }

        #endregion Private methods
        #endregion method implementations
    }
	#endregion CListLabelControl
}
