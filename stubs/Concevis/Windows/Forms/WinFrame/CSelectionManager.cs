// Stand-in for the vendor framework Concevis (WinFrame shell): CSelectionManager, a set of selected keys stored in the
// selektion table, and its factory CSelectionManagerFactory, declared from their callers in src/.
using System;
using Concevis.Data.Common;

namespace Concevis.Windows.Forms.WinFrame
{
    public class CSelectionManager
    {
        public int? GetSelectionId()
        {
            throw new NotImplementedException("CSelectionManager.GetSelectionId");
        }

        public void Delete()
        {
            throw new NotImplementedException("CSelectionManager.Delete");
        }
    }

    public static class CSelectionManagerFactory
    {
        public static CSelectionManager CreateSelectionManager(CDbObjectFactory dbObjectFactory)
        {
            throw new NotImplementedException("CSelectionManagerFactory.CreateSelectionManager");
        }
    }
}
