/*
 * Holds a Bezeichnung and its help id; no logic.
 */
namespace EVSARA.Entities.Model
{
    public class Sektion
    {
        public string Bezeichnung { get; set; }
        public int HelpId { get; set; }
    }
}
