/*
 * Wraps a binder secret together with its hash size and checks at construction that the secret's
 * byte length equals that size. Equality and hashing combine both fields. The conversions to aruef
 * and to raw bytes first call lhlwy, so a default instance with isValid false is passed to
 * gyktu.cpygi<ickdn>() rather than yielding its contents.
 */
using System;

namespace tvxml;

/// <summary>
/// Represents external/resumption PSK binder secret.
/// </summary>
internal struct ickdn : IEquatable<ickdn>
{
    public ickdn(aruef secret, imalh hashSize)
    {
        secret.mrihz();
        hashSize.vilrp();
        this.secret = secret;
        this.hashSize = hashSize;

        // The secret's length must match the hash size exactly: for example, a 48-byte secret with
        // a hashSize of 32 throws here. isValid stays false in that case.
        if (secret.oexam.sebwc != (int)hashSize)
            throw new ArgumentException(nameof(secret));

        isValid = true;
    }

    public bool nudtf => isValid;
    /// <summary>
    /// Every conversion calls this first. Only a struct built by the constructor has isValid set,
    /// so a default(ickdn) reaches gyktu.cpygi.
    /// </summary>
    public void lhlwy()
    {
        if (nudtf == false)
            gyktu.cpygi<ickdn>();
    }

    public mepqk<byte> avkid => secret.oexam;

    public imalh xskwr => hashSize;

    /// <inheritdoc />
    public bool Equals(ickdn other) => secret.Equals(other.secret) && hashSize.Equals(other.hashSize);

    /// <inheritdoc />
    public override bool Equals(object? obj) => obj is ickdn other && Equals(other);

    /// <inheritdoc />
    public override int GetHashCode() => secret.GetHashCode() * 397 ^ hashSize.GetHashCode();

    /// <inheritdoc />
    public override string ToString() => shyef.ycwsu("BinderSecret: HashHashSizeInBytes: {0}, Secret: {1}", hashSize, secret);

    public static implicit operator aruef(ickdn binderSecret)
    {
        binderSecret.lhlwy();
        return binderSecret.secret;
    }

    public static implicit operator mepqk<byte>(ickdn binderSecret)
    {
        binderSecret.lhlwy();
        return binderSecret.avkid;
    }

    private aruef secret;
    private imalh hashSize;
    private bool isValid;
}
