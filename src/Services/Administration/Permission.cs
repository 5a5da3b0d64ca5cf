/*
 * Rights a user can hold; each value is the recht_id that UserPermissionService compares with the
 * rights granted to the user's groups, so a value must equal its recht_id in the database.
 */
namespace EVSARA.Services.Administration
{
    public enum Permission
    {
        /// <summary>
        /// AdministrationService.IsAdminRightName finds the labels of the right with this recht_id.
        /// </summary>
        IsAdmin = 1,
        ExportAdmin = 2,
        AdminISTAT = 3,
        FileLayout = 4,
        COMMON = 5,

        A = 10,
        AA = 11,
        AB = 12,
        /// <summary>
        /// Aliases share the value of a letter member, so checking either name tests the same
        /// recht_id; ViewAll, tudo and AB all test 12.
        /// </summary>
        ViewAll = AB,
        tudo = AB,
        C = 13,
        Druck = C,
        E = 14,
        PlausibilitaetKorrigieren = E,
        H = 15,
        KlassierungErgaenzen = H,
        CanClassifyDossier = H,
        I = 16,
        S_EVSARA_DOSSIER = I,
        MG_EditDossier = I,
        J = 17,
        L = 18,
        DossierWechseln = 19,
        SchreibrechtSektionenManager = 20,
        S_EVSARA_BOARD_QS = 21,

        ADRESSE_EDITIEREN = 30,
        Auswertung = 31,
        Suche = 32,
        iZugehoerigeDaten = 33,

        t_notiz_a = 40,
        t_notiz_l = 41,
        WriteNotes = 42,
        DossierNotiz = 43,
        DossierNotizNew = 44,
        DossierNotizDelete = 45,

        CreatePendenz = 50,
        EditPendenz = 51,
        DeletePendenz = 52,

        GESETZLICHERUNTERHALTGEDSUCHEN_V0_1 = 60,
        GESETZLICHERUNTERHALTGUIENTSCHEIDSSRENTSCHEID_V0_1 = 61,
        GESETZLICHERUNTERHALTGUIENTSCHEIDSSRENTSCHEIDINSTRUKTIONEN_V0_1 = 62,
        GESETZLICHERUNTERHALTGUIVORSCHLAGSSRINSTRUKTION_V0_1 = 63,
        GESETZLICHERUNTERHALTGUIVORSCHLAGSSRVORSCHLAG_V0_1 = 64
    }
}
