/*
 * One yes-or-no query per Permission value, with no other input.
 */
using EVSARA.Services.Administration;

namespace EVSARA.Services.Interfaces
{
    public interface IPermission
    {
        bool HasPermission(Permission permission);
    }
}
