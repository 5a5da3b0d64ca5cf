using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Services.Repository;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// An assignment of a municipality to an institution (sh_zustaendigkeit) that this installation set up. An
    /// assignment added by hand (an exception) holds no benefit type and no period: it is valid for all.
    /// </summary>
    public class ShZustaendigkeit : RowBase
    {
        public int SozialleistungstraegerId { get; set; }
        public int GemeindeId { get; set; }

        /// <summary>
        /// Inserts the assignment with a new key; its callers only create new ones.
        /// </summary>
        public bool Save(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, bool bNew)
        {
            return BoAdmin.ExecuteOne(dbObjectFactory, dbTransaction,
                "INSERT INTO sh_zustaendigkeit (sh_zustaendigkeit_id, sozialleistungstraeger_id, gemeinde_id, ins_dat, mut_dat, mut_usr) " +
                "VALUES (next_key('sh_zustaendigkeit'), @p0, @p1, localtimestamp(3), localtimestamp(3), @p2)",
                SozialleistungstraegerId, GemeindeId, Program.s_dbConnectedBenutzerNr.Value);
        }
    }
}
