/*
 * Puts a secret behind one Derive call that applies the TLS PRF to a label and seed.
 * PlainTlsSecret holds the raw bytes and runs vujmo itself. DeriverTlsSecret passes the same
 * inputs to a KeyMaterialDeriver, so the bytes stay inside that object. The two labels name the
 * master-secret and extended-master-secret derivations.
 */
namespace axqwa {
  internal abstract class TlsSecret : System.IDisposable {
    public const string MasterSecretLabel = "master secret";

    public const string ExtendedMasterSecretLabel = "extended master secret";

    public abstract byte[] Derive(Rebex.Net.TlsProtocol protocol, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed);

    public abstract void Dispose();
  }

  internal class PlainTlsSecret : TlsSecret {
    private readonly byte[] secret;

    public byte[] Secret => this.secret;

    public PlainTlsSecret(byte[] secret) {
      this.secret = secret;
    }

    public override byte[] Derive(Rebex.Net.TlsProtocol protocol, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed) {
      // Before TLS 1.2 the PRF is fixed to combined MD5 and SHA-1, so the caller's hash applies
      // only from TLS 1.2 onward. This relies on the enum ordering of protocol versions.
      if (protocol < Rebex.Net.TlsProtocol.Tls12) {
        hashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
      }

      vujmo prf = new vujmo(hashAlgorithm, this.secret, label, seed);
      try {
        // 48 bytes is the TLS master secret length.
        return prf.GetBytes(48);
      } finally {
        // Reset is called even when GetBytes throws.
        prf.Reset();
      }
    }

    public override void Dispose() {
      // Zeroes the array in place. The constructor kept the caller's array without copying, so the
      // caller's bytes and the Secret property are wiped too.
      System.Array.Clear((System.Array) this.secret, 0, this.secret.Length);
    }
  }

  internal class DeriverTlsSecret : TlsSecret {
    private readonly Rebex.Security.Cryptography.KeyMaterialDeriver deriver;

    public DeriverTlsSecret(Rebex.Security.Cryptography.KeyMaterialDeriver deriver) {
      this.deriver = deriver;
    }

    public override byte[] Derive(Rebex.Net.TlsProtocol protocol, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed) {
      Rebex.Security.Cryptography.KeyDerivationParameters parameters = new Rebex.Security.Cryptography.KeyDerivationParameters();
      parameters.KeyDerivationFunction = "TLS_PRF";
      // The protocol is passed as its enum's integer value.
      parameters.pjlae = (int) protocol;
      parameters.riajr = seed;
      parameters.tcsoj = Rebex.EncodingTools.ASCII.GetBytes(label);
      // Only TLS 1.2 and later set an explicit hash, matching the fixed MD5/SHA-1 PRF of earlier
      // versions.
      if (protocol >= Rebex.Net.TlsProtocol.Tls12) {
        parameters.HashAlgorithm = hmtru.vwdwz(hashAlgorithm.ToString());
      }

      return this.deriver.DeriveKeyMaterial(parameters);
    }

    public override void Dispose() {
      // Disposing this object also disposes the deriver given to the constructor.
      this.deriver.Dispose();
    }
  }
}
