/*
 * IV counterpart of the key struct. It holds bytes and an IV length that are checked against each
 * other at construction, plus an initialized flag that lets eimeq detect a default instance.
 */
using System;
using System.Diagnostics;

namespace tvxml;

internal struct fhulo : IEquatable<fhulo>
{
    [tzvij]
    private mepqk<byte> value;
    [tzvij]
    private readonly eyxoz length;
    [tzvij]
    private bool initialized;

    public fhulo(mepqk<byte> key, eyxoz ivLength)
    {
        if (key.sebwc != ivLength.qqpre)
        {
            throw new ArgumentException("key");
        }

        value = key;
        length = ivLength;
        initialized = true;
    }

    public bool clqzu => initialized;

    public mepqk<byte> aaddf => value;

    public eyxoz zbbff => length;

    /// <summary>
    /// Because of the Conditional attribute, calls to eimeq are removed from non-DEBUG builds, so
    /// there nothing is checked.
    /// </summary>
    [Conditional("DEBUG")]
    public void eimeq()
    {
        if (!clqzu)
        {
            gyktu.cpygi<fhulo>();
        }
    }

    /// <summary>
    /// Unlike the key struct, this conversion performs no initialized check, so a default fhulo
    /// converts to its unset bytes.
    /// </summary>
    public static implicit operator mepqk<byte>(fhulo iv)
    {
        return iv.aaddf;
    }

    public bool Equals(fhulo other)
    {
        if (!value.Equals(other.value))
        {
            return false;
        }

        return length.Equals(other.length);
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        return obj is fhulo fhulo && Equals(fhulo);
    }

    public override int GetHashCode()
    {
        return value.GetHashCode() * 397 ^ length.GetHashCode();
    }
}
