/*
 * Carries key bytes together with their declared length. It also records whether it was built
 * through the length-checking constructor, so avzdh can detect a default instance before its bytes
 * are used.
 */
using System;

namespace tvxml;

internal struct dcmrt : IEquatable<dcmrt>
{
    [tzvij]
    private mepqk<byte> value;
    [tzvij]
    private readonly hpjab length;
    [tzvij]
    private bool initialized;

    public dcmrt(mepqk<byte> key, hpjab keyLength)
    {
        // The byte count in sebwc must equal the crcst value of the declared length, otherwise
        // construction throws ArgumentException.
        if (key.sebwc != keyLength.crcst)
        {
            throw new ArgumentException("key");
        }

        value = key;
        length = keyLength;
        initialized = true;
    }

    public bool nrkxd => initialized;

    public mepqk<byte> pagsg => value;

    public hpjab orpxd => length;

    public void avzdh()
    {
        if (!nrkxd)
        {
            gyktu.cpygi<dcmrt>();
        }
    }

    /// <summary>
    /// Converting to bytes runs avzdh first, so a default instance fails here instead of handing
    /// out its unset bytes.
    /// </summary>
    public static implicit operator mepqk<byte>(dcmrt key)
    {
        key.avzdh();
        return key.pagsg;
    }

    public bool Equals(dcmrt other)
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

        return obj is dcmrt dcmrt && Equals(dcmrt);
    }

    public override int GetHashCode()
    {
        return value.GetHashCode() * 397 ^ length.GetHashCode();
    }
}
