/*
 * Wraps node functions in a recursion policy. On each call, a key is built from the node's tsopm,
 * the method key and the current managed thread id. The policy is asked for earlier state under
 * that key, and this state is passed with the arguments to the function that gjnyd builds around
 * the original. Because the thread id is part of the key, calls on different threads never share
 * an entry.
 */
using System;
using System.Linq;
using System.Threading;
namespace grcdc
{
  /// <summary>
  /// Extension methods that wrap node functions with a recursion policy,
  /// keyed by node path, method key and thread.
  /// </summary>
  internal static class qymjo
  {
    #region  Class Variables 

    private const string RecursionKeyFormat = "[RecursionKey from VfsNodeRecursionPolicyExtensions] NodePath: {0} - Method: {1} - TID: {2}";

    #endregion

    #region  Methods 

    internal static Func<xtecu, TR> fuvbl<TR>(this Func<xtecu, TR> function, string methodKey, Func<xtecu, TR> definedAction, pmnum policy)
    {
      Func<xtecu, TR> oBase = function;

      string sMetKey = methodKey;
      pmnum oPolicy = policy;
      Func<xtecu, TR> oDefinedAction = definedAction;

      Func<ktomg<xtecu, TR>, xtecu, object, TR> oFunc = gjnyd.cakkn<xtecu, TR>(oBase, oPolicy);

      // The key is built on every call, not when wrapping, so it follows the node actually passed.
      // definedAction is handed to the policy's jlemd.
      return x => { string sRecurKey = xtexa.tmsnd(k.z(3547), x.tsopm,sMetKey, Thread.CurrentThread.ManagedThreadId); ktomg<xtecu, TR> oPrev = oPolicy.jlemd<xtecu, TR>(sRecurKey, oDefinedAction); return oFunc(oPrev, x, sRecurKey); };
    }

    internal static Func<xtecu, TR> xecmx<TR>(this Func<xtecu, TR> function, string methodKey, pmnum policy)
    {
      // The same as fuvbl without a defined action: null is passed.
      return fuvbl(function, methodKey, null, policy);
    }

    internal static Func<TNode, TA1, TR> xnlcj<TNode, TA1, TR>(this Func<TNode, TA1, TR> function, string methodKey, pmnum policy) where TNode : xtecu
    {
      Func<TNode, TA1, TR> oBase = function;

      string sMetKey = methodKey;
      pmnum oPolicy = policy;

      Func<ktomg <TNode, TR>, TNode, TA1, object, TR> oFunc = gjnyd.yzldr<TNode, TA1, TR>(oBase, oPolicy);

      // The two-argument form uses rycka, which takes only the key. The extra argument y is passed
      // through unchanged.
      return (x, y) => { string sRecurKey = xtexa.tmsnd(k.z(3547), x.tsopm,sMetKey, Thread.CurrentThread.ManagedThreadId); ktomg<TNode, TR> oPrev = oPolicy.rycka<TNode, TR>(sRecurKey); return oFunc(oPrev, x, y, sRecurKey); };
    }

    internal static Func<xtecu, TA1, TR> qkhup<TA1, TR>(this Func<xtecu, TA1, TR> function, string methodKey, pmnum policy)
    {
      // Fixes the node type to xtecu and forwards to xnlcj.
      return function.xnlcj<xtecu, TA1, TR>(methodKey, policy);
    }
    #endregion
  } // internal static class qymjo
}
