/*
 * Lists lock outcomes; LOCKED shares Locked's value 1, so both compare equal.
 */
namespace EVSARA.Entities.Model
{
    public enum LockingState
    {
        NotLocked = 0,
        Locked = 1,
        LOCKED = Locked,
        Self = 2,
        Failed = 3
    }
}
