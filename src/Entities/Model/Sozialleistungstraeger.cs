using System;
using System.Data.Common;
using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// An institution (sozialleistungstraeger), addressed by its id; its row is read with DbRow.SelectDb().
    /// </summary>
    public class Sozialleistungstraeger : RowBase
    {
        public Sozialleistungstraeger()
        {
            DbKey = new CDbKey();
            DbKey.AddKeyElement("sozialleistungstraeger_id", typeof(int));
            DbRow = new CDbRow("sozialleistungstraeger", DbKey, null);
        }

        public int SozialleistungstraegerId
        {
            get { return (int)DbKey.GetDbValue(0).Value; }
            set { DbKey.GetDbValue(0).Value = value; }
        }

        public string Name1
        {
            get { return DbRow.HasDbValue("name1") ? DbRow.GetDbValue("name1").Value as string : null; }
        }

        public DateTime? DatBis
        {
            get { return DbRow.HasDbValue("dat_bis") ? (DateTime?)DbRow.GetDbValue("dat_bis").Value : null; }
        }

        /// <summary>
        /// Writes back the row read before, with the connected user as last editor (its callers only re-save).
        /// </summary>
        public bool Save(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, bool bNew)
        {
            DbRow.DbObjectFactory = dbObjectFactory;
            DbRow.SetDbValue("mut_usr", Program.s_dbConnectedBenutzerNr.Value);
            return DbRow.UpdateDb(dbTransaction);
        }
    }
}
