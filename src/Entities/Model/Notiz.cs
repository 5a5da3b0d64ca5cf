namespace EVSARA.Entities.Model
{
    /// <summary>
    /// A note of a dossier version (table notiz, key sh_dossier_id, version, notiz_id); mut_usr is its social worker.
    /// </summary>
    public class Notiz : RowBase
    {
        public Notiz()
            : base("notiz", "sh_dossier_id", "version", "notiz_id")
        {
        }

        public int? MutUsr { get { return Get<int?>("mut_usr"); } set { Set("mut_usr", value); } }
    }
}
