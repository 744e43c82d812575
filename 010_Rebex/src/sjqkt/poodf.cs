/*
 * Wraps functions with recursion guards kept in a shared tknyc storage under a caller key. Each
 * guarded call enters the key's breaker. An outermost call runs the real function and then removes
 * the breaker from storage, while a nested call is answered by the break function without running
 * it. mhxtd and sapbz build ready-to-call wrappers on the default storage, and odvnb, fasif and
 * pwwnm return functions that take the breaker as an argument.
 */
using System;

namespace sjqkt
{
    internal static class poodf
    {
        /// <summary>
        /// Process-wide storage shared by every wrapper built by mhxtd and sapbz, so equal keys
        /// share one breaker across them.
        /// </summary>
        private static readonly tknyc defaultStorage = new tknyc(new jqvgi());

        public static tknyc jjcjc
        {
            get
            {
                return poodf.defaultStorage;
            }
        }

        public static Func<oxnjj<TA, TR>, TA, TR> odvnb<TA, TR>(this Func<TA, TR> func, tknyc storage, object breakerKey)
        {
            if (func == null)
                throw new ArgumentNullException("func");
            if (storage == null)
                throw new ArgumentNullException("storage");
            if (breakerKey == null)
                throw new ArgumentNullException("breakerKey");
            return (oxnjj<TA, TR> breaker, TA arg) => poodf.InvokeGuarded<TA, TR>(func, storage, breakerKey, breaker, arg);
        }

        public static Func<oxnjj<TA, TR>, TA, object, TR> fasif<TA, TR>(this Func<TA, TR> func, tknyc storage)
        {
            if (func == null)
                throw new ArgumentNullException("func");
            if (storage == null)
                throw new ArgumentNullException("storage");
            // Here the key is supplied on each call instead of being fixed when the function is
            // wrapped.
            return (oxnjj<TA, TR> breaker, TA arg, object breakerKey) => poodf.InvokeGuarded<TA, TR>(func, storage, breakerKey, breaker, arg);
        }

        public static Func<oxnjj<TA, TR>, TA, TA2, object, TR> pwwnm<TA, TA2, TR>(this Func<TA, TA2, TR> func, tknyc storage)
        {
            if (func == null)
                throw new ArgumentNullException("func");
            if (storage == null)
                throw new ArgumentNullException("storage");
            return (oxnjj<TA, TR> breaker, TA arg, TA2 arg2, object breakerKey) => poodf.InvokeGuarded<TA, TA2, TR>(func, storage, breakerKey, breaker, arg, arg2);
        }

        private static TR InvokeGuarded<TA, TR>(Func<TA, TR> func, tknyc storage, object breakerKey, oxnjj<TA, TR> breaker, TA arg)
        {
            bool wasLocked;
            TR brokenResult;
            // When TryBreak answers, the function is not called and storage is left as it is.
            if (poodf.TryBreak<TA, TR>(breaker, arg, out wasLocked, out brokenResult))
            {
                return brokenResult;
            }
            TR result;
            try
            {
                result = func(arg);
            }
            finally
            {
                // Only the outermost call removes the breaker, so the next top-level call starts
                // with a new one at depth zero.
                if (!wasLocked)
                    storage.fycwg(breakerKey);
            }
            return result;
        }

        public static Func<TA, TR> sapbz<TA, TR>(this Func<TA, TR> originalFunc, object breakerKey)
        {
            // Recursive calls get default(TR), e.g. null for reference types or 0 for int.
            return poodf.mhxtd<TA, TR>(originalFunc, breakerKey, arg => default(TR));
        }

        public static Func<TA, TR> mhxtd<TA, TR>(this Func<TA, TR> originalFunc, object breakerKey, Func<TA, TR> breakRecursionFunc)
        {
            if (originalFunc == null)
                throw new ArgumentNullException("originalFunc");
            if (breakerKey == null)
                throw new ArgumentNullException("breakerKey");
            if (breakRecursionFunc == null)
                throw new ArgumentNullException("breakRecursionFunc");
            // The breaker is looked up by key on each call, so nested calls share the stored
            // instance and depth accumulates on it until the outermost call removes it.
            return (TA arg) =>
            {
                // Trace: the outer call gets a new breaker, Enter gives depth 1 and the original
                // function runs. A recursive call inside finds the same breaker, Enter gives depth
                // 2, and breakRecursionFunc answers it. Then the outer call's finally removes the
                // breaker.
                oxnjj<TA, TR> breaker = poodf.defaultStorage.pjxlu(breakerKey, breakRecursionFunc);
                return qygpm.qygyk<TA, TR>(qygpm.vbiak<oxnjj<TA, TR>, TA, TR>(originalFunc.odvnb(poodf.jjcjc, breakerKey), breaker), arg);
            };
        }

        private static TR InvokeGuarded<TA, TA2, TR>(Func<TA, TA2, TR> func, tknyc storage, object breakerKey, oxnjj<TA, TR> breaker, TA arg, TA2 arg2)
        {
            bool wasLocked;
            TR brokenResult;
            if (poodf.TryBreak<TA, TR>(breaker, arg, out wasLocked, out brokenResult))
            {
                return brokenResult;
            }
            TR result;
            try
            {
                result = func(arg, arg2);
            }
            finally
            {
                // The same outermost-only cleanup as in the one-argument form.
                if (!wasLocked)
                    storage.fycwg(breakerKey);
            }
            return result;
        }

        private static bool TryBreak<TA, TR>(oxnjj<TA, TR> breaker, TA arg, out bool nested, out TR result)
        {
            if (breaker == null)
                throw new ArgumentNullException("breaker");
            breaker.Enter();
            // Read after Enter, so the first call sees depth 1 and false, and any nested call sees
            // depth 2 or more and true.
            nested = breaker.IsRecursive();
            nnjrz<TR> outcome = breaker.jzlng(arg);
            // lgbdl is true only when the break function produced the value held in kxkep.
            if (outcome.lgbdl)
            {
                result = outcome.kxkep;
                return true;
            }
            result = default(TR);
            return false;
        }
    }
}
