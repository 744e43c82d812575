/*
 * Holds one recipient entry of an enveloped message, in which the content key is kept encrypted by
 * a call on the recipient's certificate. The public constructors build an entry for sending. They
 * pick version 0 or 2 from the identifier type, choose an algorithm identifier from the resolved
 * parameters and take the certificate chain; SetContentKey later encrypts the key with the chain's
 * first certificate. When parsing, the ebidw members create the fields one index at a time, the
 * version first because it decides how the later indexes map, and llybn checks that the required
 * fields arrived. DecryptKey uses the first certificate of the chain to recover the key.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;

namespace kmiva
{
  public class KeyTransportRecipientInfo : RecipientInfo, ebidw
  {
    private oyxvs version;
    private yljxa recipientIdentifier;
    private nwfkb keyEncryptionAlgorithm;
    /// <summary>
    /// Built on the first read of KeyEncryptionAlgorithm from thpna of the stored identifier, then
    /// returned on every later read.
    /// </summary>
    private nwfkb keyEncryptionAlgorithmCopy;
    private xfncb encryptedKey;
    /// <summary>
    /// Cached clone returned by EncryptedKey; SetEncryptedKey clears it so the next read copies the
    /// new bytes.
    /// </summary>
    private byte[] encryptedKeyCopy;
    private sinnl certificateChain;

    /// <summary>
    /// Empty instance used by Clone and by parsing through the ebidw members, which fill the fields
    /// afterwards.
    /// </summary>
    internal KeyTransportRecipientInfo()
    {
    }

    public KeyTransportRecipientInfo(nhpjq recipientCertificate)
      : this(recipientCertificate, (boqnc) null, hrenx.xqdiq)
    {
    }

    public KeyTransportRecipientInfo(nhpjq recipientCertificate, hrenx recipientIdentifierType)
      : this(recipientCertificate, (boqnc) null, recipientIdentifierType)
    {
    }

    public KeyTransportRecipientInfo(nhpjq recipientCertificate, boqnc encryptionParameters)
      : this(recipientCertificate, encryptionParameters, hrenx.xqdiq)
    {
    }

    public KeyTransportRecipientInfo(
      nhpjq recipientCertificate,
      boqnc encryptionParameters,
      hrenx recipientIdentifierType)
    {
      if (recipientCertificate == null)
        throw new ArgumentNullException(az.bp(330));
      // Version follows the identifier type: xqdiq gives 0 and iubaz gives 2, and any other type
      // is rejected.
      int version;
      if (recipientIdentifierType == hrenx.xqdiq)
        version = 0;
      else if (recipientIdentifierType == hrenx.iubaz)
      {
        version = 2;
      }
      else
      {
        throw new ArgumentException(az.bp(351), az.bp(436));
      }
      // Only certificates whose fkucs is pyhxs are accepted; CanDecrypt, DecryptKey and
      // SetContentKey test the same condition.
      if (recipientCertificate.fkucs != nilrw.pyhxs)
        throw new CryptographicException(az.bp(412));
      int keySize = recipientCertificate.cvaro();
      uhhee parameters;
      // The shorter constructors pass null here. The result for an RSA key of the certificate's
      // size has an oduaf that selects which algorithm identifier is stored.
      boqnc.fuazu(encryptionParameters, AsymmetricKeyAlgorithmId.RSA, keySize, new int?(), out parameters);
      switch (parameters.oduaf)
      {
        case trxyb.drrrk:
          // drrrk gets the identifier with the parameter encoding from nptnb, while frbfp gets one
          // whose parameters are the encoded lmpsj built from the resolved values.
          this.keyEncryptionAlgorithm = new nwfkb(new hhlac(az.bp(14180)), new nptnb().qqyra());
          break;
        case trxyb.frbfp:
          this.keyEncryptionAlgorithm = new nwfkb((hhlac) az.bp(10738), zgevo.fsjdz(new lmpsj(parameters)));
          break;
        default:
          throw new CryptographicException(az.bp(9778));
      }
      this.version = new oyxvs(version);
      this.recipientIdentifier = new yljxa(recipientCertificate, recipientIdentifierType);
      // The chain starts with the recipient certificate, and Certificate and the key operations
      // all use element 0.
      this.certificateChain = frkir.jaisc().zyizv(recipientCertificate);
    }

    /// <summary>
    /// Copies the field values into a new instance; the two cached copies are not carried over and
    /// are rebuilt on first read.
    /// </summary>
    internal override RecipientInfo Clone() => (RecipientInfo) new KeyTransportRecipientInfo()
    {
      version = this.version,
      recipientIdentifier = this.recipientIdentifier,
      keyEncryptionAlgorithm = this.keyEncryptionAlgorithm,
      encryptedKey = this.encryptedKey,
      certificateChain = this.certificateChain
    };

    internal override int Version => this.version.tvphb();

    public override yljxa RecipientIdentifier => this.recipientIdentifier;

    public override nwfkb KeyEncryptionAlgorithm
    {
      get
      {
        if (this.keyEncryptionAlgorithm == null)
          return (nwfkb) null;
        if (this.keyEncryptionAlgorithmCopy == null)
          this.keyEncryptionAlgorithmCopy = this.keyEncryptionAlgorithm.thpna();
        return this.keyEncryptionAlgorithmCopy;
      }
    }

    public override boqnc GetKeyEncryptionParameters() => this.keyEncryptionAlgorithm?.xreeu();

    public override byte[] EncryptedKey
    {
      get
      {
        // Returns null when no key has been set or parsed; otherwise a clone made once, so changes
        // to it never reach hdhwo.
        if (this.encryptedKey == null || this.encryptedKey.hdhwo == null)
          return (byte[]) null;
        if (this.encryptedKeyCopy == null)
          this.encryptedKeyCopy = (byte[]) this.encryptedKey.hdhwo.Clone();
        return this.encryptedKeyCopy;
      }
    }

    /// <summary>
    /// Replaces the encrypted key and drops the cached clone so EncryptedKey reflects the new
    /// value.
    /// </summary>
    internal void SetEncryptedKey(byte[] value)
    {
      this.encryptedKey = new xfncb(value);
      this.encryptedKeyCopy = (byte[]) null;
    }

    /// <summary>
    /// An empty chain is reported as null, the same as having no chain.
    /// </summary>
    public override nhpjq Certificate => this.certificateChain == null || this.certificateChain.yuqnc == 0 ? (nhpjq) null : this.certificateChain[0];

    public override sinnl CertificateChain => this.certificateChain == null || this.certificateChain.yuqnc == 0 ? (sinnl) null : this.certificateChain;

    internal override void FindCertificate(fklwu p, gwpen x)
    {
      // Keeps the current chain when the identifier finds none, so a chain set by the constructor
      // is not cleared.
      sinnl sinnl = this.recipientIdentifier.kwsan(p, x);
      if (sinnl == null)
        return;
      this.certificateChain = sinnl;
    }

    internal override bool HasPrivateKey => this.certificateChain != null && this.certificateChain[0].elfrz();

    /// <summary>
    /// Makes the same checks DecryptKey makes before decrypting, except that it does not resolve
    /// the encryption parameters.
    /// </summary>
    internal override bool CanDecrypt(bool flag) => this.certificateChain != null && this.encryptedKey != null && this.encryptedKey.hdhwo != null && this.certificateChain[0].fkucs == nilrw.pyhxs && this.certificateChain[0].cyicf(flag);

    internal override byte[] DecryptKey(bool flag)
    {
      if (this.certificateChain == null || this.encryptedKey == null || this.encryptedKey.hdhwo == null || this.certificateChain[0].fkucs != nilrw.pyhxs)
        return (byte[]) null;
      // Parameters are rebuilt from the stored identifier on each call; if they can't be, the
      // result is null rather than an exception.
      boqnc parameters = this.keyEncryptionAlgorithm.xreeu();
      if (parameters == null || !this.certificateChain[0].cyicf(flag))
        return (byte[]) null;
      // flag reaches both the certificate check and, through znhih, the decryption call.
      parameters.znhih = flag;
      return this.certificateChain[0].wrrli(this.encryptedKey.hdhwo, parameters);
    }

    internal override void SetContentKey(sdwqb key)
    {
      base.SetContentKey(key);
      // A null key, or an encrypted key already present from parsing, leaves encryptedKey alone; a
      // repeated content key has already thrown in the base call.
      if (key == null || this.encryptedKey != null)
        return;
      // certificateChain[0] is read without a null check, so the chain must already be set, as the
      // public constructors do.
      if (this.certificateChain[0].fkucs != nilrw.pyhxs)
        return;
      // Unlike DecryptKey, missing key bytes or parameters throw here instead of returning null.
      byte[] keyBytes = key.ravhz();
      if (keyBytes == null)
        throw new CryptographicException(az.bp(463));
      boqnc parameters = this.keyEncryptionAlgorithm.xreeu();
      if (parameters == null)
        throw new CryptographicException(az.bp(49));
      byte[] hdhwo = this.certificateChain[0].rrlxt(keyBytes, parameters);
      this.encryptedKey = new xfncb(hdhwo);
    }

    internal override bool IsKeyUsageValid()
    {
      nhpjq certificate = this.Certificate;
      // With no certificate the check passes; otherwise the key usage bits must include xuwiw.
      return certificate == null || (certificate.hwhve() & hwmff.xuwiw) != (hwmff) 0;
    }

    void ebidw.zrcpv(dbssh obj, bool headerRead, int index)
    {
      sjqrs.pxusd(dbssh.zshsr, obj, headerRead);
    }

    ebidw ebidw.fkgks(dbssh obj, bool headerRead, int index)
    {
      // Index 0 is the version, and it must come first because the later indexes are mapped by its
      // value.
      if (index == 0)
      {
        this.version = new oyxvs();
        return (ebidw) this.version;
      }
      // A missing version counts as 0. Example: with version 2, index 1 is the key encryption
      // algorithm, while with version 0, index 1 is the identifier.
      int versionNumber = this.version != null ? this.version.tvphb() : 0;
      if (versionNumber == 0)
      {
        switch (index)
        {
          case 1:
            this.recipientIdentifier = new yljxa(hrenx.xqdiq);
            return this.recipientIdentifier.myjpu();
          case 2:
            this.keyEncryptionAlgorithm = new nwfkb();
            return (ebidw) this.keyEncryptionAlgorithm;
          case 3:
            this.encryptedKey = new xfncb();
            return (ebidw) this.encryptedKey;
          default:
            return (ebidw) null;
        }
      }
      if (versionNumber == 2)
      {
        switch (index)
        {
          case 1:
            this.keyEncryptionAlgorithm = new nwfkb();
            return (ebidw) this.keyEncryptionAlgorithm;
          case 2:
            this.encryptedKey = new xfncb();
            return (ebidw) this.encryptedKey;
          // In the version 2 layout, index 65536 gives the identifier of type iubaz, the type the
          // constructor pairs with version 2.
          case 65536:
            this.recipientIdentifier = new yljxa(hrenx.iubaz);
            return this.recipientIdentifier.myjpu();
          default:
            return (ebidw) null;
        }
      }
      // Versions other than 0 and 2 are rejected.
      throw new CryptographicException(az.bp(23));
    }

    void ebidw.icioi(byte[] buffer, int index, int count)
    {
    }

    void ebidw.llybn()
    {
      // Version is not checked here, because a missing one is read as 0.
      if (this.recipientIdentifier == null)
        throw new CryptographicException(az.bp(89));
      if (this.keyEncryptionAlgorithm == null)
        throw new CryptographicException(az.bp(191));
      if (this.encryptedKey == null)
        throw new CryptographicException(az.bp(228));
    }

    /// <summary>
    /// Writes version, identifier, algorithm and encrypted key in that order, with the identifier
    /// wrapped by myjpu as it is when parsed.
    /// </summary>
    void ebidw.bxknt(zgevo writer) => writer.nvigx(new ebidw[4]
    {
      (ebidw) this.version,
      (ebidw) this.recipientIdentifier.myjpu(),
      (ebidw) this.keyEncryptionAlgorithm,
      (ebidw) this.encryptedKey
    });
  }
}
