/*
 * Builds and reads the parameter block of RSA OAEP encryption: optional hash, mask-generation and
 * label-source identifiers, each written inside a wvjhr numbered 0 to 2. The padding constructor
 * sets only the identifiers that differ from SHA-1, and the parameterless one is filled by rledk
 * during decoding. vxfpy turns the present fields into a uqxql, treating an absent hash or mask
 * hash as SHA-1 and an absent label as null.
 */
namespace przdo;

using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

internal class znjgx : xhzls
{
    private ltose hashAlgorithmIdentifier, maskGenAlgorithmIdentifier, sourceAlgorithmIdentifier;


    #region Constructors, fields

    public znjgx()
    {
    }

    public znjgx(RsaEncryptionParameters paddingScheme)
    {
        if (paddingScheme is null)
            throw new ArgumentNullException(bg.ck(56828));
        // Only the padding value upfup.aaxnz is accepted; any other value throws.
        switch (paddingScheme.Padding)
        {
            case upfup.aaxnz:
                {
                    var publicHash = paddingScheme.HashAlgorithm;
                    var privateHash = paddingScheme.MaskHashAlgorithm;

                    // A mask hash of None reuses the main hash before the SHA-1 checks, so
                    // SHA-256/None sets both identifiers, SHA-1/SHA-256 sets only the mask one,
                    // and SHA-1/None sets neither, leaving an empty block.
                    if (privateHash == HashingAlgorithmId.None)
                        privateHash = publicHash;

                    if (publicHash != HashingAlgorithmId.SHA1)
                    {
                        this.hashAlgorithmIdentifier = ltose.kpeeu(publicHash, false);
                        if (this.hashAlgorithmIdentifier is null)
                            throw new InvalidOperationException(bg.ck(6355));
                    }

                    if (privateHash != HashingAlgorithmId.SHA1)
                    {
                        var maskHash = ltose.kpeeu(privateHash, false);
                        if (maskHash is null)
                            throw new InvalidOperationException(bg.ck(6355));
                        // The mask identifier wraps the encoded hash identifier as its parameters,
                        // matching what GetMaskHashAlgorithm decodes.
                        this.maskGenAlgorithmIdentifier = new ltose((dyuiq)bg.ck(56760), qiytt.dznqq(maskHash));
                    }
                }
                break;

            default:
                throw new InvalidOperationException(bg.ck(56721));
        }
    }

    #endregion

    #region xhzls interface

    void xhzls.egoam(ydwri tag, bool includeTag, int length)
    {
        global::przdo.fcgca.jkthr(ydwri.ghauf, tag, includeTag);
    }

    public uqxql vxfpy()
    {
        return new uqxql()
        {
            zihvm = this.GetLabel(),
            zvbmt = this.GetHashAlgorithm(),
            plbau = this.GetMaskHashAlgorithm(),
            iwchr = EncryptionPaddingScheme.Oaep,
        };
    }

    /// <summary>
    /// A label comes only from a source identifier with the expected id and non-empty parameters,
    /// decoded through iwlcz.hakcv; a missing identifier or an empty decoded label gives null. The
    /// constructor never sets this identifier.
    /// </summary>
    private byte[] GetLabel()
    {
        if (this.sourceAlgorithmIdentifier is not null)
        {
            if (this.sourceAlgorithmIdentifier.ojvdn.coxkm != bg.ck(56749))
                throw new CryptographicException(bg.ck(55878) + this.sourceAlgorithmIdentifier.ojvdn + bg.ck(31974));
            if (this.sourceAlgorithmIdentifier.jugru is not null && this.sourceAlgorithmIdentifier.jugru.Length > 0)
            {
                byte[] label = iwlcz.hakcv(this.sourceAlgorithmIdentifier.jugru).ihtaf;
                if (label.Length > 0) return label;
            }
        }

        return null;
    }

    private HashingAlgorithmId GetMaskHashAlgorithm()
    {
        // The outer id must match the mask identifier id; its parameters decode to a hash
        // identifier that must resolve, otherwise the unresolved id goes into the exception
        // message.
        if (this.maskGenAlgorithmIdentifier is not null)
        {
            if (this.maskGenAlgorithmIdentifier.ojvdn.coxkm != bg.ck(56760))
                throw new CryptographicException(bg.ck(55824) + this.maskGenAlgorithmIdentifier.ojvdn + bg.ck(31974));
            var algorithmIdentifier = new ltose();
            global::przdo.fcgca.bktbh(algorithmIdentifier, this.maskGenAlgorithmIdentifier.jugru);
            HashingAlgorithmId hashAlgorithmId = algorithmIdentifier.qltju(false);
            if (hashAlgorithmId == HashingAlgorithmId.None)
                throw new CryptographicException(bg.ck(55869) + algorithmIdentifier.ojvdn + bg.ck(31974));
            return hashAlgorithmId;
        }

        return HashingAlgorithmId.SHA1;
    }

    private HashingAlgorithmId GetHashAlgorithm()
    {
        if (this.hashAlgorithmIdentifier is not null)
        {
            HashingAlgorithmId hashAlgorithmId = this.hashAlgorithmIdentifier.qltju(false);
            if (hashAlgorithmId == HashingAlgorithmId.None)
                throw new CryptographicException(bg.ck(56054) + this.hashAlgorithmIdentifier.ojvdn + bg.ck(31974));
            return hashAlgorithmId;
        }

        return HashingAlgorithmId.SHA1;
    }

    /// <summary>
    /// Accepts only indices 0x10000 to 0x10002, storing each identifier inside a wvjhr numbered 0
    /// to 2; any other child returns null.
    /// </summary>
    xhzls xhzls.rledk(ydwri tag, bool isPrimitive, int index)
    {
        switch (index)
        {
            case 0x10000:
                return new wvjhr(this.hashAlgorithmIdentifier = new ltose(), 0);
            case 0x10001:
                return new wvjhr(this.maskGenAlgorithmIdentifier = new ltose(), 1);
            case 0x10002:
                return new wvjhr(this.sourceAlgorithmIdentifier = new ltose(), 2);
        }

        return null;
    }

    void xhzls.qqtyr()
    {
    }

    void xhzls.vszwr(byte[] buffer, int offset, int count)
    {
    }

    /// <summary>
    /// Only fields that are set are written, so a block built by the constructor from SHA-1/None
    /// encodes as empty.
    /// </summary>
    void xhzls.xshbp(qiytt writer)
    {
        List<xhzls> items = new List<xhzls>();

        if (this.hashAlgorithmIdentifier is not null)
            items.Add(new wvjhr(this.hashAlgorithmIdentifier, 0));
        if (this.maskGenAlgorithmIdentifier is not null)
            items.Add(new wvjhr(this.maskGenAlgorithmIdentifier, 1));
        if (this.sourceAlgorithmIdentifier is not null)
            items.Add(new wvjhr(this.sourceAlgorithmIdentifier, 2));

        writer.upmga(items.ToArray());
    }

    #endregion
}
