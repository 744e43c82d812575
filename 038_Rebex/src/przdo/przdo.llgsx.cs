/*
 * Builds and reads the parameter block of a PSS signature: optional hash identifier,
 * mask-generation identifier, salt length and trailer field, each written inside a wvjhr numbered
 * 0 to 3. The padding-scheme constructor fills the fields for encoding, and the parameterless one
 * is filled by rledk during decoding. wlonw turns whatever is present into SignatureParameters,
 * defaulting absent fields to SHA-1, SHA-1 and a salt of 20.
 */
namespace przdo;

using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;


internal class llgsx : xhzls

{
    private ltose hashAlgorithmIdentifier, maskGenAlgorithmIdentifier;
    private henaf saltLength, trailerField;

    #region Constructors, fields

    public llgsx()
    {
    }

    public llgsx(rsjjs paddingScheme)
    {
        HashingAlgorithmId hashAlgorithm = global::przdo.jhege.lvamg(paddingScheme.HashAlgorithm);
        HashingAlgorithmId mgfHashAlgorithm = global::przdo.jhege.lvamg(paddingScheme.MaskHashAlgorithm);

        // Only SHA-1 for both hashes with salt 20 leaves every field null, so the encoded block is
        // empty; a mask hash of None fails this test, so SHA-1/None/20 still writes the hash, mask
        // and salt fields explicitly.
        if (hashAlgorithm == HashingAlgorithmId.SHA1 && hashAlgorithm == mgfHashAlgorithm && paddingScheme.SaltLength == 20)
            return;

        this.hashAlgorithmIdentifier = ltose.kpeeu(hashAlgorithm, false);
        if (this.hashAlgorithmIdentifier is null)
            throw new InvalidOperationException(bg.ck(6355));

        // A mask hash of None reuses the main hash; for example SHA-256 with None yields SHA-256
        // in both identifiers.
        if (mgfHashAlgorithm == HashingAlgorithmId.None)
            mgfHashAlgorithm = hashAlgorithm;

        var hash = ltose.kpeeu(mgfHashAlgorithm, false);
        if (hash is null)
            throw new InvalidOperationException(bg.ck(6355));

        // The mask identifier carries the encoded hash identifier as its parameters, which
        // GetMaskHashAlgorithm decodes back the same way.
        this.maskGenAlgorithmIdentifier = new ltose((dyuiq)bg.ck(56760), qiytt.dznqq(hash));
        this.saltLength = new henaf(paddingScheme.SaltLength);
    }

    /// <summary>
    /// An absent salt means 20; a decoded value outside 0..65535 throws, so 70000 fails while 0 and
    /// 65535 pass.
    /// </summary>
    private int GetSaltLength()
    {
        if (this.saltLength is not null)
        {
            switch (this.saltLength.xdkqd())
            {
                case >= 0 and <= 65535:
                    return this.saltLength.xdkqd();
                default:
                    throw new CryptographicException(bg.ck(55963) + this.saltLength + bg.ck(31974));
            }
        }

        return 20;
    }

    #endregion

    #region xhzls interface

    void xhzls.egoam(ydwri tag, bool includeTag, int length)
    {
        fcgca.jkthr(ydwri.ghauf, tag, includeTag);
    }

    public SignatureParameters wlonw()
    {
        return new SignatureParameters
        {
            HashAlgorithm = this.GetHashAlgorithm(),
            MgfHashAlgorithm = this.GetMaskHashAlgorithm(),
            Format = SignatureFormat.Pkcs,
            PaddingScheme = SignaturePaddingScheme.Pss,
            SaltLength = this.GetSaltLength(),
        };
    }

    private HashingAlgorithmId GetMaskHashAlgorithm()
    {
        if (this.maskGenAlgorithmIdentifier is not null)
        {
            // The mask identifier's own id must match the one the constructor writes; its
            // parameters are then decoded as a hash identifier that must resolve to a known hash.
            if (this.maskGenAlgorithmIdentifier.ojvdn.coxkm != bg.ck(56760))
                throw new CryptographicException(bg.ck(55989) + this.maskGenAlgorithmIdentifier.ojvdn + bg.ck(31974));
            var algorithmIdentifier = new ltose();
            fcgca.bktbh(algorithmIdentifier, this.maskGenAlgorithmIdentifier.jugru);
            HashingAlgorithmId hashAlgorithmId = algorithmIdentifier.qltju(false);
            if (hashAlgorithmId == HashingAlgorithmId.None)
                throw new CryptographicException(bg.ck(56129) + algorithmIdentifier.ojvdn + bg.ck(31974));
            return hashAlgorithmId;
        }

        return HashingAlgorithmId.SHA1;
    }

    private HashingAlgorithmId GetHashAlgorithm()
    {
        HashingAlgorithmId hashAlgorithmId;
        if (this.hashAlgorithmIdentifier is not null)
        {
            hashAlgorithmId = this.hashAlgorithmIdentifier.qltju(false);
            if (hashAlgorithmId == HashingAlgorithmId.None)
                throw new CryptographicException(bg.ck(56085) + this.hashAlgorithmIdentifier.ojvdn + bg.ck(31974));
        }
        else
        {
            hashAlgorithmId = HashingAlgorithmId.SHA1;
        }

        // The trailer field is validated here, so a bad one only fails when wlonw asks for the
        // hash: a decoded trailer other than 1 throws, and an absent one is accepted.
        if (this.trailerField is not null && this.trailerField.xdkqd() != 1)
            throw new CryptographicException(bg.ck(56121) + this.trailerField + bg.ck(31974));
        return hashAlgorithmId;
    }

    /// <summary>
    /// Only indices 0x10000 to 0x10003 are accepted, each creating its field inside a wvjhr
    /// numbered 0 to 3; any other child returns null.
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
                return new wvjhr(this.saltLength = new henaf(), 2);
            case 0x10003:
                return new wvjhr(this.trailerField = new henaf(), 3);
        }

        return null;
    }

    void xhzls.qqtyr()
    {
    }

    void xhzls.vszwr(byte[] buffer, int offset, int count)
    {
    }

    void xhzls.xshbp(qiytt writer)
    {
        List<xhzls> items = new List<xhzls>();

        if (this.hashAlgorithmIdentifier is not null)
            items.Add(new wvjhr(this.hashAlgorithmIdentifier, 0));
        if (this.maskGenAlgorithmIdentifier is not null)
            items.Add(new wvjhr(this.maskGenAlgorithmIdentifier, 1));
        if (this.saltLength is not null)
            items.Add(new wvjhr(this.saltLength, 2));
        if (this.trailerField is not null)
            items.Add(new wvjhr(this.trailerField, 3));

        writer.upmga(items.ToArray());
    }

    #endregion
}
