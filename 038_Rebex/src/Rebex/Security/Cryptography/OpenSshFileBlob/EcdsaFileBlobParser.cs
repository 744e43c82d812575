using Rebex.Security.Cryptography.Pkcs;
using Rebex.Security.Cryptography;
using Rebex.IO;
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.OpenSshFileBlob
{
    /// <summary>
    /// Parser for reading ECDSA private keys and for writing to them.
    /// </summary>
    internal class EcdsaFileBlobParser : IOpenSshFileBlobParser
    {
        public PrivateKeyInfo Parse(PacketStream ps, string name)
        {
            // skip "nistp256", "nistp384", "nistp521"
            ps.ReadString();

            // the public key is in SEC 1 encoded form
            byte[] publicKey = ps.ReadBlock();

            // private key
            byte[] privateKey = ps.ReadBlock();

            // oid
            string oid = Algorithms.GetCurveOid(name);

            // The curve OID comes from the name argument, not from the curve string skipped above.
            var ecKey = new ECPrivateKey(privateKey, publicKey, oid);

            return new PrivateKeyInfo(ecKey, AsymmetricKeyAlgorithmId.ECDsa);
        }

        public OpenSshSerializedKey Serialize(PrivateKeyInfo pk)
        {
            // public key
            byte[] publicKey = pk.GetPublicKey().ToBytes();

            var ps = new PacketStream();

            // curve name
            string curve = Algorithms.GetCurveName(pk.KeyAlgorithm);
            ps.Write(curve);
            ps.WriteBlock(publicKey);

            // private key
            byte[] rawPrivateKey = pk.GetRawPrivateKey();
            var ecKey = new ECPrivateKey();
            // The raw private key is an ASN.1 structure. Decoding it gives the bare private value,
            // which the file stores as a big integer.
            Asn1Decoder.Decode(ecKey, rawPrivateKey);
            
            ps.WriteBigInt(ecKey.PrivateKey.Value);

            // The public blob repeats the curve name and public point already written into the
            // private part, preceded by the algorithm name.
            var pub = new PacketStream();
            pub.Write(pk.SshAlgorithmName);
            pub.Write(curve);
            pub.WriteBlock(publicKey);

            return new OpenSshSerializedKey(pub.ToArray(), ps.ToArray());
        }
    }
}
