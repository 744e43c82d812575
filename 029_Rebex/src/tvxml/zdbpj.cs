/*
 * Wraps a client traffic secret with its hash size and requires at construction that the secret's
 * byte length equals that size. Equality and hashing combine both fields. Converting to aruef or
 * to raw bytes first calls qlmqj, so a default instance with isValid false goes to
 * gyktu.cpygi<zdbpj>() instead of exposing its bytes.
 */
using System;

namespace tvxml;

/// <summary>
/// Represents client traffic secret (early, handshake or application).
/// </summary>
internal struct zdbpj : IEquatable<zdbpj>
{
    public zdbpj(aruef secret, imalh hashSize)
    {
        secret.mrihz();
        hashSize.vilrp();
        this.secret = secret;
        this.hashSize = hashSize;

        // A mismatch throws, for example a 32-byte secret with a 48-byte hashSize. That keeps
        // bmlmv's length equal to vbrpg for every built instance.
        if (secret.oexam.sebwc != (int)hashSize)
            throw new ArgumentException(nameof(secret));

        isValid = true;
    }

    public bool dkxpk => isValid;
    /// <summary>
    /// Only the constructor sets isValid, so a default(zdbpj) always fails this check.
    /// </summary>
    public void qlmqj()
    {
        if (dkxpk == false)
            gyktu.cpygi<zdbpj>();
    }

    public mepqk<byte> bmlmv => secret.oexam;

    public imalh vbrpg => hashSize;

    /// <inheritdoc />
    public bool Equals(zdbpj other) => secret.Equals(other.secret) && hashSize.Equals(other.hashSize);

    /// <inheritdoc />
    public override bool Equals(object? obj) => obj is zdbpj other && Equals(other);

    /// <inheritdoc />
    public override int GetHashCode() => secret.GetHashCode() * 397 ^ hashSize.GetHashCode();

    /// <inheritdoc />
    public override string ToString() => shyef.ycwsu("ClientSecret: HashHashSizeInBytes: {0}, Secret: {1}", hashSize, secret);

    public static implicit operator aruef(zdbpj clientSecret)
    {
        clientSecret.qlmqj();
        return clientSecret.secret;
    }

    public static implicit operator mepqk<byte>(zdbpj clientSecret)
    {
        clientSecret.qlmqj();
        return clientSecret.bmlmv;
    }

    private readonly aruef secret;
    private readonly imalh hashSize;
    /// <summary>
    /// Not readonly like the other fields, but it is written only in the constructor.
    /// </summary>
    private bool isValid;
}
