/*
 * Numeric section ids 101 to 133 with no gaps; three of them carry a second name (101, 114, 115),
 * which is an alias of the same value.
 */
namespace EVSARA.Services.Interfaces
{
    public enum SectionID
    {
        eIdAntragsteller = 101,
        ID_ANTRAGSTELLER = eIdAntragsteller,

        eDemoAntragsteller = 102,
        MitgliederUeSection = 103,
        SCHEME_WEITERE_MITGLIEDER_HH = 104,
        WOHNSITUATION = 105,
        enArbeitAusbildung = 106,
        Gesundheit_8 = 107,
        EinnahmenMitgliederUe = 108,
        Belastungen = 109,
        FinanzArbeitFamilie = 110,
        SectionGesundheitWohnen = 111,
        InviSozialesStationaereEinrichtung = 112,
        BUDGET = 113,

        /// <summary>
        /// VERWALTUNG_LEISTUNGEN_BASE equals 114, so a switch cannot list it and VerwLeistungen as
        /// separate cases: equal constants make duplicate case labels.
        /// </summary>
        VerwLeistungen = 114,
        VERWALTUNG_LEISTUNGEN_BASE = VerwLeistungen,

        VerwaltungLeistungenAlbv = 115,
        VERWALTUNG_LEISTUNGEN_ALBV = VerwaltungLeistungenAlbv,

        VERWALTUNG_LEISTUNGEN_ZLZH = 116,

        ZusatzfragenKantonZHMerkmal1 = 117,
        ZH_MERKMALE_2 = 118,
        ZUSATZFRAGEN_MERKMALE_3 = 119,
        MERKMALE_SEITE_4 = 120,

        GESETZLICHER_UNTERHALT_INFO_DOSSIER = 121,

        INTEGRATIONSBEMUEHUNGEN = 122,
        INTEGRATIONSZULAGEN = 123,
        IntegrationszulagenDetaillierung = 124,
        EIN_PANEL_BEDARF = 125,
        EIN_MIZ_IZU_DETAILLIERUNG_BETRAG = 126,
        AntragstellerIntegrationInteraktivBemühungenUePerson = 127,

        EinnahmenUe = 128,
        EinnahmenAntragsteller = 129,
        Vermoegen = 130,

        /// <summary>
        /// The run of values ends at 133, so the next free number for a new section is 134.
        /// </summary>
        DALRIVIK_MESURES_INSERTION = 131,
        DALRIVIK_BUDGET = 132,
        DALRIVIK_MODALITES = 133
    }
}
