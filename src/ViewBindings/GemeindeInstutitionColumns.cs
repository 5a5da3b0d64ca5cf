/*
 * Describes the columns of an institution list and patches the institution-name column for a
 * chosen survey year before handing the descriptors out. GetColumnDescriptor rewrites element 2 of
 * the shared static array in place, so the last expression set applies to every holder of the
 * array until the next call.
 */
using Concevis.Windows.Controls.Db;
using EVSARA.Properties;
using System;
using System.Windows.Forms;

namespace EVSARA.ViewBindings
{
    public class GemeindeInstutitionColumns
    {
        /// <summary>
        /// Element 2 starts with an empty SQL expression and gets its real one only from
        /// GetColumnDescriptor.
        /// </summary>
        protected static CColumnDescriptorEx[] s_GemeindeInstutitionColumnDescriptors =
        {
            new CColumnDescriptorEx("sozialleistungstraeger_id",                typeof(Int32),      HorizontalAlignment.Left,       true,   "sozialleistungstraeger.sozialleistungstraeger_id",         true),
            new CColumnDescriptorEx(Resources.IDS_INSTITUTION_NR,               typeof(String),     HorizontalAlignment.Left,       true,   "sozialleistungstraeger.sozialleistungstraeger_id",         false),
            new CColumnDescriptorEx(Resources.IDS_INSTITUTION,                  typeof(String),     HorizontalAlignment.Left,       true,   @"",                                                        false),
            new CColumnDescriptorEx(Resources.IDS_ANZAHL_GEMEINDEN,             typeof(String),     HorizontalAlignment.Left,       true,   @"sh_institutionen.AnzahlGemeinden",                        false),
            new CColumnDescriptorEx(Resources.IDS_GEMEINDE,                     typeof(String),     HorizontalAlignment.Left,       true,   @"dbo.ConcatGemeinden(sozialleistungstraeger.sozialleistungstraeger_id) ", false),
        };

        /// <summary>
        /// Example: for 2020 the condition is 2020 BETWEEN year(dat_von) AND ISNULL(year(dat_bis),
        /// 2020), so an institution not active in 2020 shows as '&gt;&gt; ' plus name1. An open
        /// dat_bis passes whenever dat_von is not later than 2020. With null the condition is 1 =
        /// 1, and no name gets the prefix.
        /// </summary>
        public static CColumnDescriptorEx[] GetColumnDescriptor(int? nErhebungsjahr)
        {
            s_GemeindeInstutitionColumnDescriptors[2].SqlAttributeName =
                string.Format(
               " CASE WHEN {0} THEN '' ELSE '>> ' END + sozialleistungstraeger.name1 ",
                (nErhebungsjahr.HasValue ? string.Format(" {0} BETWEEN year(sozialleistungstraeger.dat_von) AND ISNULL(year(sozialleistungstraeger.dat_bis), {0})", nErhebungsjahr.Value) : " 1 = 1")
                );

            return s_GemeindeInstutitionColumnDescriptors;
        }
    }
}
