namespace EVSARA.Sections.Dalrivik
{
    public class UCSectionDalrivikMesuresInsertion : UCSectionPanelBase
    {
        public UCSectionDalrivikMesuresInsertion()
        {
        }
    }
}
