/*
 * Declares lookups of rjzsv nodes by lfcao keys, one key or many, with generic overloads that
 * limit results to a class implementing rjzsv.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

internal interface zxpvo
{
    System.Collections.Generic.IEnumerable<rjzsv> alknc(
        System.Collections.Generic.IEnumerable<lfcao> keys
    );
    System.Collections.Generic.IEnumerable<TNode> neahi<TNode>(
        System.Collections.Generic.IEnumerable<lfcao> keys
    ) where TNode : class, rjzsv;

    rjzsv nwhfu(
        lfcao key
    );

    TNode iyhqj<TNode>(lfcao key) where TNode : class, rjzsv;

    /// <summary>
    /// Returns a bool for one key, and ehohb below does the same for a node.
    /// </summary>
    bool fctro(
        lfcao key
    );

    bool ehohb(
        rjzsv node
    );

    lkquo qoknn();
}
