using Rebex.Net.Tls13;
using System;

#nullable disable

namespace przdo;

/// <summary>
/// Represents a 'pre_shared_key' extension. It is used by client to offer PSKs to the server and
/// it is used by server to indicate the PSK selected by the server.
/// </summary>
internal class sobkv : uucuq, IEquatable<sobkv>
{
    [xueel]
    private static Func<lkhtd, uyqul> identityReader = ReadIdentity;

    private ushort bodyLength;

    private int identitiesLength;

    /// <summary>
    /// Gets a collection of pre-shared keys. For server the collection contains exactly one PSK (identified
    /// by the chosen index.
    /// </summary>
    public vtjyj<uyqul> yasde { get; private set; }

    #region Constructor
    /// <summary>
    /// Initializes a new instance of this extension with specified collection of pre-shared keys.
    /// </summary>
    /// <param name="identities">A collection of pre-shared keys.</param>
    /// <param name="origin"></param>
    public sobkv(vtjyj<uyqul> identities, nqscu origin)
        : base(rwvrz.ewrwm, origin)
    {
        yasde = identities;
    }

    /// <summary>
    /// Initializes a new instance of this extension with specified raw extension data.
    /// </summary>
    /// <param name="rawData">The raw data of this extension, without the extension header (including the length).</param>
    /// <param name="origin"></param>
    /// <exception cref="T:Rebex.Net.Tls13.Tls13SyntaxException">Parsing failed.</exception>
    public sobkv(grzng<byte> rawData, nqscu origin)
        : base(rwvrz.ewrwm, rawData, origin)
    {
        ParseRawData();
    }
    #endregion

    private void ParseRawData()
    {
        using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
        // This read consumes the outer length; anything below 2 cannot hold the identities length
        // prefix.
        if (reader.xhwzi() < 2)
        {
            vdehw();
        }
        yasde = (vtjyj<uyqul>)ReadIdentities(reader);
        if (!bxosv.dleed(reader))
        {
            vdehw();
        }
    }

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (obj is sobkv)
        {
            return Equals((sobkv)obj);
        }

        return false;
    }

    #region Implementation of IEquatable<sobkv>
    /// <inheritdoc />
    public bool Equals(sobkv other)
    {
        return yasde.Equals(other.yasde);
    }
    #endregion

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return yasde.GetHashCode();
    }

    /// <inheritdoc />
    protected override ushort nnwlm()
    {
        // Recomputed on each call; yioia writes the identitiesLength and bodyLength cached here.
        identitiesLength = 0;
        vtjyj<uyqul>.myypv enumerator = yasde.pljqq();
        try
        {
            while (enumerator.MoveNext())
            {
                uyqul current = enumerator.Current;
                identitiesLength += current.ffejt();
            }
        }
        finally
        {
            enumerator.Dispose();
        }

        // The body is the 2-byte list length plus all identities. For example, two 10-byte
        // identities (14 bytes each) give 30.
        bodyLength = (ushort)(identitiesLength + 2);
        return bodyLength;
    }

    /// <inheritdoc />
    protected override void yioia(snwfy writer)
    {
        writer.xaadq(bodyLength);
        writer.xaadq((ushort)identitiesLength);
        using vtjyj<uyqul>.myypv enumerator = yasde.pljqq();
        while (enumerator.MoveNext())
        {
            enumerator.Current.kqyyt(writer);
        }
    }

    /// <summary>
    /// Reading from raw data.
    /// </summary>
    private static grzng<uyqul> ReadIdentities(lkhtd reader)
    {
        ushort length = reader.xhwzi();
        // An identities length of zero yields an empty collection rather than calling the list
        // reader.
        if (length == 0)
        {
            return grzng<uyqul>.twjjx;
        }
        return bxosv.nfial(reader, identityReader, length);
    }

    private static uyqul ReadIdentity(lkhtd reader)
    {
        return uyqul.wtqve(reader);
    }
}
