/*
 * Converts Ed25519 keys between the OpenSSH private-key fields and PrivateKeyInfo. The private
 * section is a 32-byte public key block followed by a 64-byte private key block. Serialize builds
 * that section plus an "ssh-ed25519" public blob.
 */
using System;
using System.Security.Cryptography;

using Rebex.IO;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.OpenSshFileBlob
{
    /// <summary>
    /// Parser for reading Ed25519 private keys and for writing to them.
    /// </summary>
    internal class Ed25519FileBlobParser : IOpenSshFileBlobParser
    {
        public const int Ed25519PublicKeyBytes = 32;
        public const int Ed25519PrivateKeyBytes = 64;

        public PrivateKeyInfo Parse(PacketStream ps, string name)
        {
            // Only the public key's length is checked; its bytes are then discarded, and any other
            // size throws ArgumentException.
            if (ps.ReadBlock().Length != Ed25519PublicKeyBytes)
                throw new ArgumentException();
            byte[] priv = ps.ReadBlock();
            if (priv.Length != Ed25519PrivateKeyBytes)
                throw new ArgumentException();

            return new PrivateKeyInfo(new AlgorithmIdentifier("1.3.101.112"), priv, null, AsymmetricKeyAlgorithmId.EdDsa);
        }

        public OpenSshSerializedKey Serialize(PrivateKeyInfo pk)
        {
            // public key
            byte[] pub = pk.GetPublicKey().ToBytes();

            var priv = new PacketStream();
            priv.WriteBlock(pub);
            priv.WriteBlock(pk.GetRawPrivateKey());
            var pubKey = new PacketStream();
            pubKey.Write("ssh-ed25519");
            pubKey.WriteBlock(pub);

            return new OpenSshSerializedKey(pubKey.ToArray(), priv.ToArray());
        }
    }
}
