/*
 * Holds a phase number and its status; no logic.
 */
namespace EVSARA.Entities.Model
{
    public class Phase
    {
        public int PhaseNr { get; set; }
        public int PhaseStatus { get; set; }
    }
}
