/*
 * Wraps an xtecu item and an optional figwy path: the constructor derives the gtlxb Target and a
 * macns LinkPath from them, and xthaw packs the original item with LinkPath converted by leuvu.
 */
namespace grcdc;

using System;

internal class cmdhs : tdfas
{
    private readonly Tuple<xtecu, figwy> entry;
    private macns linkPath;
    private gtlxb target;

    internal cmdhs(Tuple<xtecu, figwy> toscr)
    {
        if (toscr == null)
        {
            throw new ArgumentNullException(nameof(toscr));
        }

        entry = toscr;
        Target = jrrff.rnxzs<gtlxb>(toscr.Item1);
        linkPath = toscr.Item2 == null ? null : toscr.Item2.mfihd();
    }

    public gtlxb Target
    {
        get => target;
        private set
        {
            target = value;
        }
    }
    public macns LinkPath
    {
        get => linkPath;
        set
        {
            linkPath = value;
            optzs();
        }
    }
    internal override tdfas.yrpus xthaw()
    {
        // A null LinkPath, produced by a null figwy path, gives null as the second element.
        return tdfas.yrpus.qkjqt(Tuple.Create(entry.Item1, LinkPath?.leuvu()));
    }
}
