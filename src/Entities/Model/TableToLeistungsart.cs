using EVSARA.Services.Repository;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// Which of the members' tables a kind of benefit uses: the ALBV rows (ue_person_albv) belong to ALBV and MuBe,
    /// the needs (ue_person_bedarf, integration allowances) to the kinds outside WBSL; the other tables to all.
    /// </summary>
    public class TableToLeistungsart
    {
        public bool IsAllowedInContext(string sTableName, int? nShLeistungsartId)
        {
            if (sTableName == UePersonAlbv.StaticTableName)
            {
                return BoShLeistungsart.IsALBV_MuBe(nShLeistungsartId);
            }
            if (sTableName == UePersonBedarf.StaticTableName)
            {
                return !BoShLeistungsart.IsWbsl(nShLeistungsartId);
            }
            return true;
        }
    }
}
