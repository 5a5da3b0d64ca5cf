/*
 * Numeric category ids 1 to 10; several carry extra names that are aliases of an earlier member,
 * so equal names share one stored value.
 */
namespace EVSARA.Services.Interfaces
{
    public enum CategoryID
    {
        eIdentifikation = 1,

        Demographie = 2,
        /// <summary>
        /// eDemographie and SCHEME_DEMOGRAPHIE are the same value 2, so ToString on 2 may yield any
        /// of the three names.
        /// </summary>
        eDemographie = Demographie,
        SCHEME_DEMOGRAPHIE = Demographie,

        WOHNSITUATION = 3,

        enSektionenKeinFMG = 4,

        Gesundheit_8 = 5,

        FinanzielleSituation = 6,
        Einnahmen = FinanzielleSituation,

        InvolvierteFachstellen = 7,
        InternalModules = InvolvierteFachstellen,
        CategoryOutside = InvolvierteFachstellen,

        SOZIALLEISTUNG = 8,
        Sozialleistung = SOZIALLEISTUNG,
        Dossier = SOZIALLEISTUNG,

        ZUSATZFRAGEN_KT_ZH = 9,
        ZUSATZFRAGEN_KT_ZURICH = ZUSATZFRAGEN_KT_ZH,
        ZusatzfragenKantonZH = ZUSATZFRAGEN_KT_ZH,

        GESETZLICHER_UNTERHALT = 10
    }
}
