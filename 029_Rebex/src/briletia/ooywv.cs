/*
 * Wraps a kznvf together with a count of zero padding bytes. cshtd is the padded length, the
 * fragment bytes plus the zeros, so 10 bytes with 3 zeros gives 13. Equality and hashing use the
 * fragment, the content type and the zero count, but not the legacy version of the wrapped kznvf.
 */
using System;

namespace briletia;

internal struct ooywv : IEquatable<ooywv>
{
    [bsvfq]
    readonly int zeroCount;
    [bsvfq]
    readonly kznvf innerPlainText;
    public ooywv(kznvf plainText, int zeroesCount)
    {
        innerPlainText = plainText;
        zeroCount = zeroesCount;
    }
    public ekhih<byte> wskrt => innerPlainText.hepaf;
    public lppzy jwzwo => innerPlainText.tsqdv;
    public int drzcz => zeroCount;
    public int cshtd => wskrt.phksg + drzcz;
    public kznvf enojz => innerPlainText;
    /// <summary>
    /// Fragments are compared first, and the type and zero count are compared only when the
    /// fragments match.
    /// </summary>
    public bool Equals(ooywv other)
    {
        ekhih<byte> x = wskrt;
        if (!x.Equals(other.wskrt))
        {
            return false;
        }
        if (jwzwo == other.jwzwo)
        {
            return drzcz.Equals(other.drzcz);
        }
        return false;
    }
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (obj is not ooywv y)
        {
            return false;
        }
        return Equals(y);
    }
    public override int GetHashCode()
    {
        return (wskrt.GetHashCode() * 397 ^ (byte)jwzwo) * 397 ^ drzcz.GetHashCode();
    }
}
