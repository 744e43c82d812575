/*
 * Node contract extending mtalx with pbjsd and xxlps sequences, an mtalx-to-mtalx call and a qkkmn
 * getter.
 */
using System.Collections.Generic;

namespace xaaom;

using Rebex.IO;
using Rebex.IO.FileSystem;

internal interface pbjsd : mtalx
{
    IEnumerable<pbjsd> yspoq();

    IEnumerable<xxlps> ljfkb();

    mtalx seiyg(mtalx p0);

    qkkmn qjxmp();
}
