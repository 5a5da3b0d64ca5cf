/*
 * Writes tabular data into a new Excel workbook through COM automation via the ComObject wrapper,
 * saves it, and makes Excel visible to the user. The DataTable overload first converts the table
 * into an object[,] with typed cells, then calls the array overload. The array overload switches
 * the thread culture to Excel's language while it fills, formats and saves the sheet, and restores
 * the caller's culture before releasing the COM objects.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;

using Concevis.Office;

namespace EVSARA.Tests.Utils
{
    public static class ExcelExporter
    {           
        /// <summary>
        /// An array with zero rows or zero columns exports nothing and starts no Excel instance.
        /// </summary>
        public static void ExportToExcel(object[,] objectArray, string sSheetname, bool bHeadings, string sFilePath)
        {
            int nRows = objectArray.GetLength(0);
            int nCols = objectArray.GetLength(1);

            if (nRows * nCols > 0)
            {
                using (ComObject excelApplication = new ComObject("Excel.Application"))
                {
                    // The caller's culture is kept here so it can be put back after the workbook
                    // has been saved.
                    var currentCulture = Thread.CurrentThread.CurrentCulture;
                    using (ComObject languageSetting = excelApplication.GetObjectReturningProperty("LanguageSettings"))
                    {
                        CultureInfo newCulture = new CultureInfo((int)languageSetting.GetProperty("LanguageID", 2));
                        Thread.CurrentThread.CurrentCulture = newCulture;

                        ComObject workbooks = excelApplication.GetObjectReturningProperty("Workbooks");
                        ComObject workbook = workbooks.InvokeObjectReturningFunction("Add");
                        ComObject worksheets = workbook.GetObjectReturningProperty("Worksheets");
                        ComObject worksheet = worksheets.GetObjectReturningProperty("Item", 1);

                        // Excel sheet names are limited to 31 characters, so the trimmed name is
                        // cut to that length; an empty name keeps Excel's default sheet name.
                        sSheetname = sSheetname.Trim();
                        if (sSheetname.Length > 31)
                        {
                            sSheetname = sSheetname.Substring(0, 31);
                        }
                        try
                        {
                            if (sSheetname.Trim().Length > 0) //Name muss mindestens 1 Zeichen enthalten
                            {
                                worksheet.SetProperty("Name", sSheetname);
                            }
                        }
                        catch
                        {
                            //Sheet darf keine unerlaubten Zeichen enthalten                
                        }

                        // Builds the last column letter(s) with at most two letters. Example:
                        // nCols = 28 gives (27 / 26) - 1 = 0, which is "A", then 27 % 26 = 1,
                        // which is "B", so the result is "AB"; nCols = 26 gives just "Z".
                        string sRight = string.Empty;
                        string sAlphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                        if (nCols > sAlphabet.Length)
                        {
                            sRight = sAlphabet.Substring((nCols - 1) / sAlphabet.Length - 1, 1);
                        }
                        sRight += sAlphabet.Substring((nCols - 1) % sAlphabet.Length, 1);

                        // Example: 3 rows and 28 columns give "A1:AB3", a range exactly the size
                        // of the array, so the single Value assignment below fills every cell at
                        // once.
                        string range = string.Format("A1:{0}{1}", sRight, nRows);
                        ComObject cells = worksheet.GetObjectReturningProperty("Range", range, Type.Missing);
                        cells.SetProperty("Value", Type.Missing, objectArray);

                        if (bHeadings)
                        {
                            // Row 1 is the heading row only when the array was built with one;
                            // otherwise the first data row would be made bold.
                            ComObject rows = worksheet.GetObjectReturningProperty("Rows", 1, Type.Missing); //Headings in erster Reihe
                            ComObject font1 = rows.GetObjectReturningProperty("Font");
                            font1.SetProperty("Bold", true);
                            font1.Dispose();
                            rows.Dispose();
                            // Schriftart in erster Zeile fett
                        }
                        // Columns and then rows are auto-fitted over the filled range only, after
                        // the values and bold font are in place, so the sizes match the final
                        // content.
                        range = string.Format("A1:{0}{1}", sRight, nRows);
                        ComObject font2 = worksheet.GetObjectReturningProperty("Range", range, Type.Missing).GetObjectReturningProperty("EntireColumn");
                        font2.InvokeFunction("AutoFit");
                        font2.Dispose();

                        range = string.Format("A1:{0}{1}", sRight, nRows);
                        ComObject cell = worksheet.GetObjectReturningProperty("Range", range, Type.Missing);
                        ComObject rows2 = cell.GetObjectReturningProperty("EntireRow");
                        rows2.InvokeFunction("AutoFit");
                        rows2.Dispose();
                        cell.Dispose();

                        // Excel is made visible and put under user control before SaveAs, so the
                        // saved workbook is shown to the user.
                        excelApplication.SetProperty("UserControl", true);
                        excelApplication.SetProperty("Visible", true);
                        var optional = System.Reflection.Missing.Value;
                        workbook.InvokeFunction("SaveAs", sFilePath, 51, optional, optional, false, false, 1, 2, false, optional, optional, optional);


                        Thread.CurrentThread.CurrentCulture = currentCulture;

                        worksheet.Dispose();
                        worksheets.Dispose();
                        workbook.Dispose();
                        workbooks.Dispose();
                        excelApplication.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the array with one extra leading row when bHeadings is true, using column
        /// captions rather than column names as headings.
        /// </summary>
        public static void ExportToExcel(DataTable dataTable, string sSheetname, bool bHeadings, string sFilePath)
        {
            int nRows = dataTable.Rows.Count;
            int nCols = dataTable.Columns.Count;
            int nCounter = 0;
            object[,] objectArray = new object[bHeadings ? nRows + 1 : nRows, nCols];

            if (bHeadings)
            {
                for (int i = 0; i < nCols; i++)
                {
                    objectArray[nCounter, i] = "\'" + dataTable.Columns[i].Caption;
                    // Das '-Filter hält die Type mit denen Excel die Zelle lesen soll                     
                }
                nCounter++;
            }
            for (int j = 0; j < nRows; j++)
            {
                DataRow dataRow = dataTable.Rows[j];
                for (int i = 0; i < nCols; i++)
                {
                    DataColumn column = dataTable.Columns[i];
                    Type dataType = column.DataType;
                    // Non-empty DateTime values are re-parsed from their text in the current
                    // culture; a failed parse stores DateTime.MinValue. Empty values, including
                    // DBNull, fall through to the text branch.
                    if (dataType != null && dataType == typeof(DateTime) && dataRow[column].ToString() != string.Empty)
                    {
                        DateTime dateTemp;
                        DateTime.TryParse(dataRow[column].ToString(), out dateTemp);
                        objectArray[nCounter, i] = dateTemp;
                    }
                    else
                    {
                        if (dataType != null && (dataType == typeof(int) || dataType == typeof(long) || dataType == typeof(short) || dataType == typeof(double) || dataType == typeof(float) || dataType == typeof(decimal)) && dataRow[column].ToString() != string.Empty)
                        {
                            decimal numberTemp;
                            Decimal.TryParse(dataRow[column].ToString(), out numberTemp);
                            objectArray[nCounter, i] = (dataType == typeof(double) || dataType == typeof(float)) ? (object)Convert.ToDouble(dataRow[column].ToString(), CultureInfo.CurrentCulture) : numberTemp;
                        }
                        else
                        {
                            // Every other value, including empty and DBNull ones, is stored as
                            // text with the leading apostrophe.
                            objectArray[nCounter, i] = "\'" + dataRow[column].ToString();
                        }
                    }
                }
                nCounter++;
            }
            // With headings and no data rows, the export still produces a sheet holding only the
            // bold heading row.
            ExportToExcel(objectArray, sSheetname, bHeadings, sFilePath);
        }
    }
}
