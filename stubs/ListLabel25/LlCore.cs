// Stand-in for combit List & Label 25 (combit.ListLabel25): the engine's Core API (ListLabel.Core), declared from its callers in src/.
using System;

namespace combit.ListLabel25
{
    public class LlCore
    {
        public void LlSetOption(LlOption option, int value)
        {
            throw new NotImplementedException("LlCore.LlSetOption");
        }

        public void LlDefineVariableStart()
        {
            throw new NotImplementedException("LlCore.LlDefineVariableStart");
        }

        public void LlDefineVariableExt(string name, string contents, LlFieldType fieldType)
        {
            throw new NotImplementedException("LlCore.LlDefineVariableExt");
        }

        public void LlDefineLayout(IntPtr hWnd, string title, LlProject project, string projectFile)
        {
            throw new NotImplementedException("LlCore.LlDefineLayout");
        }

        public void LlSelectFileDlgTitleEx(IntPtr hWnd, string title, LlProject project, ref string fileName)
        {
            throw new NotImplementedException("LlCore.LlSelectFileDlgTitleEx");
        }
    }
}
