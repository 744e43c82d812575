using Rebex.Net.Tls13;
using System;

#nullable disable

namespace przdo;

/// <summary>
/// Represents an extension containing the certificate types
/// which client is able to process.
/// </summary>
internal class gsjoo : uucuq, IEquatable<gsjoo>
{
    /// <summary>
    /// Minimal number of clientCertificateTypes.
    /// </summary>
    public const int ictjv = 1;

    /// <summary>
    /// Maximal number of clientCertificateTypes.
    /// </summary>
    public const int detsm = 65535;

    /// <summary>
    /// Gets a list of supported certificate types by the client.
    /// </summary>
    /// <value>
    /// The list of <see cref="T:przdo.ClientCertificateType" /> certificate types.
    /// </value>
    public grzng<byte> gawgp => certificateTypes.CertificateTypes;

    [xueel]
    private ClientCertificateType certificateTypes;

    private ushort bodyLength;

    #region Constructor
    /// <summary>
    /// Initializes a new instance of this extension with a specified list of supported certificate types.
    /// </summary>
    /// <param name="types">The supported certificate types.</param>
    /// <param name="origin"></param>
    public gsjoo(ClientCertificateType types, nqscu origin)
        : base(rwvrz.gumki, origin)
    {
        certificateTypes = types;
    }

    /// <summary>
    /// Initializes a new instance of this extension with specified raw extension data.
    /// </summary>
    /// <param name="rawData">The raw data of this extension, without the extension header (including the length).</param>
    /// <param name="origin"></param>
    /// <exception cref="T:Rebex.Net.Tls13.Tls13SyntaxException">Parsing failed.</exception>
    public gsjoo(grzng<byte> rawData, nqscu origin)
        : base(rwvrz.gumki, rawData, origin)
    {
        ParseRawData();
    }
    #endregion

    /// <summary>
    /// Layout is a 2-byte body length, then a 2-byte list length, then that many type bytes, with
    /// nothing left over.
    /// </summary>
    private void ParseRawData()
    {
        using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
        // This read consumes the outer length; anything below 2 cannot hold the inner length
        // prefix.
        if (reader.xhwzi() < 2)
        {
            vdehw();
        }
        ushort length = reader.xhwzi();
        // A ushort can't exceed 65535, so this check in effect rejects only an empty type list.
        if (length < 1 || length > 65535)
        {
            vdehw();
        }
        certificateTypes = new ClientCertificateType(reader.ontuv(length));
        // Trailing bytes after the type list make the extension malformed.
        if (!bxosv.dleed(reader))
        {
            vdehw();
        }
    }

    #region Implementation of IEquatable<gsjoo>
    /// <inheritdoc />
    public bool Equals(gsjoo other)
    {
        return gawgp.Equals(other.gawgp);
    }
    #endregion

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (obj is gsjoo)
        {
            return Equals((gsjoo)obj);
        }

        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return gawgp.GetHashCode();
    }

    /// <inheritdoc />
    protected override void yioia(snwfy writer)
    {
        // bodyLength is the value nnwlm stored; the caller must compute the size first or a stale
        // length is written.
        writer.xaadq(bodyLength);
        writer.xaadq((ushort)certificateTypes.CertificateTypes.jccfr);
        xuplt.bknpl(writer, certificateTypes.CertificateTypes);
    }

    /// <inheritdoc />
    protected override ushort nnwlm()
    {
        // The body is the 2-byte list length plus the type bytes. For example, 3 types give a body
        // of 5.
        bodyLength = (ushort)(certificateTypes.CertificateTypes.jccfr + 2);
        return bodyLength;
    }
}
