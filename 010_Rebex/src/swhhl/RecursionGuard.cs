/*
 * Wraps functions so that a reentrant call with the same key returns a break value instead of
 * recursing again. Each wrapper takes the breaker for its key, raises its depth through TryBreak,
 * and either returns the break result or runs the real function. The outermost call removes the
 * breaker from storage when it finishes, so the next top-level call starts from depth zero. Guard
 * uses the shared DefaultStorage, while Wrap and WrapKeyed take the storage and the breaker from
 * their caller.
 */
using Rebex.IO.FileSystem;
using System;

namespace swhhl
{
    [nrxir]
    internal static class RecursionGuard
    {
        /// <summary>
        /// Static, so every Guard call on every thread uses it, and guards given equal keys share
        /// one breaker.
        /// </summary>
        static readonly RecursionBreakerStorage defaultStorage = new RecursionBreakerStorage(new RecursionBreakerFactory());
        public static RecursionBreakerStorage DefaultStorage => defaultStorage;

        [nrxir]
        public static jfpio<qadle<TA, TR>, TA, TR> Wrap<TA, TR>(kgbsq<TA, TR> func, RecursionBreakerStorage storage, object breakerKey)
        {
            if (func == null) throw new ArgumentNullException("func");
            if (storage == null) throw new ArgumentNullException("storage");
            if (breakerKey == null) throw new ArgumentNullException("breakerKey");

            return (breaker, value) => Invoke(func, storage, breakerKey, breaker, value);
        }

        [nrxir]
        public static vsckm<qadle<TA, TR>, TA, object, TR> WrapKeyed<TA, TR>(kgbsq<TA, TR> func, RecursionBreakerStorage storage)
        {
            if (func == null) throw new ArgumentNullException("func");
            if (storage == null) throw new ArgumentNullException("storage");


            // The key arrives with each call instead of being fixed at wrapping time, so one
            // wrapper can guard many keys.
            return (breaker, value, key) => Invoke(func, storage, key, breaker, value);
        }

        [nrxir]
        public static bnull<qadle<TA, TR>, TA, TA2, object, TR> WrapKeyed<TA, TA2, TR>(jfpio<TA, TA2, TR> func, RecursionBreakerStorage storage)
        {
            if (func == null) throw new ArgumentNullException("func");
            if (storage == null) throw new ArgumentNullException("storage");

            return (breaker, value, value2, key) => Invoke(func, storage, key, breaker, value, value2);
        }

        /// <summary>
        /// A broken call returns before the try, so only calls that run func reach the finally.
        /// isRecursed is false only for the outermost call, which removes the breaker even when
        /// func throws.
        /// </summary>
        static TR Invoke<TA, TR>(kgbsq<TA, TR> func, RecursionBreakerStorage storage, object breakerKey,
                                qadle<TA, TR> breaker, TA value)
        {
            bool isRecursed;
            TR result;

            if (TryBreak(breaker, value, out isRecursed, out result))
                return result;

            try
            {
                return func(value);
            }
            finally
            {
                if (!isRecursed)
                    storage.Remove(breakerKey);
            }
        }

        [nrxir]
        public static kgbsq<TA, TR> Guard<TA, TR>(kgbsq<TA, TR> originalFunc, object breakerKey)
        {
            // The break value is default(TR), for example null for reference types or 0 for int.
            return Guard(originalFunc, breakerKey, _ => default(TR));
        }

        [nrxir]
        public static kgbsq<TA, TR> Guard<TA, TR>(kgbsq<TA, TR> originalFunc, object breakerKey, kgbsq<TA, TR> breakRecursionFunc)
        {
            if (originalFunc == null) throw new ArgumentNullException("originalFunc");
            if (breakerKey == null) throw new ArgumentNullException("breakerKey");
            if (breakRecursionFunc == null) throw new ArgumentNullException("breakRecursionFunc");

            // The guard is fetched from storage on each call, so nested calls share it until the outermost call removes it.
            return (value) =>
            {
                var breaker = defaultStorage.GetOrCreate(breakerKey, breakRecursionFunc);

                return xexed.gland(xexed.qrjdk(Wrap(originalFunc, defaultStorage, breakerKey), breaker), value);
            };
        }

        /// <summary>
        /// Same steps as the single-argument Invoke; only value, not value2, is passed to the
        /// breaker.
        /// </summary>
        static TR Invoke<TA, TA2, TR>(jfpio<TA, TA2, TR> func, RecursionBreakerStorage storage, object breakerKey,
                                qadle<TA, TR> breaker, TA value, TA2 value2)
        {
            bool isRecursed;
            TR result;

            if (TryBreak(breaker, value, out isRecursed, out result))
                return result;

            try
            {
                return func(value, value2);
            }
            finally
            {
                if (!isRecursed)
                    storage.Remove(breakerKey);
            }
        }

        /// <summary>
        /// Example: the outermost call takes depth from 0 to 1, isRecursed is false and frsye
        /// passes; a nested call on the same breaker takes it to 2, isRecursed is true and the
        /// break result is returned. Depth is not lowered here; removing the breaker from storage
        /// is what resets it.
        /// </summary>
        static bool TryBreak<TA, TR>(qadle<TA, TR> breaker, TA value, out bool isRecursed, out TR result)
        {
            if (breaker == null)
                throw new ArgumentNullException("breaker");

            breaker.efiic();
            isRecursed = breaker.jfgal();

            var outcome = breaker.frsye(value);
            if (outcome.xarpw)
            {
                result = outcome.cwont;
                return true;
            }

            result = default(TR);
            return false;
        }
    }
}
