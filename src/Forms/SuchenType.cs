namespace EVSARA.Forms
{
    public enum SuchenType
    {
        eSuchenPlz,
        eSuchenPlz2,
        eSuchenLand,
        eSuchenKanton,
        eSuchenBeruf,
        eSuchenGemeinde,
        eSuchenInstitution,
        eSuchenInstitutionShZustaendigkeit,
        eSuchenDossier
    }
}
