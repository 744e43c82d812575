/*
 * Keeps a process-wide stack of rmcvz scopes that callers push with zhpws and test with etknm.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;

namespace qdhhk
{
    public static class ommjr {
        public static bool etknm(rmcvz item) {
            return scopeStack.Contains(item);
        }

        /// <summary>
        /// The returned disposable pops as many entries as were pushed, not these exact items, so
        /// nested scopes must be disposed in reverse order.
        /// </summary>
        public static IDisposable zhpws(params rmcvz[] items) {
            for (int i = 0; i < items.Length; i++) {
                scopeStack.Push(items[i]);
            }
            return Disposable.Create(() =>
            {
                for (int i = 0; i < items.Length; i++) {
                    scopeStack.Pop();
                }
            });
        }

        private static readonly Stack<rmcvz> scopeStack = new Stack<rmcvz>();
        public static string aredj = global::ag.aw(4815);
    }
}
