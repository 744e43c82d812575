/*
 * Holds two wttrw<byte> values fixed at construction, refusing a first value whose bnmot is true,
 * and exposes two static values cast from rnmci.
 */
using System;

#pragma warning disable CS1591

namespace hrrnr;

internal class BlobPair {
    wttrw<byte> _first;
    wttrw<byte> _second;
    /// <summary>
    /// The check covers only first; second is stored whatever its bnmot value.
    /// </summary>
    public BlobPair(wttrw<byte> first, wttrw<byte> second) { if (first.bnmot) throw new ArgumentNullException(global::gp.he(43373));
    	 First = first; Second = second; }
    /// <summary>
    /// Private setters keep both values unchanged after construction.
    /// </summary>
    public wttrw<byte> First { get { return _first; } private set { _first = value; } }
    public wttrw<byte> Second { get { return _second; } private set { _second = value; } }
    public static wttrw<byte> SharedFirst { get { return (wttrw<byte>)rnmci.egtch; } }
    public static wttrw<byte> SharedSecond { get { return (wttrw<byte>)rnmci.pncry; } }
}
