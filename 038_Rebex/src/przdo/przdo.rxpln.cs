/*
 * Represents one recipient entry whose certificate, when known, must allow key agreement. It is
 * decoded from a version, a tagged originator, optional tagged keying material, a key encryption
 * algorithm and a list of encrypted keys. After decoding, qqtyr checks the required parts and
 * derives the originator key. ggluh must then pick one encrypted key before feclg, qecoi, fpcfc,
 * odheh and yfyku give results, since they read that selection and its identity hints.
 */
namespace przdo;

using System.Collections;
using System.Security.Cryptography;
using CertificateChain = Rebex.Security.Certificates.CertificateChain;
using ICertificateFinder = Rebex.Security.Cryptography.Pkcs.ICertificateFinder;
using KeyUses = Rebex.Security.Certificates.KeyUses;

public class rxpln : okfcb, xhzls
{
    private henaf version;
    private igfsw originator;
    private ovqij originatorKey;
    private iwlcz userKeyingMaterial;
    private ltose keyEncryptionAlgorithm;
    private ltose keyEncryptionAlgorithmCopy;
    private akwrc recipientEncryptedKeys;
    private kezmc selectedKey;
    private CertificateChain identityHints;
    private byte[] encryptedKey;

    #region Constructors, fields

    internal rxpln()
    {
    }

    /// <summary>
    /// The copy shares every referenced field, but the cached algorithm copy and encrypted key
    /// bytes start empty and are rebuilt on first access.
    /// </summary>
    internal override okfcb agjed()
    {
        return new rxpln
        {
            version = this.version,
            originator = this.originator,
            originatorKey = this.originatorKey,
            userKeyingMaterial = this.userKeyingMaterial,
            recipientEncryptedKeys = this.recipientEncryptedKeys,
            selectedKey = this.selectedKey,
            keyEncryptionAlgorithm = this.keyEncryptionAlgorithm,
            identityHints = this.identityHints,
        };
    }

    internal override int mxzig
    {
        get { return this.version.xdkqd(); }
    }

    public ovqij cnlnt
    {
        get { return this.originatorKey; }
    }

    public override ovqij feclg
    {
        get { return this.selectedKey.xglio; }
    }

    public override ltose loycs
    {
        get
        {
            if (this.keyEncryptionAlgorithm is null)
                return null;

            // The clone from rfohl is made once and then returned on every call, so callers share
            // that copy rather than the decoded field.
            if (this.keyEncryptionAlgorithmCopy is null)
                this.keyEncryptionAlgorithmCopy = this.keyEncryptionAlgorithm.rfohl();
            return this.keyEncryptionAlgorithmCopy;
        }
    }

    /// <summary>
    /// The selected key's bytes are cloned once per selection and cached, so calls return the same
    /// array; selectedKey must be set first.
    /// </summary>
    public override byte[] qecoi
    {
        get
        {
            if (this.encryptedKey is null)
                this.encryptedKey = (byte[])this.selectedKey.idzsy.Clone();
            return this.encryptedKey;
        }
    }

    #endregion

    internal override void ggluh(nlulb operationStep, ICertificateFinder context)
    {
        global::przdo.kezmc lastKey = null;
        CertificateChain bestIdentityHint = null;
        // Scans the keys in order: the first whose hint chain starts with a certificate passing
        // xpxvs wins at once; failing that, the first key with a non-empty chain; failing that,
        // the first key without one. For keys A (no hint), B (hint, fails xpxvs) and C (hint,
        // passes) this gives C; without C it gives B.
        for (int i = 0; i < this.recipientEncryptedKeys.Count; i++)
        {
            global::przdo.kezmc key = this.recipientEncryptedKeys[i];
            CertificateChain identityHint = key.xglio.iqnar(operationStep, context);
            if (identityHint is not null && identityHint.Count > 0)
            {
                if (identityHint[0].xpxvs())
                {
                    lastKey = key;
                    bestIdentityHint = identityHint;
                    break;
                }
                else if (bestIdentityHint is null)
                {
                    lastKey = key;
                    bestIdentityHint = identityHint;
                }
            }
            else if (lastKey is null)
            {
                lastKey = key;
            }
        }

        // An empty key list leaves nothing selected and throws.
        if (lastKey is null)
            throw new CryptographicException(bg.ck(56483));

        this.selectedKey = lastKey;
        // Clearing the cached bytes makes qecoi clone the newly selected key on its next read.
        this.encryptedKey = null;
        this.identityHints = bestIdentityHint;
    }

    internal override bool wvbur
    {
        get { return false; }
    }

    internal override bool yhygd(bool includePrivateParts)
    {
        return false;
    }

    internal override byte[] ptxxm(bool includePrivateParts)
    {
        return null;
    }

    public override vvfjp fpcfc
    {
        get
        {
            if (this.identityHints is null || this.identityHints.Count == 0) return null;
            return this.identityHints[0];
        }
    }

    public override CertificateChain odheh
    {
        get { return (this.identityHints is not null && this.identityHints.Count > 0) ? this.identityHints : null; }
    }

    /// <summary>
    /// With no certificate known the check passes; otherwise the first certificate must include the
    /// KeyAgreement usage.
    /// </summary>
    internal override bool yfyku()
    {
        vvfjp descriptor = this.fpcfc;
        if (descriptor is null)
            return true;

        return (descriptor.ccogw() & KeyUses.KeyAgreement) != 0;
    }

    #region xhzls interface

    void xhzls.egoam(ydwri tag, bool includeTag, int length)
    {
        global::przdo.fcgca.jkthr(ydwri.jauzs, tag, includeTag);
    }

    xhzls xhzls.rledk(ydwri tag, bool isPrimitive, int index)
    {
        switch (index)
        {
            case 0: return this.version = new henaf();
            case 1: return this.keyEncryptionAlgorithm = new ltose();
            case 2: return this.recipientEncryptedKeys = new akwrc();
            case 0x10000: return new wvjhr(this.originator = new igfsw(), 0);
            case 0x10001: return new wvjhr(this.userKeyingMaterial = new iwlcz(), 1);
        }

        return null;
    }

    void xhzls.vszwr(byte[] buffer, int offset, int count)
    {
    }

    void xhzls.qqtyr()
    {
        // The originator, key encryption algorithm and key list must all have been decoded; the
        // originator then yields the key exposed by cnlnt.
        if (this.originator is null)
            throw new CryptographicException(bg.ck(56645));
        if (this.keyEncryptionAlgorithm is null)
            throw new CryptographicException(bg.ck(56512));
        if (this.recipientEncryptedKeys is null)
            throw new CryptographicException(bg.ck(56684));

        this.originatorKey = this.originator.luhxn();
    }

    void xhzls.xshbp(qiytt writer)
    {
        ArrayList items = new ArrayList();

        // Version, originator, algorithm and key list are added unconditionally, so they must be
        // set before encoding.
        items.Add(this.version);
        items.Add(new wvjhr(this.originator, 0));
        if (this.userKeyingMaterial is not null)
            items.Add(new wvjhr(this.userKeyingMaterial, 1));
        items.Add(this.keyEncryptionAlgorithm);
        items.Add(this.recipientEncryptedKeys);

        writer.zdqgz(ydwri.ghauf, items);
    }

    #endregion
}
