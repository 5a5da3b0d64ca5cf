/*
 * Numeric kinds of person change 1 to 16; aliases share a value with the member they name, so they
 * compare equal.
 */
namespace EVSARA.Services
{
    public enum PersonChangedType
    {
        Nachname = 1,
        Vorname = 2,
        FruehererName = 3,
        Geschlecht = 4,
        GeschlechtId = Geschlecht,
        Verwandtschaftsgrad = 5,
        VerwandtschaftsgradId = Verwandtschaftsgrad,
        /// <summary>
        /// IstEhegatte is 5 like Verwandtschaftsgrad, so the two cannot be told apart once stored
        /// as a number.
        /// </summary>
        IstEhegatte = Verwandtschaftsgrad,
        Geburtsjahr = 6,
        GeburtsjahrMonat = 7,
        Geburtsort = 8,
        GeburtsortLandId = 9,
        Geburtsland = GeburtsortLandId,
        NationalitaetLandId = 10,
        VersichertenNr = 11,
        Versichertennummer = VersichertenNr,
        ErwerbssituationId = 12,
        AufenthaltsstatusId = 13,
        InChSeitJahr = 14,
        AusbildungsId = 15,
        BeschaeftigungsgradId = 16
    }
}
