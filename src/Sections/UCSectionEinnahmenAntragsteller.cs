namespace EVSARA.Sections
{
    public class UCSectionEinnahmenAntragsteller : UCSectionPanelBase
    {
        public UCSectionEinnahmenAntragsteller()
        {
        }
    }
}
