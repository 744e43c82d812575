using System;
using System.Numerics;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.IO;
using mqnbr;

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
            string oid = wolem.GetOid(wolem.vqmmu(name));

            // The curve OID comes from the name argument, not from the curve string skipped above.
            int size = (publicKey.Length - 1) / 2;
            var ecKey = new ECParameters();
            ecKey.Curve = ECCurve.CreateFromValue(oid);
            ecKey.Q.X = publicKey.AsSpan(1, size).ToArray();
            ecKey.Q.Y = publicKey.AsSpan(1 + size, size).ToArray();
            ecKey.D = AsymmetricKeyAlgorithm.Unsigned(privateKey, size);

            using (ECDsa ecdsa = ECDsa.Create(ecKey))
                return PrivateKeyInfo.Decode(ecdsa.ExportPkcs8PrivateKey());
        }

        public OpenSshSerializedKey Serialize(PrivateKeyInfo pk)
        {
            ECParameters ecKey;
            using (ECDsa ecdsa = ECDsa.Create())
            {
                ecdsa.ImportPkcs8PrivateKey(pk.Encode(), out _);
                ecKey = ecdsa.ExportParameters(true);
            }

            // public key
            byte[] publicKey = new byte[1 + ecKey.Q.X.Length + ecKey.Q.Y.Length];
            publicKey[0] = 4;
            ecKey.Q.X.CopyTo(publicKey, 1);
            ecKey.Q.Y.CopyTo(publicKey, 1 + ecKey.Q.X.Length);

            var ps = new PacketStream();

            // curve name
            string curve = wolem.gwgtm(pk.KeyAlgorithm.Parameters);
            ps.Write(curve);
            ps.WriteBlock(publicKey);

            // private key: the bare private value, which the file stores as a big integer
            ps.WriteBigInt(AsymmetricKeyAlgorithm.Unsigned(ecKey.D, 0));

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
