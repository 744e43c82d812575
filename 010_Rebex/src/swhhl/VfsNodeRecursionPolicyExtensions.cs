namespace swhhl {
    using System;
    using System.Threading;

    /// <summary>
    /// Helper methods for recursion protection.
    /// </summary>
    [nrxir]
    internal static class VfsNodeRecursionPolicyExtensions {
        /// <summary>
        /// The key joins node path, method name and managed thread id, so re-entry is detected per
        /// node, per method and per thread; the same node on another thread never counts as
        /// recursion.
        /// </summary>
        private const String RecursionKeyFormat = "[RecursionKey from VfsNodeRecursionPolicyExtensions] NodePath: {0} - Method: {1} - TID: {2}";

        /// <summary>
        /// Wraps a single-argument function with recursion protection.
        /// </summary>
        /// <typeparam name="TR">Type of function call result.</typeparam>
        /// <param name="func">A function that is being recursion-protected.</param>
        /// <param name="methodName">Method name used to build the recursion key.</param>
        /// <param name="alternative">Alternative function used on recursion.</param>
        /// <param name="policy">Recursion protection policy.</param>
        [nrxir]
        internal static kgbsq<ntvjs, TR> ProtectRecursion<TR>(kgbsq<ntvjs, TR> func, String methodName, kgbsq<ntvjs, TR> alternative, blyva policy) {
            // The invoker is built once per wrapped function, while the key and protector are
            // built on every call because they depend on the node and the current thread.
            var invoker = htkdj.mrtbo<ntvjs, TR>(func, policy);
            return new kgbsq<ntvjs, TR>(node => {
                // The key is computed at call time from the node passed in, not captured when
                // wrapping, so one wrapper serves every node.
                String recursionKey = uaoox.xvgle(RecursionKeyFormat, node.cysun, methodName, Thread.CurrentThread.ManagedThreadId);
                // The alternative is handed to the policy with the key, so what runs on re-entry
                // is left to the policy.
                qadle<ntvjs, TR> protector = policy.septl<ntvjs, TR>(recursionKey, alternative);
                return invoker.Invoke(protector, node, recursionKey);
            });
        }

        /// <summary>
        /// Overload without an alternative function.
        /// </summary>
        [nrxir]
        internal static kgbsq<ntvjs, TR> ProtectRecursion<TR>(kgbsq<ntvjs, TR> func, String methodName, blyva policy) {
            // Passes a null alternative, so on re-entry the policy acts with no fallback function
            // of its own.
            return ProtectRecursion<TR>(func, methodName, null, policy);
        }

        /// <summary>
        /// Wraps a two-argument function with recursion protection.
        /// </summary>
        /// <typeparam name="TNode">Type of recursion-protected object.</typeparam>
        /// <typeparam name="TArg1">Type of the first function argument.</typeparam>
        /// <typeparam name="TR">Type of function result.</typeparam>
        /// <param name="func">Function being recursion-protected.</param>
        /// <param name="methodName">Method name used to build the recursion key.</param>
        /// <param name="policy">Recursion protection policy.</param>
        [nrxir]
        internal static jfpio<TNode, TArg1, TR> ProtectRecursion<TNode, TArg1, TR>(jfpio<TNode, TArg1, TR> func, String methodName, blyva policy)
                where TNode : ntvjs {
            var invoker = htkdj.oxqwx<TNode, TArg1, TR>(func, policy);
            return new jfpio<TNode, TArg1, TR>((node, arg1) => {
                String recursionKey = uaoox.xvgle(RecursionKeyFormat, node.cysun, methodName, Thread.CurrentThread.ManagedThreadId);
                // This overload takes no alternative; the protector comes from the policy using
                // only the key.
                qadle<TNode, TR> protector = policy.ozvgv<TNode, TR>(recursionKey);
                return invoker.Invoke(protector, node, arg1, recursionKey);
            });
        }

        /// <summary>
        /// Fixes the node type to ntvjs and forwards to the generic overload, so both share one key
        /// format.
        /// </summary>
        [nrxir]
        internal static jfpio<ntvjs, TArg1, TR> ProtectRecursion<TArg1, TR>(jfpio<ntvjs, TArg1, TR> func, String methodName, blyva policy) {
            return ProtectRecursion<ntvjs, TArg1, TR>(func, methodName, policy);
        }
    }
}
