using Rebex.Net.Tls13;
using System;

#nullable disable

namespace przdo;

/// <summary>
/// Represents 'psk_key_exchange_modes' extension.
/// </summary>
internal class ekkxr : uucuq, IEquatable<ekkxr>
{
    /// <summary>
    /// Length of prefix for attribute <see cref="P:przdo.ekkxr.kfbgd" />.
    /// </summary>
    public const ushort nyfwk = 2;

    /// <summary>
    /// Gets a mode for wchich client supports new session tickets. Server always supports both modes.
    /// </summary>
    public ealom kfbgd { get; private set; }

    #region Constructor
    /// <summary>
    /// Initializes a new instance for the specified mode.
    /// </summary>
    /// <param name="mode">A mode for the new session. Server always supports both modes.</param>
    /// <param name="origin"></param>
    public ekkxr(ealom mode, nqscu origin)
        : base(rwvrz.ewrwm, origin)
    {
        xhsyu.onhna(mode);
        kfbgd = mode;
    }

    /// <summary>
    /// Initializes a new instance of this extension with specified raw extension data.
    /// </summary>
    /// <param name="rawData">The raw data of this extension, without the extension header (including the length).</param>
    /// <param name="origin"></param>
    /// <exception cref="T:Rebex.Net.Tls13.Tls13SyntaxException">Parsing failed.</exception>
    public ekkxr(grzng<byte> rawData, nqscu origin)
        : base(rwvrz.ewrwm, rawData, origin)
    {
        ParseRawData();
    }
    #endregion

    private void ParseRawData()
    {
        using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
        // The body must be exactly the 2-byte mode, so any other outer length is malformed.
        if (reader.xhwzi() != 2)
        {
            vdehw();
        }
        // The mode value is taken as read; it is not passed through the check the other
        // constructor applies.
        kfbgd = (ealom)reader.xhwzi();
        if (!bxosv.dleed(reader))
        {
            vdehw();
        }
    }

    #region Implementation of IEquatable<ekkxr>
    /// <inheritdoc />
    public bool Equals(ekkxr other)
    {
        return kfbgd == other.kfbgd;
    }
    #endregion

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (obj is ekkxr)
        {
            return Equals((ekkxr)obj);
        }

        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return (ushort)kfbgd;
    }

    /// <inheritdoc />
    protected override ushort nnwlm()
    {
        // The body is a fixed 2-byte mode; together with the 4-byte header it encodes as 6 bytes.
        return 2;
    }

    /// <inheritdoc />
    protected override void yioia(snwfy writer)
    {
        writer.xaadq((ushort)2);
        writer.xaadq((ushort)kfbgd);
    }
}
