/*
 * Keeps one value behind a reader-writer lock, so many threads can read it at once while Modify
 * swaps in a new value under an exclusive lock. Both paths wait at most the timeout, one second
 * when none is given, and throw TimeoutException rather than block forever.
 */
using System;
using System.Threading;

namespace Rebex.SftpServer.Common.Extensions
{
    public class ConcurrentAccess<T>
    {
        private readonly ReaderWriterLockSlim _lock;
        private readonly TimeSpan _timeout;
        private          T _data;

        public ConcurrentAccess(T data, TimeSpan? timeout = null)
        {
            _lock   = new ReaderWriterLockSlim();
            _timeout = timeout ?? TimeSpan.FromSeconds(1);
            _data   = data;
        }

        public T Value
        {
            get
            {
                if (!_lock.TryEnterReadLock(_timeout))
                    throw new TimeoutException("Timeout waiting for lock");
                var result = _data;
                _lock.ExitReadLock();
                return result;
            }
        }

        /// <exception cref="TimeoutException"></exception>
        public void Modify(Func<T, T> modify)
        {
            if (!_lock.TryEnterWriteLock(_timeout))
                throw new TimeoutException("Timeout waiting for lock");
            try
            {
                // The delegate receives the current value and its return value replaces it; if the
                // delegate throws, the old value stays and finally still releases the write lock.
                _data = modify(_data);
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }
    }
}
