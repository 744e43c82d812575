/*
 * Wraps a pseudorandom key as a non-empty byte view plus a validity flag. hxenb produces it and
 * uvtih reads the view through omjzw.
 */
using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Rebex;

namespace przdo
{

// Represents pseudo-random key.
internal struct kgxoc : IEquatable<kgxoc>
{
    private const string InvalidObjectMessage = "Object is not valid (PseudoRandomKey).";
    [xueel]
    private ArrayView<byte> key;
    [xueel]
    private bool isValid;

    public kgxoc(ArrayView<byte> value)
    {
        if (value.IsEmpty)
            throw new ArgumentException(bg.ck(22048));

        this.key = value;
        // Only this constructor sets the flag, so default(kgxoc) reports false from hfyqb.
        this.isValid = true;
    }

    public ArrayView<byte> omjzw
    {
        get { return this.key; }
    }

    public bool hfyqb
    {
        get { return this.isValid; }
    }

    /// <summary>
    /// Throws InvalidOperationException for an instance that was not built through the constructor.
    /// </summary>
    public void ldvbu()
    {
        if (!this.hfyqb)
            throw new InvalidOperationException(bg.ck(13508));
    }

    public bool Equals(kgxoc other)
    {
        // Compares only the key views; the validity flag plays no part.
        return this.omjzw.Equals(other.omjzw);
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;

        if (obj is kgxoc o)
            return Equals(o);
        return false;
    }

    public override int GetHashCode()
    {
        return this.omjzw.GetHashCode();
    }

    public static implicit operator ArrayView<byte>(kgxoc prk)
    {
        return prk.omjzw;
    }
}

}
