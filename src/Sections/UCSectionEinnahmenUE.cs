namespace EVSARA.Sections
{
    public class UCSectionEinnahmenUE : UCSectionPanelBase
    {
        public UCSectionEinnahmenUE()
        {
        }
    }
}
