/*
 * Converts a key-load outcome into a web PrivateKeyLoadResult for the given source, turning each
 * key into a web key through keyToWeb with cacheFunc.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared.ServerConfiguration;

namespace Rebex.DorviFen.WA.Server;

public static partial class ResultExtensions
{
    public static PrivateKeyLoadResult toWeb(FSharpFunc<PrivateKeyBytes, FSharpOption<string>> cacheFunc, string source, KeyLoadResult loadResult)
    {
        switch (loadResult)
        {
            // Error outcome: it carries the description and an empty key list.
            case PrivateKeyLoadResultResult res:
                return new PrivateKeyLoadResult(source, FSharpOption<string>.Some(res.ErrorDescription), FSharpList<PrivateKeyLoadResultKey>.Empty);

            case PrivateKeyLoadResultSuccess succ:
                PrivateKeyLoadResultKey[] keys = succ.Keys.Select(key => keyToWeb(cacheFunc, key)).ToArray();
                return new PrivateKeyLoadResult(source, null, ListModule.OfArray(keys));

            // A single key store item becomes a one-element key list.
            case KeyStoreKeysItem item:
                return new PrivateKeyLoadResult(source, null,
                    FSharpList<PrivateKeyLoadResultKey>.Cons(keyToWeb(cacheFunc, item), FSharpList<PrivateKeyLoadResultKey>.Empty));

            default:
                throw new Exception("Not supported");
        }
    }
}
