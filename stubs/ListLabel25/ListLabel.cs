// Stand-in for combit List & Label 25 (combit.ListLabel25): the ListLabel engine, declared from its callers in src/.
using System;

namespace combit.ListLabel25
{
    public class ListLabel : IDisposable
    {
        public string LicensingInfo { get; set; }
        public LlLanguage Language { get; set; }
        public LlDebug Debug { get; set; }
        public bool AutoShowPrintOptions { get; set; }
        public bool AutoShowSelectFile { get; set; }
        public LlCore Core { get; set; }

        public void SetDataBinding(object dataSource)
        {
            throw new NotImplementedException("ListLabel.SetDataBinding");
        }

        public void Print(LlProject project, string projectFile)
        {
            throw new NotImplementedException("ListLabel.Print");
        }

        public void Dispose()
        {
            throw new NotImplementedException("ListLabel.Dispose");
        }
    }
}
