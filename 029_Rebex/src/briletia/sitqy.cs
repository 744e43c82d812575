/*
 * Values of a five-byte record header, namely the type, the version and the body length, compared
 * field by field.
 */
using System;

namespace briletia;

internal struct sitqy : IEquatable<sitqy>
{
    [bsvfq]
    readonly lppzy recordType;
    [bsvfq]
    readonly owjdb recordVersion;
    [bsvfq]
    readonly ushort recordLength;
    public sitqy(lppzy type, owjdb version, ushort length)
    {
        recordType = type;
        recordVersion = version;
        recordLength = length;
    }
    public lppzy alnfe => recordType;
    public owjdb ttmcu => recordVersion;
    public ushort gjgua => recordLength;
    /// <summary>
    /// 16640 is 2^14 + 256, the limit named in ktsvf.snmbg. ktsvf.dnsmt applies it to every header
    /// that ParseRecord reads.
    /// </summary>
    public static bool aspkq(ushort length)
    {
        return length <= 16640;
    }
    public bool Equals(sitqy other)
    {
        if (alnfe == other.alnfe)
        {
            if (ttmcu == other.ttmcu)
            {
                return gjgua == other.gjgua;
            }
        }
        return false;
    }
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (obj is not sitqy y)
        {
            return false;
        }
        return Equals(y);
    }
    public override int GetHashCode()
    {
        return ((byte)alnfe * 397 ^ (ushort)ttmcu) * 397 ^ gjgua.GetHashCode();
    }
}
