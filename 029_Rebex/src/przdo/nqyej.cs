using Rebex.Net.Tls13;
using System;
using Rebex;

#nullable disable

namespace przdo;

/// <summary>
/// Represents 'early_data' extension. Indicates early data, also known as 0-RTT data, will be or is
/// being sent (in client's first flight). The extension is only meaningful for clients initiating
/// a PSK-resumed connection.
/// </summary>
internal class nqyej : uucuq, IEquatable<nqyej>
{
    /// <summary>
    /// Gets the maximum amount of 0-RTT data that client plans to send. The amount only includes the
    /// application data in TLSPlaintext records (i.e., no protocol overhead). If this property returns
    /// <see langword="null"/>, the extension is sent as empty (used for client).
    /// </summary>
    public uint? rsary { get; private set; }

    private ushort bodyLength;

    #region Constructor
    /// <summary>
    /// Initializes a new instance of this extension with specified maximum amount of 0-RTT data.
    /// </summary>
    /// <param name="maxEarlyDataSize">The maximum amount of 0-RTT data that client plans to send. If the value
    /// is null, the extension is sent as empty (used for client) and does not contain any other
    /// data.</param>
    /// <param name="origin"></param>
    public nqyej(uint? maxEarlyDataSize, nqscu origin)
        : base(rwvrz.draln, origin)
    {
        rsary = maxEarlyDataSize;
    }

    /// <summary>
    /// Initializes a new instance of this extension with specified raw extension data.
    /// </summary>
    /// <param name="rawData">The raw data of this extension, without the extension header (including the length).</param>
    /// <param name="origin"></param>
    /// <exception cref="T:Rebex.Net.Tls13.Tls13SyntaxException">Parsing failed.</exception>
    public nqyej(ArrayView<byte> rawData, nqscu origin)
        : base(rwvrz.draln, rawData, origin)
    {
        ParseRawData();
    }
    #endregion

    private void ParseRawData()
    {
        using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
        // A zero outer length means the empty client form, so rsary stays null. Any other length
        // is followed by a 4-byte maximum size.
        rsary = ((reader.xhwzi() != 0) ? new uint?(reader.daeky()) : null);
        // The body must hold exactly the length and optional size, with no bytes left over.
        if (!bxosv.dleed(reader))
        {
            vdehw();
        }
    }

    #region Implementation of IEquatable<nqyej>
    /// <inheritdoc />
    public bool Equals(nqyej other)
    {
        return rsary == other.rsary;
    }
    #endregion

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (obj is nqyej)
        {
            return Equals((nqyej)obj);
        }

        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return rsary.GetHashCode();
    }

    protected override ushort nnwlm()
    {
        // The empty client form has no body after its length. The server form carries a 4-byte
        // uint.
        bodyLength = ((!rsary.HasValue) ? ((ushort)0) : ((ushort)4));
        return bodyLength;
    }

    protected override void yioia(snwfy writer)
    {
        // Writes the length that nnwlm cached, so nnwlm must have run before this.
        writer.xaadq(bodyLength);
        if (!rsary.HasValue)
        {
            return;
        }
        writer.uiror(rsary.Value);
    }
}
