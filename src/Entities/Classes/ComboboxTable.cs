/*
 * Lists v_-prefixed names whose ordinal values follow declaration order from 0.
 */
namespace EVSARA.Entities.Classes
{
    public enum ComboboxTable
    {
        v_antwort,
        v_antwort2,
        v_antwort4,
        v_anz_arbeitslos_3j,
        v_ausbildung,
        v_beschaeftigungsgrad,
        v_teilzeit_grund
    }
}
