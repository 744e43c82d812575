using System;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.SftpServer.AdminWeb.Models
{
    public class PublicKeyModel
    {
        public required string Algorithm { get; set; }

        public string Comment { get; set; }

        public required string Fingerprint { get; set; }

        public required string SerializedKey { get; set; }

        public int Size { get; set; }

        /// <summary>
        /// SerializedKey is Base64 of the key blob, which ToSshPublicKey reads back; Fingerprint is
        /// derived only.
        /// </summary>
        public static PublicKeyModel FromPublicKey(SshPublicKey key)
        {
            return new PublicKeyModel
            {
                Algorithm = key.KeyAlgorithmName,
                Comment = key.Comment,
                Fingerprint = key.Fingerprint.ToString(SignatureHashAlgorithm.SHA256, true),
                Size = key.KeySize,
                SerializedKey = Convert.ToBase64String(key.GetBytes())
            };
        }

        /// <summary>
        /// Throws FormatException on invalid Base64; only Comment is copied over, the rest comes
        /// from the key bytes.
        /// </summary>
        public SshPublicKey ToSshPublicKey()
        {
            var sshPublicKey = new SshPublicKey(Convert.FromBase64String(SerializedKey)) { Comment = Comment };
            return sshPublicKey;
        }
    }
}
