namespace EVSARA.Sections.Dalrivik
{
    public class UCSectionDalrivikBudget : UCSectionPanelBase
    {
        public UCSectionDalrivikBudget()
        {
        }
    }
}
