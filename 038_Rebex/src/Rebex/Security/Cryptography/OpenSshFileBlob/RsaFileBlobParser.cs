/*
 * Converts RSA keys between the OpenSSH private-key fields and PrivateKeyInfo. Parse reads six big
 * integers: modulus, public exponent, private exponent, InverseQ, then P and Q. Serialize writes
 * the private part in that same order.
 */
using System.Security.Cryptography;

using Rebex.IO;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.OpenSshFileBlob
{
    /// <summary>
    /// Parser for reading RSA private keys and for writing to them.
    /// </summary>
    internal class RsaFileBlobParser : IOpenSshFileBlobParser
    {
        public PrivateKeyInfo Parse(PacketStream ps, string name)
        {
            var parameters = new RSAParameters();
            parameters.Modulus = ps.ReadBigInt();
            parameters.Exponent = ps.ReadBigInt();
            parameters.D = ps.ReadBigInt();
            // InverseQ comes before P and Q. DP and DQ are not stored and stay unset in these
            // parameters.
            parameters.InverseQ = ps.ReadBigInt();
            parameters.P = ps.ReadBigInt();
            parameters.Q = ps.ReadBigInt();

            return new PrivateKeyInfo(parameters);
        }

        public OpenSshSerializedKey Serialize(PrivateKeyInfo pk)
        {
            RSAParameters pki = pk.GetRSAParameters();

            var ps = new PacketStream();
            ps.WriteBigInt(pki.Modulus);
            ps.WriteBigInt(pki.Exponent);
            ps.WriteBigInt(pki.D);
            ps.WriteBigInt(pki.InverseQ);
            ps.WriteBigInt(pki.P);
            ps.WriteBigInt(pki.Q);

            // The public ssh-rsa blob puts the exponent before the modulus, the reverse of the
            // private section, and holds no private values.
            var pub = new PacketStream();
            pub.Write(pk.SshAlgorithmName);
            pub.WriteBigInt(pki.Exponent);
            pub.WriteBigInt(pki.Modulus);

            return new OpenSshSerializedKey(pub.ToArray(), ps.ToArray());
        }
    }
}
