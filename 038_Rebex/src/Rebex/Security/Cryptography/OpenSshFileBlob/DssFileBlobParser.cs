/*
 * Converts DSA keys between the OpenSSH private-key field layout and PrivateKeyInfo. Parse reads
 * P, Q, G, Y and X from a PacketStream in that order, and Serialize writes the same order for the
 * private part. Serialize also builds an "ssh-dss" public blob that leaves out X.
 */
using System.Security.Cryptography;

using Rebex.IO;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.OpenSshFileBlob
{
    /// <summary>
    /// Parser for reading DSS (SSH-DSS) private keys and for writing to them.
    /// </summary>
    internal class DssFileBlobParser : IOpenSshFileBlobParser
    {
        public PrivateKeyInfo Parse(PacketStream ps, string name)
        {
            var parameters = new DSAParameters();

            // The name argument is not read, and fields come straight off the stream in sequence,
            // so any change to this order must also be made in Serialize.
            parameters.P = ps.ReadBlock();
            parameters.Q = ps.ReadBlock();
            parameters.G = ps.ReadBlock();
            parameters.Y = ps.ReadBlock();
            parameters.X = ps.ReadBlock();

            return new PrivateKeyInfo(parameters);
        }

        public OpenSshSerializedKey Serialize(PrivateKeyInfo pk)
        {
            DSAParameters pki = pk.GetDSAParameters();

            var ps = new PacketStream();
            ps.WriteBigInt(pki.P);
            ps.WriteBigInt(pki.Q);
            ps.WriteBigInt(pki.G);
            ps.WriteBigInt(pki.Y);
            ps.WriteBigInt(pki.X);

            // The public blob repeats P, Q, G and Y after the algorithm name but never includes
            // the private value X.
            var pub = new PacketStream();
            pub.Write("ssh-dss");
            pub.WriteBigInt(pki.P);
            pub.WriteBigInt(pki.Q);
            pub.WriteBigInt(pki.G);
            pub.WriteBigInt(pki.Y);

            return new OpenSshSerializedKey(pub.ToArray(), ps.ToArray());
        }
    }
}
