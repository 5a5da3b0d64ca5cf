/*
 * An export count ExportService reads from a specification extension element.
 */
namespace EVSARA.Services.Impex
{
    public class Extension
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Item { get; set; }
    }
}
