// Stand-in for the vendor framework Concevis (office/COM): ComObject, the late-bound wrapper of a COM automation object,
// declared from its callers in src/. No COM server runs here: "Excel.Application" is a small stand-in for the Excel
// calls of the plausi export (Tests/Utils/ExcelExporter): workbooks, worksheets, ranges and their values, bold font,
// autofit, and SaveAs in the xlsx format (51), which hands the workbook to EPPlus to write. Other ProgIDs and members
// are not known, as COM reports them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using OfficeOpenXml;

namespace Concevis.Office
{
    public class ComObject : IDisposable
    {
        private const int c_nClassNotRegistered = unchecked((int)0x80040154);
        private const int c_nUnknownName = unchecked((int)0x80020006);
        private const int c_nXlOpenXmlWorkbook = 51;

        private readonly object m_Target;

        public ComObject(string sProgId)
        {
            if (sProgId != "Excel.Application")
            {
                throw new COMException("Class not registered: " + sProgId, c_nClassNotRegistered);
            }
            m_Target = new Application();
        }

        private ComObject(object target)
        {
            m_Target = target;
        }

        public ComObject GetObjectReturningProperty(string sName, params object[] args)
        {
            return new ComObject(GetProperty(sName, args));
        }

        public object GetProperty(string sName, params object[] args)
        {
            Application application = m_Target as Application;
            ExcelPackage workbook = m_Target as ExcelPackage;
            ExcelWorksheet worksheet = m_Target as ExcelWorksheet;
            ExcelRange range = m_Target as ExcelRange;
            switch (sName)
            {
                case "LanguageSettings" when application != null:
                    return new LanguageSettings();
                case "LanguageID" when m_Target is LanguageSettings:
                    // the language of Excel's user interface (and of its installation, its help) is the user's
                    return CultureInfo.CurrentUICulture.LCID;
                case "Workbooks" when application != null:
                    return new Workbooks();
                case "Worksheets" when workbook != null:
                    return workbook.Workbook.Worksheets;
                case "Item" when m_Target is ExcelWorksheets:
                    return ((ExcelWorksheets)m_Target)[Convert.ToInt32(args[0])];
                case "Range" when worksheet != null:
                    return worksheet.Cells[(string)args[0]];
                case "Rows" when worksheet != null:
                    return worksheet.Cells[Convert.ToInt32(args[0]), 1, Convert.ToInt32(args[0]), ExcelPackage.MaxColumns];
                case "Font" when range != null:
                    return range.Style.Font;
                case "EntireColumn" when range != null:
                    return new Entire(range, true);
                case "EntireRow" when range != null:
                    return new Entire(range, false);
                default:
                    if (application != null && application.Properties.ContainsKey(sName))
                    {
                        return application.Properties[sName];
                    }
                    throw new COMException("Unknown name: " + sName, c_nUnknownName);
            }
        }

        // the last argument is the value, those before it are the property's indexes
        public void SetProperty(string sName, params object[] args)
        {
            object value = args.Last();
            if (m_Target is Application && (sName == "Visible" || sName == "UserControl"))
            {
                ((Application)m_Target).Properties[sName] = value;
            }
            else if (m_Target is ExcelWorksheet && sName == "Name")
            {
                ((ExcelWorksheet)m_Target).Name = (string)value;
            }
            else if (m_Target is ExcelRange && sName == "Value")
            {
                SetValues((ExcelRange)m_Target, value);
            }
            else if (m_Target is OfficeOpenXml.Style.ExcelFont && sName == "Bold")
            {
                ((OfficeOpenXml.Style.ExcelFont)m_Target).Bold = Convert.ToBoolean(value);
            }
            else
            {
                throw new COMException("Unknown name: " + sName, c_nUnknownName);
            }
        }

        public void InvokeFunction(string sName, params object[] args)
        {
            if (m_Target is Entire && sName == "AutoFit")
            {
                ((Entire)m_Target).AutoFit();
            }
            else if (m_Target is ExcelPackage && sName == "SaveAs" && Convert.ToInt32(args[1]) == c_nXlOpenXmlWorkbook)
            {
                ((ExcelPackage)m_Target).SaveAs(new FileInfo((string)args[0]));
            }
            else
            {
                throw new COMException("Unknown name: " + sName, c_nUnknownName);
            }
        }

        public ComObject InvokeObjectReturningFunction(string sName, params object[] args)
        {
            if (m_Target is Workbooks && sName == "Add")
            {
                // a new workbook has one empty sheet
                ExcelPackage package = new ExcelPackage();
                package.Workbook.Worksheets.Add("Tabelle1");
                return new ComObject(package);
            }
            throw new COMException("Unknown name: " + sName, c_nUnknownName);
        }

        public void Dispose()
        {
            (m_Target as ExcelPackage)?.Dispose();
        }

        // a value array into the range from its top left cell; a text that starts with ' is written as that text
        private static void SetValues(ExcelRange range, object value)
        {
            object[,] values = value as object[,] ?? new object[,] { { value } };
            for (int i = 0; i < values.GetLength(0); i++)
            {
                for (int j = 0; j < values.GetLength(1); j++)
                {
                    ExcelRange cell = range.Worksheet.Cells[range.Start.Row + i, range.Start.Column + j];
                    object cellValue = values[i, j];
                    if (cellValue is string && ((string)cellValue).StartsWith("'"))
                    {
                        cellValue = ((string)cellValue).Substring(1);
                    }
                    else if (cellValue is DateTime)
                    {
                        cell.Style.Numberformat.Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    }
                    cell.Value = cellValue;
                }
            }
        }

        private class Application
        {
            public readonly Dictionary<string, object> Properties = new Dictionary<string, object> { { "Visible", false }, { "UserControl", false } };
        }

        private class Workbooks
        {
        }

        private class LanguageSettings
        {
        }

        // the whole columns or rows of a range: their width fits the cells' text (up to Excel's 255), their height is no longer fixed
        private class Entire
        {
            private readonly ExcelRange m_Range;
            private readonly bool m_bColumns;

            public Entire(ExcelRange range, bool bColumns)
            {
                m_Range = range;
                m_bColumns = bColumns;
            }

            public void AutoFit()
            {
                if (m_bColumns)
                {
                    m_Range.AutoFitColumns(m_Range.Worksheet.DefaultColWidth, 255);
                }
                else
                {
                    for (int nRow = m_Range.Start.Row; nRow <= m_Range.End.Row; nRow++)
                    {
                        m_Range.Worksheet.Row(nRow).CustomHeight = false;
                    }
                }
            }
        }
    }
}
