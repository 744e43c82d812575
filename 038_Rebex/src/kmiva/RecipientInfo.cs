/*
 * Base for recipient entries: subclasses supply the identifier, algorithm, encrypted key,
 * certificates and decryption, while the base keeps a content key that can be set only once.
 */
using System;
using System.Security.Cryptography;
using Rebex;

namespace kmiva
{
  public abstract class RecipientInfo
  {
    private sdwqb contentKey;

    public abstract yljxa RecipientIdentifier { get; }

    public abstract nwfkb KeyEncryptionAlgorithm { get; }

    public abstract byte[] EncryptedKey { get; }

    public abstract nhpjq Certificate { get; }

    public abstract sinnl CertificateChain { get; }

    public virtual boqnc GetKeyEncryptionParameters() => (boqnc) null;

    internal abstract void FindCertificate(fklwu p, gwpen x);

    internal abstract byte[] DecryptKey(bool flag);

    internal abstract bool CanDecrypt(bool flag);

    internal abstract bool HasPrivateKey { get; }

    internal sdwqb ContentKey => this.contentKey;

    internal virtual void SetContentKey(sdwqb key)
    {
      // A null key is ignored and a second non-null key throws, so each entry holds at most one
      // content key.
      if (key == null)
        return;
      if (this.contentKey != null)
        throw new CryptographicException(az.bp(271));
      this.contentKey = key;
    }

    internal abstract bool IsKeyUsageValid();

    internal abstract int Version { get; }

    internal abstract RecipientInfo Clone();
  }
}
