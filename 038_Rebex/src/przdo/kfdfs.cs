/*
 * Holds output key material as a non-empty byte view. uvtih returns its expanded key in this
 * wrapper, and the implicit conversion hands the view back to code that takes byte views.
 */
using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Rebex;

namespace przdo
{

internal struct kfdfs : IEquatable<kfdfs>
{
    [xueel]
    private ArrayView<byte> keyMaterial;

    public kfdfs(ArrayView<byte> value)
    {
        // An empty view is rejected here, although default(kfdfs) never runs this constructor.
        if (value.IsEmpty)
            throw new ArgumentNullException(bg.ck(22048));

        this.keyMaterial = value;
    }

    public ArrayView<byte> iiavp
    {
        get { return this.keyMaterial; }
    }

    /// <inheritdoc />
    public bool Equals(kfdfs other)
    {
        // Equality and the hash code both defer to the wrapped view.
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

    public static implicit operator ArrayView<byte>(kfdfs ikm)
    {
        return ikm.iiavp;
    }
}

}
