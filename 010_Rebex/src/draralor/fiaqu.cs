/*
 * Extension methods wrap a node-taking function so that each call builds a key from the node's
 * uspbh and a caller-given name. The key and an optional default function go to a cache's yziig,
 * and that result is handed to an evaluator that xijqr.awecw builds around the original call.
 * Wrappers created without a cache share the static aqlvk instance.
 */
using System;

namespace draralor
{
  internal static class fiaqu
  {
    private const string RecursionKeyFormat = "RecursionKey:{0} - {1}";

    internal static Func<mjaeq, TR> jqngw<TR>(this Func<mjaeq, TR> function, string name, Func<TR> defaultValueFunction, hyslj cache)
    {
      var usedCache = cache ?? aqlvk;

      return node =>
      {
        // The key is built on every call, so the same node under two different names gets two
        // distinct keys.
        var key = licmh.cubxy(RecursionKeyFormat, new object[] { node.uspbh, name });
        var cachedResult = usedCache.yziig<TR>(key, defaultValueFunction);
        var evaluator = xijqr.awecw<TR>(() => function(node), usedCache, key);
        return evaluator(cachedResult);
      };
    }

    internal static Func<mjaeq, TR> jvdaz<TR>(this Func<mjaeq, TR> function, string name)
    {
      return jqngw(function, name, null, null);
    }

    internal static Func<mjaeq, TR> pieqg<TR>(this Func<mjaeq, TR> function, string name, Func<TR> defaultValueFunction)
    {
      return jqngw(function, name, defaultValueFunction, null);
    }

    internal static readonly hyslj aqlvk = new hyslj(new ahgdf());
  }
}
