/*
 * Maps snjgs values to mtalx nodes one at a time or as sequences, with generic variants
 * constrained to mtalx classes. It also has two boolean tests and a parameterless getter returning
 * pbjsd.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace xaaom;

internal interface excgz
{
    IEnumerable<mtalx> nfukp(IEnumerable<snjgs> p0);

    IEnumerable<TNode> xcxmb<TNode>(IEnumerable<snjgs> p0) where TNode : class, mtalx;

    mtalx ckvul(snjgs p0);

    TNode wnoqg<TNode>(snjgs p0) where TNode : class, mtalx;

    bool pfpbs(snjgs p0);

    bool rwawt(mtalx p0);

    pbjsd gifjt();
}
