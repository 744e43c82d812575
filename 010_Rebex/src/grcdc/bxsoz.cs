/*
 * Declares bxsoz, a path contract that looks up ecrjh entries by name, item or figwy path,
 * optionally under a parent, enumerates names and entries, and returns new bxsoz values from a
 * name, another bxsoz or a selector.
 */
namespace grcdc;

using System;
using System.Collections.Generic;

internal interface bxsoz
{
    bool inrse { get; }

    ecrjh thavl(string name);

    ecrjh cokcb(string name, ecrjh parent);

    ecrjh xgxjw(xtecu item);

    ecrjh qdynf(xtecu item, ecrjh parent);

    ecrjh exjvl(figwy path);

    ecrjh dqdgx(figwy path, ecrjh parent);

    IEnumerable<string> cqlrb();

    IEnumerable<ecrjh> vywrm();

    bxsoz rmsrz(string name, ecrjh entry);

    bxsoz ihmsr(string name);

    bxsoz jtnbn(bxsoz currentPath);

    bxsoz knssr(Func<bxsoz, bxsoz> selectFilter);
}
