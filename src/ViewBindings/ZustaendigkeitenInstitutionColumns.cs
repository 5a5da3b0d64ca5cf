/*
 * Describes a list that shows institutions alongside municipality, benefit type and the from and
 * to dates of v_sh_zustaendigkeit. GetColumnDescriptor fills element 2, whose SQL starts empty,
 * with an institution-name expression for a survey year. It writes into the shared static array,
 * so the last year passed holds for every caller.
 */
using Concevis.Windows.Controls.Db;
using EVSARA.Properties;
using System;
using System.Windows.Forms;

namespace EVSARA.ViewBindings
{
    public class ZustaendigkeitenInstitutionColumns
    {
        /// <summary>
        /// The municipality and benefit-type expressions put ' &gt;&gt; ' (with a leading space)
        /// before the name unless gmf_status_id is 'A' or b_aktiv is 1, respectively. The
        /// institution expression built below uses '&gt;&gt; ' without the leading space.
        /// </summary>
        protected static CColumnDescriptorEx[] s_ZustaendigkeitenColumnDescriptors =
        {
            new CColumnDescriptorEx("sozialleistungstraeger_id",                typeof(String),     HorizontalAlignment.Left,       true,   "sozialleistungstraeger.sozialleistungstraeger_id",         true),
            new CColumnDescriptorEx(Resources.IDS_INSTITUTION_NR,               typeof(String),     HorizontalAlignment.Left,       true,   "sozialleistungstraeger.sozialleistungstraeger_id",         false),
            new CColumnDescriptorEx(Resources.IDS_INSTITUTION,                  typeof(String),     HorizontalAlignment.Left,       true,   @"",                                                        false),
            new CColumnDescriptorEx(Resources.IDS_GEMEINDE,                     typeof(String),     HorizontalAlignment.Left,       true,   
            @"CASE v_gemeinde.gmf_status_id WHEN 'A' THEN '' ELSE ' >> ' END + v_gemeinde.name",                                                 false),
            new CColumnDescriptorEx(Resources.IDS_LEISTUNGSART,                 typeof(String),     HorizontalAlignment.Left,       true,   
            @"CASE v_sh_leistungsart.b_aktiv WHEN 1 THEN '' ELSE ' >> ' END + v_sh_leistungsart_bez.bezeichnung",                               false),
            new CColumnDescriptorEx(Resources.IDS_DAT_VON,                      typeof(DateTime),   HorizontalAlignment.Left,       true,   @"v_sh_zustaendigkeit.dat_von",                             false),
            new CColumnDescriptorEx(Resources.IDS_DAT_BIS,                      typeof(DateTime),   HorizontalAlignment.Left,       true,   @"v_sh_zustaendigkeit.dat_bis",                             false),
        };

        /// <summary>
        /// Example: with null the condition is 1 = 1, which is true for every row, so no
        /// institution name gets the prefix. With 2019, an institution whose dat_von lies in 2021
        /// fails the BETWEEN test and shows as '&gt;&gt; ' plus name1.
        /// </summary>
        public static CColumnDescriptorEx[] GetColumnDescriptor(int? nErhebungsjahr)
        {
            s_ZustaendigkeitenColumnDescriptors[2].SqlAttributeName =
                string.Format(
                " CASE WHEN {0} THEN '' ELSE '>> ' END + sozialleistungstraeger.name1 ",
                (nErhebungsjahr.HasValue ? string.Format(" {0} BETWEEN year(sozialleistungstraeger.dat_von) AND ISNULL(year(sozialleistungstraeger.dat_bis), {0})", nErhebungsjahr.Value) : " 1 = 1")
                );

            return s_ZustaendigkeitenColumnDescriptors;
        }
    }
}
