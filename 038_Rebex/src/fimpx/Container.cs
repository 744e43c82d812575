/*
 * Resolves a name to a factory function by asking a fixed list of providers in order and taking
 * the first non-null answer. If no provider answers, it falls back to a function that returns
 * default(T0). syzqv.wvrnf only constructs nfbsj. The resolver delegate is routed through
 * nonqf.zauoe once, and every hquak call goes through the delegate that call returned.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;

namespace fimpx
{
    // ReSharper disable once InconsistentNaming
    internal static class syzqv
    {
        public static nfbsj<TFactoryObject> wvrnf<TFactoryObject>(
            IEnumerable<Func<string, Func<string, TFactoryObject>>> factories)
        {
            return new nfbsj<TFactoryObject>(factories);
        }
    }

    // ReSharper disable once InconsistentNaming
    internal class nfbsj<T0>
    {
        #region Fields

        private readonly IEnumerable<Func<string, Func<string, T0>>> factoryList;

        private readonly Func<string, Func<string, T0>> cachedResolver;

        #endregion

        #region Constructors

        public nfbsj(IEnumerable<Func<string, Func<string, T0>>> factories)
        {
            if (factories == null)
            {
                throw new ArgumentNullException(az.bp(593));
            }
            // ToArray copies the sequence, so later changes to the caller's collection don't
            // change which providers are asked.
            factoryList = factories.ToArray();
            // Resolve is stored first so that nonqf.zauoe receives it, and its result replaces the
            // field.
            cachedResolver = Resolve;
            cachedResolver =
                nonqf.zauoe<Func<string, T0>, string>(cachedResolver);
        }

        #endregion

        #region Methods

        public Func<string, T0> hquak(string p0)
        {
            return cachedResolver(p0);
        }

        private Func<string, T0> Resolve(string name)
        {
            // Providers run in list order and stop at the first non-null result. For example, if
            // the first returns null and the second returns a function, that function is returned.
            // With no match, the fallback ignores its key and yields default(T0).
            return
                factoryList.Select(
                        factory =>
                            factory(name))
                    .FirstOrDefault(factoryMethod => factoryMethod != null) ?? (key => default(T0));
        }

        #endregion
    }
}
