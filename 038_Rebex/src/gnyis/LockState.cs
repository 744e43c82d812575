/*
 * Lock states in rising strength: unlocked, shared, then exclusive.
 */
namespace gnyis
{
    internal enum LockState
    {
        Unlocked = 0,

        Shared = 1,

        Exclusive = 2,
    }
}
