using System;
using System.Linq;
using Concevis.Data.Common;
using Concevis.Windows.Forms.Db;

namespace EVSARA.Services.Utils
{
    /// <summary>
    /// The choice lists of the combo boxes. A code table v_x (x_id, code, b_aktiv, sortierung) is listed with its
    /// labels v_x_bez in the user's language, active rows only; while an existing record is edited, its current value
    /// is listed too, even if it is no longer active.
    /// </summary>
    public static class ComboBoxQueryHelper
    {
        public static CDbQueryObject GetAufenthaltstatusQuery(CDbValueBase shLeistungsartId, bool bIsWbsl, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool isSorted, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            // a WBSL dossier lists the states marked for WBSL
            return GetQuery("v_aufenthaltsstatus", bIsWbsl ? "t.b_aktiv_wbsl = 1" : "t.b_aktiv = 1", null, eDbOperation, currentValue, false, isSorted, spracheId);
        }

        public static CDbQueryObject GetBrancheTableQuery(CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            return GetCodetableQuery("v_branche", eDbOperation, currentValue, true, dbObjectFactory, spracheId);
        }

        // the rows in their order (isSorted) or by name, without an empty item
        public static CDbQueryObject GetCodetableExQuery(string sView, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool isSorted, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            return GetQuery(sView, "t.b_aktiv = 1", null, eDbOperation, currentValue, false, isSorted, spracheId);
        }

        public static CDbQueryObject GetCodetableQuery(string sView, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            return GetQuery(sView, "t.b_aktiv = 1", null, eDbOperation, currentValue, bAddNullItem, true, spracheId);
        }

        // for text columns: the ids as text
        public static CDbQueryObject GetCodetableQueryIntToString(string sView, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            CDbQueryObject query = GetQuery(sView, "t.b_aktiv = 1", null, eDbOperation, currentValue, bAddNullItem, true, spracheId);
            string sId = IdColumn(sView);
            query.SelectCommand = query.SelectCommand.Replace("SELECT t." + sId + ",", "SELECT CAST(t." + sId + " AS VARCHAR(20)),")
                .Replace("t." + sId + " = @aktuell", "CAST(t." + sId + " AS VARCHAR(20)) = @aktuell");
            return query;
        }

        // Erwerbssituation of the Leistungsklasse of the Leistungsart
        public static CDbQueryObject GetErwerbsituationQuery(CDbValueBase shLeistungsartId, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool isSorted, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            return GetLAKCodetableQuery("v_erwerbsituation", shLeistungsartId, eDbOperation, currentValue, true, dbObjectFactory, spracheId);
        }

        public static CDbQueryObject GetInstitutionQuery()
        {
            return new CDbQueryObject("SELECT sozialleistungstraeger_id, name1 FROM sozialleistungstraeger ORDER BY name1");
        }

        // rows for the Leistungsfilter of the Leistungsart (leistungsfilter_id NULL: for all)
        public static CDbQueryObject GetLAGCodetableQuery(string sView, CDbValueBase shLeistungsartId, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            return GetQuery(sView, "t.b_aktiv = 1 AND (t.leistungsfilter_id IS NULL OR t.leistungsfilter_id = (SELECT leistungsfilter_id FROM sh_leistungsart WHERE sh_leistungsart_id = @leistungsart))",
                shLeistungsartId, eDbOperation, currentValue, bAddNullItem, true, spracheId);
        }

        // rows for the Leistungsklasse of the Leistungsart (sh_leistungsklasse_id NULL: for all)
        public static CDbQueryObject GetLAKCodetableQuery(string sView, CDbValueBase shLeistungsartId, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            return GetQuery(sView, "t.b_aktiv = 1 AND (t.sh_leistungsklasse_id IS NULL OR t.sh_leistungsklasse_id = (SELECT sh_leistungsklasse_id FROM sh_leistungsart WHERE sh_leistungsart_id = @leistungsart))",
                shLeistungsartId, eDbOperation, currentValue, bAddNullItem, true, spracheId);
        }

        // Same query; callers name the fifth argument isSorted, which needs a second overload.
        public static CDbQueryObject GetLAKCodetableQuery(string sView, CDbValueBase shLeistungsartId, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool isSorted, CDbObjectFactory dbObjectFactory, CDbValueBase spracheId)
        {
            return GetLAKCodetableQuery(sView, shLeistungsartId, eDbOperation, currentValue, true, dbObjectFactory, (CDbValueInt32)spracheId);
        }

        // reasons of the given classes, e.g. "2,3"
        public static CDbQueryObject GetMassnahmeGrundQuery(string sMassnahmeTypen, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, CDbObjectFactory dbObjectFactory, CDbValueInt32 spracheId)
        {
            int[] naKlassen = sMassnahmeTypen.Split(',').Select(s => int.Parse(s.Trim())).ToArray();
            CDbQueryObject query = GetQuery("v_massnahme_grund", "t.b_aktiv = 1 AND t.massnahme_grund_klasse_id IN (" + string.Join(", ", naKlassen.Select((n, i) => "@klasse" + i)) + ")",
                null, eDbOperation, currentValue, bAddNullItem, true, spracheId);
            for (int i = 0; i < naKlassen.Length; i++)
            {
                query.Parameters.Add("klasse" + i, naKlassen[i]);
            }
            return query;
        }

        // the active users by name
        public static CDbQueryObject GetSozialarbeiterQuery(CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, CDbObjectFactory dbObjectFactory)
        {
            CDbQueryObject query = new CDbQueryObject("SELECT benutzer_nr, ISNULL(nachname + ' ', '') + ISNULL(vorname + ' ', '') + '(' + benutzer_bez + ')' FROM benutzer"
                + " WHERE b_aktiv = 1 OR benutzer_nr = @aktuell ORDER BY nachname, vorname, benutzer_bez");
            query.Parameters.Add("aktuell", Current(eDbOperation, currentValue));
            return query;
        }

        // the groups of the GED documents
        public static CDbQueryObject GetTypeDocQuery()
        {
            return new CDbQueryObject("SELECT DISTINCT typ, typ FROM ged_dokumenttyp ORDER BY typ");
        }

        // the sub-groups of a GED document group (its text)
        public static CDbQueryObject GetSubTypeDocQuery(CDbValueBase typeDoc, CDbObjectFactory dbObjectFactory)
        {
            CDbQueryObject query = new CDbQueryObject("SELECT subtyp, subtyp FROM ged_dokumenttyp WHERE typ = @typ ORDER BY subtyp");
            query.Parameters.Add("typ", typeDoc.Value);
            return query;
        }

        // the dossier's versions, version 0 (the working version, also of a new dossier) first
        public static CDbQueryObject GetVersionQuery(CDbDialog.DbOperation eDbOperation, CDbValueBase shDossierId, CDbObjectFactory dbObjectFactory)
        {
            CDbQueryObject query = new CDbQueryObject("SELECT 0, '0' UNION SELECT version, CAST(version AS VARCHAR(10)) FROM sh_dossier WHERE sh_dossier_id = @id ORDER BY 1");
            query.Parameters.Add("id", shDossierId.Value);
            return query;
        }

        // "gemeinde_id.sozialleistungstraeger_id" of the assignments valid in the year, shown as "Gemeinde - Institution"
        public static CDbQueryObject GetZustaendigkeitQuery(CDbDialog.DbOperation eDbOperation, CDbValueBase gemeindeId, CDbValueBase sozialleistungstraegerId, int? nJahr)
        {
            CDbQueryObject query = new CDbQueryObject("SELECT DISTINCT CAST(z.gemeinde_id AS VARCHAR(10)) + '.' + CAST(z.sozialleistungstraeger_id AS VARCHAR(10)), g.name + ' - ' + s.name1"
                + " FROM sh_zustaendigkeit z JOIN gemeinde g ON g.gemeinde_id = z.gemeinde_id JOIN sozialleistungstraeger s ON s.sozialleistungstraeger_id = z.sozialleistungstraeger_id"
                + " WHERE (CAST(@jahr AS INT) IS NULL OR ((z.dat_von IS NULL OR year(z.dat_von) <= @jahr) AND (z.dat_bis IS NULL OR year(z.dat_bis) >= @jahr)))"
                + " OR (z.gemeinde_id = @gemeinde AND z.sozialleistungstraeger_id = @institution) ORDER BY 2");
            query.Parameters.Add("jahr", nJahr);
            bool bEdit = eDbOperation == CDbDialog.DbOperation.Edit;
            query.Parameters.Add("gemeinde", bEdit ? gemeindeId.Value : null);
            query.Parameters.Add("institution", bEdit ? sozialleistungstraegerId.Value : null);
            return query;
        }

        // SELECT id, label FROM the view and its labels; sWhere chooses the rows, @leistungsart and @aktuell as given
        private static CDbQueryObject GetQuery(string sView, string sWhere, CDbValueBase shLeistungsartId, CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue, bool bAddNullItem, bool isSorted, CDbValueInt32 spracheId)
        {
            string sId = IdColumn(sView);
            CDbQueryObject query = new CDbQueryObject("SELECT t." + sId + ", b.bezeichnung FROM " + sView + " t JOIN " + sView + "_bez b ON b." + sId + " = t." + sId + " AND b.sprache_id = @sprache"
                + " WHERE (" + sWhere + ") OR t." + sId + " = @aktuell ORDER BY " + (isSorted ? "t.sortierung, " : string.Empty) + "b.bezeichnung");
            query.Parameters.Add("sprache", spracheId.Value);
            query.Parameters.Add("aktuell", Current(eDbOperation, currentValue));
            if (shLeistungsartId != null)
            {
                query.Parameters.Add("leistungsart", shLeistungsartId.Value);
            }
            query.AddNullItem = bAddNullItem;
            return query;
        }

        // v_x -> x_id
        private static string IdColumn(string sView)
        {
            return sView.Substring(2) + "_id";
        }

        // the value listed even if inactive: the current one while a record is edited
        private static object Current(CDbDialog.DbOperation eDbOperation, CDbValueBase currentValue)
        {
            return eDbOperation == CDbDialog.DbOperation.Edit && currentValue != null ? currentValue.Value : null;
        }
    }
}
