/*
 * Computes an SSL 3.0 MAC: hash(key + outer pad + inner digest), with pads of 0x36 and 0x5C that
 * are 48 bytes for MD5 and 40 for SHA-1. When keyPlacement is ihcpw, key and inner pad are hashed
 * before the data. Otherwise they are appended after the data in ComputeFinalHash. Process creates
 * the inner hash lazily, and Reset drops it so the next Process starts fresh. ComputeFinalHash can
 * also finish an inner transform supplied by the caller.
 */
namespace axqwa {
  internal class Ssl3MacTransform : Rebex.Security.Cryptography.IHashTransform, System.IDisposable {
    private Rebex.Security.Cryptography.IHashTransform inner;

    private Rebex.Security.Cryptography.HashingAlgorithmId algorithm;

    private byte[] innerPad;

    private byte[] outerPad;

    private dzlbx keyPlacement;

    private byte[] key;

    /// <summary>
    /// Digest size in bits: 128 for MD5 and 160 for SHA-1.
    /// </summary>
    private int hashSize;

    public int HashSize {
      get {
        return this.hashSize;
      }

      private set {
        this.hashSize = value;
      }
    }

    /// <summary>
    /// Passes a null key, so a random 64-byte key is generated and the MAC depends on this instance
    /// alone.
    /// </summary>
    public Ssl3MacTransform(Rebex.Security.Cryptography.HashingAlgorithmId algorithm, dzlbx keyPlacement) : this(algorithm, (byte[]) null, keyPlacement) {
    }

    public Ssl3MacTransform(Rebex.Security.Cryptography.HashingAlgorithmId algorithm, byte[] key, dzlbx keyPlacement) {
      int padLength = 0;
      switch (algorithm) {
        case Rebex.Security.Cryptography.HashingAlgorithmId.MD5:
        padLength = 48;
        this.HashSize = 128;
        break;
        case Rebex.Security.Cryptography.HashingAlgorithmId.SHA1:
        padLength = 40;
        this.HashSize = 160;
        break;
        default:
        throw new System.ArgumentException("Unsupported algorithm.");
      }

      this.algorithm = algorithm;
      this.keyPlacement = keyPlacement;
      this.innerPad = new byte[padLength];
      this.outerPad = new byte[padLength];
      for (int i = 0; i < padLength; i++) {
        this.innerPad[i] = (byte) 54;
        this.outerPad[i] = (byte) 92;
      }

      if (key == null) {
        this.key = Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(64);
        return;
      }

      // The clone keeps later changes to the caller's array from altering the MAC.
      this.key = (byte[]) key.Clone();
    }

    /// <summary>
    /// The next Process builds a new inner hash and re-adds the key and pad first if they are
    /// placed first.
    /// </summary>
    public void Reset() {
      this.inner = null;
    }

    public void Process(byte[] array, int ibStart, int cbSize) {
      if (this.inner == null) {
        this.inner = new Rebex.Security.Cryptography.HashingAlgorithm(this.algorithm).CreateTransform();
        if (this.keyPlacement == dzlbx.ihcpw) {
          this.inner.Process(this.key, 0, this.key.Length);
          this.inner.Process(this.innerPad, 0, this.innerPad.Length);
        }
      }

      this.inner.Process(array, ibStart, cbSize);
    }

    public byte[] GetHash() {
      return this.ComputeFinalHash(this.inner);
    }

    public byte[] ComputeFinalHash(Rebex.Security.Cryptography.IHashTransform innerTransform) {
      // For key-after placement, the key and inner pad join the inner hash only here, after all
      // data.
      if (this.keyPlacement != dzlbx.ihcpw) {
        innerTransform.Process(this.key, 0, this.key.Length);
        innerTransform.Process(this.innerPad, 0, this.innerPad.Length);
      }

      Rebex.Security.Cryptography.IHashTransform outer = new Rebex.Security.Cryptography.HashingAlgorithm(this.algorithm).CreateTransform();
      outer.Process(this.key, 0, this.key.Length);
      outer.Process(this.outerPad, 0, this.outerPad.Length);
      // The inner digest is taken after the outer hash has its key and pad, so the outer input
      // order is key, pad, then digest.
      byte[] hash = innerTransform.GetHash();
      outer.Process(hash, 0, hash.Length);
      hash = outer.GetHash();
      outer.Dispose();
      return hash;
    }

    public void Dispose() {
      if (this.inner != null) {
        this.inner.Dispose();
      }
    }
  }
}
