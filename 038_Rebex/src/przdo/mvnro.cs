/*
 * Wraps input keying material as a non-empty byte view. hxenb reads it through relkm and passes
 * its array on to the HKDF or HMAC step.
 */
using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Rebex;

namespace przdo
{
// Represents input keying material.
internal struct mvnro : IEquatable<mvnro>
{
    [xueel]
    private bool isValid;
    [xueel]
    private ArrayView<byte> keyMaterial;

    public mvnro(ArrayView<byte> value)
    {
        if (value.IsEmpty)
            throw new ArgumentNullException(bg.ck(22048));

        this.keyMaterial = value;
        // The flag is set only here, so default(mvnro) reports false from fmbki.
        this.isValid = true;
    }

    public bool fmbki
    {
        get { return this.isValid; }
    }

    public ArrayView<byte> relkm
    {
        get { return this.keyMaterial; }
    }

    /// <inheritdoc />
    public bool Equals(mvnro other)
    {
        // Equality and the hash code use the wrapped view alone and ignore the flag.
        return this.relkm.Equals(other.relkm);
    }

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;

        if (obj is mvnro o)
            return Equals(o);
        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return this.relkm.GetHashCode();
    }

    public static implicit operator ArrayView<byte>(mvnro ikm)
    {
        return ikm.relkm;
    }
}

}
