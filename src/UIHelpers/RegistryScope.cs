/*
 * Three registry scopes, backed by the integers zero to two.
 */
namespace EVSARA.UIHelpers {
    internal enum RegistryScope {
        eCurrentUser = 0,
        eLocalMachine = 1,
        eUsers = 2
    }

}
