using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace przdo
{

internal struct kfdfs : IEquatable<kfdfs>
{
    [xueel]
    private grzng<byte> keyMaterial;

    public kfdfs(grzng<byte> value)
    {
        if (value.kmqvk)
            throw new ArgumentNullException(bg.ck(22048));

        this.keyMaterial = value;
    }

    public grzng<byte> iiavp
    {
        get { return this.keyMaterial; }
    }

    /// <inheritdoc />
    public bool Equals(kfdfs other)
    {
        return this.iiavp.Equals(other.iiavp);
    }

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;

        if (obj is kfdfs o)
            return Equals(o);
        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return this.iiavp.GetHashCode();
    }

    public static implicit operator grzng<byte>(kfdfs ikm)
    {
        return ikm.iiavp;
    }
}

}
