/*
 * Wraps a base secret of type ppyfa together with its hash size and checks at construction that
 * its byte length equals that size. Equality and hashing combine both fields. It converts to
 * ppyfa, to raw bytes or to aruef, and each conversion first calls rujpw, so a default instance is
 * passed to gyktu.cpygi<mcliq>() instead of giving up its contents.
 */
using System;

namespace tvxml;

internal struct mcliq : IEquatable<mcliq>
{
    public mcliq(ppyfa secret, imalh hashSize)
    {
        secret.nmwhf();
        hashSize.vilrp();
        this.secret = secret;
        this.hashSize = hashSize;

        // The fields are assigned before this check, but a throw here leaves no usable struct. For
        // example, a 32-byte secret with a hashSize of 48 is rejected.
        if (secret.efhaw.sebwc != (int)hashSize)
            throw new ArgumentException(nameof(secret));

        isValid = true;
    }

    public bool pzkzp => isValid;
    /// <summary>
    /// isValid is set only at the end of the constructor, so default(mcliq) fails this check.
    /// </summary>
    public void rujpw()
    {
        if (pzkzp == false)
            gyktu.cpygi<mcliq>();
    }

    public mepqk<byte> cgmcs => secret.efhaw;

    public imalh gsqsi => hashSize;

    /// <inheritdoc />
    public bool Equals(mcliq other) => secret.Equals(other.secret) && hashSize.Equals(other.hashSize);

    /// <inheritdoc />
    public override bool Equals(object? obj) => obj is mcliq other && Equals(other);

    /// <inheritdoc />
    public override int GetHashCode() => secret.GetHashCode() * 397 ^ hashSize.GetHashCode();

    /// <inheritdoc />
    public override string ToString() => shyef.ycwsu("BaseSecret: HashHashSizeInBytes: {0}, Secret: {1}", hashSize, secret);

    public static implicit operator ppyfa(mcliq baseSecret)
    {
        baseSecret.rujpw();
        return baseSecret.secret;
    }

    public static implicit operator mepqk<byte>(mcliq baseSecret)
    {
        baseSecret.rujpw();
        return baseSecret.cgmcs;
    }

    public static implicit operator aruef(mcliq baseSecret)
    {
        baseSecret.rujpw();
        // Unlike the other two conversions, this one reinterprets the stored ppyfa as aruef
        // through an explicit cast.
        return (aruef)baseSecret.secret;
    }

    private ppyfa secret;
    private imalh hashSize;
    private bool isValid;
}
