/*
 * Lists three editing modes: eNeu, eEdit and eAusnahme.
 */
namespace EVSARA.UIHelpers
{
    public enum Bearbeitungstyp
    {
        eNeu,
        eEdit,
        eAusnahme
    }
}
