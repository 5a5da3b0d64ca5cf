// Stand-in for the vendor framework Concevis (data-bound controls): IDbControl, declared from its callers in src/.
using Concevis.Data.Common;

namespace Concevis.Windows.Controls.Db
{
    public interface IDbControl
    {
        CDbValueBase DbValue { get; set; }

        bool ErrorState { get; set; }

        bool NoUserInput { get; set; }

        string Text { get; set; }

        bool ValidateControl();

        void UpdateControl();

        bool UpdateData();

        bool IsModified();
    }
}
