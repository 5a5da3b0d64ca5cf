namespace EVSARA.Sections.Dalrivik
{
    public class UCSectionDalrivikModalites : UCSectionPanelBase
    {
        public UCSectionDalrivikModalites()
        {
        }
    }
}
