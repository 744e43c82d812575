/*
 * Wraps a byte span so it is usable only when built through the constructor. Converting a default
 * instance calls gyktu.cpygi<gufin>() instead of returning its bytes.
 */
using System;

namespace tvxml;

internal struct gufin(mepqk<byte> context) : IEquatable<gufin>
{
    public bool gvfwh => isValid;
    public mepqk<byte> vvrbd => value;

    /// <inheritdoc />
    public bool Equals(gufin other) => vvrbd.Equals(other.vvrbd);

    /// <inheritdoc />
    public override bool Equals(object? obj) => obj is gufin other && Equals(other);

    /// <inheritdoc />
    public override int GetHashCode() => vvrbd.GetHashCode();

    public static implicit operator mepqk<byte>(gufin context)
    {
        // A default(gufin) never ran the field initializer, so isValid is false only in that case.
        if (context.gvfwh == false)
            gyktu.cpygi<gufin>();

        return context.vvrbd;
    }

    private readonly mepqk<byte> value = context;
    private bool isValid = true;
}
