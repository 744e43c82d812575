/*
 * A plain text record value made of a content type, a legacy version and a fragment, with the type
 * passed to okswl.nftts at construction. Equality compares all three fields. The hash mixes the
 * type, the version and the fragment's own hash.
 */
using System;

namespace briletia;

internal struct kznvf : IEquatable<kznvf>
{
    [bsvfq]
    readonly lppzy contentType;
    [bsvfq]
    readonly owjdb legacyVersion;
    [bsvfq]
    readonly ekhih<byte> fragmentData;
    public kznvf(lppzy type, ekhih<byte> fragment, owjdb legacyRecordVersion)
    {
        okswl.nftts(type);
        contentType = type;
        fragmentData = fragment;
        legacyVersion = legacyRecordVersion;
    }
    public lppzy tsqdv => contentType;
    public owjdb xgpnn => legacyVersion;
    public ushort xvnnm => (ushort)hepaf.phksg;
    public ekhih<byte> hepaf => fragmentData;
    public bool Equals(kznvf other)
    {
        if (tsqdv == other.tsqdv)
        {
            if (xgpnn == other.xgpnn)
            {
                return hepaf.Equals(other.hepaf);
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
        if (obj is not kznvf y)
        {
            return false;
        }
        return Equals(y);
    }
    public override int GetHashCode()
    {
        // Each partial hash is multiplied by 397 before the XOR, so equal values in different
        // fields do not simply cancel out.
        return ((byte)tsqdv * 397 ^ (ushort)xgpnn) * 397 ^ hepaf.GetHashCode();
    }
}
