// Stand-in for the vendor framework Concevis (controls): RenderStyle, declared from its callers in src/.
namespace Concevis.Windows.Controls
{
    public enum RenderStyle
    {
        MicrosoftOfficeSystem = 0,
        Office2003 = 1,
        Office2007 = 2,
        Professional = 3,
        Custom = 4,
        VisualStudio2012 = 5
    }
}
