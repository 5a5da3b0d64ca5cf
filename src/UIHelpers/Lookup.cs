/*
 * Resolves a postal code to its place name for the given survey year. The select text comes from
 * SqlStatements, in a variant that uses the current language when bShowWeissNicht is set. The
 * first row supplies the name and id, and a second row opens SuchenDlg so the user can pick the
 * entry. Errors are traced, the connection is closed afterwards, and a non-empty code that yields
 * no name returns the invalid-value text.
 */
using System;
using System.Windows.Forms;

using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Forms;

namespace EVSARA.UIHelpers
{
    public static class Lookup
    {
        /// <summary>
        /// sPlzId starts as the input code and sCode as empty. Each changes only when a row is read
        /// or the dialog is confirmed, and sCode changes only through the dialog. A null sPlz
        /// throws at the length check.
        /// </summary>
        public static string GetPlzOrtBezeichnung(string sPlz, out string sPlzId, int? nErhebungsJahr,
            out string sCode, CDbObjectFactory dbObjectFactory, bool bShowWeissNicht = false)
        {
            string result = string.Empty;

            sPlzId = sPlz;
            sCode = string.Empty;

            // Only four-character codes and -1 are queried. Any other non-empty input skips the
            // database and ends as invalid.
            if (sPlz.Length == 4 || sPlz == "-1")
            {
                string selectCommand = string.Empty;
                if (bShowWeissNicht)
                {
                    // This variant builds its command text with Program.s_dbObjectFactory and the
                    // current language, while the command is still run through the dbObjectFactory
                    // argument.
                    selectCommand = EVSARA.Services.Repository.SqlStatements.GetPlz2SelectCommand(sPlz, nErhebungsJahr, Program.s_SpracheId, Program.s_dbObjectFactory);
                }
                else
                {
                    selectCommand = EVSARA.Services.Repository.SqlStatements.GetPlzSelectCommand(sPlz, nErhebungsJahr, dbObjectFactory);
                }
                System.Data.Common.DbCommand dbCommand = null;
                try
                {
                    dbCommand = dbObjectFactory.CreateCommand(selectCommand);
                    dbCommand.Connection.Open();
                    var dr = dbCommand.ExecuteReader();
                    if (dr.Read())
                    {
                        result = dr.GetString(1);
                        // The id column may arrive as an int or as a string; both are stored as a
                        // string.
                        sPlzId = dr[2] is int ? dr.GetInt32(2).ToString() : dr.GetString(2);
                    }
                    // When there is more than one row, the user chooses in SuchenDlg, which is
                    // opened with the code and the year. Cancelling keeps the first row's name and
                    // id.
                    if (dr.Read())
                    {
                        var suchenDlg = new SuchenDlg();
                        suchenDlg.Text = EVSARA.Properties.Resources.IDS_BUERGERORT;
                        suchenDlg.Id = sPlz;
                        suchenDlg.Erhebungsjahr = nErhebungsJahr;
                        if (bShowWeissNicht)
                        {
                            suchenDlg.SuchenType = SuchenType.eSuchenPlz2;
                        }
                        else
                        {
                            suchenDlg.SuchenType = SuchenType.eSuchenPlz;
                        }
                        if (suchenDlg.ShowDialog() == DialogResult.OK)
                        {
                            result = suchenDlg.Bezeichnung;
                            sPlzId = suchenDlg.Id;
                            sCode = suchenDlg.Code;
                        }
                    }
                }
                catch (System.Data.Common.DbException exc)
                {
                    CTrace.TraceException(exc.StackTrace, exc.Message, (dbCommand == null) ? "" : dbCommand.CommandText);
                }
                catch (System.Exception exc)
                {
                    CTrace.TraceException(exc.StackTrace, exc.Message, string.Empty);
                }
                finally
                {
                    // Closes the connection whether the lookup succeeded, failed or showed the
                    // dialog.
                    if (dbCommand != null && dbCommand.Connection != null) { dbCommand.Connection.Close(); }
                }
            }
            // An empty sPlz returns an empty string. A skipped, unmatched or failed lookup for any
            // other code returns the invalid-value text.
            if (!sPlz.Equals(string.Empty) && result.Equals(string.Empty))
                result = EVSARA.Properties.Resources.IDS_UNGUELTIGER_WERT;

                return result;
        }
    }
}
