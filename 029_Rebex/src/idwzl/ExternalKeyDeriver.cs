/*
 * Adapts a KeyMaterialDeriver to the TlsKeyDeriver contract by packing the TLS PRF inputs into
 * KeyDerivationParameters and returning whatever the deriver produces.
 */
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
    /// <summary>
    /// TLS key generation delegated to an external key material deriver
    /// </summary>
    internal class ExternalKeyDeriver : TlsKeyDeriver
    {
        /// <summary>
        /// Owned by this instance: Dispose disposes it.
        /// </summary>
        readonly KeyMaterialDeriver deriver;

        public ExternalKeyDeriver(KeyMaterialDeriver deriver)
        {
            this.deriver = deriver;
        }

        public override byte[] DeriveKey(TlsProtocol protocol, string label, SignatureHashAlgorithm hashAlgorithm, byte[] seed)
        {
            KeyDerivationParameters v3 = new KeyDerivationParameters();
            v3.KeyDerivationFunction = "TLS_PRF";
            v3.ckkak = (int)protocol;
            v3.nbsxx = seed;
            v3.sbpae = Rebex.EncodingTools.ASCII.GetBytes(label);
            // 0x0303 is the TLS 1.2 version code, and only from that version on is the PRF hash
            // passed, converted from the enum name.
            if ((int)protocol >= 0x0303) v3.HashAlgorithm = nvmaz.whwqq(hashAlgorithm.ToString());            
            return deriver.DeriveKeyMaterial(v3);
        }

        public override void Dispose()
        {
            deriver.Dispose();
        }
    }
}
