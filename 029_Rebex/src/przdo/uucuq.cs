/*
 * Base for TLS extensions that exist in two forms: built from values, where subclasses give the
 * body size through nnwlm and write it through yioia, or parsed from raw bytes kept in ftpfr,
 * which are written back unchanged. ahysj writes the 2-byte type and then the body. rglmk caches
 * the total size. lcgin turns a value-built extension into a raw-backed one by writing and
 * reparsing it. dhjjc picks the concrete class for each type when parsing.
 */
using Rebex.Net.Tls13;
using System;
using Rebex;

#nullable disable

namespace przdo;

/// <summary>
/// Encapsulates a TLS extension
/// </summary>
internal abstract class uucuq : IEquatable<uucuq>
{
    /// <summary>
    /// Extension parsing message format.
    /// </summary>
    public const string uftae = "{0}Invalid raw data for the '{1}' extension.{2}";

    private const rwvrz StatusRequestType = (rwvrz)5;

    private ushort? cachedLength;

    /// <summary>
    /// The byte-length of the extension header
    /// </summary>
    public const ushort lnsow = 4;

    public ArrayView<byte> ftpfr { get; }

    /// <summary>
    /// The extension type provided by this extension
    /// </summary>
    public rwvrz mmlfm { get; }

    /// <summary>
    /// Gets a value indicating whether the extension type is a no-op extension.
    /// </summary>
    public bool kahgi => xhsyu.bqdkn(mmlfm);

    /// <summary>
    /// False to indicate that extension should be ignored when serializing.
    /// </summary>
    public virtual bool sbqwp => true;

    public nqscu qelvu { get; }

    /// <summary>
    /// Total encoded size, type and length included, computed once through zgbkw and afterwards
    /// read from cachedLength.
    /// </summary>
    public ushort rglmk()
    {
        return cachedLength ?? (cachedLength = zgbkw()).GetValueOrDefault();
    }

    protected abstract ushort nnwlm();

    protected abstract void yioia(snwfy p0);

    protected uucuq(rwvrz type, nqscu origin)
    {
        mmlfm = type;
        qelvu = origin;
    }

    protected uucuq(rwvrz type, ArrayView<byte> rawData, nqscu origin)
    {
        mmlfm = type;
        ftpfr = rawData;
        qelvu = origin;
        // Raw data starts with the 2-byte body length, so only the 2-byte type is added: a 4-byte
        // ekkxr body (length 2, then mode) gives 6, the same as 4 + nnwlm() = 4 + 2 for a
        // value-built ekkxr.
        cachedLength = (ushort)(2 + rawData.Length);
    }

    protected uucuq(rwvrz type, nqscu origin, ushort bodyLength)
        : this(type, bodyLength)
    {
        qelvu = origin;
    }

    protected uucuq(rwvrz type, ushort bodyLength)
    {
        mmlfm = type;
        // The size is fixed here, so WriteBody never calls nnwlm for instances built this way
        // before calling yioia.
        cachedLength = (ushort)(4 + bodyLength);
        qelvu = nqscu.awzgr;
    }

    /// <summary>
    /// Serializes an extension to the given buffer
    /// </summary>
    public void ahysj(snwfy writer)
    {
        if (writer == null)
        {
            throw new ArgumentNullException(gp.he(39076));
        }
        // When sbqwp is false, nothing is written, neither the type nor the body.
        if (!sbqwp)
        {
            return;
        }
        spbll(writer);
        WriteBody(writer);
    }

    public void spbll(snwfy writer)
    {
        writer.xaadq((ushort)mmlfm);
    }

    /// <summary>
    /// This method is intended to parse an extension when
    /// serialization has just occurred.  It will clone the extension data
    /// to prevent aliasing.
    /// </summary>
    public uucuq lcgin()
    {
        // A raw-backed or non-serialized extension has nothing to copy, so the same instance is
        // returned.
        if (!ftpfr.IsEmpty || !sbqwp)
        {
            return this;
        }

        using (snwfy writer = sevtm.gricz.vfpzn())
        {
            WriteBody(writer);
            // The written body, length prefix included, is parsed back by dhjjc, giving a new
            // instance whose ftpfr holds the written bytes.
            return dhjjc(mmlfm, writer.anowd(), qelvu);
        }
    }

    public bool Equals(uucuq other)
    {
        if (mmlfm == other.mmlfm)
        {
            return ftpfr.Equals(other.ftpfr);
        }

        return false;
    }

    public TExtension phfft<TExtension>() where TExtension : uucuq
    {
        return this as TExtension;
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (obj is uucuq other)
        {
            return Equals(other);
        }

        return false;
    }

    public override int GetHashCode()
    {
        return (ftpfr.GetHashCode() * 397) ^ (ushort)mmlfm;
    }

    public override string ToString()
    {
        return roihn.ozcij(gp.he(40850), xhsyu.beqbu(mmlfm), ftpfr.Length);
    }

    protected virtual ushort? zgbkw()
    {
        return (ushort)(4 + nnwlm());
    }

    protected void vdehw(string p0 = null, string p1 = null)
    {
        p0 = p0 ?? string.Empty;
        p1 = p1 ?? string.Empty;
        throw new Tls13SyntaxException(roihn.dtqqj(gp.he(40958), p0, xhsyu.beqbu(mmlfm), p1));
    }

    private void WriteBody(snwfy writer)
    {
        if (!ftpfr.IsEmpty)
        {
            xuplt.bknpl(writer, ftpfr);
            return;
        }
        // nnwlm must run before yioia, because subclasses store there the length fields that yioia
        // writes. If rglmk ran earlier, zgbkw already called nnwlm and this step is skipped.
        if (!cachedLength.HasValue)
        {
            cachedLength = (ushort)(lnsow + nnwlm());
        }
        yioia(writer);
    }

    public static uucuq dhjjc(rwvrz type, ArrayView<byte> rawData, nqscu origin)
    {
        switch (type)
        {
        case rwvrz.astwf:
            return new fqmee(rawData, origin);
        case StatusRequestType:
            return new jebka(rawData, origin);
        case rwvrz.plypm:
            return new ppjzc(rawData, origin);
        case rwvrz.wmgwg:
            return new dsvgk(type, rawData, origin);
        case rwvrz.nelfp:
            return new docru(rawData, origin);
        case rwvrz.htosr:
            return new ckscu(rawData, origin);
        case rwvrz.jtqal:
            return new uvrwn(rawData, origin);
        case rwvrz.gumki:
            return new gsjoo(rawData, origin);
        case rwvrz.draln:
            return new nqyej(rawData, origin);
        case rwvrz.ewrwm:
            // Unless the origin is gpckf, a body of at most 4 bytes (a length prefix plus one
            // 2-byte mode) goes to ekkxr, and any longer body goes to cllva.
            if (origin == nqscu.gpckf)
            {
                return new sobkv(rawData, origin);
            }
            if (rawData.Length > 4)
            {
                return new cllva(rawData, origin);
            }
            return new ekkxr(rawData, origin);
        case rwvrz.uulqt:
            return new xtlmj(rawData, origin);
        case rwvrz.dygqq:
            return new mdlvj(rawData, origin);
        case rwvrz.mojdn:
            return new oswbd(rawData, origin);
        case rwvrz.wxgbz:
            return new sxpot(rawData, origin);
        case rwvrz.pjpiy:
            return new dsvgk(type, rawData, origin);
        }
        // Types without their own class keep their raw bytes in ieavk.
        return new ieavk(type, rawData, origin);
    }
}
