/*
 * Node contract that is itself a sequence of mtalx. It exposes strings, a NodeType,
 * NodeAttributes, NodeTimeInfo, a long, several flags and a settable untyped object. Most of its
 * methods return an mtalx and take a NodeContent, NodeAttributes, NodeTimeInfo, a string or
 * another node.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace xaaom;

internal interface mtalx : IEnumerable<mtalx>
{
    qkkmn ggiqs { get; }

    string lyoaw { get; }

    string wrsox { get; }

    string qgeez { get; }

    snjgs sejuy { get; }

    NodeType rkmzk { get; }

    mtalx cqauq
    {
        get;
    }

    bool xnbzm { get; }

    bool pokwl { get; }

    bool pwkew
    {
        get;
    }

    bool cwumk { get; }

    long gbfak { get; }

    NodeAttributes cecrq
    {
        get;
    }

    NodeTimeInfo dlqtk
    {
        get;
    }

    bool pizoq { get; }

    object oyjvq
    {
        get;
        set;
    }

    rjogi mgrls { get; }

    IEnumerable<mtalx> zgryk();

    IEnumerable<mtalx> jvrru(NodeType p0);

    NodeContent fbzfo(NodeContentParameters p0);

    mtalx dwgqf();

    mtalx szcqi();

    mtalx asizf(string p0);

    mtalx olyda(mtalx p0);

    mtalx kwwdw(mtalx p0);

    mtalx ekdjs(NodeContent p0);

    mtalx pfidk(NodeAttributes p0);

    mtalx eofxv(NodeTimeInfo p0);

    bool xxqik();

    mtalx xixak(pbjsd p0);

    bool xeved(System.Func<mtalx, bool> p0);
}
