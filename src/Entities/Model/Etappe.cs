/*
 * Holds phase, etappe and status numbers; no logic.
 */
namespace EVSARA.Entities.Model
{
    public class Etappe
    {
        public int PhaseNr { get; set; }
        public int EtappeNr { get; set; }
        public int EtappeStatus { get; set; }
    }
}
