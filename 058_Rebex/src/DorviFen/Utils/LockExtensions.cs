/*
 * Runs a delegate while holding a ReaderWriterLockSlim in write or read mode, releasing it in
 * finally so that an exception from the delegate never leaves the lock held.
 */
using System;
using System.Threading;

namespace DorviFen.Utils;

public static class LockExtensions
{
    public static void WithWriteLock(this ReaderWriterLockSlim lockSlim, Action action)
    {
        lockSlim.EnterWriteLock();
        try
        {
            action();
        }
        finally
        {
            lockSlim.ExitWriteLock();
        }
    }

    public static T WithReadLock<T>(this ReaderWriterLockSlim lockSlim, Func<T> func)
    {
        lockSlim.EnterReadLock();
        try
        {
            return func();
        }
        finally
        {
            lockSlim.ExitReadLock();
        }
    }
}
