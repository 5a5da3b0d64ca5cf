namespace EVSARA.Sections
{
    public class UCSectionVermoegen : UCSectionPanelBase
    {
        public UCSectionVermoegen()
        {
        }
    }
}
