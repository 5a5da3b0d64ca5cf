using Concevis.Data.Common;

namespace EVSARA.Entities.Model
{
    /// <summary>
    /// A note of a dossier version (table notiz, key sh_dossier_id, version, notiz_id); mut_usr is its social worker.
    /// </summary>
    public class Notiz : RowBase
    {
        public Notiz()
        {
            DbKey = new CDbKey();
            DbKey.AddKeyElement("sh_dossier_id", typeof(int));
            DbKey.AddKeyElement("version", typeof(int));
            DbKey.AddKeyElement("notiz_id", typeof(int));
            DbRow = new CDbRow("notiz", DbKey, Program.s_dbObjectFactory);
        }

        public int? MutUsr { get { return (int?)GetDbValue("mut_usr").Value; } set { GetDbValue("mut_usr").Value = value; } }
    }
}
