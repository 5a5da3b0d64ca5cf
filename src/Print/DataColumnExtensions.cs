/*
 * Sorts a DataColumn's data type into date, numeric or boolean groups so printing code can pick a
 * field type; a null column yields false from every test.
 */
using System.Data;
using System.Linq;

namespace EVSARA.Print{
	internal static class DataColumnExtensions{
		public static bool IsBoolean(this DataColumn col){
			return col != null && (new[] { typeof(bool) }).Contains(col.DataType);
		}
		public static bool IsDate(this DataColumn col){
			return col != null && (new[] { typeof(System.DateTime) }).Contains(col.DataType);
		}
		public static bool IsNumeric(this DataColumn col){
			// Only these eleven types count as numeric; char, string or TimeSpan do not.
			return col != null && (new[] { typeof(System.Byte), typeof(System.Decimal), typeof(System.Double), typeof(System.Int16), typeof(System.Int32), typeof(System.Int64), typeof(System.SByte), typeof(System.Single), typeof(System.UInt16), typeof(System.UInt32), typeof(System.UInt64) }).Contains(col.DataType);
		}
	}
}
